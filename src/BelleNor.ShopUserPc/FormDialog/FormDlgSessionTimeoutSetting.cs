/*
 * Shows a settings dialog with a checkbox that turns off two-step sign-in for the logged-in shop,
 * and two combo boxes that pick idle timeouts, in seconds, for the application and for the
 * customer-information screen. The constructor fills both combo boxes with fixed choices and
 * selects 1800 seconds in each. OnLoad then reads the stored values through two stored procedures
 * and overwrites those defaults. Save writes the checkbox and both timeouts through two other
 * procedures, updates the in-memory shop and user objects, restarts the session manager and closes
 * the dialog; each database step opens its own connection keyed by the login key.
 */
using Lanlabex.Utility;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using System.Data;
using System.Linq;
using BelleNor.ShopUserPc.Manager;
using System.Drawing;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Properties;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgSessionTimeoutSetting : FormDlgBase
    {
        private readonly ISessionManager _sessionManager = AppCore.Instance.SessionManager;
        /// <summary>
        /// Unit constants in seconds that every combo key is built from; because Second is 1,
        /// Minute * 10 * Second is 600 and Hour * Second * 2 is 7200.
        /// </summary>
        private const int Second = 1;
        private const int Minute = 60;
        private const int Hour = 3600;

        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private ComboBoxEdit CtrlCbx_CrmTimeout;
        private LabelControl labelControl3;
        private GroupControl groupControl2;
        private ComboBoxEdit CtrlCbx_SessionTimeout;
        private PanelControl panelControl1;
        private CheckEdit CtrlChk_Disable2FactorAuth;
        private GroupControl groupControl1;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private SimpleButton CtrlBtn_Cancel;
        private SimpleButton CtrlBtn_Save;
        private LabelControl labelControl6;
        private LabelControl labelControl5;

        public FormDlgSessionTimeoutSetting(Form _parent)
        {
            // Base data is set before InitializeComponent, and centering on the parent comes after
            // it so the client size exists; Initialize runs last because it fills combo boxes that
            // InitializeComponent creates.
            setBaseFormData(_parent, null, FormDlgBase.DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();
            KnUtil.setDlgLocationParentCenter(_parent, this);
            Initialize();
        }

        /// <summary>
        /// Adds each choice with its seconds as a string key and a display label, then selects 1800
        /// in both boxes as a default that stays in place if loading from the database fails.
        /// </summary>
        private void Initialize()
        {
            // 자동 종료 시간 콤보박스 초기화
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Minute * 10 * Second}",          // 600 (10분 * 60초)
                "10분");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Minute * 30 * Second}",          // 1800 (30분 * 60초)
                "30분");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Hour * Second}",                 // 3600 (60분 * 60초)
                "1시간");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Hour * Second * 2}",             // 7200
                "2시간");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Hour * Second * 4}",             // 14400
                "4시간");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Hour * Second * 8}",             // 28800
                "8시간");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_SessionTimeout,
                $"{Hour * Second * 10}",            // 36000
                "10시간");

            KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_SessionTimeout,
                $"{Minute * 30 * Second}",
                true);

            // 고객정보 콤보박스 초기화
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_CrmTimeout,
                $"{Minute * 10 * Second}",
                "10분");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_CrmTimeout,
                $"{Minute * 30 * Second }",
                "30분");

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_CrmTimeout,
                $"{Hour * Second}",
                "1시간");

            KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_CrmTimeout,
                $"{Minute * 30 * Second}",
                true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Loading runs here, after the combo items exist, so stored values can be matched
            // against their keys; the two loads are independent, since their return values are
            // ignored.
            LoadData();
        }

        private void CtrlBtn_Save_Click(object sender, EventArgs e)
        {
            SaveData();
            // The dialog closes after saving whatever the outcome; each save step reports its own
            // success or failure in a message box.
            Close();
        }

        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadData()
        {
            LoadTwoFactorAuth();
            LoadTimeoutSettings();
        }

        /// <summary>
        /// Returns false silently when the connection does not open; a result without the expected
        /// columns or rows is read as a procedure result, and its message, or a generic one, is
        /// thrown and then shown as a warning.
        /// </summary>
        private bool LoadTwoFactorAuth()
        {
            try
            {
                using (var dbcon = ModelDBServer.getConnection())
                {
                    if (dbcon.openDB() == false)
                        return false;

                    dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);

                    var tblResult = dbcon.execDatatableProcedure("csp_Shop_ConfigFlag_Load");

                    if (tblResult.Columns.Contains("shop_id") && tblResult.Columns.Contains("shop_config_flag") && tblResult.Rows.Count > 0)
                    {
                        var dr = tblResult.AsEnumerable().First();
                        var shopConfigFlag = KnUtil.parseInt32($"{dr["shop_config_flag"]}");

                        // The whole flag word is replaced before the bit is read, so the shop
                        // object matches the server even if the dialog is then cancelled.
                        AppCore.Instance.LoginShopObj.shop_config_flag = shopConfigFlag;

                        var is2FactorAuthDisabled = AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NO_USING_2FACTOR_AUTH);
                        CtrlChk_Disable2FactorAuth.Checked = is2FactorAuthDisabled;

                        return true;
                    }
                    else
                    {
                        // 설정된 정보가 없는 경우
                        var vResult = new ObjProcedureResult(0, 0, "");
                        vResult.setResult(tblResult);
                        throw new Exception(!string.IsNullOrEmpty(vResult.ResultMessage) ? vResult.ResultMessage : "오류가 발생했습니다.");
                    }
                }
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage("2단계 인증 설정값을 불러오는 중 오류가 발생했습니다.\r\n(" + ex.Message + ")", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Reads the stored application and customer-information timeouts, in seconds, from the
        /// first row and selects them by key in the two combo boxes; errors follow the same path as
        /// LoadTwoFactorAuth.
        /// </summary>
        private bool LoadTimeoutSettings()
        {
            try
            {
                using (var dbcon = ModelDBServer.getConnection())
                {
                    if (dbcon.openDB() == false)
                        return false;

                    dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);

                    var tblResult = dbcon.execDatatableProcedure("csp_Shop_SessionTimeout_ObjLoad");

                    if (tblResult.Columns.Contains("shop_id") && tblResult.Columns.Contains("application_timeout") && tblResult.Columns.Contains("crm_timeout") && tblResult.Rows.Count > 0)
                    {
                        var dr = tblResult.AsEnumerable().First();
                        var shopId = KnUtil.parseInt32($"{dr["shop_id"]}");
                        var sessionTimeout = KnUtil.parseInt32($"{dr["application_timeout"]}");
                        var crmTimeout = KnUtil.parseInt32($"{dr["crm_timeout"]}");

                        KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_SessionTimeout, sessionTimeout, true);
                        KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_CrmTimeout, crmTimeout, true);

                        return true;
                    }
                    else
                    {
                        // 설정된 정보가 없는 경우
                        var vResult = new ObjProcedureResult(0, 0, "");
                        vResult.setResult(tblResult);
                        throw new Exception(!string.IsNullOrEmpty(vResult.ResultMessage) ? vResult.ResultMessage : "오류가 발생했습니다.");
                    }
                }
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage("세션 유지 시간 설정값을 불러오는 중 오류가 발생했습니다.\r\n(" + ex.Message + ")", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void SaveData()
        {
            var is2FactorAuthDisabled = CtrlChk_Disable2FactorAuth.Checked;
            // The two saves are independent, so the timeouts are still written when the flag save
            // fails; both combo boxes disable text editing, so the keys parsed below come from the
            // seconds values added in Initialize.
            SaveTwoFactorAuth(is2FactorAuthDisabled);

            // 세션 유지 시간 설정 저장
            var sessionTimeout = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(CtrlCbx_SessionTimeout));
            var crmTimeout = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(CtrlCbx_CrmTimeout));

            SaveTimeoutsSettings(sessionTimeout, crmTimeout);
        }

        private bool SaveTwoFactorAuth(bool is2FactorAuthDisabled)
        {
            try
            {
                using (var dbcon = ModelDBServer.getConnection())
                {
                    if (dbcon.openDB() == false)
                        return false;

                    dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbcon.addParameter("shop_id", AppCore.Instance.LoginShopObj.shop_id);
                    // The flag is sent as a single-bit mask, bit 25, with a separate 1 or 0
                    // telling the procedure whether to set or clear it.
                    dbcon.addParameter("shop_config_flag_num", 1 << 25);
                    dbcon.addParameter("shop_config_flag_is_set", is2FactorAuthDisabled ? 1 : 0);
                    var tblResult = dbcon.execDatatableProcedure("csp_Shop_ConfigFlagItemSet");

                    var vResult = new ObjProcedureResult(0, 0, "");
                    vResult.setResult(tblResult);

                    // A result code of 1 counts as success; any other code shows the procedure's
                    // message or a generic warning.
                    if (vResult.ResultCode == 1)
                    {
                        KnDevexpressFunc.showMessage(!string.IsNullOrEmpty(vResult.ResultMessage) ? vResult.ResultMessage : "성공적으로 저장되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        KnDevexpressFunc.showMessage(!string.IsNullOrEmpty(vResult.ResultMessage) ? vResult.ResultMessage : "오류가 발생했습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                // Runs on every path, including the early return when the connection does not
                // open, so the in-memory flag follows the checkbox whether or not the server
                // accepted it.
                AppCore.Instance.LoginShopObj.setShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NO_USING_2FACTOR_AUTH, CtrlChk_Disable2FactorAuth.Checked);
            }
        }

        private bool SaveTimeoutsSettings(int sessionTimeout, int crmTimeout)
        {
            try
            {
                using (var dbcon = ModelDBServer.getConnection())
                {
                    if (dbcon.openDB() == false)
                        return false;

                    dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    dbcon.addParameter("application_timeout", sessionTimeout);
                    dbcon.addParameter("crm_timeout", crmTimeout);
                    var tblResult = dbcon.execDatatableProcedure("csp_Shop_SessionTimeout_ObjSave");
                    var vResult = new ObjProcedureResult(0, 0, "");

                    // Only a failed result that carries a message is raised as an error; a failed
                    // result with an empty message falls through, and the new values are still
                    // applied locally.
                    if (vResult.setResult(tblResult) == false && !string.IsNullOrEmpty(vResult.ResultMessage))
                        throw new Exception(vResult.ResultMessage);

                    AppCore.Instance.LoginUserObj.m_application_timeout = sessionTimeout;
                    AppCore.Instance.LoginUserObj.m_crm_timeout = crmTimeout;

                    // The session manager restarts with the timeout for whichever page is active:
                    // with 1800 for the application and 3600 for customer information, an active
                    // customer page gives 3600, otherwise 1800.
                    var activatedSessionTimeout = AppCore.Instance.Mainform.IsCrmPageActivated
                        ? crmTimeout
                        : sessionTimeout;

                    AppCore.Instance.SessionManager.Initialize(activatedSessionTimeout);

                    return true;
                }
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage("세션 유지 시간 설정값을 저장하는 중 오류가 발생했습니다.\r\n(" + ex.Message + ")", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Releases the designer components before the base dialog cleans up.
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
        /// Designer layout, with the two-step group on the left, the timeout group on the right,
        /// and Save and Cancel wired to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_CrmTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_SessionTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.CtrlChk_Disable2FactorAuth = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Save = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_CrmTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_SessionTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_Disable2FactorAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(17, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(235, 51);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "※ 안전한 서비스 사용을 위해 프로그램 \r\n사용 이력이 없을 경우 자동으로 \r\n로그아웃 처리되는 시간을 설정합니다.";
            // 
            // CtrlCbx_CrmTimeout
            // 
            this.CtrlCbx_CrmTimeout.Location = new System.Drawing.Point(174, 130);
            this.CtrlCbx_CrmTimeout.Name = "CtrlCbx_CrmTimeout";
            this.CtrlCbx_CrmTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_CrmTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CtrlCbx_CrmTimeout.Size = new System.Drawing.Size(78, 20);
            this.CtrlCbx_CrmTimeout.TabIndex = 96;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(17, 174);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(228, 17);
            this.labelControl3.TabIndex = 98;
            this.labelControl3.Text = "(매출통계 - 고객정보관리 화면에 적용)";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.CtrlCbx_CrmTimeout);
            this.groupControl2.Controls.Add(this.CtrlCbx_SessionTimeout);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Location = new System.Drawing.Point(394, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(273, 231);
            this.groupControl2.TabIndex = 91;
            this.groupControl2.Text = "자동 종료 설정";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl6.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControl6.Location = new System.Drawing.Point(17, 133);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(108, 13);
            this.labelControl6.TabIndex = 100;
            this.labelControl6.Text = "고객정보관리 시간";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl5.Location = new System.Drawing.Point(17, 100);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(86, 13);
            this.labelControl5.TabIndex = 99;
            this.labelControl5.Text = "자동 종료 시간";
            // 
            // CtrlCbx_SessionTimeout
            // 
            this.CtrlCbx_SessionTimeout.EditValue = "";
            this.CtrlCbx_SessionTimeout.Location = new System.Drawing.Point(174, 97);
            this.CtrlCbx_SessionTimeout.Name = "CtrlCbx_SessionTimeout";
            this.CtrlCbx_SessionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_SessionTimeout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CtrlCbx_SessionTimeout.Size = new System.Drawing.Size(78, 20);
            this.CtrlCbx_SessionTimeout.TabIndex = 16;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.ContentImage = global::BelleNor.ShopUserPc.Properties.Resources.img_2auth_instruction;
            this.panelControl1.Location = new System.Drawing.Point(16, 56);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(340, 108);
            this.panelControl1.TabIndex = 13;
            // 
            // CtrlChk_Disable2FactorAuth
            // 
            this.CtrlChk_Disable2FactorAuth.Location = new System.Drawing.Point(16, 30);
            this.CtrlChk_Disable2FactorAuth.Name = "CtrlChk_Disable2FactorAuth";
            this.CtrlChk_Disable2FactorAuth.Properties.Caption = "로그인시 2단계 인증 사용안함";
            this.CtrlChk_Disable2FactorAuth.Size = new System.Drawing.Size(324, 20);
            this.CtrlChk_Disable2FactorAuth.TabIndex = 14;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.CtrlChk_Disable2FactorAuth);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(376, 231);
            this.groupControl1.TabIndex = 90;
            this.groupControl1.Text = "2단계 인증 설정";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(9, 200);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(362, 17);
            this.labelControl4.TabIndex = 15;
            this.labelControl4.Text = "※ 2단계 인증 설정 시, 로그인 시마다 문자인증이 진행됩니다.";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 9.75F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(9, 174);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(289, 17);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "※ 계정 보호를 위해 2단계 인증을 설정해 주세요.";
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel;
            this.CtrlBtn_Cancel.Appearance.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_over;
            this.CtrlBtn_Cancel.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_click;
            this.CtrlBtn_Cancel.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Cancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(581, 249);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Cancel.TabIndex = 89;
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlBtn_Save
            // 
            this.CtrlBtn_Save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save;
            this.CtrlBtn_Save.Appearance.Options.UseImage = true;
            this.CtrlBtn_Save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_over;
            this.CtrlBtn_Save.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_click;
            this.CtrlBtn_Save.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.CtrlBtn_Save.Location = new System.Drawing.Point(488, 249);
            this.CtrlBtn_Save.Name = "CtrlBtn_Save";
            this.CtrlBtn_Save.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Save.TabIndex = 88;
            this.CtrlBtn_Save.Click += new System.EventHandler(this.CtrlBtn_Save_Click);
            // 
            // FormDlgSessionTimeoutSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(678, 292);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlBtn_Save);
            this.Font = new System.Drawing.Font("GulimChe", 9F);
            this.Name = "FormDlgSessionTimeoutSetting";
            this.Text = "관리 메뉴";
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_CrmTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_SessionTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_Disable2FactorAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
