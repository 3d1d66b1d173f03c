/*
 * Runs a borderless dialog in which the shop reads its message history with companies and composes
 * messages to a company. Each constructor reads the shop-to-company messaging flag, builds the
 * grid columns, fills the stock-phrase combo and then the contact combo; the Load handler then
 * shows company details, fetches the history and, when a message was passed in, focuses and opens
 * it. Row clicks and the Enter key go through selectMessage, which uses to_id to tell received
 * rows from sent ones, reloads the shared m_obj_company and swaps the send and new-message
 * buttons. sendMessageToCompany addresses the new message from m_obj_company and the contact
 * combo, saves it, then reloads the list.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSpreadsheet.Import.Csv;
using Lanlabex.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Printer;
using BelleNor.ShopUserPc.Protocol;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgTalkMessageToCompany : FormDlgBase
    {
        /// <summary>
        /// Win32 imports used only by panel_caption_MouseDown to let the user drag the form, which
        /// has no system title bar (FormBorderStyle is None).
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Non-client left-button-down message and the caption hit-test code; sent together, they
        /// make Windows treat a press on the panel like a press on a title bar.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Holds the message the dialog was opened with. It starts empty with nid 0, and the Load
        /// handler only focuses a grid row when a constructor has copied in a message whose nid is
        /// above 0.
        /// </summary>
        private ObjTalkMessage m_recv_message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP);
        /// <summary>
        /// Company shown in the recipient pane and used as the send target; loadFromDB calls reload
        /// it in place whenever a message is opened.
        /// </summary>
        private ObjCompany m_obj_company = AppCore.Instance.LoginCompanyObj;
        /// <summary>
        /// Set in each constructor from the login company's config; it decides whether the send
        /// button or the new-message button is visible.
        /// </summary>
        private bool m_using_shop_to_company_message = false;

        /// <summary>
        /// Opens the dialog on a given message. The flag must be read before initListView, which
        /// picks the buttons from it, and m_recv_message must be filled before setCompanyManager,
        /// which adds the message's reg_user_id as a contact entry.
        /// </summary>
        public FormDlgTalkMessageToCompany(Form _parent, ObjTalkMessage _obj_message)
        {
            InitializeComponent();

            m_using_shop_to_company_message = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_TO_COMPANY_MESSAGE);

            setBaseFormBorderNone(_parent, null, DLG_TYPE.TALK_MESSAGE_TO_COMPANY);

            if (null != _obj_message)
            {
                m_recv_message.setObj(_obj_message);
                // A from_id of 0 or less means there is no sending company to load, so
                // m_obj_company keeps its current data.
                if (0 < _obj_message.from_id)
                {
                    m_obj_company.loadFromDB(_obj_message.from_id);
                }
            }

            initListView();
            setComboMessage();
            setCompanyManager();
        }

        /// <summary>
        /// Opens the dialog with no message selected; unlike the other constructor, it centres
        /// itself on the parent.
        /// </summary>
        public FormDlgTalkMessageToCompany(Form _parent)
        {
            InitializeComponent();

            m_using_shop_to_company_message = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_TO_COMPANY_MESSAGE);

            setBaseFormBorderNone(_parent, null, DLG_TYPE.TALK_MESSAGE_TO_COMPANY);

            KnUtil.setDlgLocationParentCenter(_parent, this);

            initListView();
            setComboMessage();
            setCompanyManager();
        }

        /// <summary>
        /// Rebuilds the grid columns from scratch. nid, from_id and to_id get width 1 and false
        /// visibility, so they stay in the bound rows for lookups without being shown. It also
        /// shows the send button when shop-to-company messaging is enabled and the new-message
        /// button otherwise.
        /// </summary>
        private void initListView()
        {
            GridView gridView_tmp = (GridView)gridControl.MainView;

            gridControl.DataSource = null;
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, Font);
            // Column widths are auto-fitted to the grid, so the horizontal scrollbar is turned
            // off.
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

            if (null != gridView_tmp)
            {
                KnDevexpressFunc.gridviewColumnClearAll(gridView_tmp);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "순번", "nid", 1, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "발신일시", "reg_datetime", 150, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "대리점명", "company_name", 150, true, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "구분", "message_direction", 80, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "메세지", "message_body", 100, true, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "발신", "from_id", 1, false, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "수신", "to_id", 1, false, DevExpress.Utils.HorzAlignment.Default, true, false);
            }

            if (true == m_using_shop_to_company_message)
            {
                this.button_save.Visible = true;
                this.BtnNewMessage.Visible = false;
            }
            else
            {
                this.button_save.Visible = false;
                this.BtnNewMessage.Visible = true;
            }
        }

        /// <summary>
        /// Order matters here: the list must be loaded before LocateByValue can find the opening
        /// message's row by nid.
        /// </summary>
        private void FormDlgTalkMessageToCompany_Load(object sender, EventArgs e)
        {
            setCompanyInfoToControl();

            // 수신 메세지 리스트 읽어서 표시.
            loadMessageList();

            // 메세지 200 으로 고정
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)ctr_tbx_message.Properties).MaxLength = 200;

            if (0 < m_recv_message.nid)
            {
                // selectMessage below rewrites both text boxes from the focused row, so this value
                // only remains if no row is focused.
                ctr_tbx_recv_message.Text = m_recv_message.message_body;
                int first_row_handle = this.gridView.LocateByValue("nid", m_recv_message.nid);
                this.gridView.FocusedRowHandle = first_row_handle;
                selectMessage();
            }
        }

        /// <summary>
        /// 선택된 대리점 정보를 표시.
        /// </summary>
        private void setCompanyInfoToControl()
        {
            if (0 < m_obj_company.m_company_id)
            {
                ctr_tbx_shop_company_name.EditValue = m_obj_company.m_company_name;
                KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, m_recv_message.reg_user_id, true);
                ctr_tbx_shop_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_company.m_tel_num);
            }
            else
            {
                ctr_tbx_shop_company_name.EditValue = "";
                KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, 0, true);
                ctr_tbx_shop_tel_num.EditValue = "";
            }
        }
       
        /// <summary>
        /// 서버로부터 데이타를 읽어써 보여준다.
        /// </summary>
        private void loadMessageList()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var table = this.getGridViewDataSource();
                table.Clear();

                using (var con = ModelDBServer.getConnection())
                {
                    if (!con.openDB())
                    {
                        return;
                    }
                    con.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    con.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    DataTable dt = con.execDatatableProcedure("csp_TalkMessageCompanyAndShop_List2");
                    if (null == dt)
                    {
                        return;
                    }
                    this.setGridViewDataSource(dt);
                };
            }
            catch (System.Exception err)
            {
                AppCore.detectException(err.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shapes the server table with ObjTalkMessage's schema before binding it, so the grid's
        /// column field names can match its columns.
        /// </summary>
        public void setGridViewDataSource(DataTable dt)
        {
            ObjTalkMessage.makeTableSchema(ref dt);

            this.gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        /// <summary>
        /// Always returns a table: the bound one if there is one, otherwise a new empty table given
        /// the same schema and bound to the grid at once.
        /// </summary>
        public DataTable getGridViewDataSource()
        {
            DataTable table = (DataTable)this.gridControl.DataSource;
            if (null != table)
            {
                return table;
            }
            table = new DataTable();
            ObjTalkMessage.makeTableSchema(ref table);
            this.gridControl.SetDataSourceAllowNullAndReadOnly(table);
            return table;
        }

        /// <summary>
        /// Keeps the group caption in step with the text length, e.g. a 57-character message shows
        /// "수신 메세지 (57/200)". This box is read-only, so only code changes its text.
        /// </summary>
        private void ctr_tbx_recv_message_EditValueChanged(object sender, EventArgs e)
        {
            int size = ctr_tbx_recv_message.Text.Length;
            groupControl_recv_message.Text = string.Format("수신 메세지 ({0}/200)", size);
        }

        /// <summary>
        /// Same counter for the compose box; the Load handler caps it at 200 characters.
        /// </summary>
        private void ctr_tbx_message_EditValueChanged(object sender, EventArgs e)
        {
            int size = ctr_tbx_message.Text.Length;
            groupControl_message.Text = string.Format("발신 메세지 ({0}/200)", size);
        }


        /// <summary>
        /// Send is handled entirely by sendMessageToCompany, which checks its input and reports its
        /// own errors.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            sendMessageToCompany();
        }


        private void button_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }



        /// <summary>
        /// 대리점으로 메세지를 전달한다.
        /// </summary>
        private void sendMessageToCompany()
        {
            if (0 >= m_obj_company.m_company_id)
            {
                KnDevexpressFunc.showMessage("수신 대리점이 존재하지 않습니다.", System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            if (0 >= ctr_tbx_message.Text.Trim().Length)
            {
                KnDevexpressFunc.showMessage("발신 메세지가 입력 되지 않았습니다.", System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            ObjProcedureResult result = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_COMPANY)
            {
                to_id = m_obj_company.m_company_id,
                to_user_id = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_shop_company_user_name)),
                message_head = ObjTalkMessage.getMessageDirectionString(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_COMPANY) + " 메세지",
                message_body = ctr_tbx_message.Text.Trim(),
                
            }.saveToDB();
            // The server's message is shown whenever there is one, with the information icon for a
            // positive ResultCode and the stop icon otherwise.
            if (0 < result.ResultMessage.Length)
            {
                KnDevexpressFunc.showMessage(result.ResultMessage, (0 < result.ResultCode ? MessageBoxIcon.Information : MessageBoxIcon.Stop));
            }
            // Only a positive ResultCode counts as success; the compose box is then cleared and
            // the list re-fetched so the new message appears.
            if (0 < result.ResultCode)
            {
                this.ctr_tbx_message.Text = "";
                this.loadMessageList();
            }
        }

        /// <summary>
        /// Formats only the reg_datetime column as "yyyy-MM-dd HH:mm". A null value, or one whose
        /// text is shorter than 8 characters, shows "-". A value that is not a DateTime makes the
        /// cast throw, and the exception is logged, not raised.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {

            if ((0 > this.gridView.FocusedRowHandle) && (typeof(DevExpress.XtraGrid.Views.Grid.GridView) != sender.GetType()))
            {
                return;
            }
            try
            {
                if ("reg_datetime" == e.Column.FieldName)
                {
                    if (null == e.Value)
                    {
                        e.DisplayText = "-";
                    }
                    else
                    {
                        DateTime datetime = (null == e.Value || 8 > e.Value.ToString().Length ? DateTime.MinValue : (DateTime)e.Value);
                        e.DisplayText = (DateTime.MinValue == datetime ? "-" : datetime.ToString("yyyy-MM-dd HH:mm"));
                    }
                }
                
            }
            catch (Exception err)
            {
                KnLog.writeLog(err.Message);
            }
        }

        /// <summary>
        /// Draws the message_direction column itself: a direction icon, then "수신" when to_id is
        /// this shop and "발신" otherwise. Setting e.Handled stops the grid from drawing the cell's
        /// default content.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if ((0 > e.RowHandle) || (typeof(DevExpress.XtraGrid.Views.Grid.GridView) != sender.GetType()))
            {
                return;
            }
            if (("message_direction" == e.Column.FieldName) && null != this.gridView.GetRowCellValue(e.RowHandle, "to_id"))
            {
                int to_id = (int)this.gridView.GetRowCellValue(e.RowHandle, "to_id");
                string text = "";
                Bitmap bitmap = null;
                // Left padding for the text. With a 16-pixel-wide icon the text starts 20 pixels
                // into the cell; with no icon it starts 4 pixels in.
                int width = 4;

                if (to_id == AppCore.Instance.LoginUserShopID)
                {
                    text = "수신";
                    bitmap = ObjTalkMessage.getMessageDirectionImage(ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP, true);
                }
                else
                {
                    text = "발신";
                    bitmap = ObjTalkMessage.getMessageDirectionImage(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_COMPANY, true);
                }
                
                if (null != bitmap)
                {
                    width += bitmap.Width;
                    Point iconpoint = new Point();
                    iconpoint.X = e.Bounds.Location.X + 2;
                    // Centres the icon vertically, e.g. a 24-pixel cell and a 16-pixel icon put it
                    // 4 pixels below the cell top.
                    iconpoint.Y = e.Bounds.Location.Y + (e.Bounds.Height - bitmap.Height) / 2;
                    e.Graphics.DrawImage(bitmap, iconpoint.X, iconpoint.Y, bitmap.Width, bitmap.Height);
                }
                Rectangle rec = new Rectangle(e.Bounds.X + width, e.Bounds.Y, e.Bounds.Width - width, e.Bounds.Height);
                e.Appearance.DrawString(e.Cache, text, rec);
                e.Handled = true;
            }
        }


        /// <summary>
        /// Fills the panes from the focused row. A row whose to_id is this shop is treated as
        /// received: company loaded from from_id, text in the received box, contact combo locked.
        /// Any other row is treated as sent: company loaded from to_id, text in the compose box,
        /// combo enabled.
        /// </summary>
        private void selectMessage()
        {
            if (0 > gridView.FocusedRowHandle)
            {
                return;
            }

            if (null != gridView.GetDataRow(gridView.FocusedRowHandle)["to_id"])
            {
                int to_id = KnUtil.parseInt32(gridView.GetDataRow(gridView.FocusedRowHandle)["to_id"].ToString());
                ObjTalkMessage obj_message = null;
                if (to_id == AppCore.Instance.LoginUserShopID)
                {
                    obj_message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_COMPANY);
                    obj_message.setObj(gridView.GetDataRow(gridView.FocusedRowHandle));
                    m_obj_company.loadFromDB(obj_message.from_id);
                    // Replying is offered only when the feature is on and the sender is the
                    // logged-in company; otherwise the new-message button is shown instead.
                    if (true == m_using_shop_to_company_message && obj_message.from_id.Equals(AppCore.Instance.LoginUserCompanyID))
                    {
                        this.button_save.Visible = true;
                        this.BtnNewMessage.Visible = false;
                    }
                    else
                    {
                        this.button_save.Visible = false;
                        this.BtnNewMessage.Visible = true;
                    }

                    ctr_tbx_recv_message.Text = obj_message.message_body;
                    ctr_tbx_message.Text = "";

                    ctr_tbx_shop_company_name.EditValue = m_obj_company.m_company_name;
                    ctr_cbx_shop_company_user_name.Enabled = false;
                    KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["from_user_id"], true);
                    // A key of "0" after the select means the sender was not found in the list, so
                    // it is added under the row's company_user_name and selected again.
                    if ("0" == KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_shop_company_user_name))
                    {
                        KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["from_user_id"].ToString(), gridView.GetDataRow(gridView.FocusedRowHandle)["company_user_name"].ToString());
                    }
                    KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["from_user_id"], true);
                    ctr_tbx_shop_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_company.m_tel_num);
                }
                else
                {
                    obj_message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP);
                    obj_message.setObj(gridView.GetDataRow(gridView.FocusedRowHandle));
                    m_obj_company.loadFromDB(obj_message.to_id);
                    // Same button rule for sent rows, checked against the recipient company.
                    if (true == m_using_shop_to_company_message && obj_message.to_id.Equals(AppCore.Instance.LoginUserCompanyID))
                    {
                        this.button_save.Visible = true;
                        this.BtnNewMessage.Visible = false;
                    }
                    else
                    {
                        this.button_save.Visible = false;
                        this.BtnNewMessage.Visible = true;
                    }

                    ctr_tbx_recv_message.Text = "";
                    ctr_tbx_message.Text = obj_message.message_body;

                    ctr_tbx_shop_company_name.EditValue = m_obj_company.m_company_name;
                    ctr_cbx_shop_company_user_name.Enabled = true;
                    KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["to_user_id"], true);
                    // As in the received branch, a recipient missing from the combo is added from
                    // the row and then selected.
                    if ("0" == KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_shop_company_user_name))
                    {
                        KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["to_user_id"].ToString(), gridView.GetDataRow(gridView.FocusedRowHandle)["company_user_name"].ToString());
                    }
                    KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_shop_company_user_name, gridView.GetDataRow(gridView.FocusedRowHandle)["to_user_id"], true);
                    ctr_tbx_shop_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_company.m_tel_num);
                }
                
            }
        }

        /// <summary>
        /// Acts only on left clicks that land on a column cell, so clicks on empty space below the
        /// rows do not change the panes.
        /// </summary>
        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            if ((0 > this.gridView.FocusedRowHandle) && (typeof(DevExpress.XtraGrid.Views.Grid.GridView) != sender.GetType()))
            {
                return;
            }


            MouseButtons mb = e.Button;
            if (mb != MouseButtons.Left)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
            // Retrieve the GridView.
            DevExpress.XtraGrid.Views.Grid.GridView view = this.gridView;
            // Calculate the hit point. 
            info = view.CalcHitInfo(e.Location);
            if (null == info.Column)
            {
                return;
            }
            // Focus is moved to the clicked row before selectMessage runs, because selectMessage
            // reads only FocusedRowHandle.
            gridView.FocusedRowHandle = e.RowHandle;

            selectMessage();
        }

        /// <summary>
        /// Enter opens the focused row the same way a click does, so the list can be used from the
        /// keyboard.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {

            if (0 > this.gridView.FocusedRowHandle)
            {
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                selectMessage();
            }
        }

        /// <summary>
        /// Caption close button; it behaves like button_close and closes with DialogResult.Cancel.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Releasing the mouse capture first lets Windows take over the press and run its normal
        /// window-move loop while the button is held.
        /// </summary>
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Loads the shop's delivery memos as stock phrases into combo_message. It also fetches and
        /// clears the grid's bound table, so the list stays empty until loadMessageList runs in the
        /// Load handler.
        /// </summary>
        private void setComboMessage()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var table = this.getGridViewDataSource();
                table.Clear();

                using (var con = ModelDBServer.getConnection())
                {
                    if (!con.openDB())
                    {
                        return;
                    }
                    con.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    con.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    DataTable dt = con.execDatatableProcedure("csp_ShopDeliveryMemo_ObjLoad");
                    if (null == dt)
                    {
                        return;
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        string value = dr["delivery_memo"].ToString();

                        combo_message.Properties.Items.Add(value);
                    }
                };
            }
            catch (System.Exception err)
            {
                AppCore.detectException(err.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the contact combo: "선택 안함" with key "0" first, then the opening message's
        /// reg_user when it is not 0, then each row typed "COM" whose target_user_id parses to a
        /// value other than 0.
        /// </summary>
        private void setCompanyManager()
        {
            ctr_cbx_shop_company_user_name.Properties.Items.Clear();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                using (var con = ModelDBServer.getConnection())
                {
                    if (!con.openDB())
                    {
                        return;
                    }
                    con.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    DataTable dt = con.execDatatableProcedure("csp_MessageTargetUserList");

                    KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_shop_company_user_name, "0", "선택 안함");
                    if (0 != m_recv_message.reg_user_id)
                    {
                        KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_shop_company_user_name, m_recv_message.reg_user_id.ToString(), m_recv_message.reg_user_name);
                    }
                    // A null result returns from inside the try, after the fixed entries are added
                    // but before SelectedIndex is set below.
                    if (null == dt)
                    {
                        return;
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        if ("COM" != dr["target_user_type"].ToString())
                        {
                            continue;
                        }
                        if (0 != KnUtil.parseInt32(dr["target_user_id"].ToString()))
                        {
                            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_shop_company_user_name, dr["target_user_id"].ToString(), dr["target_user_name"].ToString());
                        }
                    }
                };
                // Selects index 0, the "선택 안함" entry added first, as the default contact.
                ctr_cbx_shop_company_user_name.SelectedIndex = 0;
            }
            catch (System.Exception err)
            {
                AppCore.detectException(err.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends the chosen phrase to the compose text, then puts the "상용구" placeholder back so
        /// the same phrase can be picked again. The text check keeps that reset from appending the
        /// placeholder itself.
        /// </summary>
        private void combo_message_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_message.Text != "상용구")
            {
                ctr_tbx_message.Text += combo_message.SelectedItem;
            }
            combo_message.Text = "상용구";
        }

        /// <summary>
        /// Starts a fresh message: clears both text boxes, enables the contact combo and shows the
        /// send button. m_obj_company is not reloaded, so the recipient stays whichever company was
        /// loaded last.
        /// </summary>
        private void BtnNewMessage_Click(object sender, EventArgs e)
        {
            ctr_cbx_shop_company_user_name.Enabled = true;
            ctr_tbx_recv_message.Text = "";
            ctr_tbx_message.Text = "";
            this.BtnNewMessage.Visible = false;
            this.button_save.Visible = true;
        }
    }
}
