/*
 * Calls the running web service over SOAP through a hand-written channel contract and checks each
 * operation against the seeded MariaDB rows. One static channel serves every test. The tests only
 * read seed rows, except the UpdataDataSet test, which edits one row and writes its old value back
 * in a finally block. Both stored-procedure tests send the same two parameters from
 * ProcedureParameters and expect the output @Data to come back equal to the input '1234'. Failures
 * of the SQL itself are expected as IsSuccess false with a message, not as SOAP faults.
 */
using System;
using System.Data;
using System.ServiceModel;
using CALRIRO.Data.SupplyInterface;
using Xunit;

namespace CALRIRO.Data.WebService.Tests
{
    /// <summary>The web service's SOAP contract, written by hand since Mono serves no WSDL.</summary>
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface HostServiceSoap
    {
        /// <summary>
        /// Each Action must be the SOAPAction the service dispatches on. ReplyAction "*" accepts
        /// any reply action. XmlSerializerFormat makes WCF read and write these messages with
        /// XmlSerializer instead of DataContractSerializer.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/GetServiceInformatiom", ReplyAction = "*"), XmlSerializerFormat]
        MFServiceInformatiom GetServiceInformatiom();

        [OperationContract(Action = "http://tempuri.org/GetDataSet", ReplyAction = "*"), XmlSerializerFormat]
        DataSet GetDataSet(string sql);

        /// <summary>
        /// The tests below read the result as 0 when the save succeeds and -1 when it fails.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UpdataDataSet", ReplyAction = "*"), XmlSerializerFormat]
        int UpdataDataSet(DataSet dataSet);

        /// <summary>
        /// commandTimeOut is the number the timeout test sets to 1 against a 3-second sleep.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ExecuteSQL", ReplyAction = "*"), XmlSerializerFormat]
        MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);

        [OperationContract(Action = "http://tempuri.org/ExecuteSQLDataSet", ReplyAction = "*"), XmlSerializerFormat]
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
    }

    /// <summary>Real SOAP calls to the web service started by test.sh, on the seeded MariaDB.</summary>
    public class HostServiceTests
    {
        /// <summary>
        /// The endpoint name refers to a client endpoint in the test's configuration, which
        /// supplies the address and binding. Being static, this channel is created once and shared
        /// by every test.
        /// </summary>
        private static readonly HostServiceSoap client = new ChannelFactory<HostServiceSoap>("HostServiceSoap").CreateChannel();

        private static MFDataParameter[] ProcedureParameters()
        {
            // @Value carries the input. @Data is declared Output with Size 50, so the procedure
            // can write a string of up to 50 characters into it.
            return new MFDataParameter[]
            {
                new MFDataParameter { ParameterName = "@Value", DbType = DbType.String, Size = 50, Value = "1234" },
                new MFDataParameter { ParameterName = "@Data", DbType = DbType.String, Size = 50, Direction = ParameterDirection.Output }
            };
        }

        [Fact]
        public void GetServiceInformatiomNamesVersionTypeAndTime()
        {
            MFServiceInformatiom info = client.GetServiceInformatiom();
            Assert.Equal("0.1", info.Version);
            Assert.Equal("web", info.ServerType);
            // The comparison is with this machine's local clock, one minute either way. The
            // service's clock and time zone must agree with the test host's.
            Assert.InRange(info.ServerTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void GetDataSetReturnsTheSeededRows()
        {
            // The in-list plus "order by sID" fixes the order: sID '1' is row 0 and sID '3' is row
            // 1, which the two Guid checks rely on.
            DataTable table = client.GetDataSet("select Guid, sID from Test where sID in ('1', '3') order by sID").Tables[0];
            Assert.Equal(2, table.Rows.Count);
            // The Guid column comes back typed as Guid. Guid equality compares values, so the
            // upper-case literal below matches regardless of how the hex letters are cased.
            Assert.Equal(new Guid("90d9974c-f24a-4a10-80f0-8ec0fc861419"), table.Rows[0]["Guid"]);
            Assert.Equal(new Guid("059AE094-136B-4F11-9A8E-126F06DF3C8B"), table.Rows[1]["Guid"]);
        }

        [Fact]
        public void UpdataDataSetSavesAnEditedRowOrGivesMinusOne()
        {
            // The query selects exactly one seed row by key, so Rows[0] is that row.
            const string select = "select Guid, sName from Test where Guid = '4a995c4f-1ca2-48f3-b81b-e84fa5bd8711'";
            DataSet dataSet = client.GetDataSet(select);
            DataRow row = dataSet.Tables[0].Rows[0];
            object name = row["sName"];
            row["sName"] = "Edited";
            // With TableName pointing at a table that does not exist, the call must return -1
            // rather than throw.
            dataSet.Tables[0].TableName = "NoSuchTable";
            Assert.Equal(-1, client.UpdataDataSet(dataSet));

            // The client's DataSet still holds the Modified row, because the failed call only sent
            // a serialized copy. Sending it again with the real table name must save it and return
            // 0.
            dataSet.Tables[0].TableName = "Test";
            Assert.Equal(0, client.UpdataDataSet(dataSet));
            try
            {
                Assert.Equal("Edited", client.GetDataSet(select).Tables[0].Rows[0]["sName"]);
            }
            finally
            {
                // AcceptChanges makes "Edited", the value the table now holds, the row's original.
                // The restore then goes out as a change from "Edited" back to the saved name. Its
                // result is not checked.
                dataSet.AcceptChanges();
                row["sName"] = name;
                client.UpdataDataSet(dataSet);
            }
        }

        [Fact]
        public void ExecuteSQLCountsRowsAndReturnsOutputParameters()
        {
            // Setting sName to itself changes no value, yet the count must be 2. This means Count
            // reports matched rows for the two Guids.
            MFDBResuleInfo update = client.ExecuteSQL("update Test set sName = sName where Guid in ('90d9974c-f24a-4a10-80f0-8ec0fc861419', '059AE094-136B-4F11-9A8E-126F06DF3C8B')", CommandType.Text, null, 30);
            Assert.True(update.IsSuccess);
            Assert.Equal(2, update.Count);

            // The procedure is called by name. The output is then looked up by parameter name in
            // the returned DataParameters.
            MFDBResuleInfo procedure = client.ExecuteSQL("myTestValue", CommandType.StoredProcedure, ProcedureParameters(), 30);
            // The server's message is passed as the assertion text, so a failed call shows why.
            Assert.True(procedure.IsSuccess, procedure.Message);
            Assert.Equal("1234", procedure.DataParameters["@Data"].Value);
        }

        [Fact]
        public void ExecuteSQLDataSetReturnsProcedureRowsAndOutputParameters()
        {
            MFDBResuleDataSetInfo result = client.ExecuteSQLDataSet("myTestValue", CommandType.StoredProcedure, ProcedureParameters(), 30);
            Assert.True(result.IsSuccess, result.Message);
            // The procedure must return at least three rows, and Count must equal the first
            // table's row count.
            Assert.InRange(result.Count, 3, int.MaxValue);
            Assert.Equal(result.Count, result.ResultDataSet.Tables[0].Rows.Count);
            Assert.Equal("1234", result.DataParameters["@Data"].Value);
        }

        [Fact]
        public void CommandTimeOutGivenIsTheOneTheStatementRunsUnder()
        {
            // A 1-second timeout against a 3-second sleep must cancel the statement and report
            // failure on both paths.
            Assert.False(client.ExecuteSQL("select sleep(3)", CommandType.Text, null, 1).IsSuccess);
            Assert.False(client.ExecuteSQLDataSet("select sleep(3)", CommandType.Text, null, 1).IsSuccess);
        }

        [Fact]
        public void BadSqlComesBackWithTheServersMessage()
        {
            // The database's error text comes back in Message and names the missing table.
            MFDBResuleInfo result = client.ExecuteSQL("select * from nosuchtable", CommandType.Text, null, 30);
            Assert.False(result.IsSuccess);
            Assert.Contains("nosuchtable", result.Message);

            MFDBResuleDataSetInfo dataSetResult = client.ExecuteSQLDataSet("select * from nosuchtable", CommandType.Text, null, 30);
            Assert.False(dataSetResult.IsSuccess);
            Assert.Contains("nosuchtable", dataSetResult.Message);
        }
    }
}
