using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
    /// <summary>
    /// Wraps the DevExpress simple button so form code can drive it through IMFControlBase alone.
    /// Every member is an explicit interface implementation: it is reachable only through an
    /// interface reference, and it passes the value straight to the inherited control with no
    /// checks of its own.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class MFWinButton : DevExpress.XtraEditors.SimpleButton, IMFButtonBase, IMFControlBase
    {
        #region IMFButtonBase Members
        /// <summary>
        /// Handlers added here join the control's own Click list. Removing one needs the same
        /// delegate instance.
        /// </summary>
        event EventHandler IMFButtonBase.Click
        {
            add { base.Click += value; }
            remove { base.Click -= value; }
        }
        #endregion

        #region IMFControlBase Members
        string IMFControlBase.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
        int IMFControlBase.Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
        int IMFControlBase.Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
            }
        }
        /// <summary>
        /// Left and Top are relative to the parent's client area, as on any Windows Forms control.
        /// </summary>
        int IMFControlBase.Left
        {
            get
            {
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }
        int IMFControlBase.Top
        {
            get
            {
                return base.Top;
            }
            set
            {
                base.Top = value;
            }
        }
        bool IMFControlBase.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        bool IMFControlBase.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        int IMFControlBase.TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }
        #endregion
    }
}
