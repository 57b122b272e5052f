/*
 * Unit tests that pin down three things: the exact SQL text MFCommandBuilder makes for a table
 * keyed on two columns, how MFString.ComparerNoCase treats letter case and null, and how
 * MFPath.GetRealPath handles absolute and relative paths.
 */
using System.Data;
using CALRIRO.Core;
using Xunit;

namespace CALRIRO.Data.Manager.Tests
{
    public class CoreTests
    {
        [Fact]
        public void CommandBuilderNamesValuesAndOldKeysAsTheSuppliesBindThem()
        {
            DataTable dt = new DataTable("T");
            dt.Columns.Add("A");
            dt.Columns.Add("B");
            dt.Columns.Add("C");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["A"], dt.Columns["B"] };
            MFCommandBuilder cmd = new MFCommandBuilder(dt);
            cmd.ParameterKey = "?";
            Assert.Equal("Insert Into T ( A , B , C ) Values ( ?A , ?B , ?C )", cmd.GetInsertSQL());
            // The expected update text has two spaces before Where. Assert.Equal compares the
            // strings exactly, so that spacing is part of what this test checks.
            Assert.Equal("Update T SET A = ?A , B = ?B , C = ?C  Where A = ?Original_A And B = ?Original_B", cmd.GetUpdateSQL());
            Assert.Equal("Delete From T Where A = ?Original_A And B = ?Original_B", cmd.GetDeleteSQL());
            Assert.Equal("Select A , B , C From T Where A = ?A And B = ?B", cmd.GetSelectSQL());
        }

        [Fact]
        public void ComparerNoCaseIgnoresCaseAndNeverMatchesNull()
        {
            Assert.True(MFString.ComparerNoCase("SupplyClass", "supplyclass"));
            Assert.False(MFString.ComparerNoCase(null, "SupplyClass"));
            // Two nulls also compare false, so null never matches any value, not even another
            // null.
            Assert.False(MFString.ComparerNoCase(null, null));
        }

        [Fact]
        public void GetRealPathKeepsAbsolutePathsAndRootsRelativeOnes()
        {
            Assert.Equal(@"D:\x.txt", MFPath.GetRealPath(@"D:\x.txt"));
            Assert.Equal("/srv/x.txt", MFPath.GetRealPath("/srv/x.txt"));
            // A bare file name resolves to exactly what GetAssemblyPath returns for the same name.
            Assert.Equal(MFPath.GetAssemblyPath("x.txt"), MFPath.GetRealPath("x.txt"));
        }
    }
}
