/*
 * Shows a read-only dialog with the logged-in company's name and formatted phone number and, if a
 * message was passed in, that message's body. A character counter sits in the message group's
 * caption. The constructor fills the dialog's own message object, and the Load handler then fills
 * the controls; setting the memo text raises EditValueChanged, which updates the counter. Both
 * close buttons cancel and close the dialog, and dragging the caption panel moves the borderless
 * window.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lanlabex.Utility;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgTalkMessageToAllCompany : FormDlgBase
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sent with HT_CAPTION, this Win32 code makes Windows treat a click as a title-bar press,
        /// so the borderless form can be dragged.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;
        /// <summary>
        /// Filled only when a non-null message is passed in; Load shows its body only if nid is
        /// positive.
        /// </summary>
        private ObjTalkMessage m_recv_message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP);
        /// <summary>
        /// Read when the form is constructed; an id of zero or less makes setCompanyInfoToControl
        /// blank both fields.
        /// </summary>
        private ObjCompany m_obj_company = AppCore.Instance.LoginCompanyObj;

        ////////////////////////////////
        /// 생성자
        ///
        ///
        public FormDlgTalkMessageToAllCompany(Form _parent, ObjTalkMessage _obj_message)
        {
            InitializeComponent();
            setBaseFormBorderNone(_parent, null, FormDlgBase.DLG_TYPE.TALK_MESSAGE_TO_COMPANY);
            // A null message leaves the field as constructed, so the memo stays empty unless nid
            // is already positive.
            if (_obj_message != null)
            {
                m_recv_message.setObj(_obj_message);
            }
        }

        public FormDlgTalkMessageToAllCompany(Form _parent)
        {
            InitializeComponent();
            setBaseFormBorderNone(_parent, null, FormDlgBase.DLG_TYPE.TALK_MESSAGE_TO_COMPANY);
            // Only this constructor centers the dialog on the parent.
            KnUtil.setDlgLocationParentCenter(_parent, this);
        }

        private void FormDlgTalkMessageToAllCompany_Load(object sender, EventArgs e)
        {
            setCompanyInfoToControl();
            if (0 < m_recv_message.nid)
            {
                // Assigning Text raises EditValueChanged, which refreshes the caption counter.
                ctr_tbx_recv_message.Text = m_recv_message.message_body;
            }
        }

        private void setCompanyInfoToControl()
        {
            if (0 < m_obj_company.m_company_id)
            {
                ctr_tbx_shop_company_name.EditValue = m_obj_company.m_company_name;
                ctr_tbx_shop_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_company.m_tel_num);
            }
            else
            {
                ctr_tbx_shop_company_name.EditValue = "";
                ctr_tbx_shop_tel_num.EditValue = "";
            }
        }

        private void ctr_tbx_recv_message_EditValueChanged(object sender, EventArgs e)
        {
            int nText_length = ctr_tbx_recv_message.Text.Length;
            // For a 35-character message this gives "수신 메세지 (35/200)"; the 200 is fixed text and
            // is not enforced here.
            groupControl_recv_message.Text = string.Format("수신 메세지 ({0}/200)", nText_length);
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Handles the body button, which the designer also marks with DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Handles the image button on the caption bar and has the same effect as the body
            // button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releases the mouse capture taken on mouse down, so the window's move loop gets
                // the mouse input that follows.
                ReleaseCapture();
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }


        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_shop_company_name = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ctr_tbx_shop_tel_num = new DevExpress.XtraEditors.TextEdit();
            this.button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_recv_message = new DevExpress.XtraEditors.GroupControl();
            this.ctr_tbx_recv_message = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_company_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_tel_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_recv_message)).BeginInit();
            this.groupControl_recv_message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_recv_message.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_caption.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Location = new System.Drawing.Point(1, 1);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(277, 42);
            this.panel_caption.TabIndex = 56;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(11, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(119, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "대리점 메세지";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(239, 6);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.groupControl4);
            this.panel_body.Controls.Add(this.button_close);
            this.panel_body.Controls.Add(this.groupControl_recv_message);
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(279, 282);
            this.panel_body.TabIndex = 57;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.ctr_tbx_shop_company_name);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.ctr_tbx_shop_tel_num);
            this.groupControl4.Location = new System.Drawing.Point(3, 6);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(270, 76);
            this.groupControl4.TabIndex = 51;
            this.groupControl4.Text = "수신 대리점 정보";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(5, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(95, 20);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "소속대리점";
            // 
            // ctr_tbx_shop_company_name
            // 
            this.ctr_tbx_shop_company_name.Location = new System.Drawing.Point(102, 26);
            this.ctr_tbx_shop_company_name.Name = "ctr_tbx_shop_company_name";
            this.ctr_tbx_shop_company_name.Properties.AutoHeight = false;
            this.ctr_tbx_shop_company_name.Properties.ReadOnly = true;
            this.ctr_tbx_shop_company_name.Size = new System.Drawing.Size(161, 20);
            this.ctr_tbx_shop_company_name.TabIndex = 29;
            this.ctr_tbx_shop_company_name.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(5, 49);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 20);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "전화번호";
            // 
            // ctr_tbx_shop_tel_num
            // 
            this.ctr_tbx_shop_tel_num.Location = new System.Drawing.Point(102, 49);
            this.ctr_tbx_shop_tel_num.Name = "ctr_tbx_shop_tel_num";
            this.ctr_tbx_shop_tel_num.Properties.AutoHeight = false;
            this.ctr_tbx_shop_tel_num.Properties.ReadOnly = true;
            this.ctr_tbx_shop_tel_num.Size = new System.Drawing.Size(161, 20);
            this.ctr_tbx_shop_tel_num.TabIndex = 33;
            this.ctr_tbx_shop_tel_num.TabStop = false;
            // 
            // button_close
            // 
            this.button_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close;
            this.button_close.Appearance.Options.UseImage = true;
            this.button_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_over;
            this.button_close.AppearanceHovered.Options.UseImage = true;
            this.button_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_click;
            this.button_close.AppearancePressed.Options.UseImage = true;
            this.button_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_close.Location = new System.Drawing.Point(84, 231);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(111, 42);
            this.button_close.TabIndex = 50;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // groupControl_recv_message
            // 
            this.groupControl_recv_message.Controls.Add(this.ctr_tbx_recv_message);
            this.groupControl_recv_message.Location = new System.Drawing.Point(3, 88);
            this.groupControl_recv_message.Name = "groupControl_recv_message";
            this.groupControl_recv_message.Size = new System.Drawing.Size(270, 137);
            this.groupControl_recv_message.TabIndex = 53;
            this.groupControl_recv_message.Text = "수신 메세지 (0/200)";
            // 
            // ctr_tbx_recv_message
            // 
            this.ctr_tbx_recv_message.Location = new System.Drawing.Point(5, 24);
            this.ctr_tbx_recv_message.Name = "ctr_tbx_recv_message";
            this.ctr_tbx_recv_message.Properties.ReadOnly = true;
            this.ctr_tbx_recv_message.Size = new System.Drawing.Size(258, 108);
            this.ctr_tbx_recv_message.TabIndex = 0;
            this.ctr_tbx_recv_message.EditValueChanged += new System.EventHandler(this.ctr_tbx_recv_message_EditValueChanged);
            // 
            // FormDlgTalkMessageToAllCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 324);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgTalkMessageToAllCompany";
            this.Text = "FormDlgTalkMessageToAllCompany";
            this.Load += new System.EventHandler(this.FormDlgTalkMessageToAllCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_company_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_shop_tel_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_recv_message)).EndInit();
            this.groupControl_recv_message.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_recv_message.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_shop_company_name;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit ctr_tbx_shop_tel_num;
        private DevExpress.XtraEditors.SimpleButton button_close;
        private DevExpress.XtraEditors.GroupControl groupControl_recv_message;
        private DevExpress.XtraEditors.MemoEdit ctr_tbx_recv_message;
        private System.Windows.Forms.Label label_title;
        #endregion
    }
}
