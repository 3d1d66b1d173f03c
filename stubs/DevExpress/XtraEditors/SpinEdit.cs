// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): SpinEdit (a NumericUpDown; EditValue/Value are decimal,
// clamped to Properties.MinValue/MaxValue when those are set), TimeEdit (a DateTimePicker showing a time; Time and
// EditValue are DateTime, DateTime.MinValue/null show empty) and ColorPickEdit (a colour box opening a ColorDialog).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class SpinEdit : NumericUpDown
    {
        private const decimal Unbounded = 999999999999m;
        private readonly RepositoryItemSpinEdit m_properties = new RepositoryItemSpinEdit();
        private readonly EditValueCore m_value = new EditValueCore();
        private bool m_silent;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public SpinEdit()
        {
            Minimum = -Unbounded;
            Maximum = Unbounded;
            base.Value = 0;
            m_value.Value = 0m;
            m_properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties => m_properties;

        public new decimal Value
        {
            get => base.Value;
            set => EditValue = value;
        }

        public object EditValue
        {
            get => m_value.Value;
            set
            {
                decimal number = 0;
                if (value != null && value != DBNull.Value)
                    RepositoryItemTextEdit.TryGetDecimal(value, out number);
                number = Clamp(number);
                if (EditValueCore.SameValue(number, m_value.Value))
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, number))
                    return;
                m_value.Commit(number);
                m_silent = true;
                try { base.Value = number; } finally { m_silent = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private decimal Clamp(decimal number)
        {
            return Math.Max(Minimum, Math.Min(Maximum, number));
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!m_silent && !EditValueCore.SameValue(base.Value, m_value.Value))
            {
                decimal number = base.Value;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, number))
                {
                    m_silent = true;
                    try { base.Value = m_value.Value is decimal old ? Clamp(old) : Minimum; } finally { m_silent = false; }
                    return;
                }
                m_value.Commit(number);
                base.OnValueChanged(e);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            base.OnValueChanged(e);
        }

        private void ApplyProperties()
        {
            var p = m_properties;
            // Zero for both MinValue and MaxValue leaves this stub bounded at plus or minus
            // 999999999999, while DevExpress treats that pair as having no limits at all.
            bool bounded = p.MinValue != 0 || p.MaxValue != 0;
            decimal min = bounded ? p.MinValue : -Unbounded, max = bounded ? Math.Max(p.MinValue, p.MaxValue) : Unbounded;
            m_silent = true;
            try
            {
                Minimum = min;
                Maximum = max;
            }
            finally
            {
                m_silent = false;
            }
            if (m_value.Value is decimal current && current != Clamp(current))
                EditValue = Clamp(current);
            DecimalPlaces = p.IsFloatValue ? DecimalsOf(p.Mask.EditMask) : 0;
            ReadOnly = p.ReadOnly;
            InterceptArrowKeys = !p.ReadOnly;
            p.Appearance.ApplyTo(this);
            if (p.Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                TextAlign = TextOptions.ToHorizontalAlignment(p.Appearance.TextOptions.HAlignment);
        }

        private static int DecimalsOf(string mask)
        {
            if (!string.IsNullOrEmpty(mask) && mask.Length > 1 && "NnFf".IndexOf(mask[0]) >= 0 && int.TryParse(mask.Substring(1), out int places))
                return Math.Max(0, Math.Min(10, places));
            int dot = mask?.IndexOf('.') ?? -1;
            return dot >= 0 ? Math.Min(10, mask.Length - dot - 1) : 2;
        }
    }

    public partial class TimeEdit : DateTimePicker
    {
        private readonly RepositoryItemTimeEdit m_properties = new RepositoryItemTimeEdit();
        private readonly EditValueCore m_value = new EditValueCore();
        private bool m_silent;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            ShowUpDown = true;
            m_value.Value = base.Value;
            m_properties.PropertiesChanged += (s, e) => RefreshDisplay();
            RefreshDisplay();
        }

        public RepositoryItemTimeEdit Properties => m_properties;

        /// <summary>The time shown; DateTime.MinValue when the editor holds no value.</summary>
        public DateTime Time
        {
            get => m_value.Value is DateTime time ? time : DateTime.MinValue;
            set => EditValue = value;
        }

        public object EditValue
        {
            get => m_value.Value;
            set
            {
                if (value == DBNull.Value)
                    value = null;
                if (value != null && !(value is DateTime))
                {
                    if (value is TimeSpan span)
                        value = DateTime.Today + span;
                    else if (DateTime.TryParse(Convert.ToString(value), out DateTime parsed))
                        value = parsed;
                    else
                        value = null;
                }
                if (EditValueCore.SameValue(value, m_value.Value))
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, value))
                    return;
                m_value.Commit(value);
                if (value is DateTime time && time >= MinDate && time <= MaxDate)
                {
                    m_silent = true;
                    try { base.Value = time; } finally { m_silent = false; }
                }
                RefreshDisplay();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!m_silent)
            {
                object newValue = base.Value;
                if (!EditValueCore.SameValue(newValue, m_value.Value))
                {
                    if (!EditValueCore.RaiseChanging(this, EditValueChanging, newValue))
                    {
                        m_silent = true;
                        try { if (m_value.Value is DateTime old && old >= MinDate && old <= MaxDate) base.Value = old; } finally { m_silent = false; }
                        return;
                    }
                    m_value.Commit(newValue);
                    RefreshDisplay();
                    base.OnValueChanged(eventargs);
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            base.OnValueChanged(eventargs);
        }

        private string GetFormat()
        {
            var p = m_properties;
            string format = p.Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(p.Mask.EditMask) ? p.Mask.EditMask
                : p.DisplayFormat.FormatType == FormatType.DateTime && !string.IsNullOrEmpty(p.DisplayFormat.FormatString) ? p.DisplayFormat.FormatString
                : "HH:mm:ss";
            if (format.Length == 1)
            {
                var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
                switch (format)
                {
                    case "t": return dtf.ShortTimePattern;
                    case "T": return dtf.LongTimePattern;
                    case "d": return dtf.ShortDatePattern;
                    case "g": return dtf.ShortDatePattern + " " + dtf.ShortTimePattern;
                    case "G": return dtf.ShortDatePattern + " " + dtf.LongTimePattern;
                }
            }
            return format;
        }

        /// <summary>Shows the value with the format in force, or the text a CustomDisplayText handler gives.</summary>
        private void RefreshDisplay()
        {
            string format = GetFormat();
            object value = m_value.Value;
            string text = value is DateTime time && time != DateTime.MinValue ? time.ToString(format, CultureInfo.CurrentCulture) : "";
            var args = new CustomDisplayTextEventArgs(text);
            CustomDisplayText?.Invoke(this, args);
            bool shown = value is DateTime t && t >= MinDate && t <= MaxDate;
            if (args.DisplayText != text || !shown)
                CustomFormat = string.IsNullOrEmpty(args.DisplayText) ? " " : "'" + args.DisplayText.Replace("'", "''") + "'";
            else
                CustomFormat = format;
            m_properties.Appearance.ApplyTo(this);
        }
    }

    public partial class ColorPickEdit : Control
    {
        private readonly RepositoryItemColorPickEdit m_properties = new RepositoryItemColorPickEdit();
        private readonly EditValueCore m_value = new EditValueCore();

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public ColorPickEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
            m_value.Value = Color.Empty;
            m_properties.PropertiesChanged += (s, e) => { m_properties.Appearance.ApplyTo(this); Invalidate(); };
        }

        public RepositoryItemColorPickEdit Properties => m_properties;

        public Color Color
        {
            get => m_value.Value is Color color ? color : Color.Empty;
            set => EditValue = value;
        }

        public object EditValue
        {
            get => m_value.Value;
            set
            {
                Color color = value is Color c ? c : value is int argb ? Color.FromArgb(argb) : value == null || value == DBNull.Value ? Color.Empty : ColorFromText(Convert.ToString(value));
                if (EditValueCore.SameValue(color, m_value.Value))
                    return;
                if (!EditValueCore.RaiseChanging(this, EditValueChanging, color))
                    return;
                m_value.Commit(color);
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static Color ColorFromText(string text)
        {
            try { return ColorTranslator.FromHtml(text); }
            catch (Exception) { return Color.Empty; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_properties.ReadOnly)
                return;
            // This stub opens the standard Windows ColorDialog, while the DevExpress ColorPickEdit
            // drops down its own popup of colour palettes.
            using (var dialog = new ColorDialog { Color = Color.IsEmpty ? m_properties.AutomaticColor : Color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    EditValue = dialog.Color;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space || (e.KeyCode == Keys.Down && e.Alt))
                OnClick(EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var client = ClientRectangle;
            int buttonWidth = Math.Min(18, client.Width / 3);
            var swatchArea = new Rectangle(client.X + 3, client.Y + 3, client.Width - buttonWidth - 6, client.Height - 6);
            Color color = Color.IsEmpty ? m_properties.AutomaticColor : Color;
            int swatchWidth = Math.Min(swatchArea.Width, Math.Max(swatchArea.Height * 2, 16));
            int x = m_properties.ColorAlignment == HorzAlignment.Far ? swatchArea.Right - swatchWidth
                : m_properties.ColorAlignment == HorzAlignment.Center ? swatchArea.X + (swatchArea.Width - swatchWidth) / 2 : swatchArea.X;
            var swatch = new Rectangle(x, swatchArea.Y, swatchWidth, swatchArea.Height);
            using (var brush = new SolidBrush(color))
                g.FillRectangle(brush, swatch);
            g.DrawRectangle(SystemPens.ControlDark, swatch);
            if (m_properties.ColorAlignment != HorzAlignment.Center)
            {
                var textArea = m_properties.ColorAlignment == HorzAlignment.Far
                    ? new Rectangle(swatchArea.X, swatchArea.Y, swatchArea.Width - swatchWidth - 3, swatchArea.Height)
                    : new Rectangle(swatch.Right + 3, swatchArea.Y, swatchArea.Right - swatch.Right - 3, swatchArea.Height);
                string name = Color.IsEmpty ? "Automatic" : color.IsNamedColor ? color.Name : "#" + (color.ToArgb() & 0xFFFFFF).ToString("X6");
                TextRenderer.DrawText(g, name, Font, textArea, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            ControlPaint.DrawComboButton(g, new Rectangle(client.Right - buttonWidth - 1, client.Y + 1, buttonWidth, client.Height - 2), Enabled ? ButtonState.Normal : ButtonState.Inactive);
            ControlPaint.DrawBorder(g, client, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}
