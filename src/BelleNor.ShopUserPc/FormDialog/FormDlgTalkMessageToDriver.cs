/*
 * Shows the messages exchanged between the logged-in shop and one driver, and sends new messages
 * to that driver. The constructors store the driver id, load the driver record, set up the grid
 * columns and fill the phrase combo from the database. The Load handler then shows the driver's
 * details, caps the input length and loads the history, and if the dialog was opened from a
 * received message, shows that message's body and focuses its row. A successful send clears the
 * input and reloads the history. m_driver_id gates both the list load and the send: zero or less
 * skips them.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 기사 메세지 (상점 ↔ 기사) : 기사와 주고받은 메세지 내역을 보고, 기사에게 메세지를 보낸다.
    /// </summary>
    public partial class FormDlgTalkMessageToDriver : FormDlgBase
    {
        /// <summary>
        /// Used only by panel_caption_MouseDown so the borderless form can be dragged by its
        /// caption panel.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Passed to SendMessage so Windows treats a press on the caption panel as a press on the
        /// title bar and starts moving the window.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Caps the send box's MaxLength and is the denominator in both group captions, so 37 typed
        /// characters read "(37/200)".
        /// </summary>
        private const int MESSAGE_MAX_LENGTH = 200;

        /// <summary>
        /// nid stays at its default unless the second constructor copies a message in; the Load
        /// handler only shows a received message when nid is above zero.
        /// </summary>
        private ObjTalkMessage m_recv_message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP);
        /// <summary>
        /// Its own m_driver_id is above zero only after a successful loadFromDB, and
        /// setDriverInfoToControl relies on that to choose real details over a placeholder.
        /// </summary>
        private ObjDriver m_obj_driver = new ObjDriver();
        /// <summary>
        /// Recipient driver id, kept even when the driver record cannot be read, so the list and
        /// the send still work for that id.
        /// </summary>
        private int m_driver_id = 0;

        /// <summary>
        /// 기사에게 새 메세지 (주문 목록의 기사)
        /// </summary>
        public FormDlgTalkMessageToDriver(Form _parent, int _driver_id)
        {
            InitializeComponent();

            setBaseFormBorderNone(_parent, null, DLG_TYPE.TYPE_NORMAL);

            m_driver_id = _driver_id;
            // Runs before Load because setDriverInfoToControl reads the loaded record there.
            loadDriver();

            // Columns must exist before the Load handler binds data, because the grid and the
            // handlers look values up by field name.
            initListView();
            setComboMessage();
        }

        /// <summary>
        /// 기사가 보낸 메세지 보기 (알림 클릭)
        /// </summary>
        public FormDlgTalkMessageToDriver(Form _parent, ObjTalkMessage _obj_message)
            : this(_parent, null == _obj_message ? 0 : _obj_message.from_id)
        {
            // The chained constructor has already loaded the driver from from_id, or used 0 for a
            // null message. The direction is forced to driver-to-shop whatever the copied object
            // held.
            if (null != _obj_message)
            {
                m_recv_message.setObj(_obj_message);
                m_recv_message.MessageDirection = ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP;
            }
        }

        private void loadDriver()
        {
            // Resets the record first, so a failed or skipped load leaves m_driver_id inside it at
            // its reset value rather than stale data.
            m_obj_driver.initObj();
            if (0 < m_driver_id)
            {
                // 다른 대리점 기사는 읽지 못할 수 있다 : 그때는 아이디만 보관
                m_obj_driver.loadFromDB(m_driver_id);
            }
        }

        private void initListView()
        {
            GridView gridView_tmp = (GridView)gridControl.MainView;

            // Unbinding here makes getGridViewDataSource build a fresh table on the first list
            // load.
            gridControl.DataSource = null;
            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, Font);
            // Turns on auto width, unlike the designer setting, and hides the horizontal scrollbar
            // so the 120/70/200 columns are stretched to fit the grid.
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.HorzScrollVisibility = ScrollVisibility.Never;

            if (null != gridView_tmp)
            {
                KnDevexpressFunc.gridviewColumnClearAll(gridView_tmp);
                // nid, from_id and to_id are added even though they are narrow, because the Load
                // handler locates the focused row by nid.
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "순번", "nid", 1, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "일시", "reg_datetime", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "구분", "message_direction", 70, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "메세지", "message_body", 200, true, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "발신", "from_id", 1, false, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_tmp, "수신", "to_id", 1, false, DevExpress.Utils.HorzAlignment.Default, true, false);
            }
        }

        private void FormDlgTalkMessageToDriver_Load(object sender, EventArgs e)
        {
            setDriverInfoToControl();

            ctr_tbx_message.Properties.MaxLength = MESSAGE_MAX_LENGTH;

            // Must load before the row lookup below, since LocateByValue only searches rows
            // already in the grid.
            loadMessageList();

            if (0 < m_recv_message.nid)
            {
                ctr_tbx_recv_message.Text = m_recv_message.message_body;
                int row_handle = gridView.LocateByValue("nid", m_recv_message.nid);
                // A negative handle means the message is not in the loaded list, so focus is left
                // where it was.
                if (0 <= row_handle)
                {
                    gridView.FocusedRowHandle = row_handle;
                }
            }
            ctr_tbx_message.Focus();
        }

        /// <summary>
        /// 수신 기사 정보 표시
        /// </summary>
        private void setDriverInfoToControl()
        {
            // Tests the loaded record rather than m_driver_id, so an id of 15 whose record could
            // not be read still shows a name of "기사 #15" with blank company and phone.
            if (0 < m_obj_driver.m_driver_id)
            {
                ctr_tbx_driver_name.EditValue = m_obj_driver.m_driver_name;
                ctr_tbx_driver_company_name.EditValue = m_obj_driver.m_company_name;
                ctr_tbx_driver_tel_num.EditValue = KnUtil.formatTelNumber(m_obj_driver.m_driver_contact_num);
            }
            else
            {
                ctr_tbx_driver_name.EditValue = (0 < m_driver_id) ? string.Format("기사 #{0}", m_driver_id) : "";
                ctr_tbx_driver_company_name.EditValue = "";
                ctr_tbx_driver_tel_num.EditValue = "";
            }
        }

        /// <summary>
        /// 기사와 주고받은 메세지 목록
        /// </summary>
        private void loadMessageList()
        {
            if (0 >= m_driver_id)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable table = getGridViewDataSource();
                // Rows are cleared before the connection opens, so a failed open or a null result
                // leaves an empty grid rather than stale rows; the finally block restores the
                // cursor even on these early returns.
                table.Clear();

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                    {
                        return;
                    }
                    // The list is scoped by the login key, the shop id and this driver id.
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("driver_id", m_driver_id);

                    DataTable dt = conn.execDatatableProcedure("csp_TalkMessageDriverAndShop_List");
                    if (null == dt)
                    {
                        return;
                    }
                    // Replaces the cleared table with the procedure's result as the grid's data
                    // source.
                    setGridViewDataSource(dt);
                }
            }
            catch (Exception err)
            {
                AppCore.detectException(err.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void setGridViewDataSource(DataTable dt)
        {
            // Both the loaded table and the empty fallback table go through the same schema step
            // before binding.
            ObjTalkMessage.makeTableSchema(ref dt);
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        public DataTable getGridViewDataSource()
        {
            // Returns the bound table if there is one; otherwise creates, binds and returns an
            // empty one, so callers can always call Clear on the result.
            DataTable table = (DataTable)gridControl.DataSource;
            if (null != table)
            {
                return table;
            }
            table = new DataTable();
            ObjTalkMessage.makeTableSchema(ref table);
            gridControl.SetDataSourceAllowNullAndReadOnly(table);
            return table;
        }

        /// <summary>
        /// 기사에게 메세지를 보낸다.
        /// </summary>
        private void sendMessageToDriver()
        {
            if (0 >= m_driver_id)
            {
                KnDevexpressFunc.showMessage("수신 기사가 존재하지 않습니다.", MessageBoxIcon.Stop);
                return;
            }

            // Trimming means whitespace-only input is rejected, and the trimmed text is what gets
            // saved.
            string body = ctr_tbx_message.Text.Trim();
            if (0 >= body.Length)
            {
                KnDevexpressFunc.showMessage("발신 메세지가 입력 되지 않았습니다.", MessageBoxIcon.Stop);
                return;
            }

            ObjProcedureResult result = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_DRIVER)
            {
                to_id = m_driver_id,
                message_type_cd = (int)ObjTalkMessage.MESSAGE_TYPE_CD.TO_TARGET,
                message_head = ObjTalkMessage.getMessageDirectionString(ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_DRIVER) + " 메세지",
                message_body = body,
            }.saveToDB();

            // A server message is shown with an information icon when the code is positive and a
            // stop icon otherwise. With no server message, a non-positive code shows a generic
            // failure and a positive code shows nothing.
            if (0 < result.ResultMessage.Length)
            {
                KnDevexpressFunc.showMessage(result.ResultMessage, (0 < result.ResultCode ? MessageBoxIcon.Information : MessageBoxIcon.Stop));
            }
            else if (0 >= result.ResultCode)
            {
                KnDevexpressFunc.showMessage("메세지를 보내지 못했습니다. 잠시 후 다시 시도 해 주십시오.", MessageBoxIcon.Stop);
            }

            if (0 < result.ResultCode)
            {
                // Clearing the box raises EditValueChanged, which resets the caption to "(0/200)";
                // the reload makes the new message appear in the history.
                ctr_tbx_message.Text = "";
                loadMessageList();
            }
        }

        private void selectMessage()
        {
            if (0 > gridView.FocusedRowHandle)
            {
                return;
            }
            DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
            if (null == row)
            {
                return;
            }

            ObjTalkMessage obj_message = new ObjTalkMessage();
            obj_message.setObj(row);

            // Driver-to-shop rows go to the read-only received box; any other direction is copied
            // into the editable send box, where it can be changed and sent again.
            if (KnUtil.parseInt32(row["message_direction"].ToString()) == (int)ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP)
            {
                ctr_tbx_recv_message.Text = obj_message.message_body;
            }
            else
            {
                ctr_tbx_message.Text = obj_message.message_body;
            }
        }

        #region 컨트롤 이벤트

        private void ctr_tbx_recv_message_EditValueChanged(object sender, EventArgs e)
        {
            groupControl_recv_message.Text = string.Format("수신 메세지 ({0}/{1})", ctr_tbx_recv_message.Text.Length, MESSAGE_MAX_LENGTH);
        }

        private void ctr_tbx_message_EditValueChanged(object sender, EventArgs e)
        {
            groupControl_message.Text = string.Format("발신 메세지 ({0}/{1})", ctr_tbx_message.Text.Length, MESSAGE_MAX_LENGTH);
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            sendMessageToDriver();
        }

        private void button_new_message_Click(object sender, EventArgs e)
        {
            // The received box is cleared along with the send box.
            ctr_tbx_recv_message.Text = "";
            ctr_tbx_message.Text = "";
            ctr_tbx_message.Focus();
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            // Shared by the body close button and the caption close button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void combo_message_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the placeholder entry and the no-selection state, then appends the chosen
            // phrase to the end of the current text.
            if (0 <= combo_message.SelectedIndex && combo_message.Text != "상용구")
            {
                ctr_tbx_message.Text += combo_message.SelectedItem;
            }
            // Resetting the text to the placeholder lets the same phrase be picked again and still
            // change the selection.
            combo_message.Text = "상용구";
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Only left clicks on data rows count; negative handles are not data rows.
            if (MouseButtons.Left != e.Button || 0 > e.RowHandle)
            {
                return;
            }
            gridView.FocusedRowHandle = e.RowHandle;
            selectMessage();
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (0 <= gridView.FocusedRowHandle && Keys.Enter == e.KeyCode)
            {
                selectMessage();
            }
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if ("reg_datetime" == e.Column.FieldName)
                {
                    // Any non-DateTime value, such as DBNull, becomes MinValue and is shown as
                    // "-"; real values drop seconds in the "yyyy-MM-dd HH:mm" format.
                    DateTime datetime = (e.Value is DateTime) ? (DateTime)e.Value : DateTime.MinValue;
                    e.DisplayText = (DateTime.MinValue == datetime ? "-" : datetime.ToString("yyyy-MM-dd HH:mm"));
                }
            }
            catch (Exception err)
            {
                KnLog.writeLog(err.Message);
            }
        }

        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (0 > e.RowHandle || "message_direction" != e.Column.FieldName)
            {
                return;
            }
            object value = gridView.GetRowCellValue(e.RowHandle, "message_direction");
            if (null == value || DBNull.Value == value)
            {
                return;
            }

            // Any value other than driver-to-shop is drawn as sent.
            bool is_recv = KnUtil.parseInt32(value.ToString()) == (int)ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP;
            string text = is_recv ? "수신" : "발신";
            Bitmap bitmap = ObjTalkMessage.getMessageDirectionImage(is_recv ? ObjTalkMessage.MESSAGE_DIRECTION.DRIVER_TO_SHOP
                                                                             : ObjTalkMessage.MESSAGE_DIRECTION.SHOP_TO_DRIVER, true);
            // The text starts 4 pixels in, plus the icon width when there is an icon. A 16-pixel
            // icon pushes it to 20, and in a 24-pixel-high cell the icon is drawn at Y+4.
            int width = 4;
            if (null != bitmap)
            {
                width += bitmap.Width;
                e.Graphics.DrawImage(bitmap, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - bitmap.Height) / 2, bitmap.Width, bitmap.Height);
            }
            Rectangle rec = new Rectangle(e.Bounds.X + width, e.Bounds.Y, e.Bounds.Width - width, e.Bounds.Height);
            e.Appearance.DrawString(e.Cache, text, rec);
            // Marking the cell handled stops the grid from also drawing the raw direction number.
            e.Handled = true;
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        /// <summary>
        /// 상용구 (배달메모 설정)
        /// </summary>
        private void setComboMessage()
        {
            // Clearing first stops repeat calls from duplicating phrases; if the query fails, the
            // list stays empty and only the placeholder text remains.
            combo_message.Properties.Items.Clear();
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                    {
                        return;
                    }
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    DataTable dt = conn.execDatatableProcedure("csp_ShopDeliveryMemo_ObjLoad");
                    if (null == dt)
                    {
                        return;
                    }
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row's delivery_memo becomes one phrase entry, in the order the
                        // procedure returns them.
                        combo_message.Properties.Items.Add(dr["delivery_memo"].ToString());
                    }
                }
            }
            catch (Exception err)
            {
                AppCore.detectException(err.Message);
            }
        }
    }
}
