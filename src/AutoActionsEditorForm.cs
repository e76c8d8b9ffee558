using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace AutoActionsEditor
{
	public partial class AutoActionsEditorForm : Form
	{
		readonly string ACTIONS_FILE_PATH = "AutoActionsList.xml";
		readonly string ACTIONS_OUTPUT_PATH = "actions.au3";
		
		// Relative to the folder this program gets started from.
		readonly string AUTOIT_CONFIG_PATH = "__config.au3";
		
		Properties.Settings settings;
		
		bool configFileFound = false;
		ConfigFileParser autoItConfig = null;
		private Action _currentAction = new Action();
		private Action currentAction {
			// Reading this property also writes the control values into _currentAction, so even a
			// read that only looks at the value overwrites the stored fields.
			get {
				// set currentAction._Type
				if (rbtnActionCommand.Checked)
					_currentAction.Type = ActionType.Command;
				else if (rbtnActionScript.Checked)
					_currentAction.Type = ActionType.Script;
				else if (rbtnActionSeparator.Checked)
					_currentAction.Type = ActionType.Separator;
				
				// set currentAction.Command
				_currentAction.Command = tbActionCommand.Text;
				
				// set currentAction.ScriptText
				_currentAction.ScriptText = tbActionScript.Text;
				
				// set currentAction.SeparatorTitle
				_currentAction.SeparatorTitle = tbActionSeparator.Text;
				
				// set currentAction._Activation
				if (rbtnActivationHotkey.Checked)
					_currentAction.Activation = ActionActivation.Hotkey;
				else if (rbtnActivationWinProg.Checked && cbActivationWinProgIsProgram.Checked)
					_currentAction.Activation = ActionActivation.ProgramActive;
				else if (rbtnActivationWinProg.Checked)
					_currentAction.Activation = ActionActivation.WindowActive;
				else if (rbtnActivationStartup.Checked)
					_currentAction.Activation = ActionActivation.OnStartup;
				
				// set currentAction.ActivationHotkey
				_currentAction.ActivationHotkey = new ActionHotkey(tbActivationHotkey.Text);
				
				// set currentAction.Activation___
				if (cbActivationWinProgIsProgram.Checked)
				{
					// Only the program fields or the window fields are updated, never both. The
					// other pair keeps whatever the last action loaded into the form held.
					_currentAction.ActivationProgram = tbActivationWinProg.Text;
					_currentAction.ActivationProgramRequireActive = cbActivationWinProgRequireActive.Checked;
				}
				else
				{
					_currentAction.ActivationWindow = tbActivationWinProg.Text;
					_currentAction.ActivationWindowRequireActive = cbActivationWinProgRequireActive.Checked;
				}
				
				// set currentAction._Scope
				if (rbtnScopeGlobal.Checked)
					_currentAction.Scope = ActionScope.Global;
				else if (rbtnScopeWindow.Checked)
					_currentAction.Scope = ActionScope.WindowSpecific;
				else if (rbtnScopeProgram.Checked)
					_currentAction.Scope = ActionScope.ProgramSpecific;
				
				// set currentAction.Scope___
				_currentAction.ScopeWindow = tbScopeWindow.Text;
				_currentAction.ScopeProgram = tbScopeProgram.Text;
				
				// The getter rebuilds the action from the controls on every read and returns a
				// copy, so a caller can keep or change the result without touching the form's
				// working action.
				return _currentAction.Clone();
			}
			set {
				// The value is copied before it is stored, so later edits in the form never reach
				// the object the caller passed in, such as an item already in the list.
				_currentAction = value.Clone();
				
				// set interface._Type
				if (_currentAction.Type == ActionType.Command)
					rbtnActionCommand.Checked = true;
				else if (_currentAction.Type == ActionType.Script)
					rbtnActionScript.Checked = true;
				else if (_currentAction.Type == ActionType.Separator)
					rbtnActionSeparator.Checked = true;
				
				// set interface.Command
				tbActionCommand.Text = _currentAction.Command;
				
				// set interface.ScriptText
				tbActionScript.Text = _currentAction.ScriptText;
				
				// set interface.SeparatorTitle
				tbActionSeparator.Text = _currentAction.SeparatorTitle;
				
				// set interface._Activation
				if (_currentAction.Activation == ActionActivation.Hotkey)
					rbtnActivationHotkey.Checked = true;
				else if (_currentAction.Activation == ActionActivation.WindowActive
				         || _currentAction.Activation == ActionActivation.ProgramActive)
					rbtnActivationWinProg.Checked = true;
				else if (_currentAction.Activation == ActionActivation.OnStartup)
					rbtnActivationStartup.Checked = true;
				
				// set interface.ActivationHotkey
				if (_currentAction.ActivationHotkey == null)
					tbActivationHotkey.Text = "";
				else
					tbActivationHotkey.Text = _currentAction.ActivationHotkey.AutoItText;
				
				// set interface.Activation___
				if (_currentAction.Activation == ActionActivation.ProgramActive)
				{
					// The text and the Active checkbox come from the program fields only for
					// ProgramActive. Every other activation, Hotkey and OnStartup included, shows
					// the window fields.
					tbActivationWinProg.Text = _currentAction.ActivationProgram;
					cbActivationWinProgRequireActive.Checked = _currentAction.ActivationProgramRequireActive;
					cbActivationWinProgIsProgram.Checked = true;
				}
				else
				{
					tbActivationWinProg.Text = _currentAction.ActivationWindow;
					cbActivationWinProgRequireActive.Checked = _currentAction.ActivationWindowRequireActive;
					cbActivationWinProgIsProgram.Checked = false;
				}
				
				// set interface._Scope
				if (_currentAction.Scope == ActionScope.Global)
					rbtnScopeGlobal.Checked = true;
				else if (_currentAction.Scope == ActionScope.WindowSpecific)
					rbtnScopeWindow.Checked = true;
				else if (_currentAction.Scope == ActionScope.ProgramSpecific)
					rbtnScopeProgram.Checked = true;
				
				// set interface.Scope___
				tbScopeWindow.Text = _currentAction.ScopeWindow;
				tbScopeProgram.Text = _currentAction.ScopeProgram;
			}
		}
		
		private bool _editing = false;
		private bool editing {
			get { return _editing; }
			// A request to start editing is ignored unless exactly one item is selected, so the
			// edit buttons are never switched on with nothing to edit.
			set {
				// Prevent starting the editor with nothing selected.
				if ((value == true) && (listActions.SelectedItems.Count != 1))
					return;
				
				// Store value.
				_editing = value;
				
				// Enable/disable the buttons appropriately depending on the mode we're in.
				tbtnAdd.Enabled = !value;
				tbtnResetCurrent.Enabled = !value;
				
				tbtnEdit.Enabled = !value;
				tbtnSaveEdit.Enabled = value;
				tbtnCancelEdit.Enabled = value;
				
				tbtnDelete.Enabled = !value;
				tbtnApply.Enabled = !value;
				
				// List can be selected only if NOT editing.
				listActions.Enabled = !value;
				
				// Give the list focus when editing stops.
				// This prevents elements that were disabled while the user was in the middle of using them from falling off the edge of the earth.
				if (value == false)
					listActions.Focus();
			}
		}
		
		bool actionsChanged = false;
		bool changingActionsProgrammatically = false;  // used so listActions_ItemChecked can avoid triggering actionsChanged when the Checked state of an item is changed by our own code, not the user
		Action previousAction = null;  // used by tbtnCancelEdit
		
		bool applicationExiting = false;
		
		int dragScrollDirection;
		ListViewItem dragHoverItem;
		int dragSavedHoverIndex = -1;
		
		public AutoActionsEditorForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// A custom colour table with square corners replaces the default tool strip look.
			CustomProfessionalColorTable colorTable = new CustomProfessionalColorTable();
			ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer(colorTable);
			renderer.RoundedEdges = false;
			toolStrip.Renderer = renderer;
			
			//
			// Since the Designer doesn't seem to handle this, do it manually:
			//
			pnlActionCommand.Dock = DockStyle.Fill;
			pnlActionScript.Dock = DockStyle.Fill;
			pnlActionSeparator.Dock = DockStyle.Fill;
			
			pnlActivationHotkey.Dock = DockStyle.Fill;
			pnlActivationWindow.Dock = DockStyle.Fill;
			
			pnlScopeGlobal.Dock = DockStyle.Fill;
			pnlScopeWindow.Dock = DockStyle.Fill;
			pnlScopeProgram.Dock = DockStyle.Fill;
		}
		
		// WARNING: This only makes sense if 'filename' refers to a file readable by readActionsList() first (below).
		void saveActionsList() { saveActionsList(ACTIONS_FILE_PATH); }
		void saveActionsList(string filename)
		{
			int actionNumber = 1;
			// Create an instance of the XmlSerializer specifying type and namespace.
			XmlSerializer listSerializer = new XmlSerializer(typeof(Action));
			// An empty prefix mapped to an empty namespace stops each serialized Action from
			// carrying its own xmlns attributes.
			XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
			xmlNamespaces.Add("", "");
			
			XmlTextWriter xml = new XmlTextWriter(filename, Encoding.UTF8);
			xml.Formatting = Formatting.Indented;
			xml.WriteStartDocument();
			
			// Write new list out to disk
			xml.WriteStartElement("AutoActionsList");
			// Each Action is serialized on its own inside the single root element. A failure only
			// logs and skips that item, so the saved file can hold fewer actions than the list
			// shows.
			foreach (ActionListViewItem li in listActions.Items)
			{
				try {
					// Serialize that "Action" into the XML file.
					listSerializer.Serialize(xml, li.Action, xmlNamespaces);
				} catch (Exception ex) {
					Console.WriteLine("Error saving action #" + actionNumber + ": " + ex.Message);
				}
				actionNumber++;
			}
			
			xml.WriteEndDocument();
			
			xml.Close();
		}
		
		// This is where the AutoIt script communicates to this program what should be loaded.
		List<Action> readActionsList() { return readActionsList(ACTIONS_FILE_PATH); }
		List<Action> readActionsList(string filename)
		{
			List<Action> actionsToReturn = new List<Action>();
			int actionNumber = 1;
			
			// Open the file for reading
			XmlTextReader reader = new XmlTextReader(filename);
			// With no resolver, external entities and DTDs named in the file are never fetched.
			reader.XmlResolver = null;
			
			// Create an instance of the XmlSerializer specifying type and namespace.
			XmlSerializer listSerializer = new XmlSerializer(typeof(Action));
			
			// A read Action leaves the reader on the node after it, which may be the next Action.
			bool onNextNode = false;
			try {
				while (onNextNode || reader.Read())
				{
					onNextNode = false;
					// Only elements named Action are deserialized. Anything else in the file, the root
					// element included, is stepped over, and a bad entry is logged and skipped.
					if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Action")
					{
						try {
							Action newAction = (Action)listSerializer.Deserialize(reader);
							actionsToReturn.Add(newAction);
							onNextNode = true;
						} catch (Exception ex) {
							Console.WriteLine("Error loading action #" + actionNumber + ": " + ex.Message);
						}
						actionNumber++;
					}
				} // foreach action in list
			} finally {
				// All done!
				reader.Close();
			}
			return actionsToReturn;
		}
		
		void AutoActionsEditorForm_Load(object sender, EventArgs e)
		{
			// Load current actions list from file
			try {
				// Auto-create default Actions file if not present.
				if (!File.Exists(ACTIONS_FILE_PATH))
					File.WriteAllText(ACTIONS_FILE_PATH, Properties.Resources.DefaultActionsXML);
				
				listActions.Items.Clear();
				// The flag keeps listActions_ItemChecked from marking the list as changed while
				// the saved check states are being restored.
				changingActionsProgrammatically = true;
				foreach (Action a in readActionsList())
					listActions.Items.Add(new ActionListViewItem(a));
				changingActionsProgrammatically = false;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error loading actions", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				// Actions file is essential to this program.  If we cannot read it, exit rather than risk overwriting it with a blank one later!
				applicationExiting = true;
				// If the file cannot be read, the form exits instead of opening with an empty list
				// that a later Apply would write over the real file.
				Application.Exit();
			}

			// Read config file
			try {
				autoItConfig = new ConfigFileParser(AUTOIT_CONFIG_PATH);
				
				// Do some basic checks to make sure settings exist, so that we can warn the user now and avoid errors later on.
				autoItConfig.GetValue("AUTOIT_EXE_PATH");
				
				configFileFound = true;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message
				                + "\n\nYou will not be able to perform certain actions, like restarting the main automation program."
				                , "Error reading config file"
				                , MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			// Configure the OpenFileDialog extras now that the config file has been read.
			if (configFileFound)
			{
				try {
					ofdBrowse.InitialDirectory = autoItConfig.GetValue("USER_COMMAND_PATH");
				} catch {
					// Do nothing - we just don't set the initial directory then.  Not a critical problem.
				}
			}
			
			// Load this program's own saved configuration, AFTER loading actions, so that changing the selected ListView item won't mess things up.
			try {
				// This block runs after the actions are loaded, so the saved SelectedIndex can be
				// checked against the real item count.
				settings = new Properties.Settings();
				
				this.Bounds = settings.FormBounds;
				if (settings.Maximized == true)
					this.WindowState = FormWindowState.Maximized;
				
				SerializableListOfInts colWidths = settings.ColumnHeaderWidths;
				// Only as many widths as both sides hold are applied, and zero or negative widths
				// keep the designer width.
				for (int i = 0; i < Math.Min(listActions.Columns.Count, colWidths.Count); i++)
					if (colWidths[i] > 0)
						this.listActions.Columns[i].Width = colWidths[i];
				
				if (settings.SelectedIndex >= 0 && settings.SelectedIndex < listActions.Items.Count)
				{
					listActions.SelectedIndices.Add(settings.SelectedIndex);
					listActions.Items[settings.SelectedIndex].Focused = true;
				}
			} catch (Exception ex) {
				Console.WriteLine("Error loading settings: " + ex.Message);
			}
		}
		
		void AutoActionsEditorForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// On restart/exit, don't put up "you have unsaved changes" dialog.
			if (this.applicationExiting)
				return;
			
			// Check for unsaved changes
			if (actionsChanged)
			{
				DialogResult r = MessageBox.Show("You have unsaved changes.  Do you want to save them before exiting?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				
				switch (r)
				{
					case DialogResult.Cancel:
						e.Cancel = true;
						return;
					case DialogResult.Yes:
						// Yes saves through Apply and then lets the close continue, whether or not
						// Apply succeeded.
						tbtnApply_Click(null, EventArgs.Empty);
						break;
					default:
						break;
				}
			}
			
			// Save configuration AFTER all events all done, to prevent saving dummy values (like the selected index at start-up that's actually -1 even if nothing is theoretically selected)
			bool maximized = (this.WindowState == FormWindowState.Maximized);
			// When maximized, RestoreBounds holds the normal-window size. Saving Bounds would
			// store the maximized size as the normal one.
			settings.FormBounds = (maximized == true ? this.RestoreBounds : this.Bounds);
			settings.Maximized = maximized;
			
			settings.ColumnHeaderWidths = new SerializableListOfInts();
			for (int i = 0; i < listActions.Columns.Count; i++)
				settings.ColumnHeaderWidths.Add(listActions.Columns[i].Width);
			
			if (listActions.SelectedIndices.Count > 0)
				settings.SelectedIndex = listActions.SelectedIndices[0];
			else
				settings.SelectedIndex = -1;
			
			settings.Save();
		}
		
		void listActions_ColumnClick(object sender, ColumnClickEventArgs e)
		{
		}
		
		void tbtnEdit_Click(object sender, EventArgs e)
		{
			if (listActions.SelectedItems.Count != 1)
				return;  // should never happen because the button is disabled until something is selected!
			
			// Switch to edit mode.
			editing = true;
			
			// Preserve this, to act as a fallback if editing's cancelled.
			// Must do this AFTER setting editing, because when entering edit mode it assumes that the currently selected list item is the one you're about to edit.  Same reason we use ActionListViewItem instanced here, not Action.
			previousAction = currentAction;
			
			// Set the interface to preset values based on this action.
			currentAction = (listActions.SelectedItems[0] as ActionListViewItem).Action;
		}
		
		void tbtnSaveEdit_Click(object sender, EventArgs e)
		{
			editing = false;  // return to normal list view
			
			// Save new action into the action list.
			(listActions.SelectedItems[0] as ActionListViewItem).Action = currentAction;
			
			// Update action list currently in the interface.
			actionsChanged = true;
			listActions.Invalidate();
		}
		
		void tbtnCancelEdit_Click(object sender, EventArgs e)
		{
			editing = false;  // return to normal list view
			
			// Discard edits made by preloading the original action back into the interface.
			currentAction = previousAction;
		}
		
		void listActions_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			ListView lv = (ListView)sender;
			ActionListViewItem li = (ActionListViewItem)e.Item;
			
			e.DrawDefault = true;
			
			// If in edit mode AND this is the item being edited
			if (editing && (lv.SelectedIndices[0] == e.ItemIndex))
			{
				e.DrawDefault = false;
				
				// Draw yellow background.
				e.Graphics.FillRectangle(Brushes.Yellow, e.Bounds);
			}
			
			if (li.Action.Type == ActionType.Separator)
			{
				e.DrawDefault = false;
				// A separator row is drawn as one horizontal line through the middle of the row,
				// and its label is painted over the line in DrawSubItem.
				int middleY = (e.Bounds.Top + e.Bounds.Bottom) / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, new Point(e.Bounds.Left + 4, middleY), new Point(e.Bounds.Right - 3, middleY));
				e.DrawFocusRectangle();
			}
		}
		
		void listActions_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		
		void listActions_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// I am incredibly ashamed to have written this, but it works, so...
			ListView lv = (ListView)sender;
			ActionListViewItem li = (ActionListViewItem)e.Item;
			
			// If row is selected && in edit mode
			if ((editing && (lv.SelectedIndices[0] == e.ItemIndex)) || (li.Action.Type == ActionType.Separator && e.ColumnIndex == 0))
			{
				// Stop default handling for this item.
				e.DrawDefault = false;
				
				// Draw checkbox for first column only
				int textMarginLeft = 0, textMarginRight = 0;
				if (e.ColumnIndex == 0)
				{
					if (li.Action.Type != ActionType.Separator)
					{
						Graphics g = e.Graphics;
						CheckBoxState checkboxState = (e.Item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
						CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X+6, e.Bounds.Y+2), checkboxState);
						
						// Mono's ProfessionalRenderer over-renders the bottom and right, but the lines are mostly transparent, so the "last" renderer wins, and you get a messed up checkbox.
						// Thus we undo that effect with this.
						// NOTE: We test whether a visual style is in use or not, rather than whether we're on Mono.
						if (VisualStyleInformation.MinimumColorDepth == 0 && VisualStyleInformation.DisplayName == "" && VisualStyleInformation.Description == "")
						{
							Point checkboxLocation = new Point(e.Bounds.X+6, e.Bounds.Y+2);
							Size checkboxSize = CheckBoxRenderer.GetGlyphSize(g, checkboxState);
							g.DrawRectangle(Pens.Black, checkboxLocation.X, checkboxLocation.Y, checkboxSize.Width - 1, checkboxSize.Height - 1);
							g.DrawRectangle(Pens.Black, checkboxLocation.X+1, checkboxLocation.Y+1, checkboxSize.Width - 3, checkboxSize.Height - 3);
						}
					}
				}
				
				// Calculate difference in size/offset between old and new columns, so we can make the text line up with the text we're about to draw, exactly where we want to draw them.
				if (e.ColumnIndex == 0)
				{
					// In column 0 the text is shifted right, past the checkbox drawn at X+6. The
					// other columns get negative margins so the text lines up with what the
					// default drawing produces.
					textMarginLeft = 15;
					textMarginRight = 7;
				}
				else
				{
					textMarginLeft = -4;
					textMarginRight = -8;
				}
				
				// Create cloned event args, so we can do highlighted text drawing seamlessly.
				DrawListViewSubItemEventArgs _e = new DrawListViewSubItemEventArgs(e.Graphics, new Rectangle(e.Bounds.X+textMarginLeft, e.Bounds.Y, e.Bounds.Width-textMarginRight, e.Bounds.Height), e.Item, e.SubItem, e.ItemIndex, e.ColumnIndex, e.Item.ListView.Columns[e.ColumnIndex], e.ItemState);
				
				// Draw text of each column separately, so they get the best highlight behaviour.
				TextFormatFlags flags = TextFormatFlags.EndEllipsis|TextFormatFlags.VerticalCenter|TextFormatFlags.NoPadding;
				
				// If in separator mode, modify the text-drawing event args
				if (e.ColumnIndex == 0 && li.Action.Type == ActionType.Separator)
				{
					Size textSize = TextRenderer.MeasureText(e.SubItem.Text, e.SubItem.Font, new Size(_e.Bounds.Width, _e.Bounds.Height), flags);
					// The background box starts at X+22 and is only as wide as the measured title,
					// so it hides the separator line just behind the text.
					Rectangle textBackgroundBounds = new Rectangle(e.Bounds.X+22, e.Bounds.Y+1, textSize.Width, textSize.Height-2);
					Color color = (lv.Enabled ? lv.BackColor : SystemColors.Control);
					// The box takes the colour of the row behind it: yellow while the row is being
					// edited, the control colour when the list is disabled.
					if (editing && (lv.SelectedIndices[0] == e.ItemIndex))
						color = Color.Yellow;
					using (SolidBrush brush = new SolidBrush(color))
						_e.Graphics.FillRectangle(brush, textBackgroundBounds);
				}
				
				// Draw text now
				
				if (li.Action.Type != ActionType.Separator || e.ColumnIndex == 0)  // only the first column is used in separator mode
					_e.DrawText(flags);
			}
			else if (li.Action.Type == ActionType.Separator)
				e.DrawDefault = false;
			else
				e.DrawDefault = true;
		}
		
		void listActions_ItemDrag(object sender, ItemDragEventArgs e)
		{
			this.listActions.DoDragDrop(this.listActions.SelectedItems, DragDropEffects.Move);
		}
		
		void listActions_DragEnter(object sender, DragEventArgs e)
		{
			// Only accept self-referencing data
			for (int i = 0; i <= e.Data.GetFormats().Length - 1; i++)
				if (e.Data.GetFormats()[i].Equals("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
					e.Effect = DragDropEffects.Move;
		}
		
		void listActions_DragDrop(object sender, DragEventArgs e)
		{
			// Only move when exactly one item is selected.
			if (listActions.SelectedItems.Count != 1)
				return;
			
			// Clear highlighting
			foreach (ListViewItem lvi in listActions.Items)
				lvi.BackColor = SystemColors.Window;
			
			// Calculate drop point
			Point cp = listActions.PointToClient(new Point(e.X, e.Y));
			ListViewItem dragToItem = listActions.GetItemAt(cp.X, cp.Y);
			if (dragToItem == null)
				return;
			int dropIndex = dragToItem.Index;
			
			// Convert dragged data (also from self-referencing view) to usable form.
			ListViewItem[] sel = new ListViewItem[listActions.SelectedItems.Count];
			for (int i = 0; i <= listActions.SelectedItems.Count - 1; i++)
				sel[i] = listActions.SelectedItems[i];
			
			// Move items back into list
			for (int ii = 0; ii < sel.GetLength(0); ii++)
			{
				// Get dragged item
				ListViewItem dragItem = sel[ii];
				
				// Change insert index based on stuff
				int myDropIndex = dropIndex;
				// Dropping an item onto itself does nothing and leaves the list unchanged.
				if (myDropIndex == dragItem.Index)
					return;
				// The clone is inserted before the original is removed. When moving down, the
				// original still takes up an earlier slot, so one is added. For example, dragging
				// index 1 onto index 3 inserts at 4, and the removal then leaves the item at index
				// 3.
				if (dragItem.Index < myDropIndex)
					myDropIndex++;
				else
					myDropIndex = dropIndex+ii;
				
				// Create a cloned item
				ActionListViewItem dragItemClone = (ActionListViewItem)(dragItem as ActionListViewItem).Clone();
				
				// Insert the cloned item where necessary
				listActions.Items.Insert(myDropIndex, dragItemClone);
				
				// Delete the original item
				listActions.Items.Remove(dragItem);
			}
			
			actionsChanged = true;
			
			// Clear selection and highlighting
			dragSavedHoverIndex = -1;
		}
		
		void listActions_DragOver(object sender, DragEventArgs e)
		{
			// Calculate drag point (in case scrolling needed)
			Point cp = listActions.PointToClient(new Point(e.X, e.Y));
			
			// Figure out which direction to scroll (while dragging) in based on mouse's proximity to edges.
			this.dragHoverItem = listActions.GetItemAt(cp.X, cp.Y);
			// A band half a font height tall at the top or bottom edge starts the scroll timer.
			// Direction 0 means up and 1 means down.
			if (cp.Y <= this.listActions.Font.Height / 2)
			{
				dragScrollDirection = 0;
				tmrDragScroll.Enabled = true;
			}
			else if (cp.Y >= this.listActions.ClientSize.Height - this.listActions.Font.Height / 2)
			{
				dragScrollDirection = 1;
				tmrDragScroll.Enabled = true;
			}
			else
				tmrDragScroll.Enabled = false;
			
			// Set copy/move drag style.
			e.Effect = DragDropEffects.Move;
			
			// Calculate drop point (after scrolling, so ItemAt works properly)
			cp = listActions.PointToClient(new Point(e.X, e.Y));
			dragHoverItem = listActions.GetItemAt(cp.X, cp.Y);
			if (dragHoverItem == null)
				return;
			
			// Calculate drop index.
			if (dragSavedHoverIndex == dragHoverItem.Index)  // stop doing unnecessary graphics/updates if same as before
				return;
			
			// Clear old highlighting.
			foreach (ListViewItem lvi in listActions.Items)
				if (lvi != dragHoverItem && lvi.BackColor != SystemColors.Window)
					lvi.BackColor = SystemColors.Window;
			
			// Apply new highlighting.
			dragHoverItem.BackColor = SystemColors.ControlLight;
			
			// Save highlight
			dragSavedHoverIndex = dragHoverItem.Index;
		}
		
		void tmrDragScroll_Tick(object sender, EventArgs e)
		{
			// Scroll one row in dragScrollDirection (0 up, 1 down), stopping at the first or last row.
			if (listActions.TopItem == null)
				return;
			int topIndex = listActions.TopItem.Index + (dragScrollDirection == 0 ? -1 : 1);
			if (topIndex >= 0 && topIndex < listActions.Items.Count)
				listActions.TopItem = listActions.Items[topIndex];
		}
		
		// This is a fairly typical series of radio button switch event handlers...
		void rbtnActionCommand_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActionCommand.Visible = true;
			this.pnlActionScript.Visible = false;
			this.pnlActionSeparator.Visible = false;
			
			this.gbActivation.Enabled = true;
			this.gbScope.Enabled = true;
		}
		void rbtnActionScript_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActionCommand.Visible = false;
			this.pnlActionScript.Visible = true;
			this.pnlActionSeparator.Visible = false;
			
			this.gbActivation.Enabled = true;
			this.gbScope.Enabled = true;
		}
		void rbtnActionSeparator_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActionCommand.Visible = false;
			this.pnlActionScript.Visible = false;
			this.pnlActionSeparator.Visible = true;
			
			// Separators have no activation or scope, so both groups are disabled.
			this.gbActivation.Enabled = false;
			this.gbScope.Enabled = false;
		}
		
		// This repeated set is for "Activation"...
		void rbtnActivationHotkey_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActivationHotkey.Visible = true;
			this.pnlActivationWindow.Visible = false;
			
			// With hotkeys, all scope settings are possible.
			this.rbtnScopeWindow.Enabled = true;
			this.rbtnScopeProgram.Enabled = true;
		}
		void rbtnActivationWindow_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActivationHotkey.Visible = false;
			this.pnlActivationWindow.Visible = true;
			
			// With window actions, you can't use a window or process scope.
			this.rbtnScopeGlobal.Checked = true;
			this.rbtnScopeWindow.Enabled = false;
			this.rbtnScopeProgram.Enabled = false;
		}
		void rbtnActivationStartup_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlActivationHotkey.Visible = false;
			this.pnlActivationWindow.Visible = false;
			
			// With startup actions, you can't use a window or process scope.
			this.rbtnScopeGlobal.Checked = true;
			this.rbtnScopeWindow.Enabled = false;
			this.rbtnScopeProgram.Enabled = false;
		}
		
		// This repeated set is for "Scope"...
		void rbtnScopeGlobal_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlScopeGlobal.Visible = true;
			this.pnlScopeWindow.Visible = false;
			this.pnlScopeProgram.Visible = false;
		}
		void rbtnScopeWindow_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlScopeGlobal.Visible = false;
			this.pnlScopeWindow.Visible = true;
			this.pnlScopeProgram.Visible = false;
		}
		void rbtnScopeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;
			
			this.pnlScopeGlobal.Visible = false;
			this.pnlScopeWindow.Visible = false;
			this.pnlScopeProgram.Visible = true;
		}
		
		void tbtnResetCurrent_Click(object sender, EventArgs e)
		{
			currentAction = new Action();
		}
		
		void listActions_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// Manage Edit & Delete buttons.
			tbtnDelete.Enabled = tbtnEdit.Enabled = (listActions.SelectedItems.Count == 1);
		}
		
		void tbtnDelete_Click(object sender, EventArgs e)
		{
			if (listActions.SelectedItems.Count != 1)
				return;  // should never happen because the button is disabled until something is selected!
			
			// Get info for confirmation dialog box - so it can specify what's to be deleted - but remember the index so we can find the item after the user clicks Yes.
			int selIndex = listActions.SelectedIndices[0];
			Action selAction = (listActions.Items[selIndex] as ActionListViewItem).Action;
			
			// Confirm deletion
			if (MessageBox.Show("Remove action: " + selAction.GetSummaryString() + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Do the actual deletion of the item in the list.
				listActions.Items.RemoveAt(selIndex);
				
				actionsChanged = true;
			}
		}
		
		void tbtnApply_Click(object sender, EventArgs e)
		{
			try {
				// Save actions list to the expected location.
				File.WriteAllText(ACTIONS_OUTPUT_PATH, AutoActionsEditor.AutoActionsSerializer.SerializeActionsList(listActions));
				
				// Save files to disk.
				saveActionsList();
				
				// Apply changes by restarting the main automation program.
				restartMainProgram();
				
				// Reset unsaved changes flag for exit/close events/checks.
				actionsChanged = false;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error saving actions", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void tbtnAdd_Click(object sender, EventArgs e)
		{
			ActionListViewItem newActionItem = new ActionListViewItem(currentAction);
			
			// If nothing was selected (i.e. all actions were cleared), just add
			if (listActions.SelectedIndices.Count == 0)
				listActions.Items.Add(newActionItem);
			// else if something was selected, insert before the currently selected item
			else
				listActions.Items.Insert(listActions.SelectedIndices[0], newActionItem);
			
			// Update the interface to let the user know that unsaved changes have been made.
			actionsChanged = true;
		}
		
		void listActions_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			ActionListViewItem item = (ActionListViewItem)e.Item;
			
			// Treat as a user-made change if not changed by program AND the action is not a separator.  (separators can never be disabled, so no reason to treat them as the same as normal actions.)
			if (!changingActionsProgrammatically && item.Action.Type != ActionType.Separator)
				actionsChanged = true;
		}
		
		void cbActivationWinProgIsProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (cbActivationWinProgIsProgram.Checked)
				tbActivationWinProg.CueText = "Process name";
			else
				tbActivationWinProg.CueText = "AutoIt window string";
		}
		
		void listActions_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			tbtnEdit_Click(null, EventArgs.Empty);
		}
		
		// Tries to restart the main automation program, and if it fails, responds by showing an error message.
		void restartMainProgram()
		{
			try {
				// The config file is needed to know how to start up the script.
				if (!configFileFound)
					throw new InvalidOperationException("Cannot restart the main automation program.  Your actions have been saved.");
				
				// The closer dialog is modal, so the new instance is only started after that
				// dialog has closed.
				AutomationProgramCloserForm closerForm = new AutomationProgramCloserForm();
				closerForm.ShowDialog();
				
				// Restart it!
				Process.Start(autoItConfig.GetValue("AUTOIT_EXE_PATH"), "auto.au3");
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error applying changes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		
		void btnActionCommandBrowse_Click(object sender, EventArgs e)
		{
			if (ofdBrowse.ShowDialog() == DialogResult.OK)
			{
				string path = ofdBrowse.FileName;
				
				// Get autoit folders so we can remove them from the path for normalisation.
				string userCommandPath = null;
				string automationSystemPath = null;
				// Without a config file, or when a key is missing, the chosen path is kept as it
				// is.
				if (this.configFileFound)
				{
					// Get the config values or just leave them as null and fallback on default behaviour.
					try {
						userCommandPath = this.autoItConfig.GetValue("USER_COMMAND_PATH");
					} catch {}
					try {
						automationSystemPath = this.autoItConfig.GetValue("AUTOMATION_SYSTEM_PATH");
					} catch {}
				}
				
				string[] pathsToNormalize = {automationSystemPath, userCommandPath};
				
				// Normalize the path if possible.
				foreach (string p in (from p in pathsToNormalize where p != null orderby p.Length descending select p.TrimEnd('\\', '/') + '\\'))  // start from longest path
					path = StringExtensions.Replace(path, p, "", false, true);  // NOTE: Using Replace instead of TrimStart ensures that this is not case sensitive.
					
				tbActionCommand.Text = path;
			}
		}
	}
}
