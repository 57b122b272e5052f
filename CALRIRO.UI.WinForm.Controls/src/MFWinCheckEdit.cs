/*
 * Places a DevExpress CheckEdit behind IMFButtonBase and IMFControlBase, so callers holding only
 * those interfaces can attach click handlers and set its name, bounds, visibility, enablement and
 * tab order. The members are explicit interface implementations that forward to the inherited
 * control, and they can be reached only through an interface reference.
 */
namespace CALRIRO.UI.WinForm.Controls
{
	using System;
	using CALRIRO.UI.Interface;
	/// <summary>
	/// Summary description for MFWinCheckEdit.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class MFWinCheckEdit:DevExpress.XtraEditors.CheckEdit,IMFButtonBase,IMFControlBase
	{

		#region IMFButtonBase 成员
		/// <summary>
		/// Handlers attached here land on the inherited Click event, which is the same list the
		/// control's public Click uses.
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
				// The value is forwarded unchanged, but the getter reads the inherited Visible,
				// which in WinForms is false while a parent is hidden.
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
