/*
 * Stores a hotkey both as a list of Windows Forms Keys and as an AutoIt send string, converting
 * between them through one static lookup table. Building from keys derives the AutoIt text, while
 * building from text or reading XML derives the key list. Display text and hex key codes come from
 * the key list on demand. XML holds only the AutoIt text, so a loaded hotkey is rebuilt by parsing
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace AutoActionsEditor
{
    [Serializable]
    public class ActionHotkey : IXmlSerializable
    {
        /// <summary>
        /// Holds one row per supported key: its Keys value, display text, AutoIt string, numeric
        /// code and modifier flag. Both conversion directions inner-join against it, so a key or
        /// token without a row is silently dropped.
        /// </summary>
        public static KeyMappingsDataSet.KeyMappingsDataTable mappings = new KeyMappingsDataSet.KeyMappingsDataTable();
        private static void AddKeyMapping (Keys k)
        {
            AddKeyMapping(k, null, null, null);
        }

        private static void AddKeyMapping(Keys k, string textKey)
        {
            AddKeyMapping(k, textKey, null, null);
        }

        private static void AddKeyMapping(Keys k, string textKey, string autoItKey)
        {
            AddKeyMapping(k, textKey, autoItKey, null);
        }

        /// <summary>
        /// Fills in missing arguments. Display text defaults to the enum name. The AutoIt string is
        /// the lower-cased text, wrapped in braces when longer than one character. The code is the
        /// enum's numeric value. So Keys.Escape with "Esc" gives "{esc}", and Keys.A gives "a" and
        /// code 65.
        /// </summary>
        private static void AddKeyMapping(Keys k, string textKey, string autoItKey, int? keyCode) {
            if (textKey == null) textKey = k.ToString();
            if (autoItKey == null) autoItKey = string.Format(textKey.Length > 1 ? "{{{0}}}" : "{0}", textKey.ToLower());
            if (!keyCode.HasValue) keyCode = (int)k;
            KeyMappingsDataSet.KeyMappingsRow row = mappings.NewKeyMappingsRow();
            row.KeysValue = k;
            row.Text = textKey;
            row.AutoItString = autoItKey;
            row.AutoItCode = keyCode.Value;
            // True when the AutoIt string occurs within "+^!#", which among these rows happens
            // only for the Shift, Ctrl, Alt and Win symbols.
            row.IsModifier = ("+^!#".IndexOf(autoItKey) >= 0);
            mappings.Rows.Add(row);
        }

        /// <summary>
        /// Walks every numeric value from a to z inclusive, so the range must be contiguous in the
        /// enum, as A–Z, NumPad0–9 and F1–F24 are.
        /// </summary>
        private static void AddKeyRange (Keys a, Keys z) {
            for (Keys k = a; k <= z; k++) AddKeyMapping(k);
        }

        private static readonly string KEY_SEPARATOR_STRING;
        /// <summary>
        /// Runs after the mappings field initializer, so the table exists before rows are added.
        /// LWin and RWin both map to "#", so parsing "#" yields both keys.
        /// </summary>
        static ActionHotkey ()
        {
            KEY_SEPARATOR_STRING = "+";

            AddKeyMapping(Keys.ShiftKey, "Shift", "+");
            AddKeyMapping(Keys.ControlKey, "Ctrl", "^");
            AddKeyMapping(Keys.Menu, "Alt", "!");
            AddKeyMapping(Keys.RWin, "Win", "#");
            AddKeyMapping(Keys.LWin, "Win", "#");
            AddKeyMapping(Keys.Back, "Backspace");
            AddKeyMapping(Keys.Tab);
            AddKeyMapping(Keys.Return);
            AddKeyMapping(Keys.Pause);
            AddKeyMapping(Keys.Capital);
            AddKeyMapping(Keys.Escape, "Esc");
            AddKeyMapping(Keys.Space);
            AddKeyMapping(Keys.Prior, "PgUp");
            AddKeyMapping(Keys.Next, "PgDn");
            AddKeyMapping(Keys.End);
            AddKeyMapping(Keys.Home);
            AddKeyMapping(Keys.Left);
            AddKeyMapping(Keys.Up);
            AddKeyMapping(Keys.Right);
            AddKeyMapping(Keys.Down);
            AddKeyMapping(Keys.Snapshot, "Print");
            AddKeyMapping(Keys.Insert, "Ins");
            AddKeyMapping(Keys.Delete, "Del");
            AddKeyMapping(Keys.D0, "0");
            AddKeyMapping(Keys.D1, "1");
            AddKeyMapping(Keys.D2, "2");
            AddKeyMapping(Keys.D3, "3");
            AddKeyMapping(Keys.D4, "4");
            AddKeyMapping(Keys.D5, "5");
            AddKeyMapping(Keys.D6, "6");
            AddKeyMapping(Keys.D7, "7");
            AddKeyMapping(Keys.D8, "8");
            AddKeyMapping(Keys.D9, "9");
            AddKeyRange(Keys.A, Keys.Z);
            AddKeyRange(Keys.NumPad0, Keys.NumPad9);
            AddKeyMapping(Keys.Multiply, "NumPadMult");
            AddKeyMapping(Keys.Add, "NumPadAdd");
            AddKeyMapping(Keys.Subtract, "NumPadSub");
            AddKeyMapping(Keys.Decimal, "NumPadDot");
            AddKeyRange(Keys.F1, Keys.F24);
            AddKeyMapping(Keys.NumLock);
            AddKeyMapping(Keys.Scroll, "ScrollLock");
            AddKeyMapping(Keys.OemSemicolon, ";");
            AddKeyMapping(Keys.Oemplus, "=");
            AddKeyMapping(Keys.Oemcomma, ",");
            AddKeyMapping(Keys.OemMinus, "-");
            AddKeyMapping(Keys.OemPeriod, ".");
            AddKeyMapping(Keys.OemQuestion, "/");
            AddKeyMapping(Keys.Oemtilde, "`");
            AddKeyMapping(Keys.OemOpenBrackets, "[");
            AddKeyMapping(Keys.OemBackslash, "\\");
            AddKeyMapping(Keys.OemCloseBrackets, "]");
            AddKeyMapping(Keys.OemQuotes, "'");
        }

        private ActionHotkey() {}

        public ActionHotkey(Keys[] keys)
        {
            this._KeysList = keys;
            // Orders modifiers first, because false sorts before true on !IsModifier, then orders
            // by display text and removes repeated strings. For example, keys {A, ShiftKey,
            // ControlKey} sort as Ctrl, Shift, A and give "^+a".
            this._AutoItText = string.Join("", (
                from a in (
                    from k in KeysList
                    join r in mappings on k equals r.KeysValue
                    select new { k, r }
                ) orderby !a.r.IsModifier, a.r.Text select a.r.AutoItString
            ).Distinct().ToArray());
        }

        public ActionHotkey(string a)
        {
            this.setFromAutoItString(a);
        }

        private void setFromAutoItString (string a) {
            // The captured split pattern keeps each token, either one character or a braced name,
            // and the filter drops the empty strings between them, so "^+{F1}" yields "^", "+" and
            // "{F1}". Tokens match rows ignoring case, and the resulting keys are ordered
            // modifiers first, then by text.
            this._KeysList = (
                from m in (
                    from r in mappings
                    join k in (
                        from s in System.Text.RegularExpressions.Regex.Split(a, @"([^{]|{[^}]+})")
                        where s != ""
                        select s
                    ) on r.AutoItString.ToLower() equals k.ToLower() // AutoIt NOT case sensitive
                    select new { r, k }
                ) orderby !m.r.IsModifier, m.r.Text select m.r.KeysValue
            ).Distinct().ToArray();
            this._AutoItText = a;
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored array.
        /// </summary>
        public Keys[] KeysList { get { return this._KeysList.ToArray(); } }
        /// <summary>
        /// Computed on first read and kept. Each code is cast to one byte and formatted as two hex
        /// digits, so Keys.A gives "41".
        /// </summary>
        public string[] HexKeysList {
            get {
                if (this._HexKeysList == null)
                    this._HexKeysList = (
                        from k in KeysList
                        join r in mappings on k equals r.KeysValue
                        select BitConverter.ToString(new byte[] { (byte)r.AutoItCode })
                    ).Distinct().ToArray();
                return this._HexKeysList.ToArray();
            }
        }

        /// <summary>
        /// Computed once, this joins display texts with "+" in key-list order and drops repeats, so
        /// LWin plus RWin shows a single "Win".
        /// </summary>
        public string KeyText {
            get {
                if (this._KeyText == null)
                    this._KeyText = string.Join(KEY_SEPARATOR_STRING, (
                        from k in KeysList
                        join r in mappings on k equals r.KeysValue
                        select r.Text
                    ).Distinct().ToArray());
                return this._KeyText;
            }
        }

        public string AutoItText { get { return this._AutoItText; } }

        public XmlSchema GetSchema() { return null; }

        /// <summary>
        /// Reads the whole element's text and re-parses it, the inverse of WriteXml.
        /// </summary>
        public void ReadXml(XmlReader r)
        {
            this.setFromAutoItString(r.ReadElementContentAsString());
        }

        public void WriteXml(XmlWriter w)
        {
            w.WriteString(this._AutoItText);
        }

        private Keys[] _KeysList;
        private string[] _HexKeysList;
        private string _KeyText;
        private string _AutoItText;
    }
}
