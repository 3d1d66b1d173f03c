/*
 * Dialog for editing a shop's menu: a product grid filtered by category combos and type
 * checkboxes, an editor panel for the focused product, and an option grid with its own editors for
 * that product's options. Focusing a product row copies its values into the editors, stores its id
 * in m_product_id and reloads the options, so every product update, product delete and option
 * action targets the last focused row. Each add, update, delete or reorder fills one of the reused
 * Obj* instances from the editors, calls its DB method, reports a result code of zero or less as a
 * failure, then reloads the affected grid. Reordering swaps the view sequence of two adjacent rows
 * and writes both back. The caption panel doubles as the drag handle for this borderless form.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelleNor.ShopUserPc.AppMain;
using System.Windows.Forms;
using System.Drawing;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgMenuSetting : FormDlgBase
    {
        #region 모양변경
        /// <summary>
        /// Win32 imports used by panel_caption_MouseDown to start a window drag from the custom
        /// caption panel.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")] public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")] public static extern bool ReleaseCapture();
        /// <summary>
        /// Passed as the message id to SendMessage, together with HT_CAPTION as wParam, so Windows
        /// treats the press as a press on a title bar.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;
        #endregion

        /// <summary>
        /// Id of the last focused product row, 0 until a row is focused; used by menu update and
        /// delete, by the option query and as the owning product of every option.
        /// </summary>
        private int m_product_id = 0;
        /// <summary>
        /// Id of the selected option; set on option row click or focus, reset to 0 when the option
        /// grid has no focused row.
        /// </summary>
        private int m_product_option_id = 0;
        /// <summary>
        /// Public flag raised after each product save, delete or reorder attempt, whatever its
        /// result code; option actions leave it unchanged.
        /// </summary>
        public bool isUpdate = false;

        /// <summary>
        /// Reused for each request: every fill method calls initObj first, so no value from an
        /// earlier action carries over.
        /// </summary>
        private ObjShopProductGroup m_obj_ShopProductGroup = new ObjShopProductGroup();
        private ObjShopProduct m_obj_ShopProduct = new ObjShopProduct();
        private ObjShopProductOption m_obj_ShopProductOption = new ObjShopProductOption();

        /// <summary>
        /// Builds the controls, then places the dialog in the centre of the given parent form.
        /// </summary>
        public FormDlgMenuSetting(Form _parent)
        {
            InitializeComponent();

            KnUtil.setDlgLocationParentCenter(_parent, this);
        }

        /// <summary>
        /// Columns are defined before the combos are filled, because selecting the first combo
        /// items in initDlgControl can raise change handlers that load data into the grids.
        /// </summary>
        private void FormDlgMenuSetting_Load(object sender, EventArgs e)
        {
            initView();
            initDlgControl();
        }

        /**
         * 상품 그리드 정의
         */
        public void initView()
        {

            // The main grid is rebuilt from scratch: old columns are cleared, then each field is
            // added with header, field name, width and visibility; hidden columns keep ids for the
            // row handlers.
            GridView gridView = (GridView)gridControl.MainView;
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, this.Font);
            if (gridView != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(gridView);
                gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

                gridView.OptionsMenu.EnableColumnMenu = false;

                // Sorting stays off so row handles follow data order; Button_up and Button_down
                // swap a row with the row at handle ±1 and rely on that.
                gridView.OptionsCustomization.AllowSort = false;

                // Header, FieldName, Width, Visible
                KnDevexpressFunc.gridviewColumnAdd(gridView, "순번", "display_index", 40, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                // Hidden key columns still hold values that gridView_FocusedRowChanged reads
                // through the focused DataRow by field name.
                KnDevexpressFunc.gridviewColumnAdd(gridView, "상품키", "product_id", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "상점", "shop_id", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "품명", "product_name", 100, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "단가", "product_price", 60, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "메모", "product_memo", 100, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "대분류코드", "product_group_id", 80, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "대분류", "product_group_name", 80, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "소분류코드", "product_parent_id", 80, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "소분류", "product_parent_name", 80, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                // product_type shows as a check column; the editors treat the value 1 as side menu
                // and 0 as basic menu.
                KnDevexpressFunc.gridviewCheckColumnAdd(gridView, "사이드", "product_type", 60, true, DevExpress.Utils.HorzAlignment.Center, false, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "메뉴색상", "product_color", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "뷰순번", "view_seq", 60, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                
            }
            gridView.ClearSorting();
            GridColumn column = gridView.Columns["view_seq"];

            // The option grid gets the same common style and the same clear-then-add column build.
            GridView gridView_option = (GridView)gridControl_option.MainView;
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl_option, this.Font);
            if (gridView_option != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(gridView_option);
                gridView_option.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

        

                // display_index is not a stored value; gridView_option_CustomDrawCell draws it as
                // the visual row number.
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "순번", "display_index", 50, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "옵션키", "product_option_id", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "상점", "shop_id", 40, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "상품키", "shop_product_id", 100, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "옵션명", "option_name", 80, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "추가금", "option_price", 60, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_option, "메모", "memo", 120, true, DevExpress.Utils.HorzAlignment.Center, true, false);

            }
        }


        /**
        * 다이얼로그 컨트롤 초기화
        */
        private void initDlgControl()
        {
            //콤보박스 선택 상자가 기본입니다.
            KnDevexpressFunc.ComboBoxAddItem(combo_major, "0", "<미분류>");

            // The search combo gets a placeholder item with a null key at index 0, which
            // SearchData turns into -1; combo_major has no placeholder, so its index 0 is the
            // uncategorized key "0".
            KnDevexpressFunc.ComboBoxAddItem(combo_major_search, null, "대분류");
            KnDevexpressFunc.ComboBoxAddItem(combo_major_search, "0", "<미분류>");
            // 돌면서 해당 대분류카테고리목록을 추가해준다.
            List<ObjShopProductGroup> list = ObjShopProductGroup.loadShopProductGroupList();
            foreach (var item in list)
            {
                // The items are appended, so callers that refill the combos must clear them first,
                // as Button_ProductGroup_Click does.
                KnDevexpressFunc.ComboBoxAddItem(combo_major, item.m_product_group_id.ToString(), item.m_product_group_name.ToString());
                KnDevexpressFunc.ComboBoxAddItem(combo_major_search, item.m_product_group_id.ToString(), item.m_product_group_name.ToString());
            }
            // Selecting index 0 can raise the EditValueChanged handlers, which rebuild the
            // matching minor combo.
            combo_major.SelectedIndex = 0;
            combo_major_search.SelectedIndex = 0;
        }


        /*
                임무)
                    .  DB에서 상품 목록을 가져와서 해당 그리드 소스로 출력하기
                 */
        private void SearchData()
        {
            // Clearing the editors here means that after any reload the product and option editors
            // start empty, and the required field checks compare against this empty string.
            textEdit_product_name.EditValue = "";
            textEdit_product_price.EditValue = "";
            textEdit_product_memo.EditValue = "";

            textEdit_option_name.EditValue = "";
            textEdit_option_price.EditValue = "";
            textEdit_memo.EditValue = "";
            //  로딩 시작
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 그리드 기존꺼 리셋
                getGridViewDataSource().Clear();

                //데이터 가져오기
                DataTable dt = null;

                // The connection is disposed by using, including on the early return when openDB
                // fails.
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == false)
                    {
                        return;
                    }

                    //Parameter
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    // A null key comes only from the placeholder items, so -1 is sent when no
                    // major or minor category is chosen; the key "0" sends the uncategorized
                    // category.
                    if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) == null)
                    {
                        conn.addParameter("product_group_id", -1);
                    }
                    else {
                        conn.addParameter("product_group_id", KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search)));

                    }
                    if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search) == null)
                    {
                        conn.addParameter("product_parent_id", -1);
                    }
                    else {
                        conn.addParameter("product_parent_id", KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search)));

                    }

                    // Each checkbox sends the product_type value it stands for (0 basic, 1 side)
                    // or -1 when unchecked; with both checked the parameters are 0 and 1.
                    if (checkEdit_basicmanu.Checked == true)
                    {
                        conn.addParameter("product_type_basic", 0);
                    }
                    else
                    {
                        conn.addParameter("product_type_basic", -1);
                    }

                    if (checkEdit_sidemenu.Checked == true)
                    {
                        conn.addParameter("product_type_side", 1);
                    }
                    else
                    {
                        conn.addParameter("product_type_side", -1);
                    }

                    // 조회 수행
                    dt = conn.execDatatableProcedure("csp_ShopProduct_Obj_Load");

                }
                //넘어온 결과값이 있으면
                if (dt != null)
                {
                    //그리드 채우기!
                    setGridViewDataSource(dt);
                }


            }
            catch (Exception ex)
            {
                // Exceptions are reported through AppCore with both flags false and are not
                // rethrown, so callers such as the button handlers continue to their next step.
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                // 로딩 종료
                this.Cursor = Cursors.Default;
            }
        }

        /* 
      * public:: 그리드 헤더 + 데이터 셋
      */
        public void setGridViewDataSource(DataTable dt)
        {
            // Binds the table to the main grid through the project's extension method.
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }
        /* 
      * public:: 그리드 컨트롤에 출력된 데이터 테이블 가져오기
      */
        public DataTable getGridViewDataSource()
        {
            // Returns the bound table; on first use, when nothing is bound yet, an empty table is
            // built with the schema from ObjShopProductGroup.makeTableSchema and bound, so
            // SearchData can always call Clear on the result.
            DataTable dt = (DataTable)gridControl.DataSource;
            //그리드 호출한적 없으면 초기화값 넣어주기
            if (dt == null)
            {
                dt = new DataTable();
                //데이터 테이블을 가져와서 해당 그리드 구조를 만든다
                if (dt != null)
                {
                    ObjShopProductGroup.makeTableSchema(ref dt);

                    //그리드에 출력
                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                }
            }

            return dt;
        }

        /**
         * 다이얼로그 컨트롤에서 DB에서 추가하기 위한 ObjShopProduct 객체 만들기
       
        */
        private void setDlgObjectSaveData()
        {
            // Fills the product for an insert: m_product_id is left at its reset value, and the
            // row's own id is never copied here.
            m_obj_ShopProduct.initObj();

            //순서: 상점 => 상품분류(selected) => 사이드 여부 => 상품분류 =>

            // m_obj_ShopProduct.m_product_id 는 초기화 값인 0으로 한다. 0이면 추가(DB Insert)
            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            //소분류 ID
            m_obj_ShopProduct.m_product_parent_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor));
            //사이드 메뉴 여부
            if (checkEdit_Sidemanu.Checked == true)
            {
                // Side menu is stored as product_type 1, otherwise 0, matching the values
                // SearchData filters on.
                m_obj_ShopProduct.m_product_type = 1;
            }
            else
            {

                m_obj_ShopProduct.m_product_type = 0;
            }
            //대분류 ID
            m_obj_ShopProduct.m_product_group_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major));
            m_obj_ShopProduct.m_product_name = textEdit_product_name.EditValue.ToString();
            // The price editor uses a numeric mask with group separators; its EditValue is
            // converted to text and then parsed as an integer.
            m_obj_ShopProduct.m_product_price = KnUtil.parseInt32(textEdit_product_price.EditValue.ToString());
            // The colour is stored as a packed ARGB integer.
            m_obj_ShopProduct.m_product_color = colorPickEdit_product_color.Color.ToArgb();
            m_obj_ShopProduct.m_product_memo = textEdit_product_memo.EditValue.ToString();
            // view_seq도 멕스 값을 구해서 해당 테이블 값으로 만들어준다.
            m_obj_ShopProduct.loadViewSeqFromDB();
        }
        /**
         * 다이얼로그 컨트롤에서 DB에서 수정하기 위한 ObjShopProduct 객체 만들기
       
        */
        private void setDlgObjectUpdateData()
        {
            // Same fields as setDlgObjectSaveData, plus the id of the last focused row, and
            // without loading a view sequence.
            m_obj_ShopProduct.initObj();

            // If no row was ever focused this is 0, the same value an insert uses.
            m_obj_ShopProduct.m_product_id = m_product_id;

            //순서: 상점 => 상품분류(selected) => 사이드 여부 => 상품분류 =>

            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            //소분류 ID
            m_obj_ShopProduct.m_product_parent_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor));
            //사이드 메뉴 여부
            if (checkEdit_Sidemanu.Checked == true)
            {
                m_obj_ShopProduct.m_product_type = 1;
            }
            else
            {

                m_obj_ShopProduct.m_product_type = 0;
            }
            //대분류 ID
            m_obj_ShopProduct.m_product_group_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major));
            m_obj_ShopProduct.m_product_name = textEdit_product_name.EditValue.ToString();
            m_obj_ShopProduct.m_product_price = KnUtil.parseInt32(textEdit_product_price.EditValue.ToString());
            m_obj_ShopProduct.m_product_color = colorPickEdit_product_color.Color.ToArgb();
            m_obj_ShopProduct.m_product_memo = textEdit_product_memo.EditValue.ToString();
        }
        private void saveObject()
        {
            // A result code of zero or less counts as failure; the server message is shown when
            // present, otherwise a fixed failure text.
            ObjProcedureResult result = m_obj_ShopProduct.saveToDB();
            if (0 >= result.ResultCode)
            {
                if (string.Empty != result.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Set after every attempt, including failed ones.
            isUpdate = true;
        }
        private void objectDelete()
        {

            // On failure ResultMessage is shown as is, even when empty.
            ObjProcedureResult result = m_obj_ShopProduct.deleteToDB();
            if (0 >= result.ResultCode)
            {
                KnDevexpressFunc.showMessage(result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            isUpdate = true;
        }
        /// <summary>
        /// Product name and price are required for an insert; memo, colour and categories are taken
        /// as they are.
        /// </summary>
        private void Button_menu_save_Click(object sender, EventArgs e)
        {
            //품명, 단가는 필수 입력
            if (textEdit_product_name.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("품명을 입력하여 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (textEdit_product_price.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("단가를 입력하여 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //  입력한 자료를 모아서 등록해준다.
            setDlgObjectSaveData();

            // 저장한다.
            this.saveObject();
            // Reloading also clears all editors, so the form returns to a blank entry state after
            // each save.
            SearchData(); // 다시 검색하기
        }

        /// <summary>
        /// Update and delete skip the required field checks and act on m_product_id with the editor
        /// values as they stand.
        /// </summary>
        private void Button_menu_update_Click(object sender, EventArgs e)
        {
            setDlgObjectUpdateData();
            this.saveObject();
            SearchData(); // 다시 검색하기
        }

        private void Button_menu_delete_Click(object sender, EventArgs e)
        {
            // Delete fills the full update object, though only the ids are needed to identify the
            // product.
            setDlgObjectUpdateData();
            objectDelete();
            SearchData(); // 다시 검색하기
        }

        /// <summary>
        /// Closing always reports Cancel; changes are signalled through isUpdate instead.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Button_ProductGroup_Click(object sender, EventArgs e)
        {
            // The group dialog is modal, so the combos are refilled only after it closes, picking
            // up any group changes made there.
            FormDlgMenuGroup groupDlg = new FormDlgMenuGroup(this);
            groupDlg.ShowDialog();
            // Both combos are cleared first because initDlgControl only appends items; without
            // this each group would be listed again.
            combo_major.Properties.Items.Clear();
            combo_major_search.Properties.Items.Clear();
            initDlgControl();
            SearchData(); // 다시 검색하기
        }

        private void combo_major_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 in combo_major is the uncategorized item, so the minor list holds only its
            // own uncategorized entry.
            if (combo_major.SelectedIndex == 0)
            {
                combo_minor.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(combo_minor, "0", "<미분류>");
                combo_minor.SelectedIndex = 0;
            }
            else
            {
                combo_minor.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(combo_minor, "0", "<미분류>");

                // Minor categories are loaded only for a positive group id; for example group 7
                // lists "<미분류>" followed by the minor groups of 7, with index 0 selected.
                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major) != null)
                {
                    int product_group_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major));
                    // 만약 미분류(0) 이 아니면
                    if (0 < product_group_id)
                    {
                        // 돌면서 해당 소분류카테고리목록을 추가해준다.
                        List<ObjShopProductGroup> list = ObjShopProductGroup.loadShopProductGroupMinorList(product_group_id);
                        foreach (var item in list)
                        {
                            KnDevexpressFunc.ComboBoxAddItem(combo_minor, item.m_product_group_id.ToString(), item.m_product_group_name.ToString());
                        }
                    }
                }
                combo_minor.SelectedIndex = 0;
            }
        }

        private void combo_major_search_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 here is the "대분류" placeholder; the minor search combo then offers its own
            // placeholder and uncategorized item, and no reload is called directly.
            if (combo_major_search.SelectedIndex == 0)
            {
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(combo_minor_search, null, "소분류");
                KnDevexpressFunc.ComboBoxAddItem(combo_minor_search, "0", "<미분류>");
                combo_minor_search.SelectedIndex = 0;
            }
            else
            {
                //선택 상자을 기본으로 만들기
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(combo_minor_search, null, "소분류");

                //콤보박스 선택 상자가 기본입니다.
                KnDevexpressFunc.ComboBoxAddItem(combo_minor_search, "0", "<미분류>");

                // The null-key placeholder is handled in the branch above, so here the key is "0"
                // or a group id.
                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) != null)
                {
                    int product_group_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search));
                    // 만약 미분류(0) 이 아니면
                    if (0 < product_group_id)
                    {
                        // 돌면서 해당 소분류카테고리목록을 추가해준다.
                        List<ObjShopProductGroup> list = ObjShopProductGroup.loadShopProductGroupMinorList(product_group_id);
                        foreach (var item in list)
                        {
                            KnDevexpressFunc.ComboBoxAddItem(combo_minor_search, item.m_product_group_id.ToString(), item.m_product_group_name.ToString());
                        }
                    }

                }
                // Resetting the minor selection before the reload makes the search use the
                // placeholder instead of a minor id from the previous group.
                combo_minor_search.SelectedIndex = 0;
                SearchData(); // 다시 검색하기
            }
        }

        /// <summary>
        /// Any minor search change reloads the grid with the current filters.
        /// </summary>
        private void combo_minor_search_EditValueChanged(object sender, EventArgs e)
        {
            SearchData(); // 다시 검색하기
        }

        /// <summary>
        /// Each checkbox change reloads with the new product_type filter; unchecking both sends -1
        /// for both.
        /// </summary>
        private void checkEdit_basicmanu_CheckedChanged(object sender, EventArgs e)
        {
            SearchData(); // 다시 검색하기

        }

        private void checkEdit_sidemenu_CheckedChanged(object sender, EventArgs e)
        {
            SearchData(); // 다시 검색하기

        }

        /// <summary>
        /// Clears the option editors and loads the options of m_product_id; a failed connection or
        /// null result returns before binding, so the option grid keeps its previous rows.
        /// </summary>
        private void SearchOptionData()
        {
            textEdit_option_name.EditValue = "";
            textEdit_option_price.EditValue = "";
            textEdit_memo.EditValue = "";
            //  로딩 시작
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //데이터 가져오기
                DataTable dt = null;

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == false)
                    {
                        return;
                    }

                    //Parameter
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    // With no product focused yet this is 0.
                    conn.addParameter("product_id", m_product_id);
                    // 조회 수행
                    dt = conn.execDatatableProcedure("csp_ShopProductOption_ObjLoad");

                }
                //넘어온 결과값이 있으면
                if (dt == null)
                {
                    return;
                }
                //그리드 채우기!
                setGridViewOptionDataSource(dt);

            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                // 로딩 종료
                this.Cursor = Cursors.Default;
            }
        }

        /* 
    * public:: 그리드 헤더 + 데이터 셋
    */
        public void setGridViewOptionDataSource(DataTable dt)
        {
            // Binds the option table through the same extension method as the main grid.
            gridControl_option.SetDataSourceAllowNullAndReadOnly(dt);
        }


        /**
         * 그리드의 로우 클릭시 이벤트
         */
        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
        }

        /// <summary>
        /// The early return runs only when the handle is negative and the sender is not exactly
        /// GridView; any error is logged and the cell is drawn normally.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }
            try
            {
                if ("display_index" == e.Column.FieldName)
                {
                    // Row numbers are drawn from the row handle, so handle 0 shows "1" and
                    // numbering stays continuous after reloads.
                    e.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form MenuSetting 1", ex.Message));
            }
        }
        /**
         * 그리드의 로우 클릭시 이벤트
         */
        private void gridView_option_RowClick(object sender, RowClickEventArgs e)
        {
            // This early return follows the same rule as the draw handlers, with the focused
            // handle in place of the clicked one.
            if (gridView_option.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }
            /* 마우스 왼쪽 버튼 클릭 */

            if (1 == e.Clicks && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //그리드 옵션 제품명
                textEdit_option_name.EditValue = gridView_option.GetDataRow(e.RowHandle)["option_name"].ToString();
                //그리드 옵션 단가
                textEdit_option_price.EditValue = gridView_option.GetDataRow(e.RowHandle)["option_price"].ToString();
                //그리드 메모
                textEdit_memo.EditValue = gridView_option.GetDataRow(e.RowHandle)["memo"].ToString();
                //옵션키(수정, 삭제)
                m_product_option_id = KnUtil.parseInt32(gridView_option.GetDataRow(e.RowHandle)["product_Option_id"].ToString());
            }
        }

        /// <summary>
        /// Same numbering as the main grid: handle 2 shows "3".
        /// </summary>
        private void gridView_option_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }
            try
            {
                if ("display_index" == e.Column.FieldName)
                {
                    e.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form MenuSetting 2", ex.Message));
            }
        }

        /**
       * 다이얼로그 컨트롤에서 DB에서 추가하기 위한 ObjShopProductoption 객체 만들기
     
      */
        private void setDlgObjectOptionSaveData()
        {
            // Fills a new option: the option id stays at its reset value and the option belongs to
            // the last focused product.
            m_obj_ShopProductOption.initObj();

            //순서: 상품옵션키 = > 상품옵션명 =>옵션가격 =>메모

            // m_obj_ShopProductOption.m_product_option_id 는 초기화 값인 0으로 한다. 0이면 추가(DB Insert)
            m_obj_ShopProductOption.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProductOption.m_shop_product_id = m_product_id;

            m_obj_ShopProductOption.m_option_name = textEdit_option_name.EditValue.ToString();
            // An empty price editor has null text "0" by mask settings; the text is parsed as an
            // integer.
            m_obj_ShopProductOption.m_option_price = KnUtil.parseInt32(textEdit_option_price.EditValue.ToString());
            m_obj_ShopProductOption.m_memo = textEdit_memo.EditValue.ToString();
        }
        /**
        * 다이얼로그 컨트롤에서 DB에서 수정하기 위한 ObjShopProductOption 객체 만들기
      
       */
        private void setDlgObjectOptionUpdateData()
        {
            // Same fields as the insert version plus the selected option id, which is 0 when the
            // option grid has no focused row.
            m_obj_ShopProductOption.initObj();

            //순서: 상품옵션키 = > 상품옵션명 =>옵션가격 =>메모
            m_obj_ShopProductOption.m_product_option_id = m_product_option_id;
            m_obj_ShopProductOption.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProductOption.m_shop_product_id = m_product_id;

            m_obj_ShopProductOption.m_option_name = textEdit_option_name.EditValue.ToString();
            m_obj_ShopProductOption.m_option_price = KnUtil.parseInt32(textEdit_option_price.EditValue.ToString());
            m_obj_ShopProductOption.m_memo = textEdit_memo.EditValue.ToString();
        }
        private void objectOptionSave()
        {
            // Same result handling as saveObject, but isUpdate is not raised.
            ObjProcedureResult result = m_obj_ShopProductOption.saveToDB();
            if (0 >= result.ResultCode)
            {
                if (string.Empty != result.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void objectOptionDelete()
        {

            // The server message is shown as is on failure, even when empty.
            ObjProcedureResult result = m_obj_ShopProductOption.deleteToDB();
            if (0 >= result.ResultCode)
            {
                KnDevexpressFunc.showMessage(result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Option name and price are required before adding; the label beside the price editor
        /// notes that 0 means the base price.
        /// </summary>
        private void Button_option_save_Click(object sender, EventArgs e)
        {
            //옵션 명, 옵션가격이 필수 입력
            if (textEdit_option_name.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("옵션명을 입력하여 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (textEdit_option_price.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("옵션금액를 입력하여 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //  입력한 자료를 모아서 등록해준다.
            setDlgObjectOptionSaveData();

            // 저장한다.
            this.objectOptionSave();
            // Only the option grid is reloaded; the product grid and its focused row stay as they
            // are.
            SearchOptionData(); // 다시 검색하기
        }

        /// <summary>
        /// Update and delete use the current editors and m_product_option_id without the required
        /// field checks.
        /// </summary>
        private void Button_option_update_Click(object sender, EventArgs e)
        {
            setDlgObjectOptionUpdateData();
            this.objectOptionSave();
            SearchOptionData(); // 다시 검색하기
        }

        private void Button_option_delete_Click(object sender, EventArgs e)
        {

            setDlgObjectOptionUpdateData();
            objectOptionDelete();
            SearchOptionData(); // 다시 검색하기
        }



        private void Button_up_Click(object sender, EventArgs e)
        {

            // Focus moves to the grid so the focused row is visible after the reorder.
            gridView.GridControl.Focus();

            // 현재 로우 핸들
            int sel_rowHandle = gridView.FocusedRowHandle;
            // 맨 윗줄이면 위로 갈수 없다.
            if (0 >= sel_rowHandle)
            {
                return;
            }

            DataRow sel_row = gridView.GetDataRow(sel_rowHandle);
            DataRow next_row = gridView.GetDataRow(sel_rowHandle - 1);

            // The code treats DataTable column 11 as the view sequence and column 0 as the product
            // id; the swap is by position, so it depends on the order of columns the query
            // returns.
            object temp = sel_row[11];

            sel_row[11] = next_row[11];
            next_row[11] = temp;

            //DB에 넣기
            m_obj_ShopProduct.initObj();

            m_obj_ShopProduct.m_product_id = KnUtil.parseInt32(sel_row[0].ToString());
            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProduct.m_view_seq = KnUtil.parseInt32(sel_row[11].ToString());

            objectSeqChange();

            //DB에 넣기
            m_obj_ShopProduct.initObj();

            m_obj_ShopProduct.m_product_id = KnUtil.parseInt32(next_row[0].ToString());
            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProduct.m_view_seq = KnUtil.parseInt32(next_row[11].ToString());

            objectSeqChange();

            // The reload clears and rebinds the grid, so focus is set afterwards; with handle 3
            // selected, focus ends on handle 2.
            SearchData();

            gridView.FocusedRowHandle = sel_rowHandle - 1;
        }

        private void Button_down_Click(object sender, EventArgs e)
        {
            gridView.GridControl.Focus();

            // 현재 로우 핸들
            int sel_rowHandle = gridView.FocusedRowHandle;
            // 선택된 줄이 없거나 맨 아래줄이면 아래로 갈수 없다.
            if (sel_rowHandle < 0 || sel_rowHandle >= gridView.DataRowCount - 1)
            {
                return;
            }

            DataRow sel_row = gridView.GetDataRow(sel_rowHandle);
            DataRow next_row = gridView.GetDataRow(sel_rowHandle + 1);

            object temp = sel_row[11];

            sel_row[11] = next_row[11];
            next_row[11] = temp;

            //DB에 넣기
            m_obj_ShopProduct.initObj();

            m_obj_ShopProduct.m_product_id = KnUtil.parseInt32(sel_row[0].ToString());
            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProduct.m_view_seq = KnUtil.parseInt32(sel_row[11].ToString());

            objectSeqChange();

            //DB에 넣기
            m_obj_ShopProduct.initObj();

            m_obj_ShopProduct.m_product_id = KnUtil.parseInt32(next_row[0].ToString());
            m_obj_ShopProduct.m_shop_id = AppCore.Instance.LoginUserShopID;
            m_obj_ShopProduct.m_view_seq = KnUtil.parseInt32(next_row[11].ToString());

            objectSeqChange();

            // The new focus is set after the reload; handle 1 moves to handle 2.
            SearchData();

            gridView.FocusedRowHandle = sel_rowHandle + 1;

        }

        private void objectSeqChange()
        {
            // Writes only the view sequence of the prepared product; failures are shown and
            // isUpdate is still raised.
            ObjProcedureResult result = m_obj_ShopProduct.saveViewSeqToDB();
            if (0 >= result.ResultCode)
            {
                if (string.Empty != result.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            isUpdate = true;
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Blocks the column header menu; other grid menus still open.
            if (e.MenuType == GridMenuType.Column)
            {
                e.Allow = false;
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // When focus lands on a data row, its values fill the product editors and its id
            // becomes the target of later update, delete and option actions.
            DataRow dr = gridView.GetFocusedDataRow();

            if (dr != null)
            {
                //상품명
                textEdit_product_name.EditValue = dr["product_name"].ToString();
                //상품가격
                textEdit_product_price.EditValue = dr["product_price"].ToString();

                colorPickEdit_product_color.EditValue = dr["product_color"].ToString();
                //메모
                textEdit_product_memo.EditValue = dr["product_memo"].ToString();
                //상품대분류
                KnDevexpressFunc.ComboBoxSetSelectByKey(combo_major, dr["product_group_id"].ToString(), true);
                //상품소분류
                KnDevexpressFunc.ComboBoxSetSelectByKey(combo_minor, dr["product_parent_id"].ToString(), true);
                //사이드 메뉴사용여부
                if (dr["product_type"].ToString() == "1")
                {
                    checkEdit_Sidemanu.Checked = true;
                }
                else
                {
                    checkEdit_Sidemanu.Checked = false;
                }
                // Set last so the option query below runs for this row; with no focused row the
                // previous id is kept.
                m_product_id = KnUtil.parseInt32(dr["product_id"].ToString());
            }


            // Runs even when no row is focused, reloading options for whatever m_product_id holds.
            SearchOptionData();
        }

        private void gridView_option_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow dr = gridView_option.GetFocusedDataRow();

            if (dr != null)
            {
                // Mirrors gridView_option_RowClick, so keyboard navigation also loads the option
                // editors.
                textEdit_option_name.EditValue = dr["option_name"].ToString();
                textEdit_option_price.EditValue = dr["option_price"].ToString();
                textEdit_memo.EditValue = dr["memo"].ToString();
                m_product_option_id = KnUtil.parseInt32(dr["product_Option_id"].ToString());
            }
            else
            {
                // With no focused option row the id falls back to 0.
                m_product_option_id = 0;
            }
        }

        #region 버튼 오버/클릭 이벤트
        /// <summary>
        /// Each of these handlers replaces Button_ProductGroup's image with the matching resource
        /// bitmap.
        /// </summary>
        private void Button_ProductGroup_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.Bitmap buttonImage = null;
            buttonImage = Properties.Resources.menusetting_group_over;
            Button_ProductGroup.ImageOptions.Image = buttonImage;
        }

        private void Button_ProductGroup_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.Bitmap buttonImage = null;
            buttonImage = Properties.Resources.menusetting_group;
            Button_ProductGroup.ImageOptions.Image = buttonImage;
        }

        private void Button_ProductGroup_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Bitmap buttonImage = null;
            buttonImage = Properties.Resources.menusetting_group_click;
            Button_ProductGroup.ImageOptions.Image = buttonImage;
        }
        #endregion

        #region caption Mouse Event
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and sending a caption press to this window makes Windows
            // drag the borderless form while the left button is held.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion
    }
}
