// Stands in for the Oracle client (System.Data.OracleClient): the data adapter and the command builder,
// filling and saving through a System.Data.SQLite data adapter and command builder.
using System;
using System.Data;
using System.Data.SQLite;

namespace System.Data.OracleClient
{
    public sealed class OracleDataAdapter : IDbDataAdapter
    {
        internal readonly SQLiteDataAdapter Inner = new SQLiteDataAdapter();
        private OracleCommand selectCommand, insertCommand, updateCommand, deleteCommand;

        public OracleCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; Inner.SelectCommand = value == null ? null : value.Inner; }
        }

        IDbCommand IDbDataAdapter.SelectCommand { get { return SelectCommand; } set { SelectCommand = (OracleCommand)value; } }

        /// <summary>
        /// The insert, update and delete commands can only be reached through IDbDataAdapter here.
        /// The real OracleDataAdapter also exposes them as public typed OracleCommand properties.
        /// </summary>
        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = (OracleCommand)value; Inner.InsertCommand = value == null ? null : insertCommand.Inner; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = (OracleCommand)value; Inner.UpdateCommand = value == null ? null : updateCommand.Inner; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = (OracleCommand)value; Inner.DeleteCommand = value == null ? null : deleteCommand.Inner; }
        }

        public MissingMappingAction MissingMappingAction { get { return Inner.MissingMappingAction; } set { Inner.MissingMappingAction = value; } }
        public MissingSchemaAction MissingSchemaAction { get { return Inner.MissingSchemaAction; } set { Inner.MissingSchemaAction = value; } }
        public ITableMappingCollection TableMappings { get { return Inner.TableMappings; } }

        // 把各命令的参数交给SQLite命令
        private SQLiteDataAdapter Bind()
        {
            foreach (OracleCommand command in new OracleCommand[] { selectCommand, insertCommand, updateCommand, deleteCommand })
                if (command != null)
                    command.Bind();
            return Inner;
        }

        public int Fill(DataSet dataSet) { return Bind().Fill(dataSet); }
        public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType) { return Bind().FillSchema(dataSet, schemaType); }
        public IDataParameter[] GetFillParameters() { return Bind().GetFillParameters(); }
        public int Update(DataSet dataSet) { return Bind().Update(dataSet); }
        public int Update(DataTable dataTable) { return Bind().Update(dataTable); }
    }

    public sealed class OracleCommandBuilder
    {
        private readonly SQLiteCommandBuilder inner;

        public OracleCommandBuilder(OracleDataAdapter adapter)
        {
            inner = new SQLiteCommandBuilder(adapter.Inner);
        }
    }
}
