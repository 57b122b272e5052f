/*
 * Runs DataManager end to end on a Customer table: recreates it, inserts three rows through named
 * parameters, reads them into a DataTable, renames one row and adds another, and saves both
 * changes with UpdateTable. It then prints the rows by Id, the database type and the current
 * user's ID and name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using OBTARIX.Data.Manager;

namespace OBTARIX.Data.Manager.Example
{
    /// <summary>
    /// DataManager with its SQL Server supply (on the SQLite stand-in) as app.config names them.
    /// </summary>
    class Program
    {
        static void Main()
        {
            DataManager dm = new DataManager();
            // Dropping first lets the create below succeed on every rerun.
            dm.ExecuteSQL("drop table if exists Customer");
            dm.ExecuteSQL("create table Customer (Id int primary key, Name varchar(20))");
            string[] names = { "Ann", "Bob", "Cid" };
            // i + 1 gives Ids 1, 2 and 3 for Ann, Bob and Cid.
            for (int i = 0; i < names.Length; i++)
                dm.ExecuteSQL("insert into Customer (Id, Name) values (@Id, @Name)",
                    new IDataParameter[] { dm.GetParameter("@Id", i + 1), dm.GetParameter("@Name", names[i]) });

            DataTable dt = dm.GetDataSet("select Id, Name from Customer").Tables[0];
            dt.Rows[1]["Name"] = "Bob Lee";
            dt.Rows.Add(4, "Dan");
            dm.UpdateTable(dt, "Customer");

            foreach (DataRow row in dm.GetDataSet("select Id, Name from Customer order by Id").Tables[0].Rows)
                Console.WriteLine(row["Id"] + " " + row["Name"]);
            Console.WriteLine("DataBaseType: " + DataManager.GetDataBaseType());
            HSSystemInfo info = new HSSystemInfo(new Form());
            Console.WriteLine("UserID: " + info.GetUserID() + ", UserName: " + info.GetUserName());
        }
    }
}
