/*
 * Wraps the DevExpress grid lookup editor so code written against the app's control interfaces can
 * drive it. Each interface member is implemented explicitly and only forwards to the inherited
 * editor member, so the wrapper holds no state of its own.
 */
using DevExpress.XtraEditors;
using CALRIRO.UI.Interface;
using System;
using System.ComponentModel;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinGridLookUpEdit : GridLookUpEdit, IMFGridLookUpEditBase
    {
        public MFWinGridLookUpEdit()
        {

        }

        //IMFButtonBase
        event EventHandler IMFButtonBase.Click
        {
            // Handlers attached through the interface go onto the editor's own Click, so removing
            // one needs the same delegate instance.
            add => base.Click += value;
            remove => base.Click -= value;
        }

        //IMFControlBase
        string IMFControlBase.Name { get => base.Name; set => base.Name = value; }
        /// <summary>
        /// Setting Height to 30 through the interface resizes the real editor exactly as setting it
        /// directly would.
        /// </summary>
        int IMFControlBase.Height { get => base.Height; set => base.Height = value; }
        int IMFControlBase.Width { get => base.Width; set => base.Width = value; }
        int IMFControlBase.Left { get => base.Left; set => base.Left = value; }
        int IMFControlBase.Top { get => base.Top; set => base.Top = value; }
        bool IMFControlBase.Visible { get => base.Visible; set => base.Visible = value; }
        bool IMFControlBase.Enabled { get => base.Enabled; set => base.Enabled = value; }
        int IMFControlBase.TabIndex { get => base.TabIndex; set => base.TabIndex = value; }
    }
}
