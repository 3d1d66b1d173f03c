// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): TextEdit (a TextBox driven by its Properties:
// mask, formats, prompt, password char, max length, read-only, appearance), MemoEdit (multi-line TextEdit)
// and TextBoxMaskBox. EditValue follows the text (a number under a Numeric mask).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class TextBoxMaskBox : TextBox
    {
    }

    public partial class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit m_properties;
        private readonly EditValueCore m_value = new EditValueCore();
        private bool m_silent;
        private string m_lastText = "";
        private Label m_prompt;
        private Color m_defaultBackColor;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event SpinEventHandler Spin;

        public TextEdit()
        {
            m_properties = CreatePropertiesCore();
            m_defaultBackColor = BackColor;
            m_properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        internal virtual RepositoryItemTextEdit CreatePropertiesCore() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => m_properties;

        public object MenuManager { get; set; }

        public object EditValue
        {
            get => m_value.Value;
            set
            {
                if (value is string s && m_properties.Mask.IsNumeric)
                    value = MaskProperties.ParseNumber(s);
                if (EditValueCore.SameValue(value, m_value.Value))
                {
                    ShowValue();
                    return;
                }
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, value))
                    return;
                m_value.Commit(value);
                ShowValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Setting Text sets EditValue, also when the text stays the same (an empty editor gets "").</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (m_value.Value == null && !m_silent)
                    m_value.Commit(ParseText(base.Text));
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowValue()
        {
            SetTextSilently(m_properties.GetDisplayText(m_value.Value));
        }

        private void SetTextSilently(string text)
        {
            if (Text == text)
            {
                m_lastText = text;
                UpdatePrompt();
                return;
            }
            bool silent = m_silent;
            m_silent = true;
            try
            {
                Text = text;
            }
            finally
            {
                m_silent = silent;
            }
            m_lastText = Text;
            UpdatePrompt();
        }

        private object ParseText(string text)
        {
            if (m_properties.Mask.IsNumeric)
                return MaskProperties.ParseNumber(text);
            return text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_silent)
            {
                if (m_properties.Mask.IsNumeric)
                {
                    string clean = m_properties.Mask.SanitizeNumeric(Text);
                    if (clean != Text)
                    {
                        int caret = Math.Max(0, SelectionStart - (Text.Length - clean.Length));
                        m_silent = true;
                        try { Text = clean; } finally { m_silent = false; }
                        SelectionStart = Math.Min(caret, clean.Length);
                    }
                }
                object newValue = ParseText(Text);
                if (newValue == null && m_properties.Mask.IsNumeric && m_value.Value != null)
                    newValue = 0m;   // a numeric mask keeps a number: emptied by the user, the editor holds 0
                if (!EditValueCore.SameValue(newValue, m_value.Value))
                {
                    if (!EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
                    {
                        int caret = SelectionStart;
                        SetTextSilently(m_lastText);
                        SelectionStart = Math.Min(Math.Max(0, caret - 1), Text.Length);
                        return;
                    }
                    m_value.Commit(newValue);
                    m_lastText = Text;
                    UpdatePrompt();
                    base.OnTextChanged(e);
                    OnEditValueChanged();
                    return;
                }
                m_lastText = Text;
            }
            UpdatePrompt();
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar))
                return;
            if (m_properties.Mask.IsNumeric && !m_properties.Mask.IsAllowedNumericChar(e.KeyChar))
                e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Multiline && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && e.Modifiers == Keys.None)
                e.Handled = DoSpin(e.KeyCode == Keys.Up);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Focused && !Multiline && e.Delta != 0)
                DoSpin(e.Delta > 0);
        }

        private bool DoSpin(bool up)
        {
            var args = new SpinEventArgs();
            Spin?.Invoke(this, args);
            if (args.Handled)
                return true;
            if (ReadOnly || !m_properties.Mask.IsNumeric)
                return Spin != null;
            RepositoryItemTextEdit.TryGetDecimal(m_value.Value, out decimal number);
            EditValue = number + (up ? 1 : -1);
            SelectionStart = Text.Length;
            return true;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            UpdatePrompt();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (m_properties.Mask.IsNumeric || m_properties.DisplayFormat.FormatType != FormatType.None)
                ShowValue();
            UpdatePrompt();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdatePrompt();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdatePrompt();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_prompt != null)
                m_prompt.Size = ClientSize;
        }

        /// <summary>Shows NullValuePrompt (or NullText) over the empty editor while it has no focus.</summary>
        private void UpdatePrompt()
        {
            string prompt = m_properties.NullValuePrompt;
            if (string.IsNullOrEmpty(prompt) && (m_value.Value == null || m_value.Value == DBNull.Value))
                prompt = m_properties.NullText;
            bool show = !string.IsNullOrEmpty(prompt) && TextLength == 0 && !Focused;
            if (!show)
            {
                if (m_prompt != null)
                    m_prompt.Visible = false;
                return;
            }
            if (m_prompt == null)
            {
                m_prompt = new Label { AutoSize = false, BackColor = Color.Transparent, ForeColor = SystemColors.GrayText, Location = Point.Empty, Size = ClientSize };
                m_prompt.MouseDown += (s, e) => Focus();
                Controls.Add(m_prompt);
            }
            m_prompt.Text = prompt;
            m_prompt.Font = Font;
            m_prompt.TextAlign = TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            m_prompt.Visible = true;
        }

        internal virtual void ApplyProperties()
        {
            var p = m_properties;
            var appearance = p.Appearance;
            appearance.ApplyTo(this);
            if (appearance.TextOptions.HAlignment != HorzAlignment.Default)
                TextAlign = TextOptions.ToHorizontalAlignment(appearance.TextOptions.HAlignment);
            base.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : p.BorderStyle == BorderStyles.Default || p.BorderStyle == BorderStyles.Style3D ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
            if (!Multiline)
                AutoSize = p.AutoHeight;
            // A MaxLength of 0 or less caps the text at the WinForms default of 32767 characters
            // in this stub, while in DevExpress a zero MaxLength places no limit on the length.
            MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            ReadOnly = p.ReadOnly;
            if (appearance.BackColor.IsEmpty)
                BackColor = p.ReadOnly && p.UseReadOnlyAppearance ? SystemColors.Control : m_defaultBackColor.IsEmpty ? SystemColors.Window : m_defaultBackColor;
            if (!Focused && m_value.Value != null)
                ShowValue();
            UpdatePrompt();
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            AutoSize = false;
            WordWrap = true;
            ApplyProperties();
        }

        internal override RepositoryItemTextEdit CreatePropertiesCore() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (base.Properties is RepositoryItemMemoEdit memo && Multiline)
                ScrollBars = memo.ScrollBars;
        }
    }
}
