/*
 * Runs MFDataManager through its parameterless constructor against the seeded MariaDB. Fixed
 * seeded rows are read by their keys, and the update, transaction and error checks work on scratch
 * tables that each test drops at its end. Besides the checks it shares with the SQLite tests, it
 * calls the stored procedure myTestValue both through a raw command and through GetDataSet. It
 * also listens to InfoMessage for a server warning. ProcedureParameters turns MFDataParameter
 * objects into provider parameters with GetParameter and Assign.
 */
using System;
using System.Data;
using System.Linq;
using CALRIRO.Data.Manager;
using CALRIRO.Data.SupplyInterface;
using Xunit;

namespace CALRIRO.Data.MySQL.Tests
{
    // Runs on the MariaDB that scripts/start-mariadb.sh starts, through the DefaultProvider of
    // DataConfig.xml. The seeded rows are only read; changes go to scratch tables of these tests.
    public class MySQLDataManagerTests
    {
        /// <summary>
        /// Key of a seeded Test row whose sID is 3. It is used as text inside SQL and compared as a
        /// Guid when read back.
        /// </summary>
        private const string SeedGuid = "059AE094-136B-4F11-9A8E-126F06DF3C8B";

        private static MFDataManager Create(string table)
        {
            MFDataManager dm = new MFDataManager();
            // Dropping first means a table left behind by an earlier failed run doesn't change the
            // results.
            dm.ExecuteSQL("drop table if exists " + table);
            dm.ExecuteSQL("create table " + table + " (Id int primary key, Name varchar(20))");
            dm.ExecuteSQL("insert into " + table + " values (1, 'a'), (2, 'b'), (3, 'c')");
            return dm;
        }

        private static string Names(MFDataManager dm, string table)
        {
            DataTable dt = dm.GetDataSet("select Name from " + table + " order by Id").Tables[0];
            string result = "";
            foreach (DataRow row in dt.Rows) result += row[0] + ";";
            return result;
        }

        [Fact]
        public void ReadsTheSeededDatabase()
        {
            MFDataManager dm = new MFDataManager();
            // The Guid column comes back as a System.Guid, so it is compared with new Guid rather
            // than with the string.
            DataTable dt = dm.GetDataSet("select * from vwTest where Guid = '" + SeedGuid + "'").Tables[0];
            Assert.Equal(new Guid(SeedGuid), dt.Rows[0]["Guid"]);
            // Setting sName to itself changes no value, yet the expected count is 1 for the one
            // seeded row the key matches.
            Assert.Equal(1, dm.ExecuteSQL("update Test set sName = sName where Guid = '" + SeedGuid + "'"));
            // Counts one seeded CRUser row by its key. Convert.ToInt64 keeps the check independent
            // of the scalar's integer type.
            Assert.Equal(1L, Convert.ToInt64(dm.ExecuteScalar("select count(*) from CRUser where Guid = 'F0744DBD-AFBB-436F-87CD-6272C5FF8AAC'")));
            using (IDataReader reader = dm.GetDataReader("select sID from Test where Guid = '" + SeedGuid + "'"))
            {
                Assert.True(reader.Read());
                // sID is read with GetString, so the seeded value for this key is the text '3'.
                Assert.Equal("3", reader.GetString(0));
            }
        }

        private static void Edit(DataTable dt)
        {
            dt.Rows[0]["Name"] = "changed";
            dt.Rows[1].Delete();
            dt.Rows.Add(4, "added");
        }

        [Fact]
        public void UpdateTableSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("tMyUpd");
            DataTable dt = dm.GetDataSet("select * from tMyUpd order by Id").Tables[0];
            Edit(dt);
            dm.UpdateTable(dt, "tMyUpd");
            Assert.Equal("changed;c;added;", Names(dm, "tMyUpd"));
            // The drop runs only when every assertion passed. A failed run leaves the table for
            // the next Create to drop.
            dm.ExecuteSQL("drop table tMyUpd");
        }

        [Fact]
        public void UpdateTableNewSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("tMyUpdNew");
            DataTable dt = dm.GetDataSet("select * from tMyUpdNew order by Id").Tables[0];
            Edit(dt);
            // Reflection on DataSupply's runtime type reaches UpdateTableNew, which is not called
            // through the manager.
            dm.DataSupply.GetType().GetMethod("UpdateTableNew").Invoke(dm.DataSupply, new object[] { dt, "tMyUpdNew" });
            Assert.Equal("changed;c;added;", Names(dm, "tMyUpdNew"));
            dm.ExecuteSQL("drop table tMyUpdNew");
        }

        [Fact]
        public void TransactionCommitsAndRollsBack()
        {
            MFDataManager dm = Create("tMyTrans");
            IDbTransaction trans = dm.GetTransaction(dm.Connection);
            dm.ExecuteSQL("delete from tMyTrans where Id = 1", CommandType.Text, trans);
            trans.Rollback();
            trans = dm.GetTransaction(dm.Connection);
            dm.ExecuteSQL("delete from tMyTrans where Id = 2", CommandType.Text, trans);
            // a failing statement leaves the caller's transaction open
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("insert into tNoSuchTable values (1)", CommandType.Text, trans));
            trans.Commit();
            dm.Close();
            // Only Id 2's delete was committed, so a and c remain.
            Assert.Equal("a;c;", Names(dm, "tMyTrans"));
            dm.ExecuteSQL("drop table tMyTrans");
        }

        [Fact]
        public void BadSqlThrowsAndRollsBack()
        {
            MFDataManager dm = Create("tMyBad");
            // The second statement of the batch fails, and the delete before it must be undone, so
            // a, b and c all remain.
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("delete from tMyBad; insert into tNoSuchTable values (1)"));
            Assert.Equal("a;b;c;", Names(dm, "tMyBad"));
            dm.ExecuteSQL("drop table tMyBad");
        }

        private static IDataParameter[] ProcedureParameters(MFDataManager dm)
        {
            // As the services build them from the window's MFDataParameters.
            MFDataParameter value = new MFDataParameter { ParameterName = "@Value", DbType = DbType.String, Size = 50, Value = "1234" };
            MFDataParameter data = new MFDataParameter { ParameterName = "@Data", DbType = DbType.String, Size = 50, Direction = ParameterDirection.Output };
            IDataParameter[] result = new IDataParameter[2];
            result[0] = dm.GetParameter(value.ParameterName, value.DbType, value.Size);
            value.Assign(result[0]);
            result[1] = dm.GetParameter(data.ParameterName, data.DbType, data.Size);
            data.Assign(result[1]);
            return result;
        }

        [Fact]
        public void StoredProcedureReturnsItsOutputAndRows()
        {
            MFDataManager dm = new MFDataManager();
            // GetCommand builds the command with these parameters and a timeout of 30 seconds.
            // CommandType is set afterwards so that the command runs as a stored procedure.
            IDbCommand cmd = dm.GetCommand("myTestValue", true, ProcedureParameters(dm), 30);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.ExecuteNonQuery();
            // Parameters[1] is @Data. After ExecuteNonQuery it holds what the procedure wrote,
            // which here is the input 1234.
            Assert.Equal("1234", ((IDataParameter)cmd.Parameters[1]).Value);
            dm.Close();

            // A fresh parameter set is built for the second call through GetDataSet.
            IDataParameter[] parameters = ProcedureParameters(dm);
            DataSet ds = dm.GetDataSet("myTestValue", CommandType.StoredProcedure, parameters);
            Assert.Equal("1234", parameters[1].Value);
            // The procedure also returns rows, and one of them must be the seeded row.
            Assert.Contains(ds.Tables[0].Rows.Cast<DataRow>(), row => row["Guid"].Equals(new Guid(SeedGuid)));
        }

        [Fact]
        public void ServerWarningRaisesInfoMessage()
        {
            MFDataManager dm = new MFDataManager();
            MFDBError error = null;
            // The handler keeps the first DBError of the latest InfoMessage. If none is raised,
            // error stays null and the assertions below throw.
            dm.InfoMessage += (sender, e) => error = e.DBErrors[0];
            // Casting non-numeric text to signed gives MariaDB warning 1292. No exception is
            // expected, only the InfoMessage event.
            dm.ExecuteScalar("select cast('abc' as signed)");
            Assert.Equal(1292, error.Number);
            Assert.Equal("Truncated incorrect INTEGER value: 'abc'", error.Message);
        }
    }
}
