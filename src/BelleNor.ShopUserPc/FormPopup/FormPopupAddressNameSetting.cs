/*
 * A small dialog for editing the text stored against one named button. The constructor keeps the
 * button's name and current text and opens with an empty text box. Save reads the box into
 * m_button_text and writes it through ModelDevice.writeConfigString under "PLACE_SETUP", keyed by
 * the logged-in user's id and the button name, then closes with DialogResult.OK. Cancel and Escape
 * close without writing, so m_button_text still holds the text that was passed in.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormPopup
{
    public class FormPopupAddressNameSetting : XtraForm
    {
        private IContainer components;
        private SimpleButton Button_cancel;
        private SimpleButton Button_ok;
        private TextEdit textEdit_search_name;
        public LabelControl label_discount;
        /// <summary>
        /// Key the new text is saved under; fixed at construction.
        /// </summary>
        private string m_button_name = "";
        public string m_button_text = "";

        public FormPopupAddressNameSetting(string _button_name, string _button_text)
        {
            this.InitializeComponent();

            this.ShowInTaskbar = false;
            // Lets the form's KeyDown see Escape even while the text box has focus.
            this.KeyPreview = true;

            this.m_button_name = _button_name;
            this.m_button_text = _button_text;
            // Only the caption shows the current text; the text box is left empty, so it shows its
            // "검색어" prompt.
            Text = "검색어 [" + _button_text + "] 수정";
        }

        private void FormPopupAddressNameSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            // A null edit value is turned into an empty string, so saving an empty box stores ""
            // and clears the button's text.
            if (this.textEdit_search_name.EditValue == null
                || textEdit_search_name.Text == "")
            {
                textEdit_search_name.Text = "";
            }

            this.m_button_text = this.textEdit_search_name.Text;

            // 장치 설정 정보 저장
            ModelDevice cd_device = new ModelDevice();

            if (cd_device != null)
            {
                // The section, the user id, the button name and the new text are passed in that
                // order, so each user keeps separate text per button.
                cd_device.writeConfigString("PLACE_SETUP", AppCore.Instance.LoginUserObj.m_login_id,
                    this.m_button_name, this.m_button_text);
            }
            
            // OK tells the caller that m_button_text now holds the saved value.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_search_name = new DevExpress.XtraEditors.TextEdit();
            this.label_discount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_search_name.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Button_cancel
            // 
            this.Button_cancel.Location = new System.Drawing.Point(110, 33);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Size = new System.Drawing.Size(102, 32);
            this.Button_cancel.TabIndex = 54;
            this.Button_cancel.Text = "취소";
            this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // Button_ok
            // 
            this.Button_ok.Location = new System.Drawing.Point(4, 33);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new System.Drawing.Size(102, 32);
            this.Button_ok.TabIndex = 53;
            this.Button_ok.Text = "저장";
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // textEdit_search_name
            // 
            this.textEdit_search_name.Location = new System.Drawing.Point(78, 6);
            this.textEdit_search_name.Name = "textEdit_search_name";
            this.textEdit_search_name.Properties.AutoHeight = false;
            this.textEdit_search_name.Properties.NullValuePrompt = "검색어";
            this.textEdit_search_name.Size = new System.Drawing.Size(134, 22);
            this.textEdit_search_name.TabIndex = 52;
            // 
            // label_discount
            // 
            this.label_discount.Appearance.Options.UseTextOptions = true;
            this.label_discount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_discount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label_discount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.label_discount.Location = new System.Drawing.Point(5, 6);
            this.label_discount.Name = "label_discount";
            this.label_discount.Size = new System.Drawing.Size(68, 22);
            this.label_discount.TabIndex = 51;
            this.label_discount.Text = "명칭";
            // 
            // FormPopupAddressNameSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(222, 73);
            this.Controls.Add(this.Button_cancel);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.textEdit_search_name);
            this.Controls.Add(this.label_discount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupAddressNameSetting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPopupAddressNameSetting_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_search_name.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
