/*
 * Shows the notice list for the logged-in user in a grid and keeps single rows current. The
 * constructor builds the columns and loads the whole list through csp_NoticeBoard_List with nid 0.
 * onChangeObj reloads one notice by its nid and merges it into the bound DataTable, updating,
 * inserting or removing that row. Opening a notice by double-click or through
 * showSelectedNoticeDetail shows FormDlgNoticeDetail modally and then calls onChangeObj so the
 * read state is redrawn. Grid events turn is_read and reg_datetime into text and draw unread rows
 * in bold.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.FormView
{
    //-------------------------------------------------------------
    // 기능 : 공지사항 탭 (메인폼 리본 페이지 3)
    //        가맹점에 보이는 공지 목록, 더블클릭/상세보기로 FormDlgNoticeDetail 을 연다.
    //-------------------------------------------------------------
    public partial class FormViewNotice : FormViewBase
    {
        /// <summary>
        /// Guards the grid's table; it is taken both when the whole list is replaced and when
        /// onChangeObj edits single rows.
        /// </summary>
        private object m_lock_datasource = new object();
        /// <summary>
        /// Bold font for unread rows, created when the first unread row is drawn and reused for
        /// every later one.
        /// </summary>
        private Font m_font_unread = null;

        public FormViewNotice(FormMain _parent)
        {
            InitializeComponent();

            setBaseFormData(_parent, VIEW_TYPE.NOTICE_LIST);

            // Columns must exist before the first load binds data.
            initView();

            loadReportControlData();
        }

        #region 초기화
        private void initView()
        {
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, Font);
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.OptionsView.ShowIndicator = true;
            gridView.IndicatorWidth = 50;

            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            // The nid column is what the detail and row-update paths read each row's key from.
            KnDevexpressFunc.gridviewColumnAdd(gridView, "번호", "nid", 1, false, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "읽음", "is_read", 60, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "구분", "notice_target", 90, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "제목", "notice_head", 400, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "등록대리점", "company_name", 160, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "등록자", "reg_user_name", 110, true, HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "등록일시", "reg_datetime", 140, true, HorzAlignment.Center, true, false);

            gridView.OptionsView.ShowFooter = true;
            // Footer counts rows, e.g. 12 notices show as 공지 12 건.
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "notice_head", SummaryItemType.Count, "공지 {0:#,##0} 건");
        }
        #endregion

        #region 데이타
        //-------------------------------------------------------------
        // 기능 : 공지 목록을 서버에서 읽어 그리드에 표시한다.
        //-------------------------------------------------------------
        public void loadReportControlData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // nid 0 asks for the whole list; null means the connection did not open, and the
                // grid keeps its current data.
                DataTable dt = loadFromDB(0);
                if (null == dt)
                    return;

                lock (m_lock_datasource)
                {
                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
            finally
            {
                // Runs on the early return and after exceptions too, so the wait cursor never
                // sticks.
                this.Cursor = Cursors.Default;
            }
        }

        // _nid : 0 = 전체 목록, 그 외 = 해당 공지 1건
        private DataTable loadFromDB(long _nid)
        {
            // Opens a connection for each call and disposes it on leaving; exceptions are not
            // caught here and reach the caller's handler.
            using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
            {
                if (!conn.openDB())
                    return null;

                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                conn.addParameter("nid", _nid);
                return conn.execDatatableProcedure("csp_NoticeBoard_List");
            }
        }

        //-------------------------------------------------------------
        // 기능 : 공지 등록/수정 (싱크서버 BOARD_NOTICE_INSERT/UPDATE) 또는 읽음 처리 후 해당 행을 갱신한다.
        //-------------------------------------------------------------
        public void onChangeObj(int _nid)
        {
            // Calls from another thread are re-posted to the UI thread and return at once; before
            // the handle exists the work runs on the calling thread.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate () { onChangeObj(_nid); }));
                return;
            }

            try
            {
                // Fetches just this notice; an empty table means the user should no longer see it.
                DataTable dt_new = loadFromDB(_nid);
                if (null == dt_new)
                    return;

                lock (m_lock_datasource)
                {
                    DataTable dt = gridControl.DataSource as DataTable;
                    // With no table bound yet, the one-row result becomes the whole list.
                    if (null == dt)
                    {
                        gridControl.SetDataSourceAllowNullAndReadOnly(dt_new);
                        return;
                    }

                    // nid is an int, so the filter is plain text such as nid = 42.
                    DataRow[] old_rows = dt.Select(string.Format("nid = {0}", _nid));
                    if (0 == dt_new.Rows.Count)
                    {
                        // 더 이상 보이지 않는 공지
                        foreach (DataRow row in old_rows)
                            dt.Rows.Remove(row);
                        return;
                    }

                    // Only columns both tables share are copied, by name, into the first matching
                    // row or a new row; further matching rows stay as they were.
                    DataRow src = dt_new.Rows[0];
                    DataRow des = (0 < old_rows.Length) ? old_rows[0] : dt.NewRow();
                    foreach (DataColumn col in dt.Columns)
                    {
                        if (dt_new.Columns.Contains(col.ColumnName))
                            des[col.ColumnName] = src[col.ColumnName];
                    }
                    // A notice not yet listed goes in at the top, so a newly registered one
                    // appears as the first row.
                    if (0 == old_rows.Length)
                        dt.Rows.InsertAt(des, 0);
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
        }

        //-------------------------------------------------------------
        // 기능 : 선택된 공지의 상세화면을 표시 (리본 "공지 상세보기")
        //-------------------------------------------------------------
        public void showSelectedNoticeDetail()
        {
            DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
            if (null == row)
            {
                KnDevexpressFunc.showMessage("선택된 공지사항이 없습니다.", MessageBoxIcon.Information);
                return;
            }
            // nid is parsed from the cell text; showNoticeDetail ignores results of zero or below.
            showNoticeDetail(KnUtil.parseInt64(row["nid"].ToString()));
        }

        private void showNoticeDetail(long _nid)
        {
            if (0 >= _nid)
                return;

            // The dialog blocks until closed and is disposed after; the row is then reloaded by
            // nid, narrowed to int, so its read flag and bold style follow what the dialog
            // changed.
            using (FormDlgNoticeDetail dlg = new FormDlgNoticeDetail(m_form_parent, _nid))
            {
                dlg.ShowDialog(this);
            }

            // 읽음 표시 갱신
            onChangeObj((int)_nid);
        }
        #endregion

        #region 이벤트
        private void ctr_btn_refresh_Click(object sender, EventArgs e)
        {
            loadReportControlData();
        }

        private void ctr_btn_detail_Click(object sender, EventArgs e)
        {
            showSelectedNoticeDetail();
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Acts only on a left double-click of a data row; negative handles are not data rows.
            if (MouseButtons.Left != e.Button || 2 != e.Clicks || 0 > e.RowHandle)
                return;

            DataRow row = gridView.GetDataRow(e.RowHandle);
            if (null == row)
                return;
            showNoticeDetail(KnUtil.parseInt64(row["nid"].ToString()));
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Null and DBNull cells keep their default text.
            if (null == e.Value || DBNull.Value == e.Value)
                return;
            try
            {
                switch (e.Column.FieldName)
                {
                    case "is_read":
                        // Any positive value reads 읽음; zero reads 새 공지.
                        e.DisplayText = (0 < KnUtil.parseInt32(e.Value.ToString())) ? "읽음" : "새 공지";
                        break;
                    case "reg_datetime":
                        {
                            DateTime dt = KnUtil.parseDateTime(e.Value);
                            // A value that parses to DateTime.MinValue is shown blank.
                            e.DisplayText = (DateTime.MinValue == dt) ? "" : dt.ToString("yyyy-MM-dd HH:mm");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
            }
        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (0 > e.RowHandle)
                return;
            DataRow row = gridView.GetDataRow(e.RowHandle);
            // Rows without an is_read column keep the normal style.
            if (null == row || !row.Table.Columns.Contains("is_read"))
                return;

            // 읽지 않은 공지는 굵게
            if (0 == KnUtil.parseInt32(row["is_read"].ToString()))
            {
                // The font is built from the view's own font, so only the weight differs.
                if (null == m_font_unread)
                    m_font_unread = new Font(this.Font, FontStyle.Bold);
                e.Appearance.Font = m_font_unread;
            }
        }
        #endregion
    }
}
