/*
 * Makes a DevExpress DateEdit usable through IMFButtonBase and IMFControlBase alone: callers can
 * attach clicks and read or write its name, bounds, visibility, enablement and tab order. Every
 * member is an explicit interface implementation that forwards to the inherited control, so it can
 * be reached only through an interface reference.
 */
using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
	/// <summary>
	/// Summary description for MFWinDateEdit.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class MFWinDateEdit:DevExpress.XtraEditors.DateEdit,IMFButtonBase,IMFControlBase
	{
		#region IMFButtonBase 成员
		/// <summary>
		/// Handlers are hooked and unhooked on the inherited Click event, so the interface and the
		/// control share one set of subscribers.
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
				// The getter reads the inherited Height, so if the control adjusts a value on set,
				// a later get returns the adjusted value.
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
