/*
 * Runs the main editor window, moving text between the syntax editor, the Q and QB objects and a
 * message tab. Source files are read straight into the editor, while QB files are loaded and
 * written through two BackgroundWorkers. Their progress drives the toolbar bar, and their
 * completion handlers write results and errors back on the UI thread. Both objects keep a saved
 * flag and a file name that the status labels mirror: yellow after an edit, green after a load or
 * save, and blank and transparent after a reset. An empty file name means the next save asks for a
 * path, and closing the form checks both saved flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Alsing.Windows.Forms;
using Alsing.SourceCode;

namespace THPS_Script_Tools
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Shared by the menu handlers and the shortcut keys; its file name and saved flag drive
        /// the text and colour of MF_lbl_status.
        /// </summary>
        protected Q_Source Q = new Q_Source();
        /// <summary>
        /// Used on the UI thread and also inside both DoWork handlers, which set its file name and
        /// worker before reading or writing.
        /// </summary>
        protected QB_File QB = new QB_File();

        public MainForm()
        {
            // Builds every control and wires the handlers; the status labels keep their designer
            // text until MainForm_Load resets them.
            InitializeComponent();
        }
        
        /// <summary>
        /// Returning true marks the shortcut as handled, so the editor never sees Ctrl+O, Ctrl+S or
        /// Ctrl+L; every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // handle keyboard shortcuts
            if (keyData == (Keys.O | Keys.Control))
            {   // open file...
                this.source_load_dialog.ShowDialog();
                return true;
            }
            if (keyData == (Keys.S | Keys.Control))
            {   // save current file or open save dialog...
                // Ctrl+S covers both files in turn. The source is saved, or a save dialog opens
                // when it has no name, and then the same is done for the binary, whose save starts
                // a background compile.
                if (Q.fileName() != String.Empty)
                    this.saveQSource();
                else
                    this.source_save_dialog.ShowDialog();

                if (QB.fileName() != String.Empty)
                    this.saveQBFile();
                else
                    this.qb_export_dialog.ShowDialog();
                return true;
            }
            if (keyData == (Keys.L | Keys.Control))
            {   // load qb binary...
                this.qb_load_dialog.ShowDialog();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Rebuilds the whole document from lines, optionally re-indenting them by keyword and
        /// bracket matches, then moves the caret to the top.
        /// </summary>
        private void formatEditorText( string[] lines, bool auto_indent )
        {
            StringBuilder sb = new StringBuilder();
            string indent = String.Empty;
            
            // auto indenting for giggles...
            bool insert_indent;
            System.Text.RegularExpressions.Regex regex_indent = new System.Text.RegularExpressions.Regex(@"^if\s|^loop|^script\s|^switch\:\s|\[|\{" , System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.Regex regex_dedent = new System.Text.RegularExpressions.Regex(@"^endif|^endloop|^endscript|^endswitch|\]|\}" , System.Text.RegularExpressions.RegexOptions.Compiled);
            System.Text.RegularExpressions.MatchCollection m_indent, m_dedent;
            int indent_level = 0;
            insert_indent = false;

            foreach (string s in lines)
            {
                // Null and empty lines skip matching and reuse the indent of the previous
                // non-empty line; with auto_indent off the indent stays empty throughout.
                if (auto_indent && s != null && s != String.Empty)
                {
                    insert_indent = false;
                    m_indent = regex_indent.Matches(s);
                    m_dedent = regex_dedent.Matches(s);

                    // A line that only opens is printed at the current level and raises it for
                    // later lines, a line that only closes lowers the level before it is printed,
                    // and a line matching both, such as '{ }', changes nothing. With a tab size of
                    // 4, 'script foo' gets 0 spaces, 'x = 1' gets 4 and 'endscript' gets 0.
                    // Keywords must start the line, but brackets count anywhere, and '[[' still
                    // raises by one level.
                    if (m_indent.Count > 0 && m_dedent.Count == 0)
                        insert_indent = true;
                    else if (m_dedent.Count > 0 && m_indent.Count == 0 && indent_level > 0)
                        indent_level--;

                    indent = "";
                    for (int i = 0; i < (indent_level * Options.tabSize()); i++)
                        indent += ' ';

                    if (insert_indent)
                        indent_level++;
                }
                sb.Append(indent + s + System.Environment.NewLine);
            }
            // Every line gets a NewLine appended, so the document ends with one extra empty line.
            this.mf_editor_box.Document.Text = sb.ToString();
            this.mf_editor_box.GotoLine(0);
        }

        /// <summary>
        /// Rewrites the message tab from EditorConsole: old text is cleared, each message is
        /// appended in a colour chosen by its type, and the tab caption shows the total count.
        /// </summary>
        private void outputConsoleMessages()
        {
            // purge current message box...
            this.mf_messages.Clear();

            Dictionary<UInt16, List<string>> msg_all = EditorConsole.getAllMessages();
            string[] msg_types = EditorConsole.getMessageTypes();
            
            // Hidden while appending so it does not redraw after each line. SelectionColor is set
            // before AppendText so the appended text takes that colour.
            this.mf_messages.Hide();
            foreach (KeyValuePair<UInt16, List<string>> pair in msg_all)
            {
                foreach (string message in pair.Value)
                {
                    switch (pair.Key)
                    {
                        case Constants.MESSAGE_TYPE_ERROR: this.mf_messages.SelectionColor = Color.DarkRed; break;
                        case Constants.MESSAGE_TYPE_WARNING: this.mf_messages.SelectionColor = Color.DarkBlue; break;
                        case Constants.MESSAGE_TYPE_DEBUG: this.mf_messages.SelectionColor = Color.Green; break;
                        default: this.mf_messages.SelectionColor = Color.Black; break;
                    }
                    // pair.Key is used as an index into msg_types, so every message type key must
                    // fall within that array.
                    this.mf_messages.AppendText(msg_types[pair.Key] + " : " + message + Environment.NewLine);
                }
            }
            this.mf_messages.Show();
            this.tab_messages.Text = "Messages (" + EditorConsole.messageCount() + ")";
            // Switches to the messages tab only when there are error messages.
            if (EditorConsole.getMessages(Constants.MESSAGE_TYPE_ERROR).Count > 0)
                this.mf_tabs.SelectTab(this.tab_messages);
        }

        private void MF_menu_file_exit_Click(object sender, EventArgs e)
        {   // file -> exit...
            this.Close();
        }

        private void MF_menu_debug_sctool_Click(object sender, EventArgs e)
        {   // debug -> script tool
            DebugChecksumTool sct = new DebugChecksumTool();
            sct.Show();
        }

        /// <summary>
        /// The four game buttons act as a radio group: each click handler clears all four, checks
        /// its own and passes the matching Games value to Options.gameMode.
        /// </summary>
        private void unCheckGameOptions()
        {   // uncheck all game options
            this.mf_option_thps3.Checked = false;
            this.mf_option_thps4.Checked = false;
            this.mf_option_thug.Checked = false;
            this.mf_option_thug2.Checked = false;
        }

        private void mf_option_thps3_Click(object sender, EventArgs e)
        {
            // THPS3 game option...
            this.unCheckGameOptions();
            this.mf_option_thps3.Checked = true;
            // The Games values must match the switch in source_load_dialog_FileOk that
            // syncs the buttons back from Options.gameMode().
            Options.gameMode( (int)Games.THPS3 );
        }

        private void mf_option_thps4_Click(object sender, EventArgs e)
        {
            // THPS4 game option...
            this.unCheckGameOptions();
            this.mf_option_thps4.Checked = true;
            Options.gameMode( (int)Games.THPS4 );
        }

        private void mf_option_thug_Click(object sender, EventArgs e)
        {
            // THUG game option...
            this.unCheckGameOptions();
            this.mf_option_thug.Checked = true;
            Options.gameMode( (int)Games.THUG );
        }

        private void mf_option_thug2_Click(object sender, EventArgs e)
        {
            // THUG2 game option...
            this.unCheckGameOptions();
            this.mf_option_thug2.Checked = true;
            Options.gameMode( (int)Games.THUG2 );
        }

        private void MF_menu_file_open_Click(object sender, EventArgs e)
        {   // MF -> File -> Open
            this.source_load_dialog.ShowDialog();
        }

        /// <summary>
        /// The console is cleared first so that messages from readFile are kept. sourceClear runs
        /// after the text is written, so a Change raised by that write does not leave the label
        /// yellow.
        /// </summary>
        private void source_load_dialog_FileOk(object sender, CancelEventArgs e)
        {   // source file load dialog...
            EditorConsole.clearAll();
            // wipe the document...
            this.mf_editor_box.Document.clear();

            // set and read specified file...
            Q.fileName( source_load_dialog.FileName );
            List<string> file_lines = Q.readFile();

            // write text to the editor...
            formatEditorText( file_lines.ToArray(), false );

            // sync the game option buttons with the current game mode...
            int game = Options.gameMode();
            // The buttons are synced from Options.gameMode() as it stands after readFile; a value
            // outside the four cases leaves all of them unchecked.
            this.unCheckGameOptions();
            switch (game)
            {
                case (int)Games.THPS3: this.mf_option_thps3.Checked = true; break;
                case (int)Games.THPS4: this.mf_option_thps4.Checked = true; break;
                case (int)Games.THUG: this.mf_option_thug.Checked = true; break;
                case (int)Games.THUG2: this.mf_option_thug2.Checked = true; break;
            }

            // set status...
            this.MF_lbl_status.Text = System.IO.Path.GetFileName( Q.fileName() );
            this.sourceClear();

            // unload binary...
            this.resetQB();
            // Messages are shown last so they include anything readFile reported; the resetQB call
            // before this drops the loaded binary name.
            this.outputConsoleMessages();
        }

        /// <summary>
        /// Writes the editor lines under Q's current file name, which callers set or check first,
        /// then marks the source as saved and shows the name, with the full path as tooltip.
        /// </summary>
        private void saveQSource()
        {   // save source from editor box...
            Q.writeFile( mf_editor_box.Document.Lines );
            this.MF_lbl_status.Text = System.IO.Path.GetFileName( Q.fileName() );
            this.MF_lbl_status.ToolTipText = Q.fileName();
            this.sourceClear();
        }

        private void MF_menu_file_saveas_Click(object sender, EventArgs e)
        {   // File -> save as dialog
            this.source_save_dialog.ShowDialog();
        }

        private void source_save_dialog_FileOk(object sender, CancelEventArgs e)
        {   // save dialog source file...
            Q.fileName( source_save_dialog.FileName );
            this.saveQSource();
        }

        /// <summary>
        /// An empty name, as at startup or after resetSource, routes to the dialog; its FileOk
        /// handler sets the name and then saves.
        /// </summary>
        private void MF_menu_file_save_Click(object sender, EventArgs e)
        {   // save source file...
            if (Q.fileName() == String.Empty)
                this.source_save_dialog.ShowDialog();
            else
                this.saveQSource();
        }

        private void MF_menu_file_loadqb_Click(object sender, EventArgs e)
        {
            // load qb binary...
            this.qb_load_dialog.ShowDialog();
        }

        /// <summary>
        /// Returns early while a load is running, because RunWorkerAsync throws when the worker is
        /// busy. Clearing the editor here can raise Change; the completion handler later marks the
        /// binary saved and resets the source.
        /// </summary>
        private void qb_load_dialog_FileOk(object sender, CancelEventArgs e)
        {
            // load script from binary...
            if (this.decompile_bw.IsBusy)
                return;

            // clear out consoles
            EditorConsole.clearAll();

            // make progress bar visible...
            this.mf_progress_bar.Visible = true;

            // clear the editor box...
            this.mf_editor_box.Document.Text = String.Empty;
            
            // load binary file...
            this.decompile_bw.RunWorkerAsync( this.qb_load_dialog.FileName );
        }

        /// <summary>
        /// Runs on a worker thread, so it only sets QB's name and worker and returns what readFile
        /// gives. Controls are updated in the ProgressChanged and RunWorkerCompleted handlers,
        /// which run on the UI thread.
        /// </summary>
        private void decompile_bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // background task: load QB file...

            // get worker object
            BackgroundWorker worker = sender as BackgroundWorker;

            // set parameters
            QB.fileName( (string)e.Argument );
            // Handing over the worker lets the read report progress through ProgressChanged.
            QB.worker( worker );

            // pass work on to file reader...
            e.Result = QB.readFile();
        }

        private void decompile_bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {   // update progress change
            // The bar keeps its default 0 to 100 range, so reported percentages must stay in it or
            // setting Value throws.
            this.mf_progress_bar.Value = e.ProgressPercentage;
        }

        private void decompile_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // background task completed...

            // hide progress bar
            this.mf_progress_bar.Value = 0;
            this.mf_progress_bar.Visible = false;

            // The error is checked before e.Result is read, because Result rethrows when the work
            // ended in an exception. On failure both files are reset, so no stale name stays on
            // the labels.
            if (e.Error != null)
            {   // the file could not be read: unload it and say why...
                EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unable to decompile: " + e.Error.Message);
                this.resetQB();
                this.resetSource();
                this.outputConsoleMessages();
                return;
            }

            // write text to the editor...
            List<string> file_lines = e.Result as List<string>;
            // Auto indent is on here, unlike for source files, so the loaded lines are laid out by
            // the regex rules in formatEditorText.
            formatEditorText( file_lines.ToArray(), true );

            // update QB information...
            this.lbl_status_qb.Text = System.IO.Path.GetFileName( QB.fileName() );
            this.lbl_status_qb.ToolTipText = QB.fileName();
            // QBClear follows the text write, so a Change raised by it does not leave the binary
            // marked modified. resetSource then clears the source name, so a later save asks for a
            // new path.
            this.QBClear();

            // change pages...
            this.resetSource();
            this.outputConsoleMessages();
        }

        private void MF_menu_file_export_Click(object sender, EventArgs e)
        {   // save qb file...
            this.qb_export_dialog.ShowDialog();
        }

        /// <summary>
        /// Setting the name before saving lets later Ctrl+S saves reuse this path without a dialog.
        /// </summary>
        private void qb_export_dialog_FileOk(object sender, CancelEventArgs e)
        {
            // set file name...
            QB.fileName(qb_export_dialog.FileName);
            this.saveQBFile();
        }

        private void saveQBFile()
        {   // save compiled file...
            // Does nothing while a compile is running, because the worker cannot be started twice.
            if (this.compile_bw.IsBusy)
                return;
            EditorConsole.clearAll();
            // The lines array is taken on the UI thread and passed as the argument, so the worker
            // never reads the editor control.
            this.compile_bw.RunWorkerAsync( this.mf_editor_box.Document.Lines );
        }

        /// <summary>
        /// Runs off the UI thread; writeFile's result must be a bool, because the completion
        /// handler casts it.
        /// </summary>
        private void compile_bw_DoWork(object sender, DoWorkEventArgs e)
        {   // doing background work...
            // get worker object
            BackgroundWorker worker = sender as BackgroundWorker;

            // set parameters
            QB.worker( worker );

            // pass work on to file writer...
            e.Result = QB.writeFile( (string[])e.Argument );
        }

        private void compile_bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {   // progress change in background work...
            this.mf_progress_bar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// The binary only counts as saved once the background compile has finished and written it.
        /// </summary>
        private void compile_bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {   // save qb file completed...
            // The && makes sure e.Result is read only when there is no error. A false result with
            // no error leaves the label unchanged and just shows the messages.
            if (e.Error == null && (bool)e.Result)
            {
                this.lbl_status_qb.Text = System.IO.Path.GetFileName( QB.fileName() );
                this.lbl_status_qb.ToolTipText = QB.fileName();
                this.QBClear();
            }
            else if (e.Error != null)
                EditorConsole.addConsoleMessage(Constants.MESSAGE_TYPE_ERROR, "Unable to compile: " + e.Error.Message);
            this.outputConsoleMessages();
        }

        /// <summary>
        /// Any edit marks both files unsaved, because the binary is written from the same editor
        /// text.
        /// </summary>
        private void q_document_Change(object sender, EventArgs e)
        {   // set the document as modified...
            this.sourceModified();
            this.QBModified();
        }

        /// <summary>
        /// At most one prompt is shown: the source is checked first, and the binary only when the
        /// source is saved. Choosing Cancel sets e.Cancel and keeps the form open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {   // form closing, check for saved files...
            if (!Q.isSaved())
            {
                if (MessageBox.Show("Exit and discard unsaved changes?",
                    "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.Cancel)
                        e.Cancel = true;
            }
            else if (!QB.isSaved())
            {
                if (MessageBox.Show("Exit without compiling QB file?",
                    "Exit", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.Cancel)
                        e.Cancel = true;
            }
        }

        /// <summary>
        /// Yellow flags unsaved edits until sourceClear sets green after a load or save.
        /// </summary>
        private void sourceModified()
        {   // first modification since last flag clear...
            Q.isSaved( false );
            this.MF_lbl_status.BackColor = Color.Yellow;
        }

        private void sourceClear()
        {   // document should be in sync with saved data...
            this.MF_lbl_status.BackColor = Color.Green;
            Q.isSaved( true );
        }

        private void QBModified()
        {   // first modification since last flag clear...
            QB.isSaved( false );
            this.lbl_status_qb.BackColor = Color.Yellow;
        }

        private void QBClear()
        {   // document should be in sync with saved data...
            this.lbl_status_qb.BackColor = Color.Green;
            QB.isSaved( true );
        }

        /// <summary>
        /// Used when the editor no longer matches a source file. The empty name makes the next save
        /// open a dialog, and the saved flag keeps the close prompt from firing for it.
        /// </summary>
        private void resetSource()
        {   // reset the Q file data...
            Q.isSaved( true );
            Q.fileName(String.Empty);
            this.MF_lbl_status.Text = String.Empty;
            this.MF_lbl_status.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Also reached from the status label's context menu, which drops the binary name without
        /// touching the editor text.
        /// </summary>
        private void resetQB()
        {   // reset the QB file data...
            QB.isSaved( true );
            QB.fileName(String.Empty);
            this.lbl_status_qb.Text = String.Empty;
            this.lbl_status_qb.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Replaces the designer texts 'Ready' and 'QB Status' with empty labels, and starts both
        /// files as saved with no name.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.resetQB();
            this.resetSource();
        }

        private void cms_qb_status_remove_Click(object sender, EventArgs e)
        {
            this.resetQB();
        }

        private void lbl_status_qb_MouseUp(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the label, so the item's bounds are added to place the
            // menu at the cursor in status strip coordinates.
            if (e.Button == MouseButtons.Right)
            {
                ToolStripItem item = (ToolStripItem)sender;
                this.cms_qb_status.Show( this.MF_status_strip, item.Bounds.X + e.X, item.Bounds.Y + e.Y);
            }
        }

        /// <summary>
        /// Each click creates and shows a new non-modal About window.
        /// </summary>
        private void MF_menu_help_about_Click(object sender, EventArgs e)
        {
            About_THPSScriptTools about = new About_THPSScriptTools();
            about.Show();
        }
      

    }
}
