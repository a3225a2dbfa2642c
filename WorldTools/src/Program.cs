/*
 * Runs the Windows Forms application with the main form. Any exception escaping its message loop
 * is shown in a dialog and then logged as fatal.
 */
using System;
using System.Windows.Forms;
using WorldTools.Common;

namespace WorldTools {
    static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Application.Run(new MainForm());
            }
            catch(System.Exception ex)
            {
                // A null inner exception adds empty text; otherwise its ToString output follows
                // the line break.
                MessageBox.Show(ex.Message + "\r\n" + ex.InnerException, "Fatal error. Please report to author.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ConstantsEnums.Nlogger.FatalException("Fatal exception",ex);
            }
            
        }
    }
}
