/*
 * Wraps the DevExpress WinForms calls that screens share. It covers message boxes and error
 * reporting that can also write to KnLog, and combo boxes whose items carry a hidden key beside
 * the name they show. It also covers grid column, footer and style setup, layout XML files kept in
 * a layout folder under the startup path, and popup menu buttons. A button keeps its
 * group-separator flag in Tag, and setPopupmenuItems reads it back from there. The combo helpers
 * only work together: the key lookups find only items added by ComboBoxAddItem.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Snc.PcLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Lanlabex.Utility
{
    /// <summary>
    /// DevExpress 공통 함수 (메시지, 그리드 컬럼/스타일/레이아웃, 콤보박스 키-값 항목, 팝업메뉴)
    /// </summary>
    public static class KnDevexpressFunc
    {
        #region 메시지
        public static DialogResult showMessage(string _text, string _caption, MessageBoxButtons _buttons, MessageBoxIcon _icon)
        {
            return XtraMessageBox.Show(_text, _caption, _buttons, _icon);
        }

        public static DialogResult showMessage(string _text, MessageBoxButtons _buttons, MessageBoxIcon _icon)
        {
            return showMessage(_text, "알림", _buttons, _icon);
        }

        /// <summary>
        /// Every overload ends in XtraMessageBox.Show; this shortest one fixes the caption "알림",
        /// shows only an OK button and uses the Information icon by default.
        /// </summary>
        public static DialogResult showMessage(string _text, MessageBoxIcon _icon = MessageBoxIcon.Information)
        {
            return showMessage(_text, "알림", MessageBoxButtons.OK, _icon);
        }

        /// <summary>
        /// By default an error is neither logged nor shown, so a call with only a message does
        /// nothing. detectException differs only in its "[EXCEPTION]" prefix and in logging by
        /// default.
        /// </summary>
        public static void detectError(string _message, bool _isShow = false, bool _isSaveLog = false)
        {
            // The log line is written before the modal dialog blocks the caller.
            if (_isSaveLog)
                KnLog.writeLog("[ERROR] " + _message);
            if (_isShow)
                showMessage(_message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void detectException(string _message, bool _isShow = false, bool _isSaveLog = true)
        {
            if (_isSaveLog)
                KnLog.writeLog("[EXCEPTION] " + _message);
            if (_isShow)
                showMessage(_message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 콤보박스 (키-값 항목)
        /// <summary>
        /// 키를 가진 콤보박스 항목 : 화면에는 값(이름)을 표시
        /// </summary>
        private class KnComboItem
        {
            public string Key;
            public string Value;

            /// <summary>
            /// The combo draws each item through ToString, so the name is displayed while the key
            /// stays hidden.
            /// </summary>
            public override string ToString()
            {
                return Value;
            }
        }

        public static void ComboBoxAddItem(this ComboBoxEdit _combo, string _key, string _value)
        {
            // A null name is stored as "" so ToString never gives null. Duplicate keys are
            // accepted, and a key lookup then selects the first of them.
            _combo.Properties.Items.Add(new KnComboItem { Key = _key, Value = _value ?? "" });
        }

        /// <summary>
        /// 선택된 항목의 키 (선택 없음 : null)
        /// </summary>
        public static string ComboBoxGetSelectedItemKey(this ComboBoxEdit _combo)
        {
            // No selection, or a selected item not added through ComboBoxAddItem, gives null
            // rather than throwing.
            return (_combo.SelectedItem as KnComboItem)?.Key;
        }

        /// <summary>
        /// 키가 같은 항목 선택, 없으면 _is_first_when_none 일 때 첫 항목
        /// </summary>
        public static void ComboBoxSetSelectByKey(this ComboBoxEdit _combo, object _key, bool _is_first_when_none = true)
        {
            // Keys are compared as strings, so an int 3 matches an item keyed "3". Null and DBNull
            // become a null key, which matches only an item added with a null key.
            string key = _key == null || _key == DBNull.Value ? null : Convert.ToString(_key);
            var items = _combo.Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] is KnComboItem item && item.Key == key)
                {
                    _combo.SelectedIndex = i;
                    return;
                }
            }
            // With no match, index 0 is chosen only when allowed and the list is not empty;
            // otherwise -1 clears the selection.
            _combo.SelectedIndex = _is_first_when_none && items.Count > 0 ? 0 : -1;
        }

        public static void ComboBoxSetStyleEditDisable(this ComboBoxEdit _combo)
        {
            // With typing disabled, the value can only be picked from the list.
            _combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public static void setComboboxCommonStyle(ComboBoxEdit _combo)
        {
            _combo.ComboBoxSetStyleEditDisable();
            _combo.Properties.DropDownRows = 10;
            _combo.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        }
        #endregion

        #region 그리드
        /// <summary>
        /// 컬럼 추가 (_read_only : 값 변경 불가, _allow_edit : 셀 편집기 허용)
        /// </summary>
        public static void gridviewColumnAdd(this GridView _view, string _caption, string _field_name, int _width, bool _visible, HorzAlignment _align, bool _read_only, bool _allow_edit = false)
        {
            // The column Name is "col_" plus the field name, e.g. field "cost" gives "col_cost".
            GridColumn column = new GridColumn
            {
                Name = "col_" + _field_name,
                FieldName = _field_name,
                Caption = _caption,
                Width = _width,
            };
            column.AppearanceCell.TextOptions.HAlignment = _align;
            column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            column.OptionsColumn.ReadOnly = _read_only;
            // ReadOnly and AllowEdit are separate switches: a read-only column that allows editing
            // still opens its editor, such as a check box or button, but its value cannot change.
            column.OptionsColumn.AllowEdit = _allow_edit;
            _view.Columns.Add(column);
            column.Visible = _visible;
        }

        /// <summary>
        /// 체크박스 컬럼 추가
        /// </summary>
        public static void gridviewCheckColumnAdd(this GridView _view, string _caption, string _field_name, int _width, bool _visible, HorzAlignment _align, bool _read_only, bool _allow_edit = false)
        {
            gridviewColumnAdd(_view, _caption, _field_name, _width, _visible, _align, _read_only, _allow_edit);
            // The Columns indexer finds the column by its field name, and gridviewColumnAdd has
            // just added it under that name.
            _view.Columns[_field_name].ColumnEdit = new RepositoryItemCheckEdit();
        }

        public static void gridviewColumnClearAll(this GridView _view)
        {
            _view.Columns.Clear();
        }

        /// <summary>
        /// 컬럼 합계(푸터) 추가
        /// </summary>
        public static void gridviewViewSummaryAdd(this GridView _view, string _field_name, SummaryItemType _type, string _format)
        {
            // An unknown field name is ignored rather than throwing.
            GridColumn column = _view.Columns[_field_name];
            if (column == null)
                return;
            column.SummaryItem.SummaryType = _type;
            column.SummaryItem.DisplayFormat = _format;
            // The footer must be shown for any summary to appear; nothing here hides it again.
            _view.OptionsView.ShowFooter = true;
        }

        /// <summary>
        /// 목록 그리드 공통 스타일 : 글꼴, 읽기 전용 행 선택, 그룹 패널 없음
        /// </summary>
        public static void gridviewSetCommonStyle(this GridControl _grid, Font _font)
        {
            // Grids whose main view is not a GridView are left untouched.
            if (!(_grid.MainView is GridView view))
                return;
            // A null font keeps the current fonts, while the remaining options are still applied.
            if (_font != null)
            {
                view.Appearance.Row.Font = _font;
                view.Appearance.HeaderPanel.Font = _font;
                view.Appearance.FooterPanel.Font = _font;
            }
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ShowIndicator = false;
            // With the view not editable, no column can be edited, whatever each column's
            // AllowEdit says.
            view.OptionsBehavior.Editable = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.FocusRectStyle = DrawFocusRectStyle.None;
        }

        /// <summary>
        /// 메인 목록 그리드 스타일 : 공통 스타일 + 편집(버튼 컬럼) 허용, 행 번호 표시
        /// </summary>
        public static void gridviewSetMainStyle(GridControl _grid, Font _font)
        {
            // The common style goes first and three of its settings are then reversed, so this
            // order must stay. A main view that is not a GridView gets nothing from either step.
            gridviewSetCommonStyle(_grid, _font);
            if (_grid.MainView is GridView view)
            {
                view.OptionsBehavior.Editable = true;
                view.OptionsView.ShowIndicator = true;
                view.OptionsMenu.EnableColumnMenu = true;
            }
        }

        private static string getLayoutFilePath(string _file_name)
        {
            string folder = Path.Combine(Application.StartupPath, "layout");
            // CreateDirectory does nothing when the folder exists, so each save or restore may
            // call it. The folder is created even on a restore that finds no file.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, _file_name);
        }

        public static void gridviewLayoutSaveToXml(GridView _view, string _file_name)
        {
            // The file name is used as given, so two views saved under the same name overwrite
            // each other's layout.
            _view.SaveLayoutToXml(getLayoutFilePath(_file_name));
        }

        /// <summary>
        /// 저장된 레이아웃 복원 (파일이 없으면 그대로)
        /// </summary>
        public static void gridviewLayoutRestoreFromXml(GridView _view, string _file_name)
        {
            string path = getLayoutFilePath(_file_name);
            if (File.Exists(path))
                _view.RestoreLayoutFromXml(path);
        }

        /// <summary>
        /// Dock and tabbed layouts share the grid layouts' folder, so file names must differ across
        /// all of them.
        /// </summary>
        public static void dockLayoutSaveToXml(DockManager _dock_manager, string _file_name)
        {
            _dock_manager.SaveLayoutToXml(getLayoutFilePath(_file_name));
        }

        public static void tabbedViewLayoutSaveToXml(TabbedView _view, string _file_name)
        {
            _view.SaveLayoutToXml(getLayoutFilePath(_file_name));
        }
        #endregion

        #region 팝업메뉴
        public static BarBaseButtonItem createPopupmenuButton(string _caption, string _name, Image _image, ItemClickEventHandler _on_click, bool _begin_group)
        {
            // Tag holds the begin-group flag so setPopupmenuItems can read it back; replacing Tag
            // later drops the separator.
            BarButtonItem button = new BarButtonItem
            {
                Caption = _caption,
                Name = _name,
                Tag = _begin_group,
            };
            button.ImageOptions.Image = _image;
            // The handler is attached once, here; passing null leaves the button without a click
            // action.
            button.ItemClick += _on_click;
            return button;
        }

        /// <summary>
        /// 팝업메뉴 항목 설정 (createPopupmenuButton 의 _begin_group 이면 구분선)
        /// </summary>
        public static void setPopupmenuItems(PopupMenu _popup_menu, List<BarBaseButtonItem> _items)
        {
            // Items are linked in list order. A separator precedes an item only when its Tag is
            // the bool true, so buttons not made by createPopupmenuButton get none.
            foreach (BarBaseButtonItem item in _items)
                _popup_menu.ItemLinks.Add(item, item.Tag is bool begin_group && begin_group);
        }
        #endregion
    }
}
