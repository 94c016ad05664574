/*
 * Starts the application with visual styles on and runs MainForm until that window closes.
 */
using System;
using System.Windows.Forms;

namespace gongkao2008
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
