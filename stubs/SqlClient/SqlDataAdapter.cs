// Stand-in for the SQL Server client (System.Data.SqlClient): the adapter and the command builder
// run ADO.NET's own DbDataAdapter/DbCommandBuilder over the stand-in commands, so fills and
// updates reach the SQLite database file named in the connection string.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }

        public SqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new SqlCommand(selectCommandText, new SqlConnection(selectConnectionString));
        }

        public new SqlCommand SelectCommand { get => (SqlCommand)base.SelectCommand; set => base.SelectCommand = value; }

        internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public class SqlCommandBuilder : DbCommandBuilder
    {
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            DataAdapter = adapter;
        }

        /// <summary>
        /// ApplyParameterInfo is empty in this stub, so generated parameters get no type or size
        /// from the schema, unlike those made by the real SqlCommandBuilder.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => "@" + parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => GetParameterName(parameterOrdinal);

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((SqlDataAdapter)adapter).RowUpdating -= Handler;
            else
                ((SqlDataAdapter)adapter).RowUpdating += Handler;
        }

        private void Handler(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}
