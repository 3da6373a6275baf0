/*
 * Fills the dialog's two labels with the application's product name and version once the designer
 * controls exist, and the OK button closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace THPS_Script_Tools
{
    public partial class About_THPSScriptTools : Form
    {
        public About_THPSScriptTools()
        {
            InitializeComponent();

            AB_name.Text = Application.ProductName;
            AB_version.Text = "Version " + Application.ProductVersion;
        }

        private void AB_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
