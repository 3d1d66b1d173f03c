// Stand-in for DevExpress WinForms (DevExpress.Utils, .Utils.Behaviors, .Skins): KeyShortcut, BehaviorManager,
// CommonSkins/Skin. Plain holders: no behaviours, no skins are painted.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils
{
    public partial class KeyShortcut
    {
        /// <summary>
        /// This stub drops the key, while DevExpress keeps it as the shortcut's Key.
        /// </summary>
        public KeyShortcut(Keys key)
        {
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public partial class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.Skins
{
    public static partial class CommonSkins
    {
        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            return new Skin();
        }
    }

    public partial class Skin
    {
        internal Skin() { }
    }
}
