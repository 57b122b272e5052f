/*
 * Wraps a DevExpress RadioGroup so that code typed against IMFButtonBase and IMFControlBase can
 * attach click handlers and manage its name, size, position, visibility, enablement and tab order.
 * Every member is an explicit interface implementation that passes straight through to the
 * inherited control, so it can be reached only through an interface reference.
 */
using System;
using CALRIRO.UI.Interface;

namespace CALRIRO.UI.WinForm.Controls
{
	/// <summary>
	/// Summary description for MFWinRadioGroup.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class MFWinRadioGroup : DevExpress.XtraEditors.RadioGroup,IMFButtonBase,IMFControlBase
	{
		#region IMFButtonBase 成员
		/// <summary>
		/// Both accessors target the inherited Click, so the interface and the control add to and
		/// remove from the same subscriber list.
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
				// The value is passed on unchanged, yet in WinForms a later read gives false while
				// any parent is hidden.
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
