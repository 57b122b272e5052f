namespace CALRIRO.UI.WinFormTest
{
    partial class MainForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.mfWinPanelControl1 = new CALRIRO.UI.WinForm.Controls.MFWinPanelControl();
            this.mfWinLabelControl1 = new CALRIRO.UI.WinForm.Controls.MFWinLabelControl();
            this.mfWinGroupControl1 = new CALRIRO.UI.WinForm.Controls.MFWinGroupControl();
            this.mfWinSpinEdit1 = new CALRIRO.UI.WinForm.Controls.MFWinSpinEdit();
            this.mfWinCheckedComboBoxEdit1 = new CALRIRO.UI.WinForm.Controls.MFWinCheckedComboBoxEdit();
            this.mfWinCalcEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinPanelControl1)).BeginInit();
            this.mfWinPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinGroupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinSpinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinCheckedComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinCalcEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mfWinPanelControl1
            // 
            this.mfWinPanelControl1.Controls.Add(this.mfWinCheckedComboBoxEdit1);
            this.mfWinPanelControl1.Controls.Add(this.mfWinLabelControl1);
            this.mfWinPanelControl1.Controls.Add(this.mfWinGroupControl1);
            this.mfWinPanelControl1.Controls.Add(this.mfWinSpinEdit1);
            this.mfWinPanelControl1.Controls.Add(this.mfWinCalcEdit1);
            this.mfWinPanelControl1.Location = new System.Drawing.Point(88, 52);
            this.mfWinPanelControl1.Name = "mfWinPanelControl1";
            this.mfWinPanelControl1.Size = new System.Drawing.Size(494, 441);
            this.mfWinPanelControl1.TabIndex = 0;
            // 
            // mfWinLabelControl1
            // 
            this.mfWinLabelControl1.Location = new System.Drawing.Point(170, 29);
            this.mfWinLabelControl1.Name = "mfWinLabelControl1";
            this.mfWinLabelControl1.Size = new System.Drawing.Size(96, 13);
            this.mfWinLabelControl1.TabIndex = 5;
            this.mfWinLabelControl1.Text = "mfWinLabelControl1";
            // 
            // mfWinGroupControl1
            // 
            this.mfWinGroupControl1.Location = new System.Drawing.Point(41, 84);
            this.mfWinGroupControl1.Name = "mfWinGroupControl1";
            this.mfWinGroupControl1.Size = new System.Drawing.Size(200, 100);
            this.mfWinGroupControl1.TabIndex = 1;
            this.mfWinGroupControl1.Text = "mfWinGroupControl1";
            // 
            // mfWinSpinEdit1
            // 
            this.mfWinSpinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mfWinSpinEdit1.Location = new System.Drawing.Point(41, 38);
            this.mfWinSpinEdit1.Name = "mfWinSpinEdit1";
            this.mfWinSpinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mfWinSpinEdit1.Size = new System.Drawing.Size(100, 20);
            this.mfWinSpinEdit1.TabIndex = 0;
            // 
            // mfWinCheckedComboBoxEdit1
            // 
            this.mfWinCheckedComboBoxEdit1.Location = new System.Drawing.Point(41, 216);
            this.mfWinCheckedComboBoxEdit1.Name = "mfWinCheckedComboBoxEdit1";
            this.mfWinCheckedComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mfWinCheckedComboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.mfWinCheckedComboBoxEdit1.TabIndex = 7;
            // 
            // mfWinCalcEdit1
            // 
            this.mfWinCalcEdit1.Location = new System.Drawing.Point(258, 207);
            this.mfWinCalcEdit1.Name = "mfWinCalcEdit1";
            this.mfWinCalcEdit1.Size = new System.Drawing.Size(100, 42);
            this.mfWinCalcEdit1.TabIndex = 6;
            this.mfWinCalcEdit1.TabStop = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 570);
            this.Controls.Add(this.mfWinPanelControl1);
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Text = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.mfWinPanelControl1)).EndInit();
            this.mfWinPanelControl1.ResumeLayout(false);
            this.mfWinPanelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinGroupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinSpinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinCheckedComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfWinCalcEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CALRIRO.UI.WinForm.Controls.MFWinLabelControl mfWinLabelControl1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private CALRIRO.UI.WinForm.Controls.MFWinPanelControl mfWinPanelControl1;
        private CALRIRO.UI.WinForm.Controls.MFWinGroupControl mfWinGroupControl1;
        private CALRIRO.UI.WinForm.Controls.MFWinSpinEdit mfWinSpinEdit1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private CALRIRO.UI.WinForm.Controls.MFWinCheckedComboBoxEdit mfWinCheckedComboBoxEdit1;
        private DevExpress.XtraEditors.PictureEdit mfWinCalcEdit1;


    }
}
