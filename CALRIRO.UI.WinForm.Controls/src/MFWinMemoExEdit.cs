/*
 * Lets interface-only code drive a DevExpress MemoExEdit: through IMFButtonBase it attaches click
 * handlers, and through IMFControlBase it reads or sets the name, bounds, visibility, enablement
 * and tab order. All members are explicit interface implementations that forward to the inherited
 * control, and they can be reached only through an interface reference.
 */
using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
	/// <summary>
	/// Summary description for MFWinMemoExEdit.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class MFWinMemoExEdit:DevExpress.XtraEditors.MemoExEdit,IMFButtonBase,IMFControlBase
	{
		#region IMFButtonBase 成员
		/// <summary>
		/// The handler joins the inherited Click event, so it can be removed through the control as
		/// well as through the interface.
		/// </summary>
		event EventHandler IMFButtonBase.Click
		{
			add {base.Click+=value;}
			remove{base.Click-=value;}
		}
		#endregion

		#region IMFControlBase 成员

		/// <value>The name.</value>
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
				return base.Left;
			}
			set
			{
				// The value is taken in the parent's client coordinates, as the inherited Left
				// defines it, and it is not range-checked here.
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
