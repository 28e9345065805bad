/*
 * Sets up Windows Forms visual styles and GDI text rendering, then runs MainForm until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace DC6FTPManager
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
