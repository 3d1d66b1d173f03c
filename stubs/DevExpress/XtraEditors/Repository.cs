// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Repository): the RepositoryItem* settings objects of the
// editors (TextEdit, ButtonEdit, ComboBox, CheckEdit, MemoEdit, SpinEdit, ColorPickEdit, FontEdit, TimeEdit, ...).
// Every change raises PropertiesChanged so that the editor (or grid/bar cell) showing it updates; a combo box's Items
// reach its editor through their own events.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum TimeEditStyle { SpinButtons, TouchUI }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private int m_maxLength;
        private string m_nullText = "";
        private string m_nullValuePrompt = "";
        private bool m_nullValuePromptShowForEmptyValue;
        private bool m_useReadOnlyAppearance = true;
        private bool m_useSystemPasswordChar;

        public RepositoryItemTextEdit()
        {
            Mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => m_maxLength; set { m_maxLength = value; OnPropertiesChanged(); } }
        public string NullText { get => m_nullText; set { m_nullText = value ?? ""; OnPropertiesChanged(); } }
        public string NullValuePrompt { get => m_nullValuePrompt; set { m_nullValuePrompt = value ?? ""; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get => m_nullValuePromptShowForEmptyValue; set { m_nullValuePromptShowForEmptyValue = value; OnPropertiesChanged(); } }
        public bool UseReadOnlyAppearance { get => m_useReadOnlyAppearance; set { m_useReadOnlyAppearance = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => m_useSystemPasswordChar; set { m_useSystemPasswordChar = value; OnPropertiesChanged(); } }

        /// <summary>The text shown for a value: numeric mask format, else DisplayFormat, else the value as text.</summary>
        internal string GetDisplayText(object value)
        {
            // A null or DBNull value gives an empty string here, whereas a DevExpress editor with
            // an empty value shows NullText.
            if (value == null || value == DBNull.Value)
                return "";
            if (Mask.IsNumeric && TryGetDecimal(value, out decimal number))
            {
                if (DisplayFormat.FormatType == FormatType.Numeric && !string.IsNullOrEmpty(DisplayFormat.FormatString) && !Mask.UseMaskAsDisplayFormat)
                    return DisplayFormat.GetDisplayText(number);
                return Mask.FormatNumber(number);
            }
            if (DisplayFormat.FormatType != FormatType.None)
                return DisplayFormat.GetDisplayText(value);
            return Convert.ToString(value);
        }

        internal static bool TryGetDecimal(object value, out decimal number)
        {
            number = 0;
            if (value == null || value == DBNull.Value)
                return false;
            if (value is string s)
            {
                var parsed = MaskProperties.ParseNumber(s);
                number = parsed ?? 0;
                return parsed.HasValue;
            }
            try
            {
                number = Convert.ToDecimal(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles m_textEditStyle;

        public event ButtonPressedEventHandler ButtonClick;
        public event MouseEventHandler MouseDown;

        public RepositoryItemButtonEdit()
        {
            Buttons.DefaultButton = new EditorButton(ButtonPredefines.Ellipsis);
            Buttons.Add(Buttons.DefaultButton);
        }

        public override void BeginInit()
        {
            base.BeginInit();
            Buttons.ReplaceDefault = true;
        }

        public override void EndInit()
        {
            Buttons.ReplaceDefault = false;
            base.EndInit();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => m_textEditStyle; set { m_textEditStyle = value; OnPropertiesChanged(); } }

        /// <summary>Raises ButtonClick (for the control that shows this item's buttons, e.g. a grid cell).</summary>
        internal void RaiseButtonClick(object sender)
        {
            // The arguments here carry no button, unlike DevExpress, whose ButtonPressedEventArgs
            // holds the EditorButton that was clicked, so handlers cannot tell which button fired.
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs());
        }

        internal void RaiseMouseDown(object sender, MouseEventArgs e)
        {
            MouseDown?.Invoke(sender, e);
        }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            Buttons[0].Kind = ButtonPredefines.Combo;
        }

        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.None);
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private int m_dropDownRows = 7;

        public int DropDownRows { get => m_dropDownRows; set { m_dropDownRows = value; OnPropertiesChanged(); } }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    /// <summary>The items of a combo box; editors showing them follow every change.</summary>
    public partial class ComboBoxItemCollection : Collection<object>
    {
        internal event Action<int, object> ItemInserted;
        internal event Action<int> ItemRemoved;
        internal event Action<int, object> ItemSet;
        internal event Action Cleared;

        public new int Add(object item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(object[] items)
        {
            if (items == null)
                return;
            foreach (var item in items)
                base.Add(item);
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            ItemInserted?.Invoke(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ItemRemoved?.Invoke(index);
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            ItemSet?.Invoke(index, item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Cleared?.Invoke();
        }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_caption = "";
        private CheckStyles m_checkStyle;
        private int m_radioGroupIndex = -1;

        public string Caption { get => m_caption; set { m_caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => m_checkStyle; set { m_checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get => m_radioGroupIndex; set { m_radioGroupIndex = value; OnPropertiesChanged(); } }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars m_scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars { get => m_scrollBars; set { m_scrollBars = value; OnPropertiesChanged(); } }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool m_isFloatValue = true;
        private decimal m_maxValue, m_minValue;

        public RepositoryItemSpinEdit()
        {
            Buttons[0].Kind = ButtonPredefines.SpinUp;
        }

        public bool IsFloatValue { get => m_isFloatValue; set { m_isFloatValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => m_maxValue; set { m_maxValue = value; OnPropertiesChanged(); } }
        public decimal MinValue { get => m_minValue; set { m_minValue = value; OnPropertiesChanged(); } }
    }

    public partial class RepositoryItemColorPickEdit : RepositoryItemPopupBase
    {
        private Color m_automaticColor = Color.Black;
        private HorzAlignment m_colorAlignment;

        public Color AutomaticColor { get => m_automaticColor; set { m_automaticColor = value; OnPropertiesChanged(); } }
        public HorzAlignment ColorAlignment { get => m_colorAlignment; set { m_colorAlignment = value; OnPropertiesChanged(); } }
    }

    public partial class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public bool AutoComplete { get; set; } = true;
    }

    public partial class RepositoryItemHypertextLabel : RepositoryItem
    {
    }

    public partial class RepositoryItemRichTextEdit : RepositoryItem
    {
        public bool ShowCaretInReadOnly { get; set; } = true;
    }

    public partial class RepositoryItemTrackBar : RepositoryItem
    {
        public event EventHandler ValueChanged;

        public RepositoryItemTrackBar()
        {
            LabelAppearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        /// <summary>Raises ValueChanged (for the track bar control that shows this item, e.g. in a bar).</summary>
        internal void RaiseValueChanged(object sender)
        {
            ValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        private TimeEditStyle m_timeEditStyle;

        public RepositoryItemTimeEdit()
        {
            Buttons[0].Kind = ButtonPredefines.SpinUp;
        }

        public TimeEditStyle TimeEditStyle { get => m_timeEditStyle; set { m_timeEditStyle = value; OnPropertiesChanged(); } }
    }
}
