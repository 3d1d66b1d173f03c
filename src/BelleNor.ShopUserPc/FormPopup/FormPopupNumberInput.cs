/*
 * Keypad popup for entering a discount amount or a quantity. Keypad button clicks and physical
 * keys both go through pressKey, which edits the digit string m_input and refreshes the read-only
 * display. OK parses the value, requires a quantity to be at least one, reports the value through
 * the callback tagged CALL_QTY or CALL_DISCOUNT, and closes with DialogResult.OK. Cancel and
 * Escape close the popup without calling back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.UserControl;

namespace BelleNor.ShopUserPc.FormPopup
{
    /// <summary>
    /// 숫자 입력 팝업 (할인 금액 / 수량). [확인] 이면 부모에
    /// MyCallbackFunc(CALL_DISCOUNT 또는 CALL_QTY, 값) 으로 알리고 닫는다.
    /// </summary>
    public partial class FormPopupNumberInput : XtraForm
    {
        public enum NUMBER_TYPE
        {
            DISCOUNT = 0,   // 할인 금액 (원)
            QTY = 1,        // 수량 (개)
        }

        /// <summary>
        /// Callback may be null; button_ok_Click invokes it with ?.
        /// </summary>
        private readonly MyCallbackFunc m_callback;
        private readonly NUMBER_TYPE m_number_type;
        /// <summary>
        /// Typed digits with leading zeros stripped; this is the only input state, and the display
        /// is rebuilt from it.
        /// </summary>
        private string m_input = "";

        public FormPopupNumberInput(Form _parent, MyCallbackFunc _callback, NUMBER_TYPE _number_type)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Owner = _parent;
            m_callback = _callback;
            m_number_type = _number_type;

            // The default branch covers DISCOUNT and any other value.
            switch (m_number_type)
            {
                case NUMBER_TYPE.QTY:
                    this.Text = "수량 입력";
                    label_unit.Text = "개";
                    break;
                default:
                    this.Text = "할인 금액 입력";
                    label_unit.Text = "원";
                    break;
            }

            createKeypad();
            refreshDisplay();

            if (_parent != null)
            {
                KnUtil.setDlgLocationParentCenter(_parent, this);
            }
        }

        private void createKeypad()
        {
            // The bottom-left key depends on the type: a quantity gets "C" to clear, while a
            // discount gets "00" for fast entry of round amounts.
            string[,] keys = {
                { "7", "8", "9" },
                { "4", "5", "6" },
                { "1", "2", "3" },
                { (m_number_type == NUMBER_TYPE.QTY ? "C" : "00"), "0", "←" },
            };
            UCKeyboard.addKeyButtons(panel_keypad, keys, 80, 46, keypad_Click);
        }

        private void refreshDisplay()
        {
            int value = KnUtil.parseInt32(m_input);
            // A quantity is shown as a plain number, and a discount is formatted through
            // formatMoney.
            textedit_value.Text = (m_number_type == NUMBER_TYPE.QTY) ? value.ToString() : KnUtil.formatMoney(value);
        }

        private void pressKey(string _key)
        {
            switch (_key)
            {
                case "C":
                    m_input = "";
                    break;
                case "←":
                    if (m_input.Length > 0)
                    {
                        m_input = m_input.Substring(0, m_input.Length - 1);
                    }
                    break;
                default:
                    // Up to 4 digits for a quantity and 9 for a discount; 999,999,999 still fits
                    // in an int.
                    int max_len = (m_number_type == NUMBER_TYPE.QTY) ? 4 : 9;
                    // The limit is checked before trimming, so "00" counts as two digits even when
                    // both are later stripped.
                    if (m_input.Length + _key.Length <= max_len)
                    {
                        // Leading zeros are removed: "" + "0" stays "", and "5" + "00" becomes
                        // "500".
                        m_input = (m_input + _key).TrimStart('0');
                    }
                    break;
            }
            refreshDisplay();
        }

        private void keypad_Click(object sender, EventArgs e)
        {
            // The key value is the button's text, so the button labels must match the cases in
            // pressKey.
            SimpleButton button = sender as SimpleButton;
            if (button != null)
            {
                pressKey(button.Text);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            int value = KnUtil.parseInt32(m_input);
            // A discount of zero is accepted; only a quantity must be positive.
            if (m_number_type == NUMBER_TYPE.QTY && value <= 0)
            {
                KnDevexpressFunc.showMessage("1개 이상 입력하세요.", MessageBoxIcon.Warning);
                return;
            }

            FormDlgBase.DLG_TYPE who = (m_number_type == NUMBER_TYPE.QTY) ? FormDlgBase.DLG_TYPE.CALL_QTY : FormDlgBase.DLG_TYPE.CALL_DISCOUNT;
            // The callback runs before the popup closes.
            m_callback?.Invoke(who, value);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormPopupNumberInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift is excluded so shifted top-row keys, which type symbols, are ignored.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift)
            {
                pressKey(((int)(e.KeyCode - Keys.D0)).ToString());
            }
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                pressKey(((int)(e.KeyCode - Keys.NumPad0)).ToString());
            }
            else if (e.KeyCode == Keys.Back)
            {
                pressKey("←");
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete clears the input in both modes, even though only the quantity keypad has
                // a "C" button.
                pressKey("C");
            }
            else if (e.KeyCode == Keys.Enter)
            {
                button_ok_Click(sender, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                button_cancel_Click(sender, EventArgs.Empty);
            }
            else
            {
                // Any other key returns here, so e.Handled stays false.
                return;
            }
            e.Handled = true;
        }
    }
}
