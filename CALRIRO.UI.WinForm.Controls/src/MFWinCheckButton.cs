/*
 * Gives form code that holds only IMFButtonBase or IMFControlBase a way to hook clicks on a
 * DevExpress CheckButton and to read or set its name, size, position, visibility, enablement and
 * tab order. All members are explicit interface implementations, so they can be reached only
 * through an interface reference. Each one forwards to the matching inherited member and adds no
 * checks of its own.
 */
using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
    /// <summary>
    /// This is a check button behind IMFButtonBase, and ToolboxItem(true) lists it in the designer
    /// toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class MFWinCheckButton : DevExpress.XtraEditors.CheckButton, IMFButtonBase, IMFControlBase
    {
        #region IMFButtonBase Members
        /// <summary>
        /// The add and remove accessors both target the inherited Click, so a handler attached
        /// through the interface can be detached through the control, and the other way round.
        /// </summary>
        event EventHandler IMFButtonBase.Click
        {
            add { base.Click += value; }
            remove { base.Click -= value; }
        }
        #endregion
        #region IMFControlBase Members
        /// <value>The name.</value>
        string IMFControlBase.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // A null or repeated name is passed on as is and gets only the base control's
                // handling.
                base.Name = value;
            }
        }
        /// <value>The height.</value>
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
        /// <value>The width.</value>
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
        /// <value>The left.</value>
        int IMFControlBase.Left
        {
            get
            {
                // Left and Top are measured in the parent's client area, as the inherited
                // properties define them.
                return base.Left;
            }
            set
            {
                base.Left = value;
            }
        }
        /// <value>The top.</value>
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
        /// <value>true if visible; otherwise, false.</value>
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
        /// <value>true if enabled; otherwise, false.</value>
        bool IMFControlBase.Enabled
        {
            get
            {
                // In WinForms this read is false while a parent is disabled, even after true was
                // set here.
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        /// <value>The index of the tab.</value>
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
