// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Registrator): the registry of custom editors, so that an
// editor derived from a stock one (CustomComboBoxEdit) gets its own repository item type as Properties.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Registrator
{
    public partial class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType)
        {
            Name = name;
            PropertiesType = propertiesType;
        }

        public string Name { get; }
        public Type PropertiesType { get; }
    }

    public partial class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

        public Collection<EditorClassInfo> Editors { get; } = new Collection<EditorClassInfo>();

        internal RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            var info = Editors.LastOrDefault(e => e.Name == editorTypeName);
            return info == null ? null : (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }
    }
}
