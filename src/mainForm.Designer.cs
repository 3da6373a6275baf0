namespace THPS_Script_Tools
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MF_status_strip = new System.Windows.Forms.StatusStrip();
            this.MF_lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_status_qb = new System.Windows.Forms.ToolStripStatusLabel();
            this.MF_menu = new System.Windows.Forms.MenuStrip();
            this.MF_menu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_open = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_loadqb = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_save = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_saveas = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_export = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_file_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_edit_search = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_edit_mark = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_edit_font = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_options = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_options_lines = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_options_prefs = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_debug = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_debug_sctool = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_help_docs = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_menu_help_about = new System.Windows.Forms.ToolStripMenuItem();
            this.qb_load_dialog = new System.Windows.Forms.OpenFileDialog();
            this.qb_export_dialog = new System.Windows.Forms.SaveFileDialog();
            this.mf_option_strip = new System.Windows.Forms.ToolStrip();
            this.mf_option_thug2 = new System.Windows.Forms.ToolStripButton();
            this.mf_option_thug = new System.Windows.Forms.ToolStripButton();
            this.mf_option_thps4 = new System.Windows.Forms.ToolStripButton();
            this.mf_option_thps3 = new System.Windows.Forms.ToolStripButton();
            this.mf_progress_bar = new System.Windows.Forms.ToolStripProgressBar();
            this.source_load_dialog = new System.Windows.Forms.OpenFileDialog();
            this.source_save_dialog = new System.Windows.Forms.SaveFileDialog();
            this.mf_editor_box = new Alsing.Windows.Forms.SyntaxBoxControl();
            this.q_document = new Alsing.SourceCode.SyntaxDocument(this.components);
            this.mf_tabs = new System.Windows.Forms.TabControl();
            this.tab_script = new System.Windows.Forms.TabPage();
            this.tab_nodes = new System.Windows.Forms.TabPage();
            this.mf_node_list = new System.Windows.Forms.ListView();
            this.tab_messages = new System.Windows.Forms.TabPage();
            this.mf_messages = new System.Windows.Forms.RichTextBox();
            this.decompile_bw = new System.ComponentModel.BackgroundWorker();
            this.compile_bw = new System.ComponentModel.BackgroundWorker();
            this.cms_qb_status = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_qb_status_remove = new System.Windows.Forms.ToolStripMenuItem();
            this.MF_status_strip.SuspendLayout();
            this.MF_menu.SuspendLayout();
            this.mf_option_strip.SuspendLayout();
            this.mf_tabs.SuspendLayout();
            this.tab_script.SuspendLayout();
            this.tab_nodes.SuspendLayout();
            this.tab_messages.SuspendLayout();
            this.cms_qb_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // MF_status_strip
            // 
            this.MF_status_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_lbl_status,
            this.lbl_status_qb});
            this.MF_status_strip.Location = new System.Drawing.Point(0, 671);
            this.MF_status_strip.Name = "MF_status_strip";
            this.MF_status_strip.ShowItemToolTips = true;
            this.MF_status_strip.Size = new System.Drawing.Size(592, 22);
            this.MF_status_strip.TabIndex = 0;
            this.MF_status_strip.Text = "statusStrip1";
            // 
            // MF_lbl_status
            // 
            this.MF_lbl_status.Name = "MF_lbl_status";
            this.MF_lbl_status.Size = new System.Drawing.Size(38, 17);
            this.MF_lbl_status.Text = "Ready";
            // 
            // lbl_status_qb
            // 
            this.lbl_status_qb.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.lbl_status_qb.Name = "lbl_status_qb";
            this.lbl_status_qb.Size = new System.Drawing.Size(55, 17);
            this.lbl_status_qb.Text = "QB Status";
            this.lbl_status_qb.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_status_qb_MouseUp);
            // 
            // MF_menu
            // 
            this.MF_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_file,
            this.MF_menu_edit,
            this.MF_menu_options,
            this.MF_menu_debug,
            this.MF_menu_help});
            this.MF_menu.Location = new System.Drawing.Point(0, 0);
            this.MF_menu.Name = "MF_menu";
            this.MF_menu.Size = new System.Drawing.Size(592, 24);
            this.MF_menu.TabIndex = 1;
            this.MF_menu.Text = "menuStrip1";
            // 
            // MF_menu_file
            // 
            this.MF_menu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_file_open,
            this.MF_menu_file_loadqb,
            this.MF_menu_file_save,
            this.MF_menu_file_saveas,
            this.MF_menu_file_export,
            this.MF_menu_file_exit});
            this.MF_menu_file.Name = "MF_menu_file";
            this.MF_menu_file.Size = new System.Drawing.Size(35, 20);
            this.MF_menu_file.Text = "File";
            // 
            // MF_menu_file_open
            // 
            this.MF_menu_file_open.Name = "MF_menu_file_open";
            this.MF_menu_file_open.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_open.Text = "Open";
            this.MF_menu_file_open.Click += new System.EventHandler(this.MF_menu_file_open_Click);
            // 
            // MF_menu_file_loadqb
            // 
            this.MF_menu_file_loadqb.Name = "MF_menu_file_loadqb";
            this.MF_menu_file_loadqb.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_loadqb.Text = "Load QB...";
            this.MF_menu_file_loadqb.Click += new System.EventHandler(this.MF_menu_file_loadqb_Click);
            // 
            // MF_menu_file_save
            // 
            this.MF_menu_file_save.Name = "MF_menu_file_save";
            this.MF_menu_file_save.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_save.Text = "Save";
            this.MF_menu_file_save.Click += new System.EventHandler(this.MF_menu_file_save_Click);
            // 
            // MF_menu_file_saveas
            // 
            this.MF_menu_file_saveas.Name = "MF_menu_file_saveas";
            this.MF_menu_file_saveas.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_saveas.Text = "Save as...";
            this.MF_menu_file_saveas.Click += new System.EventHandler(this.MF_menu_file_saveas_Click);
            // 
            // MF_menu_file_export
            // 
            this.MF_menu_file_export.Name = "MF_menu_file_export";
            this.MF_menu_file_export.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_export.Text = "Export QB...";
            this.MF_menu_file_export.Click += new System.EventHandler(this.MF_menu_file_export_Click);
            // 
            // MF_menu_file_exit
            // 
            this.MF_menu_file_exit.Name = "MF_menu_file_exit";
            this.MF_menu_file_exit.Size = new System.Drawing.Size(146, 22);
            this.MF_menu_file_exit.Text = "Exit";
            this.MF_menu_file_exit.Click += new System.EventHandler(this.MF_menu_file_exit_Click);
            // 
            // MF_menu_edit
            // 
            this.MF_menu_edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_edit_search,
            this.MF_menu_edit_mark,
            this.MF_menu_edit_font});
            this.MF_menu_edit.Name = "MF_menu_edit";
            this.MF_menu_edit.Size = new System.Drawing.Size(37, 20);
            this.MF_menu_edit.Text = "Edit";
            // 
            // MF_menu_edit_search
            // 
            this.MF_menu_edit_search.Name = "MF_menu_edit_search";
            this.MF_menu_edit_search.Size = new System.Drawing.Size(174, 22);
            this.MF_menu_edit_search.Text = "Search";
            // 
            // MF_menu_edit_mark
            // 
            this.MF_menu_edit_mark.Name = "MF_menu_edit_mark";
            this.MF_menu_edit_mark.Size = new System.Drawing.Size(174, 22);
            this.MF_menu_edit_mark.Text = "Mark selected text";
            // 
            // MF_menu_edit_font
            // 
            this.MF_menu_edit_font.Name = "MF_menu_edit_font";
            this.MF_menu_edit_font.Size = new System.Drawing.Size(174, 22);
            this.MF_menu_edit_font.Text = "Font...";
            // 
            // MF_menu_options
            // 
            this.MF_menu_options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_options_lines,
            this.MF_menu_options_prefs});
            this.MF_menu_options.Name = "MF_menu_options";
            this.MF_menu_options.Size = new System.Drawing.Size(56, 20);
            this.MF_menu_options.Text = "Options";
            // 
            // MF_menu_options_lines
            // 
            this.MF_menu_options_lines.Name = "MF_menu_options_lines";
            this.MF_menu_options_lines.Size = new System.Drawing.Size(155, 22);
            this.MF_menu_options_lines.Text = "Line numbers";
            // 
            // MF_menu_options_prefs
            // 
            this.MF_menu_options_prefs.Name = "MF_menu_options_prefs";
            this.MF_menu_options_prefs.Size = new System.Drawing.Size(155, 22);
            this.MF_menu_options_prefs.Text = "Preferences...";
            // 
            // MF_menu_debug
            // 
            this.MF_menu_debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_debug_sctool});
            this.MF_menu_debug.Name = "MF_menu_debug";
            this.MF_menu_debug.Size = new System.Drawing.Size(50, 20);
            this.MF_menu_debug.Text = "Debug";
            // 
            // MF_menu_debug_sctool
            // 
            this.MF_menu_debug_sctool.Name = "MF_menu_debug_sctool";
            this.MF_menu_debug_sctool.Size = new System.Drawing.Size(153, 22);
            this.MF_menu_debug_sctool.Text = "Script key tool";
            this.MF_menu_debug_sctool.Click += new System.EventHandler(this.MF_menu_debug_sctool_Click);
            // 
            // MF_menu_help
            // 
            this.MF_menu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MF_menu_help_docs,
            this.MF_menu_help_about});
            this.MF_menu_help.Name = "MF_menu_help";
            this.MF_menu_help.Size = new System.Drawing.Size(40, 20);
            this.MF_menu_help.Text = "Help";
            // 
            // MF_menu_help_docs
            // 
            this.MF_menu_help_docs.Name = "MF_menu_help_docs";
            this.MF_menu_help_docs.Size = new System.Drawing.Size(186, 22);
            this.MF_menu_help_docs.Text = "Script documentation";
            // 
            // MF_menu_help_about
            // 
            this.MF_menu_help_about.Name = "MF_menu_help_about";
            this.MF_menu_help_about.Size = new System.Drawing.Size(186, 22);
            this.MF_menu_help_about.Text = "About...";
            this.MF_menu_help_about.Click += new System.EventHandler(this.MF_menu_help_about_Click);
            // 
            // qb_load_dialog
            // 
            this.qb_load_dialog.Filter = "QB files|*.qb";
            this.qb_load_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.qb_load_dialog_FileOk);
            // 
            // qb_export_dialog
            // 
            this.qb_export_dialog.Filter = "QB files|*.qb";
            this.qb_export_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.qb_export_dialog_FileOk);
            // 
            // mf_option_strip
            // 
            this.mf_option_strip.AutoSize = false;
            this.mf_option_strip.Dock = System.Windows.Forms.DockStyle.None;
            this.mf_option_strip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mf_option_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mf_option_thug2,
            this.mf_option_thug,
            this.mf_option_thps4,
            this.mf_option_thps3,
            this.mf_progress_bar});
            this.mf_option_strip.Location = new System.Drawing.Point(0, 24);
            this.mf_option_strip.Name = "mf_option_strip";
            this.mf_option_strip.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.mf_option_strip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mf_option_strip.Size = new System.Drawing.Size(592, 25);
            this.mf_option_strip.TabIndex = 4;
            // 
            // mf_option_thug2
            // 
            this.mf_option_thug2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mf_option_thug2.Image = ((System.Drawing.Image)(resources.GetObject("mf_option_thug2.Image")));
            this.mf_option_thug2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mf_option_thug2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.mf_option_thug2.Name = "mf_option_thug2";
            this.mf_option_thug2.Size = new System.Drawing.Size(60, 22);
            this.mf_option_thug2.Text = "THUG2";
            this.mf_option_thug2.Click += new System.EventHandler(this.mf_option_thug2_Click);
            // 
            // mf_option_thug
            // 
            this.mf_option_thug.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mf_option_thug.Image = ((System.Drawing.Image)(resources.GetObject("mf_option_thug.Image")));
            this.mf_option_thug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mf_option_thug.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.mf_option_thug.Name = "mf_option_thug";
            this.mf_option_thug.Size = new System.Drawing.Size(54, 22);
            this.mf_option_thug.Text = "THUG";
            this.mf_option_thug.Click += new System.EventHandler(this.mf_option_thug_Click);
            // 
            // mf_option_thps4
            // 
            this.mf_option_thps4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mf_option_thps4.Image = ((System.Drawing.Image)(resources.GetObject("mf_option_thps4.Image")));
            this.mf_option_thps4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mf_option_thps4.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.mf_option_thps4.Name = "mf_option_thps4";
            this.mf_option_thps4.Size = new System.Drawing.Size(58, 22);
            this.mf_option_thps4.Text = "THPS4";
            this.mf_option_thps4.Click += new System.EventHandler(this.mf_option_thps4_Click);
            // 
            // mf_option_thps3
            // 
            this.mf_option_thps3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mf_option_thps3.Image = ((System.Drawing.Image)(resources.GetObject("mf_option_thps3.Image")));
            this.mf_option_thps3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mf_option_thps3.Name = "mf_option_thps3";
            this.mf_option_thps3.Size = new System.Drawing.Size(58, 22);
            this.mf_option_thps3.Text = "THPS3";
            this.mf_option_thps3.Click += new System.EventHandler(this.mf_option_thps3_Click);
            // 
            // mf_progress_bar
            // 
            this.mf_progress_bar.Name = "mf_progress_bar";
            this.mf_progress_bar.Size = new System.Drawing.Size(260, 22);
            this.mf_progress_bar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.mf_progress_bar.Visible = false;
            // 
            // source_load_dialog
            // 
            this.source_load_dialog.Filter = "Q source files|*.q";
            this.source_load_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.source_load_dialog_FileOk);
            // 
            // source_save_dialog
            // 
            this.source_save_dialog.Filter = "Q source files|*.q";
            this.source_save_dialog.FileOk += new System.ComponentModel.CancelEventHandler(this.source_save_dialog_FileOk);
            // 
            // mf_editor_box
            // 
            this.mf_editor_box.ActiveView = Alsing.Windows.Forms.ActiveView.BottomRight;
            this.mf_editor_box.AllowBreakPoints = false;
            this.mf_editor_box.AutoListPosition = null;
            this.mf_editor_box.AutoListSelectedText = "a123";
            this.mf_editor_box.AutoListVisible = false;
            this.mf_editor_box.BackColor = System.Drawing.Color.White;
            this.mf_editor_box.BorderStyle = Alsing.Windows.Forms.BorderStyle.None;
            this.mf_editor_box.ChildBorderStyle = Alsing.Windows.Forms.BorderStyle.None;
            this.mf_editor_box.CopyAsRTF = false;
            this.mf_editor_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mf_editor_box.Document = this.q_document;
            this.mf_editor_box.FontName = "Courier new";
            this.mf_editor_box.HighLightActiveLine = true;
            this.mf_editor_box.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mf_editor_box.Indent = Alsing.Windows.Forms.SyntaxBox.IndentStyle.None;
            this.mf_editor_box.InfoTipCount = 1;
            this.mf_editor_box.InfoTipPosition = null;
            this.mf_editor_box.InfoTipSelectedIndex = 1;
            this.mf_editor_box.InfoTipVisible = false;
            this.mf_editor_box.Location = new System.Drawing.Point(3, 3);
            this.mf_editor_box.LockCursorUpdate = false;
            this.mf_editor_box.Name = "mf_editor_box";
            this.mf_editor_box.ShowScopeIndicator = false;
            this.mf_editor_box.Size = new System.Drawing.Size(578, 581);
            this.mf_editor_box.SmoothScroll = false;
            this.mf_editor_box.SplitviewH = -4;
            this.mf_editor_box.SplitviewV = -4;
            this.mf_editor_box.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(219)))), ((int)(((byte)(214)))));
            this.mf_editor_box.TabIndex = 5;
            this.mf_editor_box.TabsToSpaces = true;
            this.mf_editor_box.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            // 
            // q_document
            // 
            this.q_document.Lines = new string[] {
        ""};
            this.q_document.MaxUndoBufferSize = 1000;
            this.q_document.Modified = false;
            this.q_document.SyntaxFile = "Q.syn";
            this.q_document.UndoStep = 0;
            this.q_document.Change += new System.EventHandler(this.q_document_Change);
            // 
            // mf_tabs
            // 
            this.mf_tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_tabs.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.mf_tabs.Controls.Add(this.tab_script);
            this.mf_tabs.Controls.Add(this.tab_nodes);
            this.mf_tabs.Controls.Add(this.tab_messages);
            this.mf_tabs.Location = new System.Drawing.Point(0, 52);
            this.mf_tabs.Name = "mf_tabs";
            this.mf_tabs.SelectedIndex = 0;
            this.mf_tabs.Size = new System.Drawing.Size(592, 616);
            this.mf_tabs.TabIndex = 6;
            // 
            // tab_script
            // 
            this.tab_script.Controls.Add(this.mf_editor_box);
            this.tab_script.Location = new System.Drawing.Point(4, 25);
            this.tab_script.Name = "tab_script";
            this.tab_script.Padding = new System.Windows.Forms.Padding(3);
            this.tab_script.Size = new System.Drawing.Size(584, 587);
            this.tab_script.TabIndex = 0;
            this.tab_script.Text = "Script";
            this.tab_script.UseVisualStyleBackColor = true;
            // 
            // tab_nodes
            // 
            this.tab_nodes.Controls.Add(this.mf_node_list);
            this.tab_nodes.Location = new System.Drawing.Point(4, 25);
            this.tab_nodes.Name = "tab_nodes";
            this.tab_nodes.Size = new System.Drawing.Size(584, 587);
            this.tab_nodes.TabIndex = 2;
            this.tab_nodes.Text = "Nodes";
            this.tab_nodes.UseVisualStyleBackColor = true;
            // 
            // mf_node_list
            // 
            this.mf_node_list.Location = new System.Drawing.Point(8, 3);
            this.mf_node_list.Name = "mf_node_list";
            this.mf_node_list.Size = new System.Drawing.Size(568, 271);
            this.mf_node_list.TabIndex = 0;
            this.mf_node_list.UseCompatibleStateImageBehavior = false;
            // 
            // tab_messages
            // 
            this.tab_messages.Controls.Add(this.mf_messages);
            this.tab_messages.Location = new System.Drawing.Point(4, 25);
            this.tab_messages.Name = "tab_messages";
            this.tab_messages.Padding = new System.Windows.Forms.Padding(3);
            this.tab_messages.Size = new System.Drawing.Size(584, 587);
            this.tab_messages.TabIndex = 1;
            this.tab_messages.Text = "Messages";
            this.tab_messages.UseVisualStyleBackColor = true;
            // 
            // mf_messages
            // 
            this.mf_messages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_messages.DetectUrls = false;
            this.mf_messages.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mf_messages.Location = new System.Drawing.Point(8, 6);
            this.mf_messages.Name = "mf_messages";
            this.mf_messages.ReadOnly = true;
            this.mf_messages.Size = new System.Drawing.Size(568, 231);
            this.mf_messages.TabIndex = 0;
            this.mf_messages.Text = "";
            // 
            // decompile_bw
            // 
            this.decompile_bw.WorkerReportsProgress = true;
            this.decompile_bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.decompile_bw_DoWork);
            this.decompile_bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.decompile_bw_RunWorkerCompleted);
            this.decompile_bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.decompile_bw_ProgressChanged);
            // 
            // compile_bw
            // 
            this.compile_bw.WorkerReportsProgress = true;
            this.compile_bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.compile_bw_DoWork);
            this.compile_bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.compile_bw_RunWorkerCompleted);
            this.compile_bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.compile_bw_ProgressChanged);
            // 
            // cms_qb_status
            // 
            this.cms_qb_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_qb_status_remove});
            this.cms_qb_status.Name = "cms_qb_status";
            this.cms_qb_status.Size = new System.Drawing.Size(181, 26);
            // 
            // cms_qb_status_remove
            // 
            this.cms_qb_status_remove.Name = "cms_qb_status_remove";
            this.cms_qb_status_remove.Size = new System.Drawing.Size(180, 22);
            this.cms_qb_status_remove.Text = "Remove from editor";
            this.cms_qb_status_remove.Click += new System.EventHandler(this.cms_qb_status_remove_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 693);
            this.Controls.Add(this.mf_tabs);
            this.Controls.Add(this.mf_option_strip);
            this.Controls.Add(this.MF_status_strip);
            this.Controls.Add(this.MF_menu);
            this.KeyPreview = true;
            this.MainMenuStrip = this.MF_menu;
            this.Name = "MainForm";
            this.Text = "THPS Script Tools";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.MF_status_strip.ResumeLayout(false);
            this.MF_status_strip.PerformLayout();
            this.MF_menu.ResumeLayout(false);
            this.MF_menu.PerformLayout();
            this.mf_option_strip.ResumeLayout(false);
            this.mf_option_strip.PerformLayout();
            this.mf_tabs.ResumeLayout(false);
            this.tab_script.ResumeLayout(false);
            this.tab_nodes.ResumeLayout(false);
            this.tab_messages.ResumeLayout(false);
            this.cms_qb_status.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip MF_status_strip;
        private System.Windows.Forms.ToolStripStatusLabel MF_lbl_status;
        private System.Windows.Forms.MenuStrip MF_menu;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_open;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_loadqb;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_save;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_edit;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_options;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_debug;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_help;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_saveas;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_export;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_edit_font;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_options_lines;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_options_prefs;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_debug_sctool;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_help_docs;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_help_about;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_edit_search;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_edit_mark;
        private System.Windows.Forms.ToolStripMenuItem MF_menu_file_exit;
        private System.Windows.Forms.OpenFileDialog qb_load_dialog;
        private System.Windows.Forms.SaveFileDialog qb_export_dialog;
        private System.Windows.Forms.ToolStrip mf_option_strip;
        private System.Windows.Forms.OpenFileDialog source_load_dialog;
        private System.Windows.Forms.SaveFileDialog source_save_dialog;
        private Alsing.Windows.Forms.SyntaxBoxControl mf_editor_box;
        private Alsing.SourceCode.SyntaxDocument q_document;
        private System.Windows.Forms.TabControl mf_tabs;
        private System.Windows.Forms.TabPage tab_script;
        private System.Windows.Forms.TabPage tab_messages;
        private System.Windows.Forms.TabPage tab_nodes;
        private System.Windows.Forms.RichTextBox mf_messages;
        private System.Windows.Forms.ListView mf_node_list;
        private System.Windows.Forms.ToolStripButton mf_option_thps3;
        private System.Windows.Forms.ToolStripButton mf_option_thps4;
        private System.Windows.Forms.ToolStripButton mf_option_thug;
        private System.Windows.Forms.ToolStripButton mf_option_thug2;
        private System.ComponentModel.BackgroundWorker decompile_bw;
        private System.ComponentModel.BackgroundWorker compile_bw;
        private System.Windows.Forms.ToolStripProgressBar mf_progress_bar;
        private System.Windows.Forms.ToolStripStatusLabel lbl_status_qb;
        private System.Windows.Forms.ContextMenuStrip cms_qb_status;
        private System.Windows.Forms.ToolStripMenuItem cms_qb_status_remove;
    }
}
