/*
 * Opens the program's windows as the user would and inspects them through control names, reaching
 * private fields and event handlers by reflection. The assembly-wide attribute stops tests from
 * running in parallel, because these tests and FileTests share static Options, KeyTable and
 * EditorConsole state as well as Application.OpenForms. Dialog handlers are invoked directly
 * instead of showing the dialogs, and pressTwiceAndWait pumps messages until the form's worker
 * finishes before anything is checked.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace THPS_Script_Tools.Tests
{
    /// <summary>
    /// The program's windows, opened as the program opens them (needs a display: run under Xvfb).
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void MainFormOpensWithItsPartsAndTypingMarksTheSourceModified()
        {
            using (MainForm form = new MainForm())
            {
                // Show creates the window handle and raises Load before any control is inspected.
                form.Show();

                MenuStrip menu = (MenuStrip)form.Controls["MF_menu"];
                Assert.Equal(new[] { "File", "Edit", "Options", "Debug", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

                ToolStrip options = (ToolStrip)form.Controls["mf_option_strip"];
                foreach (string game in new[] { "mf_option_thps3", "mf_option_thps4", "mf_option_thug", "mf_option_thug2" })
                    Assert.NotNull(options.Items[game].Image);

                TabControl tabs = (TabControl)form.Controls["mf_tabs"];
                Assert.Equal(new[] { "Script", "Nodes", "Messages" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                // The editor is the SyntaxBoxControl, whose only child is its TextBox. Writing
                // that box's Text goes through TextChanged into the document, as typing would.
                Control editor = tabs.TabPages["tab_script"].Controls["mf_editor_box"];
                ToolStripItem status = ((StatusStrip)form.Controls["MF_status_strip"]).Items["MF_lbl_status"];
                // Checked first, so that a yellow status later can only come from the typing.
                Assert.NotEqual(Color.Yellow, status.BackColor);

                editor.Controls[0].Text = "script Test";

                Assert.Equal(Color.Yellow, status.BackColor);
            }
        }

        /// <summary>
        /// Game 0 is refused before any compile happens. With game 8, int:x makes the compile
        /// throw, and the message then starts with the fixed prefix followed by the exception text.
        /// </summary>
        [Theory]
        [InlineData(0, "script Test", "Unable to compile: the game mode is not explicitly set")]
        [InlineData(8, "int:x", "Unable to compile: ")] // the compile throws
        public void ExportThatFailsShowsTheErrorAndLeavesTheQBStatusNotGreen(int game, string text, string error)
        {
            Options.gameMode(game);
            string path = Path.Combine(Path.GetTempPath(), "failed.qb");
            // Deleted first so that File.Exists at the end shows no file was written.
            File.Delete(path);
            using (MainForm form = new MainForm())
            {
                form.Show();
                TabControl tabs = (TabControl)form.Controls["mf_tabs"];
                tabs.TabPages["tab_script"].Controls["mf_editor_box"].Controls[0].Text = text;
                ((SaveFileDialog)field(form, "qb_export_dialog")).FileName = path;

                // Both presses happen while the first compile may still be running; "Messages (1)"
                // then shows that the second press added no second error.
                pressTwiceAndWait(form, "qb_export_dialog_FileOk", "compile_bw");

                TabPage messages = tabs.TabPages["tab_messages"];
                Assert.Equal("Messages (1)", messages.Text);
                Assert.StartsWith("error : " + error, messages.Controls["mf_messages"].Text);
                Assert.NotEqual(Color.Green, ((StatusStrip)form.Controls["MF_status_strip"]).Items["lbl_status_qb"].BackColor);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void LoadingAQBThatCannotBeReadShowsTheErrorAndUnloadsIt()
        {
            string path = Path.Combine(Path.GetTempPath(), "unreadable.qb");
            File.WriteAllBytes(path, new byte[] { 0x1B, 0, 0, 0, 0 }); // a string with no NULL
            using (MainForm form = new MainForm())
            {
                form.Show();
                ((OpenFileDialog)field(form, "qb_load_dialog")).FileName = path;

                pressTwiceAndWait(form, "qb_load_dialog_FileOk", "decompile_bw");

                TabPage messages = ((TabControl)form.Controls["mf_tabs"]).TabPages["tab_messages"];
                Assert.Equal("Messages (1)", messages.Text);
                Assert.StartsWith("error : Unable to decompile: ", messages.Controls["mf_messages"].Text);
                // An empty file name shows that the QB object was unloaded after the failed read.
                Assert.Equal("", ((QB_File)field(form, "QB")).fileName());
            }
        }

        /// <summary>
        /// Runs a file dialog's handler twice, the second time while the first one's work still runs.
        /// </summary>
        private static void pressTwiceAndWait(MainForm form, string handler, string worker)
        {
            // The handlers are private, so they are found by reflection and given a null sender
            // and a fresh CancelEventArgs; both presses happen before any waiting.
            for (int press = 0; press < 2; press++)
                typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new CancelEventArgs() });
            BackgroundWorker bw = (BackgroundWorker)field(form, worker);
            // The worker's completion is posted to this thread's message queue and IsBusy clears
            // only when it runs, so without DoEvents this loop would never end.
            while (bw.IsBusy)
                Application.DoEvents();
        }

        private static object field(MainForm form, string name)
        {
            // A misspelt name makes GetField return null, so the test fails here with a
            // NullReferenceException.
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void HighlighterColoursACommentOrChecksumHoldingAKeywordAsACommentOrChecksum()
        {
            using (Form form = new Form())
            {
                RichTextBox box = new RichTextBox();
                form.Controls.Add(box);
                form.Show();
                // Offsets: script is 0-5, #loop1 is 7-12 and the comment is 14-22; the checksum
                // and the comment both contain the keyword loop.
                box.Text = "script #loop1 // a loop";

                new Highlighter().highlight(box);

                box.Select(0, 6);
                Assert.Equal(Color.Blue, box.SelectionColor);
                box.Select(7, 6);
                // The checksum gets a light grey background and must not take the keyword blue,
                // even though it contains loop.
                Assert.Equal(Color.LightGray, box.SelectionBackColor);
                Assert.NotEqual(Color.Blue, box.SelectionColor);
                box.Select(14, 9);
                Assert.Equal(Color.Green, box.SelectionColor);
            }
        }

        [Fact]
        public void HelpAboutOpensTheAboutWindow()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripMenuItem help = (ToolStripMenuItem)((MenuStrip)form.Controls["MF_menu"]).Items["MF_menu_help"];

                help.DropDownItems["MF_menu_help_about"].PerformClick();

                // The test reaches this line only if the About window was opened without blocking;
                // Single fails if none or two are open.
                Form about = Application.OpenForms.OfType<About_THPSScriptTools>().Single();
                Assert.Equal("THPS_Script_Tools", about.Controls["AB_name"].Text);
                // The expected texts are the product name, and "Version " followed by the product
                // version, as the About constructor sets them.
                Assert.Equal("Version 1.0.0", about.Controls["AB_version"].Text);
                ((Button)about.Controls["AB_ok"]).PerformClick();
                // Closing a window that was shown without blocking removes it from OpenForms.
                Assert.Empty(Application.OpenForms.OfType<About_THPSScriptTools>());
            }
        }

        [Fact]
        public void KeyToolListsTheLoadedKeysAndGivesTheKeyOfTheTypedText()
        {
            // The table is static and shared, so it is cleared and given one known name before the
            // tool reads it.
            KeyTable.clear();
            KeyTable.addScriptKey(ScriptKey.getScriptKey("Name", false), "Name");

            using (DebugChecksumTool tool = new DebugChecksumTool())
            {
                tool.Show();
                ListViewItem row = ((ListView)tool.Controls["CT_script_list"]).Items.Cast<ListViewItem>().Single();
                // The key is shown as eight upper-case hex digits, with its name in the next
                // column.
                Assert.Equal("F981DCA1", row.SubItems[0].Text);
                Assert.Equal("Name", row.SubItems[1].Text);

                tool.Controls["CT_text"].Text = "TriggerScripts";
                ((Button)tool.Controls["CT_button"]).PerformClick();

                // The button puts the key of the typed text in CT_result, in the same hex form.
                Assert.Equal("C4A3F340", tool.Controls["CT_result"].Text);
            }
        }
    }
}
