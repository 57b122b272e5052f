using CALRIRO.ORMTest.MFWebServiceReference;
using CALRIRO.ORMTest.MFWcfServiceReference;
namespace CALRIRO.ORMTest
{
    partial class ORMTest
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbgFirst = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDirectUpdate = new System.Windows.Forms.Button();
            this.btnDirectGetData = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnGetWebParamSQL = new System.Windows.Forms.Button();
            this.btnGetWebParamDataSet = new System.Windows.Forms.Button();
            this.btnWebUpdate = new System.Windows.Forms.Button();
            this.btnWebGetTable = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnGetWcfParamSQL = new System.Windows.Forms.Button();
            this.BtnGetWcfParamDataSet = new System.Windows.Forms.Button();
            this.btnWCFUpdate = new System.Windows.Forms.Button();
            this.btnWCFGet = new System.Windows.Forms.Button();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.cboProvider = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSQL = new System.Windows.Forms.Button();
            this.BtnORM = new System.Windows.Forms.Button();
            this.btnOrmStoreParam = new System.Windows.Forms.Button();
            this.btnOrmView = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtSQLText = new System.Windows.Forms.TextBox();
            this.tabOrm = new System.Windows.Forms.TabPage();
            this.btnOrmStoreDataSet = new System.Windows.Forms.Button();
            this.BtnOrmInsertTable = new System.Windows.Forms.Button();
            this.BtnOrmUpdateTable = new System.Windows.Forms.Button();
            this.BtnOrmDeleteTable = new System.Windows.Forms.Button();
            this.BtnOrmGetTable = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnSerializer = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.BtnDMStoreTest = new System.Windows.Forms.Button();
            this.btnDMClear = new System.Windows.Forms.Button();
            this.btnDMUpdateTable = new System.Windows.Forms.Button();
            this.btnDMGetTable = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tbgFirst.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabOrm.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbgFirst);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(23, 407);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(563, 86);
            this.tabControl1.TabIndex = 1;
            // 
            // tbgFirst
            // 
            this.tbgFirst.Controls.Add(this.button1);
            this.tbgFirst.Controls.Add(this.btnClear);
            this.tbgFirst.Controls.Add(this.btnDirectUpdate);
            this.tbgFirst.Controls.Add(this.btnDirectGetData);
            this.tbgFirst.Location = new System.Drawing.Point(4, 22);
            this.tbgFirst.Name = "tbgFirst";
            this.tbgFirst.Padding = new System.Windows.Forms.Padding(3);
            this.tbgFirst.Size = new System.Drawing.Size(555, 60);
            this.tbgFirst.TabIndex = 0;
            this.tbgFirst.Text = "DirectAccess";
            this.tbgFirst.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(220, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDirectUpdate
            // 
            this.btnDirectUpdate.Location = new System.Drawing.Point(96, 16);
            this.btnDirectUpdate.Name = "btnDirectUpdate";
            this.btnDirectUpdate.Size = new System.Drawing.Size(118, 23);
            this.btnDirectUpdate.TabIndex = 6;
            this.btnDirectUpdate.Text = "UpdateTable";
            this.btnDirectUpdate.UseVisualStyleBackColor = true;
            this.btnDirectUpdate.Click += new System.EventHandler(this.btnDirectUpdate_Click);
            // 
            // btnDirectGetData
            // 
            this.btnDirectGetData.Location = new System.Drawing.Point(15, 16);
            this.btnDirectGetData.Name = "btnDirectGetData";
            this.btnDirectGetData.Size = new System.Drawing.Size(75, 23);
            this.btnDirectGetData.TabIndex = 5;
            this.btnDirectGetData.Text = "GetTable";
            this.btnDirectGetData.UseVisualStyleBackColor = true;
            this.btnDirectGetData.Click += new System.EventHandler(this.btnDirectGetData_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnGetWebParamSQL);
            this.tabPage2.Controls.Add(this.btnGetWebParamDataSet);
            this.tabPage2.Controls.Add(this.btnWebUpdate);
            this.tabPage2.Controls.Add(this.btnWebGetTable);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(555, 60);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "DirectWebServiceAccess";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnGetWebParamSQL
            // 
            this.btnGetWebParamSQL.Location = new System.Drawing.Point(329, 15);
            this.btnGetWebParamSQL.Name = "btnGetWebParamSQL";
            this.btnGetWebParamSQL.Size = new System.Drawing.Size(102, 23);
            this.btnGetWebParamSQL.TabIndex = 8;
            this.btnGetWebParamSQL.Text = "GetParamSQL";
            this.btnGetWebParamSQL.UseVisualStyleBackColor = true;
            this.btnGetWebParamSQL.Click += new System.EventHandler(this.btnGetWebParamSQL_Click);
            // 
            // btnGetWebParamDataSet
            // 
            this.btnGetWebParamDataSet.Location = new System.Drawing.Point(221, 15);
            this.btnGetWebParamDataSet.Name = "btnGetWebParamDataSet";
            this.btnGetWebParamDataSet.Size = new System.Drawing.Size(102, 23);
            this.btnGetWebParamDataSet.TabIndex = 7;
            this.btnGetWebParamDataSet.Text = "GetParamDataSet";
            this.btnGetWebParamDataSet.UseVisualStyleBackColor = true;
            this.btnGetWebParamDataSet.Click += new System.EventHandler(this.btnGetWebParam_Click);
            // 
            // btnWebUpdate
            // 
            this.btnWebUpdate.Location = new System.Drawing.Point(97, 15);
            this.btnWebUpdate.Name = "btnWebUpdate";
            this.btnWebUpdate.Size = new System.Drawing.Size(118, 23);
            this.btnWebUpdate.TabIndex = 6;
            this.btnWebUpdate.Text = "UpdateTable";
            this.btnWebUpdate.UseVisualStyleBackColor = true;
            this.btnWebUpdate.Click += new System.EventHandler(this.btnWebUpdate_Click);
            // 
            // btnWebGetTable
            // 
            this.btnWebGetTable.Location = new System.Drawing.Point(16, 15);
            this.btnWebGetTable.Name = "btnWebGetTable";
            this.btnWebGetTable.Size = new System.Drawing.Size(75, 23);
            this.btnWebGetTable.TabIndex = 5;
            this.btnWebGetTable.Text = "GetTable";
            this.btnWebGetTable.UseVisualStyleBackColor = true;
            this.btnWebGetTable.Click += new System.EventHandler(this.btnWebGetTable_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnGetWcfParamSQL);
            this.tabPage1.Controls.Add(this.BtnGetWcfParamDataSet);
            this.tabPage1.Controls.Add(this.btnWCFUpdate);
            this.tabPage1.Controls.Add(this.btnWCFGet);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(555, 60);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "DirectWCFServiceAccess";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnGetWcfParamSQL
            // 
            this.btnGetWcfParamSQL.Location = new System.Drawing.Point(369, 19);
            this.btnGetWcfParamSQL.Name = "btnGetWcfParamSQL";
            this.btnGetWcfParamSQL.Size = new System.Drawing.Size(137, 23);
            this.btnGetWcfParamSQL.TabIndex = 10;
            this.btnGetWcfParamSQL.Text = "GetWcfParamSQL";
            this.btnGetWcfParamSQL.UseVisualStyleBackColor = true;
            this.btnGetWcfParamSQL.Click += new System.EventHandler(this.btnGetWcfParamSQL_Click);
            // 
            // BtnGetWcfParamDataSet
            // 
            this.BtnGetWcfParamDataSet.Location = new System.Drawing.Point(226, 19);
            this.BtnGetWcfParamDataSet.Name = "BtnGetWcfParamDataSet";
            this.BtnGetWcfParamDataSet.Size = new System.Drawing.Size(137, 23);
            this.BtnGetWcfParamDataSet.TabIndex = 9;
            this.BtnGetWcfParamDataSet.Text = "GetWcfParamDataSet";
            this.BtnGetWcfParamDataSet.UseVisualStyleBackColor = true;
            this.BtnGetWcfParamDataSet.Click += new System.EventHandler(this.BtnGetWcfParam_Click);
            // 
            // btnWCFUpdate
            // 
            this.btnWCFUpdate.Location = new System.Drawing.Point(100, 17);
            this.btnWCFUpdate.Name = "btnWCFUpdate";
            this.btnWCFUpdate.Size = new System.Drawing.Size(118, 23);
            this.btnWCFUpdate.TabIndex = 8;
            this.btnWCFUpdate.Text = "UpdateTable";
            this.btnWCFUpdate.UseVisualStyleBackColor = true;
            this.btnWCFUpdate.Click += new System.EventHandler(this.btnWCFUpdate_Click);
            // 
            // btnWCFGet
            // 
            this.btnWCFGet.Location = new System.Drawing.Point(19, 17);
            this.btnWCFGet.Name = "btnWCFGet";
            this.btnWCFGet.Size = new System.Drawing.Size(75, 23);
            this.btnWCFGet.TabIndex = 7;
            this.btnWCFGet.Text = "GetTable";
            this.btnWCFGet.UseVisualStyleBackColor = true;
            this.btnWCFGet.Click += new System.EventHandler(this.btnWCFGet_Click);
            // 
            // dgvMain
            // 
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Location = new System.Drawing.Point(23, 217);
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.Size = new System.Drawing.Size(563, 151);
            this.dgvMain.TabIndex = 3;
            // 
            // txtSQL
            // 
            this.txtSQL.Location = new System.Drawing.Point(9, 6);
            this.txtSQL.Multiline = true;
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSQL.Size = new System.Drawing.Size(540, 161);
            this.txtSQL.TabIndex = 1;
            this.txtSQL.Text = "Select * from Test";
            // 
            // cboProvider
            // 
            this.cboProvider.FormattingEnabled = true;
            this.cboProvider.Location = new System.Drawing.Point(74, 380);
            this.cboProvider.Name = "cboProvider";
            this.cboProvider.Size = new System.Drawing.Size(121, 21);
            this.cboProvider.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 383);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Provider";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(201, 378);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(86, 23);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Change";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSQL
            // 
            this.btnSQL.Location = new System.Drawing.Point(6, 6);
            this.btnSQL.Name = "btnSQL";
            this.btnSQL.Size = new System.Drawing.Size(135, 23);
            this.btnSQL.TabIndex = 7;
            this.btnSQL.Text = "SQLObject-Test";
            this.btnSQL.UseVisualStyleBackColor = true;
            this.btnSQL.Click += new System.EventHandler(this.btnSQL_Click);
            // 
            // BtnORM
            // 
            this.BtnORM.Location = new System.Drawing.Point(21, 20);
            this.BtnORM.Name = "BtnORM";
            this.BtnORM.Size = new System.Drawing.Size(137, 23);
            this.BtnORM.TabIndex = 8;
            this.BtnORM.Text = "ORM 创建测试";
            this.BtnORM.UseVisualStyleBackColor = true;
            this.BtnORM.Click += new System.EventHandler(this.BtnORM_Click);
            // 
            // btnOrmStoreParam
            // 
            this.btnOrmStoreParam.Location = new System.Drawing.Point(317, 116);
            this.btnOrmStoreParam.Name = "btnOrmStoreParam";
            this.btnOrmStoreParam.Size = new System.Drawing.Size(137, 23);
            this.btnOrmStoreParam.TabIndex = 10;
            this.btnOrmStoreParam.Text = "StoreTest-Param";
            this.btnOrmStoreParam.UseVisualStyleBackColor = true;
            this.btnOrmStoreParam.Click += new System.EventHandler(this.btnOrmStore_Click);
            // 
            // btnOrmView
            // 
            this.btnOrmView.Location = new System.Drawing.Point(174, 116);
            this.btnOrmView.Name = "btnOrmView";
            this.btnOrmView.Size = new System.Drawing.Size(137, 23);
            this.btnOrmView.TabIndex = 11;
            this.btnOrmView.Text = "ViewTest";
            this.btnOrmView.UseVisualStyleBackColor = true;
            this.btnOrmView.Click += new System.EventHandler(this.btnOrmView_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabOrm);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(23, 12);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(563, 199);
            this.tabControl2.TabIndex = 12;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtSQL);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(555, 173);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "DirectSQL-Test";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtSQLText);
            this.tabPage4.Controls.Add(this.btnSQL);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(555, 173);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "SQL-ScriptCreate";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtSQLText
            // 
            this.txtSQLText.Location = new System.Drawing.Point(6, 35);
            this.txtSQLText.Multiline = true;
            this.txtSQLText.Name = "txtSQLText";
            this.txtSQLText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSQLText.Size = new System.Drawing.Size(543, 121);
            this.txtSQLText.TabIndex = 12;
            this.txtSQLText.Text = "Select * from Test";
            // 
            // tabOrm
            // 
            this.tabOrm.Controls.Add(this.btnOrmStoreDataSet);
            this.tabOrm.Controls.Add(this.BtnOrmInsertTable);
            this.tabOrm.Controls.Add(this.BtnOrmUpdateTable);
            this.tabOrm.Controls.Add(this.BtnOrmDeleteTable);
            this.tabOrm.Controls.Add(this.BtnOrmGetTable);
            this.tabOrm.Controls.Add(this.BtnORM);
            this.tabOrm.Controls.Add(this.btnOrmStoreParam);
            this.tabOrm.Controls.Add(this.btnOrmView);
            this.tabOrm.Location = new System.Drawing.Point(4, 22);
            this.tabOrm.Name = "tabOrm";
            this.tabOrm.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrm.Size = new System.Drawing.Size(555, 173);
            this.tabOrm.TabIndex = 2;
            this.tabOrm.Text = "ORM-Operation";
            this.tabOrm.UseVisualStyleBackColor = true;
            this.tabOrm.Click += new System.EventHandler(this.tabOrm_Click);
            // 
            // btnOrmStoreDataSet
            // 
            this.btnOrmStoreDataSet.Location = new System.Drawing.Point(317, 144);
            this.btnOrmStoreDataSet.Name = "btnOrmStoreDataSet";
            this.btnOrmStoreDataSet.Size = new System.Drawing.Size(137, 23);
            this.btnOrmStoreDataSet.TabIndex = 16;
            this.btnOrmStoreDataSet.Text = "StoreTest-DataSet";
            this.btnOrmStoreDataSet.UseVisualStyleBackColor = true;
            this.btnOrmStoreDataSet.Click += new System.EventHandler(this.btnOrmStoreDataSet_Click);
            // 
            // BtnOrmInsertTable
            // 
            this.BtnOrmInsertTable.Location = new System.Drawing.Point(317, 49);
            this.BtnOrmInsertTable.Name = "BtnOrmInsertTable";
            this.BtnOrmInsertTable.Size = new System.Drawing.Size(137, 23);
            this.BtnOrmInsertTable.TabIndex = 15;
            this.BtnOrmInsertTable.Text = "Insert a Record";
            this.BtnOrmInsertTable.UseVisualStyleBackColor = true;
            this.BtnOrmInsertTable.Click += new System.EventHandler(this.BtnOrmInsertTable_Click);
            // 
            // BtnOrmUpdateTable
            // 
            this.BtnOrmUpdateTable.Location = new System.Drawing.Point(317, 20);
            this.BtnOrmUpdateTable.Name = "BtnOrmUpdateTable";
            this.BtnOrmUpdateTable.Size = new System.Drawing.Size(137, 23);
            this.BtnOrmUpdateTable.TabIndex = 14;
            this.BtnOrmUpdateTable.Text = "Update a Record";
            this.BtnOrmUpdateTable.UseVisualStyleBackColor = true;
            this.BtnOrmUpdateTable.Click += new System.EventHandler(this.BtnOrmUpdateTable_Click);
            // 
            // BtnOrmDeleteTable
            // 
            this.BtnOrmDeleteTable.Location = new System.Drawing.Point(174, 49);
            this.BtnOrmDeleteTable.Name = "BtnOrmDeleteTable";
            this.BtnOrmDeleteTable.Size = new System.Drawing.Size(137, 23);
            this.BtnOrmDeleteTable.TabIndex = 13;
            this.BtnOrmDeleteTable.Text = "Delete a Record";
            this.BtnOrmDeleteTable.UseVisualStyleBackColor = true;
            this.BtnOrmDeleteTable.Click += new System.EventHandler(this.BtnOrmDeleteTable_Click);
            // 
            // BtnOrmGetTable
            // 
            this.BtnOrmGetTable.Location = new System.Drawing.Point(174, 20);
            this.BtnOrmGetTable.Name = "BtnOrmGetTable";
            this.BtnOrmGetTable.Size = new System.Drawing.Size(137, 23);
            this.BtnOrmGetTable.TabIndex = 12;
            this.BtnOrmGetTable.Text = "GetTable";
            this.BtnOrmGetTable.UseVisualStyleBackColor = true;
            this.BtnOrmGetTable.Click += new System.EventHandler(this.BtnOrmGetTable_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnSerializer);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(555, 173);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Serializer-Test";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnSerializer
            // 
            this.btnSerializer.Location = new System.Drawing.Point(15, 20);
            this.btnSerializer.Name = "btnSerializer";
            this.btnSerializer.Size = new System.Drawing.Size(155, 23);
            this.btnSerializer.TabIndex = 10;
            this.btnSerializer.Text = "Serializer an Object";
            this.btnSerializer.UseVisualStyleBackColor = true;
            this.btnSerializer.Click += new System.EventHandler(this.btnSerializer_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.BtnDMStoreTest);
            this.tabPage6.Controls.Add(this.btnDMClear);
            this.tabPage6.Controls.Add(this.btnDMUpdateTable);
            this.tabPage6.Controls.Add(this.btnDMGetTable);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(555, 173);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "DataManager";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // BtnDMStoreTest
            // 
            this.BtnDMStoreTest.Location = new System.Drawing.Point(31, 61);
            this.BtnDMStoreTest.Name = "BtnDMStoreTest";
            this.BtnDMStoreTest.Size = new System.Drawing.Size(75, 23);
            this.BtnDMStoreTest.TabIndex = 11;
            this.BtnDMStoreTest.Text = "StoreTest";
            this.BtnDMStoreTest.UseVisualStyleBackColor = true;
            this.BtnDMStoreTest.Click += new System.EventHandler(this.BtnDMStoreTest_Click);
            // 
            // btnDMClear
            // 
            this.btnDMClear.Location = new System.Drawing.Point(236, 21);
            this.btnDMClear.Name = "btnDMClear";
            this.btnDMClear.Size = new System.Drawing.Size(75, 23);
            this.btnDMClear.TabIndex = 10;
            this.btnDMClear.Text = "Clear";
            this.btnDMClear.UseVisualStyleBackColor = true;
            this.btnDMClear.Click += new System.EventHandler(this.btnDMClear_Click);
            // 
            // btnDMUpdateTable
            // 
            this.btnDMUpdateTable.Location = new System.Drawing.Point(112, 21);
            this.btnDMUpdateTable.Name = "btnDMUpdateTable";
            this.btnDMUpdateTable.Size = new System.Drawing.Size(118, 23);
            this.btnDMUpdateTable.TabIndex = 9;
            this.btnDMUpdateTable.Text = "UpdateTable";
            this.btnDMUpdateTable.UseVisualStyleBackColor = true;
            this.btnDMUpdateTable.Click += new System.EventHandler(this.btnDMUpdateTable_Click);
            // 
            // btnDMGetTable
            // 
            this.btnDMGetTable.Location = new System.Drawing.Point(31, 21);
            this.btnDMGetTable.Name = "btnDMGetTable";
            this.btnDMGetTable.Size = new System.Drawing.Size(75, 23);
            this.btnDMGetTable.TabIndex = 8;
            this.btnDMGetTable.Text = "GetTable";
            this.btnDMGetTable.UseVisualStyleBackColor = true;
            this.btnDMGetTable.Click += new System.EventHandler(this.btnDMGetTable_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(358, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ORMTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 506);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboProvider);
            this.Controls.Add(this.tabControl1);
            this.Name = "ORMTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ORMTest";
            this.Load += new System.EventHandler(this.ORMTest_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbgFirst.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabOrm.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbgFirst;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.TextBox txtSQL;
        private System.Windows.Forms.Button btnDirectUpdate;
        private System.Windows.Forms.Button btnDirectGetData;
        private System.Windows.Forms.Button btnWebUpdate;
        private System.Windows.Forms.Button btnWebGetTable;
        private System.Windows.Forms.ComboBox cboProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSQL;
        private System.Windows.Forms.Button BtnORM;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnWCFUpdate;
        private System.Windows.Forms.Button btnWCFGet;
        private System.Windows.Forms.Button btnOrmStoreParam;
        private System.Windows.Forms.Button btnOrmView;
        private System.Windows.Forms.Button btnGetWebParamDataSet;
        private System.Windows.Forms.Button btnGetWebParamSQL;
        private System.Windows.Forms.Button BtnGetWcfParamDataSet;
        private System.Windows.Forms.Button btnGetWcfParamSQL;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox txtSQLText;
        private System.Windows.Forms.TabPage tabOrm;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button BtnOrmInsertTable;
        private System.Windows.Forms.Button BtnOrmUpdateTable;
        private System.Windows.Forms.Button BtnOrmDeleteTable;
        private System.Windows.Forms.Button BtnOrmGetTable;
        private System.Windows.Forms.Button btnSerializer;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button BtnDMStoreTest;
        private System.Windows.Forms.Button btnDMClear;
        private System.Windows.Forms.Button btnDMUpdateTable;
        private System.Windows.Forms.Button btnDMGetTable;
        private System.Windows.Forms.Button btnOrmStoreDataSet;
        private System.Windows.Forms.Button button1;
    }
}
