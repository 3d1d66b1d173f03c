/*
 * Builds a grid of on-screen key buttons from the KEYS table, sized to fill the control, and turns
 * each click into a value raised through EventHandlerValueChanged. keyValue maps captions to
 * values: some captions become codes or a space, the close key hides the control without raising
 * anything, and the rest are sent as their caption text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelleNor.ShopUserPc.UserControl
{
    /// <summary>
    /// 화면 키보드 (전화번호, 도착상세, 금액 입력용).
    /// 누른 키를 EventHandlerValueChanged(this, 값) 으로 알린다 : 글자 그대로, "BS" (지우기), "HYPHEN" ("-").
    /// </summary>
    public partial class UCKeyboard : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate void ValueChangedEventHandler(object sender, object args);
        public event ValueChangedEventHandler EventHandlerValueChanged;

        // 화면 글자 / 보내는 값
        private static readonly string[,] KEYS = {
            { "1", "2", "3", "동", "호" },
            { "4", "5", "6", "층", "번지" },
            { "7", "8", "9", "아파트", "빌라" },
            { "-", "0", "←", "띄움", "닫기" },
        };

        public UCKeyboard()
        {
            InitializeComponent();
            createKeys();
        }

        private void createKeys()
        {
            int rows = KEYS.GetLength(0);
            int cols = KEYS.GetLength(1);
            // Key size is fixed once from the designer size: at 418 x 259 with five columns and
            // four rows, w = (418 - 24) / 5 = 78 and h = (259 - 20) / 4 = 59, and resizing later
            // does not change the keys.
            int w = (this.Width - KEY_GAP * (cols + 1)) / cols;
            int h = (this.Height - KEY_GAP * (rows + 1)) / rows;
            addKeyButtons(this, KEYS, w, h, key_Click);
        }

        private const int KEY_GAP = 4;

        /// <summary>
        /// 키 버튼(w x h)을 _keys 의 줄과 칸대로 _parent 에 놓는다 (화면 키보드, 숫자/금액 입력 팝업의 키패드).
        /// </summary>
        internal static void addKeyButtons(Control _parent, string[,] _keys, int _w, int _h, EventHandler _click)
        {
            for (int r = 0; r < _keys.GetLength(0); r++)
            {
                for (int c = 0; c < _keys.GetLength(1); c++)
                {
                    SimpleButton button = new SimpleButton();
                    button.Text = _keys[r, c];
                    button.Name = "button_key_" + r + "_" + c;
                    button.Font = new Font("맑은 고딕", 12F, FontStyle.Bold);
                    // Each key starts one gap from the edge and steps by its size plus a gap;
                    // column 2 with w = 78 lands at x = 4 + 2 * 82 = 168.
                    button.Location = new Point(KEY_GAP + c * (_w + KEY_GAP), KEY_GAP + r * (_h + KEY_GAP));
                    button.Size = new Size(_w, _h);
                    button.TabStop = false;
                    button.Click += _click;
                    _parent.Controls.Add(button);
                }
            }
        }

        private static string keyValue(string _caption)
        {
            switch (_caption)
            {
                case "-": return "HYPHEN";
                case "←": return "BS";
                case "띄움": return " ";
                // null is the close signal that key_Click checks for.
                case "닫기": return null;
                default: return _caption;
            }
        }

        private void key_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button == null)
            {
                return;
            }

            string value = keyValue(button.Text);
            if (value == null)
            {
                // 닫기
                this.Hide();
                return;
            }

            EventHandlerValueChanged?.Invoke(this, value);
        }
    }
}
