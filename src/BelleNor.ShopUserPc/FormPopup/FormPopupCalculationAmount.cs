/*
 * Runs a small add/subtract calculator whose result becomes an amount sent to the parent. State
 * lives in four fields: the committed total, the pending operator, the digits being typed and the
 * expression text. Both the on-screen keypad and the physical keyboard feed the same pressKey. OK
 * sends the current value through the callback; OK, cancel, Escape and a user close all reset the
 * state and hide the window, so the instance starts clean each time it is shown.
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
    /// 금액 계산기 팝업 (임의상품 금액). 더하기/빼기로 계산한 금액을 [입력] 하면
    /// 부모에 MyCallbackFunc(DLG_TYPE.CALL_AMOUNT, 금액) 으로 알린다. 창은 숨겨 두고 다시 쓴다.
    /// </summary>
    public partial class FormPopupCalculationAmount : XtraForm
    {
        /// <summary>
        /// Called only from button_ok_Click, with CALL_AMOUNT and the computed amount.
        /// </summary>
        private readonly MyCallbackFunc m_callback;

        private long m_total = 0;           // 지금까지 계산된 값
        private char m_operator = '+';      // 다음 입력에 적용할 연산
        /// <summary>
        /// Holds at most 9 digits and never starts with a zero, because of the length check and
        /// TrimStart in pressKey.
        /// </summary>
        private string m_input = "";        // 입력 중인 숫자
        private string m_expression = "";   // 계산식 표시

        public FormPopupCalculationAmount(Form _parent, MyCallbackFunc _callback)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Owner = _parent;
            m_callback = _callback;

            createKeypad();
            initDlgData();
        }

        /// <summary>
        /// Each button's text is the key string passed to pressKey, so a label must match a switch
        /// case there or it acts as a digit entry.
        /// </summary>
        private void createKeypad()
        {
            string[,] keys = {
                { "7", "8", "9", "C" },
                { "4", "5", "6", "←" },
                { "1", "2", "3", "-" },
                { "0", "00", "000", "+" },
            };
            UCKeyboard.addKeyButtons(panel_keypad, keys, 62, 46, keypad_Click);
        }

        /// <summary>
        /// 계산 초기화
        /// </summary>
        public void initDlgData()
        {
            m_total = 0;
            m_operator = '+';
            m_input = "";
            m_expression = "";
            refreshDisplay();
        }

        /// <summary>
        /// Applies the pending operator to the typed number without committing it. For example, a
        /// total of 5000 with operator '-' and input "1200" gives 3800.
        /// </summary>
        private long currentValue()
        {
            long value = KnUtil.parseInt64(m_input);
            return m_operator == '-' ? m_total - value : m_total + value;
        }

        private void refreshDisplay()
        {
            textedit_expression.Text = m_expression + m_input;
            textedit_amount.Text = KnUtil.formatMoney((int)currentValue());
        }

        private void pressKey(string _key)
        {
            switch (_key)
            {
                // initDlgData already refreshes the display, hence the early return.
                case "C":
                    initDlgData();
                    return;
                // Backspace only trims the typed digits; it never undoes an operator that has
                // already been committed.
                case "←":
                    if (m_input.Length > 0)
                    {
                        m_input = m_input.Substring(0, m_input.Length - 1);
                    }
                    break;
                // Commits the pending operation, then stores the new operator. For example, total
                // 0, '+', input "3000", then pressing '-' leaves a total of 3000 and operator '-',
                // and the expression shows the formatted 3000 followed by " - ".
                case "+":
                case "-":
                    m_total = currentValue();
                    m_operator = _key[0];
                    m_expression = KnUtil.formatMoney((int)m_total) + " " + _key + " ";
                    m_input = "";
                    break;
                default:
                    // The 9-digit limit is checked before the trim. TrimStart drops leading zeros,
                    // so "0" or "000" on empty input leaves it empty, while "5" followed by "000"
                    // gives "5000".
                    if (m_input.Length + _key.Length <= 9)
                    {
                        m_input = (m_input + _key).TrimStart('0');
                    }
                    break;
            }
            refreshDisplay();
        }

        private void keypad_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button != null)
            {
                pressKey(button.Text);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // A zero result is refused, but a negative one is allowed: 1000 - 3000 sends -2000.
            long amount = currentValue();
            if (amount == 0)
            {
                KnDevexpressFunc.showMessage("금액을 입력하세요.", MessageBoxIcon.Warning);
                return;
            }
            m_callback?.Invoke(FormDlgBase.DLG_TYPE.CALL_AMOUNT, (int)amount);
            // The state is reset before hiding, so the next time the window is shown it starts
            // from zero.
            initDlgData();
            this.Hide();
            this.Owner?.Focus();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            initDlgData();
            this.Hide();
            this.Owner?.Focus();
        }

        private void FormPopupCalculationAmount_KeyDown(object sender, KeyEventArgs e)
        {
            // Top-row digits count only without Shift, since shifted they are symbols. Shift plus
            // the Oemplus key is taken as '+', and OemMinus is '-' with or without Shift.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift)
            {
                pressKey(((int)(e.KeyCode - Keys.D0)).ToString());
            }
            else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                pressKey(((int)(e.KeyCode - Keys.NumPad0)).ToString());
            }
            else if (e.KeyCode == Keys.Add || (e.KeyCode == Keys.Oemplus && e.Shift))
            {
                pressKey("+");
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                pressKey("-");
            }
            else if (e.KeyCode == Keys.Back)
            {
                pressKey("←");
            }
            else if (e.KeyCode == Keys.Delete)
            {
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
                // Unrecognised keys return early so they are not marked handled and keep their
                // normal behaviour.
                return;
            }
            e.Handled = true;
        }

        private void FormPopupCalculationAmount_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is turned into reset-and-hide; other close reasons, or a form with no
            // handle yet, pass through and really close.
            if (CloseReason.UserClosing != e.CloseReason || !this.IsHandleCreated)
            {
                return;
            }
            e.Cancel = true;
            initDlgData();
            this.Hide();
        }
    }
}
