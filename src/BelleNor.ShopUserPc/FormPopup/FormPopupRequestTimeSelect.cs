/*
 * Shows a modal popup of nineteen buttons for choosing how soon an order is requested, from now up
 * to 90 minutes in 5-minute steps, and returns the choice to the caller. The constructor builds
 * the controls with every time button disabled. It then calls loadFromDB on the shop order setup
 * for the logged-in shop, tags each button with its flag and enables only the flags that setup
 * allows. A click on an enabled time button stores its flag and closes with OK, while the Close
 * button or Escape closes with Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Object;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormPopup
{
    public class FormPopupRequestTimeSelect : XtraForm
    {
        private IContainer components;
        private PanelControl ctr_pnl_request_time;
        private SimpleButton CtrlBtn_Min_90;
        private SimpleButton CtrlBtn_Min_85;
        private SimpleButton CtrlBtn_Min_80;
        private SimpleButton CtrlBtn_Min_75;
        private SimpleButton CtrlBtn_Min_70;
        private SimpleButton CtrlBtn_Min_65;
        private SimpleButton CtrlBtn_Min_60;
        private SimpleButton CtrlBtn_Min_55;
        private SimpleButton CtrlBtn_Min_50;
        private SimpleButton CtrlBtn_Min_45;
        private SimpleButton CtrlBtn_Min_40;
        private SimpleButton CtrlBtn_Min_35;
        private SimpleButton CtrlBtn_Min_30;
        private SimpleButton CtrlBtn_Min_25;
        private SimpleButton CtrlBtn_Min_20;
        private SimpleButton CtrlBtn_Min_15;
        private SimpleButton CtrlBtn_Min_10;
        private SimpleButton CtrlBtn_Min_5;
        private SimpleButton CtrlBtn_Min_0;
        private SimpleButton CtrlBtn_Close;

        /// <summary>
        /// Set only by a time-button click, so it stays null when the dialog ends with Cancel; read
        /// it after ShowDialog returns OK.
        /// </summary>
        public ObjShopOrderSetup.REQ_ORDER_TIME_FLAG? SelectedRequestTimeFlag { get; private set; }

        private readonly List<SimpleButton> _requestTimeButtons = new List<SimpleButton>();
        /// <summary>
        /// Taken from AppCore by the field initializer, which runs before the constructor body, so
        /// the loadFromDB call below acts on this same object.
        /// </summary>
        private readonly ObjShopOrderSetup _shopOrderSetup = AppCore.Instance.ShopOrderSetup;

        public FormPopupRequestTimeSelect(Form parent)
        {
            InitializeComponent();

            this.Owner = parent;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            // Lets the form receive Escape in KeyDown before the focused child control does.
            this.KeyPreview = true;

            // Must come before Initialize, which reads this setup's per-flag switches to decide
            // which buttons are enabled.
            _shopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);
            Initialize();
        }

        private void Initialize()
        {
            // Tags must be set before the buttons are keyed below, because unboxing a null Tag to
            // the enum would throw.
            CtrlBtn_Min_0.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.NOW;
            CtrlBtn_Min_5.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_5;
            CtrlBtn_Min_10.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_10;
            CtrlBtn_Min_15.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_15;
            CtrlBtn_Min_20.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_20;
            CtrlBtn_Min_25.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_25;
            CtrlBtn_Min_30.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_30;
            CtrlBtn_Min_35.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_35;
            CtrlBtn_Min_40.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_40;
            CtrlBtn_Min_45.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_45;
            CtrlBtn_Min_50.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_50;
            CtrlBtn_Min_55.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_55;
            CtrlBtn_Min_60.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_60;
            CtrlBtn_Min_65.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_65;
            CtrlBtn_Min_70.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_70;
            CtrlBtn_Min_75.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_75;
            CtrlBtn_Min_80.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_80;
            CtrlBtn_Min_85.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_85;
            CtrlBtn_Min_90.Tag = ObjShopOrderSetup.REQ_ORDER_TIME_FLAG.MIN_90;

            _requestTimeButtons.Add(CtrlBtn_Min_0);
            _requestTimeButtons.Add(CtrlBtn_Min_5);
            _requestTimeButtons.Add(CtrlBtn_Min_10);
            _requestTimeButtons.Add(CtrlBtn_Min_15);
            _requestTimeButtons.Add(CtrlBtn_Min_20);
            _requestTimeButtons.Add(CtrlBtn_Min_25);
            _requestTimeButtons.Add(CtrlBtn_Min_30);
            _requestTimeButtons.Add(CtrlBtn_Min_35);
            _requestTimeButtons.Add(CtrlBtn_Min_40);
            _requestTimeButtons.Add(CtrlBtn_Min_45);
            _requestTimeButtons.Add(CtrlBtn_Min_50);
            _requestTimeButtons.Add(CtrlBtn_Min_55);
            _requestTimeButtons.Add(CtrlBtn_Min_60);
            _requestTimeButtons.Add(CtrlBtn_Min_65);
            _requestTimeButtons.Add(CtrlBtn_Min_70);
            _requestTimeButtons.Add(CtrlBtn_Min_75);
            _requestTimeButtons.Add(CtrlBtn_Min_80);
            _requestTimeButtons.Add(CtrlBtn_Min_85);
            _requestTimeButtons.Add(CtrlBtn_Min_90);

            // Maps each flag to its button; ToDictionary throws if two buttons carry the same tag,
            // so each tag above must be unique.
            Dictionary<ObjShopOrderSetup.REQ_ORDER_TIME_FLAG, SimpleButton> requestTimeButtonDictionary =
                _requestTimeButtons.ToDictionary(key => (ObjShopOrderSetup.REQ_ORDER_TIME_FLAG)key.Tag, value => value);

            // Walks the flags in the order EnumHelper returns; a flag with no button is skipped,
            // and a button whose flag is not in this list keeps the disabled state set in
            // SetupRequestTimeButton.
            List<ObjShopOrderSetup.REQ_ORDER_TIME_FLAG> orderdList = EnumHelper.GetOrderedList<ObjShopOrderSetup.REQ_ORDER_TIME_FLAG>();
            foreach (var key in orderdList)
            {
                if (!requestTimeButtonDictionary.TryGetValue(key, out SimpleButton button))
                {
                    continue;
                }

                // Example: if the setup returns false for MIN_45, that button stays greyed out and
                // cannot be clicked.
                button.Enabled = _shopOrderSetup.getShopOrderRequestTimeFlag(key);
            }
        }

        private void OnRequestTimeButtonClick(object sender, EventArgs e)
        {
            // The handler is attached only to time buttons, but the type check keeps any other
            // sender from reaching the Tag cast.
            if (!(sender is SimpleButton button))
            {
                return;
            }

            ObjShopOrderSetup.REQ_ORDER_TIME_FLAG requestTimeFlag = (ObjShopOrderSetup.REQ_ORDER_TIME_FLAG)button.Tag;
            SelectRequestTime(requestTimeFlag);
        }

        private void SelectRequestTime(ObjShopOrderSetup.REQ_ORDER_TIME_FLAG result)
        {
            // Stored before DialogResult is set so the value is already in place when the modal
            // call returns to the caller.
            SelectedRequestTimeFlag = result;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormPopupRequestTimeSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode != Keys.Escape)
            {
                return;
            }

            CloseForm();
        }

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void CloseForm()
        {
            // Cancel leaves SelectedRequestTimeFlag untouched, so the caller sees null.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every time button the same 59 by 37 size and the shared click handler. Each button
        /// starts disabled until Initialize enables it from the shop setup.
        /// </summary>
        private void SetupRequestTimeButton(SimpleButton button, string name, int x, int y, int tabIndex, string text)
        {
            button.Location = new Point(x, y);
            button.Name = name;
            // Buttons sit on a 60-pixel column grid, x = 3 + 60 × column; for example, 45 minutes
            // is column 2 of the middle row, so x = 123. The rows are at y = 3, 41 and 79.
            button.Size = new Size(59, 37);
            button.TabIndex = tabIndex;
            // With TabStop off, the buttons are reached by mouse or touch rather than Tab, and
            // Escape is handled through KeyPreview.
            button.TabStop = false;
            button.Text = text;
            button.Click += new EventHandler(OnRequestTimeButtonClick);
            button.Enabled = false;
        }

        /// <summary>
        /// Lays out three rows: 0–30, 35–65, and 70–90 followed by a Close button two cells wide.
        /// TabIndex runs from 10 for the 0-minute button to 28 for the 90-minute button.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctr_pnl_request_time = new PanelControl();
            this.CtrlBtn_Close = new SimpleButton();
            this.CtrlBtn_Min_90 = new SimpleButton();
            this.CtrlBtn_Min_85 = new SimpleButton();
            this.CtrlBtn_Min_80 = new SimpleButton();
            this.CtrlBtn_Min_75 = new SimpleButton();
            this.CtrlBtn_Min_70 = new SimpleButton();
            this.CtrlBtn_Min_65 = new SimpleButton();
            this.CtrlBtn_Min_60 = new SimpleButton();
            this.CtrlBtn_Min_55 = new SimpleButton();
            this.CtrlBtn_Min_50 = new SimpleButton();
            this.CtrlBtn_Min_45 = new SimpleButton();
            this.CtrlBtn_Min_40 = new SimpleButton();
            this.CtrlBtn_Min_35 = new SimpleButton();
            this.CtrlBtn_Min_30 = new SimpleButton();
            this.CtrlBtn_Min_25 = new SimpleButton();
            this.CtrlBtn_Min_20 = new SimpleButton();
            this.CtrlBtn_Min_15 = new SimpleButton();
            this.CtrlBtn_Min_10 = new SimpleButton();
            this.CtrlBtn_Min_5 = new SimpleButton();
            this.CtrlBtn_Min_0 = new SimpleButton();
            ((ISupportInitialize)this.ctr_pnl_request_time).BeginInit();
            this.ctr_pnl_request_time.SuspendLayout();
            this.SuspendLayout();

            this.ctr_pnl_request_time.BorderStyle = BorderStyles.NoBorder;
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Close);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_90);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_85);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_80);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_75);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_70);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_65);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_60);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_55);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_50);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_45);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_40);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_35);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_30);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_25);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_20);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_15);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_10);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_5);
            this.ctr_pnl_request_time.Controls.Add(this.CtrlBtn_Min_0);
            this.ctr_pnl_request_time.Dock = DockStyle.Fill;
            this.ctr_pnl_request_time.Location = new Point(0, 0);
            this.ctr_pnl_request_time.Name = "ctr_pnl_request_time";
            this.ctr_pnl_request_time.Size = new Size(425, 119);
            this.ctr_pnl_request_time.TabIndex = 130;

            this.CtrlBtn_Close.Location = new Point(303, 79);
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new Size(119, 37);
            this.CtrlBtn_Close.TabIndex = 30;
            this.CtrlBtn_Close.TabStop = false;
            this.CtrlBtn_Close.Text = "닫기";
            this.CtrlBtn_Close.Click += new EventHandler(this.CtrlBtn_Close_Click);

            SetupRequestTimeButton(this.CtrlBtn_Min_90, "CtrlBtn_Min_90", 243, 79, 28, "90분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_85, "CtrlBtn_Min_85", 183, 79, 27, "85분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_80, "CtrlBtn_Min_80", 123, 79, 26, "80분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_75, "CtrlBtn_Min_75", 63, 79, 25, "75분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_70, "CtrlBtn_Min_70", 3, 79, 24, "70분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_65, "CtrlBtn_Min_65", 363, 41, 23, "65분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_60, "CtrlBtn_Min_60", 303, 41, 22, "60분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_55, "CtrlBtn_Min_55", 243, 41, 21, "55분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_50, "CtrlBtn_Min_50", 183, 41, 20, "50분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_45, "CtrlBtn_Min_45", 123, 41, 19, "45분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_40, "CtrlBtn_Min_40", 63, 41, 18, "40분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_35, "CtrlBtn_Min_35", 3, 41, 17, "35분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_30, "CtrlBtn_Min_30", 363, 3, 16, "30분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_25, "CtrlBtn_Min_25", 303, 3, 15, "25분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_20, "CtrlBtn_Min_20", 243, 3, 14, "20분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_15, "CtrlBtn_Min_15", 183, 3, 13, "15분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_10, "CtrlBtn_Min_10", 123, 3, 12, "10분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_5, "CtrlBtn_Min_5", 63, 3, 11, "5분 후");
            SetupRequestTimeButton(this.CtrlBtn_Min_0, "CtrlBtn_Min_0", 3, 3, 10, "즉시");

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(425, 119);
            this.Controls.Add(this.ctr_pnl_request_time);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupRequestTimeSelect";
            this.Text = "요청시간 선택";
            this.KeyDown += new KeyEventHandler(this.FormPopupRequestTimeSelect_KeyDown);
            ((ISupportInitialize)this.ctr_pnl_request_time).EndInit();
            this.ctr_pnl_request_time.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
