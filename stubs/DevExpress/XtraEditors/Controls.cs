// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls): editor buttons, the editors' enums and the
// EventArgs/delegates of editor events (EditValueChanging, ButtonClick, CustomDisplayText, Spin).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraEditors.ButtonsPanelControl;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator }
    public enum CheckStyles { Standard, Radio, UserDefined, CheckBoxOptionsRadio }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public partial class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
    }

    public partial class EditorButtonCollection : Collection<EditorButton>
    {
        // Designer code (between BeginInit and EndInit) lists every button, the default one included: it replaces it.
        internal EditorButton DefaultButton { get; set; }
        internal bool ReplaceDefault { get; set; }

        public void AddRange(EditorButton[] buttons)
        {
            if (buttons == null)
                return;
            if (ReplaceDefault && Count == 1 && this[0] == DefaultButton)
                Clear();
            foreach (var button in buttons)
                Add(button);
        }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Unlike DevExpress, whose ChangingEventArgs also carries the OldValue, this stub carries
        /// only the NewValue.
        /// </summary>
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
    }

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(string displayText)
        {
            DisplayText = displayText;
        }

        public string DisplayText { get; set; }
    }

    public partial class SpinEventArgs : EventArgs
    {
        /// <summary>
        /// This stub has only Handled; the DevExpress SpinEventArgs also tells the spin direction
        /// through IsSpinUp.
        /// </summary>
        public bool Handled { get; set; }
    }
}
