/*
 * Turns on visual styles before any window exists, then runs the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace THPS_Script_Tools
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
