/*
 * Presents a two-level picker in one flow panel: first the dong buttons returned by one stored
 * procedure, then, after a dong is clicked, the lot and building buttons for that dong from a
 * second procedure. Each button carries its ObjSelectJiBun in Tag, and the click handlers read it
 * back and raise EventHandlerValueChanged. Every reload goes through clearItems, which empties the
 * panel and disposes the old buttons and their fonts. initViewControl must be called to show the
 * first list, because the constructor only builds the layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.UserControl
{
    /// <summary>
    /// 지번 주소 선택 컨트롤. 가게 근처의 동(洞) 버튼 → 그 동의 지번/건물 버튼.
    /// 동을 누르면 ObjSelectJiBun(gubun 0 : 동 이름만, 좌표 없음), 지번/건물을 누르면 ObjSelectJiBun(gubun 1 : 주소와 좌표) 을
    /// EventHandlerValueChanged(this, ObjSelectJiBun) 으로 알린다.
    /// </summary>
    public partial class UCAddressJiBun : DevExpress.XtraEditors.XtraUserControl
    {
        public delegate void ValueChangedEventHandler(object sender, object args);
        public event ValueChangedEventHandler EventHandlerValueChanged;

        private const int BUTTON_WIDTH = 112;
        private const int BUTTON_HEIGHT = 40;

        private bool m_show_buttons = true;
        private string m_dong_address = "";     // 지금 보이는 동 (빈 값 = 동 목록)

        public UCAddressJiBun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 위쪽 이동 버튼 줄 (동 목록 / 현재 동) 표시 여부
        /// </summary>
        public bool UCShowButtons
        {
            get { return m_show_buttons; }
            // Hides or shows the whole top bar, together with the back button and the current dong
            // label.
            set
            {
                m_show_buttons = value;
                panel_buttons.Visible = value;
            }
        }

        /// <summary>
        /// 처음 화면 (동 목록) 으로 돌아간다.
        /// </summary>
        public void initViewControl()
        {
            m_dong_address = "";
            label_current.Text = "동 선택";
            // On the dong list there is nothing to go back to, so the back button stays disabled
            // until loadJiBunList enables it.
            button_dong_list.Enabled = false;
            loadDongList();
        }

        private void clearItems()
        {
            flow_items.SuspendLayout();
            // Both handlers are detached because a button may have been created with either one,
            // depending on which list it belonged to.
            foreach (Control c in flow_items.Controls)
            {
                c.Click -= dong_Click;
                c.Click -= jibun_Click;
            }
            // The controls are copied out before Clear so they can still be disposed after they
            // leave the panel.
            Control[] removed = new Control[flow_items.Controls.Count];
            flow_items.Controls.CopyTo(removed, 0);
            flow_items.Controls.Clear();
            flow_items.ResumeLayout(true);

            // 클릭 이벤트 처리 중인 버튼일 수 있으므로 이벤트가 끝난 뒤 해제한다
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() => disposeItems(removed)));
            }
            else
            {
                // BeginInvoke needs a window handle, so without one the buttons are disposed at
                // once.
                disposeItems(removed);
            }
        }

        private static void disposeItems(Control[] _items)
        {
            foreach (Control c in _items)
            {
                // Each button owns the font created for it in addItemButton, so the font is read
                // before the control is disposed and released afterwards.
                Font font = c.Font;
                c.Dispose();
                font.Dispose();
            }
        }

        /// <summary>
        /// Every button gets a fixed 112 x 40 size and its own font, and the flow panel places the
        /// buttons left to right, wrapping into new rows.
        /// </summary>
        private SimpleButton addItemButton(string _text, object _tag, EventHandler _click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = _text;
            button.Tag = _tag;
            button.Size = new Size(BUTTON_WIDTH, BUTTON_HEIGHT);
            button.Font = new Font("GulimChe", 9F, FontStyle.Bold);
            button.TabStop = false;
            button.Click += _click;
            flow_items.Controls.Add(button);
            return button;
        }

        private DataTable execList(string _procedure, string _dong_address)
        {
            // The connection is disposed when the block ends, also on the early return.
            using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
            {
                if (!conn.openDB())
                {
                    // A connection that fails to open yields null, which both callers treat as
                    // nothing to show.
                    return null;
                }
                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                // Passing null leaves out the dong parameter entirely; this is how the dong list
                // is requested.
                if (_dong_address != null)
                {
                    conn.addParameter("dong_address", _dong_address);
                }
                return conn.execDatatableProcedure(_procedure);
            }
        }

        private void loadDongList()
        {
            // The panel is cleared before the query, so a failed query leaves it empty instead of
            // still showing the previous list.
            clearItems();
            try
            {
                DataTable dt = execList("csp_AddressJiBun_DongList", null);
                if (dt == null)
                {
                    return;
                }

                flow_items.SuspendLayout();
                foreach (DataRow row in dt.Rows)
                {
                    ObjSelectJiBun obj = new ObjSelectJiBun();
                    // gubun 0 marks a dong entry; its address_name is what loadJiBunList later
                    // sends as dong_address.
                    obj.gubun = 0;
                    obj.locate_name = KnUtil.getDataRowString(row, "dong_name");
                    obj.address_name = KnUtil.getDataRowString(row, "dong_address");
                    obj.x = KnUtil.getDataRowDouble(row, "x");
                    obj.y = KnUtil.getDataRowDouble(row, "y");
                    addItemButton(obj.locate_name, obj, dong_Click);
                }
                flow_items.ResumeLayout(true);
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("UCAddressJiBun loadDongList", ex.Message));
            }
        }

        private void loadJiBunList(ObjSelectJiBun _dong)
        {
            clearItems();
            // The current dong and its label are set before the query, so they name the selected
            // dong even when the query fails.
            m_dong_address = _dong.address_name;
            label_current.Text = _dong.address_name;
            button_dong_list.Enabled = true;

            try
            {
                DataTable dt = execList("csp_AddressJiBun_List", _dong.address_name);
                if (dt == null)
                {
                    return;
                }

                flow_items.SuspendLayout();
                foreach (DataRow row in dt.Rows)
                {
                    ObjSelectJiBun obj = new ObjSelectJiBun();
                    obj.gubun = 1;
                    obj.building_name = KnUtil.getDataRowString(row, "name");
                    obj.address_name = KnUtil.getDataRowString(row, "address");
                    obj.road_address_name = KnUtil.getDataRowString(row, "road_address");
                    obj.x = KnUtil.getDataRowDouble(row, "x");
                    obj.y = KnUtil.getDataRowDouble(row, "y");
                    string jibun = KnUtil.getDataRowString(row, "jibun");
                    // With a building name, both label and caption use it: jibun "12-3" with
                    // building "Hall A" gives locate_name "Hall A" and the two-line caption "12-3"
                    // over "Hall A"; an empty building name gives "12-3" for both.
                    obj.locate_name = string.IsNullOrEmpty(obj.building_name) ? jibun : obj.building_name;

                    string caption = string.IsNullOrEmpty(obj.building_name) ? jibun : jibun + "\r\n" + obj.building_name;
                    addItemButton(caption, obj, jibun_Click);
                }
                flow_items.ResumeLayout(true);
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("UCAddressJiBun loadJiBunList", ex.Message));
            }
        }

        private void dong_Click(object sender, EventArgs e)
        {
            ObjSelectJiBun obj = (sender as Control)?.Tag as ObjSelectJiBun;
            if (obj == null)
            {
                return;
            }

            // 동 : 지번은 다음 목록에서 고른다
            loadJiBunList(obj);
            // The list is already replaced when listeners hear of the dong, so a handler sees the
            // lot buttons for that dong.
            EventHandlerValueChanged?.Invoke(this, obj);
        }

        private void jibun_Click(object sender, EventArgs e)
        {
            ObjSelectJiBun obj = (sender as Control)?.Tag as ObjSelectJiBun;
            if (obj == null)
            {
                return;
            }
            // Choosing a lot does not change the list, so clicking the same button twice raises
            // the same entry twice.
            EventHandlerValueChanged?.Invoke(this, obj);
        }

        private void button_dong_list_Click(object sender, EventArgs e)
        {
            initViewControl();
        }
    }
}
