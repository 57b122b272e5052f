using System;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;

using OBTARIX.Data.SupplyInterface;

namespace OBTARIX.Data.SQLDataSupply
{
    public class SQLDataSupply :IDataSupply
    {
        public  IDbConnection GetConnection(bool open)
        {
            SqlConnection con= new SqlConnection(GetConnectString());
            if (open) con.Open();
            return con;
        }

        public  IDbCommand GetCommand(string SQL, bool open)
        {
            SqlCommand cmd = new  SqlCommand(SQL,(SqlConnection)GetConnection(open));
            return cmd;
        }

        public  IDbCommand GetCommand(string SQL, bool open, IDataParameter[] AParameter)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL;
            cmd.CommandType = CommandType.Text;
            cmd.Connection = (SqlConnection)GetConnection(open);

            foreach (SqlParameter parm in AParameter)
                cmd.Parameters.Add(parm);
            return cmd;
        }

        public  string GetConnectString()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ConnectionString"];
            return settings.ConnectionString;
        }

        public  int ExecuteSQL(string SQL, int CommandTimeOut)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true);
            SqlTransaction tran = cmd.Connection.BeginTransaction();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = CommandTimeOut;
                cmd.Transaction = tran;
                int AffectedRow = cmd.ExecuteNonQuery();
                tran.Commit();
                return AffectedRow;
            }
            catch (SqlException e)
            {
                tran.Rollback();
                throw e;
            }
            finally
            {
                tran.Dispose();
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }               
        }

        public  int ExecuteSQL(string SQL, IDataParameter[] AParameter, int CommandTimeOut)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            SqlTransaction tran = cmd.Connection.BeginTransaction();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = CommandTimeOut;
                cmd.Transaction = tran;
                int AffectedRow = cmd.ExecuteNonQuery();
                tran.Commit();
                return AffectedRow;
            }
            catch (SqlException e)
            {
                tran.Rollback();
                throw e;
            }
            finally
            {
                tran.Dispose();
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }  
        }

        public  IDataReader GetDataReader(string SQL)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true);
            SqlDataReader dr = cmd.ExecuteReader();

            return dr;
        }
        
        public  IDataReader GetDataReader(string SQL, IDataParameter[] AParameter)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            SqlDataReader dr = cmd.ExecuteReader();
            
            return dr;
        }

        public  IDbDataAdapter GetDataAdapter(string SQL)    
        {
            IDbDataAdapter adapter = new SqlDataAdapter(SQL,GetConnectString());

            return adapter;
        }

        public  IDbDataAdapter GetDataAdapter(string SQL,IDataParameter[] AParameter)
        {
            IDbDataAdapter adapter = new SqlDataAdapter(SQL, GetConnectString());
            if (AParameter != null)
                foreach (SqlParameter parm in AParameter)
                    adapter.SelectCommand.Parameters.Add(parm);

            return adapter;
        }
       
        public  DataSet GetDataSet(string SQL)
        {
            DataSet ds = new DataSet();
            try
            {
                IDbDataAdapter adapter = (SqlDataAdapter)GetDataAdapter(SQL);                
                adapter.Fill(ds);
            }
            catch (Exception e)
            {
                throw e;
            }

            return ds;
        }
        
        public  DataSet GetDataSet(string SQL, IDataParameter[] AParameter)
        {
            DataSet ds = new DataSet();
            try
            {
                IDbDataAdapter adapter = (SqlDataAdapter)GetDataAdapter(SQL,AParameter);
                adapter.Fill(ds);
            }
            catch (Exception e)
            {
                throw e;
            }

            return ds;
        }

        public  DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            SqlConnection connection= (SqlConnection)GetConnection(false);
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlCommand insert = new SqlCommand("select  *  from  " + TableName, connection);
            adapter.SelectCommand = insert;
            SqlCommandBuilder cbuilder = new SqlCommandBuilder(adapter);

            try
            {
                lock (this)
                {
                    adapter.Update(ADataTable);
                }
            }
            catch (Exception e)
            {
                connection.Close();
                throw e;
            }

            return ADataTable;
        }

        public  IDbTransaction GetTransaction(IDbConnection Connection)
        {
            SqlTransaction tran =(SqlTransaction)Connection.BeginTransaction();
            return tran;
        }
    }
}
