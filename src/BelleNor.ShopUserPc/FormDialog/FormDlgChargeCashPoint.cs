/*
 * Shows the shop's remaining cash-point balance and its virtual account number, and starts a card
 * payment to top the balance up. The constructor reads the balance and the card agency code from
 * the logged-in shop once. The charge button, which Enter in the amount box also fires, may first
 * show an online guide page and then opens the payment dialog chosen by that code. The amount box
 * accepts only digit keys and backspace, and reformats itself on every change, so code that reads
 * it strips the commas first. After a code 0 or 2 payment dialog closes, the balance label is
 * refreshed and the amount is reset to zero.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Resources;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgChargeCashPoint : FormDlgBase
    {
        #region 전역변수

        readonly string m_vaccount_num = "";
        /// <summary>
        /// Built once in the constructor from the balance at that moment. The click handler writes
        /// a fresh string to the label instead of reusing this one.
        /// </summary>
        readonly string m_shop_cash_description = "";
        /// <summary>
        /// Chooses the payment dialog in the click handler and stays fixed for the dialog's
        /// lifetime.
        /// </summary>
        readonly int m_shop_card_charge_agency_cd = 0;        

        #endregion

        #region 폼 이벤트

        public FormDlgChargeCashPoint(string vaccount_num)
        {
            InitializeComponent();
            
            m_vaccount_num = vaccount_num;

            m_shop_cash_description = KnUtil.formatMoney(AppCore.Instance.LoginShopObj.shop_cash_amount) + "원 남았습니다.";

            // 상점 카드충전 대행사코드(51:KICC, 0:DANAL, 2:NICEPAY) - 가상계좌는 단일담당사이고 카드결제대행사가 여러 군데이기 때문에 대행사코드 필요
            m_shop_card_charge_agency_cd = AppCore.Instance.LoginShopObj.shop_card_charge_agency_cd;

            // The TextChanged handler is already wired by InitializeComponent, so setting the text
            // here runs the amount formatting once at startup.
            textEdit_input_cash_amount_init();
            initDlgControl();
        }

        private void initDlgControl()
        {
            ctr_lbl_shop_cash_description.Text = m_shop_cash_description;
            ctr_lbl_vaccount_info.Text = m_vaccount_num;
        }

        private async void ctr_btn_start_cardpayment_charge_Click(object sender, EventArgs e)
        {
            bool isCharge = false;

            string webGuidUrl = "";
            // A blank guide URL skips both the probe and the guide dialog, and charging goes
            // straight ahead.
            if (!string.IsNullOrWhiteSpace(AppCore.Instance.WebCardChargeGuideUrl))
            {
                try
                {
                    // A synchronous HEAD request only checks that the guide page answers 200 OK.
                    // Any other status or any exception leaves webGuidUrl empty, so a failed probe
                    // never blocks charging.
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(AppCore.Instance.WebCardChargeGuideUrl);
                    req.Method = "HEAD";

                    using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                    {
                        if (resp.StatusCode == HttpStatusCode.OK)
                            webGuidUrl = AppCore.Instance.WebCardChargeGuideUrl;
                    }
                }
                catch (WebException)
                { // URL 에 HTTP 요청이 실패하면 WebException 이 발생
                }
                catch (Exception)
                {

                }
            }

            // 온라인 공지사항으로 안내 페이지 있을시 해당 페이지 보여주기
            if (!string.IsNullOrWhiteSpace(webGuidUrl)) { 
                FormDlgCardChargeGuide dlg = new FormDlgCardChargeGuide(webGuidUrl);

                // When the guide is shown, only an OK result lets the charge go ahead. Closing it
                // any other way ends the handler.
                if (DialogResult.OK == dlg.ShowDialog()) {
                    isCharge = true;
                }
            }
            else {
                isCharge = true;
            }

            if (isCharge)
            {
                // Code 51 skips the browser-version check and the zero-amount check and passes the
                // raw text to its dialog. On this path the balance label and the amount box are
                // not refreshed afterwards.
                if (m_shop_card_charge_agency_cd == 51)
                {
                    FormDlgChargeCashPointCardPayKicc dlg = new FormDlgChargeCashPointCardPayKicc(m_shop_card_charge_agency_cd
                                                                                                // 결제금액은 콤마(,)가 포함된 폼의 텍스트를 그대로 넘긴다
                                                                                                , textEdit_input_cash_amount.Text);
                    dlg.Owner = this;
                    dlg.ShowDialog();
                }
                else
                {
                    // The dialogs for codes other than 51 require Internet Explorer 9 or later.
                    if (AppCore.Instance.IEVersion < 9)
                    {
                        KnDevexpressFunc.showMessage("인터넷 익스플로러 버전을 확인하세요."
                                                + Environment.NewLine + "결제창은 인터넷 익스플로러 9 이상 버전을 사용합니다."
                                                + Environment.NewLine + "최신 버전으로 업그레이드 해주세요."
                                                , "오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Strips the commas added by the TextChanged formatting before parsing,
                        // e.g. "12,000" becomes "12000", which parses to 12000.
                        long inputed_cash_amount = KnUtil.parseInt64(textEdit_input_cash_amount.Text.Trim().Replace(",", ""));
                        if (inputed_cash_amount == 0)
                        {
                            KnDevexpressFunc.showMessage("결제금액을 입력하세요.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            textEdit_input_cash_amount.Focus();
                        }
                        else
                        {
                            Form formCardChargeDlg = null;

                            // 상점 카드충전 대행사코드(0:DANAL, 2:NICEPAY) - 프로시저 결괏값과 매칭
                            if (!Enum.IsDefined(typeof(ObjShop.PG_TYPE), m_shop_card_charge_agency_cd))
                            {
                                KnDevexpressFunc.showMessage("지원 가능한 상점 충전 기능이 없습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // The Enum.IsDefined check above stops codes that are not in
                                // ObjShop.PG_TYPE before they reach this switch.
                                switch (m_shop_card_charge_agency_cd)
                                {
                                    case 0:
                                        formCardChargeDlg = new FormDlgChargeCashPointCardPayDanal(inputed_cash_amount);
                                        break;
                                    case 2:
                                        formCardChargeDlg = new FormDlgChargeCashPointCardPayNicepay(inputed_cash_amount);
                                        break;
                                }

                                KnUtil.setDlgLocationParentCenter(AppCore.Instance.Mainform, formCardChargeDlg);

                                formCardChargeDlg.Owner = this;
                                // ShowDialog blocks until the payment dialog closes, so the
                                // refresh below runs after it, whatever result it returns.
                                formCardChargeDlg.ShowDialog();

                                // Reads shop_cash_amount again, so the label shows the value held
                                // when the payment dialog closed rather than the value captured in
                                // the constructor.
                                ctr_lbl_shop_cash_description.Text = string.Format("{0}원 남았습니다.", KnUtil.formatMoney(AppCore.Instance.LoginShopObj.shop_cash_amount));

                                textEdit_input_cash_amount_init();
                            }
                        }
                    }
                }
            }
        }                                     

        #endregion 폼 이벤트

        #region 활성 컨트롤 이벤트

        /// <summary>
        /// Backspace is let through as '\b' so deletions still work. Every other non-digit key is
        /// dropped before it reaches the box.
        /// </summary>
        private void textEdit_input_cash_amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 숫자와 백스페이스 이외의 키는 무시
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b') { 
                e.Handled = true;
            }
        }

        private void textEdit_input_cash_amount_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the text on every change by stripping the commas, parsing the digits as
            // Int32 and reformatting them. For example, typing a fifth digit after "1,234" gives
            // "1,2345", which parses to 12345 and is shown reformatted.
            String input_value = textEdit_input_cash_amount.Text.Replace(",", "");

            textEdit_input_cash_amount.Text = KnUtil.formatMoney(KnUtil.parseInt32(input_value));

            // Replacing Text moves the caret, so it is put back at the end, where the next typed
            // digit goes.
            textEdit_input_cash_amount.SelectionStart = textEdit_input_cash_amount.TextLength;
            textEdit_input_cash_amount.SelectionLength = 0;
        }

        private void textEdit_input_cash_amount_init()
        {
            // Assigning "0" fires TextChanged, so the box shows the formatted zero.
            textEdit_input_cash_amount.Text = "0";
            textEdit_input_cash_amount.Focus();
        }

        private void textEdit_input_cash_amount_KeyDown(object sender, KeyEventArgs e)
        {
            //누른키가 엔터라면..
            if (Keys.Enter == e.KeyCode)
            {
                // Enter in the amount box runs the same handler as the button, even though the
                // button is not a tab stop.
                ctr_btn_start_cardpayment_charge.PerformClick();
            }
        }

        #endregion 활성 컨트롤 이벤트

        #region 디자이너

        private IContainer components = null;
        private LabelControl label_shop_notify;
        private LabelControl ctr_lbl_vaccount_info;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private GroupBox ctr_gbx_vaccount_charge;
        private GroupBox ctr_gbx_card_charge;
        private Button ctr_btn_start_cardpayment_charge;
        private GroupBox groupBox1;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl ctr_lbl_shop_cash_description;
        private TextBox textEdit_input_cash_amount;
        private LabelControl labelControl8;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: three group boxes stacked top to bottom for the balance, the virtual
        /// account and the card charge. The amount box is limited to 10 characters, commas
        /// included, and its three input handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_shop_notify = new LabelControl();
            this.ctr_lbl_vaccount_info = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.ctr_gbx_vaccount_charge = new GroupBox();
            this.ctr_gbx_card_charge = new GroupBox();
            this.textEdit_input_cash_amount = new TextBox();
            this.ctr_btn_start_cardpayment_charge = new Button();
            this.labelControl8 = new LabelControl();
            this.groupBox1 = new GroupBox();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.ctr_lbl_shop_cash_description = new LabelControl();
            this.ctr_gbx_vaccount_charge.SuspendLayout();
            this.ctr_gbx_card_charge.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_shop_notify
            // 
            this.label_shop_notify.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.label_shop_notify.Appearance.ForeColor = Color.Black;
            this.label_shop_notify.Appearance.Options.UseFont = true;
            this.label_shop_notify.Appearance.Options.UseForeColor = true;
            this.label_shop_notify.Location = new Point(71, 40);
            this.label_shop_notify.Name = "label_shop_notify";
            this.label_shop_notify.Size = new Size(160, 16);
            this.label_shop_notify.TabIndex = 1;
            this.label_shop_notify.Text = "적립금 가상계좌 번호";
            // 
            // ctr_lbl_vaccount_info
            // 
            this.ctr_lbl_vaccount_info.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_vaccount_info.Appearance.ForeColor = Color.Black;
            this.ctr_lbl_vaccount_info.Appearance.Options.UseFont = true;
            this.ctr_lbl_vaccount_info.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_vaccount_info.Location = new Point(99, 77);
            this.ctr_lbl_vaccount_info.Name = "ctr_lbl_vaccount_info";
            this.ctr_lbl_vaccount_info.Size = new Size(112, 16);
            this.ctr_lbl_vaccount_info.TabIndex = 2;
            this.ctr_lbl_vaccount_info.Text = "-- 미 발 급 --";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl1.Appearance.ForeColor = Color.Black;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new Point(71, 41);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(160, 16);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "카드결제 적립금 입력";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl2.Appearance.ForeColor = Color.Black;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.ImageOptions.Image = Properties.Resources.driver_cash_list_32x32;
            this.labelControl2.Location = new Point(9, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(56, 45);
            this.labelControl2.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl3.Appearance.ForeColor = Color.Black;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl3.ImageOptions.Image = Properties.Resources.shop_cash_point_request_32x32;
            this.labelControl3.Location = new Point(9, 25);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(56, 45);
            this.labelControl3.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl4.Appearance.ForeColor = Color.Black;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new Point(71, 77);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(16, 16);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "▣";
            // 
            // ctr_gbx_vaccount_charge
            // 
            this.ctr_gbx_vaccount_charge.Controls.Add(this.labelControl3);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.labelControl4);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.label_shop_notify);
            this.ctr_gbx_vaccount_charge.Controls.Add(this.ctr_lbl_vaccount_info);
            this.ctr_gbx_vaccount_charge.Location = new Point(8, 135);
            this.ctr_gbx_vaccount_charge.Name = "ctr_gbx_vaccount_charge";
            this.ctr_gbx_vaccount_charge.Size = new Size(448, 114);
            this.ctr_gbx_vaccount_charge.TabIndex = 7;
            this.ctr_gbx_vaccount_charge.TabStop = false;
            this.ctr_gbx_vaccount_charge.Text = " 가상계좌 송금 ";
            // 
            // ctr_gbx_card_charge
            // 
            this.ctr_gbx_card_charge.Controls.Add(this.textEdit_input_cash_amount);
            this.ctr_gbx_card_charge.Controls.Add(this.ctr_btn_start_cardpayment_charge);
            this.ctr_gbx_card_charge.Controls.Add(this.labelControl1);
            this.ctr_gbx_card_charge.Controls.Add(this.labelControl8);
            this.ctr_gbx_card_charge.Controls.Add(this.labelControl2);
            this.ctr_gbx_card_charge.Location = new Point(8, 262);
            this.ctr_gbx_card_charge.Name = "ctr_gbx_card_charge";
            this.ctr_gbx_card_charge.Size = new Size(448, 129);
            this.ctr_gbx_card_charge.TabIndex = 8;
            this.ctr_gbx_card_charge.TabStop = false;
            this.ctr_gbx_card_charge.Text = " 카드결제 충전 ";
            // 
            // textEdit_input_cash_amount
            // 
            this.textEdit_input_cash_amount.Font = new Font("굴림체", 14F, FontStyle.Bold);
            this.textEdit_input_cash_amount.ImeMode = ImeMode.NoControl;
            this.textEdit_input_cash_amount.Location = new Point(71, 89);
            this.textEdit_input_cash_amount.MaxLength = 10;
            this.textEdit_input_cash_amount.Name = "textEdit_input_cash_amount";
            this.textEdit_input_cash_amount.Size = new Size(177, 29);
            this.textEdit_input_cash_amount.TabIndex = 6;
            this.textEdit_input_cash_amount.TextAlign = HorizontalAlignment.Right;
            this.textEdit_input_cash_amount.TextChanged += new EventHandler(this.textEdit_input_cash_amount_TextChanged);
            this.textEdit_input_cash_amount.KeyDown += new KeyEventHandler(this.textEdit_input_cash_amount_KeyDown);
            this.textEdit_input_cash_amount.KeyPress += new KeyPressEventHandler(this.textEdit_input_cash_amount_KeyPress);
            // 
            // ctr_btn_start_cardpayment_charge
            // 
            this.ctr_btn_start_cardpayment_charge.Location = new Point(254, 87);
            this.ctr_btn_start_cardpayment_charge.Name = "ctr_btn_start_cardpayment_charge";
            this.ctr_btn_start_cardpayment_charge.Size = new Size(183, 33);
            this.ctr_btn_start_cardpayment_charge.TabIndex = 5;
            this.ctr_btn_start_cardpayment_charge.TabStop = false;
            this.ctr_btn_start_cardpayment_charge.Text = "카드 결제하기";
            this.ctr_btn_start_cardpayment_charge.UseVisualStyleBackColor = true;
            this.ctr_btn_start_cardpayment_charge.Click += new EventHandler(this.ctr_btn_start_cardpayment_charge_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new Font("굴림체", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl8.Appearance.ForeColor = Color.Red;
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Location = new Point(12, 68);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(425, 13);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "※ 배송료 외 다른용도 이용시 법적 처벌 받을 수 있습니다.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl5);
            this.groupBox1.Controls.Add(this.labelControl6);
            this.groupBox1.Controls.Add(this.labelControl7);
            this.groupBox1.Controls.Add(this.ctr_lbl_shop_cash_description);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(448, 114);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 적립금 알림 ";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl5.Appearance.ForeColor = Color.Black;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl5.ImageOptions.Image = Properties.Resources.accounting_32x32;
            this.labelControl5.Location = new Point(9, 25);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(56, 45);
            this.labelControl5.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl6.Appearance.ForeColor = Color.Black;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Location = new Point(71, 77);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(8, 16);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "\\";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.labelControl7.Appearance.ForeColor = Color.Black;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Location = new Point(71, 40);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(48, 16);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "적립금";
            // 
            // ctr_lbl_shop_cash_description
            // 
            this.ctr_lbl_shop_cash_description.Appearance.Font = new Font("굴림체", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.ctr_lbl_shop_cash_description.Appearance.ForeColor = Color.Black;
            this.ctr_lbl_shop_cash_description.Appearance.Options.UseFont = true;
            this.ctr_lbl_shop_cash_description.Appearance.Options.UseForeColor = true;
            this.ctr_lbl_shop_cash_description.Location = new Point(99, 77);
            this.ctr_lbl_shop_cash_description.Name = "ctr_lbl_shop_cash_description";
            this.ctr_lbl_shop_cash_description.Size = new Size(24, 16);
            this.ctr_lbl_shop_cash_description.TabIndex = 2;
            this.ctr_lbl_shop_cash_description.Text = "0원";
            // 
            // FormDlgChargeCashPoint
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(464, 401);
            this.ControlBox = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ctr_gbx_card_charge);
            this.Controls.Add(this.ctr_gbx_vaccount_charge);
            this.Name = "FormDlgChargeCashPoint";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "적립금충전 안내";
            this.ctr_gbx_vaccount_charge.ResumeLayout(false);
            this.ctr_gbx_vaccount_charge.PerformLayout();
            this.ctr_gbx_card_charge.ResumeLayout(false);
            this.ctr_gbx_card_charge.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion 디자이너
    }
}
