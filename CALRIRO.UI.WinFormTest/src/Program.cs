/*
 * Starts the Windows Forms message loop with MainForm as its window.
 */
using System;
using System.Windows.Forms;

namespace CALRIRO.UI.WinFormTest
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
