/*
 * Checks the editor's rules directly, without showing a form. Hotkeys are converted between AutoIt
 * strings and Keys lists in both directions. Action's list and summary texts are built for each
 * type and activation. AutoActionsSerializer's output is compared line for line after line endings
 * are normalised. ConfigFileParser is created by name through reflection, and its GetValue is
 * called through EditorFormTests.Call. The StringExtensions.Replace checks pin down what its two
 * boolean arguments mean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace AutoActionsEditor.Tests
{
    /// <summary>
    /// The rules the jobs rest on: hotkey conversion, list texts, the AutoIt code written by
    /// Apply, the config parser and the case-insensitive replace used by Browse.
    /// </summary>
    [TestFixture]
    public class RulesTests
    {
        [Test]
        public void HotkeyFromAutoItStringPutsModifiersFirst()
        {
            // Shift is written before Ctrl in the input, yet Ctrl comes first in the list, so
            // modifiers are put in a fixed order. HexKeysList holds each Keys value in hex, and
            // AutoItText gives back the input unchanged.
            ActionHotkey h = new ActionHotkey("+^{F5}");
            Assert.AreEqual(new[] { Keys.ControlKey, Keys.ShiftKey, Keys.F5 }, h.KeysList);
            Assert.AreEqual("Ctrl+Shift+F5", h.KeyText);
            Assert.AreEqual(new[] { "11", "10", "74" }, h.HexKeysList);
            Assert.AreEqual("+^{F5}", h.AutoItText);
        }

        [Test]
        public void HotkeyTokensMatchWithoutCaseAndUnknownOnesAreDropped()
        {
            // "{pgup}" matches PgUp regardless of case, while the unknown "{NOPE}" is dropped
            // without an error and the keys around it are kept.
            ActionHotkey h = new ActionHotkey("!{pgup}{NOPE}Q");
            Assert.AreEqual(new[] { Keys.Menu, Keys.Prior, Keys.Q }, h.KeysList);
            Assert.AreEqual("Alt+PgUp+Q", h.KeyText);
        }

        [Test]
        public void HotkeyWinGivesBothWindowsKeysShownOnce()
        {
            ActionHotkey h = new ActionHotkey("#r");
            // AreEquivalent is used because only the set of keys is fixed, not their order; the
            // two Windows keys still appear as a single "Win" in the text.
            CollectionAssert.AreEquivalent(new[] { Keys.LWin, Keys.RWin, Keys.R }, h.KeysList);
            Assert.AreEqual("Win+R", h.KeyText);
            CollectionAssert.AreEquivalent(new[] { "5B", "5C", "52" }, h.HexKeysList);
        }

        [Test]
        public void HotkeyFromKeysGivesSortedAutoItTextWithoutRepeats()
        {
            // The repeated A is written once, Ctrl comes before Shift and the letter is lower
            // case. In the second case LButton has no AutoIt text and is dropped, while Menu
            // becomes "!".
            Assert.AreEqual("^+a", new ActionHotkey(new[] { Keys.A, Keys.ShiftKey, Keys.ControlKey, Keys.A }).AutoItText);
            Assert.AreEqual("!1", new ActionHotkey(new[] { Keys.D1, Keys.LButton, Keys.Menu }).AutoItText);
        }

        static Action Make(ActionType type, ActionActivation activation, string command)
        {
            // Command and ScriptText get the same text, so one helper serves both Command and
            // Script actions.
            return new Action { Type = type, Activation = activation, Command = command, ScriptText = command };
        }

        [Test]
        public void ListTextsCutScriptsAfterFourLines()
        {
            // "\r\n" and "\n" both end a line and blank lines are skipped. That leaves six lines,
            // so four are joined with " / " and the rest becomes "...". The second text has
            // exactly four lines after its empty final piece, so no "..." is added.
            Action script = Make(ActionType.Script, ActionActivation.OnStartup, "1\r\n2\r\n\r\n3\n4\n5\n6");
            Assert.AreEqual(new[] { "Script: 1 / 2 / 3 / 4 / ...", "At program startup", "n/a" }, script.GetStrings());
            script.ScriptText = "1\n2\n3\n4\n";
            Assert.AreEqual("Script: 1 / 2 / 3 / 4", script.GetStrings()[0]);
        }

        [Test]
        public void ListTextsGiveScopeOnlyForHotkeys()
        {
            // The third text is a scope only for Hotkey activation and "n/a" otherwise; a
            // separator shows its title and two empty texts.
            Action a = Make(ActionType.Command, ActionActivation.Hotkey, "a.exe");
            a.ActivationHotkey = new ActionHotkey("^a");
            a.Scope = ActionScope.WindowSpecific;
            a.ScopeWindow = "Notepad";
            Assert.AreEqual(new[] { "Command: a.exe", "Hotkey: Ctrl+A", "Window specific: Notepad" }, a.GetStrings());
            a.Scope = ActionScope.ProgramSpecific;
            a.ScopeProgram = "p.exe";
            Assert.AreEqual("Program specific: p.exe", a.GetStrings()[2]);
            a.Activation = ActionActivation.ProgramActive;
            a.ActivationProgram = "q.exe";
            Assert.AreEqual(new[] { "Command: a.exe", "Program active: q.exe", "n/a" }, a.GetStrings());
            a.Activation = ActionActivation.WindowActive;
            a.ActivationWindow = "w";
            Assert.AreEqual("Window active: w", a.GetStrings()[1]);
            Action separator = new Action { Type = ActionType.Separator, SeparatorTitle = "Tools" };
            Assert.AreEqual(new[] { "Tools", "", "" }, separator.GetStrings());
        }

        [Test]
        public void SummaryNamesTheActionAndWhatStartsIt()
        {
            Action a = Make(ActionType.Command, ActionActivation.Hotkey, "a.exe");
            a.ActivationHotkey = new ActionHotkey("^a");
            Assert.AreEqual("a.exe activated by Hotkey: Ctrl+A", a.GetSummaryString());
            a.Type = ActionType.Script;
            a.Activation = ActionActivation.WindowActive;
            a.ActivationWindow = "w";
            Assert.AreEqual("(User-entered script) activated by Window: w", a.GetSummaryString());
            a.Activation = ActionActivation.ProgramActive;
            a.ActivationProgram = "p.exe";
            Assert.AreEqual("(User-entered script) activated by Program: p.exe", a.GetSummaryString());
            Assert.AreEqual("c.exe (ran at startup)", Make(ActionType.Command, ActionActivation.OnStartup, "c.exe").GetSummaryString());
            Assert.AreEqual("(Separator: Tools)", new Action { Type = ActionType.Separator, SeparatorTitle = "Tools" }.GetSummaryString());
        }

        static string Serialize(params Action[] actions)
        {
            // The serializer's "\r\n" endings are turned into "\n" so the expected strings below
            // can be written with "\n" only.
            return AutoActionsSerializer.SerializeActionsList(new List<Action>(actions)).Replace("\r\n", "\n");
        }

        static Action Hotkey(string command, string keys, ActionScope scope, string scopeName)
        {
            Action a = Make(ActionType.Command, ActionActivation.Hotkey, command);
            a.ActivationHotkey = new ActionHotkey(keys);
            a.Scope = scope;
            // Both scope names get the same value, so one helper builds either window-specific or
            // program-specific hotkeys.
            a.ScopeWindow = a.ScopeProgram = scopeName;
            return a;
        }

        [Test]
        public void SerializerWritesEnabledActionsByActivationAndScope()
        {
            Action disabled = Make(ActionType.Command, ActionActivation.WindowActive, "off.exe");
            disabled.Enabled = false;
            Action window = Make(ActionType.Script, ActionActivation.WindowActive, "Beep()");
            window.ActivationWindow = "Untitled";
            window.ActivationWindowRequireActive = false;
            Action program = Make(ActionType.Command, ActionActivation.ProgramActive, "p.exe");
            program.ActivationProgram = "x.exe";
            // A null entry, a disabled action and a separator are passed too, and none of them
            // yields any output, so each count below is 1. Global hotkeys are numbered 0 and 1 in
            // list order.
            string au3 = Serialize(null, disabled, new Action { Type = ActionType.Separator, SeparatorTitle = "s" },
                window, program,
                Hotkey("ps.exe", "^p", ActionScope.ProgramSpecific, "x.exe"),
                Hotkey("ws.exe", "^w", ActionScope.WindowSpecific, "Notepad"),
                Hotkey("g0.exe", "^g", ActionScope.Global, ""),
                Hotkey("g1.exe", "^h", ActionScope.Global, ""),
                Make(ActionType.Script, ActionActivation.OnStartup, "Beep()"));

            StringAssert.DoesNotContain("off.exe", au3);
            StringAssert.Contains("Global $n_WindowActivated = 1, $n_ProgramActivated = 1\nGlobal $n_ProgramSpecific = 1, $n_WindowSpecific = 1\n", au3);
            StringAssert.Contains("\nDim $WindowActivated_Triggers[1]\n", au3);
            // RequireActive becomes 0 only where it was set to false; the program trigger keeps 1.
            // Command types are in double quotes, and trigger and command values in single quotes.
            StringAssert.Contains("$WindowActivated_Triggers[0] = 'Untitled'\n$WindowActivated_RequireActive[0] = 0\n"
                + "$WindowActivated_CommandTypes[0] = \"Script\"\n$WindowActivated_Commands[0] = 'Beep()'\n", au3);
            StringAssert.Contains("$ProgramActivated_Triggers[0] = 'x.exe'\n$ProgramActivated_RequireActive[0] = 1\n"
                + "$ProgramActivated_CommandTypes[0] = \"Command\"\n$ProgramActivated_Commands[0] = 'p.exe'\n", au3);
            // Before running its command, a program-specific hotkey function waits while any of
            // its keys is still held, checking each key's hex code: '11' for Ctrl and '50' for P.
            StringAssert.Contains("$ProgramSpecific_Hotkeys[0] = '^p'\n$ProgramSpecific_ScopePrograms[0] = 'x.exe'\n"
                + "Func ProgramSpecificHotkey_0()\n    While _IsPressed('11', $user32) _\n       Or _IsPressed('50', $user32)\n"
                + "        Sleep(10)\n    WEnd\n    RunCommand('ps.exe')\nEndFunc\n", au3);
            StringAssert.Contains("$WindowSpecific_Hotkeys[0] = '^w'\n$WindowSpecific_ScopeWindows[0] = 'Notepad'\n"
                + "Func WindowSpecificHotkey_0()\n", au3);
            StringAssert.Contains("    RunCommand('g0.exe')\nEndFunc\nHotKeySet('^g', \"GlobalHotkey_0\")\n", au3);
            StringAssert.Contains("    RunCommand('g1.exe')\nEndFunc\nHotKeySet('^h', \"GlobalHotkey_1\")\n", au3);
            StringAssert.Contains("; action to be run at startup\nRunAsTempScript('Beep()')\n", au3);
        }

        [Test]
        public void SerializerCommentsOutEmptyArrays()
        {
            // With no actions, every count is 0 and each array declaration is written as a
            // commented-out Dim.
            string au3 = Serialize();
            StringAssert.Contains("Global $n_WindowActivated = 0, $n_ProgramActivated = 0\n", au3);
            foreach (string array in new[] { "WindowActivated_Triggers", "ProgramActivated_Commands", "ProgramSpecific_Hotkeys", "WindowSpecific_ScopeWindows" })
                StringAssert.Contains("\n;Dim $" + array + "[0]\n", au3);
        }

        [Test]
        public void SerializerQuotesWithTheRarerQuoteAndSplitsLineEndings()
        {
            // The first command holds only double quotes, so single quotes wrap it. The second
            // holds 2 double and 3 single quotes, so the rarer double quote wraps it and its own
            // double quotes are doubled. The third is split at each line ending into @CRLF, @CR
            // and @LF joins.
            string au3 = Serialize(Make(ActionType.Command, ActionActivation.OnStartup, "say \"hi\""),
                Make(ActionType.Command, ActionActivation.OnStartup, "don't \"quote\" 'me'"),
                Make(ActionType.Command, ActionActivation.OnStartup, "a\r\nb\rc\nd"));
            StringAssert.Contains("RunCommand('say \"hi\"')\n", au3);
            StringAssert.Contains("RunCommand(\"don't \"\"quote\"\" 'me'\")\n", au3);
            StringAssert.Contains("RunCommand('a'&@CRLF&'b'&@CR&'c'&@LF&'d')\n", au3);
        }

        static Func<string, string> Config(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".au3");
            if (text != null)
                File.WriteAllText(path, text);
            Type parserType = typeof(Action).Assembly.GetType("AutoActionsEditor.ConfigFileParser");
            object parser;
            try {
                parser = Activator.CreateInstance(parserType, path);
            } catch (TargetInvocationException ex) {
                throw ex.InnerException;
            } finally {
                // The file is deleted before GetValue is ever called, so the parser must have read
                // all of it in its constructor. A null text means no file is written, and the
                // constructor's FileNotFoundException is rethrown unwrapped.
                File.Delete(path);
            }
            return name => (string)EditorFormTests.Call(parser, "GetValue", name);
        }

        [Test]
        public void ConfigReadsQuotedAssignments()
        {
            // Leading spaces, "Global Const" and a trailing "; comment" are all accepted. Inside
            // single quotes, '' becomes ' while "" is kept as it is. The later assignment of LATER
            // wins, and a name that appears only in a comment line throws InvalidDataException.
            Func<string, string> value = Config("; $COMMENTED = 'no'\n"
                + "  Global Const $AUTOIT_EXE_PATH = \"C:\\Program Files\\AutoIt3\\AutoIt3.exe\" ; the interpreter\n"
                + "$Quoted = 'it''s \"\"fine\"\"'\n$LATER = \"first\"\n$LATER = \"second\"\n");
            Assert.AreEqual("C:\\Program Files\\AutoIt3\\AutoIt3.exe", value("AUTOIT_EXE_PATH"));
            Assert.AreEqual("it's \"\"fine\"\"", value("Quoted"));
            Assert.AreEqual("second", value("LATER"));
            Assert.Throws<InvalidDataException>(() => value("COMMENTED"));
            Assert.Throws<FileNotFoundException>(() => Config(null));
        }

        [Test]
        public void ReplaceFindsWithOrWithoutCaseOnceOrEverywhere()
        {
            // The fourth argument replaces every match when true and only the first when false.
            // The fifth ignores case when true. A null replacement removes each match. Replacing
            // all of "a" with "ab" gives "abab", so replaced text is not searched again. An empty
            // search text inserts once at the start, but throws ArgumentException when every match
            // is asked for.
            Assert.AreEqual("cmd.au3", StringExtensions.Replace("C:\\AutoIt\\cmd.au3", "c:\\autoit\\", "", false, true));
            Assert.AreEqual("C:\\AutoIt\\cmd.au3", StringExtensions.Replace("C:\\AutoIt\\cmd.au3", "c:\\autoit\\", "", false, false));
            Assert.AreEqual("b-a-a", StringExtensions.Replace("a-a-a", "a", "b", false, false));
            Assert.AreEqual("abab", StringExtensions.Replace("aa", "a", "ab", true, false));
            Assert.AreEqual("--", StringExtensions.Replace("a-a-a", "A", null, true, true));
            Assert.AreEqual("yx", StringExtensions.Replace("x", "", "y", false, false));
            Assert.Throws<ArgumentException>(() => StringExtensions.Replace("x", "", "y", true, false));
        }
    }
}
