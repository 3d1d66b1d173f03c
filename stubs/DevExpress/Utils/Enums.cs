// Stand-in for DevExpress WinForms (DevExpress.Utils, .Utils.Drawing, .Utils.Win): the remaining small enums.
namespace DevExpress.Utils
{
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum GroupStyle { Default, Title, Inherited, Light, Card }
    public enum Locations { Default, Top, Bottom, Left, Right }
}

namespace DevExpress.Utils.Drawing
{
    public enum IndicatorKind { Header, Band, Footer, Row, Detail, Filter, Group, Menu }
}

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { Manual, Top, Bottom, Left, Right, TopLeft, TopRight, BottomLeft, BottomRight, Center }
    public enum PopupToolWindowAnimation { Slide, Fade }
}
