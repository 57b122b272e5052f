/*
 * Checks DataManager's execute, read, table-update, transaction and connection-string paths
 * against the database named in its default configuration. Each test calls Create with its own
 * table name, which drops, recreates and seeds that table with rows (1,'a'), (2,'b') and (3,'c'),
 * so no test sees another's changes. Names renders a table's Name column as text such as "a;b;c;"
 * for compact, order-sensitive assertions. Id builds the one-element @Id parameter array that the
 * parameterised overloads take.
 */
using System;
using System.Data;
using System.Data.Common;
using OBTARIX.Data.Manager;
using Xunit;

// Mono 6.8 now and then crashed the test host (a SIGSEGV inside the runtime) when the first tests
// of both classes started at once, each loading the same assemblies.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBTARIX.Data.Tests
{
    /// <summary>
    /// DataManager as the example creates it from the config: SQLDataSupply on the SqlClient stand-in.
    /// </summary>
    public class DataManagerTests
    {
        private static DataManager Create(string table)
        {
            DataManager dm = new DataManager();
            // "if exists" lets the first run and every rerun start from an empty table.
            dm.ExecuteSQL("drop table if exists " + table);
            dm.ExecuteSQL("create table " + table + " (Id int primary key, Name varchar(20))");
            dm.ExecuteSQL("insert into " + table + " (Id, Name) values (1, 'a'), (2, 'b'), (3, 'c')");
            return dm;
        }

        private static string Names(DataTable dt)
        {
            string result = "";
            // Every name is followed by ";", so an empty table renders as "".
            foreach (DataRow row in dt.Rows) result += row["Name"] + ";";
            return result;
        }

        private static string Names(DataManager dm, string table)
        {
            return Names(dm.GetDataSet("select * from " + table + " order by Id").Tables[0]);
        }

        private static IDataParameter[] Id(DataManager dm, int id)
        {
            return new IDataParameter[] { dm.GetParameter("@Id", id) };
        }

        [Fact]
        public void ExecutesWithAndWithoutParameters()
        {
            DataManager dm = Create("tExec");
            IDataParameter name = dm.GetParameter("@Name", DbType.String, 5);
            name.Value = "d";
            // The size given to GetParameter must be kept on the parameter.
            Assert.Equal(5, ((IDbDataParameter)name).Size);
            Assert.Equal(1, dm.ExecuteSQL("insert into tExec (Id, Name) values (4, @Name)", new IDataParameter[] { name }));
            Assert.Equal(1, dm.ExecuteSQL("update tExec set Name = 'x' where Id = @Id", CommandType.Text, Id(dm, 1), 30));
            // Ids 2 and 3 both exist, so the delete affects 2 rows.
            Assert.Equal(2, dm.ExecuteSQL("delete from tExec where Id in (2, 3)", CommandType.Text, 30));
            // What remains is Id 1, renamed "x", and the inserted Id 4, "d", in Id order.
            Assert.Equal("x;d;", Names(dm, "tExec"));
        }

        [Fact]
        public void ReadsThroughReadersAdaptersAndDataSets()
        {
            DataManager dm = Create("tRead");
            const string byId = "select * from tRead where Id = @Id";
            // The four reader overloads all read the row with Id 2. Each reader is disposed by its
            // using before the next is read.
            foreach (IDataReader reader in new[] { dm.GetDataReader("select Name from tRead where Id = 2"),
                dm.GetDataReader("select Name from tRead where Id = 2", CommandType.Text),
                dm.GetDataReader(byId, Id(dm, 2)), dm.GetDataReader(byId, Id(dm, 2), CommandType.Text) })
                using (reader)
                {
                    Assert.True(reader.Read());
                    Assert.Equal("b", reader["Name"]);
                }
            Assert.Equal("c;", Names(dm.GetDataSet(byId, Id(dm, 3)).Tables[0]));
            Assert.Equal("c;", Names(dm.GetDataSet(byId, Id(dm, 3), CommandType.Text).Tables[0]));
            Assert.Equal("a;b;c;", Names(dm.GetDataSet("select * from tRead order by Id", CommandType.Text).Tables[0]));
            // count(*) may come back as any integer type, so Convert.ToInt64 makes the comparison
            // type-independent. Ids 2 and 3 are greater than 1, giving 2.
            Assert.Equal(2L, Convert.ToInt64(dm.GetCommand("select count(*) from tRead where Id > @Id", true, Id(dm, 1)).ExecuteScalar()));

            IDbDataAdapter adapter = dm.GetDataAdapter();
            adapter.SelectCommand = dm.GetCommand("select * from tRead order by Id", false);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            Assert.Equal("a;b;c;", Names(ds.Tables[0]));
            ds = new DataSet();
            // Id < 3 leaves rows 1 and 2, "a;b;".
            dm.GetDataAdapter("select * from tRead where Id < 3 order by Id", CommandType.Text).Fill(ds);
            Assert.Equal("a;b;", Names(ds.Tables[0]));
        }

        [Fact]
        public void UpdateTableSavesAddedChangedAndDeletedRows()
        {
            DataManager dm = Create("tUpd");
            DataTable dt = dm.GetDataSet("select * from tUpd order by Id").Tables[0];
            dt.Rows[0]["Name"] = "changed";
            dt.Rows[1].Delete();
            dt.Rows.Add(4, "added");
            // One row is modified, one deleted and one added. UpdateTable must write all three to
            // tUpd, leaving rows 1, 3 and 4 in Id order.
            dm.UpdateTable(dt, "tUpd");
            Assert.Equal("changed;c;added;", Names(dm, "tUpd"));
        }

        [Fact]
        public void TransactionsCommitOrRollBack()
        {
            DataManager dm = Create("tTrans");
            // The connection is opened by hand because the command and the transaction both use
            // it.
            dm.Connection.Open();
            IDbCommand cmd = dm.GetCommand(false);
            cmd.Connection = dm.Connection;
            cmd.CommandText = "delete from tTrans where Id = 1";
            cmd.Transaction = dm.GetTransaction(dm.Connection);
            cmd.ExecuteNonQuery();
            // The rollback undoes the delete of Id 1. The assertion after the first failing call
            // still sees all three rows.
            cmd.Transaction.Rollback();
            dm.Connection.Close();

            // The delete of Id 3 succeeds, then the insert breaks the primary key because Id 1
            // exists.
            const string failsHalfway = "delete from tTrans where Id = 3; insert into tTrans (Id, Name) values (1, 'dup')";
            // With the last argument true, the failure also undoes the delete, so all three rows
            // remain. With false, as below, the delete of Id 3 stays.
            Assert.ThrowsAny<DbException>(() => dm.ExecuteSQL(failsHalfway, CommandType.Text, 30, true));
            Assert.Equal("a;b;c;", Names(dm, "tTrans"));
            Assert.ThrowsAny<DbException>(() => dm.ExecuteSQL(failsHalfway, CommandType.Text, 30, false));
            Assert.Equal("a;b;", Names(dm, "tTrans"));
        }

        [Fact]
        public void ConnectionStringGivenToDataManagerIsTheOneItsConnectionsUse()
        {
            DataManager main = new DataManager();
            main.ExecuteSQL("drop table if exists tOther");
            // This instance uses its own database file, while main keeps the default connection
            // string.
            DataManager other = new DataManager("Data Source=OBTARIX.Other.db");
            other.ExecuteSQL("drop table if exists tOther");
            other.ExecuteSQL("create table tOther (Id int)");
            Assert.Equal("Data Source=OBTARIX.Other.db", other.GetConnectionString());
            // The instance reports the string it was given, while the static default stays
            // DataManager.ConnectString.
            Assert.Equal(DataManager.ConnectString, other.GetStaticConnectString());
            // tOther is created only in the other database and was dropped from main's first, so
            // querying it through main must fail.
            Assert.ThrowsAny<DbException>(() => main.GetDataSet("select * from tOther"));
        }
    }
}
