// Stand-in for DevExpress WinForms: namespaces the program imports without using any type of theirs.
// A `using` needs its namespace to hold a type, so each holds one internal marker.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.BarCode.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSpreadsheet.Import.Csv { internal static class NamespaceMarker { } }
