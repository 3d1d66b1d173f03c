// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Repository): the settings object behind every editor
// (Properties) and behind in-grid and in-bar editors. Owners listen to PropertiesChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool m_readOnly;
        private BorderStyles m_borderStyle;

        public event EventHandler PropertiesChanged;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Setting AutoHeight does not raise PropertiesChanged in this stub, so an editor only
        /// applies it after some other change or EndInit. DevExpress tells the owning editor about
        /// this change as it does for other properties.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get => m_borderStyle; set { m_borderStyle = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get => m_readOnly; set { m_readOnly = value; OnPropertiesChanged(); } }

        public virtual void BeginInit() { }

        public virtual void EndInit()
        {
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public RepositoryItem this[string name] => this.FirstOrDefault(item => item.Name == name);

        public new int Add(RepositoryItem item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
                base.Add(item);
        }
    }
}
