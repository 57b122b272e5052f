/*
 * DevExpress popup menu, shown in the designer toolbox and typed as the app's popup-menu
 * interface, with nothing added.
 */
using DevExpress.XtraBars;
using CALRIRO.UI.Interface;
using System.ComponentModel;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinPopupMenu : PopupMenu, IMFPopupMenuBase
    {
        public MFWinPopupMenu()
        {

        }
    }
}
