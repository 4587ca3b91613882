using System;
using System.Windows.Forms;

namespace GespointSQL {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm main = new MainForm();
            try {
                Application.Run(main);
            } catch (ObjectDisposedException) when (main.IsDisposed) {
                // Mono: a login that ends the program disposes the main window while it is still being shown.
            }
        }
    }
}
