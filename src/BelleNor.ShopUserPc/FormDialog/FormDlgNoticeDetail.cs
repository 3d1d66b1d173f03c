/*
 * Shows one notice read-only and, once the dialog has loaded, marks it as read in the database.
 * The notice is loaded in the constructor, and m_is_loaded controls both the text shown and
 * whether the read mark is written. When it is false the dialog shows a message and closes itself
 * instead.
 */
using System;
using System.Windows.Forms;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 공지사항 1건 상세보기. 표시되면 읽음으로 저장한다.
    //        (공지 탭, 공지 알림 클릭, 싱크서버 공지 수신에서 호출)
    //-------------------------------------------------------------
    public partial class FormDlgNoticeDetail : FormDlgBase
    {
        private ObjNoticeBoard m_obj_notice = new ObjNoticeBoard();
        private long m_nid = 0;
        private bool m_is_loaded = false;

        public FormDlgNoticeDetail(Form _parent, long _nid)
        {
            InitializeComponent();
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);

            m_nid = _nid;
            // An id of 0 or less is never looked up and counts as not loaded.
            m_is_loaded = (0 < _nid) && m_obj_notice.loadFromDB(_nid);

            setControl();
        }

        private void setControl()
        {
            if (!m_is_loaded)
            {
                ctr_tbx_notice_head.Text = "";
                ctr_tbx_notice_body.Text = "";
                ctr_lbl_reg_info.Text = "";
                return;
            }

            this.Text = string.Format("공지사항 - {0}", m_obj_notice.notice_head);
            ctr_tbx_notice_head.Text = m_obj_notice.notice_head;
            ctr_tbx_notice_body.Text = m_obj_notice.notice_body;
            // DateTime.MinValue is treated as "no registration time", so the label stays empty.
            ctr_lbl_reg_info.Text = (DateTime.MinValue == m_obj_notice.reg_datetime)
                ? ""
                : string.Format("등록일시 : {0:yyyy-MM-dd HH:mm}", m_obj_notice.reg_datetime);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!m_is_loaded)
            {
                KnDevexpressFunc.showMessage("공지사항을 찾을 수 없습니다.", MessageBoxIcon.Information);
                // The close is queued with BeginInvoke, so it runs after OnLoad has returned and
                // not inside the load handling.
                this.BeginInvoke(new MethodInvoker(delegate () { this.Close(); }));
                return;
            }

            // 표시된 공지는 읽음 처리
            ObjProcedureResult result = m_obj_notice.setReadToDB();
            // A failed or missing read result is only logged, with the notice id; the notice stays
            // on screen either way.
            if (null == result || 1 != result.ResultCode)
            {
                KnLog.writeLog(string.Format("notice read set fail nid={0} : {1}", m_nid, (null == result) ? "" : result.ResultMessage));
            }
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ctr_tbx_notice_body_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            // Only absolute http or https links are passed to the shell to open; other schemes and
            // relative text are ignored.
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without setting DialogResult, unlike the close button,
            // which sets OK.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
