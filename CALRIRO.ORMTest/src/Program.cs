using System;
using System.Windows.Forms;

namespace CALRIRO.ORMTest
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Mono's HttpWebRequest can go on with a service call on the caller's synchronization context:
            // a Windows Forms one waits for the window's thread, which waits in that call until it times out.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.Run(new ORMTest());
        }
    }
}
