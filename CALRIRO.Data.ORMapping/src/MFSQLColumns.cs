/*
 * List of MFSQLColumn objects with lookup by name. FindColumn returns the first column whose Name
 * matches through MFString.ComparerNoCase, or null.
 */
using System.Collections.Generic;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 列集合
    /// </summary>
    public class MFSQLColumns : List<MFSQLColumn>
    {
        public void Add(string columnName)
        {
            // Wraps the name in a new MFSQLColumn; duplicate names are not checked.
            this.Add(new MFSQLColumn(columnName));
        }

        public MFSQLColumn FindColumn(string columnName)
        {
            foreach (MFSQLColumn Column in this)
            {
                if (CALRIRO.Core.MFString.ComparerNoCase(columnName, Column.Name))
                {
                    return Column;
                }
            }
            return null;
        }

        /// <summary>
        /// Reading an unknown name gives null. Assigning to an unknown name does not add a column
        /// but goes to MFThrowHelper.ThrowArgumentException. Assigning to a known name replaces the
        /// first match in place.
        /// </summary>
        public MFSQLColumn this[string columnName]
        {
            get { return FindColumn(columnName); }
            set
            {
                MFSQLColumn item = FindColumn(columnName);
                if (item != null)
                {
                    base[IndexOf(item)] = value;
                }
                else
                {
                    MFThrowHelper.ThrowArgumentException();
                }
            }
        }
    }
}
