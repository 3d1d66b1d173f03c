/*
 * Shows the results of an address or building-name search made around the logged-in shop's
 * coordinates in a grid, and reports picks to the owner through a callback. SearchMap fetches the
 * results into m_list_result and binds a table in which each row carries its list position.
 * getResult maps a grid row back to that list. Moving the focus sends a preview (false); a
 * double-click or Enter hides the form and sends a confirmed pick (true). A close by the user
 * becomes a Hide, so the same instance is shown again by the next SearchMap call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormPopup
{
    /// <summary>
    /// 주소 / 건물명 검색 팝업 (ModelWebMapSearchAPI).
    /// 목록에서 행을 옮기면 지도만 옮기고 (_is_selected = false), 두 번 누르거나 Enter 면 주소를 선택한다 (true).
    /// </summary>
    public partial class FormPopupAddressSearch : XtraForm
    {
        /// <summary>
        /// The second argument is false for a preview (first result, focus moves) and true only
        /// when the user confirms a row in selectResult.
        /// </summary>
        public delegate void SelectAddressCallback(ObjWebMapSearchResult _obj, bool _is_selected);
        private SelectAddressCallback m_select_address_callback;

        /// <summary>
        /// Replaced on every search and never null, because a null API result becomes an empty
        /// list; the result_index column of each grid row indexes into it.
        /// </summary>
        private List<ObjWebMapSearchResult> m_list_result = new List<ObjWebMapSearchResult>();

        /// <summary>
        /// KeyPreview lets the form-level KeyDown see Escape even while the grid has focus; Owner
        /// is what gets focus back when the form hides.
        /// </summary>
        public FormPopupAddressSearch(Form _parent, SelectAddressCallback _call_back)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Owner = _parent;

            m_select_address_callback = _call_back;

            initView();
        }

        //----------------------------------------------------------------------------------------
        //  초기화 함수
        //----------------------------------------------------------------------------------------
        public void initView()
        {
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);

            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "번호", "result_index", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "이름", "name", 120, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "지번주소", "address", 200, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "도로명주소", "road_address", 200, true, DevExpress.Utils.HorzAlignment.Default, true, false);
        }

        /// <summary>
        /// These column names must match the field names bound in initView, or the grid columns
        /// show nothing.
        /// </summary>
        private static DataTable makeTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("result_index", typeof(int));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("address", typeof(string));
            dt.Columns.Add("road_address", typeof(string));
            return dt;
        }

        /// <summary>
        /// 검색어로 주소(Address) 또는 건물명(Keyword) 을 찾아 목록을 보인다. 매장에서 가까운 순.
        /// </summary>
        public void SearchMap(string _search_text, ModelWebMapSearchAPI.SearchType _search_type)
        {
            this.Text = (_search_type == ModelWebMapSearchAPI.SearchType.Keyword ? "건물명 검색" : "주소 검색") + " : " + _search_text;
            // Show runs before the search so a hidden, reused instance reappears with its new
            // title while the wait cursor is up.
            this.Show();
            this.BringToFront();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                double x = AppCore.Instance.LoginShopObj.locate_crypt_x;
                double y = AppCore.Instance.LoginShopObj.locate_crypt_y;

                // The `?? new List` keeps the Count checks and the loop below valid when the API
                // returns null.
                m_list_result = ModelWebMapSearchAPI.Instance.GetMapListApiResult(_search_type, x, y, _search_text, "", true)
                    ?? new List<ObjWebMapSearchResult>();

                DataTable dt = makeTable();
                for (int i = 0; i < m_list_result.Count; i++)
                {
                    ObjWebMapSearchResult obj = m_list_result[i];
                    // Each row stores its list position i, so getResult finds the result by this
                    // value rather than by where the row sits in the view.
                    dt.Rows.Add(i, obj.name, obj.address, obj.road_address);
                }
                gridControl.SetDataSourceAllowNullAndReadOnly(dt);

                label_result.Text = (m_list_result.Count == 0)
                    ? "검색 결과가 없습니다. 주소를 다시 입력하세요."
                    : string.Format("{0}건 (두 번 누르거나 Enter 로 선택)", m_list_result.Count);

                // The first result is focused and sent as a preview straight away, so the owner
                // can show it before the user touches the grid.
                if (m_list_result.Count > 0)
                {
                    gridView.FocusedRowHandle = 0;
                    m_select_address_callback?.Invoke(m_list_result[0], false);
                }
                gridControl.Focus();
            }
            catch (Exception ex)
            {
                // The error is reported and not rethrown, so callers of SearchMap never see an
                // exception; the finally block still restores the cursor.
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns null for a negative handle, for a row that cannot be read, or for a result_index
        /// outside the current list, so callers only need a null check.
        /// </summary>
        private ObjWebMapSearchResult getResult(int _row_handle)
        {
            if (_row_handle < 0)
            {
                return null;
            }
            DataRow row = gridView.GetDataRow(_row_handle);
            if (row == null)
            {
                return null;
            }
            int index = KnUtil.getDataRowInt32(row, "result_index");
            if (index < 0 || index >= m_list_result.Count)
            {
                return null;
            }
            return m_list_result[index];
        }

        private void selectResult(int _row_handle)
        {
            ObjWebMapSearchResult obj = getResult(_row_handle);
            if (obj == null)
            {
                return;
            }
            // The popup hides before the confirming callback runs, so whatever the owner does in
            // response happens with the list already out of view.
            this.Hide();
            m_select_address_callback?.Invoke(obj, true);
        }

        //----------------------------------------------------------------------------------------
        //  이벤트 처리
        //----------------------------------------------------------------------------------------
        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a left-button double-click confirms; a single click just moves the focus, which
            // sends a preview through FocusedRowChanged.
            if (e.RowHandle < 0 || MouseButtons.Left != e.Button)
            {
                return;
            }
            if (e.Clicks == 2)
            {
                selectResult(e.RowHandle);
            }
        }

        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Any focus change, from mouse or arrow keys, previews the row; the null check skips
            // handles that do not map to a result.
            ObjWebMapSearchResult obj = getResult(e.FocusedRowHandle);
            if (obj != null)
            {
                m_select_address_callback?.Invoke(obj, false);
            }
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter as handled keeps the grid from also acting on the key after the
                // row is confirmed.
                e.Handled = true;
                selectResult(gridView.FocusedRowHandle);
            }
        }

        private void FormPopupAddressSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // This Close goes through FormClosing, which turns it into a Hide.
                this.Close();
            }
        }

        private void FormPopupAddressSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is intercepted; other reasons, such as the
            // application or owner closing, let the form be destroyed.
            if (CloseReason.UserClosing != e.CloseReason)
            {
                return;
            }
            try
            {
                // Cancelling and hiding keeps the form and its last results for reuse; any
                // exception here is swallowed so the close path cannot throw.
                if (this.IsHandleCreated)
                {
                    e.Cancel = true;
                    this.Hide();
                    this.Owner?.Focus();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
