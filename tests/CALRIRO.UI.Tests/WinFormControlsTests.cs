using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALRIRO.UI.Interface;
using CALRIRO.UI.WinForm.Controls;
using CALRIRO.UI.WinFormTest;
using Xunit;

namespace CALRIRO.UI.Tests
{
    // Windows Forms under Mono needs an X display: test.sh starts Xvfb when DISPLAY is unset.
    public class WinFormControlsTests
    {
        // Sets and reads every IMFControlBase member, then clicks with a handler added through
        // IMFButtonBase and again after removing it.
        private static void Drive(IMFControlBase control, Action click)
        {
            control.Name = "c1";
            control.Width = 120;
            control.Height = 40;
            control.Left = 7;
            control.Top = 9;
            control.TabIndex = 3;
            control.Visible = false;
            control.Enabled = false;
            Assert.Equal(new object[] { "c1", 120, 40, 7, 9, 3, false, false },
                new object[] { control.Name, control.Width, control.Height, control.Left, control.Top, control.TabIndex, control.Visible, control.Enabled });
            control.Visible = true;
            control.Enabled = true;
            Assert.True(control.Visible && control.Enabled);

            int clicks = 0;
            EventHandler handler = (s, e) => clicks++;
            IMFButtonBase button = control;
            button.Click += handler;
            click();
            button.Click -= handler;
            click();
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void ButtonWrapperIsDrivenThroughTheInterfaces()
        {
            MFWinButton button = new MFWinButton();
            Drive(button, button.PerformClick);
        }

        [Fact]
        public void GridWrapperIsDrivenThroughTheInterfaces()
        {
            MFWinGridControl grid = new MFWinGridControl();
            // A grid has no PerformClick: a mouse click ends in the control's own OnClick.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Drive(grid, () => onClick.Invoke(grid, new object[] { EventArgs.Empty }));
        }

        [Fact]
        public void MainFormHoldsThePanelWithItsControls()
        {
            using (MainForm form = new MainForm())
            {
                Control panel = form.Controls["mfWinPanelControl1"];
                Assert.Equal(new[] { "mfWinCheckedComboBoxEdit1", "mfWinLabelControl1", "mfWinGroupControl1", "mfWinSpinEdit1", "mfWinCalcEdit1" },
                    panel.Controls.Cast<Control>().Select(c => c.Name));
            }
        }
    }
}
