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
        const string List = @"<?xml version=""1.0"" encoding=""utf-8""?>
<AutoActionsList>
  <Action><Type>Command</Type><Command>notepad.exe</Command><Activation>Hotkey</Activation><ActivationHotkey>^+{F5}</ActivationHotkey><Scope>Global</Scope></Action>
  <Action><Enabled>false</Enabled><Type>Script</Type><ScriptText>Beep()</ScriptText><Activation>WindowActive</Activation><ActivationWindow>Untitled</ActivationWindow></Action>
  <Action><Type>Nonsense</Type></Action>
  <Action><Type>Separator</Type><SeparatorTitle>Tools</SeparatorTitle></Action>
  <Action><Type>Command</Type><Command>calc.exe</Command><Activation>OnStartup</Activation></Action>
</AutoActionsList>";

        internal static readonly string StubsFolder = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(EditorFormTests).Assembly.Location), "../../../stubs"));

        string folder;
        AutoActionsEditorForm form;

        [SetUp]
        public void MakeWorkingFolder()
        {
            folder = Path.Combine(Path.GetTempPath(), "aae-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            File.WriteAllText("__config.au3", "Global Const $AUTOIT_EXE_PATH = '" + folder + "/AutoIt3'\n"
                + "Global Const $USER_COMMAND_PATH = '" + folder + "'\n");
        }

        [TearDown]
        public void CloseForm()
        {
            if (form != null && !form.IsDisposed)
            {
                Set("actionsChanged", false);
                form.Close();
            }
            form = null;
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }

        AutoActionsEditorForm Start(string list)
        {
            if (list != null)
                File.WriteAllText("AutoActionsList.xml", list);
            form = new AutoActionsEditorForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        T Get<T>(string name)
        {
            return (T)typeof(AutoActionsEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Set(string name, object value)
        {
            typeof(AutoActionsEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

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

        Action RowAction(int i)
        {
            return (Action)Rows.Items[i].GetType().GetProperty("Action").GetValue(Rows.Items[i], null);
        }

        void Click(string button)
        {
            Get<ToolStripButton>(button).PerformClick();
            Application.DoEvents();
        }

        void Select(int index)
        {
            Rows.SelectedIndices.Clear();
            if (index >= 0)
                Rows.SelectedIndices.Add(index);
        }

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
            Assert.AreEqual(new[] { true, false, true, true }, Rows.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray());
            Assert.AreEqual(new[] { "Command: notepad.exe", "Hotkey: Ctrl+Shift+F5", "Global" },
                Rows.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            Assert.AreEqual("Tools", RowAction(2).SeparatorTitle);
            Assert.IsFalse(Get<bool>("actionsChanged"));
        }

        [Test]
        public void StartWritesTheDefaultListWhenThereIsNone()
        {
            Start(null);
            Assert.IsTrue(File.Exists("AutoActionsList.xml"));
            StringAssert.Contains("<AutoActionsList>", File.ReadAllText("AutoActionsList.xml"));
            Assert.AreEqual(0, Rows.Items.Count);
        }

        [Test]
        public void DragScrollsAtTheEdgesAndDropMovesTheRow()
        {
            Start("<AutoActionsList>\n" + string.Concat(Enumerable.Range(0, 60).Select(i =>
                "<Action><Type>Command</Type><Command>c" + i + "</Command><Activation>OnStartup</Activation></Action>\n")) + "</AutoActionsList>");
            EventArgs none = EventArgs.Empty;
            Set("dragScrollDirection", 0);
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
            Rectangle target = Rows.Items[4].Bounds;
            Point screen = Rows.PointToScreen(new Point(target.X + 30, target.Y + target.Height / 2));
            Call(form, "listActions_DragDrop", Rows, new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.AreEqual(new[] { "c1", "c3", "c4", "c2", "c5" }, Enumerable.Range(1, 5).Select(i => RowAction(i).Command).ToArray());
            Assert.IsTrue(Get<bool>("actionsChanged"));
        }

        [Test]
        public void ApplyWritesBothFilesAndRestartsTheAutomationProgram()
        {
            File.Copy(Path.Combine(StubsFolder, "AutoIt3"), "AutoIt3");
            Start(List);
            Rows.Items[1].Checked = true;
            Select(-1);
            // Closes any box that Apply would wait on, so that a fault fails the test instead of hanging it.
            List<string> boxes = new List<string>();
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
            Stopwatch waited = Stopwatch.StartNew();
            while (!File.Exists("autoit-starts.log") && waited.ElapsedMilliseconds < 10000)
                Thread.Sleep(50);
            StringAssert.EndsWith("started with: auto.au3\n", File.ReadAllText("autoit-starts.log"));
        }
    }
}
