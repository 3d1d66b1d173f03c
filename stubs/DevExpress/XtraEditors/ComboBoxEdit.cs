// Stand-in for DevExpress WinForms (DevExpress.XtraEditors, .XtraEditors.Popup): ComboBoxEdit (a ComboBox that lists
// Properties.Items; TextEditStyle DisableTextEditor/HideTextEditor make it a drop-down list) with the protected
// members CustomComboBoxEdit overrides, and the popup form types those overrides name.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    public partial class PopupBaseForm : Form
    {
        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }

    public partial class ComboBoxPopupListBox : ListBox
    {
        public ComboBoxPopupListBox()
        {
            BorderStyle = BorderStyle.None;
            Dock = DockStyle.Fill;
            IntegralHeight = false;
        }
    }

    public partial class ComboBoxPopupListBoxForm : PopupBaseForm
    {
        public ComboBoxPopupListBoxForm()
        {
            Controls.Add(new ComboBoxPopupListBox());
        }

        internal ComboBoxPopupListBox ListBox => (ComboBoxPopupListBox)Controls[0];
    }
}

namespace DevExpress.XtraEditors
{
    public partial class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox m_properties;
        private readonly EditValueCore m_value = new EditValueCore();
        private bool m_silent;
        private int m_lastIndex = -1;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public ComboBoxEdit()
        {
            m_properties = Registrator.EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) as RepositoryItemComboBox ?? new RepositoryItemComboBox();
            var items = m_properties.Items;
            items.ItemInserted += OnItemInserted;
            items.ItemRemoved += index => { if (index < base.Items.Count) base.Items.RemoveAt(index); };
            items.ItemSet += (index, item) => { if (index < base.Items.Count) base.Items[index] = item ?? ""; };
            items.Cleared += () => { Silently(() => base.Items.Clear()); m_lastIndex = -1; };
            m_properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemComboBox Properties => m_properties;

        public virtual string EditorTypeName => "ComboBoxEdit";

        public bool ReadOnly
        {
            get => m_properties.ReadOnly;
            set => m_properties.ReadOnly = value;
        }

        public object EditValue
        {
            get => m_value.Value;
            set
            {
                if (EditValueCore.SameValue(value, m_value.Value))
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, value))
                    return;
                m_value.Commit(value);
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Setting Text sets EditValue, as for every DevExpress text editor (an empty one gets "").</summary>
        public override string Text
        {
            get => base.Text;
            // The value reaches EditValue only while EditValue is null, and without raising
            // EditValueChanging or EditValueChanged. DevExpress sets EditValue from Text on every
            // set.
            set
            {
                base.Text = value;
                if (!m_silent && m_value.Value == null)
                    m_value.Commit(base.Text);
            }
        }

        /// <summary>Null: the stand-in's combo box has no separate mask box (its edit part is the native one).</summary>
        protected TextBoxMaskBox MaskBox => null;

        protected virtual bool AcceptsReturn => false;

        protected virtual bool AcceptsTab => false;

        /// <summary>
        /// The body is empty in this stub because the native edit part has no mask box to update.
        /// In DevExpress, this method copies the Properties settings to the editor's
        /// TextBoxMaskBox.
        /// </summary>
        protected virtual void UpdateMaskBoxProperties(bool always)
        {
        }

        protected virtual void OnEditorKeyDown(KeyEventArgs e)
        {
            if (DroppedDown || Items.Count == 0 || ReadOnly)
                return;
            if (e.KeyCode == Keys.Up && SelectedIndex > 0)
                SelectedIndex--;
            else if (e.KeyCode == Keys.Down && SelectedIndex < Items.Count - 1)
                SelectedIndex++;
        }

        /// <summary>
        /// Here only OnDropDown calls this, and only for derived types. It reads the form's Height
        /// and then disposes it, while the native drop-down list is what appears. DevExpress
        /// instead shows the popup form built here.
        /// </summary>
        protected virtual PopupBaseForm CreatePopupForm()
        {
            var form = new ComboBoxPopupListBoxForm();
            var list = form.ListBox;
            list.Font = Font;
            foreach (var item in Items)
                list.Items.Add(item);
            form.Width = Math.Max(Width, DropDownWidth);
            form.Height = list.ItemHeight * Math.Max(1, Math.Min(Items.Count, m_properties.DropDownRows)) + 2;
            return form;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData == Keys.Enter && AcceptsReturn) || (keyData == Keys.Tab && AcceptsTab))
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            if (ReadOnly && e.KeyCode != Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && e.Modifiers == Keys.None && !DroppedDown)
            {
                e.Handled = true;
                OnEditorKeyDown(e);
            }
            else
                OnEditorKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (ReadOnly)
            {
                BeginInvoke(new Action(() => DroppedDown = false));
                return;
            }
            if (GetType() != typeof(ComboBoxEdit))
            {
                // A derived editor may size its popup (CustomComboBoxEdit): take the height of the form it builds.
                using (var form = CreatePopupForm())
                {
                    if (form != null && form.Height > 0)
                    {
                        IntegralHeight = false;
                        DropDownHeight = form.Height;
                    }
                }
            }
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!m_silent && SelectedIndex >= 0)
            {
                object newValue = SelectedItem;
                if (!EditValueCore.SameValue(newValue, m_value.Value))
                {
                    if (!EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
                    {
                        Silently(() => SelectedIndex = m_lastIndex < Items.Count ? m_lastIndex : -1);
                        return;
                    }
                    m_value.Commit(newValue);
                    m_lastIndex = SelectedIndex;
                    base.OnSelectedIndexChanged(e);
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            m_lastIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_silent || DropDownStyle != ComboBoxStyle.DropDown || SelectedIndex >= 0 || !Focused)
                return;
            string text = Text;
            if (EditValueCore.SameValue(text, m_value.Value))
                return;
            if (!EditValueCore.RaiseChanging(this, EditValueChanging, text))
            {
                ShowValue();
                return;
            }
            m_value.Commit(text);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Silently(Action action)
        {
            bool silent = m_silent;
            m_silent = true;
            try { action(); } finally { m_silent = silent; }
        }

        private void ShowValue()
        {
            object value = m_value.Value;
            int index = value == null || value == DBNull.Value ? -1 : Items.IndexOf(value);
            if (index < 0 && value != null && value != DBNull.Value)
                index = FindStringExact(Convert.ToString(value));
            Silently(() =>
            {
                SelectedIndex = index;
                if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown)
                    Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
            });
            bool indexChanged = index != m_lastIndex;
            m_lastIndex = index;
            if (indexChanged)
                base.OnSelectedIndexChanged(EventArgs.Empty);
        }

        // The selection follows EditValue: an item equal to the value that arrives later gets selected.
        private void OnItemInserted(int index, object item)
        {
            Silently(() => base.Items.Insert(index, item ?? ""));
            if (SelectedIndex < 0 && m_value.Value != null && EditValueCore.SameValue(m_value.Value, item))
            {
                Silently(() => SelectedIndex = index);
                m_lastIndex = index;
            }
            else if (SelectedIndex >= 0)
                m_lastIndex = SelectedIndex;
        }

        private void ApplyProperties()
        {
            var p = m_properties;
            var style = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (DropDownStyle != style)
            {
                int index = SelectedIndex;
                DropDownStyle = style;
                if (index >= 0 && index < Items.Count)
                    Silently(() => SelectedIndex = index);
            }
            MaxDropDownItems = Math.Max(1, Math.Min(100, p.DropDownRows));
            p.Appearance.ApplyTo(this);
            UpdateMaskBoxProperties(false);
        }
    }
}
