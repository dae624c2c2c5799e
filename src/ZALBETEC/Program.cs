/*
 * Starts the application's message loop with frmMain as the main window.
 */
using System;
using System.Windows.Forms;

namespace ZALBETEC
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
