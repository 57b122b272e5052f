/*
 * Calls the WCF data service through a channel built from the client endpoint named WCFService,
 * using the hand-written IWCFService contract. The tests check the service information, reading
 * seeded Test rows, saving an edited DataSet, the row counts and output parameters of ExecuteSQL
 * and ExecuteSQLDataSet, and that bad SQL comes back as a failed result carrying the server's
 * message. The only change to a seeded row is put back in a finally block.
 */
using System;
using System.Data;
using System.ServiceModel;
using CALRIRO.Data.SupplyInterface;
using Xunit;

namespace CALRIRO.Data.WCF.Tests
{
    /// <summary>The WCF service's contract as a client writes it by hand (Mono serves no WSDL):
    /// parameters go as an array where the service takes MFDataParameters.</summary>
    [ServiceContract]
    public interface IWCFService
    {
        [OperationContract]
        MFWcfInformatiom GetServiceInformatiom();

        [OperationContract]
        DataSet GetDataSet(string sql);

        [OperationContract]
        int UpdataDataSet(DataSet dataSet);

        [OperationContract]
        MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);

        [OperationContract]
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
    }

    /// <summary>Calls to the WCF service started by test.sh, on the seeded MariaDB.</summary>
    public class WCFServiceTests
    {
        /// <summary>
        /// One channel is created when the class is first used and is shared by every test. The
        /// client configuration must define an endpoint named WCFService.
        /// </summary>
        private static readonly IWCFService client = new ChannelFactory<IWCFService>("WCFService").CreateChannel();

        private static MFDataParameter[] ProcedureParameters()
        {
            return new MFDataParameter[]
            {
                new MFDataParameter { ParameterName = "@Value", DbType = DbType.String, Size = 50, Value = "1234" },
                new MFDataParameter { ParameterName = "@Data", DbType = DbType.String, Size = 50, Direction = ParameterDirection.Output }
            };
        }

        [Fact]
        public void GetServiceInformatiomNamesVersionTypeAndTime()
        {
            MFWcfInformatiom info = client.GetServiceInformatiom();
            Assert.Equal("0.1", info.Version);
            Assert.Equal("wcf", info.ServerType);
            // ServerTime must be within one minute of local time, so the service's clock and this
            // machine's clock must agree.
            Assert.InRange(info.ServerTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void GetDataSetReturnsTheSeededRows()
        {
            // Ordered by sID, row 0 is the seeded row with sID 1 and row 1 is the one with sID 3.
            DataTable table = client.GetDataSet("select Guid, sID from Test where sID in ('1', '3') order by sID").Tables[0];
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new Guid("90d9974c-f24a-4a10-80f0-8ec0fc861419"), table.Rows[0]["Guid"]);
            Assert.Equal(new Guid("059AE094-136B-4F11-9A8E-126F06DF3C8B"), table.Rows[1]["Guid"]);
        }

        [Fact]
        public void UpdataDataSetSavesAnEditedRowOrGivesMinusOne()
        {
            const string select = "select Guid, sName from Test where Guid = '4a995c4f-1ca2-48f3-b81b-e84fa5bd8711'";
            DataSet dataSet = client.GetDataSet(select);
            DataRow row = dataSet.Tables[0].Rows[0];
            object name = row["sName"];
            row["sName"] = "Edited";
            // Under a table name that doesn't exist, the service returns -1.
            dataSet.Tables[0].TableName = "NoSuchTable";
            Assert.Equal(-1, client.UpdataDataSet(dataSet));

            dataSet.Tables[0].TableName = "Test";
            // Under the right name the save returns 0, not a row count.
            Assert.Equal(0, client.UpdataDataSet(dataSet));
            try
            {
                Assert.Equal("Edited", client.GetDataSet(select).Tables[0].Rows[0]["sName"]);
            }
            finally
            {
                // AcceptChanges marks the edit as saved, so restoring the old name leaves only
                // that change for the restoring save.
                dataSet.AcceptChanges();
                row["sName"] = name;
                client.UpdataDataSet(dataSet);
            }
        }

        [Fact]
        public void ExecuteSQLCountsRowsAndReturnsOutputParameters()
        {
            // A null parameter array is accepted for plain text. Both listed keys match seeded
            // rows, so Count is 2.
            MFDBResuleInfo update = client.ExecuteSQL("update Test set sName = sName where Guid in ('90d9974c-f24a-4a10-80f0-8ec0fc861419', '059AE094-136B-4F11-9A8E-126F06DF3C8B')", CommandType.Text, null, 30);
            Assert.True(update.IsSuccess);
            Assert.Equal(2, update.Count);

            MFDBResuleInfo procedure = client.ExecuteSQL("myTestValue", CommandType.StoredProcedure, ProcedureParameters(), 30);
            Assert.True(procedure.IsSuccess, procedure.Message);
            Assert.Equal("1234", procedure.DataParameters["@Data"].Value);
        }

        [Fact]
        public void ExecuteSQLDataSetReturnsProcedureRowsAndOutputParameters()
        {
            MFDBResuleDataSetInfo result = client.ExecuteSQLDataSet("myTestValue", CommandType.StoredProcedure, ProcedureParameters(), 30);
            Assert.True(result.IsSuccess, result.Message);
            // The procedure returns at least three rows, and Count equals the number of rows in
            // the first table.
            Assert.InRange(result.Count, 3, int.MaxValue);
            Assert.Equal(result.Count, result.ResultDataSet.Tables[0].Rows.Count);
            Assert.Equal("1234", result.DataParameters["@Data"].Value);
        }

        [Fact]
        public void BadSqlComesBackWithTheServersMessage()
        {
            MFDBResuleInfo result = client.ExecuteSQL("select * from nosuchtable", CommandType.Text, null, 30);
            Assert.False(result.IsSuccess);
            // The failed result's message must contain the table name from the server's error
            // text. ExecuteSQLDataSet is checked the same way below.
            Assert.Contains("nosuchtable", result.Message);

            MFDBResuleDataSetInfo dataSetResult = client.ExecuteSQLDataSet("select * from nosuchtable", CommandType.Text, null, 30);
            Assert.False(dataSetResult.IsSuccess);
            Assert.Contains("nosuchtable", dataSetResult.Message);
        }
    }
}
