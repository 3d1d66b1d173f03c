/*
 * Loads external API user info from the database once at construction. It shows that info's two
 * comma-separated lists, one entry per line, in side-by-side multiline text boxes, and the close
 * button closes the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgExternOrderInputServerLinkExplain : FormDlgBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton button_close;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TextBox tb_possible_open_api_list;
        private System.Windows.Forms.TextBox tb_my_reg_open_api_list;

        /// <summary>
        /// Holds the loaded lists; init fills it from the database before the split below reads its
        /// fields.
        /// </summary>
        private Object.ObjExternApiUserInfo m_obj = new Object.ObjExternApiUserInfo();

        public FormDlgExternOrderInputServerLinkExplain(Form _parent)
        {
            InitializeComponent();
            Lanlabex.Utility.KnUtil.setDlgLocationParentCenter(_parent, this);

            // Runs after InitializeComponent because it writes into the text boxes that method
            // creates.
            init();
        }

        private void init()
        {
            m_obj.loadFromDB();
            // Splits on commas and joins the trimmed items with line breaks, so "A, B,C" becomes
            // three lines A, B and C; a list with only one item comes back from Aggregate as is,
            // without trimming.
            tb_possible_open_api_list.Text = m_obj.m_possible_open_api_list.Split(',').Aggregate((a, b) => a.Trim() + Environment.NewLine + b.Trim());
            tb_my_reg_open_api_list.Text = m_obj.m_my_reg_open_api_list.Split(',').Aggregate((a, b) => a.Trim() + Environment.NewLine + b.Trim());
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing ever assigns components here, so only the base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tb_possible_open_api_list = new System.Windows.Forms.TextBox();
            this.tb_my_reg_open_api_list = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close;
            this.button_close.Appearance.Options.UseImage = true;
            this.button_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_over;
            this.button_close.AppearanceHovered.Options.UseImage = true;
            this.button_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.MessageToCompany_button_close_click;
            this.button_close.AppearancePressed.Options.UseImage = true;
            this.button_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.button_close.Location = new System.Drawing.Point(217, 381);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(111, 42);
            this.button_close.TabIndex = 159;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tb_my_reg_open_api_list);
            this.groupControl2.Controls.Add(this.tb_possible_open_api_list);
            this.groupControl2.Controls.Add(this.button_close);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Location = new System.Drawing.Point(2, 2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(552, 435);
            this.groupControl2.TabIndex = 158;
            this.groupControl2.Text = "[ 외부업체 연동 목록 ]";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Location = new System.Drawing.Point(280, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(263, 19);
            this.labelControl1.TabIndex = 176;
            this.labelControl1.Text = "연동되어 있는 프로그램/포스 목록";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl7.Location = new System.Drawing.Point(12, 35);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(209, 19);
            this.labelControl7.TabIndex = 170;
            this.labelControl7.Text = "연동 가능한 프로그램/포스 목록";
            // 
            // tb_possible_open_api_list
            // 
            this.tb_possible_open_api_list.Location = new System.Drawing.Point(12, 56);
            this.tb_possible_open_api_list.Multiline = true;
            this.tb_possible_open_api_list.Name = "tb_possible_open_api_list";
            this.tb_possible_open_api_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_possible_open_api_list.Size = new System.Drawing.Size(255, 312);
            this.tb_possible_open_api_list.TabIndex = 179;
            // 
            // tb_my_reg_open_api_list
            // 
            this.tb_my_reg_open_api_list.Location = new System.Drawing.Point(280, 56);
            this.tb_my_reg_open_api_list.Multiline = true;
            this.tb_my_reg_open_api_list.Name = "tb_my_reg_open_api_list";
            this.tb_my_reg_open_api_list.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_my_reg_open_api_list.Size = new System.Drawing.Size(255, 312);
            this.tb_my_reg_open_api_list.TabIndex = 180;
            // 
            // FormDlgExternOrderInputServerLinkExplain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 431);
            this.ControlBox = true;
            this.Controls.Add(this.groupControl2);
            this.Name = "FormDlgExternOrderInputServerLinkExplain";
            this.Text = "주문정보 연동";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
