/*
 * Defines a typed DataSet for key mappings. Its nested table fixes a five-column schema in its
 * constructor and hands out rows of its own row class. That row class reads and writes each column
 * by name through the DataRow indexer, casting on every get. The column names given to Columns.Add
 * and the strings used in the row properties must stay identical, because a mismatch only surfaces
 * at run time when a property is read or set.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AutoActionsEditor
{
    /// <summary>
    /// Typed DataSet holding the key mappings table that ActionHotkey fills and joins against.
    /// </summary>
    public class KeyMappingsDataSet : DataSet
    {
        /// <summary>
        /// Builds the schema once per table instance, so every row the table creates carries these
        /// five columns in this order.
        /// </summary>
        public class KeyMappingsDataTable : TypedTableBase<KeyMappingsRow>
        {
            public KeyMappingsDataTable()
            {
                TableName = "KeyMappings";
                Columns.Add("KeysValue", typeof(Keys));
                Columns.Add("Text", typeof(string));
                Columns.Add("AutoItString", typeof(string));
                Columns.Add("AutoItCode", typeof(int));
                Columns.Add("IsModifier", typeof(bool));
            }

            /// <summary>
            /// The cast holds only because NewRow goes through NewRowFromBuilder below, which
            /// always builds a KeyMappingsRow.
            /// </summary>
            public KeyMappingsRow NewKeyMappingsRow()
            {
                return (KeyMappingsRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new KeyMappingsRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates, so that the table's typed
            /// enumeration and its rows agree.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(KeyMappingsRow);
            }
        }

        public class KeyMappingsRow : DataRow
        {
            internal KeyMappingsRow(DataRowBuilder builder) : base(builder) { }

            public Keys KeysValue
            {
                // Each getter unboxes directly, so a cell still holding DBNull, as on a new row
                // whose column was never set, throws InvalidCastException.
                get { return (Keys)this["KeysValue"]; }
                set { this["KeysValue"] = value; }
            }

            public string Text
            {
                get { return (string)this["Text"]; }
                set { this["Text"] = value; }
            }

            public string AutoItString
            {
                get { return (string)this["AutoItString"]; }
                set { this["AutoItString"] = value; }
            }

            public int AutoItCode
            {
                get { return (int)this["AutoItCode"]; }
                set { this["AutoItCode"] = value; }
            }

            public bool IsModifier
            {
                get { return (bool)this["IsModifier"]; }
                set { this["IsModifier"] = value; }
            }
        }
    }
}
