// Stand-in for DevExpress WinForms (DevExpress.LookAndFeel): the skin and style settings. Painting ignores skins;
// the names are kept so that the program can read back what it set.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        private string m_skinName = "DevExpress Style";
        private bool m_useDefaultLookAndFeel = true;

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public bool UseDefaultLookAndFeel
        {
            get => m_useDefaultLookAndFeel;
            set => m_useDefaultLookAndFeel = value;
        }

        /// <summary>The look and feel in force: the application default unless this one was given its own.</summary>
        public UserLookAndFeel ActiveLookAndFeel => m_useDefaultLookAndFeel && this != Default ? Default : this;

        public string SkinName => ActiveLookAndFeel.m_skinName;

        public void SetSkinStyle(string skinName)
        {
            m_skinName = skinName;
            if (this != Default)
                m_useDefaultLookAndFeel = false;
        }
    }
}
