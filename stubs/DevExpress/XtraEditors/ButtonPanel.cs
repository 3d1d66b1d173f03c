// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.ButtonPanel, .ButtonsPanelControl): the buttons of a
// button panel (FlyoutPanel.OptionsButtonPanel) and their image options.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton
    {
    }

    public partial class BaseButtonCollection : Collection<IBaseButton>
    {
        public void AddRange(IBaseButton[] buttons)
        {
            if (buttons == null)
                return;
            foreach (var button in buttons)
                Add(button);
        }
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public partial class ButtonImageOptions
    {
        public Image Image { get; set; }
    }
}
