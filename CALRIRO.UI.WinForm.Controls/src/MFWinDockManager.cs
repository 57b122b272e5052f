/*
 * Exposes the DevExpress dock manager under this library's name, with no added behavior, for the
 * toolbox.
 */
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinDockManager : DockManager
    {
    }
}
