/*
 * Main application window; its constructor runs only the designer-generated control setup.
 */
using System.Windows.Forms;

namespace CALRIRO.UI.WinFormTest
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
