/*
 * Registers a driver as one the shop refuses for dispatch. The constructor resolves the shop, then
 * fills read-only driver fields from the database or from the bare id. Saving checks the driver id
 * and the trimmed reason, asks for confirmation, writes an ObjShopDenyDriver and closes with OK
 * only on success. The form has no border, so the caption panel forwards mouse presses to Windows
 * to let the user drag it.
 */
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Object;
using Lanlabex.Utility;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 배차거부 기사 등록 : 주문 목록에서 고른 주문의 기사를 상점의 배차거부 기사로 등록한다.
    /// </summary>
    public partial class FormDlgShopDenyDriverAdd : FormDlgBase
    {
        /// <summary>
        /// These Win32 imports are used only by panel_caption_MouseDown to move the borderless
        /// dialog.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// These two values are the message and hit-test code sent through SendMessage in
        /// panel_caption_MouseDown.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xa1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// This limit is applied as the memo editor's MaxLength and also shown as the denominator
        /// in the memo group's character counter.
        /// </summary>
        private const int DENY_MEMO_MAX_LENGTH = 200;

        private readonly int m_shop_id;
        private readonly int m_driver_id;
        /// <summary>
        /// Populated only when the driver id is positive and loadFromDB succeeds; otherwise its
        /// fields stay unused.
        /// </summary>
        private ObjDriver m_obj_driver = new ObjDriver();

        public FormDlgShopDenyDriverAdd(FormViewDeliveryList _view, int _shop_id, int _driver_id)
        {
            InitializeComponent();
            setBaseFormBorderNone(_view, null, DLG_TYPE.TYPE_NORMAL);

            // 주문의 상점 (상점 아이디가 없으면 로그인 상점)
            m_shop_id = (0 < _shop_id) ? _shop_id : AppCore.Instance.LoginUserShopID;
            m_driver_id = _driver_id;

            // Must run after m_driver_id is assigned, because it decides from that id whether to
            // load the driver.
            initDlgControl();
        }

        private void initDlgControl()
        {
            ctr_tbx_deny_memo.Properties.MaxLength = DENY_MEMO_MAX_LENGTH;

            // The short-circuit skips the database read for an id of zero or less. A failed load
            // falls to the else branch, so registration can still proceed by id alone.
            if (0 < m_driver_id && m_obj_driver.loadFromDB(m_driver_id))
            {
                ctr_tbx_company_name.EditValue = m_obj_driver.m_company_name;
                ctr_tbx_driver_num.EditValue = m_obj_driver.m_driver_num;
                ctr_tbx_driver_name.EditValue = m_obj_driver.m_driver_name;
                ctr_tbx_driver_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_driver.m_driver_contact_num);
            }
            else
            {
                // 다른 대리점 기사 등 : 기사 정보를 읽지 못해도 아이디로 등록할 수 있다
                ctr_tbx_company_name.EditValue = "";
                ctr_tbx_driver_num.EditValue = "";
                // For example, id 57 shows "기사 #57". This placeholder also becomes the name in the
                // confirmation prompt.
                ctr_tbx_driver_name.EditValue = (0 < m_driver_id) ? string.Format("기사 #{0}", m_driver_id) : "";
                ctr_tbx_driver_tel_num.EditValue = "";
            }
            ctr_tbx_deny_memo.Text = "";
        }

        /// <summary>
        /// 배차거부 기사 저장
        /// </summary>
        private void saveDenyDriver()
        {
            // Catches an id of zero or less, which the constructor accepts without complaint.
            if (0 >= m_driver_id)
            {
                KnDevexpressFunc.showMessage("기사 정보가 없습니다.", MessageBoxIcon.Warning);
                return;
            }

            // Trimming makes a whitespace-only reason count as empty, and the trimmed text is what
            // gets saved.
            string memo = ctr_tbx_deny_memo.Text.Trim();
            if (0 >= memo.Length)
            {
                KnDevexpressFunc.showMessage("배차거부 사유를 입력해 주십시오.", MessageBoxIcon.Warning);
                ctr_tbx_deny_memo.Focus();
                return;
            }

            // Formatting EditValue through string.Format turns a null value into an empty string
            // instead of throwing.
            string driver_name = string.Format("{0}", ctr_tbx_driver_name.EditValue);
            if (DialogResult.Yes != KnDevexpressFunc.showMessage("[" + driver_name + "] 기사를 배차거부 기사로 등록하시겠습니까?", "배차거부 기사등록", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            ObjShopDenyDriver obj = new ObjShopDenyDriver();
            obj.shop_id = m_shop_id;
            obj.deny_driver_id = m_driver_id;
            obj.deny_memo = memo;

            ObjProcedureResult result = obj.saveToDB();
            // A result code of zero or less is treated as failure. The dialog stays open so the
            // user can edit and retry. The procedure's own message is preferred when it is
            // non-empty.
            if (0 >= result.ResultCode)
            {
                KnDevexpressFunc.showMessage(0 < result.ResultMessage.Length ? result.ResultMessage : "배차거부 기사를 등록하지 못했습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            KnDevexpressFunc.showMessage(0 < result.ResultMessage.Length ? result.ResultMessage : "배차거부 기사로 등록되었습니다.", MessageBoxIcon.Information);
            // Only this success path returns OK, so the caller can refresh only after an actual
            // registration.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region 이벤트

        private void ctr_btn_save_Click(object sender, EventArgs e)
        {
            saveDenyDriver();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ctr_tbx_deny_memo_EditValueChanged(object sender, EventArgs e)
        {
            // Counts the untrimmed text as typed, e.g. 12 characters shows "(12/200)".
            groupControl_memo.Text = string.Format("배차거부 사유 ({0}/{1})", ctr_tbx_deny_memo.Text.Length, DENY_MEMO_MAX_LENGTH);
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture and then posting a caption hit-test hands the drag
                // to Windows' own window-move handling.
                ReleaseCapture();
                SendMessage(this.Handle, this.WM_NLBUTTONDOWN, this.HT_CAPTION, 0);
            }
        }

        #endregion
    }
}
