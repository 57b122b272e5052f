/*
 * Exercises MFDataManager against the provider entry named SQLite. Each test rebuilds its own
 * three-row table through Create, so tests share no rows. The checks cover ExecuteSQL row counts,
 * GetDataSet, ExecuteScalar, GetDataReader, parameters, UpdateTable and the supply's
 * UpdateTableNew, transactions, rollback on a failing batch, serialization of MFDataBaseInfo,
 * configuration parsing, and the errors for an unknown provider or dll. Names reads the table back
 * in Id order and joins the Name column with semicolons, so each expected string lists the
 * remaining rows in key order.
 */
using System;
using System.Data;
using CALRIRO.Data.Manager;
using Xunit;

namespace CALRIRO.Data.Manager.Tests
{
    public class SQLiteDataManagerTests
    {
        /// <summary>
        /// Drops and recreates the named table, then seeds Ids 1, 2 and 3 with the names a, b and
        /// c. The name is concatenated into the SQL, so callers pass fixed identifiers.
        /// </summary>
        private static MFDataManager Create(string table)
        {
            MFDataManager dm = new MFDataManager("SQLite", true);
            dm.ExecuteSQL("drop table if exists " + table);
            dm.ExecuteSQL("create table " + table + " (Id integer primary key, Name varchar(20))");
            dm.ExecuteSQL("insert into " + table + " values (1, 'a'), (2, 'b'), (3, 'c')");
            return dm;
        }

        [Fact]
        public void ReadsExecutesScalarsAndReaders()
        {
            MFDataManager dm = Create("tRead");
            // Only Ids 2 and 3 match Id > 1, so ExecuteSQL must return an affected count of 2.
            Assert.Equal(2, dm.ExecuteSQL("update tRead set Name = 'x' where Id > 1"));
            DataTable dt = dm.GetDataSet("select * from tRead order by Id").Tables[0];
            Assert.Equal(new object[] { "a", "x", "x" }, new object[] { dt.Rows[0][1], dt.Rows[1][1], dt.Rows[2][1] });
            // Convert.ToInt64 lets the comparison with 3L hold whatever integer type the scalar
            // comes back as.
            Assert.Equal(3L, Convert.ToInt64(dm.ExecuteScalar("select count(*) from tRead")));
            // The using block disposes the reader before the test ends.
            using (IDataReader reader = dm.GetDataReader("select Name from tRead where Id = 1"))
            {
                Assert.True(reader.Read());
                Assert.Equal("a", reader.GetString(0));
            }
        }

        [Fact]
        public void ParametersReachTheCommand()
        {
            MFDataManager dm = Create("tParam");
            // The name @Id matches the placeholder in the query below, and the value is set after
            // GetParameter creates the parameter.
            IDataParameter p = dm.GetParameter("@Id", DbType.Int32);
            p.Value = 2;
            Assert.Equal("b", dm.GetDataSet("select Name from tParam where Id = @Id", new IDataParameter[] { p }).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Leaves one row in each state: Id 1 modified, Id 2 deleted and Id 4 added. A correct save
        /// therefore reads back as 'changed;c;added;'.
        /// </summary>
        private static void Edit(DataTable dt)
        {
            dt.Rows[0]["Name"] = "changed";
            dt.Rows[1].Delete();
            dt.Rows.Add(4, "added");
        }

        /// <summary>
        /// Seeded names a, b and c give 'a;b;c;'. An empty table gives an empty string.
        /// </summary>
        private static string Names(MFDataManager dm, string table)
        {
            DataTable dt = dm.GetDataSet("select Name from " + table + " order by Id").Tables[0];
            string result = "";
            foreach (DataRow row in dt.Rows) result += row[0] + ";";
            return result;
        }

        [Fact]
        public void UpdateTableSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("tUpd");
            DataTable dt = dm.GetDataSet("select * from tUpd order by Id").Tables[0];
            Edit(dt);
            dm.UpdateTable(dt, "tUpd");
            Assert.Equal("changed;c;added;", Names(dm, "tUpd"));
            // After the save the row changes must be accepted, so the edited first row reads as
            // Unchanged.
            Assert.Equal(DataRowState.Unchanged, dt.Rows[0].RowState);
        }

        [Fact]
        public void UpdateTableNewSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("tUpdNew");
            DataTable dt = dm.GetDataSet("select * from tUpdNew order by Id").Tables[0];
            Edit(dt);
            // UpdateTableNew is found by reflection on the runtime type of DataSupply. GetMethod
            // returns null if that type has no public method of that name, and the Invoke call
            // then throws.
            dm.DataSupply.GetType().GetMethod("UpdateTableNew").Invoke(dm.DataSupply, new object[] { dt, "tUpdNew" });
            Assert.Equal("changed;c;added;", Names(dm, "tUpdNew"));
        }

        [Fact]
        public void TransactionCommitsAndRollsBack()
        {
            MFDataManager dm = Create("tTrans");
            // The transaction is begun on the manager's own connection, so the ExecuteSQL calls
            // that pass trans run inside it.
            IDbTransaction trans = dm.GetTransaction(dm.Connection);
            dm.ExecuteSQL("delete from tTrans where Id = 1", CommandType.Text, trans);
            // The rollback restores Id 1, so the second transaction's delete of Id 2 is the only
            // change kept.
            trans.Rollback();
            trans = dm.GetTransaction(dm.Connection);
            dm.ExecuteSQL("delete from tTrans where Id = 2", CommandType.Text, trans);
            // a failing statement leaves the caller's transaction open
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("insert into tNoSuchTable values (1)", CommandType.Text, trans));
            // Commit after the failed insert must still keep the delete of Id 2, which leaves a
            // and c.
            trans.Commit();
            // Names runs after Close, so the manager must still be able to query once its
            // connection is closed.
            dm.Close();
            Assert.Equal("a;c;", Names(dm, "tTrans"));
        }

        [Fact]
        public void BadSqlThrowsAndRollsBack()
        {
            MFDataManager dm = Create("tBad");
            // Both statements go in one ExecuteSQL call. The second one fails, and the delete from
            // the first must not survive, so all three rows remain.
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("delete from tBad; insert into tNoSuchTable values (1)"));
            Assert.Equal("a;b;c;", Names(dm, "tBad"));
        }

        [Fact]
        public void DataBaseInfoKeepsItsValuesThroughADataContractSerializer()
        {
            CALRIRO.Data.SupplyInterface.MFDataBaseInfo info = new MFDataManager("SQLite", true).GetDataBaseInfo();
            info.DataBaseName = "CALRIRO";
            info.DataBaseList.Add("main");
            // The object is written to a memory stream, rewound to position 0 and read back. The
            // copy therefore holds only what passed through the serializer, so each compared
            // member must be part of the data contract.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(info.GetType());
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            serializer.WriteObject(stream, info);
            stream.Position = 0;
            CALRIRO.Data.SupplyInterface.MFDataBaseInfo copy = (CALRIRO.Data.SupplyInterface.MFDataBaseInfo)serializer.ReadObject(stream);
            Assert.Equal(new object[] { info.DataBaseType, "SQLite", "2008", "CALRIRO", "main" },
                new object[] { copy.DataBaseType, copy.DataBaseTypeName, copy.DataBaseVersion, copy.DataBaseName, copy.DataBaseList[0] });
        }

        [Fact]
        public void ConfigurationSkipsCommentsAndEntriesWithoutName()
        {
            string path = System.IO.Path.GetTempFileName();
            // The first Provider has no Name attribute and a comment node sits among the
            // providers. GetDefaultProvider must pass over both and return the entry named
            // DefaultProvider, whose SupplyClass is B.
            System.IO.File.WriteAllText(path, "<DataConfig><!-- providers --><Provider><SupplyClass>A</SupplyClass></Provider>"
                + "<Provider Name=\"DefaultProvider\"><SupplyClass>B</SupplyClass></Provider></DataConfig>");
            MFXmlConfigurations configurations = new MFXmlConfigurations(path);
            Assert.Equal("B", configurations.GetDefaultProvider().SupplyClass);
        }

        [Fact]
        public void MissingProviderOrDllThrowsItsText()
        {
            // An unknown provider name fails in the constructor with this exact message text.
            Exception e = Assert.ThrowsAny<Exception>(() => new MFDataManager("NoSuchProvider", true));
            Assert.Equal("ProvideName 默认配置不存在", e.Message);
            // A dll path that doesn't exist on disk fails with 'Not found:' followed by that path.
            e = Assert.ThrowsAny<Exception>(() => new MFDataManager("Data Source=x.db", "/nowhere/None.dll", "None"));
            Assert.Equal("Not found:/nowhere/None.dll", e.Message);
        }
    }
}
