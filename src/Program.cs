/*
 * Starts the menu form, but first counts processes sharing this process's name and, if another is
 * already running, shows a message and exits.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FenraTec
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                CC.ShowMsg("すでに起動されています。", "EXC");

                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new F00_Menu());
        }
    }
}
