/*
 * Lets a shop edit its two-level product menu groups: a major-group grid, and a minor-group grid
 * that lists the children of the focused major group. Each load builds a DataTable for a grid and
 * refills an id-to-group dictionary, and the focused row is resolved back to a group object
 * through that dictionary. Add, rename and delete write to the database first. Only on success is
 * the affected grid reloaded, with the touched group focused, and reloading the major grid also
 * reloads the minor grid. IsChanged records any successful write and picks the dialog result on
 * close.
 */
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Object;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 상품 메뉴 그룹 설정 : 대분류 / 소분류 그룹을 추가, 이름변경, 삭제한다. (상품 메뉴설정에서 호출)
    /// </summary>
    public partial class FormDlgMenuGroup : FormDlgBase
    {
        /// <summary>
        /// These user32 imports are used only by panel_caption_MouseDown, to move the form by
        /// dragging its caption panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Applied as MaxLength to both name boxes, so a typed name cannot exceed 100 characters;
        /// the trimmed name that is saved may be shorter.
        /// </summary>
        private const int GROUP_NAME_MAX_LENGTH = 100;

        /// <summary>
        /// Both maps are rebuilt by makeGroupTable on every load and hold only the groups now shown
        /// in the matching grid, keyed by group id; getSelectedGroup looks up the focused row's id
        /// here.
        /// </summary>
        private readonly Dictionary<int, ObjShopProductGroup> m_major_groups = new Dictionary<int, ObjShopProductGroup>();
        private readonly Dictionary<int, ObjShopProductGroup> m_minor_groups = new Dictionary<int, ObjShopProductGroup>();

        /// <summary>그룹을 하나라도 바꾸었는지</summary>
        public bool IsChanged { get; private set; }

        public FormDlgMenuGroup(FormDlgMenuSetting _parent)
        {
            InitializeComponent();
            setBaseFormBorderNone(_parent, null, DLG_TYPE.TYPE_NORMAL);

            initGrid(gridControl_major, gridView_major);
            initGrid(gridControl_minor, gridView_minor);
            ctr_tbx_major_name.Properties.MaxLength = GROUP_NAME_MAX_LENGTH;
            ctr_tbx_minor_name.Properties.MaxLength = GROUP_NAME_MAX_LENGTH;

            // Passing 0 focuses the first major row, if there is one, and loadMajorGroups then
            // fills the minor grid for it; the grid columns must already exist at this point.
            loadMajorGroups(0);
        }

        private void initGrid(GridControl _grid, GridView _view)
        {
            KnDevexpressFunc.gridviewSetCommonStyle(_grid, Font);
            _view.OptionsView.ColumnAutoWidth = true;
            _view.HorzScrollVisibility = ScrollVisibility.Never;

            KnDevexpressFunc.gridviewColumnClearAll(_view);
            // These field names must match the DataTable columns built in makeGroupTable; the id
            // column is the value getSelectedGroupId reads from the focused row.
            KnDevexpressFunc.gridviewColumnAdd(_view, "번호", ObjShopProductGroup.db_product_group_id, 1, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(_view, "순서", "view_seq", 50, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(_view, "그룹명", ObjShopProductGroup.db_product_group_name, 200, true, DevExpress.Utils.HorzAlignment.Near, true, false);
        }

        /// <summary>
        /// Builds the table and rebuilds _map in the same pass, so the map and the grid describe
        /// the same groups in the same order. If two groups share an id, both rows are shown but
        /// the map keeps the later one.
        /// </summary>
        private static DataTable makeGroupTable(IEnumerable<ObjShopProductGroup> _groups, Dictionary<int, ObjShopProductGroup> _map)
        {
            DataTable table = new DataTable();
            table.Columns.Add(ObjShopProductGroup.db_product_group_id, typeof(int));
            table.Columns.Add("view_seq", typeof(int));
            table.Columns.Add(ObjShopProductGroup.db_product_group_name, typeof(string));

            _map.Clear();
            foreach (ObjShopProductGroup group in _groups)
            {
                _map[group.m_product_group_id] = group;
                table.Rows.Add(group.m_product_group_id, group.m_view_seq, group.m_product_group_name);
            }
            return table;
        }

        /// <summary>대분류 목록 (선택할 그룹 아이디, 0 = 첫 줄)</summary>
        private void loadMajorGroups(int _select_group_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                gridControl_major.SetDataSourceAllowNullAndReadOnly(makeGroupTable(ObjShopProductGroup.loadShopProductGroupList(), m_major_groups));
                selectRow(gridView_major, _select_group_id);
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Runs after the try block, so even when loading fails the major name box and the
            // minor grid are refreshed from whatever row is focused now; the minor selection is
            // reset to the first row.
            onMajorSelected(0);
        }

        /// <summary>선택한 대분류의 소분류 목록</summary>
        private void loadMinorGroups(int _select_group_id)
        {
            int major_id = getSelectedGroupId(gridView_major);
            try
            {
                Cursor = Cursors.WaitCursor;
                // The minor list follows the major row focused at the moment of the call. A major
                // id of 0 (no row focused) gives an empty list, which still rebinds the grid and
                // clears m_minor_groups.
                List<ObjShopProductGroup> groups = (0 < major_id) ? ObjShopProductGroup.loadShopProductGroupMinorList(major_id) : new List<ObjShopProductGroup>();
                gridControl_minor.SetDataSourceAllowNullAndReadOnly(makeGroupTable(groups, m_minor_groups));
                selectRow(gridView_minor, _select_group_id);
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            ObjShopProductGroup major = getSelectedGroup(gridView_major, m_major_groups);
            // The caption names the owning major group, e.g. a focused group named A gives "소분류 -
            // A"; with no major row it shows the plain title.
            groupControl_minor.Text = (null != major) ? string.Format("소분류 - {0}", major.m_product_group_name) : "소분류";
            // Keeps the minor name box in step with the focused minor group, and empties it when
            // none is focused.
            ctr_tbx_minor_name.Text = getSelectedGroup(gridView_minor, m_minor_groups)?.m_product_group_name ?? "";
        }

        private void onMajorSelected(int _select_minor_id)
        {
            ctr_tbx_major_name.Text = getSelectedGroup(gridView_major, m_major_groups)?.m_product_group_name ?? "";
            loadMinorGroups(_select_minor_id);
        }

        private static void selectRow(GridView _view, int _group_id)
        {
            // Only ids above 0 are looked up; 0 means the first row. An id that is not found
            // (negative handle) or a handle past the last row falls back to row 0, and an empty
            // grid gets -1 so no row is focused. Example: after adding group 15 that row is
            // focused, while asking for a deleted id focuses row 0.
            int handle = (0 < _group_id) ? _view.LocateByValue(ObjShopProductGroup.db_product_group_id, _group_id) : 0;
            if (0 > handle || handle >= _view.RowCount)
            {
                handle = (0 < _view.RowCount) ? 0 : -1;
            }
            _view.FocusedRowHandle = handle;
        }

        private static int getSelectedGroupId(GridView _view)
        {
            // A negative handle means no data row is focused. 0 is returned as the "none" value,
            // and callers test for it with 0 < id.
            if (0 > _view.FocusedRowHandle)
            {
                return 0;
            }
            DataRow row = _view.GetDataRow(_view.FocusedRowHandle);
            return (null == row) ? 0 : KnUtil.parseInt32(row[ObjShopProductGroup.db_product_group_id].ToString());
        }

        private static ObjShopProductGroup getSelectedGroup(GridView _view, Dictionary<int, ObjShopProductGroup> _map)
        {
            ObjShopProductGroup group;
            // Returns null when the focused id is not in the map; rename and delete turn that null
            // into a "select a group" warning.
            return _map.TryGetValue(getSelectedGroupId(_view), out group) ? group : null;
        }

        /// <summary>그룹 추가 (_parent_id 0 = 대분류)</summary>
        private int addGroup(int _parent_id, string _name)
        {
            // The name is trimmed before it is checked and saved, so " abc " is stored as "abc"
            // and a name of only spaces is rejected. Every rejection returns 0, so the caller
            // skips the reload.
            _name = (_name ?? "").Trim();
            if (0 >= _name.Length)
            {
                KnDevexpressFunc.showMessage("그룹명을 입력해 주십시오.", MessageBoxIcon.Warning);
                return 0;
            }

            ObjShopProductGroup group = new ObjShopProductGroup();
            // Id 0 marks a new record. Parent 0 makes a major group; any other parent makes a
            // minor group under that major id.
            group.m_product_group_id = 0;
            group.m_shop_id = AppCore.Instance.LoginUserShopID;
            group.m_product_group_parent_id = _parent_id;
            group.m_product_group_name = _name;
            return saveGroup(group);
        }

        /// <summary>그룹 이름 변경</summary>
        private int renameGroup(ObjShopProductGroup _group, string _name)
        {
            if (null == _group)
            {
                KnDevexpressFunc.showMessage("이름을 바꿀 그룹을 선택해 주십시오.", MessageBoxIcon.Warning);
                return 0;
            }
            _name = (_name ?? "").Trim();
            if (0 >= _name.Length)
            {
                KnDevexpressFunc.showMessage("그룹명을 입력해 주십시오.", MessageBoxIcon.Warning);
                return 0;
            }
            // An unchanged name skips the save and returns the existing id. The caller still
            // reloads and refocuses the row, but IsChanged is left as it was.
            if (_name == _group.m_product_group_name)
            {
                return _group.m_product_group_id;
            }

            // The new name is set on a separate object filled by setObj, not on the object held in
            // the map.
            ObjShopProductGroup group = new ObjShopProductGroup();
            group.setObj(_group);
            group.m_product_group_name = _name;
            return saveGroup(group);
        }

        private int saveGroup(ObjShopProductGroup _group)
        {
            ObjProcedureResult result = _group.saveToDB();
            // Only ResultCode 1 counts as success. Any other code shows the server message, or a
            // default text when that message is empty, and returns 0.
            if (1 != result.ResultCode)
            {
                KnDevexpressFunc.showMessage(0 < result.ResultMessage.Length ? result.ResultMessage : "그룹을 저장하지 못했습니다.", MessageBoxIcon.Error);
                return 0;
            }
            IsChanged = true;
            // A positive ResultValue is returned, e.g. 15; otherwise the group's own id is
            // returned, e.g. 7 when renaming group 7. A new group with ResultValue 0 gives 0, so
            // the caller does not reload.
            return (0 < result.ResultValue) ? (int)result.ResultValue : _group.m_product_group_id;
        }

        /// <summary>그룹 삭제 (하위 그룹이나 상품이 있으면 서버가 거부)</summary>
        private bool deleteGroup(ObjShopProductGroup _group)
        {
            if (null == _group)
            {
                KnDevexpressFunc.showMessage("삭제할 그룹을 선택해 주십시오.", MessageBoxIcon.Warning);
                return false;
            }
            // Nothing is deleted unless the user answers Yes; any other answer returns false and
            // shows no further message.
            if (DialogResult.Yes != KnDevexpressFunc.showMessage("[" + _group.m_product_group_name + "] 그룹을 삭제하시겠습니까?", "그룹 삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return false;
            }

            ObjProcedureResult result = _group.deleteToDB();
            // A failed delete shows the server message or a default, returns false and leaves
            // IsChanged unchanged, so the grid is not reloaded.
            if (1 != result.ResultCode)
            {
                KnDevexpressFunc.showMessage(0 < result.ResultMessage.Length ? result.ResultMessage : "그룹을 삭제하지 못했습니다.", MessageBoxIcon.Error);
                return false;
            }
            IsChanged = true;
            return true;
        }

        #region 이벤트

        private void gridView_major_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A new major focus always resets the minor grid to its first row.
            onMajorSelected(0);
        }

        private void gridView_minor_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ctr_tbx_minor_name.Text = getSelectedGroup(gridView_minor, m_minor_groups)?.m_product_group_name ?? "";
        }

        private void ctr_btn_major_add_Click(object sender, EventArgs e)
        {
            // Reloads with the returned id so the new group is focused. On 0 nothing is reloaded
            // and the typed name stays in the box for correction.
            int id = addGroup(0, ctr_tbx_major_name.Text);
            if (0 < id)
            {
                loadMajorGroups(id);
            }
        }

        private void ctr_btn_major_rename_Click(object sender, EventArgs e)
        {
            int id = renameGroup(getSelectedGroup(gridView_major, m_major_groups), ctr_tbx_major_name.Text);
            if (0 < id)
            {
                loadMajorGroups(id);
            }
        }

        private void ctr_btn_major_delete_Click(object sender, EventArgs e)
        {
            if (deleteGroup(getSelectedGroup(gridView_major, m_major_groups)))
            {
                // After a delete, focus returns to the first major row, which also reloads that
                // row's minor groups.
                loadMajorGroups(0);
            }
        }

        private void ctr_btn_minor_add_Click(object sender, EventArgs e)
        {
            int major_id = getSelectedGroupId(gridView_major);
            // A minor group needs a focused major group as its parent. The check is made here
            // because addGroup treats parent 0 as a request for a major group.
            if (0 >= major_id)
            {
                KnDevexpressFunc.showMessage("소분류를 추가할 대분류를 먼저 선택해 주십시오.", MessageBoxIcon.Warning);
                return;
            }
            int id = addGroup(major_id, ctr_tbx_minor_name.Text);
            if (0 < id)
            {
                // Only the minor grid is reloaded; the major grid and its focus stay as they are.
                loadMinorGroups(id);
            }
        }

        private void ctr_btn_minor_rename_Click(object sender, EventArgs e)
        {
            int id = renameGroup(getSelectedGroup(gridView_minor, m_minor_groups), ctr_tbx_minor_name.Text);
            if (0 < id)
            {
                loadMinorGroups(id);
            }
        }

        private void ctr_btn_minor_delete_Click(object sender, EventArgs e)
        {
            if (deleteGroup(getSelectedGroup(gridView_minor, m_minor_groups)))
            {
                loadMinorGroups(0);
            }
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            // OK means at least one add, rename or delete succeeded while the dialog was open;
            // otherwise the result is Cancel.
            DialogResult = IsChanged ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse capture is released and the press is sent on as a caption hit
                // (HT_CAPTION), so Windows moves the form while the left button stays held.
                ReleaseCapture();
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion
    }
}
