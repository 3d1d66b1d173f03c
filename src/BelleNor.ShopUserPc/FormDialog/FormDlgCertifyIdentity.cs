/*
 * Runs a phone-based identity check for the logged-in shop account. On load, the dialog hides the
 * provider buttons that the account's verification flags do not allow. When Confirm is clicked,
 * the chosen provider's request call sends the receiver data passed to the constructor and gets
 * back a receipt ID. The dialog then keeps prompting the user and polling that provider's status
 * call with the same receipt ID until the status is OK, the user cancels, or an error occurs. OK
 * and cancel close the dialog with the matching DialogResult, while errors leave it open for
 * another try.
 */
using System;
using System.Windows.Forms;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.Attributes;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Helper;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Controls;

namespace BelleNor.ShopUserPc.FormDialog
{

	/// <summary>
	/// 본인 인증 진행 다이얼로그
	/// </summary>
	public class FormDlgCertifyIdentity : FormDlgBase
	{
		/// <summary>
		/// Display names become the receiverTypeCode sent to the server, so Shop is sent as "SHP".
		/// The two members marked Obsolete with error true cannot be referenced anywhere without a
		/// compile error.
		/// </summary>
		public enum ReceiverType
		{
			[EnumDisplayName("COM")]
			[Obsolete("대리점PC프로그램에서는 사용하지 않습니다.", true)]
			Company = 0,

			[EnumDisplayName("SHP")]
			Shop = 1,

			[EnumDisplayName("DRV")]
			[Obsolete("대리점PC프로그램에서는 사용하지 않습니다.", true)]
			Driver = 2
		}

		/// <summary>
		/// Values are distinct bits, so an account's allowed set is a sum of them; for example, 5
		/// means Kakao and Pass.
		/// </summary>
		public enum IdentityServiceProvider
		{
			Kakao = 1 << 0,
			Naver = 1 << 1,
			Pass = 1 << 2
		}

		/// <summary>
		/// ResultCode strings from the request call and State numbers from the status call.
		/// </summary>
		private class Consts
		{
			public class CertificationResult
			{
				public const string Success = "0000";
				public const string Unregistered = "9001";
			}

			public class CertificationStatus
			{
				public const int Waiting = 0;
				public const int Ok = 1;
				public const int Expired = 2;
			}
		}

		public class PostIdentityRequestRequestDto
		{
			[JsonProperty("receiverTypeCode", Required = Required.Always)]
			public string ReceiverTypeCode { get; set; }
			[JsonProperty("receiverUserId", Required = Required.Always)]
			public int ReceiverUserId { get; set; }
			[JsonProperty("receiverHP", Required = Required.Always)]
			public string ReceiverHP { get; set; }
			[JsonProperty("receiverName", Required = Required.Always)]
			public string ReceiverName { get; set; }
			[JsonProperty("receiverBirthday", Required = Required.Always)]
			public string ReceiverBirthday { get; set; }
			[JsonProperty("token", Required = Required.Always)]
			public string Token { get; set; }
			[JsonProperty("appUseYN", Required = Required.Always)]
			public bool AppUseYN { get; set; }
			/// <summary>
			/// With Json.NET, these optional fields are dropped from the JSON when null, and this
			/// dialog never sets them.
			/// </summary>
			[JsonProperty("returnURL", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ReturnURL { get; set; }
			[JsonProperty("telcoType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string TelcoType { get; set; }
			[JsonProperty("deviceOSType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string DeviceOSType { get; set; }
		}

		public class PostIdentityRequestResponseDto
		{
			[JsonProperty("resultCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ResultCode { get; set; }
			[JsonProperty("resultMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ResultMessage { get; set; }
			[JsonProperty("receiptID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ReceiptID { get; set; }
		}

		public class PostIdentityStatusRequestDto
		{
			[JsonProperty("receiverTypeCode", Required = Required.Always)]
			public string ReceiverTypeCode { get; set; }
			[JsonProperty("receiverUserId", Required = Required.Always)]
			public int ReceiverUserId { get; set; }
			[JsonProperty("receiptID", Required = Required.Always)]
			public string ReceiptID { get; set; }
		}

		public class PostIdentityStatusResponseDto
		{
			[JsonProperty("resultCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ResultCode { get; set; }
			[JsonProperty("resultMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ResultMessage { get; set; }
			[JsonProperty("receiptID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public string ReceiptID { get; set; }
			/// <summary>
			/// An int, so a response without "state" deserializes as 0 and is handled as Waiting.
			/// </summary>
			[JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
			public int State { get; set; }
		}

		/// <summary>
		/// Holds one request/status pair per provider, and a receipt ID must be polled through the
		/// same provider that issued it.
		/// </summary>
		public interface IPersonalVerification
		{
			PostIdentityRequestResponseDto PostRequestIdentityKakao(PostIdentityRequestRequestDto body);
			PostIdentityStatusResponseDto PostGetIdentityStatusKakao(PostIdentityStatusRequestDto body);
			PostIdentityRequestResponseDto PostRequestIdentityNaver(PostIdentityRequestRequestDto body);
			PostIdentityStatusResponseDto PostGetIdentityStatusNaver(PostIdentityStatusRequestDto body);
			PostIdentityRequestResponseDto PostRequestIdentityPass(PostIdentityRequestRequestDto body);
			PostIdentityStatusResponseDto PostGetIdentityStatusPass(PostIdentityStatusRequestDto body);
		}

		private readonly IPersonalVerification _personalVerificationApi = AppCore.Instance.PersonalVerificationApi;
		private readonly ReceiverType _receiverType;
		private readonly int _target_user_id;
		private readonly string _real_name;
		private readonly string _contact_num;
		private readonly string _birthday_ymd;
		/// <summary>
		/// Checked in the order Kakao, Naver, Pass. The buttons share GroupIndex 1, so at most one
		/// is checked, and AllowAllUnchecked lets none be checked, which gives null.
		/// </summary>
		private IdentityServiceProvider? ServiceProvider
		{
			get
			{
				if (CtrlChk_Kakao.Checked == true) return IdentityServiceProvider.Kakao;
				if (CtrlChk_Naver.Checked == true) return IdentityServiceProvider.Naver;
				if (CtrlChk_Pass.Checked == true) return IdentityServiceProvider.Pass;
				return null;
			}
		}

		/// <summary>
		/// The receiver values are kept read-only and are reused by both the request and every
		/// status poll.
		/// </summary>
		public FormDlgCertifyIdentity(System.Windows.Forms.Form _parent, ReceiverType receiverType, int target_user_Id, string contact_num, string real_name, string birthday_ymd)
		{
			setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
			InitializeComponent();
			KnUtil.setDlgLocationParentCenter(_parent, this);
			ControlBox = CloseBox = true;
			_receiverType = receiverType;
			_target_user_id = target_user_Id;
			_contact_num = contact_num;
			_real_name = real_name;
			_birthday_ymd = birthday_ymd;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			Initialize();
		}

		private void Initialize()
		{
			// Casts the account's flag value; with 2, only Naver stays visible. Unchecking matters
			// because the designer checks Kakao by default, and a hidden but checked Kakao button
			// would otherwise still be picked by ServiceProvider.
			var allowdMethodFlags = (IdentityServiceProvider)AppCore.Instance.LoginUserObj.m_verification_type;
			if (!allowdMethodFlags.HasFlag(IdentityServiceProvider.Kakao))
			{
				CtrlChk_Kakao.Checked = false;
				CtrlChk_Kakao.Visible = false;
			}
			if (!allowdMethodFlags.HasFlag(IdentityServiceProvider.Naver))
			{
				CtrlChk_Naver.Checked = false;
				CtrlChk_Naver.Visible = false;
			}
			if (!allowdMethodFlags.HasFlag(IdentityServiceProvider.Pass))
			{
				CtrlChk_Pass.Checked = false;
				CtrlChk_Pass.Visible = false;
			}
		}

		private void CtrlBtn_Confirm_Click(object sender, EventArgs e)
		{
			var selected_service_provider = this.ServiceProvider;
			// Stops before any server call when no visible button is checked.
			if (!(selected_service_provider.HasValue))
			{
				KnDevexpressFunc.showMessage("선택된 서비스 제공자가 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The finally block restores the cursor on every exit, including the return after
			// Cancel inside the loop.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				var receipt_id = this.RequestIdentityCertification(selected_service_provider.Value);
				if (string.IsNullOrEmpty(receipt_id))
					throw new Exception("인증ID를 수신받지 못했습니다.");

				var userMessage = "계정 정보에 저장된 휴대폰 번호로 인증 요청을 하였습니다.\r\n" +
					"휴대폰에서 인증을 완료하신 후 [OK] 버튼을 눌러주세요.";
				// Each pass asks the user to confirm on the phone, then polls once. A false
				// result, meaning waiting or an unknown state, repeats the prompt. An expired
				// state throws into the catch below, so a retry sends a new request with a new
				// receipt ID.
				do
				{
					if (KnDevexpressFunc.showMessage(userMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
					{
						this.DialogResult = DialogResult.Cancel;
						this.Close();
						return;
					}
				} while (!this.CheckIdentityCertificationStatus(selected_service_provider.Value, receipt_id));

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				KnDevexpressFunc.showMessage("본인인증 요청을 실패했습니다.\r\n(" + ex.Message + ")", MessageBoxIcon.Warning);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Checks the receiver data, sends it to the chosen provider, and returns the receipt ID
		/// only when ResultCode is "0000"; any other outcome throws.
		/// </summary>
		private string RequestIdentityCertification(IdentityServiceProvider provider)
		{
			var objRequestData = new PostIdentityRequestRequestDto() {
				ReceiverTypeCode = EnumHelper.GetEnumDisplayName(_receiverType),
				ReceiverUserId = _target_user_id,
				ReceiverHP = _contact_num,
				ReceiverName = _real_name,
				ReceiverBirthday = _birthday_ymd,
				Token = "ShopPc|" + AppCore.Instance.LocalDateTime.ToString("HHmmss") + "|" + _real_name,
				AppUseYN = false
			};

			// A user ID of 0 or a missing phone number, name or birthday throws before any server
			// call.
			if (objRequestData.ReceiverUserId == 0 || string.IsNullOrEmpty(objRequestData.ReceiverHP) || string.IsNullOrEmpty(objRequestData.ReceiverName)
				|| string.IsNullOrEmpty(objRequestData.ReceiverBirthday))
				throw new Exception("본인인증 요청에 필요한 정보가 부족합니다.\r\n관리자에게 문의하세요.");

			PostIdentityRequestResponseDto responseData = null;
			switch (provider)
			{
				case IdentityServiceProvider.Kakao:
					responseData = _personalVerificationApi.PostRequestIdentityKakao(objRequestData);
					break;
				case IdentityServiceProvider.Naver:
					responseData = _personalVerificationApi.PostRequestIdentityNaver(objRequestData);
					break;
				case IdentityServiceProvider.Pass:
					responseData = _personalVerificationApi.PostRequestIdentityPass(objRequestData);
					break;
			}

			// Also reached when the provider matches no case, because responseData stays null.
			if (responseData == null)
				throw new Exception("올바른 유형의 결과값을 반환받지 못했습니다.");

			// Every code other than Success throws, using the server's message as the exception
			// text.
			if (responseData.ResultCode != Consts.CertificationResult.Success)
				throw new Exception(responseData?.ResultMessage);

			return responseData.ReceiptID;
		}

		/// <summary>
		/// Polls once and maps State: 0 warns and returns false, 1 shows the server message and
		/// returns true, 2 throws, and any other value warns and returns false.
		/// </summary>
		private bool CheckIdentityCertificationStatus(IdentityServiceProvider serviceProvider, string receiptId)
		{
			var objRequestData = new PostIdentityStatusRequestDto() {
				ReceiverTypeCode = EnumHelper.GetEnumDisplayName(_receiverType),
				ReceiverUserId = _target_user_id,
				ReceiptID = receiptId
			};

			PostIdentityStatusResponseDto responseData = null;
			switch (serviceProvider)
			{
				case IdentityServiceProvider.Kakao:
					responseData = _personalVerificationApi.PostGetIdentityStatusKakao(objRequestData);
					break;
				case IdentityServiceProvider.Naver:
					responseData = _personalVerificationApi.PostGetIdentityStatusNaver(objRequestData);
					break;
				case IdentityServiceProvider.Pass:
					responseData = _personalVerificationApi.PostGetIdentityStatusPass(objRequestData);
					break;
			}

			if (responseData == null)
				throw new Exception("본인인증 상태 조회에 실패했습니다.");

			switch (responseData.State)
			{
				case Consts.CertificationStatus.Waiting:
					KnDevexpressFunc.showMessage("인증이 완료되지 않았습니다.\r\n" + responseData.ResultMessage, MessageBoxIcon.Warning);
					return false;
				case Consts.CertificationStatus.Ok:
					KnDevexpressFunc.showMessage(responseData.ResultMessage, MessageBoxIcon.Information);
					return true;
				case Consts.CertificationStatus.Expired:
					throw new Exception("본인인증 시간이 만료되었습니다.");
			}

			// Unknown states do not end the loop, so the user can keep polling.
			KnDevexpressFunc.showMessage("정의되지 않은 상태값입니다. " + responseData?.ResultMessage, MessageBoxIcon.Warning);
			return false;
		}

		#region 디자이너 생성 코드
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
			// Frees designer components only during explicit disposal, then lets the base class
			// release the rest.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDlgCertifyIdentity));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.CtrlChk_Pass = new DevExpress.XtraEditors.CheckButton();
			this.CtrlChk_Naver = new DevExpress.XtraEditors.CheckButton();
			this.CtrlChk_Kakao = new DevExpress.XtraEditors.CheckButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CtrlBtn_Confirm = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 11F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.Location = new System.Drawing.Point(78, 22);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(364, 20);
			this.labelControl1.TabIndex = 11;
			this.labelControl1.Text = "안전한 프로그램 사용을 위해 본인 인증이 필요합니다.";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl2.Location = new System.Drawing.Point(78, 48);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(276, 17);
			this.labelControl2.TabIndex = 12;
			this.labelControl2.Text = "※ 본인 인증은 최초 로그인 시 1회 진행됩니다.";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.CtrlChk_Pass);
			this.groupControl1.Controls.Add(this.CtrlChk_Naver);
			this.groupControl1.Controls.Add(this.CtrlChk_Kakao);
			this.groupControl1.Location = new System.Drawing.Point(12, 78);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(442, 141);
			this.groupControl1.TabIndex = 13;
			this.groupControl1.Text = "본인인증 방법";
			// 
			// CtrlChk_Pass
			// 
			this.CtrlChk_Pass.AllowAllUnchecked = true;
			this.CtrlChk_Pass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CtrlChk_Pass.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.CtrlChk_Pass.GroupIndex = 1;
			this.CtrlChk_Pass.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.icon_pass;
			this.CtrlChk_Pass.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.CtrlChk_Pass.Location = new System.Drawing.Point(270, 33);
			this.CtrlChk_Pass.Name = "CtrlChk_Pass";
			this.CtrlChk_Pass.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CtrlChk_Pass.Size = new System.Drawing.Size(90, 90);
			this.CtrlChk_Pass.TabIndex = 5;
			this.CtrlChk_Pass.TabStop = false;
			this.CtrlChk_Pass.Text = "  PASS 인증";
			// 
			// CtrlChk_Naver
			// 
			this.CtrlChk_Naver.AllowAllUnchecked = true;
			this.CtrlChk_Naver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CtrlChk_Naver.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.CtrlChk_Naver.GroupIndex = 1;
			this.CtrlChk_Naver.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.icon_naver;
			this.CtrlChk_Naver.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.CtrlChk_Naver.Location = new System.Drawing.Point(174, 33);
			this.CtrlChk_Naver.Name = "CtrlChk_Naver";
			this.CtrlChk_Naver.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CtrlChk_Naver.Size = new System.Drawing.Size(90, 90);
			this.CtrlChk_Naver.TabIndex = 4;
			this.CtrlChk_Naver.TabStop = false;
			this.CtrlChk_Naver.Text = "네이버 인증";
			// 
			// CtrlChk_Kakao
			// 
			this.CtrlChk_Kakao.AllowAllUnchecked = true;
			this.CtrlChk_Kakao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CtrlChk_Kakao.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.CtrlChk_Kakao.Checked = true;
			this.CtrlChk_Kakao.GroupIndex = 1;
			this.CtrlChk_Kakao.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.icon_kakao;
			this.CtrlChk_Kakao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
			this.CtrlChk_Kakao.Location = new System.Drawing.Point(78, 33);
			this.CtrlChk_Kakao.Name = "CtrlChk_Kakao";
			this.CtrlChk_Kakao.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.CtrlChk_Kakao.Size = new System.Drawing.Size(90, 90);
			this.CtrlChk_Kakao.TabIndex = 3;
			this.CtrlChk_Kakao.Text = "카카오 인증";
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(60, 60);
			this.panel1.TabIndex = 14;
			// 
			// CtrlBtn_Confirm
			// 
			this.CtrlBtn_Confirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CtrlBtn_Confirm.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_32x32;
			this.CtrlBtn_Confirm.Location = new System.Drawing.Point(294, 228);
			this.CtrlBtn_Confirm.Name = "CtrlBtn_Confirm";
			this.CtrlBtn_Confirm.Size = new System.Drawing.Size(160, 42);
			this.CtrlBtn_Confirm.TabIndex = 15;
			this.CtrlBtn_Confirm.Text = "확인";
			this.CtrlBtn_Confirm.Click += new System.EventHandler(this.CtrlBtn_Confirm_Click);
			// 
			// FormDlgCertifyIdentity
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(466, 279);
			this.Controls.Add(this.CtrlBtn_Confirm);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Font = new System.Drawing.Font("GulimChe", 9F);
			this.Name = "FormDlgCertifyIdentity";
			this.Text = "본인 인증 알림";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private LabelControl labelControl1;
		private LabelControl labelControl2;
		private GroupControl groupControl1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The three provider buttons share GroupIndex 1 and act as one single-choice group.
		/// </summary>
		private CheckButton CtrlChk_Pass;
		private CheckButton CtrlChk_Naver;
		private CheckButton CtrlChk_Kakao;
		private SimpleButton CtrlBtn_Confirm;
	}
}
