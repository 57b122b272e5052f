/*
 * Exposes the DevExpress default bar and docking controller under this library's name, with no
 * added behavior.
 */
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinDefaultBarAndDockingController : DefaultBarAndDockingController
    {
        
    }
}
