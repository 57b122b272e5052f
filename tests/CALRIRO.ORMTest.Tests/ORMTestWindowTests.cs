/*
 * Runs the ORMTest window's private event handlers by reflection, as button clicks would, together
 * with the service clients and ORM classes those handlers use. It works against the seeded
 * database and the running web and WCF services. Form builds the window, Click invokes a handler
 * by name with a null sender, Get reads a private field, and Grid returns whatever the handler
 * bound to dgvMain. Query and Execute go straight to the database through MFDataManager with
 * positional @p parameters. Before a test changes a row, TestRow snapshots it, and Restore writes
 * the snapshot back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALRIRO.Core;
using CALRIRO.Data.Interface;
using CALRIRO.Data.Manager;
using CALRIRO.Data.ORMapping;
using CALRIRO.ORMTest.MFWcfServiceReference;
using Web = CALRIRO.ORMTest.MFWebServiceReference;
using Xunit;
using Sup = CALRIRO.Data.SupplyInterface;

// The handlers share MFORMappingGlobe's adapter and the seeded rows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALRIRO.ORMTest.Tests
{
    /// <summary>
    /// Drives the ORMTest window's handlers on a form built as Program builds it, against the seeded
    /// MariaDB and the running web and WCF services (test.sh starts them and Xvfb). Handlers that end
    /// in a message box are checked through the same calls without it. Every changed seed row is put
    /// back as it was read.
    /// </summary>
    public class ORMTestWindowTests
    {
        /// <summary>
        /// Keys of three Test seed rows and one CRUser row. Row3 is written in upper-case hex;
        /// because Guids are read as text, Restore writes it back in that same case.
        /// </summary>
        const string Row1 = "90d9974c-f24a-4a10-80f0-8ec0fc861419", Row2 = "4a995c4f-1ca2-48f3-b81b-e84fa5bd8711",
            Row3 = "059AE094-136B-4F11-9A8E-126F06DF3C8B", User = "F0744DBD-AFBB-436F-87CD-6272C5FF8AAC";

        // As Program builds it: without a Windows Forms synchronization context.
        static ORMTest Form()
        {
            // Set before the constructor, because the context is installed when the first control
            // is created. The flag is process-wide, so it stays off for every later form until
            // something sets it again.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            return new ORMTest();
        }

        /// <summary>
        /// Handlers are private instance methods taking (object, EventArgs) and receive a null
        /// sender. An unknown name makes GetMethod return null. An exception thrown inside a
        /// handler surfaces wrapped in TargetInvocationException.
        /// </summary>
        static void Click(ORMTest form, string handler) =>
            typeof(ORMTest).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Reads a designer-generated private field. The cast throws if the field holds another
        /// type.
        /// </summary>
        static T Get<T>(ORMTest form, string field) =>
            (T)typeof(ORMTest).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Depending on the handler, the source is a DataTable, DataView or List, or null after
        /// clearing, so callers cast it to the type they expect.
        /// </summary>
        static object Grid(ORMTest form) => Get<DataGridView>(form, "dgvMain").DataSource;

        // Values go in as @p0, @p1, ...; Guid columns are read as text (concat) so their case is kept.
        static DataTable Query(string sql, params object[] values)
        {
            MFDataManager dm = new MFDataManager();
            return dm.GetDataSet(sql, Parameters(dm, values)).Tables[0];
        }

        static int Execute(string sql, params object[] values)
        {
            MFDataManager dm = new MFDataManager();
            return dm.ExecuteSQL(sql, Parameters(dm, values));
        }

        static IDataParameter[] Parameters(MFDataManager dm, object[] values) =>
            values.Select((v, i) =>
            {
                IDataParameter p = dm.GetParameter("@p" + i, v is DateTime ? DbType.DateTime : DbType.String, 50);
                p.Value = v ?? DBNull.Value;
                return p;
            }).ToArray();

        /// <summary>
        /// concat turns the Guid into text as stored. SingleOrDefault gives null when the row has
        /// been deleted and throws if the key matches more than one row.
        /// </summary>
        static DataRow TestRow(string guid) =>
            Query("select concat(Guid) as Guid, sID, sName, dCreateDate, sCreateID from Test where Guid = @p0", guid).Rows.Cast<DataRow>().SingleOrDefault();

        // Puts a Test row back as read (also its key's case), inserting it if it was deleted.
        static void Restore(DataRow row)
        {
            object[] v = row.ItemArray;
            // The update keys on the snapshot's own Guid in @p0. When it affects no row, as after
            // a delete, the insert recreates the row with the same five values.
            if (Execute("update Test set Guid = @p0, sID = @p1, sName = @p2, dCreateDate = @p3, sCreateID = @p4 where Guid = @p0", v) == 0)
                Execute("insert into Test (Guid, sID, sName, dCreateDate, sCreateID) values (@p0, @p1, @p2, @p3, @p4)", v);
        }

        [Fact]
        public void ProviderListFillsAndChangeSwitchesTheProvider()
        {
            ORMTest form = Form();
            // Load fills cboProvider with the configured providers, in the order the assertion
            // below lists them.
            Click(form, "ORMTest_Load");
            ComboBox providers = Get<ComboBox>(form, "cboProvider");
            Assert.Equal(new[] { "DefaultProvider", "MFWebDataService", "MFWCFDataService" },
                providers.Items.Cast<MFDataServiceConfiguration>().Select(c => c.Name));
            try
            {
                // Index 2 is MFWCFDataService.
                providers.SelectedIndex = 2;
                // btnLoad switches the provider everywhere the assertions look: the tab caption,
                // the form's adapter da and the process-wide MFORMappingGlobe adapter.
                Click(form, "btnLoad_Click");
                Assert.Equal("MFWCFDataService", Get<TabPage>(form, "tbgFirst").Text);
                Assert.Equal("MFWCFDataService", Get<MFDataAdapter>(form, "da").ProviderName);
                Assert.Equal("MFWCFDataService", MFORMappingGlobe.DataAdapter.ProviderName);
                // The direct read now runs through the WCF provider and must still see all three
                // seed rows.
                Click(form, "btnDirectGetData_Click");
                Assert.Equal(3, ((DataTable)Grid(form)).Select("sID in ('1','2','3')").Length);
            }
            finally
            {
                // The global adapter outlives this form, so it is switched back for the tests that
                // follow.
                MFORMappingGlobe.DataAdapter.ReLoadProvider("DefaultProvider");
            }
        }

        [Fact]
        public void ServiceButtonsFinishClickAfterClickInTheWindowProgramRuns()
        {
            // Program's own Main, with its message loop on a thread of its own; each click runs on that thread.
            // Form() turns the Windows Forms context off for this process: back to a new process's default.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            // The assembly's entry point is Program's Main. Invoking it runs the message loop on
            // this thread, which blocks until the form closes.
            Thread loop = new Thread(() => typeof(ORMTest).Assembly.EntryPoint.Invoke(null, null));
            // Windows Forms needs its UI thread in a single-threaded apartment.
            loop.SetApartmentState(ApartmentState.STA);
            loop.Start();
            ORMTest form;
            // Form.Invoke needs a window handle, so the test polls until Main's form exists and
            // its handle is created.
            while ((form = Application.OpenForms.OfType<ORMTest>().FirstOrDefault()) == null || !form.IsHandleCreated)
                Thread.Sleep(100);
            try
            {
                // The provider switch runs on the UI thread, like a real click.
                form.Invoke((Action)(() =>
                {
                    Get<ComboBox>(form, "cboProvider").SelectedIndex = 2;
                    Click(form, "btnLoad_Click");
                }));
                // A call that hangs ends in a TimeoutException after a minute.
                for (int i = 0; i < 100; i++)
                    foreach (string handler in new[] { "btnWebGetTable_Click", "btnWCFGet_Click", "BtnOrmGetTable_Click" })
                        form.Invoke((Action)(() => Click(form, handler)));
                // BtnOrmGetTable_Click is the last handler run in each round, so the grid must end
                // up holding a List<xTest>.
                Assert.IsType<List<xTest>>(form.Invoke((Func<object>)(() => Grid(form))));
            }
            finally
            {
                MFORMappingGlobe.DataAdapter.ReLoadProvider("DefaultProvider");
                // Closing the form ends Main's message loop, so the entry-point call returns and
                // Join completes.
                form.Invoke((Action)form.Close);
                loop.Join();
            }
        }

        [Theory]
        [InlineData("btnDirectGetData_Click", "btnDirectUpdate_Click")]
        [InlineData("btnWebGetTable_Click", "btnWebUpdate_Click")]
        [InlineData("btnWCFGet_Click", "btnWCFUpdate_Click")]
        [InlineData("btnDMGetTable_Click", "btnDMUpdateTable_Click")]
        public void GetTableFillsTheGridAndUpdateTableSavesAnEditedCell(string getTable, string updateTable)
        {
            // The snapshot is taken before any handler runs, so the finally block can write Row3
            // back.
            DataRow seed = TestRow(Row3);
            ORMTest form = Form();
            try
            {
                // Each InlineData case pairs a handler that loads the Test table into the grid
                // with the handler that saves it.
                Click(form, getTable);
                DataTable grid = (DataTable)Grid(form);
                Assert.Equal(3, grid.Select("sID in ('1','2','3')").Length);
                // The new sName is the save handler's own name, so each case leaves a distinct
                // value to look for.
                grid.Rows.Cast<DataRow>().Single(r => r["sID"].Equals("3"))["sName"] = updateTable;
                Click(form, updateTable);
                // Read back straight from the database, not from the grid.
                Assert.Equal(updateTable, TestRow(Row3)["sName"]);
            }
            finally
            {
                Restore(seed);
            }
            // Runs after the restore. Clearing must leave the grid with no data source.
            Click(form, "btnClear_Click");
            Assert.Null(Grid(form));
        }

        [Fact]
        public void StoredProcedureButtonsShowTheOutputAndRowsAndSqlButtonsTheCount()
        {
            // GetParamDataSet (web): the handler's calls
            Web.HostServiceSoapClient web = new Web.HostServiceSoapClient();
            // These are the proxy's own copies of the parameter, DbType and direction types, not
            // System.Data's. The output parameter is second.
            Web.MFDataParameter[] webParams = {
                new Web.MFDataParameter { ParameterName = "@Value", DbType = Web.DbType.String, Direction = Web.ParameterDirection.Input, Size = 50, Value = "1234" },
                new Web.MFDataParameter { ParameterName = "@Data", DbType = Web.DbType.String, Direction = Web.ParameterDirection.Output, Size = 50 } };
            Web.MFDBResuleDataSetInfo webInfo = web.ExecuteSQLDataSet("myTestValue", Web.CommandType.StoredProcedure, webParams, 30);
            // The output is read by position [1], the order the array was built in.
            Assert.Equal("1234", webInfo.DataParameters[1].Value.ToString());
            Assert.True(webInfo.ResultDataSet.Tables[0].Rows.Count >= 3);

            // GetWcfParamDataSet (WCF)
            WCFServiceClient wcf = new WCFServiceClient();
            Sup.MFDataParameter[] wcfParams = {
                new Sup.MFDataParameter { ParameterName = "@Value", DbType = DbType.String, Direction = ParameterDirection.Input, Size = 50, Value = "1234" },
                new Sup.MFDataParameter { ParameterName = "@Data", DbType = DbType.String, Direction = ParameterDirection.Output, Size = 50 } };
            Sup.MFDBResuleDataSetInfo wcfInfo = wcf.ExecuteSQLDataSet("myTestValue", CommandType.StoredProcedure, wcfParams, 30);
            Assert.Equal("1234", wcfInfo.DataParameters[1].Value.ToString());
            Assert.True(wcfInfo.ResultDataSet.Tables[0].Rows.Count >= 3);

            // StoreTest (DataManager): the output is the second parameter
            MFDataManager dm = new MFDataManager();
            IDbCommand cmd = dm.GetCommand(true);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "myTestValue";
            IDataParameter p = dm.GetParameter("@Value", DbType.String, 50);
            p.Value = "1234";
            cmd.Parameters.Add(p);
            p = dm.GetParameter("@Data", DbType.String, 50);
            p.Direction = ParameterDirection.Output;
            // The output parameter starts as DBNull with size 50. After ExecuteNonQuery the
            // procedure's value is read from the same parameter object.
            p.Value = DBNull.Value;
            cmd.Parameters.Add(p);
            cmd.Prepare();
            cmd.ExecuteNonQuery();
            Assert.Equal("1234", ((IDataParameter)cmd.Parameters[1]).Value.ToString());

            // StoreTest-Param and StoreTest-DataSet (ORM)
            myTestValue stored = new myTestValue { Value = "asdasd" };
            Assert.True(stored.Execute());
            Assert.Equal("asdasd", stored.Data);
            stored = new myTestValue { Value = "asdasd" };
            Assert.True(stored.ExecuteDataSet());
            Assert.Equal("asdasd", stored.Data);
            Assert.True(stored.ResuleInfo.ResultDataSet.Tables[0].Rows.Count >= 3);

            // GetParamSQL (web) and GetWcfParamSQL (WCF) count the updated row
            DataRow seed = TestRow(Row3);
            try
            {
                string sql = "update Test set sName='2' where Guid='059AE094-136B-4F11-9A8E-126F06DF3C8B'";
                // One row matches, so Count is 1. Restore in between puts the seed value back, so
                // the WCF update also starts from the seed row.
                Assert.Equal(1, web.ExecuteSQL(sql, Web.CommandType.Text, null, 30).Count);
                Restore(seed);
                Assert.Equal(1, wcf.ExecuteSQL(sql, CommandType.Text, null, 30).Count);
            }
            finally
            {
                Restore(seed);
            }
        }

        [Fact]
        public void SqlObjectTestWritesTheStatements()
        {
            ORMTest form = Form();
            // btnSQL writes the generated statements into txtSQLText, one per line. Only each
            // line's first word, lower-cased, is compared, in order.
            Click(form, "btnSQL_Click");
            string[] lines = Get<TextBox>(form, "txtSQLText").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "select", "select", "delete", "insert", "update", "select" },
                lines.Select(l => l.Split(' ')[0].ToLowerInvariant()));
        }

        [Fact]
        public void OrmButtonsFindUpdateDeleteAndInsertTestRows()
        {
            // Both seed rows and the table's row count are captured before BtnORM changes them.
            DataRow seed1 = TestRow(Row1), seed2 = TestRow(Row2);
            int count = Query("select Guid from Test").Rows.Count;
            ORMTest form = Form();
            try
            {
                // After this handler, Row1's sName is "2010-1-1", Row2 is gone and a row with sID
                // "123" and sName "da" exists. The list still has the starting count, consistent
                // with one delete plus one insert.
                Click(form, "BtnORM_Click");
                List<Test> rows = (List<Test>)Grid(form);
                Assert.Equal(count, rows.Count);
                Assert.Equal("2010-1-1", TestRow(Row1)["sName"]);
                Assert.Null(TestRow(Row2));
                Assert.Contains(rows, r => r.sID == "123" && r.sName == "da");

                Click(form, "BtnOrmGetTable_Click");
                Assert.Equal(count, ((List<xTest>)Grid(form)).Count);
                Click(form, "btnOrmView_Click");
                Assert.Contains((List<vwTest>)Grid(form), r => r.XGuid == new Guid(Row1) && r.sName == "2010-1-1");
            }
            finally
            {
                Restore(seed1);
                Restore(seed2);
                // The inserted row's key is not known here, so it is removed by its sID and sName.
                Execute("delete from Test where sID = '123' and sName = 'da'");
            }
        }

        [Fact]
        public void SerializerWritesTheRowAsXml()
        {
            // The "?" in the condition is filled with Row1. The serializer must write the row's
            // XGuid and sName as elements.
            string xml = MFSerializer.WriteToString<Test>(Test.FindOne("guid=?", Row1));
            Assert.Contains("<XGuid>" + Row1 + "</XGuid>", xml);
            Assert.Contains("<sName>OK</sName>", xml);
        }

        [Fact]
        public void Button1ReadsCRUserAndUpdatesItsRow()
        {
            // The columns are in the same order as the restore's @p0 to @p10, so the snapshot's
            // ItemArray binds by position.
            string columns = "concat(Guid) as Guid, sUserID, sPersonID, sPassword, sUserType, sCreatorID, sModifierID, dCreateDate, sDelete, dModifyDate, sRemark";
            object[] seed = Query("select " + columns + " from CRUser where Guid = @p0", User).Rows[0].ItemArray;
            ORMTest form = Form();
            try
            {
                Click(form, "button1_Click");
                Assert.Equal(1, ((DataView)Grid(form)).Count);
                DataRow row = Query("select " + columns + " from CRUser where Guid = @p0", User).Rows[0];
                // button1 must leave sUserID "123" and sRemark "456" on the CRUser row.
                Assert.Equal(new object[] { "123", "456" }, new[] { row["sUserID"], row["sRemark"] });
            }
            finally
            {
                Execute("update CRUser set Guid = @p0, sUserID = @p1, sPersonID = @p2, sPassword = @p3, sUserType = @p4, sCreatorID = @p5, " +
                    "sModifierID = @p6, dCreateDate = @p7, sDelete = @p8, dModifyDate = @p9, sRemark = @p10 where Guid = @p0", seed);
            }
        }
    }
}
