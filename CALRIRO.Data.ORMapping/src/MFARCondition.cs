/*
 * Holds the parts of one query as plain settable properties: raw SQL text, a row limit kept as a
 * string, a where clause with its positional parameters, an ordering clause and an MFSQLSelect
 * object.
 */
using System;
using System.Collections.Generic;
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    public class MFARCondition
    {
        private string sql;

        public string SQL
        {
            get { return sql; }
            set { sql = value; }
        }

        private string maxRow;

        public string MaxRow
        {
            get { return maxRow; }
            set { maxRow = value; }
        }
        private string where;

        public string Where
        {
            get { return where; }
            set { where = value; }
        }

        private List<Object> paramList;

        public List<Object> ParamList
        {
            get { return paramList; }
            set { paramList = value; }
        }

        private string orderBy;

        public string OrderBy
        {
            get { return orderBy; }
            set { orderBy = value; }
        }

        private MFSQLSelect selectObj;

        public MFSQLSelect SelectObj
        {
            get { return selectObj; }
            set { selectObj = value; }
        }

        /// <summary>
        /// ParamList starts as an empty list, so callers can add parameters at once. The setter can
        /// still replace it with null.
        /// </summary>
        public MFARCondition()
        {
            this.ParamList = new List<object>();            
        }
    }
}
