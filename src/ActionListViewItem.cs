/*
 * Shows one Action as a checkable list row, with the checkbox standing for Action.Enabled and the
 * three columns taken from Action.GetStrings.
 */
using System;
using System.Windows.Forms;

namespace AutoActionsEditor
{
    class ActionListViewItem : ListViewItem
    {
        private Action _Action;
        public Action Action
        {
            // Checkbox changes reach the Action only when it is read through this getter.
            get {
                _Action.Enabled = Checked;
                return _Action; 
            }
            set {
                _Action = value;
                string[] strings = _Action.GetStrings();
                Checked = _Action.Enabled;
                SubItems.Clear();
                Text = strings[0];
                SubItems.Add(new ListViewSubItem(this, strings[1]));
                SubItems.Add(new ListViewSubItem(this, strings[2]));
            }
        }
        public object Clone()
        {
            return new ActionListViewItem(Action);
        }
        public ActionListViewItem(Action a)
        {
            Action = a;
        }
    }
}
