/*
 * Lets code that knows only IMFButtonBase and IMFControlBase drive a DevExpress CalcEdit: it can
 * attach click handlers and read or write the name, bounds, visibility, enablement and tab order.
 * Each member is an explicit interface implementation that hands the value straight to the
 * inherited control, so none of them can be reached through a plain MFWinCalcEdit reference.
 */
using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
	[System.ComponentModel.ToolboxItem(true)]
	public class MFWinCalcEdit:DevExpress.XtraEditors.CalcEdit,IMFButtonBase,IMFControlBase
	{

		#region IMFButtonBase 成员
		/// <summary>
		/// Handlers go onto the inherited Click event itself, so the interface and the control
		/// share one subscriber list.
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
				// This reads the inherited Enabled, which in WinForms is false while a parent is
				// disabled, even after true was set here.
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
