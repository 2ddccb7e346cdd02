/*
 * Starts the WPF application with MiniWindow as its main window.
 */
using System;
using System.Windows;

namespace Solredex.CC.Mini
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            MiniWindow miniWindow = new MiniWindow();
            // Invoking this delegate calls app.Shutdown, which ends the whole application.
            miniWindow.delegateCloseMini = new MiniWindow.CloseMini(app.Shutdown);
            app.Run(miniWindow);
        }
    }
}
