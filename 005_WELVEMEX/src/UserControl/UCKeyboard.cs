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
            int gap = 4;
            int w = (this.Width - gap * (cols + 1)) / cols;
            int h = (this.Height - gap * (rows + 1)) / rows;

            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    SimpleButton button = new SimpleButton();
                    button.Text = KEYS[r, c];
                    button.Tag = keyValue(KEYS[r, c]);
                    button.Name = "button_key_" + r + "_" + c;
                    button.Font = new Font("맑은 고딕", 12F, FontStyle.Bold);
                    button.Location = new Point(gap + c * (w + gap), gap + r * (h + gap));
                    button.Size = new Size(w, h);
                    button.TabStop = false;
                    button.Click += key_Click;
                    this.Controls.Add(button);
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

            string value = button.Tag as string;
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
