/*
 * Tests the ORM layer: MFDataAdapter, the active-record and stored-procedure base classes,
 * MFActiveRecordReflect, MFSQLSelect and MFDataTransfer. Each theory runs once per name in
 * Providers, reloading that provider on a new adapter or on the shared
 * MFORMappingGlobe.DataAdapter before it queries. Parameters builds string parameters named @p0,
 * @p1 and so on in argument order, matching the placeholders in the SQL. Rows that a test inserts
 * are deleted in a finally block, so the seeded rows keep their values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALRIRO.Data.SupplyInterface;
using Xunit;

// The records find and save through the one shared MFORMappingGlobe.DataAdapter.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALRIRO.Data.ORMapping.Tests
{
    /// <summary>
    /// Through each provider of ServiceConfig.xml, against the running web and WCF services and the
    /// seeded MariaDB. Rows a test adds it deletes; seeded rows are only read.
    /// </summary>
    public class ORMappingTests
    {
        /// <summary>
        /// Key of the seeded Test row whose sID is 1.
        /// </summary>
        private static readonly Guid SeedGuid = new Guid("90d9974c-f24a-4a10-80f0-8ec0fc861419");

        /// <summary>
        /// Each name is passed to ReLoadProvider, so each one must name an entry of the service
        /// configuration.
        /// </summary>
        public static readonly TheoryData<string> Providers = new TheoryData<string> { "MFWebDataService", "MFWCFDataService" };

        /// <summary>
        /// Returns a new adapter switched to the given provider. The assertion stops the test at
        /// once if ReLoadProvider reports false.
        /// </summary>
        private static MFDataAdapter Adapter(string provider)
        {
            MFDataAdapter da = new MFDataAdapter();
            Assert.True(da.ReLoadProvider(provider));
            return da;
        }

        private static MFDataParameters Parameters(params object[] values)
        {
            MFDataParameters parameters = new MFDataParameters();
            for (int i = 0; i < values.Length; i++)
                parameters.Add(new MFDataParameter { ParameterName = "@p" + i, DbType = DbType.String, Size = 50, Value = values[i] });
            return parameters;
        }

        [Theory, MemberData(nameof(Providers))]
        public void GetDataSetReturnsRows(string provider)
        {
            DataTable table = Adapter(provider).GetDataSet("select * from Test").Tables[0];
            // The row's Guid value goes to SeedGuid.Equals, so it must come back as a Guid value
            // and not as text.
            Assert.Contains(table.Rows.Cast<DataRow>(), row => SeedGuid.Equals(row["Guid"]) && "1".Equals(row["sID"]));
        }

        [Theory, MemberData(nameof(Providers))]
        public void SaveDataTableSavesAChangedRowAndExecuteSQLCountsRows(string provider)
        {
            MFDataAdapter da = Adapter(provider);
            string guid = Guid.NewGuid().ToString();
            // With parameters, ExecuteSQL returns a result whose Count is the number of affected
            // rows. The insert must touch exactly one row.
            Assert.Equal(1, da.ExecuteSQL("insert into Test (Guid, sID, sName) values (@p0, @p1, @p2)", CommandType.Text, Parameters(guid, "orm", "before"), 30).Count);
            try
            {
                DataSet loaded = da.ExecuteSQLDataSet("select * from Test where Guid = @p0", CommandType.Text, Parameters(guid), 30).ResultDataSet;
                DataTable table = loaded.Tables[0];
                // The query's table is renamed to Test, because SaveDataTable saves to the table
                // its TableName names. Renaming it to NoSuchTable below makes the save fail.
                table.TableName = "Test";
                table.Rows[0]["sName"] = "after";
                Assert.Equal(1, da.SaveDataTable(table));
                // After the save, the DataSet still holds this same DataTable object and not a
                // replacement.
                Assert.Same(table, loaded.Tables["Test"]);
                // a failed save keeps the row's change
                table.Rows[0]["sName"] = "again";
                table.TableName = "NoSuchTable";
                // Saving under a table that doesn't exist returns -1 instead of throwing.
                Assert.Equal(-1, da.SaveDataTable(table));
                Assert.Equal(DataRowState.Modified, table.Rows[0].RowState);

                MFDBResuleDataSetInfo saved = da.ExecuteSQLDataSet("select sName from Test where Guid = @p0", CommandType.Text, Parameters(guid), 30);
                // Reading back gives 'after', so the failed save of 'again' wrote nothing.
                Assert.Equal("after", saved.ResultDataSet.Tables[0].Rows[0]["sName"]);
                // without parameters: the result comes back with none
                Assert.Equal(0, da.ExecuteSQL("delete from Test where 1 = 0"));
            }
            finally
            {
                // The cleanup asserts one deleted row, so a lost insert also shows up here.
                Assert.Equal(1, da.ExecuteSQL("delete from Test where Guid = @p0", CommandType.Text, Parameters(guid), 30).Count);
            }
        }

        [Theory, MemberData(nameof(Providers))]
        public void ExecuteSQLDataSetReturnsProcedureRowsAndOutput(string provider)
        {
            // Parameters gives @p0 and @p1, which are renamed here to the procedure's @Value and
            // @Data. @Data starts as null and is marked Output.
            MFDataParameters parameters = Parameters("1234", null);
            parameters[0].ParameterName = "@Value";
            parameters[1].ParameterName = "@Data";
            parameters[1].Direction = ParameterDirection.Output;
            MFDBResuleDataSetInfo info = Adapter(provider).ExecuteSQLDataSet("myTestValue", CommandType.StoredProcedure, parameters, 30);
            Assert.True(info.IsSuccess, info.Message);
            // Output values come back in the result's DataParameters, looked up by parameter name.
            Assert.Equal("1234", info.DataParameters["@Data"].Value);
            Assert.NotEmpty(info.ResultDataSet.Tables[0].Rows);
        }

        [Theory, MemberData(nameof(Providers))]
        public void ActiveRecordFindsInsertsUpdatesAndDeletes(string provider)
        {
            // Active records go through the shared MFORMappingGlobe.DataAdapter, so that adapter
            // is switched to this provider first.
            Assert.True(MFORMappingGlobe.DataAdapter.ReLoadProvider(provider));
            Assert.Equal("1", Test.FindByPrimaryKey(SeedGuid).sID);
            // Each ? in the condition is filled, in order, from the arguments that follow it.
            Assert.Equal(SeedGuid, Test.FindOne("sID = ?", "1").XGuid);
            // The apostrophe in it's must be quoted in the generated SQL. No row matches, so
            // FindOne returns null.
            Assert.Null(Test.FindOne("sID = ? And sName = ?", "1", "it's not"));
            Assert.NotEmpty(vwTest.FindAll());

            List<Test> all = Test.FindAll();
            // Both lists must hold the same rows, and each sID must sort at or after the next one
            // under an ordinal case-insensitive comparison.
            List<Test> ordered = Test.FindAllOrderBy("sID desc");
            Assert.Equal(all.Count, ordered.Count);
            for (int i = 1; i < ordered.Count; i++)
                Assert.True(string.Compare(ordered[i - 1].sID, ordered[i].sID, StringComparison.OrdinalIgnoreCase) >= 0);

            // A new Guid keeps the inserted row apart from the seeded rows.
            Test record = new Test { XGuid = Guid.NewGuid(), sID = "orm", sName = "inserted" };
            record.Insert();
            try
            {
                Assert.Equal("inserted", Test.FindByPrimaryKey(record.XGuid).sName);
                record.sName = "updated";
                record.Update();
                Assert.Equal("updated", Test.FindAll("Guid = ?", record.XGuid.ToString())[0].sName);
            }
            finally
            {
                // Delete runs in finally, so the row is removed even when an assertion fails.
                record.Delete();
            }
            Assert.Null(Test.FindByPrimaryKey(record.XGuid));
            // After Delete, the record's State is Detached.
            Assert.Equal(MFORMappingState.Detached, record.State);
        }

        [Theory, MemberData(nameof(Providers))]
        public void StoredRecordRunsTheProcedure(string provider)
        {
            Assert.True(MFORMappingGlobe.DataAdapter.ReLoadProvider(provider));
            // Value is the input. After Execute, the output property Data holds what the procedure
            // wrote, here the same text.
            myTestValue stored = new myTestValue { Value = "asdasd" };
            Assert.True(stored.Execute());
            Assert.Equal("asdasd", stored.Data);

            stored = new myTestValue { Value = "qwe" };
            // ExecuteDataSet also fills ResuleInfo with the rows the procedure returns.
            Assert.True(stored.ExecuteDataSet());
            Assert.Equal("qwe", stored.Data);
            Assert.NotEmpty(stored.ResuleInfo.ResultDataSet.Tables[0].Rows);
        }

        [Fact]
        public void ServiceConfigurationSkipsCommentsAndEntriesWithoutName()
        {
            string path = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(path, "<ServiceConfig><!-- services --><Provider><SupplyClass>A</SupplyClass></Provider>"
                + "<Provider Name=\"DefaultProvider\"><SupplyClass>B</SupplyClass></Provider></ServiceConfig>");
            // The entry without a Name and the comment node must both be passed over, leaving the
            // DefaultProvider entry with SupplyClass B.
            Assert.Equal("B", new MFDataServiceConfigurations(path).GetDefaultProvider().SupplyClass);
        }

        /// <summary>A data service that lives in another dll than the ORM: this test dll.</summary>
        public class OtherDllDataService : IDataService
        {
            public bool Init() => true;
            public bool Init(string connectString) => true;
            public string GetParameterKey() => "@";
            public string GetOriginalKey() => "Original_";
            public DataSet GetDataSet(string sql) => null;
            public int SaveDataTable(DataTable dataTable) => 0;
            public int ExecuteSQL(string sql) => 0;
            public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut) => null;
            public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut) => null;
        }

        [Fact]
        public void DataServiceIsCreatedFromTheDllItsEntryNames()
        {
            MFDataAdapter da = new MFDataAdapter();
            // SupplyClass and SupplyDllRealPath are set by hand to this type's full name and to
            // the test assembly's location, so CreateDataService has to load the type from that
            // dll.
            da.SupplyClass = typeof(OtherDllDataService).FullName;
            da.SupplyDllRealPath = typeof(OtherDllDataService).Assembly.Location;
            Assert.Equal(typeof(OtherDllDataService).FullName, da.CreateDataService().GetType().FullName);
        }

        [Fact]
        public void ReflectFindsThroughTheBaseClass()
        {
            // GetPrimaryKey gives the column name Guid from FieldName, not the property name
            // XGuid.
            Assert.Equal("Guid", MFActiveRecordReflect.GetPrimaryKey(typeof(Test)));
            Test found = (Test)MFActiveRecordReflect.FindByPrimaryKeyOne(typeof(Test), SeedGuid);
            Assert.Equal("1", found.sID);
            Assert.Equal("1", ((Test)MFActiveRecordReflect.FindOne(typeof(Test), "Guid = ?", SeedGuid.ToString())).sID);
            IList list = MFActiveRecordReflect.FindList(typeof(Test), "sID = ?", "sID", "1");
            Assert.Equal(SeedGuid, ((Test)list[0]).XGuid);
            // A null condition still returns rows.
            Assert.NotEmpty(MFActiveRecordReflect.FindList(typeof(Test), null, "sID"));
        }

        [Fact]
        public void SQLSelectWritesTheStatements()
        {
            MFSQLSelect select = new MFSQLSelect();
            select.Column.Add("sID");
            select.Column.Add("sName");
            select.Where.Add("sID", 0);
            select.Where.Add("sName", "O'K");
            select.TableName = "Test";
            // Where entries are written as name = value and joined by And. A number goes unquoted,
            // and a string is quoted with its apostrophe doubled, so O'K becomes 'O''K'.
            Assert.Equal("Select sID , sName From Test Where sID = 0 And sName = 'O''K'", select.CreateSQL());
            // Each ? is replaced in order: the string a'b becomes 'a''b', and the decimal 1.5m is
            // written as 1.5 without quotes.
            Assert.Equal("select * from Test where guid='a''b' and sID=1.5",
                MFSQLSelect.GetSQLSelect("select * from Test where guid=? and sID=?", "a'b", 1.5m));
        }

        [Fact]
        public void GetRelationInfoFindsMasterAndDetailOrThrows()
        {
            // The name lines finds the relation declared as Lines, so the lookup ignores case.
            MFDataRelationAttInfo info = MFDataTransfer.GetRelationInfo(typeof(Master), "lines");
            Assert.True(info.IsSuccess);
            Assert.Equal("Details", info.MasterPropertyName);
            Assert.Equal("Owner", info.DetailPropertyName);
            // Assert.Throws matches only the exact type, so an unknown relation name must throw
            // System.Exception itself and not a subclass.
            Assert.Throws<Exception>(() => MFDataTransfer.GetRelationInfo(typeof(Master), "Other"));
        }
    }
}
