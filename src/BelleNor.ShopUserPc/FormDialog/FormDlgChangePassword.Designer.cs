using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BelleNor.ShopUserPc.FormDialog
{
	public partial class FormDlgChangePassword : BelleNor.ShopUserPc.FormDialog.FormDlgBase
	{
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg,
            int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

		private System.ComponentModel.IContainer components = null;

		#region form
		private DevExpress.XtraEditors.PanelControl panel_caption;
		private DevExpress.XtraEditors.SimpleButton btn_close;
		private DevExpress.XtraEditors.PanelControl panel_body;
		private DevExpress.XtraEditors.SimpleButton ctr_btn_save;
		private DevExpress.XtraEditors.SimpleButton ctr_btn_close;
		//비밀번호 보이기
		private DevExpress.XtraEditors.CheckEdit ctr_check_pw_view;
		//라벨
		private DevExpress.XtraEditors.LabelControl ctr_label_re_pw_info;
		private DevExpress.XtraEditors.LabelControl ctr_label_cur_pw_info;
		//비밀번호 확인
		private DevExpress.XtraEditors.TextEdit ctr_tbx_re_pw;
		private DevExpress.XtraEditors.LabelControl ctr_label_re_pw;
		//변경 비밀번호
		private DevExpress.XtraEditors.TextEdit ctr_tbx_new_pw;
		private DevExpress.XtraEditors.LabelControl ctr_label_new_pw;
		//현재 비밀번호
		private DevExpress.XtraEditors.TextEdit ctr_tbx_cur_pw;
		private DevExpress.XtraEditors.LabelControl ctr_label_cur_pw;
		private System.Windows.Forms.Label label_title;
		#endregion form

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="_parent"></param>
		public FormDlgChangePassword(System.Windows.Forms.Form _parent)
		{
			InitializeComponent();

			KnUtil.setDlgLocationParentCenter(_parent, this);
		}

		#region 컨트롤 이벤트
		/// <summary>
		/// 저장버튼 이벤트
		/// </summary>
		private void ctr_btn_save_Click(object sender, EventArgs e)
		{
			this.objSave();
		}

		/// <summary>
		/// 비밀번호 변경
		/// </summary>
		private void objSave()
		{
			#region 사용자 입력 정보
			string cur_pw = ctr_tbx_cur_pw.Text.Trim();
			string new_pw = ctr_tbx_new_pw.Text.Trim();
			string re_pw = ctr_tbx_re_pw.Text.Trim();
			#endregion 사용자 입력 정보

			#region 유효성 처리
			if (4 > new_pw.Length)
			{
				KnDevexpressFunc.showMessage("최소 4자 이상의 비밀번호를 입력 해 주십시오.", MessageBoxIcon.Error);
				return;
			}
			if (new_pw != re_pw)
			{
				KnDevexpressFunc.showMessage("변경 할 비밀번호와 비밀번호 확인 값이 다릅니다. 확인 해 주십시오.", MessageBoxIcon.Error);
				return;
			}
			#endregion 유효성 처리

			#region 처리
			ObjProcedureResult result = new ObjProcedureResult(0, 0, "");
			using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
			{
				if (conn.openDB())
				{
					conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
					conn.addParameter("old_pw", cur_pw);
					conn.addParameter("new_pw", new_pw);

					DataTable datatable = conn.execDatatableProcedure("csp_ShopUser_PW_Set");
					result.setResult(datatable);
				}
			}
			#endregion 처리
			#region 결과 처리
			// 변경 성공
			if (1 == result.ResultCode)
			{
				// 메세지가 있으면 알림
				if (0 < result.ResultMessage.Length)
				{
					KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Information);
				}

				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
				return;
			}
			// 그 외
			else
			{
				// 메세지가 있으면 알림
				if (0 < result.ResultMessage.Length)
				{
					KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Error);
					return;
				}
				// 메세지도 없으면 임의로 메세지 날림
				KnDevexpressFunc.showMessage("네트워크 오류로 인해 진행하지 못 했습니다.  잠시 후 다시 시도해 주십시오", MessageBoxIcon.Error);
				return;
			}
			#endregion 결과 처리
		}

		/// <summary>
		/// 현재비밀번호 엔터 이벤트
		/// </summary>
		private void ctr_tbx_cur_pw_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Return == e.KeyCode)
			{
				ctr_tbx_new_pw.Focus();
			}
		}

		/// <summary>
		/// 변경비밀번호 엔터 이벤트
		/// </summary>
		private void ctr_tbx_new_pw_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Return == e.KeyCode)
			{
				ctr_tbx_re_pw.Focus();
			}
		}

		/// <summary>
		/// 비밀번호 확인 엔터 이벤트
		/// </summary>
		private void ctr_tbx_re_pw_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Return == e.KeyCode)
			{
				objSave();
			}
		}

		/// <summary>
		/// 비밀번호 보이기
		/// </summary>
		private void ctr_check_pw_view_CheckedChanged(object sender, EventArgs e)
		{
			ctr_tbx_cur_pw.Properties.UseSystemPasswordChar = !ctr_check_pw_view.Checked;
			ctr_tbx_new_pw.Properties.UseSystemPasswordChar = !ctr_check_pw_view.Checked;
			ctr_tbx_re_pw.Properties.UseSystemPasswordChar = !ctr_check_pw_view.Checked;
		}

		#endregion 컨트롤 이벤트

		private void btn_close_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_caption = new DevExpress.XtraEditors.PanelControl();
			this.label_title = new System.Windows.Forms.Label();
			this.btn_close = new DevExpress.XtraEditors.SimpleButton();
			this.panel_body = new DevExpress.XtraEditors.PanelControl();
			this.ctr_check_pw_view = new DevExpress.XtraEditors.CheckEdit();
			this.ctr_label_re_pw_info = new DevExpress.XtraEditors.LabelControl();
			this.ctr_label_cur_pw_info = new DevExpress.XtraEditors.LabelControl();
			this.ctr_tbx_re_pw = new DevExpress.XtraEditors.TextEdit();
			this.ctr_label_re_pw = new DevExpress.XtraEditors.LabelControl();
			this.ctr_tbx_new_pw = new DevExpress.XtraEditors.TextEdit();
			this.ctr_label_new_pw = new DevExpress.XtraEditors.LabelControl();
			this.ctr_tbx_cur_pw = new DevExpress.XtraEditors.TextEdit();
			this.ctr_label_cur_pw = new DevExpress.XtraEditors.LabelControl();
			this.ctr_btn_save = new DevExpress.XtraEditors.SimpleButton();
			this.ctr_btn_close = new DevExpress.XtraEditors.SimpleButton();

			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
			this.panel_caption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
			this.panel_body.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctr_check_pw_view.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_re_pw.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_new_pw.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cur_pw.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel_caption
			// 
			this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
			this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
			this.panel_caption.Appearance.Options.UseBackColor = true;
			this.panel_caption.Appearance.Options.UseBorderColor = true;
			this.panel_caption.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panel_caption.Controls.Add(this.label_title);
			this.panel_caption.Controls.Add(this.btn_close);
			this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_caption.Location = new System.Drawing.Point(0, 0);
			this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panel_caption.Name = "panel_caption";
			this.panel_caption.Size = new System.Drawing.Size(450, 42);
			this.panel_caption.TabIndex = 9;
            this.panel_caption.MouseDown += panel_caption_MouseDown;
			// 
			// label_title
			// 
			this.label_title.AutoSize = true;
			this.label_title.BackColor = System.Drawing.Color.Transparent;
			this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
			this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
			this.label_title.Location = new System.Drawing.Point(12, 13);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(119, 16);
			this.label_title.TabIndex = 143;
			this.label_title.Text = "비밀번호 변경";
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
			this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btn_close.Location = new System.Drawing.Point(413, 7);
			this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(33, 29);
			this.btn_close.TabIndex = 0;
			this.btn_close.TabStop = false;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// panel_body
			// 
			this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel_body.ContentImage = BelleNor.ShopUserPc.Properties.Resources.password_body;
			this.panel_body.Controls.Add(this.ctr_check_pw_view);
			this.panel_body.Controls.Add(this.ctr_label_re_pw_info);
			this.panel_body.Controls.Add(this.ctr_label_cur_pw_info);
			this.panel_body.Controls.Add(this.ctr_tbx_re_pw);
			this.panel_body.Controls.Add(this.ctr_label_re_pw);
			this.panel_body.Controls.Add(this.ctr_tbx_new_pw);
			this.panel_body.Controls.Add(this.ctr_label_new_pw);
			this.panel_body.Controls.Add(this.ctr_tbx_cur_pw);
			this.panel_body.Controls.Add(this.ctr_label_cur_pw);
			this.panel_body.Controls.Add(this.ctr_btn_save);
			this.panel_body.Controls.Add(this.ctr_btn_close);
			this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_body.Location = new System.Drawing.Point(0, 42);
			this.panel_body.Name = "panel_body";
			this.panel_body.Size = new System.Drawing.Size(450, 168);
			this.panel_body.TabIndex = 10;
			// 
			// ctr_check_pw_view
			// 
			this.ctr_check_pw_view.Location = new System.Drawing.Point(7, 85);
			this.ctr_check_pw_view.Name = "ctr_check_pw_view";
			this.ctr_check_pw_view.Properties.AutoHeight = false;
			this.ctr_check_pw_view.Properties.Caption = "비밀번호 보이기";
			this.ctr_check_pw_view.Size = new System.Drawing.Size(130, 20);
			this.ctr_check_pw_view.TabIndex = 24;
			this.ctr_check_pw_view.CheckedChanged += new System.EventHandler(this.ctr_check_pw_view_CheckedChanged);
			// 
			// ctr_label_re_pw_info
			// 
			this.ctr_label_re_pw_info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_re_pw_info.Location = new System.Drawing.Point(279, 58);
			this.ctr_label_re_pw_info.Name = "ctr_label_re_pw_info";
			this.ctr_label_re_pw_info.Size = new System.Drawing.Size(170, 20);
			this.ctr_label_re_pw_info.TabIndex = 22;
			this.ctr_label_re_pw_info.Text = "※ 변경 비밀번호 재입력";
			// 
			// ctr_label_cur_pw_info
			// 
			this.ctr_label_cur_pw_info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_cur_pw_info.Location = new System.Drawing.Point(279, 6);
			this.ctr_label_cur_pw_info.Name = "ctr_label_cur_pw_info";
			this.ctr_label_cur_pw_info.Size = new System.Drawing.Size(159, 20);
			this.ctr_label_cur_pw_info.TabIndex = 23;
			this.ctr_label_cur_pw_info.Text = "※ 현재 비밀번호 입력";
			// 
			// ctr_tbx_re_pw
			// 
			this.ctr_tbx_re_pw.Location = new System.Drawing.Point(113, 59);
			this.ctr_tbx_re_pw.Name = "ctr_tbx_re_pw";
			this.ctr_tbx_re_pw.Properties.AutoHeight = false;
			this.ctr_tbx_re_pw.Properties.NullValuePrompt = "신규 비밀번호 재입력";
			this.ctr_tbx_re_pw.Properties.NullValuePromptShowForEmptyValue = true;
			this.ctr_tbx_re_pw.Properties.UseSystemPasswordChar = true;
			this.ctr_tbx_re_pw.Size = new System.Drawing.Size(160, 20);
			this.ctr_tbx_re_pw.TabIndex = 18;
			this.ctr_tbx_re_pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctr_tbx_re_pw_KeyDown);
			// 
			// ctr_label_re_pw
			// 
			this.ctr_label_re_pw.Appearance.Options.UseTextOptions = true;
			this.ctr_label_re_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ctr_label_re_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_re_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_label_re_pw.Location = new System.Drawing.Point(7, 59);
			this.ctr_label_re_pw.Name = "ctr_label_re_pw";
			this.ctr_label_re_pw.Size = new System.Drawing.Size(100, 20);
			this.ctr_label_re_pw.TabIndex = 19;
			this.ctr_label_re_pw.Text = "비밀번호 확인";
			// 
			// ctr_tbx_new_pw
			// 
			this.ctr_tbx_new_pw.Location = new System.Drawing.Point(113, 33);
			this.ctr_tbx_new_pw.Name = "ctr_tbx_new_pw";
			this.ctr_tbx_new_pw.Properties.AutoHeight = false;
			this.ctr_tbx_new_pw.Properties.NullValuePrompt = "신규 비밀번호";
			this.ctr_tbx_new_pw.Properties.NullValuePromptShowForEmptyValue = true;
			this.ctr_tbx_new_pw.Properties.UseSystemPasswordChar = true;
			this.ctr_tbx_new_pw.Size = new System.Drawing.Size(160, 20);
			this.ctr_tbx_new_pw.TabIndex = 17;
			this.ctr_tbx_new_pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctr_tbx_new_pw_KeyDown);
			// 
			// ctr_label_new_pw
			// 
			this.ctr_label_new_pw.Appearance.Options.UseTextOptions = true;
			this.ctr_label_new_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ctr_label_new_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_new_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_label_new_pw.Location = new System.Drawing.Point(7, 33);
			this.ctr_label_new_pw.Name = "ctr_label_new_pw";
			this.ctr_label_new_pw.Size = new System.Drawing.Size(100, 20);
			this.ctr_label_new_pw.TabIndex = 20;
			this.ctr_label_new_pw.Text = "변경 비밀번호";
			// 
			// ctr_tbx_cur_pw
			// 
			this.ctr_tbx_cur_pw.Location = new System.Drawing.Point(113, 7);
			this.ctr_tbx_cur_pw.Name = "ctr_tbx_cur_pw";
			this.ctr_tbx_cur_pw.Properties.AutoHeight = false;
			this.ctr_tbx_cur_pw.Properties.NullValuePrompt = "현재 비밀번호";
			this.ctr_tbx_cur_pw.Properties.NullValuePromptShowForEmptyValue = true;
			this.ctr_tbx_cur_pw.Properties.UseSystemPasswordChar = true;
			this.ctr_tbx_cur_pw.Size = new System.Drawing.Size(160, 20);
			this.ctr_tbx_cur_pw.TabIndex = 16;
			this.ctr_tbx_cur_pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctr_tbx_cur_pw_KeyDown);
			// 
			// ctr_label_cur_pw
			// 
			this.ctr_label_cur_pw.Appearance.Options.UseTextOptions = true;
			this.ctr_label_cur_pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.ctr_label_cur_pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.ctr_label_cur_pw.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.ctr_label_cur_pw.Location = new System.Drawing.Point(7, 6);
			this.ctr_label_cur_pw.Name = "ctr_label_cur_pw";
			this.ctr_label_cur_pw.Size = new System.Drawing.Size(100, 20);
			this.ctr_label_cur_pw.TabIndex = 21;
			this.ctr_label_cur_pw.Text = "현재 비밀번호";
			// 
			// ctr_btn_save
			// 
			this.ctr_btn_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_save;
			this.ctr_btn_save.Appearance.Options.UseImage = true;
			this.ctr_btn_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_save_over;
			this.ctr_btn_save.AppearanceHovered.Options.UseImage = true;
			this.ctr_btn_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_save_click;
			this.ctr_btn_save.AppearancePressed.Options.UseImage = true;
			this.ctr_btn_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ctr_btn_save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.ctr_btn_save.Location = new System.Drawing.Point(112, 112);
			this.ctr_btn_save.Name = "ctr_btn_save";
			this.ctr_btn_save.Size = new System.Drawing.Size(160, 44);
			this.ctr_btn_save.TabIndex = 11;
			this.ctr_btn_save.Click += new System.EventHandler(this.ctr_btn_save_Click);
			// 
			// ctr_btn_close
			// 
			this.ctr_btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_close;
			this.ctr_btn_close.Appearance.Options.UseImage = true;
			this.ctr_btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_close_over;
			this.ctr_btn_close.AppearanceHovered.Options.UseImage = true;
			this.ctr_btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.password_close_click;
			this.ctr_btn_close.AppearancePressed.Options.UseImage = true;
			this.ctr_btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.ctr_btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.ctr_btn_close.Location = new System.Drawing.Point(282, 112);
			this.ctr_btn_close.Name = "ctr_btn_close";
			this.ctr_btn_close.Size = new System.Drawing.Size(160, 44);
			this.ctr_btn_close.TabIndex = 15;
			this.ctr_btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// FormDlgChangePassword
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(450, 210);
			this.Controls.Add(this.panel_body);
			this.Controls.Add(this.panel_caption);
			this.Name = "FormDlgChangePassword";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Text = "비밀번호 변경";
			((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
			this.panel_caption.ResumeLayout(false);
			this.panel_caption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
			this.panel_body.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctr_check_pw_view.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_re_pw.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_new_pw.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_cur_pw.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
