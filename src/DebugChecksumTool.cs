/*
 * Lists every name and key from KeyTable when the form is built, and on button click shows the key
 * computed for the typed text as uppercase hex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace THPS_Script_Tools
{
    public partial class DebugChecksumTool : Form
    {
        public DebugChecksumTool()
        {
            InitializeComponent();

            SortedDictionary<string, uint> scripts = KeyTable.getAll_names();
            foreach (KeyValuePair<string, uint> script in scripts)
            {
                // Rows follow the SortedDictionary's name order; each value passes through
                // ScriptKey.formatKey before display.
                CT_script_list.Items.Add(new ListViewItem(new string[] { ScriptKey.formatKey(script.Value).ToString("X2"), script.Key }));
            }
        }

        private void CT_button_Click(object sender, EventArgs e)
        {
            CT_result.Text = ScriptKey.getScriptKey(CT_text.Text, true).ToString("X2");
        }
    }
}
