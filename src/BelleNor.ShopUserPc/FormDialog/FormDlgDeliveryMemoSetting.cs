/*
 * A WinForms dialog for the logged-in shop's delivery memos: it lists them in a grid and adds,
 * edits or deletes them through a single text box. On load it builds the grid columns, resets the
 * input state and fills the grid from the csp_ShopDeliveryMemo_ObjLoad procedure. Clicking or
 * focusing a row copies that row's id into m_delivery_memo_id and its text into the editor. Each
 * button handler fills the shared m_obj_ShopDeliveryMemo from that state, calls saveToDB or
 * deleteToDB, and then reloads the grid.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgDeliveryMemoSetting : FormDlgBase
    {
        /// <summary>
        /// Id of the memo currently loaded into the editor; 0 means no row is selected. Edit and
        /// delete refuse to run while it is 0, and initDlgControl sets it back to 0.
        /// </summary>
        private int m_delivery_memo_id;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private DevExpress.XtraEditors.PanelControl panel_body;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SimpleButton button_delivery_memo_add;
        private DevExpress.XtraEditors.SimpleButton button_delivery_memo_eidt;
        private DevExpress.XtraEditors.TextEdit textEdit_delivery_memo;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton button_delivery_memo_delete;
        private System.Windows.Forms.Label label_title;
        /// <summary>
        /// Shared record rebuilt by the setDlg*SaveData methods before every save or delete, so its
        /// state from the previous action is never reused.
        /// </summary>
        ObjShopDeliveryMemo m_obj_ShopDeliveryMemo = new ObjShopDeliveryMemo();

        public FormDlgDeliveryMemoSetting(Form _parent)
        {
            InitializeComponent();
            // Places the borderless dialog relative to the parent form passed in.
            KnUtil.setDlgLocationParentCenter(_parent, this);
        }

        private void FormDlgDeliveryMemoSetting_Load(object sender, EventArgs e)
        {
            // Columns must exist before SearchData binds rows, and initDlgControl clears any
            // leftover selection before the first load.
            initView();
            initDlgControl();
            SearchData();
        }

        public void initView()
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, this.Font);

            if (gv != null)
            {
                // Existing columns are removed first, so calling initView again does not duplicate
                // them. The grid then gets an ID column 40 wide and a memo column 200 wide.
                KnDevexpressFunc.gridviewColumnClearAll(gv);
                gv.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                gv.OptionsMenu.EnableColumnMenu = false;
                gv.OptionsCustomization.AllowSort = false;
                KnDevexpressFunc.gridviewColumnAdd(gv, "ID",         "delivery_memo_id", 40, false, HorzAlignment.Center, true);
                KnDevexpressFunc.gridviewColumnAdd(gv, "배달메모", "delivery_memo", 200, true,  HorzAlignment.Near, true);
            }

            gridView.ClearSorting();
        }

        private void initDlgControl()
        {
            if (textEdit_delivery_memo.EditValue.ToString() != "")
                textEdit_delivery_memo.EditValue = "";

            textEdit_delivery_memo.Focus();
            m_obj_ShopDeliveryMemo.initObj();
            m_delivery_memo_id = 0;
        }

        private void SearchData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Rows are cleared before the connection opens, so if openDB fails or the
                // procedure returns null, the grid is left empty rather than showing stale rows.
                getGridViewDataSource().Clear();

                using (ModelDBServer.MyDbConnection di = ModelDBServer.getConnection())
                {
                    if (!di.openDB()) { return; }

                    // Both the login key and the shop id are sent, so the procedure receives the
                    // current user's shop scope.
                    di.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    di.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    DataTable dt_result = di.execDatatableProcedure("csp_ShopDeliveryMemo_ObjLoad");

                    if (dt_result == null)
                        return;

                    setGridViewDataSource(dt_result);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported by message only; the finally block still restores the
                // cursor, including on the early returns inside the using block.
                AppCore.detectException(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void setGridViewDataSource(DataTable dt)
        {
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        /// <summary>
        /// Never returns null: if nothing is bound yet, it creates a table with
        /// ObjShopDeliveryMemo's schema and binds it, so callers such as SearchData can call
        /// Clear() on the first load.
        /// </summary>
        public DataTable getGridViewDataSource()
        {
            DataTable list = (DataTable)gridControl.DataSource;

            if (list != null)
                return list;

            list = new DataTable();
            ObjShopDeliveryMemo.makeTableSchema(ref list);
            gridControl.SetDataSourceAllowNullAndReadOnly(list);

            return list;
        }

        private void saveObject()
        {
            ObjProcedureResult oResult = m_obj_ShopDeliveryMemo.saveToDB();

            // A ResultCode of 0 or below counts as failure. The procedure's own message is shown
            // if there is one, otherwise a generic failure text. Success shows nothing.
            if (oResult.ResultCode <= 0)
            {
                if (string.Empty != oResult.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(oResult.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void deleteObject()
        {
            ObjProcedureResult oResult = m_obj_ShopDeliveryMemo.deleteToDB();

            if (oResult.ResultCode <= 0)
            {
                KnDevexpressFunc.showMessage(oResult.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setDlgObjectSaveData()
        {
            m_obj_ShopDeliveryMemo.initObj();

            m_obj_ShopDeliveryMemo.m_shop_id           = AppCore.Instance.LoginUserShopID;
            // Uses the selected row's id, so edit and delete act on that existing record.
            m_obj_ShopDeliveryMemo.m_delivery_memo_id  = m_delivery_memo_id;
            m_obj_ShopDeliveryMemo.m_delivery_memo     = textEdit_delivery_memo.EditValue.ToString();

        }

        private void setNewDlgObjectSaveData()
        {
            m_obj_ShopDeliveryMemo.initObj();

            m_obj_ShopDeliveryMemo.m_shop_id            = AppCore.Instance.LoginUserShopID;
            // The id is forced to 0 whatever row is selected, so adding never carries over the id
            // of the selected memo.
            m_obj_ShopDeliveryMemo.m_delivery_memo_id   = 0;
            m_obj_ShopDeliveryMemo.m_delivery_memo      = textEdit_delivery_memo.EditValue.ToString();
        }

        private void button_delivery_memo_add_Click(object sender, EventArgs e)
        {
            if (textEdit_delivery_memo.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("추가할 메모를 입력하세요.", "메모추가", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            setNewDlgObjectSaveData();
            // The grid is reloaded even when saveObject reported a failure, and initDlgControl
            // then clears the input either way.
            saveObject();
            SearchData();

            initDlgControl();
        }

        private void button_delivery_memo_edit_Click(object sender, EventArgs e)
        {
            // The selection check comes before the text check, so with nothing selected the user
            // sees the select-a-memo warning even if text was typed.
            if (m_delivery_memo_id == 0)
            {
                KnDevexpressFunc.showMessage("수정할 메모를 선택하세요.", "메모수정", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (textEdit_delivery_memo.EditValue.ToString() == "")
            {
                KnDevexpressFunc.showMessage("수정할 메모를 입력하세요.", "메모수정", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            setDlgObjectSaveData();
            saveObject();
            SearchData();

            initDlgControl();
        }

        private void button_delivery_memo_delete_Click(object sender, EventArgs e)
        {
            if (m_delivery_memo_id == 0)
            {
                KnDevexpressFunc.showMessage("삭제할 메모를 선택하세요.", "메모삭제", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Delete reuses setDlgObjectSaveData, so the record sent carries the selected id and
            // the current editor text. Unlike add and edit, it does not call initDlgControl
            // afterwards.
            setDlgObjectSaveData();
            deleteObject();
            SearchData();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Returns early only when no row is focused and the sender is not a GridView instance.
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(DevExpress.XtraGrid.Views.Grid.GridView))
            {
                return;
            }

            // Only a single left click loads the row; a double click or a right click leaves the
            // current selection unchanged.
            if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                m_delivery_memo_id = KnUtil.parseInt32(gridView.GetDataRow(e.RowHandle)["delivery_memo_id"].ToString());
                textEdit_delivery_memo.EditValue = gridView.GetDataRow(e.RowHandle)["delivery_memo"].ToString();
            }
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps the selection in step with keyboard navigation and programmatic focus changes.
            // It loads the same two fields as a row click, and a null row (nothing focused) leaves
            // the previous selection in place.
            DataRow dr = gridView.GetFocusedDataRow();

            if (dr != null)
            {
                m_delivery_memo_id = KnUtil.parseInt32(dr["delivery_memo_id"].ToString());
                textEdit_delivery_memo.EditValue = dr["delivery_memo"].ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the three memo buttons, the close button, the grid's RowClick and
        /// FocusedRowChanged events, and the form's Load handler; the rest is layout and
        /// appearance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_body = new DevExpress.XtraEditors.PanelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.button_delivery_memo_delete = new DevExpress.XtraEditors.SimpleButton();
            this.button_delivery_memo_add = new DevExpress.XtraEditors.SimpleButton();
            this.button_delivery_memo_eidt = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_delivery_memo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).BeginInit();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_delivery_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 50, 90);
            this.panel_caption.Appearance.BorderColor = System.Drawing.Color.White;
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Appearance.Options.UseBorderColor = true;
            this.panel_caption.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(321, 42);
            this.panel_caption.TabIndex = 10;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(204, 255, 51);
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(119, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "배달메모 설정";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_close.Location = new System.Drawing.Point(283, 6);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 99;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_body
            // 
            this.panel_body.Appearance.BackColor = System.Drawing.Color.FromArgb(244, 235, 228);
            this.panel_body.Appearance.Options.UseBackColor = true;
            this.panel_body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_body.Controls.Add(this.groupControl4);
            this.panel_body.Controls.Add(this.gridControl);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(0, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(321, 484);
            this.panel_body.TabIndex = 11;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.button_delivery_memo_delete);
            this.groupControl4.Controls.Add(this.button_delivery_memo_add);
            this.groupControl4.Controls.Add(this.button_delivery_memo_eidt);
            this.groupControl4.Controls.Add(this.textEdit_delivery_memo);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Location = new System.Drawing.Point(10, 370);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(300, 103);
            this.groupControl4.TabIndex = 113;
            this.groupControl4.Text = "메모입력";
            // 
            // button_delivery_memo_delete
            // 
            this.button_delivery_memo_delete.Location = new System.Drawing.Point(200, 68);
            this.button_delivery_memo_delete.Name = "button_delivery_memo_delete";
            this.button_delivery_memo_delete.Size = new System.Drawing.Size(87, 24);
            this.button_delivery_memo_delete.TabIndex = 54;
            this.button_delivery_memo_delete.Text = "메모삭제";
            this.button_delivery_memo_delete.Click += new System.EventHandler(this.button_delivery_memo_delete_Click);
            // 
            // button_delivery_memo_add
            // 
            this.button_delivery_memo_add.Location = new System.Drawing.Point(14, 68);
            this.button_delivery_memo_add.Name = "button_delivery_memo_add";
            this.button_delivery_memo_add.Size = new System.Drawing.Size(87, 24);
            this.button_delivery_memo_add.TabIndex = 52;
            this.button_delivery_memo_add.Text = "메모추가";
            this.button_delivery_memo_add.Click += new System.EventHandler(this.button_delivery_memo_add_Click);
            // 
            // button_delivery_memo_eidt
            // 
            this.button_delivery_memo_eidt.Location = new System.Drawing.Point(107, 68);
            this.button_delivery_memo_eidt.Name = "button_delivery_memo_eidt";
            this.button_delivery_memo_eidt.Size = new System.Drawing.Size(87, 24);
            this.button_delivery_memo_eidt.TabIndex = 46;
            this.button_delivery_memo_eidt.Text = "메모수정";
            this.button_delivery_memo_eidt.Click += new System.EventHandler(this.button_delivery_memo_edit_Click);
            // 
            // textEdit_delivery_memo
            // 
            this.textEdit_delivery_memo.EditValue = "";
            this.textEdit_delivery_memo.Location = new System.Drawing.Point(44, 30);
            this.textEdit_delivery_memo.Name = "textEdit_delivery_memo";
            this.textEdit_delivery_memo.Properties.AutoHeight = false;
            this.textEdit_delivery_memo.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_delivery_memo.Size = new System.Drawing.Size(248, 20);
            this.textEdit_delivery_memo.TabIndex = 0;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(7, 33);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(30, 13);
            this.labelControl16.TabIndex = 18;
            this.labelControl16.Text = "메모:";
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(10, 10);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(300, 350);
            this.gridControl.TabIndex = 55;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // FormDlgDeliveryMemoSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(321, 526);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgDeliveryMemoSetting";
            this.Text = "메뉴설정";
            this.Load += new System.EventHandler(this.FormDlgDeliveryMemoSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_body)).EndInit();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_delivery_memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
