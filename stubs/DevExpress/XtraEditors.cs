// Stand-in for the DevExpress editors library (namespace DevExpress.XtraEditors), which is not
// served here: each editor is a plain subclass of the nearest Windows Forms control, with only
// the members the control wrappers and their test window use.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }

    public class DropDownButton : Button { }

    public class CheckButton : CheckBox
    {
        public CheckButton() { Appearance = Appearance.Button; }
    }

    public class CheckEdit : CheckBox { }

    /// <summary>Sizes itself to its text, as the label it stands in for does.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class HyperLinkEdit : LinkLabel { }

    public class TextEdit : TextBox { }

    public class ButtonEdit : TextBox { }

    public class CalcEdit : TextBox { }

    public class MemoExEdit : TextBox { }

    public class MemoEdit : TextBox
    {
        public MemoEdit() { Multiline = true; }
    }

    public class ComboBoxEdit : ComboBox { }

    public class ImageComboBoxEdit : ComboBox { }

    public class GridLookUpEdit : ComboBox { }

    public class CheckedComboBoxEdit : ComboBox
    {
        /// <summary>
        /// A plain ComboBox here, with no list of checkable items, unlike DevExpress's
        /// CheckedComboBoxEdit, which lets several items be checked at once.
        /// </summary>
        public CheckedComboBoxEdit() { Properties = new RepositoryItemButtonEdit(this); }

        public RepositoryItemButtonEdit Properties { get; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new RepositoryItemButtonEdit(this); }

        public RepositoryItemButtonEdit Properties { get; }

        /// <summary>The edited number.</summary>
        public object EditValue
        {
            get { return Value; }
            // Convert.ToDecimal turns null into 0, and NumericUpDown throws outside its range, 0
            // to 100 by default; the DevExpress SpinEdit can hold null and, with MinValue and
            // MaxValue both 0, has no limits.
            set { Value = System.Convert.ToDecimal(value); }
        }
    }

    public class DateEdit : DateTimePicker { }

    public class TimeEdit : DateTimePicker { }

    public class ImageEdit : PictureBox { }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Properties = new RepositoryItem(this);
        }

        public RepositoryItem Properties { get; }
    }

    public class ProgressBarControl : ProgressBar { }

    public class TrackBarControl : TrackBar { }

    public class RadioGroup : GroupBox { }

    public class DataNavigator : BindingNavigator { }

    public class SplitContainerControl : SplitContainer { }

    public class XtraScrollableControl : ScrollableControl { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings (its Properties): layout waits while they are set.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private readonly Control owner;

        public RepositoryItem(Control owner) { this.owner = owner; }

        public void BeginInit() { owner.SuspendLayout(); }

        public void EndInit() { owner.ResumeLayout(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public RepositoryItemButtonEdit(Control owner) : base(owner) { }

        public System.Collections.Generic.List<Controls.EditorButton> Buttons { get; } = new System.Collections.Generic.List<Controls.EditorButton>();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    /// <summary>A button an editor shows beside its text.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider { }

    public class DXValidationProvider : Component { }
}
