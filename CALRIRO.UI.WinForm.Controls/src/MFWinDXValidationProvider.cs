/*
 * DevExpress validation provider, shown in the designer toolbox and typed as the app's
 * validation-provider interface, with no extra logic.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using CALRIRO.UI.Interface;
using System.ComponentModel;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinDXValidationProvider : DXValidationProvider, IMFDXValidationProviderBase
    {
        public MFWinDXValidationProvider()
        {

        }
    }
}
