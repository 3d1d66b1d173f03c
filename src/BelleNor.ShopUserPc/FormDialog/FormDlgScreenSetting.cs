/*
 * Settings dialog, on a borderless form, where the logged-in user orders and hides the main form's
 * order-list and delivery-list columns and picks display, sound, voice-guide and behavior options.
 * The constructor fills the combo boxes, then each Load method copies one stored value into its
 * control. Most values come from ModelDevice config keyed by the login id; the order-list hour
 * comes from the shop record in the database. Save writes each control back through the matching
 * Save method and hands the reordered column tables to FormMain. FormMain and this dialog share
 * m_call_dt and m_delivery_dt, which initView both reads and overwrites.
 */
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Model.LocalSetup;
using BelleNor.ShopUserPc.Object;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelleNor.ShopUserPc.AppMain;
using BorderStyles = DevExpress.XtraEditors.Controls.BorderStyles;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;
using DevExpress.Utils;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgScreenSetting : FormDlgBase
    {
        // 1.0.17 의뢰지 조회 기준시간 설정
        public ObjShop _objShop { get; set; } = new ObjShop();
        /// <summary>
        /// Needs the owning FormMain because initView reads and replaces that form's column tables.
        /// _call_back is passed to the base class, which later receives sendCallback(true) after a
        /// save or a reset.
        /// </summary>
        public FormDlgScreenSetting(FormMain _parent, MyCallbackFunc _call_back)
        {
            InitializeComponent();

            // Sets up the base dialog as borderless, so the form is moved by its caption panel
            // (see panel_caption_MouseDown) rather than by a system title bar.
            setBaseFormBorderNone(_parent, _call_back, DLG_TYPE.SCREEN_SETTING);

            KnUtil.setDlgLocationParentCenter(_parent, this);

            // Must be assigned before initView, which reads _formMain.m_call_dt and m_delivery_dt
            // right away.
            _formMain = _parent;

            initView();
            // initControl adds the combo items before any Load method runs, because the Load
            // methods select an item by key and need the items to exist.
            initControl();

            LoadGridRowHeight();
            LoadGridFontSize();

            LoadMap();
            LoadKeyboard();
            LoadTTS();
            LoadWindow();
            LoadTable();
            LoadWidget();
            LoadSound();
            LoadSkinMode();
            LoadOrderAddWindow();
            LoadDelayMessagePopup();
            LoadState0AutoCancel();
            // Unlike the other Load methods, this one reads from the database. It also fills
            // _objShop, whose shop_id Save_order_list_open_time sends later.
            Load_order_list_open_time();// 1.0.17 의뢰지 조회 기준시간 설정 
            Load_default_customer_pay_type();
        }

        /// <summary>
        /// Window message value passed to SendMessage to start a caption drag; used only in
        /// panel_caption_MouseDown.
        /// </summary>
        const int WM_NLBUTTONDOWN = 0xA1;
        const int HT_CAPTION = 0x2;

        /// <summary>
        /// Win32 imports used together by panel_caption_MouseDown to hand a mouse press on the
        /// custom caption to Windows as a title-bar drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Config section tag for every per-user setting here: the login id of the current user, so
        /// each login id keeps its own screen settings.
        /// </summary>
        private string CurrentSectionTag
        {
            get
            {
                return AppCore.Instance.LoginUserObj.m_login_id;
            }
        }

        private FormMain _formMain { get; set; }

        /// <summary>
        /// Rebuilds both column-setting grids from FormMain's tables and then writes a trimmed copy
        /// back into FormMain. It runs at construction, after reset and after save.
        /// </summary>
        public void initView()
        {
            ////////////////////////////////////////////////////////////////////////
            // call list
            gridview_call_list.BorderStyle = BorderStyles.Default;
            // Strips filtering, grouping and the row indicator so the grid shows only a plain list
            // of column names to reorder and tick.
            gridview_call_list.OptionsFilter.AllowFilterEditor = false;
            gridview_call_list.OptionsView.ShowIndicator = false;
            gridview_call_list.OptionsView.ShowGroupPanel = false;
            gridview_call_list.OptionsView.ColumnAutoWidth = false;
            gridview_call_list.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            // Rebuilds the columns in code, replacing those from the designer, so the grid binds
            // to the Columns_index, Columns_Name, Columns_FieldName and Columns_check fields of
            // the table below.
            if (gridview_call_list != null)
            {
                /// 리스트 제목
                KnDevexpressFunc.gridviewColumnClearAll(gridview_call_list);
                KnDevexpressFunc.gridviewColumnAdd(gridview_call_list, "순번", "Columns_index", 40, true, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_call_list, "컬럼", "Columns_Name", 157, true, HorzAlignment.Far, false, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_call_list, "컬럼명", "Columns_FieldName", 100, false, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_call_list, "화면표시", "Columns_check", 70, true, HorzAlignment.Center, false, true);

            }
            DataTable dt = new DataTable();
            // Copies only the rows whose first value is not "-". CopyToDataTable throws
            // InvalidOperationException when no row is left, so m_call_dt needs at least one such
            // row.
            dt = _formMain.m_call_dt.AsEnumerable().Where(m => !m.ItemArray[0].Equals("-")).CopyToDataTable();

            // Recodes Columns_index for display: "-1" marks a hidden column and becomes "99", and
            // any other value is shifted up by one. For example "0" becomes "1" and "4" becomes
            // "5", so the list starts at 1. Each call shifts whatever m_call_dt holds at that
            // moment.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["Columns_index"].ToString() == "-1")
                {
                    dr["Columns_index"] = "99";
                }
                else
                {
                    dr["Columns_index"] = Convert.ToString(Convert.ToInt32(dr["Columns_index"].ToString()) + 1);
                }
            }
            // The grid gets a sorted copy, so later row swaps in the grid do not touch dt.
            grid_call_list.DataSource = dt.AsEnumerable().OrderBy(o => o["Columns_index"]).CopyToDataTable();
            // FormMain's table is replaced with the same rows sorted by Columns_index, minus those
            // recoded to 99. Hidden columns therefore exist only in the grid copy, not in
            // m_call_dt.
            DataView dv = new DataView(dt);
            dv.Sort = "Columns_index";
            dv.RowFilter = "Columns_index <> 99";
            _formMain.m_call_dt = dv.ToTable();

            //////////////////////////////////////////////////////////////
            // delivery list
            gridview_delivery_list.BorderStyle = BorderStyles.Default;
            gridview_delivery_list.OptionsFilter.AllowFilterEditor = false;
            gridview_delivery_list.OptionsView.ShowIndicator = false;
            gridview_delivery_list.OptionsView.ShowGroupPanel = false;
            gridview_delivery_list.OptionsView.ColumnAutoWidth = false;
            gridview_delivery_list.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            // Same column layout as the order-list grid, so both grids can be saved and reordered
            // by the same code.
            if (gridview_delivery_list != null)
            {
                /// 리스트 제목
                KnDevexpressFunc.gridviewColumnClearAll(gridview_delivery_list);
                KnDevexpressFunc.gridviewColumnAdd(gridview_delivery_list, "순번", "Columns_index", 40, true, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_delivery_list, "컬럼", "Columns_Name", 157, true, HorzAlignment.Far, false, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_delivery_list, "컬럼명", "Columns_FieldName", 100, false, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridview_delivery_list, "화면표시", "Columns_check", 70, true, HorzAlignment.Center, false, true);
            }
            DataTable dt_delivery = new DataTable();
            // Same filter and recoding as for the order list; an empty result here also throws in
            // CopyToDataTable.
            dt_delivery = _formMain.m_delivery_dt.AsEnumerable().Where(m => !m.ItemArray[0].Equals("-")).CopyToDataTable();

            foreach (DataRow dr in dt_delivery.Rows)
            {
                if (dr["Columns_index"].ToString() == "-1")
                {
                    dr["Columns_index"] = "99";
                }
                else
                {
                    dr["Columns_index"] = Convert.ToString(Convert.ToInt32(dr["Columns_index"].ToString()) + 1);
                }
            }
            grid_delivery_list.DataSource = dt_delivery.AsEnumerable().OrderBy(o => o["Columns_index"]).CopyToDataTable();
            DataView dv1 = new DataView(dt_delivery);
            dv1.Sort = "Columns_index";
            dv1.RowFilter = "Columns_index <> 99";
            // Replaces FormMain's delivery table with the visible rows only, matching what is done
            // for m_call_dt above.
            _formMain.m_delivery_dt = dv1.ToTable();
        }

        /// <summary>
        /// Fills every combo box with key/text pairs. The keys are the strings the Load and Save
        /// methods store in config, so changing a key makes values saved earlier fail to match.
        /// </summary>
        public void initControl()
        {
            // 키보드
            KnDevexpressFunc.ComboBoxAddItem(combo_keyboard, "0", "윈도우즈 가상키보드");
            KnDevexpressFunc.ComboBoxAddItem(combo_keyboard, "1", "일반 가상키보드");

            // Default selections made here stay in place only if the later Load call cannot select
            // its stored key.
            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_keyboard, "0", true);

            // 지도타입
            KnDevexpressFunc.ComboBoxAddItem(combo_map_type, "0", "카카오");
            KnDevexpressFunc.ComboBoxAddItem(combo_map_type, "1", "네이버");

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_map_type, "0", true);

            //skin mode
            foreach (int value in Enum.GetValues(typeof(AppCore.SkinMode)))
            {
                string key = value.ToString();
                string text = EnumHelper.GetEnumDisplayName((AppCore.SkinMode)value);
                KnDevexpressFunc.ComboBoxAddItem(combo_skin_mode, key, text);
            }

            // 기본결제유형
            KnDevexpressFunc.ComboBoxAddItem(combo_default_customer_pay_type, "1", "카드");
            KnDevexpressFunc.ComboBoxAddItem(combo_default_customer_pay_type, "0", "현금");
            KnDevexpressFunc.ComboBoxAddItem(combo_default_customer_pay_type, "2", "선결제");

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_default_customer_pay_type, "1", true);

            // Minutes for the auto-cancel option, listed from 60 down to 10. A stored value
            // outside these six keys has no item to match.
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "60", "60");
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "50", "50");
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "40", "40");
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "30", "30");
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "20", "20");
            KnDevexpressFunc.ComboBoxAddItem(combo_state_0_auto_cancel_min, "10", "10");

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_state_0_auto_cancel_min, "30", true);

            // 1.0.17 의뢰지 조회 기준시간 설정
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "0", "00시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "1", "01시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "2", "02시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "3", "03시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "4", "04시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "5", "05시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "6", "06시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "7", "07시");
            KnDevexpressFunc.ComboBoxAddItem(combo_order_list_open_time, "8", "08시");

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_order_list_open_time, "0", true);// 1.0.17 의뢰지 조회 기준시간 설정
        }

        /// <summary>
        /// Restores default screen settings after a Yes answer. It applies the grid defaults at
        /// once, deletes the user's PROGRAM_SETUP section, and reloads the controls that read from
        /// config.
        /// </summary>
        private void button_init_screen_config_Click(object sender, EventArgs e)
        {
            const string MESSAGE_TITLE = "메인화면 설정 초기화";

            DialogResult _result = KnDevexpressFunc.showMessage("금일배달내역, 금일주문내역 화면이 초기화됩니다.\n\n※설정 파일은 즉시 삭제 됩니다.", MESSAGE_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (_result != DialogResult.Yes)
            {
                return;
            }

            // 21 and 11 sit inside the spin ranges set in the designer (row height 20 to 40, font
            // 9 to 30).
            spinedit_row_height.Value = 21;
            spinedit_font_size.Value = 11;

            // Resets FormMain's grids before initView below rebuilds this dialog's lists from
            // FormMain's tables.
            _formMain.grid_reset();
            // Pushes the default height and font into the open grids right away through the Save
            // methods.
            SaveGridRowHeight();
            SaveGridFontSize();

            // These four are set directly rather than reloaded. LoadMap, LoadTable and LoadWidget
            // are not called below, so these values remain on screen after the reset.
            checkedit_map.EditValue = true;
            checkedit_widget.EditValue = true;
            checkedit_table.EditValue = false;
            checkedit_delay_message_popup.EditValue = true;

            // State-0 auto-cancel and the default payment type are stored under
            // RUNNING_ENVIROMENT, outside the PROGRAM_SETUP section deleted here. Their reloads
            // below therefore show the stored values, not defaults.
            ProgramReset();
            initView();
            LoadKeyboard();
            LoadTTS();
            LoadSound();
            LoadOrderAddWindow();
            LoadDelayMessagePopup();
            LoadState0AutoCancel();

            sendCallback(true);
        }

        /// <summary>
        /// Deletes the PROGRAM_SETUP section for the current login id in ModelDevice config.
        /// </summary>
        private void ProgramReset()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.deleteSection("PROGRAM_SETUP", CurrentSectionTag);
        }

        /// <summary>
        /// Moves the focused order-list row up one place by swapping its values with the row above.
        /// Focus follows the moved row, so repeated clicks keep moving the same entry.
        /// </summary>
        private void button_call_up_Click(object sender, EventArgs e)
        {
            GridView view = gridview_call_list;
            // Gives the grid focus so its focused row is the one the user last picked, even though
            // the click landed on the button.
            view.GridControl.Focus();
            // Get the index of the focused row.
            int rowHandle = view.FocusedRowHandle;
            // A handle of 0 is the top row and cannot move up; negative handles are not data rows.
            if (rowHandle <= 0) return;
            // Retrieve the DataRow object associated with the focused row.
            DataRow currRow = view.GetDataRow(rowHandle);
            DataRow prevRow = view.GetDataRow(rowHandle - 1);
            // Swap the currRow's and prevRow's values.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                // Exchanges values column by column, for the first view.Columns.Count columns of
                // each DataRow. Columns_index moves along with the other values.
                object prev = currRow[i];
                currRow[i] = prevRow[i];
                prevRow[i] = prev;
            }
            // For example, with handle 3 focused, rows 3 and 2 trade values and focus moves to 2.
            view.FocusedRowHandle = rowHandle - 1;
        }

        /// <summary>
        /// Mirror of button_call_up_Click: swaps the focused row with the one below it and moves
        /// focus down.
        /// </summary>
        private void button_call_down_Click(object sender, EventArgs e)
        {
            GridView view = gridview_call_list;
            view.GridControl.Focus();
            // Get the index of the focused row.
            int jRowHandle = view.FocusedRowHandle;
            // Stops at the last data row (handle DataRowCount - 1). With 5 rows, handle 4 cannot
            // move down.
            if (jRowHandle >= view.DataRowCount - 1) return;
            // Retrieve the DataRow object associated with the focused row.
            DataRow currRow = view.GetDataRow(jRowHandle);
            DataRow prevRow = view.GetDataRow(jRowHandle + 1);
            // Swap the currRow's and prevRow's values.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                object prev = currRow[i];
                currRow[i] = prevRow[i];
                prevRow[i] = prev;
            }
            view.FocusedRowHandle = jRowHandle + 1;
        }

        /// <summary>
        /// Same swap as button_call_up_Click, applied to the delivery-list grid.
        /// </summary>
        private void button_delivery_up_Click(object sender, EventArgs e)
        {
            GridView view = gridview_delivery_list;
            view.GridControl.Focus();
            // Get the index of the focused row.
            int rowHandle = view.FocusedRowHandle;
            if (rowHandle <= 0) return;
            // Retrieve the DataRow object associated with the focused row.
            DataRow currRow = view.GetDataRow(rowHandle);
            DataRow prevRow = view.GetDataRow(rowHandle - 1);
            // Swap the currRow's and prevRow's values.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                object prev = currRow[i];
                currRow[i] = prevRow[i];
                prevRow[i] = prev;
            }
            view.FocusedRowHandle = rowHandle - 1;
        }

        /// <summary>
        /// Same swap as button_call_down_Click, applied to the delivery-list grid.
        /// </summary>
        private void button_delivery_down_Click(object sender, EventArgs e)
        {
            GridView view = gridview_delivery_list;
            view.GridControl.Focus();
            // Get the index of the focused row.
            int jRowHandle = view.FocusedRowHandle;
            if (jRowHandle >= view.DataRowCount - 1) return;
            // Retrieve the DataRow object associated with the focused row.
            DataRow currRow = view.GetDataRow(jRowHandle);
            DataRow prevRow = view.GetDataRow(jRowHandle + 1);
            // Swap the currRow's and prevRow's values.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                object prev = currRow[i];
                currRow[i] = prevRow[i];
                prevRow[i] = prev;
            }
            view.FocusedRowHandle = jRowHandle + 1;
        }

        /// <summary>
        /// Saves everything the dialog shows, hands the new column order to FormMain, and closes
        /// the dialog once the confirmation message is acknowledged.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            // Map key "1" needs AppCore's IEVersion of 9 or higher. Below that, the choice reverts
            // to item 0 and the method returns before anything is saved.
            if (combo_map_type.SelectedIndex == 1)
            {
                if (AppCore.Instance.IEVersion < 9)
                {
                    const string messageTitle = "지도 선택";
                    KnDevexpressFunc.showMessage("네이버지도는 인터넷 익스플로러 9 이상 부터 지원합니다." + Environment.NewLine +
                                                 "인터넷 익스플로러 버전을 확인하세요.",
                        messageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    combo_map_type.SelectedIndex = 0;
                    return;
                }
            }

            // Builds a new table with one column per grid column, taking each column's FieldName
            // and type, so the result has the same shape as the grid's source.
            DataTable dt_main = new DataTable();

            foreach (GridColumn gcol in gridview_call_list.Columns)
            {
                dt_main.Columns.Add(gcol.FieldName, gcol.ColumnType);
            }

            // Reads rows by row handle from 0 to DataRowCount - 1, which captures the order after
            // any up/down swaps.
            for (int i = 0; i < gridview_call_list.DataRowCount; i++)
            {
                DataRow new_row = dt_main.NewRow();
                foreach (GridColumn gcol in gridview_call_list.Columns)
                {
                    new_row[gcol.FieldName] = gridview_call_list.GetRowCellValue(i, gcol);
                }
                dt_main.Rows.Add(new_row);
            }
            // FormMain takes this table as its new order-list layout. It still includes hidden
            // rows with index 99 until initView below filters them out again.
            _formMain.m_call_dt = dt_main;
            

            DataTable dt_driver = new DataTable();

            foreach (GridColumn gcol in gridview_delivery_list.Columns)
            {
                dt_driver.Columns.Add(gcol.FieldName, gcol.ColumnType);
            }

            for (int i = 0; i < gridview_delivery_list.DataRowCount; i++)
            {
                DataRow new_row = dt_driver.NewRow();
                foreach (GridColumn gcol in gridview_delivery_list.Columns)
                {
                    new_row[gcol.FieldName] = gridview_delivery_list.GetRowCellValue(i, gcol);
                }
                dt_driver.Rows.Add(new_row);
            }
            _formMain.m_delivery_dt = dt_driver;

            // FormMain persists and rebuilds its grids from the two tables just assigned, before
            // the individual settings are written.
            _formMain.grid_save();
            _formMain.grid_init();
            SaveGridRowHeight();
            SaveGridFontSize();

            // Each Save method writes one group of controls to config; their order does not matter
            // because each writes its own keys.
            SaveMap();
            SaveTTS();
            SaveKeyboard();
            SaveWindow();
            SaveTable();
            SaveWidget();
            SaveSound();
            SaveSkinMode();
            SaveOrderAddWindow();
            SaveDelayMessagePopup();
            SaveState0AutoCancel();
            Save_order_list_open_time(); // 1.0.17 의뢰지 조회 기준시간 설정 
            Save_default_customer_pay_type();

            sendCallback(true);

            // Rebuilds the dialog grids from FormMain's new tables, recoding Columns_index again
            // as described in initView.
            initView();

            DialogResult _result = KnDevexpressFunc.showMessage("저장되었습니다." + Environment.NewLine +
            "※ 프로그램 재 실행 해주시기 바랍니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (_result == DialogResult.OK)
            {
                // Closing runs FormDlgScreenSetting_FormClosing, which sets DialogResult to Cancel
                // and calls grid_init. grid_init therefore runs again here after closing.
                this.Close();
                _formMain.grid_init();
                
            }
        }

        /// <summary>
        /// Preview for the alert-sound buttons: picks the resource by the sender's control Name and
        /// plays it.
        /// </summary>
        private void ctr_btn_sound_Click(object sender, EventArgs e)
        {
            SimpleButton simpleButton = sender as SimpleButton;

            System.Media.SoundPlayer soundPlayer = null;

            // Matches the designer Name strings, so renaming a button in the designer breaks its
            // case here.
            switch (simpleButton.Name)
            {
                case "ctr_btn_order_run_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.order_run);
                    break;

                case "ctr_btn_order_state_change_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.order_state_change);
                    break;

                case "ctr_btn_order_info_change_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.order_info_change);
                    break;

                case "ctr_btn_message_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.message);
                    break;

                case "ctr_btn_notice_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.notice);
                    break;
            }

            // PlaySync blocks the UI thread until the clip ends, so the dialog does not respond
            // while it plays.
            soundPlayer.PlaySync();
        }

        /// <summary>
        /// Preview for the voice-guide buttons. It works like ctr_btn_sound_Click, with one
        /// resource per order state or change type.
        /// </summary>
        private void ctr_btn_tts_sound_Click(object sender, EventArgs e)
        {
            SimpleButton simpleButton = sender as SimpleButton;

            System.Media.SoundPlayer soundPlayer = null;

            switch (simpleButton.Name)
            {
                case "ctr_btn_state_2_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_state_2);
                    break;

                case "ctr_btn_state_4_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_state_4);
                    break;

                case "ctr_btn_state_5_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_state_5);
                    break;

                case "ctr_btn_state_6_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_state_6);
                    break;

                case "ctr_btn_state_7_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_state_7);
                    break;

                case "ctr_btn_order_update_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_order_update);
                    break;

                case "ctr_btn_pickup_time_change_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_pickup_time_change);
                    break;

                case "ctr_btn_extra_cost_info_change_tts_sound":
                    soundPlayer = new System.Media.SoundPlayer(Resources.tts_extra_cost_info_change);
                    break;
            }

            soundPlayer.PlaySync();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turning the map display off makes the map type combo read-only, so the saved map type is
        /// left as it was.
        /// </summary>
        private void checkedit_map_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;

            if (edit == null) return;
            // CheckTextHandler also switches the caption between ON and OFF.
            combo_map_type.ReadOnly = !CheckTextHandler(edit);
        }

        private void checkedit_table_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;

            if (edit == null) return;
            CheckTextHandler(edit);
        }

        private void checkedit_widget_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;

            if (edit == null) return;
            CheckTextHandler(edit);
        }

        private void checkedit_delay_message_popup_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;

            if (edit == null) return;
            CheckTextHandler(edit);
        }

        /// <summary>
        /// Enables the minutes combo only while auto-cancel is on.
        /// </summary>
        private void checkedit_state_0_auto_cancel_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;

            if (edit == null) return;
            combo_state_0_auto_cancel_min.Enabled = CheckTextHandler(edit);
        }

        /// <summary>
        /// Sets the check box caption to "ON" or "OFF" and returns true only for
        /// CheckState.Checked. An indeterminate state counts as off.
        /// </summary>
        private bool CheckTextHandler(CheckEdit checkEdit)
        {
            var enable = checkEdit.CheckState == CheckState.Checked;
            checkEdit.Text = enable ? "ON" : "OFF";

            return enable;
        }

        /// <summary>
        /// Paints rows whose Columns_index is 99 (hidden columns, recoded from -1 in initView)
        /// pink, so the user can see which columns will not be shown.
        /// </summary>
        private void gridview_delivery_list_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (sender is GridView == false) return;

            // Convert.ToInt16 needs the cell to hold a number; an empty cell converts to 0 and is
            // not painted.
            if (Convert.ToInt16(gridview_delivery_list.GetRowCellValue(e.RowHandle, "Columns_index")) == 99)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.White;
            }
        }

        /// <summary>
        /// Same highlight for hidden rows in the order-list grid.
        /// </summary>
        private void gridview_call_list_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (sender is GridView == false) return;

            if (Convert.ToInt16(gridview_call_list.GetRowCellValue(e.RowHandle, "Columns_index")) == 99)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.White;
            }
        }

        private void ctr_cbx_DefaultPaymentTypeCd_SelectedIndexChanged(object sender, EventArgs e)
        {
            var defaultPaymentTypeValue = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_default_customer_pay_type);
        }

        /// <summary>
        /// Applies the chosen skin to the whole application as soon as it is picked, before it is
        /// saved.
        /// </summary>
        private void combo_skin_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var skinMode = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_skin_mode);

            // An empty key means no item is selected yet, for example while the items are first
            // being filled.
            if (skinMode == "") return;

            string skinName = EnumHelper.GetDescription((AppCore.SkinMode)int.Parse(skinMode));

            if (skinName == "") return;

            // Skips SetSkinStyle when the skin is already active, so a reload does not repaint
            // every form for nothing.
            if (UserLookAndFeel.Default.SkinName == skinName)
            {
                return;
            }

            UserLookAndFeel.Default.SetSkinStyle(skinName);
        }

        /// <summary>
        /// Lets the user drag the borderless form by its caption panel; only the left button starts
        /// a drag.
        /// </summary>
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Releasing mouse capture and then sending a non-client button-down with HT_CAPTION
            // makes Windows treat the press as a title-bar drag.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
        }

        /// <summary>
        /// Runs on every close: the close button, the form closing after a save, or any other path.
        /// </summary>
        private void FormDlgScreenSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reports Cancel on every close, including the one that follows a save; the save
            // result reaches the caller through sendCallback(true) instead.
            this.DialogResult = DialogResult.Cancel;
            //시작 화면에 표시할 grid와 그와 관련된 컨트롤 초기화
            _formMain.grid_init();
        }


        /// <summary>
        /// Selects the stored skin key, 0 by default. Selecting it fires
        /// combo_skin_mode_SelectedIndexChanged, which applies that skin.
        /// </summary>
        private void LoadSkinMode()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null)
            {
                KnDevexpressFunc.ComboBoxSetSelectByKey(combo_skin_mode, "0", true);
            }

            int intSailSelectState = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag,
                "skin_mode", 0);

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_skin_mode, intSailSelectState.ToString(), true);
        }

        /// <summary>
        /// int.Parse needs a selected item; an empty key would throw FormatException here.
        /// </summary>
        private void SaveSkinMode()
        {
            ModelDevice md = new ModelDevice();

            if (md == null) return;
            md.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "skin_mode",
                        int.Parse(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_skin_mode)));
        }

        /// <summary>
        /// Shows the stored grid row height, 21 if none is found. A stored value of 0 or less is
        /// ignored, so 21 stays.
        /// </summary>
        private void LoadGridRowHeight()
        {
            // 기본값 설정
            spinedit_row_height.EditValue = 21;
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long rowHeight = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "grid_row_height", 21);

            if (rowHeight <= 0) return;

            spinedit_row_height.EditValue = rowHeight;
        }

        /// <summary>
        /// Writes the row height and applies it at once to every open form's grids.
        /// </summary>
        private void SaveGridRowHeight()
        {
            var rowHeight = KnUtil.parseInt32(spinedit_row_height.Text);
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "grid_row_height", rowHeight);

            // Checks only the direct child controls of each open form. A GridControl inside a
            // panel or group on that form is not reached.
            foreach (var form in Application.OpenForms)
            {
                foreach (Control control in ((Form)form).Controls)
                {
                    if (control.GetType() != typeof(GridControl)) continue;

                    // The cast assumes each top-level grid's MainView is a GridView; any other
                    // view type would throw InvalidCastException.
                    GridControl gridControl = (GridControl)control;
                    ((GridView)gridControl.MainView).RowHeight = rowHeight;
                }
            }

        }

        /// <summary>
        /// Shows the stored grid font size, 11 if none is found; values of 0 or less are ignored.
        /// </summary>
        private void LoadGridFontSize()
        {
            // 기본값 설정
            spinedit_font_size.EditValue = 11;

            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long fontSize = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, ProgramSetup.GRID_FONT_SIZE, 11);

            if (fontSize <= 0) return;

            spinedit_font_size.EditValue = fontSize;
        }

        /// <summary>
        /// Writes the font size and sets it on every appearance object of each top-level grid on
        /// every open form.
        /// </summary>
        private void SaveGridFontSize()
        {
            var fontSize = KnUtil.parseInt32(spinedit_font_size.Text);
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, ProgramSetup.GRID_FONT_SIZE, fontSize);

            foreach (var form in Application.OpenForms)
            {
                foreach (Control control in ((Form)form).Controls)
                {
                    if (control.GetType() != typeof(GridControl)) continue;

                    GridControl gridControl = (GridControl)control;

                    foreach (AppearanceObject appearanceObject in ((GridView)gridControl.MainView).Appearance)
                    {
                        // Keeps the grid's own font family and changes only the size, which
                        // Font(string, float) takes in points. For example 12 gives "<grid font>
                        // 12pt".
                        appearanceObject.Font = new Font(gridControl.Font.Name, fontSize);
                    }
                }
            }
        }

        /// <summary>
        /// check_map defaults to 1 (on) and map_type to 0, the first map item.
        /// </summary>
        private void LoadMap()
        {

            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long mapYn = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_map", 1);

            // Setting Checked fires checkedit_map_CheckedChanged when the value changes, which
            // updates the caption and the combo's read-only state.
            checkedit_map.Checked = (mapYn == 1);

            int selectMapType = modelDevice.readConfigInt(
                "PROGRAM_SETUP", CurrentSectionTag, "map_type", 0);

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_map_type, selectMapType.ToString(), true);
        }

        private void SaveMap()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_map",
                (checkedit_map.Checked ? 1 : 0));
            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "map_type",
                KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_map_type)));

        }

        /// <summary>
        /// Table view defaults to 0 (off), matching the OFF caption set in the designer.
        /// </summary>
        private void LoadTable()
        {

            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long tableYn = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_table", 0);

            checkedit_table.Checked = (tableYn == 1);
        }

        private void SaveTable()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_table",
                (checkedit_table.Checked ? 1 : 0));
        }

        /// <summary>
        /// Widget display defaults to 1 (on).
        /// </summary>
        private void LoadWidget()
        {

            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long widgetYn = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_widget", 1);

            checkedit_widget.Checked = (widgetYn == 1);
        }

        private void SaveWidget()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_widget",
                (checkedit_widget.Checked ? 1 : 0));
        }

        /// <summary>
        /// Stored as a long under check_keyboard; 0 selects the first keyboard item.
        /// </summary>
        private void LoadKeyboard()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            long keyType = modelDevice.readConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_keyboard", 0);

            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_keyboard, keyType, true);
        }

        private void SaveKeyboard()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong(
                "PROGRAM_SETUP", CurrentSectionTag, "check_keyboard",
                KnUtil.parseInt64(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_keyboard)));
        }

        /// <summary>
        /// Voice guides default to 1, so each one is on until the user turns it off.
        /// </summary>
        private void LoadTTS()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            ctr_chk_state_2_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_2_sound", 1) == 1;
            ctr_chk_state_4_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_4_sound", 1) == 1;
            ctr_chk_state_5_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_5_sound", 1) == 1;
            ctr_chk_state_6_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_6_sound", 1) == 1;
            ctr_chk_state_7_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_7_sound", 1) == 1;
            ctr_chk_order_update_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_order_update_sound", 1) == 1;
            ctr_chk_pickup_time_change_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_pickup_time_change_sound", 1) == 1;
            ctr_chk_extra_cost_info_change_tts_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "tts_extra_cost_info_change_sound", 1) == 1;
        }

        private void SaveTTS()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_2_sound", ctr_chk_state_2_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_4_sound", ctr_chk_state_4_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_5_sound", ctr_chk_state_5_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_6_sound", ctr_chk_state_6_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_state_7_sound", ctr_chk_state_7_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_order_update_sound", ctr_chk_order_update_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_pickup_time_change_sound", ctr_chk_pickup_time_change_tts_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "tts_extra_cost_info_change_sound", ctr_chk_extra_cost_info_change_tts_sound.Checked ? 1 : 0);
        }

        /// <summary>
        /// Alert sounds default to 0, so each one is off until enabled. The order-run check box
        /// uses the key state_3_sound.
        /// </summary>
        private void LoadSound()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            ctr_chk_order_run_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "state_3_sound", 0) == 1;
            ctr_chk_order_state_change_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "state_change_sound", 0) == 1;
            ctr_chk_order_info_change_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "order_change_sound", 0) == 1;
            ctr_chk_message_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "message_sound", 0) == 1;
            ctr_chk_notice_sound.Checked = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "notice_sound", 0) == 1;
        }

        private void SaveSound()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "state_3_sound", ctr_chk_order_run_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "state_change_sound", ctr_chk_order_state_change_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "order_change_sound", ctr_chk_order_info_change_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "message_sound", ctr_chk_message_sound.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "notice_sound", ctr_chk_notice_sound.Checked ? 1 : 0);
        }

        /// <summary>
        /// The two auto-close check boxes share RadioGroupIndex 2, so checking one unchecks the
        /// other. If both keys are stored as 1, the Unlimited assignment runs last and stays
        /// checked. If both are 0, neither is checked.
        /// </summary>
        private void LoadWindow()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            int closeTime10 = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "check_close_10", 1);
            checkedit_close_10.Checked = closeTime10 == 1 ? true : false;

            int closeTimeUnlimited = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "check_close_Unlimited", 0);
            checkedit_close_Unlimited.Checked = closeTimeUnlimited == 1 ? true : false;
        }

        private void SaveWindow()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "check_close_10", checkedit_close_10.Checked ? 1 : 0);
            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "check_close_Unlimited", checkedit_close_Unlimited.Checked ? 1 : 0);
        }

        /// <summary>
        /// The popup and one-click check boxes share RadioGroupIndex 1. A stored 1 selects popup
        /// and any other value selects one-click.
        /// </summary>
        private void LoadOrderAddWindow()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            int orderAddWindow = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "check_order_add_window", 1);

            if (orderAddWindow == 1)
            {
                ctr_chk_popup.Checked = true;
            }
            else
            {
                ctr_chk_oneclick.Checked = true;
            }
        }

        private void SaveOrderAddWindow()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            // Writes 1 for popup or 2 for one-click. LoadOrderAddWindow treats any value other
            // than 1 as one-click, so 2 and 0 load the same way.
            long orderAddWindow = 0;

            if (ctr_chk_popup.Checked)
            {
                orderAddWindow = 1;
            }
            else
            {
                orderAddWindow = 2;
            }

            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "check_order_add_window", orderAddWindow);
        }

        /// <summary>
        /// Pickup-time popup display defaults to 1 (on).
        /// </summary>
        private void LoadDelayMessagePopup()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            int mapYn = modelDevice.readConfigInt("PROGRAM_SETUP", CurrentSectionTag, "check_delay_message_popup", 1);
            checkedit_delay_message_popup.Checked = mapYn == 1 ? true : false;
        }

        private void SaveDelayMessagePopup()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            modelDevice.writeConfigLong("PROGRAM_SETUP", CurrentSectionTag, "check_delay_message_popup", checkedit_delay_message_popup.Checked ? 1 : 0);
        }

        /// <summary>
        /// Reads from RUNNING_ENVIROMENT rather than PROGRAM_SETUP, defaulting to off and 30
        /// minutes.
        /// </summary>
        private void LoadState0AutoCancel()
        {
            ModelDevice modelDevice = new ModelDevice();

            int isUseState0AutoCancel = 0;
            int state0AutoCancelMin = 0;

            if (modelDevice != null)
            {
                // 배차대기 자동 취소 config 값 가져오기
                isUseState0AutoCancel = modelDevice.readConfigInt("RUNNING_ENVIROMENT", CurrentSectionTag, "is_use_state_0_auto_cancel", 0);
                state0AutoCancelMin = modelDevice.readConfigInt("RUNNING_ENVIROMENT", CurrentSectionTag, "state_0_auto_cancel_min", 30);
            }

            // 체크 설정
            checkedit_state_0_auto_cancel.Checked = isUseState0AutoCancel == 1 ? true : false;
            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_state_0_auto_cancel_min, state0AutoCancelMin.ToString(), true);
            // Set explicitly because CheckedChanged fires only when the value changes. If the
            // loaded value matches the current state, the handler does not run and would not
            // update the combo.
            combo_state_0_auto_cancel_min.Enabled = checkedit_state_0_auto_cancel.Checked;
        }

        private void SaveState0AutoCancel()
        {
            // 배차대기 자동 취소 값
            var isUseState0AutoCancel = checkedit_state_0_auto_cancel.Checked ? 1 : 0;
            var state0AutoCancelMin = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_state_0_auto_cancel_min));

            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            // 배차대기 자동 취소 config 값 설정
            modelDevice.writeConfigLong("RUNNING_ENVIROMENT", CurrentSectionTag, "is_use_state_0_auto_cancel", isUseState0AutoCancel);
            modelDevice.writeConfigLong("RUNNING_ENVIROMENT", CurrentSectionTag, "state_0_auto_cancel_min", state0AutoCancelMin);
        }

        // 1.0.17 의뢰지 조회 시간기준 설정
        private void Load_order_list_open_time()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Clears _objShop before loading, so no shop_id or hour from an earlier load
                // survives a failed read.
                _objShop.initObj();

                _objShop.loadFromDB(0);

                KnDevexpressFunc.ComboBoxSetSelectByKey(combo_order_list_open_time, string.Format("{0}", _objShop.order_list_open_time), true);
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // 1.0.17 의뢰지 조회 시간기준 설정
        private void Save_order_list_open_time()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int new_order_list_open_time = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_order_list_open_time));
                ObjProcedureResult resultObj = new ObjProcedureResult(0, 0, "");

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // If the connection does not open, nothing is sent and no message is shown.
                    if (conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", _objShop.shop_id);
                        conn.addParameter("order_list_open_time", new_order_list_open_time);

                        conn.execDatatableProcedure("csp_Shop_OrderListOpenTime_Set");

                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 로딩
        /// </summary>
        private void Load_default_customer_pay_type()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            int key = modelDevice.readConfigInt("RUNNING_ENVIROMENT", "default_customer_pay_type", 1);
            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_default_customer_pay_type, key.ToString(), true);
        }

        private void Save_default_customer_pay_type()
        {
            ModelDevice modelDevice = new ModelDevice();

            if (modelDevice == null) return;

            // Writes the selected key ("1", "0" or "2"), not the item's position in the list.
            int key = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_default_customer_pay_type));
            modelDevice.writeConfigLong("RUNNING_ENVIROMENT", "default_customer_pay_type", key);
        }



    }
}
