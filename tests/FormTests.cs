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
                form.Show();

                MenuStrip menu = (MenuStrip)form.Controls["MF_menu"];
                Assert.Equal(new[] { "File", "Edit", "Options", "Debug", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

                ToolStrip options = (ToolStrip)form.Controls["mf_option_strip"];
                foreach (string game in new[] { "mf_option_thps3", "mf_option_thps4", "mf_option_thug", "mf_option_thug2" })
                    Assert.NotNull(options.Items[game].Image);

                TabControl tabs = (TabControl)form.Controls["mf_tabs"];
                Assert.Equal(new[] { "Script", "Nodes", "Messages" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                Control editor = tabs.TabPages["tab_script"].Controls["mf_editor_box"];
                ToolStripItem status = ((StatusStrip)form.Controls["MF_status_strip"]).Items["MF_lbl_status"];
                Assert.NotEqual(Color.Yellow, status.BackColor);

                editor.Controls[0].Text = "script Test";

                Assert.Equal(Color.Yellow, status.BackColor);
            }
        }

        [Fact]
        public void ExportWithNoGameShowsTheErrorAndLeavesTheQBStatusNotGreen()
        {
            Options.gameMode(0);
            string path = Path.Combine(Path.GetTempPath(), "nogame.qb");
            File.Delete(path);
            using (MainForm form = new MainForm())
            {
                form.Show();
                ((SaveFileDialog)field(form, "qb_export_dialog")).FileName = path;

                typeof(MainForm).GetMethod("qb_export_dialog_FileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new CancelEventArgs() });
                BackgroundWorker compile = (BackgroundWorker)field(form, "compile_bw");
                while (compile.IsBusy)
                    Application.DoEvents();

                TabPage messages = ((TabControl)form.Controls["mf_tabs"]).TabPages["tab_messages"];
                Assert.Equal("Messages (1)", messages.Text);
                Assert.Equal("error : Unable to compile: the game mode is not explicitly set", messages.Controls["mf_messages"].Text.Trim());
                Assert.NotEqual(Color.Green, ((StatusStrip)form.Controls["MF_status_strip"]).Items["lbl_status_qb"].BackColor);
                Assert.False(File.Exists(path));
            }
        }

        private static object field(MainForm form, string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void HelpAboutOpensTheAboutWindow()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripMenuItem help = (ToolStripMenuItem)((MenuStrip)form.Controls["MF_menu"]).Items["MF_menu_help"];

                help.DropDownItems["MF_menu_help_about"].PerformClick();

                Form about = Application.OpenForms.OfType<About_THPSScriptTools>().Single();
                Assert.Equal("THPS_Script_Tools", about.Controls["AB_name"].Text);
                Assert.Equal("Version 1.0.0", about.Controls["AB_version"].Text);
                ((Button)about.Controls["AB_ok"]).PerformClick();
                Assert.Empty(Application.OpenForms.OfType<About_THPSScriptTools>());
            }
        }

        [Fact]
        public void KeyToolListsTheLoadedKeysAndGivesTheKeyOfTheTypedText()
        {
            KeyTable.clear();
            KeyTable.addScriptKey(ScriptKey.getScriptKey("Name", false), "Name");

            using (DebugChecksumTool tool = new DebugChecksumTool())
            {
                tool.Show();
                ListViewItem row = ((ListView)tool.Controls["CT_script_list"]).Items.Cast<ListViewItem>().Single();
                Assert.Equal("F981DCA1", row.SubItems[0].Text);
                Assert.Equal("Name", row.SubItems[1].Text);

                tool.Controls["CT_text"].Text = "TriggerScripts";
                ((Button)tool.Controls["CT_button"]).PerformClick();

                Assert.Equal("C4A3F340", tool.Controls["CT_result"].Text);
            }
        }
    }
}
