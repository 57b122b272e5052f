/*
 * Table only records whether an object is a view or a table, as set in the constructor or through
 * TableType.
 */
namespace Test
{
    public enum ETableType
    {
        tView = 0,
        tTable = 1
    }

    public class Table
    {
        private ETableType mTableType;

        public Table(ETableType tableType)
        {
            this.TableType = tableType;
        }

        public ETableType TableType
        {
            get { return mTableType; }
            set { mTableType = value; }
        }
    }
}
