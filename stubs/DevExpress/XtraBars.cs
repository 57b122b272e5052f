// Stand-in for the DevExpress bars, docking, alert, tabbed MDI and look-and-feel libraries, which
// are not served here: each type is a plain subclass of the nearest Windows Forms control or of
// Component.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component { }

    public class DefaultBarAndDockingController : Component { }

    public class Bar : ToolStrip { }

    public class BarDockControl : ToolStripPanel { }

    public class PopupMenu : ContextMenuStrip { }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component { }

    public class DockPanel : Panel { }

    public class ControlContainer : Panel { }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component { }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component { }
}

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component { }
}
