/*
 * DevExpress tabbed MDI manager, shown in the designer toolbox and typed as the app's tabbed-MDI
 * interface, with nothing added.
 */
using DevExpress.XtraTabbedMdi;
using CALRIRO.UI.Interface;
using System.ComponentModel;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinXtraTabbedMdiManager : XtraTabbedMdiManager, IMFXtraTabbedMdiManagerBase
    {
        public MFWinXtraTabbedMdiManager()
        {

        }
    }
}
