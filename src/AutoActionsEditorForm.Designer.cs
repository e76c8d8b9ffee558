namespace AutoActionsEditor
{
	public partial class AutoActionsEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.TableLayoutPanel tableLayoutTop;
		private System.Windows.Forms.GroupBox gbAction;
		private System.Windows.Forms.GroupBox gbActivation;
		private System.Windows.Forms.GroupBox gbScope;
		private AutoActionsEditor.CheckboxListView listActions;
		private System.Windows.Forms.ColumnHeader EnabledAction;
		private System.Windows.Forms.ColumnHeader Activation;
		private System.Windows.Forms.ColumnHeader Scope;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton tbtnAdd;
		private System.Windows.Forms.ToolStripButton tbtnSaveEdit;
		private System.Windows.Forms.ToolStripButton tbtnEdit;
		private System.Windows.Forms.ToolStripButton tbtnCancelEdit;
		private System.Windows.Forms.ToolStripButton tbtnDelete;
		private System.Windows.Forms.ToolStripButton tbtnApply;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Panel pnlRbtnsAction;
		private System.Windows.Forms.RadioButton rbtnActionSeparator;
		private System.Windows.Forms.RadioButton rbtnActionScript;
		private System.Windows.Forms.RadioButton rbtnActionCommand;
		private System.Windows.Forms.TableLayoutPanel pnlActionCommand;
		private AutoActionsEditor.CueTextBox tbActionCommand;
		private System.Windows.Forms.Button btnActionCommandBrowse;
		private System.Windows.Forms.Panel pnlActionScript;
		private AutoActionsEditor.CueTextBox tbActionScript;
		private System.Windows.Forms.Panel pnlActionSeparator;
		private System.Windows.Forms.Timer tmrDragScroll;
		private AutoActionsEditor.CueTextBox tbActionSeparator;
		private System.Windows.Forms.Panel pnlRbtnsActivation;
		private System.Windows.Forms.RadioButton rbtnActivationStartup;
		private System.Windows.Forms.RadioButton rbtnActivationWinProg;
		private System.Windows.Forms.RadioButton rbtnActivationHotkey;
		private System.Windows.Forms.Panel pnlRbtnsScope;
		private System.Windows.Forms.RadioButton rbtnScopeProgram;
		private System.Windows.Forms.RadioButton rbtnScopeWindow;
		private System.Windows.Forms.RadioButton rbtnScopeGlobal;
		private System.Windows.Forms.Panel pnlActivationHotkey;
		private AutoActionsEditor.CueTextBox tbActivationHotkey;
		private System.Windows.Forms.Panel pnlActivationWindow;
		private AutoActionsEditor.CueTextBox tbActivationWinProg;
		private System.Windows.Forms.CheckBox cbActivationWinProgRequireActive;
		private System.Windows.Forms.Panel pnlScopeWindow;
		private AutoActionsEditor.CueTextBox tbScopeWindow;
		private System.Windows.Forms.Panel pnlScopeGlobal;
		private System.Windows.Forms.Panel pnlScopeProgram;
		private AutoActionsEditor.CueTextBox tbScopeProgram;
		private System.Windows.Forms.ToolStripButton tbtnResetCurrent;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.CheckBox cbActivationWinProgIsProgram;
		private System.Windows.Forms.OpenFileDialog ofdBrowse;

		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoActionsEditorForm));
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
			                                                                                         	"b1 make this item really really ridiculously really really ridiculously really really ridiculously long",
			                                                                                         	"b2",
			                                                                                         	"b3"}, -1);  // NOTE: This is a mock item, that does not matter in the slightest.  Since the items are loaded from the data file only.
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
			                                                                                         	"a1",
			                                                                                         	"a2 make this subitem really really ridiculously really really ridiculously long",
			                                                                                         	"a3"}, -1);  // NOTE: This is a mock item, that does not matter in the slightest.  Since the items are loaded from the data file only.
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
			                                                                                         	"c1",
			                                                                                         	"c2",
			                                                                                         	"c3 make this subitem really really ridiculously long"}, -1);  // NOTE: This is a mock item, that does not matter in the slightest.  Since the items are loaded from the data file only.
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutTop = new System.Windows.Forms.TableLayoutPanel();
			this.gbAction = new System.Windows.Forms.GroupBox();
			this.pnlActionSeparator = new System.Windows.Forms.Panel();
			this.tbActionSeparator = new AutoActionsEditor.CueTextBox();
			this.pnlActionScript = new System.Windows.Forms.Panel();
			this.tbActionScript = new AutoActionsEditor.CueTextBox();
			this.pnlActionCommand = new System.Windows.Forms.TableLayoutPanel();
			this.tbActionCommand = new AutoActionsEditor.CueTextBox();
			this.btnActionCommandBrowse = new System.Windows.Forms.Button();
			this.pnlRbtnsAction = new System.Windows.Forms.Panel();
			this.rbtnActionSeparator = new System.Windows.Forms.RadioButton();
			this.rbtnActionScript = new System.Windows.Forms.RadioButton();
			this.rbtnActionCommand = new System.Windows.Forms.RadioButton();
			this.gbActivation = new System.Windows.Forms.GroupBox();
			this.pnlActivationWindow = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.cbActivationWinProgRequireActive = new System.Windows.Forms.CheckBox();
			this.cbActivationWinProgIsProgram = new System.Windows.Forms.CheckBox();
			this.tbActivationWinProg = new AutoActionsEditor.CueTextBox();
			this.pnlActivationHotkey = new System.Windows.Forms.Panel();
			this.tbActivationHotkey = new AutoActionsEditor.CueTextBox();
			this.pnlRbtnsActivation = new System.Windows.Forms.Panel();
			this.rbtnActivationStartup = new System.Windows.Forms.RadioButton();
			this.rbtnActivationWinProg = new System.Windows.Forms.RadioButton();
			this.rbtnActivationHotkey = new System.Windows.Forms.RadioButton();
			this.gbScope = new System.Windows.Forms.GroupBox();
			this.pnlScopeProgram = new System.Windows.Forms.Panel();
			this.tbScopeProgram = new AutoActionsEditor.CueTextBox();
			this.pnlScopeWindow = new System.Windows.Forms.Panel();
			this.tbScopeWindow = new AutoActionsEditor.CueTextBox();
			this.pnlScopeGlobal = new System.Windows.Forms.Panel();
			this.pnlRbtnsScope = new System.Windows.Forms.Panel();
			this.rbtnScopeProgram = new System.Windows.Forms.RadioButton();
			this.rbtnScopeWindow = new System.Windows.Forms.RadioButton();
			this.rbtnScopeGlobal = new System.Windows.Forms.RadioButton();
			this.listActions = new AutoActionsEditor.CheckboxListView();
			this.EnabledAction = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.Activation = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.Scope = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tbtnAdd = new System.Windows.Forms.ToolStripButton();
			this.tbtnDelete = new System.Windows.Forms.ToolStripButton();
			this.tbtnResetCurrent = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
			this.tbtnSaveEdit = new System.Windows.Forms.ToolStripButton();
			this.tbtnCancelEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnApply = new System.Windows.Forms.ToolStripButton();
			this.tmrDragScroll = new System.Windows.Forms.Timer(this.components);
			this.ofdBrowse = new System.Windows.Forms.OpenFileDialog();
			this.tableLayoutMain.SuspendLayout();
			this.tableLayoutTop.SuspendLayout();
			this.gbAction.SuspendLayout();
			this.pnlActionSeparator.SuspendLayout();
			this.pnlActionScript.SuspendLayout();
			this.pnlActionCommand.SuspendLayout();
			this.pnlRbtnsAction.SuspendLayout();
			this.gbActivation.SuspendLayout();
			this.pnlActivationWindow.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.pnlActivationHotkey.SuspendLayout();
			this.pnlRbtnsActivation.SuspendLayout();
			this.gbScope.SuspendLayout();
			this.pnlScopeProgram.SuspendLayout();
			this.pnlScopeWindow.SuspendLayout();
			this.pnlRbtnsScope.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutMain
			//
			this.tableLayoutMain.ColumnCount = 1;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.Controls.Add(this.tableLayoutTop, 0, 1);
			this.tableLayoutMain.Controls.Add(this.listActions, 0, 2);
			this.tableLayoutMain.Controls.Add(this.toolStrip, 0, 0);
			this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 3;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.Size = new System.Drawing.Size(730, 483);
			this.tableLayoutMain.TabIndex = 1;
			//
			// tableLayoutTop
			//
			this.tableLayoutTop.ColumnCount = 3;
			this.tableLayoutTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
			this.tableLayoutTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
			this.tableLayoutTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
			this.tableLayoutTop.Controls.Add(this.gbAction, 0, 0);
			this.tableLayoutTop.Controls.Add(this.gbActivation, 1, 0);
			this.tableLayoutTop.Controls.Add(this.gbScope, 2, 0);
			this.tableLayoutTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutTop.Location = new System.Drawing.Point(0, 25);
			this.tableLayoutTop.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutTop.Name = "tableLayoutTop";
			this.tableLayoutTop.RowCount = 1;
			this.tableLayoutTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutTop.Size = new System.Drawing.Size(730, 73);
			this.tableLayoutTop.TabIndex = 3;
			//
			// gbAction
			//
			this.gbAction.Controls.Add(this.pnlActionSeparator);
			this.gbAction.Controls.Add(this.pnlActionScript);
			this.gbAction.Controls.Add(this.pnlActionCommand);
			this.gbAction.Controls.Add(this.pnlRbtnsAction);
			this.gbAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAction.Location = new System.Drawing.Point(3, 0);
			this.gbAction.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.gbAction.Name = "gbAction";
			this.gbAction.Padding = new System.Windows.Forms.Padding(8, 1, 3, 3);
			this.gbAction.Size = new System.Drawing.Size(256, 70);
			this.gbAction.TabIndex = 0;
			this.gbAction.TabStop = false;
			this.gbAction.Text = "Action";
			//
			// pnlActionSeparator
			//
			this.pnlActionSeparator.Controls.Add(this.tbActionSeparator);
			this.pnlActionSeparator.Location = new System.Drawing.Point(116, 14);
			this.pnlActionSeparator.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActionSeparator.Name = "pnlActionSeparator";
			this.pnlActionSeparator.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActionSeparator.Size = new System.Drawing.Size(192, 63);
			this.pnlActionSeparator.TabIndex = 3;
			this.pnlActionSeparator.Visible = false;
			//
			// tbActionSeparator
			//
			this.tbActionSeparator.CueText = "Separator title";
			this.tbActionSeparator.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbActionSeparator.Location = new System.Drawing.Point(0, 0);
			this.tbActionSeparator.Name = "tbActionSeparator";
			this.tbActionSeparator.Size = new System.Drawing.Size(189, 20);
			this.tbActionSeparator.TabIndex = 0;
			//
			// pnlActionScript
			//
			this.pnlActionScript.Controls.Add(this.tbActionScript);
			this.pnlActionScript.Location = new System.Drawing.Point(108, 31);
			this.pnlActionScript.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActionScript.Name = "pnlActionScript";
			this.pnlActionScript.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlActionScript.Size = new System.Drawing.Size(200, 100);
			this.pnlActionScript.TabIndex = 2;
			this.pnlActionScript.Visible = false;
			//
			// tbActionScript
			//
			this.tbActionScript.AcceptsReturn = true;
			this.tbActionScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbActionScript.Location = new System.Drawing.Point(0, 0);
			this.tbActionScript.Multiline = true;
			this.tbActionScript.Name = "tbActionScript";
			this.tbActionScript.Size = new System.Drawing.Size(195, 95);
			this.tbActionScript.TabIndex = 0;
			//
			// pnlActionCommand
			//
			this.pnlActionCommand.ColumnCount = 1;
			this.pnlActionCommand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlActionCommand.Controls.Add(this.tbActionCommand, 0, 0);
			this.pnlActionCommand.Controls.Add(this.btnActionCommandBrowse, 0, 1);
			this.pnlActionCommand.Location = new System.Drawing.Point(188, 14);
			this.pnlActionCommand.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActionCommand.Name = "pnlActionCommand";
			this.pnlActionCommand.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlActionCommand.RowCount = 2;
			this.pnlActionCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pnlActionCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.pnlActionCommand.Size = new System.Drawing.Size(200, 53);
			this.pnlActionCommand.TabIndex = 1;
			//
			// tbActionCommand
			//
			this.tbActionCommand.AcceptsReturn = true;
			this.tbActionCommand.CueText = "AutoIt script or executable";
			this.tbActionCommand.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbActionCommand.Location = new System.Drawing.Point(0, 0);
			this.tbActionCommand.Margin = new System.Windows.Forms.Padding(0);
			this.tbActionCommand.Name = "tbActionCommand";
			this.tbActionCommand.Size = new System.Drawing.Size(195, 20);
			this.tbActionCommand.TabIndex = 0;
			//
			// btnActionCommandBrowse
			//
			this.btnActionCommandBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnActionCommandBrowse.AutoSize = true;
			this.btnActionCommandBrowse.Location = new System.Drawing.Point(131, 25);
			this.btnActionCommandBrowse.Margin = new System.Windows.Forms.Padding(0);
			this.btnActionCommandBrowse.Name = "btnActionCommandBrowse";
			this.btnActionCommandBrowse.Size = new System.Drawing.Size(64, 23);
			this.btnActionCommandBrowse.TabIndex = 1;
			this.btnActionCommandBrowse.Text = "&Browse...";
			this.btnActionCommandBrowse.UseVisualStyleBackColor = true;
			this.btnActionCommandBrowse.Click += new System.EventHandler(this.btnActionCommandBrowse_Click);
			//
			// pnlRbtnsAction
			//
			this.pnlRbtnsAction.Controls.Add(this.rbtnActionSeparator);
			this.pnlRbtnsAction.Controls.Add(this.rbtnActionScript);
			this.pnlRbtnsAction.Controls.Add(this.rbtnActionCommand);
			this.pnlRbtnsAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlRbtnsAction.Location = new System.Drawing.Point(8, 14);
			this.pnlRbtnsAction.Name = "pnlRbtnsAction";
			this.pnlRbtnsAction.Size = new System.Drawing.Size(80, 53);
			this.pnlRbtnsAction.TabIndex = 0;
			//
			// rbtnActionSeparator
			//
			this.rbtnActionSeparator.AutoSize = true;
			this.rbtnActionSeparator.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActionSeparator.Location = new System.Drawing.Point(0, 34);
			this.rbtnActionSeparator.Name = "rbtnActionSeparator";
			this.rbtnActionSeparator.Size = new System.Drawing.Size(80, 17);
			this.rbtnActionSeparator.TabIndex = 2;
			this.rbtnActionSeparator.Text = "[Separa&tor]";
			this.rbtnActionSeparator.UseVisualStyleBackColor = true;
			this.rbtnActionSeparator.CheckedChanged += new System.EventHandler(this.rbtnActionSeparator_CheckedChanged);
			//
			// rbtnActionScript
			//
			this.rbtnActionScript.AutoSize = true;
			this.rbtnActionScript.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActionScript.Location = new System.Drawing.Point(0, 17);
			this.rbtnActionScript.Name = "rbtnActionScript";
			this.rbtnActionScript.Size = new System.Drawing.Size(80, 17);
			this.rbtnActionScript.TabIndex = 1;
			this.rbtnActionScript.Text = "&Script";
			this.rbtnActionScript.UseVisualStyleBackColor = true;
			this.rbtnActionScript.CheckedChanged += new System.EventHandler(this.rbtnActionScript_CheckedChanged);
			//
			// rbtnActionCommand
			//
			this.rbtnActionCommand.AutoSize = true;
			this.rbtnActionCommand.Checked = true;
			this.rbtnActionCommand.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActionCommand.Location = new System.Drawing.Point(0, 0);
			this.rbtnActionCommand.Name = "rbtnActionCommand";
			this.rbtnActionCommand.Size = new System.Drawing.Size(80, 17);
			this.rbtnActionCommand.TabIndex = 0;
			this.rbtnActionCommand.TabStop = true;
			this.rbtnActionCommand.Text = "&Command";
			this.rbtnActionCommand.UseVisualStyleBackColor = true;
			this.rbtnActionCommand.CheckedChanged += new System.EventHandler(this.rbtnActionCommand_CheckedChanged);
			//
			// gbActivation
			//
			this.gbActivation.Controls.Add(this.pnlActivationWindow);
			this.gbActivation.Controls.Add(this.pnlActivationHotkey);
			this.gbActivation.Controls.Add(this.pnlRbtnsActivation);
			this.gbActivation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbActivation.Location = new System.Drawing.Point(265, 0);
			this.gbActivation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.gbActivation.Name = "gbActivation";
			this.gbActivation.Padding = new System.Windows.Forms.Padding(8, 1, 3, 3);
			this.gbActivation.Size = new System.Drawing.Size(227, 70);
			this.gbActivation.TabIndex = 1;
			this.gbActivation.TabStop = false;
			this.gbActivation.Text = "Activation";
			//
			// pnlActivationWindow
			//
			this.pnlActivationWindow.Controls.Add(this.flowLayoutPanel1);
			this.pnlActivationWindow.Controls.Add(this.tbActivationWinProg);
			this.pnlActivationWindow.Location = new System.Drawing.Point(145, 14);
			this.pnlActivationWindow.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActivationWindow.Name = "pnlActivationWindow";
			this.pnlActivationWindow.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlActivationWindow.Size = new System.Drawing.Size(122, 63);
			this.pnlActivationWindow.TabIndex = 5;
			this.pnlActivationWindow.Visible = false;
			//
			// flowLayoutPanel1
			//
			this.flowLayoutPanel1.Controls.Add(this.cbActivationWinProgRequireActive);
			this.flowLayoutPanel1.Controls.Add(this.cbActivationWinProgIsProgram);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 20);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(117, 38);
			this.flowLayoutPanel1.TabIndex = 7;
			//
			// cbActivationWinProgRequireActive
			//
			this.cbActivationWinProgRequireActive.AutoSize = true;
			this.cbActivationWinProgRequireActive.Checked = true;
			this.cbActivationWinProgRequireActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbActivationWinProgRequireActive.Location = new System.Drawing.Point(3, 3);
			this.cbActivationWinProgRequireActive.Name = "cbActivationWinProgRequireActive";
			this.cbActivationWinProgRequireActive.Size = new System.Drawing.Size(56, 17);
			this.cbActivationWinProgRequireActive.TabIndex = 6;
			this.cbActivationWinProgRequireActive.Text = "Acti&ve";
			this.cbActivationWinProgRequireActive.UseVisualStyleBackColor = true;
			//
			// cbActivationWinProgIsProgram
			//
			this.cbActivationWinProgIsProgram.AutoSize = true;
			this.cbActivationWinProgIsProgram.Location = new System.Drawing.Point(3, 26);
			this.cbActivationWinProgIsProgram.Name = "cbActivationWinProgIsProgram";
			this.cbActivationWinProgIsProgram.Size = new System.Drawing.Size(65, 17);
			this.cbActivationWinProgIsProgram.TabIndex = 7;
			this.cbActivationWinProgIsProgram.Text = "&Program";
			this.cbActivationWinProgIsProgram.UseVisualStyleBackColor = true;
			this.cbActivationWinProgIsProgram.CheckedChanged += new System.EventHandler(this.cbActivationWinProgIsProgram_CheckedChanged);
			//
			// tbActivationWinProg
			//
			this.tbActivationWinProg.CueText = "AutoIt window string";
			this.tbActivationWinProg.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbActivationWinProg.Location = new System.Drawing.Point(0, 0);
			this.tbActivationWinProg.Name = "tbActivationWinProg";
			this.tbActivationWinProg.Size = new System.Drawing.Size(117, 20);
			this.tbActivationWinProg.TabIndex = 5;
			//
			// pnlActivationHotkey
			//
			this.pnlActivationHotkey.Controls.Add(this.tbActivationHotkey);
			this.pnlActivationHotkey.Location = new System.Drawing.Point(85, 14);
			this.pnlActivationHotkey.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlActivationHotkey.Name = "pnlActivationHotkey";
			this.pnlActivationHotkey.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlActivationHotkey.Size = new System.Drawing.Size(122, 63);
			this.pnlActivationHotkey.TabIndex = 4;
			//
			// tbActivationHotkey
			//
			this.tbActivationHotkey.CueText = "Hotkey (AutoIt syntax)";
			this.tbActivationHotkey.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbActivationHotkey.Location = new System.Drawing.Point(0, 0);
			this.tbActivationHotkey.Name = "tbActivationHotkey";
			this.tbActivationHotkey.Size = new System.Drawing.Size(117, 20);
			this.tbActivationHotkey.TabIndex = 2;
			//
			// pnlRbtnsActivation
			//
			this.pnlRbtnsActivation.Controls.Add(this.rbtnActivationStartup);
			this.pnlRbtnsActivation.Controls.Add(this.rbtnActivationWinProg);
			this.pnlRbtnsActivation.Controls.Add(this.rbtnActivationHotkey);
			this.pnlRbtnsActivation.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlRbtnsActivation.Location = new System.Drawing.Point(8, 14);
			this.pnlRbtnsActivation.Name = "pnlRbtnsActivation";
			this.pnlRbtnsActivation.Size = new System.Drawing.Size(73, 53);
			this.pnlRbtnsActivation.TabIndex = 1;
			//
			// rbtnActivationStartup
			//
			this.rbtnActivationStartup.AutoSize = true;
			this.rbtnActivationStartup.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActivationStartup.Location = new System.Drawing.Point(0, 34);
			this.rbtnActivationStartup.Name = "rbtnActivationStartup";
			this.rbtnActivationStartup.Size = new System.Drawing.Size(73, 17);
			this.rbtnActivationStartup.TabIndex = 2;
			this.rbtnActivationStartup.Text = "Sta&rtup";
			this.rbtnActivationStartup.UseVisualStyleBackColor = true;
			this.rbtnActivationStartup.CheckedChanged += new System.EventHandler(this.rbtnActivationStartup_CheckedChanged);
			//
			// rbtnActivationWinProg
			//
			this.rbtnActivationWinProg.AutoSize = true;
			this.rbtnActivationWinProg.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActivationWinProg.Location = new System.Drawing.Point(0, 17);
			this.rbtnActivationWinProg.Name = "rbtnActivationWinProg";
			this.rbtnActivationWinProg.Size = new System.Drawing.Size(73, 17);
			this.rbtnActivationWinProg.TabIndex = 1;
			this.rbtnActivationWinProg.Text = "&Win/Prog";
			this.rbtnActivationWinProg.UseVisualStyleBackColor = true;
			this.rbtnActivationWinProg.CheckedChanged += new System.EventHandler(this.rbtnActivationWindow_CheckedChanged);
			//
			// rbtnActivationHotkey
			//
			this.rbtnActivationHotkey.AutoSize = true;
			this.rbtnActivationHotkey.Checked = true;
			this.rbtnActivationHotkey.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnActivationHotkey.Location = new System.Drawing.Point(0, 0);
			this.rbtnActivationHotkey.Name = "rbtnActivationHotkey";
			this.rbtnActivationHotkey.Size = new System.Drawing.Size(73, 17);
			this.rbtnActivationHotkey.TabIndex = 0;
			this.rbtnActivationHotkey.TabStop = true;
			this.rbtnActivationHotkey.Text = "&Hotkey";
			this.rbtnActivationHotkey.UseVisualStyleBackColor = true;
			this.rbtnActivationHotkey.CheckedChanged += new System.EventHandler(this.rbtnActivationHotkey_CheckedChanged);
			//
			// gbScope
			//
			this.gbScope.Controls.Add(this.pnlScopeProgram);
			this.gbScope.Controls.Add(this.pnlScopeWindow);
			this.gbScope.Controls.Add(this.pnlScopeGlobal);
			this.gbScope.Controls.Add(this.pnlRbtnsScope);
			this.gbScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbScope.Location = new System.Drawing.Point(498, 0);
			this.gbScope.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.gbScope.Name = "gbScope";
			this.gbScope.Padding = new System.Windows.Forms.Padding(8, 1, 3, 3);
			this.gbScope.Size = new System.Drawing.Size(229, 70);
			this.gbScope.TabIndex = 2;
			this.gbScope.TabStop = false;
			this.gbScope.Text = "Scope";
			//
			// pnlScopeProgram
			//
			this.pnlScopeProgram.Controls.Add(this.tbScopeProgram);
			this.pnlScopeProgram.Location = new System.Drawing.Point(85, 14);
			this.pnlScopeProgram.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlScopeProgram.Name = "pnlScopeProgram";
			this.pnlScopeProgram.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlScopeProgram.Size = new System.Drawing.Size(122, 63);
			this.pnlScopeProgram.TabIndex = 7;
			this.pnlScopeProgram.Visible = false;
			//
			// tbScopeProgram
			//
			this.tbScopeProgram.CueText = "Process name";
			this.tbScopeProgram.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbScopeProgram.Location = new System.Drawing.Point(0, 0);
			this.tbScopeProgram.Name = "tbScopeProgram";
			this.tbScopeProgram.Size = new System.Drawing.Size(117, 20);
			this.tbScopeProgram.TabIndex = 2;
			//
			// pnlScopeWindow
			//
			this.pnlScopeWindow.Controls.Add(this.tbScopeWindow);
			this.pnlScopeWindow.Location = new System.Drawing.Point(134, 34);
			this.pnlScopeWindow.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlScopeWindow.Name = "pnlScopeWindow";
			this.pnlScopeWindow.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlScopeWindow.Size = new System.Drawing.Size(122, 63);
			this.pnlScopeWindow.TabIndex = 6;
			this.pnlScopeWindow.Visible = false;
			//
			// tbScopeWindow
			//
			this.tbScopeWindow.CueText = "AutoIt window string";
			this.tbScopeWindow.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbScopeWindow.Location = new System.Drawing.Point(0, 0);
			this.tbScopeWindow.Name = "tbScopeWindow";
			this.tbScopeWindow.Size = new System.Drawing.Size(117, 20);
			this.tbScopeWindow.TabIndex = 2;
			//
			// pnlScopeGlobal
			//
			this.pnlScopeGlobal.Location = new System.Drawing.Point(142, 48);
			this.pnlScopeGlobal.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.pnlScopeGlobal.Name = "pnlScopeGlobal";
			this.pnlScopeGlobal.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
			this.pnlScopeGlobal.Size = new System.Drawing.Size(122, 63);
			this.pnlScopeGlobal.TabIndex = 5;
			//
			// pnlRbtnsScope
			//
			this.pnlRbtnsScope.Controls.Add(this.rbtnScopeProgram);
			this.pnlRbtnsScope.Controls.Add(this.rbtnScopeWindow);
			this.pnlRbtnsScope.Controls.Add(this.rbtnScopeGlobal);
			this.pnlRbtnsScope.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlRbtnsScope.Location = new System.Drawing.Point(8, 14);
			this.pnlRbtnsScope.Name = "pnlRbtnsScope";
			this.pnlRbtnsScope.Size = new System.Drawing.Size(69, 53);
			this.pnlRbtnsScope.TabIndex = 2;
			//
			// rbtnScopeProgram
			//
			this.rbtnScopeProgram.AutoSize = true;
			this.rbtnScopeProgram.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnScopeProgram.Location = new System.Drawing.Point(0, 34);
			this.rbtnScopeProgram.Name = "rbtnScopeProgram";
			this.rbtnScopeProgram.Size = new System.Drawing.Size(69, 17);
			this.rbtnScopeProgram.TabIndex = 2;
			this.rbtnScopeProgram.Text = "Pr&ogram";
			this.rbtnScopeProgram.UseVisualStyleBackColor = true;
			this.rbtnScopeProgram.CheckedChanged += new System.EventHandler(this.rbtnScopeProgram_CheckedChanged);
			//
			// rbtnScopeWindow
			//
			this.rbtnScopeWindow.AutoSize = true;
			this.rbtnScopeWindow.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnScopeWindow.Location = new System.Drawing.Point(0, 17);
			this.rbtnScopeWindow.Name = "rbtnScopeWindow";
			this.rbtnScopeWindow.Size = new System.Drawing.Size(69, 17);
			this.rbtnScopeWindow.TabIndex = 1;
			this.rbtnScopeWindow.Text = "W&indow";
			this.rbtnScopeWindow.UseVisualStyleBackColor = true;
			this.rbtnScopeWindow.CheckedChanged += new System.EventHandler(this.rbtnScopeWindow_CheckedChanged);
			//
			// rbtnScopeGlobal
			//
			this.rbtnScopeGlobal.AutoSize = true;
			this.rbtnScopeGlobal.Checked = true;
			this.rbtnScopeGlobal.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbtnScopeGlobal.Location = new System.Drawing.Point(0, 0);
			this.rbtnScopeGlobal.Name = "rbtnScopeGlobal";
			this.rbtnScopeGlobal.Size = new System.Drawing.Size(69, 17);
			this.rbtnScopeGlobal.TabIndex = 0;
			this.rbtnScopeGlobal.TabStop = true;
			this.rbtnScopeGlobal.Text = "&Global";
			this.rbtnScopeGlobal.UseVisualStyleBackColor = true;
			this.rbtnScopeGlobal.CheckedChanged += new System.EventHandler(this.rbtnScopeGlobal_CheckedChanged);
			//
			// listActions
			//
			this.listActions.AllowDrop = true;
			this.listActions.CheckBoxes = true;
			this.listActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			                                  	this.EnabledAction,
			                                  	this.Activation,
			                                  	this.Scope});
			this.listActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listActions.DoubleClickDoesCheck = false;
			this.listActions.FullRowSelect = true;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.StateImageIndex = 0;
			this.listActions.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			                                listViewItem1,
			                                listViewItem2,
			                                listViewItem3});
			this.listActions.Location = new System.Drawing.Point(3, 101);
			this.listActions.MultiSelect = false;
			this.listActions.Name = "listActions";
			this.listActions.OwnerDraw = true;
			this.listActions.Size = new System.Drawing.Size(724, 379);
			this.listActions.TabIndex = 0;
			this.listActions.UseCompatibleStateImageBehavior = false;
			this.listActions.View = System.Windows.Forms.View.Details;
			this.listActions.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listActions_MouseDoubleClick);
			this.listActions.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listActions_DrawColumnHeader);
			this.listActions.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listActions_ItemChecked);
			this.listActions.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listActions_DrawItem);
			this.listActions.DragDrop += new System.Windows.Forms.DragEventHandler(this.listActions_DragDrop);
			this.listActions.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listActions_ColumnClick);
			this.listActions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listActions_ItemSelectionChanged);
			this.listActions.DragEnter += new System.Windows.Forms.DragEventHandler(this.listActions_DragEnter);
			this.listActions.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listActions_ItemDrag);
			this.listActions.DragOver += new System.Windows.Forms.DragEventHandler(this.listActions_DragOver);
			this.listActions.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listActions_DrawSubItem);
			//
			// EnabledAction
			//
			this.EnabledAction.Text = "Enabled/Action";
			this.EnabledAction.Width = 391;
			//
			// Activation
			//
			this.Activation.Text = "Activation";
			this.Activation.Width = 246;
			//
			// Scope
			//
			this.Scope.Text = "Scope";
			this.Scope.Width = 223;
			//
			// toolStrip
			//
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			                              	this.tbtnAdd,
			                              	this.tbtnDelete,
			                              	this.tbtnResetCurrent,
			                              	this.toolStripSeparator1,
			                              	this.tbtnEdit,
			                              	this.tbtnSaveEdit,
			                              	this.tbtnCancelEdit,
			                              	this.toolStripSeparator2,
			                              	this.tbtnApply});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(730, 25);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 4;
			this.toolStrip.TabStop = true;
			this.toolStrip.Text = "toolStrip";
			//
			// tbtnAdd
			//
			this.tbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tbtnAdd.Image")));
			this.tbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnAdd.Name = "tbtnAdd";
			this.tbtnAdd.Size = new System.Drawing.Size(85, 22);
			this.tbtnAdd.Tag = "";
			this.tbtnAdd.Text = "&Add action";
			this.tbtnAdd.ToolTipText = "Add an action to the list based on the parameters below.";
			this.tbtnAdd.Click += new System.EventHandler(this.tbtnAdd_Click);
			//
			// tbtnDelete
			//
			this.tbtnDelete.Enabled = false;
			this.tbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbtnDelete.Image")));
			this.tbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnDelete.Name = "tbtnDelete";
			this.tbtnDelete.Size = new System.Drawing.Size(96, 22);
			this.tbtnDelete.Tag = "";
			this.tbtnDelete.Text = "&Delete action";
			this.tbtnDelete.ToolTipText = "Delete the currently selected action from the list.";
			this.tbtnDelete.Click += new System.EventHandler(this.tbtnDelete_Click);
			//
			// tbtnResetCurrent
			//
			this.tbtnResetCurrent.Image = ((System.Drawing.Image)(resources.GetObject("tbtnResetCurrent.Image")));
			this.tbtnResetCurrent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnResetCurrent.Name = "tbtnResetCurrent";
			this.tbtnResetCurrent.Size = new System.Drawing.Size(96, 22);
			this.tbtnResetCurrent.Text = "Reset c&urrent";
			this.tbtnResetCurrent.ToolTipText = "Reset the current action to the default settings.";
			this.tbtnResetCurrent.Click += new System.EventHandler(this.tbtnResetCurrent_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			// tbtnEdit
			//
			this.tbtnEdit.Enabled = false;
			this.tbtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEdit.Image")));
			this.tbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnEdit.Name = "tbtnEdit";
			this.tbtnEdit.Size = new System.Drawing.Size(83, 22);
			this.tbtnEdit.Tag = "";
			this.tbtnEdit.Text = "&Edit action";
			this.tbtnEdit.ToolTipText = "Edit the currently selected action in the list.";
			this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
			//
			// tbtnSaveEdit
			//
			this.tbtnSaveEdit.Enabled = false;
			this.tbtnSaveEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbtnSaveEdit.Image")));
			this.tbtnSaveEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnSaveEdit.Name = "tbtnSaveEdit";
			this.tbtnSaveEdit.Size = new System.Drawing.Size(87, 22);
			this.tbtnSaveEdit.Tag = "";
			this.tbtnSaveEdit.Text = "S&ave action";
			this.tbtnSaveEdit.ToolTipText = "Save any changes to the action that is currently being edited.\r\n\r\nNOTE: This w" +
				"ill not apply your changes or save them to the disk!";
			this.tbtnSaveEdit.Click += new System.EventHandler(this.tbtnSaveEdit_Click);
			//
			// tbtnCancelEdit
			//
			this.tbtnCancelEdit.Enabled = false;
			this.tbtnCancelEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCancelEdit.Image")));
			this.tbtnCancelEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnCancelEdit.Name = "tbtnCancelEdit";
			this.tbtnCancelEdit.Size = new System.Drawing.Size(86, 22);
			this.tbtnCancelEdit.Tag = "";
			this.tbtnCancelEdit.Text = "Cancel &edit";
			this.tbtnCancelEdit.ToolTipText = "Cancel editing the current action (discard changes).";
			this.tbtnCancelEdit.Click += new System.EventHandler(this.tbtnCancelEdit_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			// tbtnApply
			//
			this.tbtnApply.Image = ((System.Drawing.Image)(resources.GetObject("tbtnApply.Image")));
			this.tbtnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbtnApply.Name = "tbtnApply";
			this.tbtnApply.Size = new System.Drawing.Size(197, 20);
			this.tbtnApply.Tag = "";
			this.tbtnApply.Text = "&Restart script and apply changes";
			this.tbtnApply.ToolTipText = "Restart the automation script, and apply any changes.";
			this.tbtnApply.Click += new System.EventHandler(this.tbtnApply_Click);
			//
			// tmrDragScroll
			//
			this.tmrDragScroll.Tick += new System.EventHandler(this.tmrDragScroll_Tick);
			//
			// ofdBrowse
			//
			this.ofdBrowse.Filter = "AutoIt3 scripts|*.au3|Executables|*.exe;*.bat;*.cmd|All files|*.*";
			//
			// AutoActionsEditorForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(730, 483);
			this.Controls.Add(this.tableLayoutMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AutoActionsEditorForm";
			this.Text = "Automated Actions Editor";
			this.Load += new System.EventHandler(this.AutoActionsEditorForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoActionsEditorForm_FormClosing);
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.tableLayoutTop.ResumeLayout(false);
			this.gbAction.ResumeLayout(false);
			this.pnlActionSeparator.ResumeLayout(false);
			this.pnlActionSeparator.PerformLayout();
			this.pnlActionScript.ResumeLayout(false);
			this.pnlActionScript.PerformLayout();
			this.pnlActionCommand.ResumeLayout(false);
			this.pnlActionCommand.PerformLayout();
			this.pnlRbtnsAction.ResumeLayout(false);
			this.pnlRbtnsAction.PerformLayout();
			this.gbActivation.ResumeLayout(false);
			this.pnlActivationWindow.ResumeLayout(false);
			this.pnlActivationWindow.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.pnlActivationHotkey.ResumeLayout(false);
			this.pnlActivationHotkey.PerformLayout();
			this.pnlRbtnsActivation.ResumeLayout(false);
			this.pnlRbtnsActivation.PerformLayout();
			this.gbScope.ResumeLayout(false);
			this.pnlScopeProgram.ResumeLayout(false);
			this.pnlScopeProgram.PerformLayout();
			this.pnlScopeWindow.ResumeLayout(false);
			this.pnlScopeWindow.PerformLayout();
			this.pnlRbtnsScope.ResumeLayout(false);
			this.pnlRbtnsScope.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
