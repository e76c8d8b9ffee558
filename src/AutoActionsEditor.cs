/*
 * Defines the data model of one automated action: what it runs (a command, a script or a separator
 * title), what triggers it (a hotkey, an active window or program, or startup) and where a hotkey
 * applies. GetStrings feeds the three list columns, GetSummaryString gives a one-line description,
 * and Clone copies an action through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace AutoActionsEditor {
    /// <summary>
    /// The named subclasses give XmlSerializer concrete list types to read and write.
    /// </summary>
    [Serializable]
    public class SerializableListOfInts : List<int> { }

    [Serializable]
    public class SerializableListOfActions : List<Action> { }

    public enum ActionType { Command, Script, Separator }
    public enum ActionActivation { Hotkey, WindowActive, ProgramActive, OnStartup }
    public enum ActionScope { Global, WindowSpecific, ProgramSpecific }

    [Serializable]
    public class Action {
        public bool Enabled = true;
        public ActionType Type;

        public string Command = "";
        public string ScriptText = "";
        public string SeparatorTitle = "";

        public ActionActivation Activation;
        /// <summary>
        /// Both string methods read this whenever Activation is Hotkey, which is also the enum's
        /// default value, so it must be set for such actions.
        /// </summary>
        public ActionHotkey ActivationHotkey;
        public string ActivationWindow = "";
        public string ActivationProgram = "";
        public bool ActivationWindowRequireActive = true;
        public bool ActivationProgramRequireActive = true;

        public ActionScope Scope;
        public string ScopeWindow = "";
        public string ScopeProgram = "";

        /// <summary>
        /// Script previews show at most this many lines, joined with the separator below.
        /// </summary>
        private readonly int SCRIPT_LINES = 4;
        private readonly string SCRIPT_LINES_SEPARATOR = " / ";
        /// <summary>
        /// Returns the description, trigger and scope columns. A separator returns at once with two
        /// empty columns. The scope column is filled only for hotkey actions and reads "n/a"
        /// otherwise.
        /// </summary>
        public string[] GetStrings() {
            string[] columns = new string[3];
            switch (Type) {
                case ActionType.Command:
                    columns[0] = "Command: " + Command;
                    break;
                case ActionType.Script:
                    // Splits into at most five non-empty pieces, with the fifth holding the rest.
                    // Four are shown joined by " / ", and a fifth piece appends " / ...", so a
                    // six-line script shows "Script: l1 / l2 / l3 / l4 / ...".
                    string[] lines = ScriptText.Split(new char[] { '\r', '\n' }, SCRIPT_LINES + 1, StringSplitOptions.RemoveEmptyEntries);
                    columns[0] = "Script: " + string.Join(SCRIPT_LINES_SEPARATOR, lines, 0, Math.Min(SCRIPT_LINES, lines.Length)) + (lines.Length > SCRIPT_LINES ? SCRIPT_LINES_SEPARATOR + "..." : "");
                    break;
                case ActionType.Separator:
                    columns[0] = SeparatorTitle;
                    columns[1] = "";
                    columns[2] = "";
                    return columns;
            }
            switch (Activation) {
                case ActionActivation.Hotkey:
                    columns[1] = "Hotkey: " + ActivationHotkey.KeyText;
                    break;
                case ActionActivation.WindowActive:
                    columns[1] = "Window active: " + ActivationWindow;
                    break;
                case ActionActivation.ProgramActive:
                    columns[1] = "Program active: " + ActivationProgram;
                    break;
                case ActionActivation.OnStartup:
                    columns[1] = "At program startup";
                    break;
            }
            if (Activation == ActionActivation.Hotkey) {
                switch (Scope) {
                    case ActionScope.Global:
                        columns[2] = "Global";
                        break;
                    case ActionScope.WindowSpecific:
                        columns[2] = "Window specific: " + ScopeWindow;
                        break;
                    case ActionScope.ProgramSpecific:
                        columns[2] = "Program specific: " + ScopeProgram;
                        break;
                    default:
                        break;
                }
            } else columns[2] = "n/a";
            return columns;
        }

        /// <summary>
        /// Works like GetStrings but gives one line without scope, and a separator returns only its
        /// title in parentheses.
        /// </summary>
        public string GetSummaryString() {
            string summary = "";
            switch (Type)
            {
                case ActionType.Command:
                    summary += Command;
                    break;
                case ActionType.Script:
                    summary += "(User-entered script)";
                    break;
                case ActionType.Separator:
                    return "(Separator: " + SeparatorTitle + ")";
            }
            switch (Activation)
            {
                case ActionActivation.Hotkey:
                    summary += " activated by Hotkey: " + ActivationHotkey.KeyText;
                    break;
                case ActionActivation.WindowActive:
                    summary += " activated by Window: " + ActivationWindow;
                    break;
                case ActionActivation.ProgramActive:
                    summary += " activated by Program: " + ActivationProgram;
                    break;
                case ActionActivation.OnStartup:
                    summary += " (ran at startup)";
                    break;
            }
            return summary;
        }

        /// <summary>
        /// Makes a shallow copy of public writable properties and public non-constant fields, so
        /// reference fields such as ActivationHotkey end up shared by both actions.
        /// </summary>
        public Action Clone()
        {
            Action a = new Action();
            foreach (System.Reflection.PropertyInfo PropertyInfo in typeof(Action).GetProperties())
            {
                if (PropertyInfo.CanRead && PropertyInfo.CanWrite)
                {
                    PropertyInfo.SetValue(a, PropertyInfo.GetValue(this, null), null);
                }
            }
            foreach (System.Reflection.FieldInfo FieldInfo in typeof(Action).GetFields())
            {
                if (FieldInfo.IsPublic && !FieldInfo.IsLiteral)
                {
                    FieldInfo.SetValue(a, FieldInfo.GetValue(this));
                }
            }
            return a;
        }
    }
}
