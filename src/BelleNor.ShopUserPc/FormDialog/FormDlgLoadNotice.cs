/*
 * Shows the rows of a notice table one at a time, in row order, starting at row 0. setControl
 * loads the row at m_cur_index into the shared m_obj_notice and fills the title and body from it.
 * Each confirm click marks that same object as read in the database and then moves to the next
 * row, or closes the dialog with OK after the last one. Links in the body are opened only when
 * they are absolute http or https addresses.
 */
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgLoadNotice : FormDlgBase
    {
        private DataTable m_dt;
        /// <summary>
        /// Starts at 0 and only ever goes up, once per confirm click.
        /// </summary>
        private int       m_cur_index;
        /// <summary>
        /// Stays 0 when the table is null, so the first click closes the dialog.
        /// </summary>
        private int       m_notice_count;
        private ObjNoticeBoard m_obj_notice = new ObjNoticeBoard();

        public FormDlgLoadNotice(Form _parent, DataTable _dt)
        {
            InitializeComponent();
            this.setBaseFormData(_parent, null, DLG_TYPE.NOTICE_LOAD);
            Lanlabex.Utility.KnUtil.setDlgLocationParentCenter(_parent, this);

            m_dt = _dt;
            if (m_dt != null)
            {
                m_notice_count = m_dt.Rows.Count;
            }
            this.setControl();
        }

        private void setControl()
        {
            if (m_dt != null)
            {
                // The position is shown only when there are several notices, e.g. index 1 of 3
                // gives "(2 / 3)".
                if (1 < m_notice_count)
                {
                    this.Text = string.Format("공지사항 ({0} / {1})", m_cur_index + 1, m_notice_count);
                }
                if (m_dt.Rows[m_cur_index] != null)
                {
                    this.m_obj_notice.setObj(m_dt.Rows[m_cur_index]);
                    this.ctr_tbx_notice_head.Text = this.m_obj_notice.notice_head;
                    this.ctr_tbx_notice_body.Text = this.m_obj_notice.notice_body;
                }
                // On the last row the button text switches from "next" to "close".
                if(m_cur_index + 1 == m_notice_count)
                {
                    this.ctr_btn_close.Text = "확인 (닫기)";
                }
            }
        }

        private void ctr_btn_close_Click(object sender, System.EventArgs e)
        {
            // Only a notice loaded with a positive nid is marked read.
            if (m_obj_notice != null && m_obj_notice.nid > 0)
            {
                m_obj_notice.setReadToDB();
            }

            m_cur_index++;
            // With 3 notices, the third click raises the index to 3, which equals the count, so
            // the dialog closes.
            if (m_cur_index >= m_notice_count)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            else
            {
                this.setControl();
            }
            
        }

        private void ctr_tbx_notice_body_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            // Other schemes and relative or malformed link text are ignored.
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }
    }
}
