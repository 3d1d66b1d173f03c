/*
 * Shows the shop's one-click delivery locations as buttons on a seven-column table layout, opens
 * an order dialog for a clicked button, and in edit mode lets the user drag, recolor, sort and
 * save the buttons. The constructor must call loadViewData, loadDatatableData and initViewData in
 * that order: fetch the rows, size the grid and build m_dt_table_position as a row-major list of
 * free cells, then place buttons. Each button carries a name-and-cost Tag and a row-index Name,
 * which clicking, sorting and saving rely on. A user close hides the form off-screen instead of
 * destroying it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using Lanlabex.Utility;
using DevExpress.XtraLayout.HitInfo;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// Borderless dialog whose buttons live inside the layout control lc. Its state is shared
    /// across handlers: the data table, the free-cell table, the selected item m_lci and the drag
    /// source m_item.
    /// </summary>
    public class FormDlgDeliveryOneclickOrderAdd : FormDlgBase
    {
        /// <summary>
        /// Used with ReleaseCapture in panel_caption_MouseDown so the borderless form can be
        /// dragged by its caption panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 0xA1 is the Win32 non-client left-button-down message. Sent with HT_CAPTION (2), it
        /// makes Windows treat the press as a press on the title bar and start moving the window.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Kind of notification passed to the owner's callback. Within this class only CHANGE_OBJ
        /// is sent, from layoutControlItem_Click.
        /// </summary>
        public enum CALLBACK_TYPE : int
        {
            CHANGE_OBJ = 0,
            MOVE_MAP_POS = 1,
            SEARCH_MAP = 2,
        }

        //메뉴 정렬
        public enum MENU_SORT_SEQ : int
        {
            /// <summary>
            /// The values are stored as string keys in combo_sort and read back by sortByCondition
            /// and initMenu. DEFALUT leaves the current order untouched.
            /// </summary>
            DEFALUT = 0,
            NAME = 1,
            NAME_DESC = 2,
            COST = 3,
            COST_DESC = 4,
        }

        /// <summary>
        /// Owner-supplied callback that receives a CALLBACK_TYPE and a key; for CHANGE_OBJ the key
        /// is the saved order id.
        /// </summary>
        public delegate void DlgOrderCallbackFunc(CALLBACK_TYPE _type, long _key);

        /// <summary>
        /// Each button item is appended here when it is placed, both by initViewData and by
        /// initViewNewData when a free cell was available.
        /// </summary>
        private List<LayoutControlItem> itemlist = new List<LayoutControlItem>();

        /// <summary>
        /// Set to false when formclose hides the form instead of closing it.
        /// </summary>
        public bool Is_Show;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared font for every location button text.
        /// </summary>
        System.Drawing.Font m_font = new System.Drawing.Font("굴림", 12);       //표시 폰트

        /// <summary>
        /// Index of the next entry in m_dt_table_position to hand to a button that has no stored
        /// cell. It is only ever increased, so every placement consumes a new entry.
        /// </summary>
        int location_cnt = 0;

        /// <summary>
        /// Rows from the server with locate_name, delivery_cost, table_x, table_y and table_color.
        /// A button's Name is a row index into this table, and initMenu replaces the table with a
        /// sorted copy.
        /// </summary>
        DataTable m_dt_oneclick_delivery_locate = new DataTable();      //간편접수 메뉴바인딩 테이블
        /// <summary>
        /// Reused holder for the clicked row, passed to the settings dialog.
        /// </summary>
        ObjOneclickDeliveryLocate m_obj_sel_one_click_locate = new ObjOneclickDeliveryLocate();             //간편 접수 항목 선정

        /// <summary>
        /// Currently selected button item. It gets a different skin while selected, and
        /// colorPickEdit_oneclick_color_EditValueChanged clears it after applying a color.
        /// </summary>
        public LayoutControlItem m_lci;
        /// <summary>
        /// Free grid cells as (table_x, table_y) rows in row-major order. Cells are removed when a
        /// positioned button claims them, and handed out in order through location_cnt.
        /// </summary>
        DataTable m_dt_table_position = null;                          //테이블 위치

        /// <summary>
        /// True while edit mode is on. button_edit_Click toggles it, and the FormClosing handler
        /// asks for confirmation while it is set.
        /// </summary>
        public bool m_edit_falg = false;

        public bool m_isDragging;
        /// <summary>
        /// Item under the pointer when a drag starts. lc_DragDrop swaps its cell with the cell of
        /// the drop target.
        /// </summary>
        public BaseLayoutItem m_item;

        DlgOrderCallbackFunc m_dlg_callback;

        /// <summary>
        /// Centers the dialog on _parent, then loads data, sizes the grid and builds the buttons
        /// before filling the sort combo.
        /// </summary>
        public FormDlgDeliveryOneclickOrderAdd(Form _parent, DlgOrderCallbackFunc _dlg_callback)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            setBaseFormBorderNone(_parent, null, FormDlgBase.DLG_TYPE.ONECLICK_ORDER);
            KnUtil.setDlgLocationParentCenter(_parent, this);

            m_dlg_callback = _dlg_callback;

            // Must precede loadDatatableData, which reads the fetched rows to decide how many grid
            // rows are needed.
            loadViewData();
            loadDatatableData();

            // Consumes m_dt_table_position, so it must run after loadDatatableData has built that
            // table.
            initViewData();

            // The empty-text DEFALUT entry means "no sorting". The other four keys map to the
            // MENU_SORT_SEQ cases in sortByCondition.
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.DEFALUT).ToString(), "");
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.NAME).ToString(), "이름오름차순");
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.NAME_DESC).ToString(), "이름내림차순");
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.COST).ToString(), "금액오름차순");
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.COST_DESC).ToString(), "금액내림차순");

            // Starting on DEFALUT means any sort triggered by this selection hits the default case
            // and leaves the initial layout as placed.
            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_sort, ((int)MENU_SORT_SEQ.DEFALUT).ToString(), true);
        }

        /// <summary>
        /// 간편접수  메뉴 목록 로드
        /// </summary>
        public void loadViewData()
        {
            // Empties the previous rows first, so a failed open or a failed query leaves an empty
            // table rather than stale buttons data.
            if (null != m_dt_oneclick_delivery_locate)
            {
                m_dt_oneclick_delivery_locate.Clear();
            }

            // Resets the selection holder before a new load.
            m_obj_sel_one_click_locate.initObj();

            int shop_id = AppCore.Instance.LoginUserShopID;

            // The finally block restores the cursor on every exit path, including the early return
            // when the connection does not open.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // If the connection cannot be opened, the method returns with the table
                    // already cleared.
                    if (!conn.openDB()) return;
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", shop_id);
                    // Replaces the field with a new table rather than filling the cleared one, so
                    // earlier references to the old table no longer see updates.
                    m_dt_oneclick_delivery_locate = conn.execDatatableProcedure("csp_ShopOneclickDeliveryLocate_List2");
                }
            }
            catch (Exception ex)
            {
                // The error is reported through AppCore, and the table keeps whatever it held
                // after the Clear above.
                AppCore.detectException(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 위치 Layout 초기화
        /// </summary>
        public void loadDatatableData()
        {
            // Sizes the grid so both stored coordinates and a plain row-by-row fill fit, then
            // lists every cell as free.
            if (null == m_dt_oneclick_delivery_locate) return;
            // Gets the largest stored table_y. Rows with no value yield null and are ignored by
            // Max. An empty table gives null, which becomes 0.
            int row_cnt = Convert.ToInt32(m_dt_oneclick_delivery_locate.AsEnumerable().Max(row => row["table_y"] as int?).GetValueOrDefault());
            // Gets the rows needed to fill the grid left to right using integer division. For
            // example, 30 locations over 7 columns gives 4.
            int one_cnt = m_dt_oneclick_delivery_locate.Rows.Count / layoutControlGroup1.OptionsTableLayoutGroup.ColumnCount;

            if (one_cnt > row_cnt)
            {
                row_cnt = one_cnt;
            }

            // When the needed row count reaches the current count, adds (row_cnt - RowCount + 1)
            // rows so index row_cnt becomes valid. For example, with 9 rows and a highest table_y
            // of 12, cnt is 3, the loop runs 4 times, and the grid ends with 13 rows (indices 0 to
            // 12).
            if (row_cnt >= layoutControlGroup1.OptionsTableLayoutGroup.RowCount)
            {
                int cnt = (row_cnt - layoutControlGroup1.OptionsTableLayoutGroup.RowCount);
                int row_count = 0;
                for (int i = 0; i <= cnt; i++)
                {
                    // Read before Add, so this is the index of the row about to be appended.
                    row_count = layoutControlGroup1.OptionsTableLayoutGroup.RowCount;
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Add(new RowDefinition());
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[row_count].SizeType = System.Windows.Forms.SizeType.Absolute;
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[row_count].Height = 60;
                }
            }

            DataRow dr = null;
            // Replaces any earlier free-cell list. All cells, including ones that positioned
            // buttons will use, start out free, and initViewData removes the occupied ones.
            m_dt_table_position = new DataTable();       // 데이터 바인드하지 않는 컨트롤 위치잡을 테이블

            m_dt_table_position.Columns.Add(new DataColumn("table_x", typeof(Int32)));
            m_dt_table_position.Columns.Add(new DataColumn("table_y", typeof(Int32)));

            // Walks rows outer and columns inner, so free cells are later handed out left to
            // right, then top to bottom. A 7x9 grid yields 63 entries starting (0,0), (1,0),
            // (2,0).
            for (int i = 0; i < layoutControlGroup1.OptionsTableLayoutGroup.RowCount; i++)
            {
                for (int j = 0; j < layoutControlGroup1.OptionsTableLayoutGroup.ColumnCount; j++)
                {
                    dr = m_dt_table_position.NewRow();
                    // The order {column, row} matches the table_x, table_y column order added
                    // above.
                    dr.ItemArray = new object[] { j, i };
                    m_dt_table_position.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Layout 데이터바인드 추가
        /// </summary>
        public void loadDatatableAddBind()
        {
            // Grows the grid by the same rule as loadDatatableData, but keeps the existing
            // free-cell table and only appends the cells of the rows it adds.
            if (null == m_dt_oneclick_delivery_locate) return;
            int row_cnt = Convert.ToInt32(m_dt_oneclick_delivery_locate.AsEnumerable().Max(row => row["table_y"] as int?).GetValueOrDefault());
            int one_cnt = m_dt_oneclick_delivery_locate.Rows.Count / layoutControlGroup1.OptionsTableLayoutGroup.ColumnCount;

            if (one_cnt > row_cnt)
            {
                row_cnt = one_cnt;
            }

            if (row_cnt >= layoutControlGroup1.OptionsTableLayoutGroup.RowCount)
            {
                DataRow dr = null;
                int cnt = (row_cnt - layoutControlGroup1.OptionsTableLayoutGroup.RowCount);
                int row_count = 0;
                // Fixed at the seven columns defined in InitializeComponent, so the appended cells
                // match the grid width.
                int colum_count = 7;
                for (int i = 0; i <= cnt; i++)
                {
                    row_count = layoutControlGroup1.OptionsTableLayoutGroup.RowCount;
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Add(new RowDefinition());
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[row_count].SizeType = System.Windows.Forms.SizeType.Absolute;
                    layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[row_count].Height = 60;

                    for (int k = 0; k < colum_count; k++)
                    {
                        dr = m_dt_table_position.NewRow();
                        // Each new row contributes cells (0,row) through (6,row) to the end of the
                        // free list.
                        dr.ItemArray = new object[] { k, row_count };
                        m_dt_table_position.Rows.Add(dr);
                    }
                }
            }
        }

        /// <summary>
        /// 컨트롤 바인드 및 레이아웃 초기화 데이터 생성
        /// </summary>
        public void initViewData()
        {

            // Removes existing items so buttons are rebuilt from the data. The
            // BeginUpdate/EndUpdate pair batches the layout work into one pass.
            lc.Clear();
            lc.BeginUpdate();

            if (null != m_dt_oneclick_delivery_locate)
            {
                // First pass covers rows with a stored cell. They go first so their cells leave
                // the free list before the second pass hands out free cells.
                for (int i = 0; i < m_dt_oneclick_delivery_locate.Rows.Count; i++)
                {
                    if (m_dt_oneclick_delivery_locate.Rows[i]["table_x"] != DBNull.Value || m_dt_oneclick_delivery_locate.Rows[i]["table_y"] != DBNull.Value)
                    {

                        LayoutControlItem m_layoutControlItem3 = new LayoutControlItem();       // 관련 컨트롤들을 추가할 LayoutControlItem 객체를 선언한다.
                        layoutControlGroup1.AddItem(m_layoutControlItem3);        // LayoutControlItem 객체를 LayoutGroup 에 추가한다.
                        Control btn = new SimpleButton();
                        // The Tag is the key used to find this button again in initViewchangeData,
                        // initViewNewData and initMenu. It is also where button_edit_Click
                        // recovers the full name and cost.
                        btn.Tag = getTagFormat(m_dt_oneclick_delivery_locate.Rows[i]);

                        string locate_name = "";
                        // The displayed name is capped at 14 characters; the full name stays in
                        // the Tag.
                        if (m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Length > 14)
                        {
                            locate_name = m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Substring(0, 14);
                        }
                        else
                        {
                            locate_name = m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString();
                        }

                        // The text is split into two 7-character lines plus a cost line. For
                        // example, a 10-character name gives its first 7 characters, a line break,
                        // the last 3, a line break, then a backslash and the cost. Names of 7
                        // characters or fewer get an empty middle line.
                        if (m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Length > 7)
                            btn.Text = locate_name.Substring(0, 7) + "\r\n" + locate_name.Substring(7, locate_name.Length - 7) + "\r\n" + "\\" + m_dt_oneclick_delivery_locate.Rows[i]["delivery_cost"].ToString();
                        else
                            btn.Text = locate_name + "\r\n" + "\r\n" + "\\" + m_dt_oneclick_delivery_locate.Rows[i]["delivery_cost"].ToString();
                        btn.Font = m_font;
                        btn.TabStop = false;
                        btn.AllowDrop = true;
                        m_layoutControlItem3.Control = btn;

                        // The Name holds the row index i. layoutControlItem_Click parses it back
                        // to find the row this button stands for.
                        m_layoutControlItem3.Control.Name = i.ToString();
                        m_layoutControlItem3.Name = locate_name;
                        // table_color holds an ARGB integer, which button_edit_Click writes back
                        // with ToArgb.
                        m_layoutControlItem3.Control.ForeColor = Color.FromArgb(KnUtil.parseInt32(m_dt_oneclick_delivery_locate.Rows[i]["table_color"].ToString()));
                        m_layoutControlItem3.TextVisible = false;

                        m_layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = KnUtil.parseInt32(m_dt_oneclick_delivery_locate.Rows[i]["table_x"].ToString());
                        m_layoutControlItem3.OptionsTableLayoutItem.RowIndex = KnUtil.parseInt32(m_dt_oneclick_delivery_locate.Rows[i]["table_y"].ToString());

                        itemlist.Add(m_layoutControlItem3);

                        // Finds the cell this button now occupies so it can be removed from the
                        // free list. A cell outside the grid matches nothing, and nothing is
                        // removed.
                        DataRow[] row = m_dt_table_position.Select("table_x=" + m_layoutControlItem3.OptionsTableLayoutItem.ColumnIndex + "AND table_y = " + m_layoutControlItem3.OptionsTableLayoutItem.RowIndex);


                        if (0 != row.Length)
                        {
                            m_dt_table_position.Rows.Remove(row[0]);
                        }

                        //버튼들 사이즈 고정
                        m_layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                        // Keeps every button at least 125 by 60, matching the 60-pixel rows added
                        // by code.
                        Size m_item_min_size = new Size(125, 60);
                        m_layoutControlItem3.MinSize = m_item_min_size;
                        m_layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                        m_layoutControlItem3.Control.Click += new EventHandler(layoutControlItem_Click);

                    }
                }
            }

            #region 데이터 바인드

            if (null != m_dt_oneclick_delivery_locate)
            {
                for (int i = 0; i < m_dt_oneclick_delivery_locate.Rows.Count; i++)
                {
                    // Second pass covers rows with neither coordinate set. They take free cells in
                    // row-major order, skipping cells claimed in the first pass.
                    if (m_dt_oneclick_delivery_locate.Rows[i]["table_x"] == DBNull.Value && m_dt_oneclick_delivery_locate.Rows[i]["table_y"] == DBNull.Value)
                    {
                        LayoutControlItem m_layoutControlItem3 = new LayoutControlItem();       // 관련 컨트롤들을 추가할 LayoutControlItem 객체를 선언한다.
                        layoutControlGroup1.AddItem(m_layoutControlItem3);        // LayoutControlItem 객체를 LayoutGroup 에 추가한다.
                        Control btn = new SimpleButton();
                        btn.Tag = getTagFormat(m_dt_oneclick_delivery_locate.Rows[i]);

                        string locate_name = "";
                        if (m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Length > 14)
                        {
                            locate_name = m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Substring(0, 14);
                        }
                        else
                        {
                            locate_name = m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString();
                        }

                        if (m_dt_oneclick_delivery_locate.Rows[i]["locate_name"].ToString().Length > 7)
                            btn.Text = locate_name.Substring(0, 7) + "\r\n" + locate_name.Substring(7, locate_name.Length - 7) + "\r\n" + "\\" + m_dt_oneclick_delivery_locate.Rows[i]["delivery_cost"].ToString();
                        else
                            btn.Text = locate_name + "\r\n" + "\r\n" + "\\" + m_dt_oneclick_delivery_locate.Rows[i]["delivery_cost"].ToString();
                        btn.Font = m_font;

                        btn.TabStop = false;
                        btn.AllowDrop = true;
                        m_layoutControlItem3.Control = btn;

                        m_layoutControlItem3.Control.Name = i.ToString();
                        m_layoutControlItem3.Name = locate_name;
                        m_layoutControlItem3.Control.ForeColor = Color.FromArgb(KnUtil.parseInt32(m_dt_oneclick_delivery_locate.Rows[i]["table_color"].ToString()));
                        m_layoutControlItem3.TextVisible = false;

                        // Takes the next free cell. For example, if the first pass claimed (0,0)
                        // and (2,0), the first unpositioned button lands on (1,0) and the next on
                        // (3,0).
                        m_layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = KnUtil.parseInt32(m_dt_table_position.Rows[location_cnt]["table_x"].ToString());
                        m_layoutControlItem3.OptionsTableLayoutItem.RowIndex = KnUtil.parseInt32(m_dt_table_position.Rows[location_cnt]["table_y"].ToString());

                        itemlist.Add(m_layoutControlItem3);

                        // Advances past the cell just used, so the next unpositioned button gets
                        // the following free cell.
                        location_cnt++;

                        //버튼들 사이즈 고정
                        m_layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                        Size m_item_min_size = new Size(125, 60);
                        m_layoutControlItem3.MinSize = m_item_min_size;
                        m_layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
                        m_layoutControlItem3.Control.Click += new EventHandler(layoutControlItem_Click);
                    }
                }
            }

            #endregion

            lc.EndUpdate();
        }

        

        /// <summary>
        /// 레이아웃안 컨트롤 재귀호출
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        IEnumerable<Control> GetControlHierarchy(Control root)
        {
            // Visits controls breadth-first, yielding root first, then its children, then their
            // children. The iterator is lazy, so callers that change the tree take a ToList
            // snapshot first.
            var queue = new Queue<Control>();
            queue.Enqueue(root);
            do
            {
                var control = queue.Dequeue();
                yield return control;
                foreach (var child in control.Controls.OfType<Control>())
                    queue.Enqueue(child);
            }
            while (queue.Count > 0);
        }

        /// <summary>
        /// 레이아웃 버튼 변경
        /// </summary>
        /// <param name="dt_old"></param>
        /// <param name="dt_new"></param>
        public void initViewchangeData(DataRow dt_old, DataRow dt_new)
        {
            // The snapshot lets the loop change Tags and Texts while walking the tree.
            foreach (var ctrl in GetControlHierarchy(lc).ToList())
            {
                // Every button whose Tag matches the old row's name and cost is updated. Its
                // position and color stay the same.
                if (ctrl is SimpleButton && ctrl.Tag.ToString().Equals(getTagFormat(dt_old)))
                {
                    // The Tag is rewritten first, so a later search by the new row's values finds
                    // this button.
                    ctrl.Tag = getTagFormat(dt_new);
                    string locate_name = "";
                    if (dt_new["locate_name"].ToString().Length > 14)
                    {
                        locate_name = dt_new["locate_name"].ToString().Substring(0, 14);
                    }
                    else
                    {
                        locate_name = dt_new["locate_name"].ToString().ToString();
                    }

                    if (dt_new["locate_name"].ToString().Length > 7)
                        ctrl.Text = locate_name.Substring(0, 7) + "\r\n" + locate_name.Substring(7, locate_name.Length - 7) + "\r\n" + "\\" + dt_new["delivery_cost"].ToString();
                    else
                        ctrl.Text = locate_name + "\r\n" + "\r\n" + "\\" + dt_new["delivery_cost"].ToString();
                }
            }
        }

        private void ProcessLayoutControlItem(LayoutControlItem item)
        {
        }

        /// <summary>
        /// 컨트롤 바인드 및 레이아웃 초기화 데이터 생성
        /// </summary>
        public void initViewNewData(DataTable dt)
        {
            // For each row in dt, an existing button with the same name and cost is removed and
            // its cell returned to the free list. Otherwise a new button is created on the next
            // free cell. A null dt does nothing.
            if (null != dt)
            {
                lc.BeginUpdate();
                bool Is_Add = false;

                // Snapshot of the control tree taken before items are disposed inside the loop.
                var layoutControlEditors = GetControlHierarchy(lc).ToList();

                DataRow dr = null;

                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    Is_Add = false;

                    foreach (var item in lc.Items)
                    {
                        if (item is DevExpress.XtraLayout.LayoutControlItem && ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Tag.ToString().Equals(getTagFormat(dt.Rows[i])))
                        {
                            #region 기존 버튼
                            // Looks up this button's cell in the free list so it appears there
                            // exactly once after the re-add below.
                            DataRow[] row = m_dt_table_position.Select("table_x=" + ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.ColumnIndex
                                                                                                + "AND table_y = " + ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.RowIndex);

                            if (0 != row.Length && m_dt_table_position.Rows.Count > 0)
                            {
                                m_dt_table_position.Rows.Remove(row[0]);
                            }

                            // The freed cell goes to the end of the free list, behind the cells
                            // location_cnt has not yet reached.
                            dr = m_dt_table_position.NewRow();
                            dr.ItemArray = new object[] { ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.ColumnIndex, ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.RowIndex };
                            m_dt_table_position.Rows.Add(dr);

                            ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Dispose();
                            ((DevExpress.XtraLayout.LayoutControlItem)item).Dispose();

                            Is_Add = true;

                            break;
                            #endregion
                        }
                    }

                    if (!Is_Add)
                    {
                        LayoutControlItem m_layoutControlItem3 = new LayoutControlItem();       // 관련 컨트롤들을 추가할 LayoutControlItem 객체를 선언한다.
                        layoutControlGroup1.AddItem(m_layoutControlItem3);        // LayoutControlItem 객체를 LayoutGroup 에 추가한다.
                        // Used as the new button's Name. Because it is at least the current row
                        // count plus one, the bound check in layoutControlItem_Click does not pass
                        // for these buttons while m_dt_oneclick_delivery_locate keeps its size.
                        int cnt = m_dt_oneclick_delivery_locate.Rows.Count + i + 1;     //기존 Count

                        Control btn = new SimpleButton();
                        btn.Tag = getTagFormat(dt.Rows[i]);

                        string locate_name = "";
                        if (dt.Rows[i]["locate_name"].ToString().Length > 14)
                        {
                            locate_name = dt.Rows[i]["locate_name"].ToString().Substring(0, 14);
                        }
                        else
                        {
                            locate_name = dt.Rows[i]["locate_name"].ToString();
                        }

                        if (dt.Rows[i]["locate_name"].ToString().Length > 7)
                            btn.Text = locate_name.Substring(0, 7) + "\r\n" + locate_name.Substring(7, locate_name.Length - 7) + "\r\n" + "\\" + dt.Rows[i]["delivery_cost"].ToString();
                        else
                            btn.Text = locate_name + "\r\n" + "\r\n" + "\\" + dt.Rows[i]["delivery_cost"].ToString();
                        btn.AllowDrop = true;
                        btn.Font = m_font;
                        btn.TabStop = false;
                        m_layoutControlItem3.Control = btn;

                        m_layoutControlItem3.Control.Name = cnt.ToString();
                        m_layoutControlItem3.Name = locate_name;
                        m_layoutControlItem3.Control.ForeColor = Color.FromArgb(KnUtil.parseInt32(dt.Rows[i]["table_color"].ToString()));
                        m_layoutControlItem3.TextVisible = false;
                        m_layoutControlItem3.Control.Click += new EventHandler(layoutControlItem_Click);

                        // With no free cells left, the button keeps the default table position and
                        // is not added to itemlist or counted in location_cnt.
                        if (m_dt_table_position.Rows.Count > 0)
                        {
                            m_layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = KnUtil.parseInt32(m_dt_table_position.Rows[location_cnt]["table_x"].ToString());
                            m_layoutControlItem3.OptionsTableLayoutItem.RowIndex = KnUtil.parseInt32(m_dt_table_position.Rows[location_cnt]["table_y"].ToString());
                            itemlist.Add(m_layoutControlItem3);
                            location_cnt++;
                        }

                        //버튼들 사이즈 고정
                        m_layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                        Size m_item_min_size = new Size(125, 60);
                        m_layoutControlItem3.MinSize = m_item_min_size;
                        m_layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                        m_layoutControlItem3.Control.Click += new EventHandler(layoutControlItem_Click);
                    }
                }
                lc.EndUpdate();
                // Forces a repaint after the batched update.
                lc.Refresh();
            }
        }

        /// <summary>
        /// 간편접수 항목 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void layoutControlItem_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog for the clicked location. If it returns OK, reports the
            // saved order id to the owner and closes this dialog.
            if (null == m_dt_oneclick_delivery_locate) return;

            // The sender's Name is the row index set when the button was built or renamed in
            // initMenu.
            int sel_idx = Convert.ToInt32(((Control)sender).Name);

            // Indices at or beyond the row count are ignored, so the click does nothing.
            if (sel_idx < m_dt_oneclick_delivery_locate.Rows.Count)
            {
                m_obj_sel_one_click_locate.initObj();
                m_obj_sel_one_click_locate.setObj(m_dt_oneclick_delivery_locate.Rows[sel_idx]);
                FormDlgDeliveryOneclickOrderSetting dlg = new FormDlgDeliveryOneclickOrderSetting(this, m_obj_sel_one_click_locate);

                // The settings dialog is modal, so this method waits here until it closes.
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // The owner is told about the new order before this form closes.
                    if (null != m_dlg_callback) m_dlg_callback(CALLBACK_TYPE.CHANGE_OBJ, dlg.m_saved_new_order_id);
                    DialogResult = DialogResult.OK;
                    // Close raises FormClosing, where formclose decides whether the form is hidden
                    // or actually closed.
                    this.Close();
                }
            }
        }

        #region 디자인 함수

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 닫기버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Sets a Cancel result and goes through the same FormClosing path as any other close.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture lets the window manager take over the drag started
                // by the message below.
                ReleaseCapture();
                // Posing as a caption press makes Windows move the borderless form while the
                // button is held.
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        #region DragDrop 이벤트
        private void lc_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            // The sender is the layout control. This local shadows the field of the same name.
            LayoutControl lc = sender as LayoutControl;
            // Drag events report screen coordinates, so they are converted before hit testing.
            Point pt = lc.PointToClient(new Point(e.X, e.Y));
            // Swaps the cell of the dragged item (m_item) with the cell under the drop point.
            BaseLayoutItemHitInfo ht = lc.CalcHitInfo(pt);

            //이포트가 널이 아닐경우( 비어 있지않을경우)
            if (ht.Item != null)
            {
                BaseLayoutItem droppedItem = ht.Item;
                int droppedIndex = 0;
                int middleIndex = 0;
                int targerIndex = 0;
                int targetIndexRow = 0;

                //드랍된 타입의 이름이 레이아웃콘트롤 아이탬이 아닐 경우
                if (droppedItem.TypeName != "LayoutControlItem")
                {
                    droppedIndex = ((LayoutGroupHitInfo)ht).columnIndex;
                    middleIndex = ((LayoutGroupHitInfo)ht).rowIndex;
                    targerIndex = this.m_item.OptionsTableLayoutItem.ColumnIndex;
                    targetIndexRow = this.m_item.OptionsTableLayoutItem.RowIndex;
                }
                else
                {
                    droppedIndex = droppedItem.OptionsTableLayoutItem.ColumnIndex;
                    middleIndex = droppedItem.OptionsTableLayoutItem.RowIndex;
                    targerIndex = this.m_item.OptionsTableLayoutItem.ColumnIndex;
                    targetIndexRow = this.m_item.OptionsTableLayoutItem.RowIndex;
                }

                //다시 대입을 해준다.
                droppedItem.OptionsTableLayoutItem.ColumnIndex = targerIndex;
                droppedItem.OptionsTableLayoutItem.RowIndex = targetIndexRow;

                this.m_item.OptionsTableLayoutItem.ColumnIndex = droppedIndex;
                this.m_item.OptionsTableLayoutItem.RowIndex = middleIndex;
            }
        }

        private void lc_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Accepts a move anywhere over the control so DragDrop fires wherever the user
            // releases.
            e.Effect = DragDropEffects.Move;
        }

        private void lc_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
            // Replaces the default drag cursors with a hand for the whole drag.
            e.UseDefaultCursors = false;
            Cursor.Current = Cursors.Hand;
        }
        private void lc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BaseLayoutItemHitInfo hf = (sender as LayoutControl).CalcHitInfo(e.Location);
            if (hf.Item != null)
            {
                BaseLayoutItem droppedItem = hf.Item;
                this.m_item = hf.Item;

                if ((this.m_item.TypeName) != "LayoutControlItem")
                {
                    this.m_item.OptionsTableLayoutItem.ColumnIndex = ((LayoutGroupHitInfo)hf).columnIndex;
                    this.m_item.OptionsTableLayoutItem.RowIndex = ((LayoutGroupHitInfo)hf).rowIndex;
                }
            }
        }

        private void lc_ItemDragging(object sender, ItemDraggingEventArgs e)
        {
            LayoutControl lc = sender as LayoutControl;
            // Hit info from the layout's own drag controller identifies the item being dragged.
            BaseLayoutItemHitInfo hf = e.DragController.HitInfo;
            if (hf.Item != null)
            {
                var target2 = hf.Item;
                // Remembered so lc_DragDrop knows which item's cell to swap.
                this.m_item = hf.Item;

                if ((this.m_item.TypeName) != "LayoutControlItem")
                {
                    this.m_item.OptionsTableLayoutItem.ColumnIndex = ((LayoutGroupHitInfo)hf).columnIndex;
                    this.m_item.OptionsTableLayoutItem.RowIndex = ((LayoutGroupHitInfo)hf).rowIndex;
                }

                // Starts a standard move drag. DragOver, GiveFeedback and DragDrop on lc handle
                // the rest.
                lc.DoDragDrop(hf.Item, DragDropEffects.Move);
            }
        }
        #endregion

        /// <summary>
        /// 그룹 펼칠때 그룹 쪽 글씨, 제목 위치 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lc_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            if (e.Group.TextLocation == DevExpress.Utils.Locations.Left || e.Group.TextLocation == DevExpress.Utils.Locations.Default)
            {
                e.Group.TextLocation = DevExpress.Utils.Locations.Top;
            }
            else
            {
                e.Group.TextLocation = DevExpress.Utils.Locations.Default;
            }
        }

        /// <summary>
        /// 간편접수 테이블 스키마 생성
        /// </summary>
        /// <returns></returns>
        public DataTable getTableDataSource()
        {
            // Creates an empty table with the column layout defined by
            // ObjOneclickDeliveryLocate.makeTableSchema.
            DataTable dt = new DataTable();

            if (null != dt)
            {
                ObjOneclickDeliveryLocate.makeTableSchema(ref dt);
            }
            return dt;
        }

        /// <summary>
        /// 편집 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_edit_Click(object sender, EventArgs e)
        {
            // Toggles edit mode. Entering shows the edit tools and lets items be moved. Leaving
            // hides them, replaces the server's list and saves every button with its current cell
            // and color.
            lc.AllowCustomization = false;      //움직임 없앰

            // Entering edit mode reveals the sort, color and row controls, which stay hidden
            // otherwise.
            if (false == m_edit_falg)
            {
                m_edit_falg = true;

                button_edit.Text = "저장";
                combo_sort.Visible = true;
                label_sort.Visible = true;
                colorPickEdit_oneclick_color.Visible = true;
                label_color.Visible = true;
                simpleButton_row_add.Visible = true;
                simpleButton_row_delete.Visible = true;
                ((ILayoutControl)lc).EnableCustomizationMode = true;      //움직임 가능
            }
            else
            {
                m_edit_falg = false;
                button_edit.Text = "편집";
                combo_sort.Visible = false;
                label_sort.Visible = false;
                colorPickEdit_oneclick_color.Visible = false;
                label_color.Visible = false;
                simpleButton_row_add.Visible = false;
                simpleButton_row_delete.Visible = false;
                // Gives the selected button back its normal skin so the highlight is not kept
                // after editing.
                if (null != m_lci)
                {
                    ((SimpleButton)m_lci.Control).LookAndFeel.SetSkinStyle("The Bezier");
                }

                // With no items, the method warns and returns before the server list is cleared
                // and before customization mode is switched off below.
                if (0 >= layoutControlGroup1.Items.Count)
                {
                    KnDevexpressFunc.showMessage("간편찾기 내역이 존재하지 않습니다.", System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }


                //정보 삭제
                using (var conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.execNoneProcedure("csp_ShopOneclickDeliveryLocate_ClearList");
                    }
                }

                //하나씩 DB 에 저장
                for (int i = 0; i < layoutControlGroup1.Items.Count; i++)
                {
                    if (null != layoutControlGroup1.Items[i])
                    {
                        ObjOneclickDeliveryLocate obj_one_click = new ObjOneclickDeliveryLocate();
                        obj_one_click.initObj();

                        LayoutControlItem litem = layoutControlGroup1.Items[i] as LayoutControlItem;

                        if (null != litem)
                        {

                            string out_locate_name = "";
                            string out_delivery_cost = "";

                            // Name and cost come from the Tag, not the button text, because the
                            // text is truncated to 14 characters and broken into lines.
                            setTagLocateNameAndCost(litem.Control.Tag.ToString(), ref out_locate_name, ref out_delivery_cost);


                            obj_one_click.m_locate_name = out_locate_name;
                            obj_one_click.m_delivery_cost = KnUtil.parseInt32(out_delivery_cost);
                            obj_one_click.m_table_x = layoutControlGroup1.Items[i].OptionsTableLayoutItem.ColumnIndex;
                            obj_one_click.m_table_y = layoutControlGroup1.Items[i].OptionsTableLayoutItem.RowIndex;
                            // The color is stored as an ARGB integer, the same form initViewData
                            // reads from table_color.
                            obj_one_click.m_table_color = litem.Control.ForeColor.ToArgb();

                            // Each button is saved with its own call. One that fails does not undo
                            // the earlier saves or the clear above.
                            obj_one_click.saveToDB();
                        }
                    }
                }

                ((ILayoutControl)lc).EnableCustomizationMode = false;      //움직임 없앰
            }
        }

        private void button_sort_Click(object sender, EventArgs e)
        {
            m_dt_table_position = new DataTable();
            loadDatatableData();

        }

        private void combo_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-sorts the buttons whenever the sort selection changes.
            sortByCondition();
        }

        /// <summary>
        /// 조건 별 정렬
        /// </summary>
        private void sortByCondition()
        {
            if (null == m_dt_oneclick_delivery_locate) return;
            // Sorting goes through the table's DefaultView, and ToTable produces a sorted copy
            // that initMenu takes over.
            DataView view = m_dt_oneclick_delivery_locate.DefaultView;

            // The combo key is the MENU_SORT_SEQ value as a string. DEFALUT and any unknown key
            // leave the buttons unchanged.
            int sel = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_sort));

            switch (sel)
            {
                case ((int)MENU_SORT_SEQ.NAME):
                    view.Sort = "locate_name ASC";
                    initMenu(view.ToTable());
                    break;
                case ((int)MENU_SORT_SEQ.NAME_DESC):
                    view.Sort = "locate_name DESC";
                    initMenu(view.ToTable());
                    break;
                case ((int)MENU_SORT_SEQ.COST):
                    view.Sort = "delivery_cost ASC";
                    initMenu(view.ToTable());
                    break;
                case ((int)MENU_SORT_SEQ.COST_DESC):
                    view.Sort = "delivery_cost DESC";
                    initMenu(view.ToTable());
                    break;
                case ((int)MENU_SORT_SEQ.DEFALUT):
                default:
                    break;
            }

            return;
        }


        /// <summary>
        /// 정렬된 순서로 버튼 재배치
        /// </summary>
        /// <param name="_dt"></param>
        public void initMenu(DataTable _dt)
        {
            if (null == _dt) return;
            // Adopting the sorted copy keeps the row indices written into button Names below in
            // line with the table the click handler reads.
            m_dt_oneclick_delivery_locate = _dt;
            DataView view = m_dt_oneclick_delivery_locate.DefaultView;
            // Sorts again by the current combo key. sort_table stays null for DEFALUT, and
            // sortByCondition does not call this method in that case.
            int sel = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_sort));

            DataTable sort_table = null;
            switch (sel)
            {
                case ((int)MENU_SORT_SEQ.NAME):
                    view.Sort = "locate_name ASC";
                    sort_table = view.ToTable();
                    break;
                case ((int)MENU_SORT_SEQ.NAME_DESC):
                    view.Sort = "locate_name DESC";
                    sort_table = view.ToTable();
                    break;
                case ((int)MENU_SORT_SEQ.COST):
                    view.Sort = "delivery_cost ASC";
                    sort_table = view.ToTable();
                    break;
                case ((int)MENU_SORT_SEQ.COST_DESC):
                    view.Sort = "delivery_cost DESC";
                    sort_table = view.ToTable();
                    break;
                case ((int)MENU_SORT_SEQ.DEFALUT):
                default:
                    break;
            }

            int row_cnt = 0;                    //최대 줄수
            int col_cnt = 7;                    //최대 열수
            int col = 0;                        //지금 열수
            int rowCol = 0;                     //idx
            string locate_name = "";

            lc.BeginUpdate();

            // Records each button's current color by Tag so a color picked by hand follows its
            // location to the new cell.
            Dictionary<string, Color> tag_colors = new Dictionary<string, Color>();
            foreach (var item in lc.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlItem && null != ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Tag)
                {
                    tag_colors[((DevExpress.XtraLayout.LayoutControlItem)item).Control.Tag.ToString()] = ((DevExpress.XtraLayout.LayoutControlItem)item).Control.ForeColor;
                }
            }

            // Repositions existing items in lc.Items order into cells filled row by row across
            // seven columns, then gives each one the content of the next sorted row.
            foreach (var item in lc.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlItem)
                {
                    ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.ColumnIndex = col;
                    ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.RowIndex = row_cnt;

                    // Items beyond the number of sorted rows still get a cell but keep their old
                    // Tag, text and Name.
                    if (rowCol < sort_table.Rows.Count)
                    {
                        ObjOneclickDeliveryLocate obj_oneclick = new ObjOneclickDeliveryLocate();
                        obj_oneclick.setObj(sort_table.Rows[rowCol]);

                        string new_tag = getTagFormat(sort_table.Rows[rowCol]);
                        ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Tag = new_tag;
                        // A location shown before keeps its on-screen color. Otherwise its stored
                        // table_color is used.
                        if (tag_colors.ContainsKey(new_tag))
                            ((DevExpress.XtraLayout.LayoutControlItem)item).Control.ForeColor = tag_colors[new_tag];
                        else
                            ((DevExpress.XtraLayout.LayoutControlItem)item).Control.ForeColor = Color.FromArgb(KnUtil.parseInt32(sort_table.Rows[rowCol]["table_color"].ToString()));

                        locate_name = "";
                        if (obj_oneclick.m_locate_name.Length > 14)
                        {
                            locate_name = obj_oneclick.m_locate_name.Substring(0, 14);
                        }
                        else
                        {
                            locate_name = obj_oneclick.m_locate_name.ToString();
                        }

                        if (obj_oneclick.m_locate_name.Length > 7)
                        {
                            ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Text = locate_name.Substring(0, 7) + "\r\n" + locate_name.Substring(7, locate_name.Length - 7) + "\r\n" + "\\" + obj_oneclick.m_delivery_cost.ToString();
                        }
                        else
                        {
                            ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Text = locate_name + "\r\n" + "\r\n" + "\\" + obj_oneclick.m_delivery_cost.ToString();
                        }
                        ((DevExpress.XtraLayout.LayoutControlItem)item).Control.Name = rowCol.ToString();
                        ((DevExpress.XtraLayout.LayoutControlItem)item).TextVisible = false;
                    }

                    rowCol++;

                    // Wraps after column 6. For example, rowCol 6 sits at (6,0), rowCol 7 at (0,1)
                    // and rowCol 8 at (1,1).
                    if (col >= col_cnt - 1)
                    {
                        col = 0;
                        row_cnt++;
                    }
                    else
                    {
                        col++;
                    }
                }
            }

            lc.EndUpdate();
        }

        /// <summary>
        /// 폼 클로즈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDlgDeliveryOneclickOrderAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In edit mode, unsaved layout changes are at stake. Yes discards them and leaves edit
            // mode, and No keeps the form open by cancelling the close.
            if (m_edit_falg)
            {
                //편집 모드일시 변경이 될경우
                if (KnDevexpressFunc.showMessage("현재 편집모드에서 저장되지 않았습니다. 종료하시겠습니까?", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Resets the edit-mode UI so the hidden form reappears in view mode.
                    m_edit_falg = false;
                    button_edit.Text = "편집";
                    combo_sort.Visible = false;
                    label_sort.Visible = false;
                    colorPickEdit_oneclick_color.Visible = false;
                    label_color.Visible = false;
                    simpleButton_row_add.Visible = false;
                    simpleButton_row_delete.Visible = false;
                    ((ILayoutControl)lc).EnableCustomizationMode = false;      //움직임 없앰
                    formclose(sender, e);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Outside edit mode the close goes straight to formclose.
                formclose(sender, e);
            }
        }

        private void formclose(object sender, FormClosingEventArgs e)
        {


            // Only closes started by the user are turned into hiding. Other reasons, such as
            // application shutdown, let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Gives focus and input back to the main form, which may have been disabled while
                // this dialog was open.
                AppCore.Instance.Mainform.Activate();
                AppCore.Instance.Mainform.Enabled = true;

                try
                {
                    if (IsHandleCreated)
                    {
                        AppCore.Instance.Mainform.Activate();
                        AppCore.Instance.Mainform.Enabled = true;
                        SuspendLayout();
                        // Moves the form 10000 pixels up and left of the main form and makes it
                        // fully transparent, so it stays alive but is out of sight.
                        Location = new Point(AppCore.Instance.Mainform.Location.X - 10000, AppCore.Instance.Mainform.Location.Y - 10000);
                        Opacity = 0;

                        // Scrolls the button area back to the top so the hidden form starts at the
                        // top the next time it is shown.
                        DevExpress.XtraEditors.VScrollBar vscroll = lc.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().FirstOrDefault();
                        if (null != vscroll)
                        {
                            vscroll.Value = 0;
                        }

                        ResumeLayout(true);


                        Is_Show = false;
                        // Cancelling the close keeps the form object alive for reuse.
                        e.Cancel = true;
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        private void lc_ItemSelectionChanged(object sender, EventArgs e)
        {
            // Puts the previously selected button back on its normal skin before another button is
            // highlighted.
            if (null != m_lci && null != m_lci.Control)
            {
                ((SimpleButton)m_lci.Control).LookAndFeel.SetSkinStyle("The Bezier");
            }
            // The sender is the selected layout item. If it is not a LayoutControlItem, the
            // selection field is left unchanged.
            LayoutControlItem item = sender as LayoutControlItem;

            if (null != item)
            {
                // The selection is stored here so the color picker knows which button to recolor.
                m_lci = item;
                ((SimpleButton)item.Control).LookAndFeel.SetSkinStyle("DevExpress Style");
            }
        }

        private static Skin GetCurrentSkin()
        {
            return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
        }

        /// <summary>
        /// 글자색 선택시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorPickEdit_oneclick_color_EditValueChanged(object sender, EventArgs e)
        {
            // Applies the picked color to the selected button's text and removes its highlight. If
            // nothing is selected, it only warns.
            if (null != m_lci && null != m_lci.Control && Color.Empty != colorPickEdit_oneclick_color.Color)
            {
                m_lci.Control.ForeColor = colorPickEdit_oneclick_color.Color;
                ((SimpleButton)m_lci.Control).LookAndFeel.SetSkinStyle("The Bezier");
            }
            else if (Color.Empty != colorPickEdit_oneclick_color.Color)
            {
                KnDevexpressFunc.showMessage("지명이 선택되지 않았습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Clearing both the selection and the picker means each pick recolors at most one
            // button.
            m_lci = null;
            // Resetting to Empty raises this event again, and both branches above skip Empty, so
            // the second call only clears the fields again.
            colorPickEdit_oneclick_color.Color = Color.Empty;
        }

        private void simpleButton_row_delete_Click(object sender, EventArgs e)
        {
            // Finds the lowest row that holds a button, since removing that row would leave
            // buttons outside the grid.
            int max_num = 0;
            int temp_num = 0;
            foreach (var item in lc.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlItem)
                {
                    temp_num = ((DevExpress.XtraLayout.LayoutControlItem)item).OptionsTableLayoutItem.RowIndex;
                    if (max_num < temp_num)
                    {
                        max_num = temp_num;
                    }
                }
            }

            // Refuses when any button sits in the last row.
            if (max_num >= layoutControlGroup1.OptionsTableLayoutGroup.RowCount - 1)
            {
                KnDevexpressFunc.showMessage("삭제할 행에 데이터가 존재하여 삭제할수 없습니다.", MessageBoxIcon.Warning);
                return;
            }

            // The designer starts with nine rows, so the grid never shrinks below nine.
            if (layoutControlGroup1.OptionsTableLayoutGroup.RowCount <= 9)
            {
                KnDevexpressFunc.showMessage("행삭제 최대 갯수를 초과하였습니다.", MessageBoxIcon.Warning);
                return;
            }

            // Removes only the final row definition.
            layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.RemoveAt(layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Count - 1);
        }

        private void simpleButton_row_add_Click(object sender, EventArgs e)
        {
            // Caps the grid at 25 rows. New rows are 60 pixels high like those added during
            // loading.
            if (layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Count >= 25)
            {
                KnDevexpressFunc.showMessage("행추가 최대 갯수를 초과하였습니다.", MessageBoxIcon.Warning);
            }
            else
            {
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Add(new RowDefinition());
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Count - 1].SizeType = System.Windows.Forms.SizeType.Absolute;
                layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions[layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.Count - 1].Height = 60;
            }

            // Pushes the vertical scrollbar toward its end, where the added row appears, whether
            // or not a row was added.
            DevExpress.XtraEditors.VScrollBar vscroll = lc.Controls.OfType<DevExpress.XtraEditors.VScrollBar>().LastOrDefault();
            if (null != vscroll)
            {
                vscroll.Value = Int32.MaxValue;
            }
        }

        /// <summary>
        /// 포멧 확인
        /// </summary>
        /// <param name="_dr"></param>
        /// <returns></returns>
        private string getTagFormat(DataRow _dr)
        {
            // Builds the button key as the name, an ESC control character, then the cost. For
            // example, name "A" and cost 3000 give "A", ESC, "3000".
            if (null != _dr["locate_name"] && null != _dr["locate_name"])
            {
                return _dr["locate_name"].ToString() + "\u001B" + _dr["delivery_cost"].ToString();
            }
            return "";
        }

        /// <summary>
        /// 포멧 확인
        /// </summary>
        /// <param name="_tag"></param>
        /// <param name="_locate_name"></param>
        /// <param name="_delivery_cost"></param>
        private void setTagLocateNameAndCost(string _tag, ref string  _locate_name, ref string _delivery_cost)
        {
            // Reverses getTagFormat by splitting on the ESC character. A null tag leaves both
            // outputs empty.
            if (null != _tag)
            {
                string[] arr = _tag.Split('\u001B');

               if (null != arr)
                {
                    // A normal tag splits into exactly two parts: the name and the cost text.
                    if (2 == arr.Length)
                    {
                        _locate_name = arr[0];
                        _delivery_cost = arr[1];
                        return;
                    }
                    else
                    {
                        // Any other split keeps the first part as the name and leaves the cost
                        // empty.
                        _locate_name = arr[0];
                        _delivery_cost = "";
                        return;
                    }
                }
            }

            _locate_name = "";
            _delivery_cost = "";
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너 코드

        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraLayout.LayoutControl lc;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton button_edit;
        private DevExpress.XtraEditors.ComboBoxEdit combo_sort;
        private DevExpress.XtraEditors.LabelControl label_sort;
        private DevExpress.XtraEditors.LabelControl label_color;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit_oneclick_color;
        private DevExpress.XtraEditors.SimpleButton simpleButton_row_delete;
        private DevExpress.XtraEditors.SimpleButton simpleButton_row_add;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private System.Windows.Forms.Label label_title;

        /// <summary>
        /// Defines seven columns at 100/7 percent each, eight rows of 61 pixels and a ninth
        /// AutoSize row. The nine-row minimum and the growth checks above are measured against this
        /// grid. It also wires the handlers for selection, drag and drop, color, rows, editing and
        /// closing.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_row_delete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_row_add = new DevExpress.XtraEditors.SimpleButton();
            this.label_color = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEdit_oneclick_color = new DevExpress.XtraEditors.ColorPickEdit();
            this.label_sort = new DevExpress.XtraEditors.LabelControl();
            this.combo_sort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.button_edit = new DevExpress.XtraEditors.SimpleButton();
            this.lc = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_oneclick_color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_body
            // 
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.ContentImage = Properties.Resources.oneclick_body;
            this.panel_body.Controls.Add(this.simpleButton_row_delete);
            this.panel_body.Controls.Add(this.simpleButton_row_add);
            this.panel_body.Controls.Add(this.label_color);
            this.panel_body.Controls.Add(this.colorPickEdit_oneclick_color);
            this.panel_body.Controls.Add(this.label_sort);
            this.panel_body.Controls.Add(this.combo_sort);
            this.panel_body.Controls.Add(this.button_edit);
            this.panel_body.Controls.Add(this.lc);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(950, 638);
            this.panel_body.TabIndex = 10;
            // 
            // simpleButton_row_delete
            // 
            this.simpleButton_row_delete.Location = new System.Drawing.Point(436, 30);
            this.simpleButton_row_delete.Name = "simpleButton_row_delete";
            this.simpleButton_row_delete.Size = new System.Drawing.Size(75, 20);
            this.simpleButton_row_delete.TabIndex = 144;
            this.simpleButton_row_delete.Text = "행삭제";
            this.simpleButton_row_delete.Visible = false;
            this.simpleButton_row_delete.Click += new System.EventHandler(this.simpleButton_row_delete_Click);
            // 
            // simpleButton_row_add
            // 
            this.simpleButton_row_add.Location = new System.Drawing.Point(355, 30);
            this.simpleButton_row_add.Name = "simpleButton_row_add";
            this.simpleButton_row_add.Size = new System.Drawing.Size(75, 20);
            this.simpleButton_row_add.TabIndex = 143;
            this.simpleButton_row_add.Text = "행추가";
            this.simpleButton_row_add.Visible = false;
            this.simpleButton_row_add.Click += new System.EventHandler(this.simpleButton_row_add_Click);
            // 
            // label_color
            // 
            this.label_color.Appearance.ForeColor = System.Drawing.Color.White;
            this.label_color.Appearance.Options.UseForeColor = true;
            this.label_color.Appearance.Options.UseTextOptions = true;
            this.label_color.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_color.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_color.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.label_color.Location = new System.Drawing.Point(517, 30);
            this.label_color.Name = "label_color";
            this.label_color.Size = new System.Drawing.Size(46, 20);
            this.label_color.TabIndex = 142;
            this.label_color.Text = "글자색";
            this.label_color.Visible = false;
            // 
            // colorPickEdit_oneclick_color
            // 
            this.colorPickEdit_oneclick_color.EditValue = System.Drawing.Color.Empty;
            this.colorPickEdit_oneclick_color.Location = new System.Drawing.Point(569, 30);
            this.colorPickEdit_oneclick_color.Name = "colorPickEdit_oneclick_color";
            this.colorPickEdit_oneclick_color.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEdit_oneclick_color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEdit_oneclick_color.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colorPickEdit_oneclick_color.Size = new System.Drawing.Size(88, 20);
            this.colorPickEdit_oneclick_color.TabIndex = 141;
            this.colorPickEdit_oneclick_color.Visible = false;
            this.colorPickEdit_oneclick_color.EditValueChanged += new System.EventHandler(this.colorPickEdit_oneclick_color_EditValueChanged);
            // 
            // label_sort
            // 
            this.label_sort.Appearance.ForeColor = System.Drawing.Color.White;
            this.label_sort.Appearance.Options.UseForeColor = true;
            this.label_sort.Appearance.Options.UseTextOptions = true;
            this.label_sort.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_sort.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_sort.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.label_sort.Location = new System.Drawing.Point(663, 30);
            this.label_sort.Name = "label_sort";
            this.label_sort.Size = new System.Drawing.Size(53, 20);
            this.label_sort.TabIndex = 140;
            this.label_sort.Text = "정렬기능";
            this.label_sort.Visible = false;
            // 
            // combo_sort
            // 
            this.combo_sort.Location = new System.Drawing.Point(723, 30);
            this.combo_sort.Name = "combo_sort";
            this.combo_sort.Properties.AutoHeight = false;
            this.combo_sort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_sort.Properties.NullValuePrompt = "대분류";
            this.combo_sort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_sort.Size = new System.Drawing.Size(114, 20);
            this.combo_sort.TabIndex = 138;
            this.combo_sort.TabStop = false;
            this.combo_sort.Visible = false;
            this.combo_sort.SelectedIndexChanged += new System.EventHandler(this.combo_sort_SelectedIndexChanged);
            // 
            // button_edit
            // 
            this.button_edit.Location = new System.Drawing.Point(843, 30);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(75, 20);
            this.button_edit.TabIndex = 117;
            this.button_edit.Text = "편집";
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // lc
            // 
            this.lc.AllowDrop = true;
            this.lc.BackColor = System.Drawing.Color.Transparent;
            this.lc.Location = new System.Drawing.Point(22, 53);
            this.lc.Margin = new System.Windows.Forms.Padding(0);
            this.lc.Name = "lc";
            this.lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, 379, 650, 400);
            this.lc.Root = this.layoutControlGroup1;
            this.lc.Size = new System.Drawing.Size(900, 553);
            this.lc.TabIndex = 116;
            this.lc.Text = "layoutControl1";
            this.lc.ItemSelectionChanged += new System.EventHandler(this.lc_ItemSelectionChanged);
            this.lc.ItemDragging += new System.EventHandler<DevExpress.XtraLayout.ItemDraggingEventArgs>(this.lc_ItemDragging);
            this.lc.DragDrop += new System.Windows.Forms.DragEventHandler(this.lc_DragDrop);
            this.lc.DragOver += new System.Windows.Forms.DragEventHandler(this.lc_DragOver);
            this.lc.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lc_GiveFeedback);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 14.285714285714285D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 14.285714285714285D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 14.285714285714285D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 14.285714285714285D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition5.Width = 14.285714285714285D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition6.Width = 14.285714285714285D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition7.Width = 14.285714285714285D;
            this.layoutControlGroup1.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5,
            columnDefinition6,
            columnDefinition7});
            rowDefinition1.Height = 61D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 61D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 61D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 61D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition5.Height = 61D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition6.Height = 61D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition7.Height = 61D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition8.Height = 61D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition9.Height = 65D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroup1.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9});
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(900, 553);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(913, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Appearance.Options.UseBorderColor = true;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(950, 42);
            this.panel_caption.TabIndex = 9;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(76, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "간편접수";
            // 
            // FormDlgDeliveryOneclickOrderAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 680);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgDeliveryOneclickOrderAdd";
            this.Text = "간편 접수";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgDeliveryOneclickOrderAdd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEdit_oneclick_color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
