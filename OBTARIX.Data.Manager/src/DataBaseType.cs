/*
 * Lists the database kinds that GetDataBaseType can parse from configuration.
 */
using System.Web;
using System.Data.OleDb;

namespace OBTARIX.Data.Manager
{
	public enum DataBaseType
	{
		DBSQL,
		DBOracel,
		DBOle,
		DBOdbc,
	}
}
