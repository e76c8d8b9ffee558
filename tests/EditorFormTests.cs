/*
 * Drives the editor's main form from end to end, one job per test. SetUp gives each test a fresh
 * temporary folder, makes it the current directory and writes a config file into it. Start then
 * optionally writes the action list, shows the form and pumps messages. The helpers reach private
 * fields and methods by name through reflection, so renaming a field or handler in the form breaks
 * these tests at run time, not at compile time. TearDown depends on the form field that Start
 * sets, so any test that opens a second form must do so through Start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;

namespace AutoActionsEditor.Tests
{
    /// <summary>
    /// The jobs, through the editor's main form as Program.Main creates it, each in a working
    /// folder of its own that holds __config.au3 (so that no error box waits for a click).
    /// </summary>
    [TestFixture]
    public class EditorFormTests
    {
        /// <summary>
        /// Five entries: the third has an unknown Type, and the start test expects four rows, so it
        /// is dropped and the separator lands at row 2. The second entry has no Enabled set to
        /// true, so its row starts unchecked, and it uses WindowActive with 'Untitled', which the
        /// Apply test later looks for in actions.au3.
        /// </summary>
        const string List = @"<?xml version=""1.0"" encoding=""utf-8""?>
<AutoActionsList>
  <Action><Type>Command</Type><Command>notepad.exe</Command><Activation>Hotkey</Activation><ActivationHotkey>^+{F5}</ActivationHotkey><Scope>Global</Scope></Action>
  <Action><Enabled>false</Enabled><Type>Script</Type><ScriptText>Beep()</ScriptText><Activation>WindowActive</Activation><ActivationWindow>Untitled</ActivationWindow></Action>
  <Action><Type>Nonsense</Type></Action>
  <Action><Type>Separator</Type><SeparatorTitle>Tools</SeparatorTitle></Action>
  <Action><Type>Command</Type><Command>calc.exe</Command><Activation>OnStartup</Activation></Action>
</AutoActionsList>";

        /// <summary>
        /// Resolved three folders up from the test assembly's own folder, so it depends on the
        /// build output layout; the Apply test copies the AutoIt3 stub from here.
        /// </summary>
        internal static readonly string StubsFolder = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(EditorFormTests).Assembly.Location), "../../../stubs"));

        string folder;
        AutoActionsEditorForm form;

        [SetUp]
        public void MakeWorkingFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every test gets its own
            // folder and leftovers from earlier runs cannot collide.
            folder = Path.Combine(Path.GetTempPath(), "aae-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The list, the config and the generated files are all read and written by relative
            // name, so every file in these tests lives in this folder.
            Environment.CurrentDirectory = folder;
            // AUTOIT_EXE_PATH points at folder/AutoIt3, which exists only where a test copies the
            // stub in. USER_COMMAND_PATH is the folder itself, which
            // ConfigUserCommandPathBecomesTheBrowseFolder compares against the browse dialog's
            // InitialDirectory.
            File.WriteAllText("__config.au3", "Global Const $AUTOIT_EXE_PATH = '" + folder + "/AutoIt3'\n"
                + "Global Const $USER_COMMAND_PATH = '" + folder + "'\n");
        }

        [TearDown]
        public void CloseForm()
        {
            if (form != null && !form.IsDisposed)
            {
                // Clears the changed flag so that closing behaves as it does for an unchanged
                // list, whatever the test edited.
                Set("actionsChanged", false);
                form.Close();
            }
            form = null;
            // Moves the process off the folder before deleting it, because Windows will not delete
            // a directory that is the current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A null list leaves any existing AutoActionsList.xml alone. The restore test relies on
        /// this to reopen the list written by its first Start, and the default-list test relies on
        /// it to start with no file at all.
        /// </summary>
        AutoActionsEditorForm Start(string list)
        {
            if (list != null)
                File.WriteAllText("AutoActionsList.xml", list);
            form = new AutoActionsEditorForm();
            form.Show();
            // Drains queued messages so that layout and any work posted while showing finish
            // before the caller asserts.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// With NonPublic | Instance, only non-public instance fields declared on the form are
        /// found. An unknown name makes GetField return null, which then fails with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        T Get<T>(string name)
        {
            return (T)typeof(AutoActionsEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Set(string name, object value)
        {
            typeof(AutoActionsEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// The overload is chosen by the default binder from each argument's runtime type, so no
        /// argument may be null. Unwrapping TargetInvocationException lets Assert.Throws see the
        /// real type, such as XmlException from readActionsList or FileNotFoundException from the
        /// parser constructor.
        /// </summary>
        internal static object Call(object target, string name, params object[] args)
        {
            try {
                return target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
            } catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        ListView Rows { get { return Get<ListView>("listActions"); } }

        /// <summary>
        /// Rows are a ListViewItem subclass exposing an Action property; reading it by reflection
        /// avoids naming that type here.
        /// </summary>
        Action RowAction(int i)
        {
            return (Action)Rows.Items[i].GetType().GetProperty("Action").GetValue(Rows.Items[i], null);
        }

        /// <summary>
        /// PerformClick runs the click handler synchronously; DoEvents then lets anything it posted
        /// run before the caller asserts.
        /// </summary>
        void Click(string button)
        {
            Get<ToolStripButton>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// An index of -1 leaves nothing selected. Add then appends instead of inserting, and Apply
        /// runs without a selection.
        /// </summary>
        void Select(int index)
        {
            Rows.SelectedIndices.Clear();
            if (index >= 0)
                Rows.SelectedIndices.Add(index);
        }

        /// <summary>
        /// Each radio button is checked before its text is set, so the matching panel is already
        /// shown when the text arrives.
        /// </summary>
        void Compose(string command, string hotkey)
        {
            Get<RadioButton>("rbtnActionCommand").Checked = true;
            Get<TextBox>("tbActionCommand").Text = command;
            Get<RadioButton>("rbtnActivationHotkey").Checked = true;
            Get<TextBox>("tbActivationHotkey").Text = hotkey;
        }

        [Test]
        public void StartShowsTheEditorWithTheListFromTheWorkingFolder()
        {
            Start(List);
            Assert.AreEqual("Automated Actions Editor", form.Text);
            Assert.IsTrue(Get<ToolStrip>("toolStrip").Visible);
            Assert.AreEqual(new[] { "Action", "Activation", "Scope" },
                new[] { "gbAction", "gbActivation", "gbScope" }.Select(g => Get<GroupBox>(g).Text).ToArray());
            // The bad entry is skipped and the rest load, each row's check box holding Enabled.
            Assert.AreEqual(4, Rows.Items.Count);
            // Only the second entry sets Enabled to false, so an entry without an Enabled element
            // loads as checked; the separator at index 2 is checked too.
            Assert.AreEqual(new[] { true, false, true, true }, Rows.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());
            // The stored "^+{F5}" appears as Ctrl+Shift+F5 in the row's second column.
            Assert.AreEqual(new[] { "Command: notepad.exe", "Hotkey: Ctrl+Shift+F5", "Global" },
                Rows.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            Assert.AreEqual("Tools", RowAction(2).SeparatorTitle);
            Assert.IsFalse(Get<bool>("actionsChanged"));
        }

        [Test]
        public void StartWritesTheDefaultListWhenThereIsNone()
        {
            // The folder is new, so there is no list file: the form writes a default one and shows
            // no rows.
            Start(null);
            Assert.IsTrue(File.Exists("AutoActionsList.xml"));
            StringAssert.Contains("<AutoActionsList>", File.ReadAllText("AutoActionsList.xml"));
            Assert.AreEqual(0, Rows.Items.Count);
        }

        [Test]
        public void ConfigUserCommandPathBecomesTheBrowseFolder()
        {
            Start(List);
            Assert.IsTrue(Get<bool>("configFileFound"));
            Assert.AreEqual(folder, Get<OpenFileDialog>("ofdBrowse").InitialDirectory);
        }

        [Test]
        public void WindowBoundsColumnsAndSelectionComeBackAfterClosing()
        {
            // The first form closes with the list unchanged, so the second Start(null) reopens
            // that same list, and row 3 still exists for the restored selection. Only Size is
            // compared after reopening, not Location.
            Start(List);
            form.Bounds = new Rectangle(40, 50, 800, 560);
            Rows.Columns[1].Width = 150;
            Select(3);
            form.Close();

            Start(null);
            Assert.AreEqual(new Size(800, 560), form.Size);
            Assert.AreEqual(150, Rows.Columns[1].Width);
            Assert.AreEqual(new[] { 3 }, Rows.SelectedIndices.Cast<int>().ToArray());
        }

        [Test]
        public void RadioButtonsShowTheirPanelsAndSetWhatMayBeChosen()
        {
            Start(List);
            Get<RadioButton>("rbtnActionScript").Checked = true;
            Assert.IsTrue(Get<Panel>("pnlActionScript").Visible);
            Assert.IsFalse(Get<TableLayoutPanel>("pnlActionCommand").Visible);

            Get<RadioButton>("rbtnActionSeparator").Checked = true;
            Assert.IsTrue(Get<Panel>("pnlActionSeparator").Visible);
            Assert.IsFalse(Get<GroupBox>("gbActivation").Enabled);
            Assert.IsFalse(Get<GroupBox>("gbScope").Enabled);
            Get<RadioButton>("rbtnActionCommand").Checked = true;
            Assert.IsTrue(Get<GroupBox>("gbActivation").Enabled && Get<GroupBox>("gbScope").Enabled);

            Get<RadioButton>("rbtnScopeProgram").Checked = true;
            Assert.IsTrue(Get<Panel>("pnlScopeProgram").Visible);
            // Each pass first sets Hotkey and Window scope, so that choosing WinProg or Startup
            // visibly forces the scope back to Global and disables the other two scope choices.
            foreach (string activation in new[] { "rbtnActivationWinProg", "rbtnActivationStartup" })
            {
                Get<RadioButton>("rbtnActivationHotkey").Checked = true;
                Get<RadioButton>("rbtnScopeWindow").Checked = true;
                Get<RadioButton>(activation).Checked = true;
                Assert.IsTrue(Get<RadioButton>("rbtnScopeGlobal").Checked, activation);
                Assert.IsTrue(Get<Panel>("pnlScopeGlobal").Visible, activation);
                Assert.IsFalse(Get<RadioButton>("rbtnScopeWindow").Enabled || Get<RadioButton>("rbtnScopeProgram").Enabled, activation);
            }
            // After the loop, Startup is the chosen activation, so neither the window panel nor
            // the hotkey panel should be showing.
            Assert.IsFalse(Get<Panel>("pnlActivationWindow").Visible || Get<Panel>("pnlActivationHotkey").Visible);
            Get<RadioButton>("rbtnActivationWinProg").Checked = true;
            Assert.IsTrue(Get<Panel>("pnlActivationWindow").Visible);

            TextBox winProg = Get<TextBox>("tbActivationWinProg");
            // The field is typed TextBox, but the control's runtime type carries CueText, so the
            // property is looked up on winProg.GetType().
            PropertyInfo cueText = winProg.GetType().GetProperty("CueText");
            Get<CheckBox>("cbActivationWinProgIsProgram").Checked = true;
            Assert.AreEqual("Process name", cueText.GetValue(winProg, null));
            Get<CheckBox>("cbActivationWinProgIsProgram").Checked = false;
            Assert.AreEqual("AutoIt window string", cueText.GetValue(winProg, null));
        }

        [Test]
        public void AddInsertsBeforeTheSelectedRowOrAppends()
        {
            Start(List);
            // Row 1 is selected, so the new action is inserted at index 1 and the original row 1
            // moves down to index 2.
            Compose("first.exe", "^1");
            Select(1);
            Click("tbtnAdd");
            Assert.AreEqual("first.exe", RowAction(1).Command);
            Assert.AreEqual("Hotkey: Ctrl+1", Rows.Items[1].SubItems[1].Text);
            Assert.IsTrue(Get<bool>("actionsChanged"));

            Compose("last.exe", "^2");
            Select(-1);
            Click("tbtnAdd");
            // 4 loaded rows plus the two added give 6. With nothing selected, the second one is
            // appended at index 5.
            Assert.AreEqual(6, Rows.Items.Count);
            Assert.AreEqual("last.exe", RowAction(5).Command);
        }

        [Test]
        public void ResetCurrentReturnsTheComposerToANewAction()
        {
            Start(List);
            Get<RadioButton>("rbtnActionScript").Checked = true;
            Get<TextBox>("tbActionScript").Text = "Beep()";
            Get<RadioButton>("rbtnActivationStartup").Checked = true;
            Click("tbtnResetCurrent");
            Assert.IsTrue(Get<RadioButton>("rbtnActionCommand").Checked);
            Assert.IsTrue(Get<RadioButton>("rbtnActivationHotkey").Checked);
            Assert.AreEqual("", Get<TextBox>("tbActionScript").Text);
        }

        [Test]
        public void EditSavesIntoTheRowAndCancelRestoresTheComposer()
        {
            Start(List);
            // Text typed before Edit is what Cancel must bring back later, so it is set up before
            // any row is selected.
            Compose("composing.exe", "^c");
            Select(0);
            Click("tbtnEdit");
            Assert.IsTrue(Get<bool>("_editing"));
            // While editing, the list, Add and Apply are all disabled, so the row being edited
            // cannot change underneath the composer.
            Assert.IsFalse(Rows.Enabled || Get<ToolStripButton>("tbtnAdd").Enabled || Get<ToolStripButton>("tbtnApply").Enabled);
            Assert.AreEqual("notepad.exe", Get<TextBox>("tbActionCommand").Text);
            Get<TextBox>("tbActionCommand").Text = "wordpad.exe";
            Click("tbtnSaveEdit");
            Assert.IsTrue(Rows.Enabled);
            Assert.AreEqual("wordpad.exe", RowAction(0).Command);
            Assert.AreEqual("Command: wordpad.exe", Rows.Items[0].Text);
            Assert.IsTrue(Get<bool>("actionsChanged"));

            // The composer holds "composing.exe" again before the second Edit, so that Cancel
            // restoring it shows that the pre-edit content was kept.
            Get<TextBox>("tbActionCommand").Text = "composing.exe";
            Select(1);
            Click("tbtnEdit");
            Assert.AreEqual("Beep()", Get<TextBox>("tbActionScript").Text);
            Click("tbtnCancelEdit");
            Assert.IsFalse(Get<bool>("_editing"));
            Assert.AreEqual("composing.exe", Get<TextBox>("tbActionCommand").Text);
            Assert.IsTrue(Get<RadioButton>("rbtnActionCommand").Checked);
            Assert.AreEqual("Script: Beep()", Rows.Items[1].Text);
        }

        [Test]
        public void RowCheckBoxSetsEnabledAndMarksTheListChangedExceptForSeparators()
        {
            Start(List);
            // Row 2 is the separator: toggling its check box leaves the changed flag clear.
            Rows.Items[2].Checked = false;
            Assert.IsFalse(Get<bool>("actionsChanged"));
            Rows.Items[1].Checked = true;
            Assert.IsTrue(Get<bool>("actionsChanged"));
            Assert.IsTrue(RowAction(1).Enabled);
        }

        [Test]
        public void DragScrollsAtTheEdgesAndDropMovesTheRow()
        {
            // 60 rows make the list taller than its view, so that scrolling has room to show.
            Start("<AutoActionsList>\n" + string.Concat(Enumerable.Range(0, 60).Select(i =>
                "<Action><Type>Command</Type><Command>c" + i + "</Command><Activation>OnStartup</Activation></Action>\n")) + "</AutoActionsList>");
            EventArgs none = EventArgs.Empty;
            Set("dragScrollDirection", 0);
            // With the list at the top, direction 0 cannot scroll further and the top row stays 0.
            // The asserts that follow show direction 1 moving down one row per tick (0 to 2 after
            // two ticks) and direction 0 moving up one (2 to 1).
            Call(form, "tmrDragScroll_Tick", this, none);
            Assert.AreEqual(0, Rows.TopItem.Index);
            Set("dragScrollDirection", 1);
            Call(form, "tmrDragScroll_Tick", this, none);
            Call(form, "tmrDragScroll_Tick", this, none);
            Application.DoEvents();
            Assert.AreEqual(2, Rows.TopItem.Index);
            Set("dragScrollDirection", 0);
            Call(form, "tmrDragScroll_Tick", this, none);
            Assert.AreEqual(1, Rows.TopItem.Index);

            Select(2);
            // The drop point is the middle of row 4 in screen coordinates, 30 pixels in from its
            // left edge, converted with PointToScreen. No drag data is passed, so the row that
            // moves is the selected one at index 2.
            Rectangle target = Rows.Items[4].Bounds;
            Point screen = Rows.PointToScreen(new Point(target.X + 30, target.Y + target.Height / 2));
            Call(form, "listActions_DragDrop", Rows, new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
            // c2 leaves index 2 and ends at index 4, so c3 and c4 shift up one place each.
            Assert.AreEqual(new[] { "c1", "c3", "c4", "c2", "c5" }, Enumerable.Range(1, 5).Select(i => RowAction(i).Command).ToArray());
            Assert.IsTrue(Get<bool>("actionsChanged"));
        }

        [Test]
        public void ApplyWritesBothFilesAndRestartsTheAutomationProgram()
        {
            // Copied to the very path that __config.au3 names as AUTOIT_EXE_PATH, so Apply starts
            // the stub rather than a real interpreter.
            File.Copy(Path.Combine(StubsFolder, "AutoIt3"), "AutoIt3");
            Start(List);
            // Checking the disabled script entry makes it enabled, so its WindowActive trigger is
            // written out and it is saved as enabled.
            Rows.Items[1].Checked = true;
            Select(-1);
            // Closes any box that Apply would wait on, so that a fault fails the test instead of hanging it.
            List<string> boxes = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so the tick still runs while Apply is blocked inside such a box.
            System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 5000 };
            watchdog.Tick += delegate {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) {
                    boxes.Add(box.Text);
                    box.Close();
                }
            };
            watchdog.Start();
            Click("tbtnApply");
            watchdog.Stop();
            Assert.IsEmpty(boxes);

            StringAssert.Contains("$WindowActivated_Triggers[0] = 'Untitled'", File.ReadAllText("actions.au3"));
            XmlDocument saved = new XmlDocument();
            saved.Load("AutoActionsList.xml");
            Assert.AreEqual("true", saved.SelectSingleNode("//Action[Type='Script']/Enabled").InnerText);
            Assert.IsFalse(Get<bool>("actionsChanged"));
            // The program is started without waiting for it, so the test polls for up to 10
            // seconds for the log that the stub writes.
            Stopwatch waited = Stopwatch.StartNew();
            while (!File.Exists("autoit-starts.log") && waited.ElapsedMilliseconds < 10000)
                Thread.Sleep(50);
            StringAssert.EndsWith("started with: auto.au3\n", File.ReadAllText("autoit-starts.log"));
        }

        [Test]
        public void ListSaveAndReadKeepEveryField()
        {
            Start(null);
            Action full = new Action {
                Enabled = false, Type = ActionType.Script, Command = "c.exe", ScriptText = "a\r\nb",
                SeparatorTitle = "t", Activation = ActionActivation.ProgramActive,
                ActivationHotkey = new ActionHotkey("!{F4}"), ActivationWindow = "w", ActivationProgram = "p.exe",
                ActivationWindowRequireActive = false, ActivationProgramRequireActive = false,
                Scope = ActionScope.WindowSpecific, ScopeWindow = "sw", ScopeProgram = "sp"
            };
            // ActionListViewItem is not reachable from here by name, so it is created through
            // reflection from the form's assembly, wrapping the filled-in Action.
            Rows.Items.Add((ListViewItem)Activator.CreateInstance(typeof(Action).Assembly.GetType("AutoActionsEditor.ActionListViewItem"), full));
            Call(form, "saveActionsList", "saved.xml");
            StringAssert.Contains("<ActivationHotkey>!{F4}</ActivationHotkey>", File.ReadAllText("saved.xml"));
            Action read = ((List<Action>)Call(form, "readActionsList", "saved.xml")).Single();
            // Every public field is compared by value except ActivationHotkey, an object without
            // value equality, which is compared by its keys instead: "!{F4}" reads back as Menu
            // then F4.
            foreach (FieldInfo f in typeof(Action).GetFields())
                if (f.Name != "ActivationHotkey")
                    Assert.AreEqual(f.GetValue(full), f.GetValue(read), f.Name);
            Assert.AreEqual(new[] { Keys.Menu, Keys.F4 }, read.ActivationHotkey.KeysList);
            // Nothing between the Action elements: each one is still read, in order.
            File.WriteAllText("one-line.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<AutoActionsList>"
                + string.Concat(new[] { "one", "two", "three", "four" }.Select(c =>
                    "<Action><Type>Command</Type><Command>" + c + ".exe</Command><Activation>OnStartup</Activation></Action>"))
                + "</AutoActionsList>");
            Assert.AreEqual(new[] { "one.exe", "two.exe", "three.exe", "four.exe" },
                ((List<Action>)Call(form, "readActionsList", "one-line.xml")).Select(a => a.Command).ToArray());
            // A file that is not XML throws, and is closed again so that it can be written over.
            File.WriteAllText("broken.xml", "not xml");
            Assert.Throws<XmlException>(() => Call(form, "readActionsList", "broken.xml"));
            // Opening with FileShare.None succeeds only if readActionsList released its handle
            // even though it threw.
            File.Open("broken.xml", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
        }
    }
}
