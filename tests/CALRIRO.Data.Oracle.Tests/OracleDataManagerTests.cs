/*
 * Runs the MFDataManager checks against the provider entry named Oracle, using :name parameters
 * and casting the supply to MFOracleDataSupply for UpdateTableNew. Create rebuilds a three-row
 * table for each test. Edit leaves one changed, one deleted and one added row, and Names reads the
 * Name column back in Id order, joined by semicolons. The transaction test also begins and commits
 * a transaction on a second connection that the manager creates closed.
 */
using System;
using System.Data;
using CALRIRO.Data.Manager;
using Xunit;

namespace CALRIRO.Data.Oracle.Tests
{
    public class OracleDataManagerTests
    {
        private static MFDataManager Create(string table)
        {
            MFDataManager dm = new MFDataManager("Oracle", true);
            dm.ExecuteSQL("drop table if exists " + table);
            dm.ExecuteSQL("create table " + table + " (Id integer primary key, Name varchar(20))");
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

        private static void Edit(DataTable dt)
        {
            dt.Rows[0]["Name"] = "changed";
            dt.Rows[1].Delete();
            dt.Rows.Add(4, "added");
        }

        [Fact]
        public void ReadsExecutesScalarsAndReaders()
        {
            MFDataManager dm = Create("oRead");
            Assert.Equal(2, dm.ExecuteSQL("update oRead set Name = 'x' where Id > 1"));
            // The parameter is named :Id to match the placeholder in the query. With the value 1,
            // the query returns a.
            IDataParameter p = dm.GetParameter(":Id", DbType.Int32);
            p.Value = 1;
            Assert.Equal("a", dm.GetDataSet("select Name from oRead where Id = :Id", new IDataParameter[] { p }).Tables[0].Rows[0][0]);
            // The update to x on Ids 2 and 3 shows here, giving a;x;x;.
            Assert.Equal("a;x;x;", Names(dm, "oRead"));
            Assert.Equal(3L, Convert.ToInt64(dm.ExecuteScalar("select count(*) from oRead")));
            // Id 3 was updated above, so its name reads x.
            using (IDataReader reader = dm.GetDataReader("select Name from oRead where Id = 3"))
            {
                Assert.True(reader.Read());
                Assert.Equal("x", reader.GetString(0));
            }
        }

        [Fact]
        public void UpdateTableSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("oUpd");
            DataTable dt = dm.GetDataSet("select * from oUpd order by Id").Tables[0];
            Edit(dt);
            // A correct save of the three edits leaves changed, c and added, in Id order.
            dm.UpdateTable(dt, "oUpd");
            Assert.Equal("changed;c;added;", Names(dm, "oUpd"));
        }

        [Fact]
        public void UpdateTableNewSavesAddedChangedAndDeletedRows()
        {
            MFDataManager dm = Create("oUpdNew");
            DataTable dt = dm.GetDataSet("select * from oUpdNew order by Id").Tables[0];
            Edit(dt);
            ((MFOracleDataSupply)dm.DataSupply).UpdateTableNew(dt, "oUpdNew");
            Assert.Equal("changed;c;added;", Names(dm, "oUpdNew"));
        }

        [Fact]
        public void TransactionCommitsAndRollsBack()
        {
            MFDataManager dm = Create("oTrans");
            IDbTransaction trans = dm.GetTransaction(dm.Connection);
            dm.ExecuteSQL("delete from oTrans where Id = 1", CommandType.Text, trans);
            trans.Rollback();
            trans = dm.GetTransaction(dm.Connection);
            // The first transaction was rolled back, so only this delete of Id 2 can be committed.
            dm.ExecuteSQL("delete from oTrans where Id = 2", CommandType.Text, trans);
            // a failing statement leaves the caller's transaction open
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("insert into tNoSuchTable values (1)", CommandType.Text, trans));
            trans.Commit();
            dm.Close();
            Assert.Equal("a;c;", Names(dm, "oTrans"));
            // a closed connection of the caller's own is opened for its transaction
            IDbConnection other = dm.GetNewConnection(dm.ConnectionString, false);
            // The empty transaction is committed at once, which checks only that GetTransaction
            // succeeds on that connection.
            dm.GetTransaction(other).Commit();
        }

        [Fact]
        public void BadSqlThrowsAndRollsBack()
        {
            MFDataManager dm = Create("oBad");
            // The second statement of the batch fails, and the delete before it must be undone, so
            // all three rows remain.
            Assert.ThrowsAny<Exception>(() => dm.ExecuteSQL("delete from oBad; insert into oNoSuchTable values (1)"));
            Assert.Equal("a;b;c;", Names(dm, "oBad"));
        }
    }
}
