/*
 * Lets the DevExpress group box be driven through IMFControlBase. Each explicit interface member
 * reads or writes the same-named inherited WinForms property or event, and nothing is stored in
 * between. Callers that hold the concrete type use the ordinary public members instead; both paths
 * reach the same underlying values.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
    [ToolboxItem(true)]
    public class MFWinGroupControl : GroupControl, IMFControlBase
    {
        #region IMFButtonBase 成员

        event EventHandler IMFButtonBase.Click
        {
            add { this.Click += value; }
            remove { this.Click -= value; }
        }

        #endregion

        #region IMFControlBase 成员

        string IMFControlBase.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                // The value becomes the Name that the designer and ControlCollection.Find use;
                // this setter does not check it for null or for uniqueness.
                this.Name = value;
            }
        }

        int IMFControlBase.Height
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        int IMFControlBase.Width
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        int IMFControlBase.Left
        {
            get
            {
                return this.Left;
            }
            set
            {
                this.Left = value;
            }
        }

        int IMFControlBase.Top
        {
            get
            {
                return this.Top;
            }
            set
            {
                this.Top = value;
            }
        }

        bool IMFControlBase.Visible
        {
            get
            {
                // WinForms reports Visible as false while any parent is hidden, even if this
                // control itself was set visible, so a read can differ from the last value
                // written.
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        bool IMFControlBase.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        int IMFControlBase.TabIndex
        {
            get
            {
                return this.TabIndex;
            }
            set
            {
                this.TabIndex = value;
            }
        }

        #endregion
    }
}
