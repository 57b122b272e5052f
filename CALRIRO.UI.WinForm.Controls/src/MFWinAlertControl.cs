/*
 * DevExpress alert control, shown in the designer toolbox and typed as the app's alert-control
 * interface, with nothing added.
 */
using DevExpress.XtraBars.Alerter;
using CALRIRO.UI.Interface;
using System.ComponentModel;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinAlertControl : AlertControl, IMFAlertControlBase
    {
        public MFWinAlertControl()
        {

        }
    }
}
