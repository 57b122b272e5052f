/*
 * Drives a Windows Forms test bench that runs the same reads and writes against a database along
 * several routes: a shared MFDataAdapter, a shared MFDataManager, a SOAP web service client, a WCF
 * client, ORM entity classes and a raw MySQL connection. Most handlers put their result into the
 * one grid, dgvMain. The update handlers read back whatever DataTable the grid holds at that
 * moment, so a GetTable click on a route must come before its UpdateTable click. The provider
 * picked in the combo box is applied both to the form's adapter and to the global ORM adapter, so
 * the direct tests and the ORM tests run against the same provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALRIRO.Data.ORMapping;
using System.Data.Common;
using CALRIRO.Data.Interface;
using CALRIRO.Data.Manager;
using CALRIRO.Core;
using CALRIRO.ORMTest.MFWebServiceReference;
using CALRIRO.ORMTest.MFWcfServiceReference;

namespace CALRIRO.ORMTest
{
    public partial class ORMTest : Form
    {

        /// <summary>
        /// Shared by the direct-access, provider-change and SQL-script handlers. It is created with
        /// the form, so its Configurations list is ready when the Load event fills the provider
        /// combo box.
        /// </summary>
        MFDataAdapter da = new MFDataAdapter();
        /// <summary>
        /// Shared by the DataManager tab's get and update handlers. BtnDMStoreTest_Click declares
        /// its own local of the same name, which hides this field inside that handler.
        /// </summary>
        MFDataManager dm = new MFDataManager();

        public ORMTest()
        {
            InitializeComponent();
        }

        private void btnDirectGetData_Click(object sender, EventArgs e)
        {
            // Only the first table of the returned DataSet is shown. A query that yields several
            // result sets shows just the first one.
            DataTable dtTable = da.GetDataSet(txtSQL.Text).Tables[0];
            dgvMain.DataSource = dtTable;
        }

        /// <summary>
        /// Expects the grid to hold a DataTable, as set by a GetTable handler. The List sources set
        /// by the ORM handlers are not DataTables, so the cast needs a prior DataTable load.
        /// </summary>
        private void btnDirectUpdate_Click(object sender, EventArgs e)
        {
            DataTable dtTable = (DataTable)dgvMain.DataSource;
            // Renames the table to "Test" before saving, whatever name the query result carried,
            // so the save call always receives that name.
            dtTable.TableName = "Test";
            da.SaveDataTable(dtTable);
        }

        private void btnWebUpdate_Click(object sender, EventArgs e)
        {
            HostServiceSoapClient client = new HostServiceSoapClient();
            // The service information is fetched before each web call in this form, ahead of the
            // data operation.
            MFServiceInformatiom info = client.GetServiceInformatiom();

            DataSet dsMain = new DataSet();
            {
                DataTable dtTable = (DataTable)dgvMain.DataSource;
                // A DataTable can belong to only one DataSet at a time, and Tables.Add throws if
                // it already has one. The table is therefore detached from the DataSet it was
                // loaded in before it joins dsMain.
                dtTable.DataSet.Tables.Remove(dtTable);
                dtTable.TableName = "Test";
                dsMain.Tables.Add(dtTable);
                
            }
            client.UpdataDataSet(dsMain);
            // Rebinds the grid to the table now held by dsMain, the same object that was passed to
            // the service.
            dgvMain.DataSource = dsMain.Tables[0];
        }

        private void btnWebGetTable_Click(object sender, EventArgs e)
        {
            HostServiceSoapClient client = new HostServiceSoapClient();
            MFServiceInformatiom info = client.GetServiceInformatiom();
            DataSet ds = client.GetDataSet(txtSQL.Text);
            dgvMain.DataSource = ds.Tables[0];
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The provider name goes to both the form's adapter and the global ORM adapter, so
            // handlers on either path use the same database afterwards. The DirectAccess tab
            // caption is replaced with the name as a visible marker of the change.
            da.ReLoadProvider(cboProvider.Text);
            MFORMappingGlobe.DataAdapter.ReLoadProvider(cboProvider.Text);
            tbgFirst.Text = cboProvider.Text;
        }

        private void ORMTest_Load(object sender, EventArgs e)
        {
            // The combo shows each configuration's Name property, and its Text then holds that
            // name, which btnLoad_Click passes on as the provider to load.
            cboProvider.DisplayMember = "Name";
            cboProvider.DataSource = da.Configurations;

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvMain.DataSource = null;
        }

        private void btnSQL_Click(object sender, EventArgs e)
        {
            // Builds a SELECT over four columns of Test with two equality conditions, then prints
            // the SQL that CreateSQL generates from them.
            MFSQLSelect objSelect = new MFSQLSelect();
            objSelect.Column.Add("sID");
            objSelect.Column.Add("sName");
            objSelect.Column.Add("dCreateDate");
            objSelect.Column.Add("sCreateID");
            objSelect.Where.Add("sID", 0);        
            objSelect.Where.Add("sName", "OK");
            objSelect.TableName="Test";

            txtSQLText.Text = objSelect.CreateSQL() + Environment.NewLine;

            // GetSQLSelect fills the "?" placeholder with the given value. The same call is made
            // again on the next line, so the shown text and the query actually run match.
            txtSQLText.Text += MFSQLSelect.GetSQLSelect("select * from Test where guid=?", "90d9974c-f24a-4a10-80f0-8ec0fc861419");
            DataTable dt = da.GetDataSet(MFSQLSelect.GetSQLSelect("select * from Test where guid=?", "90d9974c-f24a-4a10-80f0-8ec0fc861419")).Tables[0];
            dt.TableName = "Test";
           
            // The first column is made the primary key before MFCommandBuilder is constructed, so
            // the builder receives an already keyed table. The generated DELETE, INSERT, UPDATE
            // and SELECT text is then appended in that order, separated by line breaks.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };

            MFCommandBuilder cmdBuilder = new MFCommandBuilder(dt);

            txtSQLText.Text += Environment.NewLine + Environment.NewLine;
            txtSQLText.Text += cmdBuilder.GetDeleteSQL();
            txtSQLText.Text += Environment.NewLine;
            txtSQLText.Text += cmdBuilder.GetInsertSQL();
            txtSQLText.Text += Environment.NewLine;
            txtSQLText.Text += cmdBuilder.GetUpdateSQL();
            txtSQLText.Text += Environment.NewLine;
            txtSQLText.Text += cmdBuilder.GetSelectSQL();
        }
        private void btnWCFGet_Click(object sender, EventArgs e)
        {
            WCFServiceClient client = new WCFServiceClient();
            DataSet ds = client.GetDataSet(txtSQL.Text);
            dgvMain.DataSource = ds.Tables[0];
        }

        private void btnWCFUpdate_Click(object sender, EventArgs e)
        {
            WCFServiceClient client = new WCFServiceClient();

            DataSet dsMain = new DataSet();
            {
                DataTable dtTable = (DataTable)dgvMain.DataSource;
                // Same detach step as the web route. The table must leave its current DataSet
                // before dsMain can take it.
                dtTable.DataSet.Tables.Remove(dtTable);
                dtTable.TableName = "Test";
                dsMain.Tables.Add(dtTable);
            }
            client.UpdataDataSet(dsMain);
            dgvMain.DataSource = dsMain.Tables[0];
        }
        private void btnTest_Click(object sender, EventArgs e)
        {

            

        }
        private void btnStore_Click(object sender, EventArgs e)
        {
           
        }

        private void btnView_Click(object sender, EventArgs e)
        {
          
        }

        private void btnGetWebParam_Click(object sender, EventArgs e)
        {
            HostServiceSoapClient client = new HostServiceSoapClient();
            MFServiceInformatiom info = client.GetServiceInformatiom();
          

            // Builds two parameters for the stored procedure: @Value is input, and @Data is an
            // output of up to 50 characters. The output must stay at index 1, because the result
            // is read back from DataParameters[1].
            MFDataParameter[] objParams = new MFDataParameter[2];
            objParams[0] = new MFDataParameter();
            objParams[0].ParameterName = "@Value";
            // These DbType, ParameterDirection and CommandType values are the web reference's own
            // enums, not the System.Data ones used on the WCF route.
            objParams[0].DbType = CALRIRO.ORMTest.MFWebServiceReference.DbType.String;
            objParams[0].Direction = CALRIRO.ORMTest.MFWebServiceReference.ParameterDirection.Input;
            objParams[0].Size = 50;
            objParams[0].Value = "1234";

            objParams[1] = new MFDataParameter();
            objParams[1].ParameterName = "@Data";
            objParams[1].DbType = CALRIRO.ORMTest.MFWebServiceReference.DbType.String;
            objParams[1].Direction = CALRIRO.ORMTest.MFWebServiceReference.ParameterDirection.Output;
            objParams[1].Size = 50;
            objParams[1].Value = null;

            MFDBResuleDataSetInfo resuleInfo = client.ExecuteSQLDataSet("myTestValue", CALRIRO.ORMTest.MFWebServiceReference.CommandType.StoredProcedure, objParams, 30);

            MessageBox.Show("Return paramter @Data:" + resuleInfo.DataParameters[1].Value.ToString());
            dgvMain.DataSource = resuleInfo.ResultDataSet.Tables[0];

        }

        private void BtnGetWcfParam_Click(object sender, EventArgs e)
        {
            WCFServiceClient client = new WCFServiceClient();

            // Same two-parameter layout as the web route, but the WCF route takes the System.Data
            // enums directly. The output parameter again sits at index 1, where the result is read
            // from.
            CALRIRO.Data.SupplyInterface.MFDataParameter[] objParams = new CALRIRO.Data.SupplyInterface.MFDataParameter[2];
            objParams[0] = new CALRIRO.Data.SupplyInterface.MFDataParameter();
            objParams[0].ParameterName = "@Value";
            objParams[0].DbType = System.Data.DbType.String;
            objParams[0].Direction = System.Data.ParameterDirection.Input;
            objParams[0].Size = 50;
            objParams[0].Value = "1234";

            objParams[1] = new CALRIRO.Data.SupplyInterface.MFDataParameter();
            objParams[1].ParameterName = "@Data";
            objParams[1].DbType = System.Data.DbType.String;
            objParams[1].Direction = System.Data.ParameterDirection.Output;
            objParams[1].Size = 50;
            objParams[1].Value = null;

            CALRIRO.Data.SupplyInterface.MFDBResuleDataSetInfo resuleInfo = client.ExecuteSQLDataSet("myTestValue", System.Data.CommandType.StoredProcedure, objParams, 30);

            MessageBox.Show("Return paramter @Data:" + resuleInfo.DataParameters[1].Value.ToString());
            dgvMain.DataSource = resuleInfo.ResultDataSet.Tables[0];
        }

        private void btnGetWcfParamSQL_Click(object sender, EventArgs e)
        {
            WCFServiceClient client = new WCFServiceClient();
            // Runs plain SQL text with no parameters, and the message shows the Count value from
            // the result.
            CALRIRO.Data.SupplyInterface.MFDBResuleInfo resuleInfo = client.ExecuteSQL("update Test set sName='2' where Guid='059AE094-136B-4F11-9A8E-126F06DF3C8B'", System.Data.CommandType.Text, null, 30);
            MessageBox.Show("Execute successful:" + resuleInfo.Count.ToString());
        }

        private void btnGetWebParamSQL_Click(object sender, EventArgs e)
        {
            HostServiceSoapClient client = new HostServiceSoapClient();
            MFServiceInformatiom info = client.GetServiceInformatiom();
            CALRIRO.ORMTest.MFWebServiceReference.MFDBResuleInfo resuleInfo = client.ExecuteSQL("update Test set sName='2' where Guid='059AE094-136B-4F11-9A8E-126F06DF3C8B'", CALRIRO.ORMTest.MFWebServiceReference.CommandType.Text, null, 30);
             MessageBox.Show("Execute successful:" + resuleInfo.Count.ToString());
        }

        private void tabOrm_Click(object sender, EventArgs e)
        {

        }

        private void BtnORM_Click(object sender, EventArgs e)
        {
            // Runs an update, a delete, an insert and then a full read in turn, so the grid ends
            // up showing the table after all three changes.
            Test objData = Test.FindOne("guid=?", "90d9974c-f24a-4a10-80f0-8ec0fc861419");
            objData.sName = "2010-1-1";
            objData.Update();

            objData = Test.FindOne("guid=?", "4a995c4f-1ca2-48f3-b81b-e84fa5bd8711");
            // The null check lets the handler go on when no row with that guid exists, for example
            // after an earlier run has already deleted it.
            if (objData != null) objData.Delete();

            objData = new Test();
            // A fresh Guid is generated for each insert, so repeated clicks add separate rows that
            // all share the same sID and sName.
            objData.XGuid = Guid.NewGuid();
            objData.sID = "123";
            objData.sName = "da";
            objData.Insert();

            List<Test> objs = Test.FindAll();
            dgvMain.DataSource = objs;
        }

        private void btnSerializer_Click(object sender, EventArgs e)
        {
            Test objData = Test.FindOne("guid=?", "90d9974c-f24a-4a10-80f0-8ec0fc861419");

            MessageBox.Show(MFSerializer.WriteToString<Test>(objData));
        }

        private void BtnDMStoreTest_Click(object sender, EventArgs e)
        {
            // This local manager hides the field of the same name.
            MFDataManager dm = new  MFDataManager();
            IDbCommand cmd = dm.GetCommand(true);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.CommandText = "myTestValue";

            // Parameters are added in a fixed order, @Value and then @Data, because the output is
            // later read by position from Parameters[1].
            IDataParameter p = dm.GetParameter("@Value", System.Data.DbType.String, 50);
            p.Direction = System.Data.ParameterDirection.Input;
            p.Value = "1234";
            cmd.Parameters.Add(p);

            p = dm.GetParameter("@Data", System.Data.DbType.String, 50);
            p.Direction = System.Data.ParameterDirection.Output;
            // The output parameter starts as DBNull.Value and is read back only after
            // ExecuteNonQuery has run the procedure.
            p.Value = DBNull.Value;
            cmd.Parameters.Add(p);
            cmd.Prepare();
               
            cmd.ExecuteNonQuery();

            IDataParameter o = (IDataParameter)cmd.Parameters[1];
            MessageBox.Show(o.Value.ToString());
        }

        private void BtnOrmGetTable_Click(object sender, EventArgs e)
        {
            List<xTest> objs = xTest.FindAll();
            dgvMain.DataSource = objs;
        }

        private void BtnOrmUpdateTable_Click(object sender, EventArgs e)
        {
            Test objData = Test.FindOne("guid=?", "90d9974c-f24a-4a10-80f0-8ec0fc861419");
            objData.sName = "2010-1-1";
            objData.Update();
        }

        private void BtnOrmDeleteTable_Click(object sender, EventArgs e)
        {
            Test objData = Test.FindOne("guid=?", "4a995c4f-1ca2-48f3-b81b-e84fa5bd8711");
            objData.Delete();
        }

        private void BtnOrmInsertTable_Click(object sender, EventArgs e)
        {
            Test objData = new Test();
            objData.XGuid = Guid.NewGuid();
            objData.sID = "123";
            objData.sName = "da";
            objData.Insert();
        }

        private void btnOrmView_Click(object sender, EventArgs e)
        {
            List<vwTest> objs = vwTest.FindAll();
            dgvMain.DataSource = objs;
        }

        private void btnDMGetTable_Click(object sender, EventArgs e)
        {
            dgvMain.DataSource = dm.GetDataSet("select * from test").Tables[0];
        }

        /// <summary>
        /// Like the direct update, this expects the grid to hold a DataTable, here the one loaded
        /// by btnDMGetTable_Click. The name "Test" is passed separately instead of being set on the
        /// table.
        /// </summary>
        private void btnDMUpdateTable_Click(object sender, EventArgs e)
        {
            DataTable dtTable = (DataTable)dgvMain.DataSource;
            dm.UpdateTable(dtTable, "Test");
        }

        private void btnDMClear_Click(object sender, EventArgs e)
        {
            dgvMain.DataSource = null;
        }

        private void btnOrmStore_Click(object sender, EventArgs e)
        {
            // The stored procedure is wrapped as an object: Value is set as input before Execute,
            // and Data is read back afterward.
            myTestValue objStored = new myTestValue();
            objStored.Value = "asdasd";
            objStored.Execute();
            MessageBox.Show("Return Data:" + objStored.Data);
        }

        private void btnOrmStoreDataSet_Click(object sender, EventArgs e)
        {
            myTestValue objStored = new myTestValue();
            objStored.Value = "asdasd";
            // ExecuteDataSet also returns rows, which are reached through
            // ResuleInfo.ResultDataSet. The grid shows its first table.
            objStored.ExecuteDataSet();
            MessageBox.Show("Return Data:" + objStored.Data);
            dgvMain.DataSource = objStored.ResuleInfo.ResultDataSet.Tables[0];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection("SERVER=localhost;DATABASE=webdataopsserver;UID=root;PASSWORD=<password>");
            MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("Select * from CRUser", conn);
            MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            // DataAdapter.Fill opens a closed connection and closes it again afterward, so the
            // connection is closed once the grid is bound.
            adapter.Fill(ds);
            dgvMain.DataSource = ds.Tables[0].DefaultView;

            // The connection must be opened explicitly here, because ExecuteNonQuery, unlike Fill,
            // needs an open connection.
            conn.Open();
            MySql.Data.MySqlClient.MySqlCommand cmd1 = new MySql.Data.MySqlClient.MySqlCommand("Update CRUser SET Guid = ?Guid , sUserID = ?sUserID , sPersonID = ?sPersonID , sPassword = ?sPassword , sUserType = ?sUserType , sCreatorID = ?sCreatorID , sModifierID = ?sModifierID , dCreateDate = ?dCreateDate , sDelete = ?sDelete , dModifyDate = ?dModifyDate , sRemark = ?sRemark  Where Guid = ?Original_Guid", conn);

            // Each parameter name uses the "?" prefix so it matches its placeholder in the UPDATE
            // text. ?Original_Guid is given the same value as ?Guid, so the row keeps its key
            // while its other columns are overwritten.
            cmd1.Parameters.AddWithValue("?Guid", "F0744DBD-AFBB-436F-87CD-6272C5FF8AAC");
            cmd1.Parameters.AddWithValue("?sUserID", "123");
            cmd1.Parameters.AddWithValue("?sPersonID", "123");
            cmd1.Parameters.AddWithValue("?sPassword", "123");
            cmd1.Parameters.AddWithValue("?sUserType", "S");
            cmd1.Parameters.AddWithValue("?sCreatorID", "123");
            cmd1.Parameters.AddWithValue("?sModifierID", "123");
            cmd1.Parameters.AddWithValue("?dCreateDate", "2010-01-01");
            cmd1.Parameters.AddWithValue("?sDelete", "N");
            cmd1.Parameters.AddWithValue("?dModifyDate", "2010-01-01");
            cmd1.Parameters.AddWithValue("?sRemark", "456");
            cmd1.Parameters.AddWithValue("?Original_Guid", "F0744DBD-AFBB-436F-87CD-6272C5FF8AAC");
            cmd1.ExecuteNonQuery();



        }
    }
}
