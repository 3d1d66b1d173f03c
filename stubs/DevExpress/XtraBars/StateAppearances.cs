// Stand-in for DevExpress WinForms (DevExpress.Utils.StateAppearances): the appearances of a bar item by state
// (BarItem.ItemAppearance / ItemInMenuAppearance). Kept with the bars because only bar items use it.
namespace DevExpress.Utils
{
    public partial class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
}
