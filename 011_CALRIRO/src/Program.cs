using System;
using System.Windows.Forms;

namespace CALRIRO.ORMTest
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ORMTest());
        }
    }
}
