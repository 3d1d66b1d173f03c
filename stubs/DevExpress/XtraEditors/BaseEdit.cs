// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): BaseEdit, the in-place editor a grid hands out as
// ActiveEditor (a text box, a check box or a combo box after its RepositoryItem), and EditValueCore, the
// EditValue/EditValueChanging/EditValueChanged logic shared by the editors.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Holds an editor's value and raises its changing (cancellable) and changed events.</summary>
    internal sealed class EditValueCore
    {
        public object Value;

        /// <summary>Raises EditValueChanging; false when a handler cancels.</summary>
        public static bool RaiseChanging(object sender, ChangingEventHandler handler, object newValue)
        {
            if (handler == null)
                return true;
            var args = new ChangingEventArgs(newValue);
            handler(sender, args);
            return !args.Cancel;
        }

        public void Commit(object newValue)
        {
            Value = newValue;
        }

        public static bool SameValue(object a, object b)
        {
            if (a == null || a == DBNull.Value)
                return b == null || b == DBNull.Value;
            return a.Equals(b);
        }
    }

    public partial class BaseEdit : Control
    {
        private readonly RepositoryItem m_properties;
        private readonly Control m_inner;
        private object m_editValue, m_oldEditValue;
        private bool m_silent;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public BaseEdit() : this(null)
        {
        }

        /// <summary>An in-place editor for the given repository item (text box, check box or combo box).</summary>
        internal BaseEdit(RepositoryItem item)
        {
            m_properties = item ?? new RepositoryItemTextEdit();
            if (m_properties is RepositoryItemCheckEdit checkItem)
            {
                var check = new CheckBox { Text = checkItem.Caption, AutoCheck = !checkItem.ReadOnly };
                check.CheckedChanged += (s, e) => OnInnerChanged(check.Checked);
                m_inner = check;
            }
            else if (m_properties is RepositoryItemComboBox comboItem)
            {
                var combo = new ComboBox { DropDownStyle = comboItem.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                foreach (var entry in comboItem.Items)
                    combo.Items.Add(entry);
                combo.SelectedIndexChanged += (s, e) => { if (combo.SelectedIndex >= 0) OnInnerChanged(combo.SelectedItem); };
                combo.TextChanged += (s, e) => { if (combo.SelectedIndex < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) OnInnerChanged(combo.Text); };
                m_inner = combo;
            }
            else
            {
                var text = new TextBox { BorderStyle = BorderStyle.None, ReadOnly = m_properties.ReadOnly };
                if (m_properties is RepositoryItemTextEdit textItem)
                {
                    if (textItem.MaxLength > 0)
                        text.MaxLength = textItem.MaxLength;
                    text.UseSystemPasswordChar = textItem.UseSystemPasswordChar;
                }
                if (m_properties is RepositoryItemMemoEdit)
                    text.Multiline = true;
                text.TextChanged += (s, e) => OnInnerChanged(ParseText(text.Text));
                m_inner = text;
            }
            m_inner.Dock = DockStyle.Fill;
            m_properties.Appearance.ApplyTo(m_inner);
            Controls.Add(m_inner);
        }

        public RepositoryItem Properties => m_properties;

        public object EditValue
        {
            get => m_editValue;
            set
            {
                if (EditValueCore.SameValue(value, m_editValue))
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, value))
                    return;
                m_editValue = value;
                m_oldEditValue = value;
                ShowValue(value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The value the editor started with (set from code), before the user's changes.</summary>
        public object OldEditValue => m_oldEditValue;

        public bool ReadOnly
        {
            get => m_properties.ReadOnly;
            set
            {
                m_properties.ReadOnly = value;
                if (m_inner is TextBox text)
                    text.ReadOnly = value;
                else if (m_inner is CheckBox check)
                    check.AutoCheck = !value;
                else
                    m_inner.Enabled = !value;
            }
        }

        /// <summary>
        /// The stub only stores this value and never reads it, whereas DevExpress uses an editor's
        /// MenuManager to show its context menus.
        /// </summary>
        public object MenuManager { get; set; }

        private object ParseText(string text)
        {
            if (m_properties is RepositoryItemTextEdit textItem && textItem.Mask.IsNumeric)
                return DevExpress.XtraEditors.Mask.MaskProperties.ParseNumber(text);
            return text;
        }

        private void ShowValue(object value)
        {
            m_silent = true;
            try
            {
                if (m_inner is CheckBox check)
                    check.Checked = CheckEdit.ToBool(value);
                else if (m_inner is ComboBox combo)
                {
                    int index = combo.Items.IndexOf(value);
                    if (index < 0 && value != null)
                        index = combo.FindStringExact(Convert.ToString(value));
                    combo.SelectedIndex = index;
                    if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                        combo.Text = Convert.ToString(value);
                }
                else if (m_properties is RepositoryItemTextEdit textItem)
                    m_inner.Text = textItem.GetDisplayText(value);
                else
                    m_inner.Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
            }
            finally
            {
                m_silent = false;
            }
        }

        private void OnInnerChanged(object newValue)
        {
            if (m_silent || EditValueCore.SameValue(newValue, m_editValue))
                return;
            if (!EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
            {
                ShowValue(m_editValue);
                return;
            }
            m_editValue = newValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            m_inner.Focus();
        }
    }
}
