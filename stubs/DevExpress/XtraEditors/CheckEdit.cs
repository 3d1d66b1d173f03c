// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): CheckEdit, a CheckBox whose caption, appearance and
// radio group come from Properties. EditValue is the bool Checked; check edits with the same RadioGroupIndex (>= 0)
// under one parent are exclusive.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit m_properties = new RepositoryItemCheckEdit();
        private bool m_inGroupUpdate;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public CheckEdit()
        {
            AutoCheck = false;
            m_properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties => m_properties;

        /// <summary>
        /// EditValue here always reads back as the bool Checked, and any value that is set is
        /// turned into a bool by ToBool (so "Y" or 1 checks the box). DevExpress instead keeps the
        /// object that was set and compares it with Properties.ValueChecked and ValueUnchecked.
        /// </summary>
        public object EditValue
        {
            get => Checked;
            set
            {
                bool newValue = ToBool(value);
                if (newValue == Checked)
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
                    return;
                Checked = newValue;
            }
        }

        internal static bool ToBool(object value)
        {
            switch (value)
            {
                case null: return false;
                case DBNull _: return false;
                case bool b: return b;
                case CheckState state: return state != CheckState.Unchecked;
                case string s:
                    s = s.Trim();
                    if (bool.TryParse(s, out bool parsed))
                        return parsed;
                    return s == "1" || s.Equals("Y", StringComparison.OrdinalIgnoreCase);
                default:
                    try { return Convert.ToDecimal(value) != 0; }
                    catch (Exception) { return false; }
            }
        }

        private bool IsRadio => m_properties.RadioGroupIndex >= 0;

        protected override void OnClick(EventArgs e)
        {
            if (!m_properties.ReadOnly)
            {
                bool newValue = IsRadio ? true : !Checked;
                if (newValue != Checked && EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
                    Checked = newValue;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && IsRadio && Parent != null && !m_inGroupUpdate)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling != this && sibling is CheckEdit other && other.Checked && other.m_properties.RadioGroupIndex == m_properties.RadioGroupIndex)
                    {
                        other.m_inGroupUpdate = true;
                        try { other.Checked = false; } finally { other.m_inGroupUpdate = false; }
                    }
                }
            }
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ApplyProperties()
        {
            if (!string.IsNullOrEmpty(m_properties.Caption))
                Text = m_properties.Caption;
            m_properties.Appearance.ApplyTo(this);
            if (!m_properties.AutoHeight)
                AutoSize = false;
        }
    }
}
