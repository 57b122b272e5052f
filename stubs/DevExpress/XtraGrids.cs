// Stand-in for the DevExpress grid, pivot grid, tree list, vertical grid and tab libraries, which
// are not served here: each control is a plain subclass of the nearest Windows Forms control.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView { }
}

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : DataGridView { }
}

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView { }
}

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControl : DataGridView { }

    public class PropertyGridControl : PropertyGrid { }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl { }
}
