/*
 * Shows a grid of table widgets in a DevExpress WidgetView that has a normal mode and an edit
 * mode, and saves the arrangement between runs. At construction, RestoreLayout rebuilds the
 * widgets from a saved table count and an XML layout, or builds a default grid when no layout
 * exists. Saved captions are then applied from the TABLE_LIST config section. Each widget's
 * Control.Name holds its table number, which serves as its key for captions, the dialog, the saved
 * count and the database check on close. In normal mode, activating a widget opens the table
 * dialog and then replaces the widget with a fresh one in the same cells. In edit mode, widgets
 * can be resized, closed and dragged, grid lines are drawn, and dragging across empty cells
 * creates a new widget; leaving edit mode saves everything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using BelleNor.ShopUserPc.UserControl;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.FormDialog;
using System.Net.Http;
using System.Security;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Net.NetworkInformation;
using BelleNor.ShopUserPc.FormPopup;
namespace BelleNor.ShopUserPc.FormView {
    /// <summary>
    /// View form built on FormViewBase. The edit_falg field decides which of two behaviours the
    /// shared widget handlers follow, and startRow/startCol carry the drag's starting cell from
    /// MouseDown to MouseUp.
    /// </summary>
    public class FormViewTableList : FormViewBase {
        /// <summary>
        /// Holds the parent passed to setFormMain.
        /// </summary>
        FormMain m_mainForm;
        /// <summary>
        /// True only between the edit-on and edit-off buttons. It turns on grid-line painting and
        /// drag-to-create, and turns off the dialog that normally opens when a widget is activated.
        /// </summary>
        public bool edit_falg;
        /// <summary>
        /// Dashed pens with a 5-pixel dash and a 5-pixel gap; BorderPen is used by DrawBorderLine
        /// and BorderPen2 by DrawBorderLine2.
        /// </summary>
        Pen BorderPen = new Pen(Color.Red) { DashPattern = new float[] { 5, 5 } };
        Pen BorderPen2 = new Pen(Color.Yellow) { DashPattern = new float[] { 5, 5 } };
        /// <summary>
        /// Next table number handed out by initTable; it is reset to 1 there, so after the default
        /// grid is built it is 13.
        /// </summary>
        public int count = 1;
        /// <summary>
        /// Picks one of two caption back colours: 1 gives the first, any other value the second.
        /// Every code path that creates a widget checks it.
        /// </summary>
        public int color_flag = 0;
        /// <summary>
        /// Grid cell under the mouse when the button was pressed, set in host_MouseDown.
        /// host_MouseUp may swap these values with the end cell.
        /// </summary>
        int startRow, startCol;
        /// <summary>
        /// Rubber-band rectangle in WidgetsHost client coordinates. Width and height go negative
        /// when the drag moves up or left of the press point.
        /// </summary>
        Rectangle SelectRect;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.Widget.WidgetView widgetView1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar_edit_off;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem barButton_row_add;
        private DevExpress.XtraBars.BarButtonItem barButton_column_add;
        private DevExpress.XtraBars.BarButtonItem barButton_table_add;
        private DevExpress.XtraBars.BarButtonItem barButton_row_remove;
        private DevExpress.XtraBars.BarButtonItem barButton_column_remove;
        private DevExpress.XtraBars.BarButtonItem barButton_edit_off;
        private DevExpress.XtraBars.BarButtonItem barButton_table_spacing_plus;
        private DevExpress.XtraBars.BarButtonItem barButton_table_spacing_minus;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarButtonItem barButton_table_rename;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.Bar bar_edit_on;
        private DevExpress.XtraBars.BarButtonItem barButton_edit_on;
        private DevExpress.XtraBars.Bar bar8;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockingMenuItem barDockingMenuItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonI_reset;
        private DevExpress.XtraBars.BarButtonItem barButton_max;
        private DevExpress.XtraBars.BarButtonItem barButton_half;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition1;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition columnDefinition3;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition1;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition2;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition3;
        private DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition rowDefinition4;

        /// <summary>
        /// Order matters here: the bar managers exist only after InitializeComponent, and captions
        /// can only be applied after RestoreLayout has created the widgets.
        /// </summary>
        public FormViewTableList()
        {
            InitializeComponent();
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.AllowCustomization = false;

            this.barManager2.AllowQuickCustomization = false;
            this.barManager2.AllowShowToolbarsPopup = false;
            this.barManager2.AllowCustomization = false;


            // Shows only the edit-on bar so the form opens in normal mode, matching edit_falg's
            // default of false.
            this.bar_edit_off.Visible = false;

            RestoreLayout();
            this.initTable_caption();

            // The WidgetsHost is the control the widget view paints into. Empty-cell clicks land
            // on it, so the drag handlers must be attached here rather than to the form.
            Control tempControl = base.Controls.OfType<WidgetsHost>().FirstOrDefault();
            tempControl.MouseDown += new MouseEventHandler(host_MouseDown);
            tempControl.MouseUp += new MouseEventHandler(host_MouseUp);
            tempControl.MouseMove += new MouseEventHandler(host_MouseMove);
        }

        /// <summary>
        /// Keeps the parent and registers this form with the base as the TABLE_LIST view.
        /// </summary>
        public void setFormMain(FormMain _parent)
        {
            m_mainForm = _parent;
            this.setBaseFormData(_parent, VIEW_TYPE.TABLE_LIST);
        }
        /// <summary>
        /// Builds the default layout. The outer loop (COLUMN_COUNT = 4) sets RowIndex and the inner
        /// loop (ROW_COUNT = 3) sets ColumnIndex, giving 4 rows × 3 columns = 12 widgets numbered
        /// 1–12. This matches the four row and three column definitions created in
        /// InitializeComponent. Example: table 5 is the second widget of r = 1, so it sits at row
        /// 1, column 1.
        /// </summary>
        private void initTable()
        {
            this.count = 1;
            int COLUMN_COUNT = 4;
            int ROW_COUNT = 3;
            Document document;
            for (int r = 0; r < COLUMN_COUNT; r++)
            {
                document = new Document();
                for (int j = 0; j < ROW_COUNT; j++)
                {
                    // Each widget hosts a UCTableList that is given this form and its table
                    // number.
                    document = this.widgetView1.AddDocument(new UCTableList(this, this.count)) as Document;
                    // Normal-mode lock: float, maximize, resize, close and drag are all off.
                    // barButton_edit_on_ItemClick turns resize, close and drag back on.
                    document.Properties.AllowDock = DefaultBoolean.True;
                    document.Properties.AllowFloat = DefaultBoolean.False;
                    document.Properties.AllowMaximize = DefaultBoolean.False;
                    document.Properties.AllowResize = DefaultBoolean.False;
                    document.Properties.AllowClose = DefaultBoolean.False;
                    document.Properties.AllowDragging = DefaultBoolean.False;
                    document.AppearanceActiveCaption.BackColor = Color.FromArgb(0x00E6C6E4);

                    if (this.color_flag == 1)
                    {
                        document.AppearanceCaption.BackColor = Color.FromArgb(0x00BDE6FF);
                    }
                    else
                    {
                        document.AppearanceCaption.BackColor = Color.FromArgb(0x00FFB6C1);
                    }

                    // The caption is the prefix plus the number. Control.Name is the bare number
                    // as text and is the key that every other method parses or looks up.
                    document.Caption = "테이블" + this.count.ToString();
                    document.Control.Name = this.count.ToString();
                    // Each widget covers exactly one cell; r is the row and j the column.
                    document.RowIndex = r;
                    document.RowSpan = 1;
                    document.ColumnIndex = j;
                    document.ColumnSpan = 1;
                    this.count++;
                }
            }
        }

        /// <summary>
        /// Recreates widgets numbered 1 through table_count without giving them grid positions.
        /// RestoreLayout then applies positions from the XML. Example: a count of 14 creates
        /// widgets "1" through "14".
        /// </summary>
        private void initTable_count(long table_count)
        {
            Document document;
            for (int j = 1; j < table_count + 1; j++)
            {
                document = new Document();
                document = this.widgetView1.AddDocument(new UCTableList(this, j)) as Document;
                document.Properties.AllowDock = DefaultBoolean.True;
                document.Properties.AllowFloat = DefaultBoolean.False;
                document.Properties.AllowMaximize = DefaultBoolean.False;
                document.Properties.AllowResize = DefaultBoolean.False;
                document.Properties.AllowClose = DefaultBoolean.False;
                document.Properties.AllowDragging = DefaultBoolean.False;
                document.AppearanceActiveCaption.BackColor = Color.FromArgb(0x00E6C6E4);

                if (this.color_flag == 1)
                {
                    document.AppearanceCaption.BackColor = Color.FromArgb(0x00BDE6FF);
                }
                else
                {
                    document.AppearanceCaption.BackColor = Color.FromArgb(0x00FFB6C1);
                }

                document.Caption = "테이블" + j.ToString();
                document.Control.Name = j.ToString();
            }
        }
        /// <summary>
        /// For each widget, looks up TABLE_LIST/&lt;Control.Name&gt; in the config and uses the
        /// current caption as the default. A widget that was never renamed keeps its
        /// prefix-plus-number caption.
        /// </summary>
        public void initTable_caption()
        {
            ModelDevice s_deviceinfo = new ModelDevice();
            if (s_deviceinfo != null)
            {
                for (int i = 0; i < this.widgetView1.Documents.Count; i++)
                {
                    string _caption = s_deviceinfo.readConfigString("TABLE_LIST",this.widgetView1.Documents[i].Control.Name.ToString(), this.widgetView1.Documents[i].Caption.ToString());
                    this.widgetView1.Documents[i].Caption = _caption;
                }
            }
        }
        /// <summary>
        /// Returns the document at index Count − 2, the second from the end; with three documents
        /// that is index 1.
        /// </summary>
        private Document GetLastDocument()
        {
            return this.widgetView1.Documents[this.widgetView1.Documents.Count - 2] as Document;
        }

        /// <summary>
        /// Grid lines are painted only in edit mode, which shows where a drag can create a table.
        /// </summary>
        private void widgetView1_CustomDrawBackground(object sender, CustomDrawBackgroundEventArgs e)
        {
            if (this.edit_falg == true)
            {
                DrawTabElementsBorder(e.Graphics);
            }
        }
        /// <summary>
        /// Reads WidgetView's non-public TableGroup property by reflection to get the computed
        /// pixel bounds of each row and column definition. It then draws the left and right edges
        /// of every column and the top and bottom edges of every row in dashed red.
        /// </summary>
        void DrawTabElementsBorder(Graphics gr)
        {
            TableGroup tableGroup = (TableGroup)typeof(WidgetView).GetProperty("TableGroup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(widgetView1, null);
            foreach (ColumnDefinitionInfo column in tableGroup.Info.ColumnDefinitionInfos.Values)
            {
                // A column whose right edge sits on the view's right edge is drawn one pixel
                // inside it. Example: with a view right edge of 831, that line is drawn at x =
                // 830.
                int right = column.Bounds.Right == this.widgetView1.Bounds.Right ? this.widgetView1.Bounds.Right - 1 : column.Bounds.Right;
                DrawBorderLine(gr, column.Bounds.Location, new Point(column.Bounds.X, column.Bounds.Bottom));
                DrawBorderLine(gr, new Point(right, column.Bounds.Top), new Point(right, column.Bounds.Bottom));
            }
            foreach (RowDefinitionInfo row in tableGroup.Info.RowDefinitionInfos.Values)
            {
                // Same adjustment for rows: a row bottom equal to the view's bottom is moved up
                // one pixel.
                int bottom = row.Bounds.Bottom == this.widgetView1.Bounds.Bottom ? row.Bounds.Bottom - 1 : row.Bounds.Bottom;
                DrawBorderLine(gr, row.Bounds.Location, new Point(row.Bounds.Right, row.Bounds.Y));
                DrawBorderLine(gr, new Point(row.Bounds.X, bottom), new Point(row.Bounds.Right, bottom));
            }
        }
        void DrawBorderLine(Graphics gr, Point p1, Point p2)
        {
            gr.DrawLine(BorderPen, p1, p2);
        }

        void DrawBorderLine2(Graphics gr, Point p1, Point p2)
        {
            gr.DrawLine(BorderPen2, p1, p2);
        }

        /// <summary>
        /// Always suppresses the widget view's context menu.
        /// </summary>
        private void widgetView1_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventArgs e)
        {
            e.Cancel = true;
        }
        public void caption_name(string m_caption_name,string m_control_name)
        {
            // Renames whichever widget is active at call time. For initTable_caption to find the
            // saved caption on the next load, m_control_name must be that widget's Control.Name.
            this.widgetView1.ActiveDocument.Caption = m_caption_name;

            //저장
            ModelDevice s_deviceinfo = new ModelDevice();
            if (s_deviceinfo != null)
            {
                s_deviceinfo.writeConfigString("TABLE_LIST", m_control_name, m_caption_name);
            }
        }
        /// <summary>
        /// In normal mode, activating a widget opens FormDlgTableAdd modally with the table number
        /// and caption. When the dialog closes, the widget is swapped for a new UCTableList with
        /// the same number in the same cells, so it shows current content. In edit mode nothing
        /// happens.
        /// </summary>
        private void widgetView1_DocumentActivated(object sender, DocumentEventArgs e)
        {
            if (this.widgetView1.ActiveDocument == null || this.widgetView1.ActiveDocument.Control == null) return;
            // Name, caption and position are read before RemoveDocument so they can be copied onto
            // the replacement.
            Document source = this.widgetView1.ActiveDocument as Document;
            string control_name = this.widgetView1.ActiveDocument.Control.Name;
            string caption_name = this.widgetView1.ActiveDocument.Caption;
            if (this.edit_falg == false)
            {
                //테이블 추가/수정
                int m_table_num = KnUtil.parseInt32(this.widgetView1.ActiveDocument.Control.Name);
                FormDlgTableAdd m_dlg = new FormDlgTableAdd(AppCore.Instance.Mainform, m_table_num, caption_name);
                m_dlg.ShowDialog();

                //테이블 수정 시 새로이 갱신
                this.widgetView1.DocumentActivated -= this.widgetView1_DocumentActivated;
                if (source != null)
                {
                    this.widgetView1.RemoveDocument(source.Control);
                    // The number is parsed from the saved name because source's control has
                    // already been removed.
                    Document target = this.widgetView1.AddDocument(new UCTableList(this,KnUtil.parseInt32(control_name))) as Document;
                    target.Properties.AllowDock = DefaultBoolean.True;
                    target.Properties.AllowFloat = DefaultBoolean.False;
                    target.Properties.AllowMaximize = DefaultBoolean.False;
                    target.Properties.AllowResize = DefaultBoolean.False;
                    target.Properties.AllowClose = DefaultBoolean.False;
                    target.Properties.AllowDragging = DefaultBoolean.False;
                    target.AppearanceActiveCaption.BackColor = Color.FromArgb(0x00E6C6E4);

                    if(this.color_flag == 1)
                    {
                        target.AppearanceCaption.BackColor = Color.FromArgb(0x00BDE6FF);
                    }
                    else
                    {
                        target.AppearanceCaption.BackColor = Color.FromArgb(0x00FFB6C1);
                    }
                    
                    // Position, name and caption are copied from source after activation. Example:
                    // a source at row 1, column 2 with spans 1 gives the replacement row 1, column
                    // 2.
                    this.widgetView1.ActivateDocument(target.Control);
                    target.RowIndex = source.RowIndex;
                    target.RowSpan = source.RowSpan;
                    target.ColumnIndex = source.ColumnIndex;
                    target.ColumnSpan = source.ColumnSpan;
                    // Restoring Name keeps the key used by the config, the saved count and the
                    // database check; restoring Caption keeps any custom name.
                    target.Control.Name = control_name;
                    target.Caption = caption_name;
                }

                this.widgetView1.DocumentActivated += this.widgetView1_DocumentActivated;
                this.widgetView1.EndUpdate();
            }
            return;
        }

        /// <summary>
        /// Runs the same replace-in-place as the activation handler but without showing the dialog.
        /// The form is disabled and updates are batched between BeginUpdate and EndUpdate so the
        /// layout is recalculated once. barButton_edit_off_ItemClick calls this after leaving edit
        /// mode.
        /// </summary>
        public void active_widget()
        {
            if (this.widgetView1.ActiveDocument == null || this.widgetView1.ActiveDocument.Control == null) return;
            Document source = this.widgetView1.ActiveDocument as Document;
            string control_name = this.widgetView1.ActiveDocument.Control.Name;
            string caption_name = this.widgetView1.ActiveDocument.Caption;

            //테이블 추가/수정
            int m_table_num = KnUtil.parseInt32(this.widgetView1.ActiveDocument.Control.Name);
            FormDlgTableAdd m_dlg = new FormDlgTableAdd(AppCore.Instance.Mainform, m_table_num, caption_name);

            base.Enabled = false;
            this.widgetView1.BeginUpdate();
            //테이블 수정 시 새로이 갱신
            if (source != null)
            {
                this.widgetView1.RemoveDocument(source.Control);
                Document target = this.widgetView1.AddDocument(new UCTableList(this, KnUtil.parseInt32(control_name))) as Document;
                target.Properties.AllowDock = DefaultBoolean.True;
                target.Properties.AllowFloat = DefaultBoolean.False;
                target.Properties.AllowMaximize = DefaultBoolean.False;
                target.Properties.AllowResize = DefaultBoolean.False;
                target.Properties.AllowClose = DefaultBoolean.False;
                target.Properties.AllowDragging = DefaultBoolean.False;
                target.AppearanceActiveCaption.BackColor = Color.FromArgb(0x00E6C6E4);

                if (this.color_flag == 1)
                {
                    target.AppearanceCaption.BackColor = Color.FromArgb(0x00BDE6FF);
                }
                else
                {
                    target.AppearanceCaption.BackColor = Color.FromArgb(0x00FFB6C1);
                }

                this.widgetView1.ActivateDocument(target.Control);
                target.RowIndex = source.RowIndex;
                target.RowSpan = source.RowSpan;
                target.ColumnIndex = source.ColumnIndex;
                target.ColumnSpan = source.ColumnSpan;
                target.Control.Name = control_name;
                target.Caption = caption_name;
            }
            base.Enabled = true;
            this.widgetView1.EndUpdate();
        }
        /// <summary>
        /// Enters edit mode: every widget may be resized, closed and dragged, but float and
        /// maximize stay off. The toolbars swap so only the editing tools are shown.
        /// </summary>
        private void barButton_edit_on_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.edit_falg = true;
            //drag 설정 변경
            for (int i = 0; i < this.widgetView1.Documents.Count; i++)
            {
                Document s_doc = this.widgetView1.Documents[i] as Document;

                s_doc.Properties.AllowResize = DefaultBoolean.True;
                s_doc.Properties.AllowClose = DefaultBoolean.True;
                s_doc.Properties.AllowDragging = DefaultBoolean.True;
            }
            this.bar_edit_on.Visible = false;
            this.bar_edit_off.Visible = true;
        }

        /// <summary>
        /// Saves layout and table count first so the arrangement made during editing is persisted.
        /// It then relocks every widget, swaps the toolbars back and rebuilds the active widget.
        /// </summary>
        private void barButton_edit_off_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.SaveLayout();
            this.edit_falg = false;
            for (int i = 0; i < this.widgetView1.Documents.Count; i++)
            {
                Document s_doc = this.widgetView1.Documents[i] as Document;

                s_doc.Properties.AllowResize = DefaultBoolean.False;
                s_doc.Properties.AllowClose = DefaultBoolean.False;
                s_doc.Properties.AllowDragging = DefaultBoolean.False;
            }
            this.bar_edit_off.Visible = false;
            this.bar_edit_on.Visible = true;
            active_widget();
        }

        private void barButton_table_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Needs an active widget. It opens the rename popup at the mouse position and passes this
        /// form with the widget's name and caption; with no active widget it only shows a warning.
        /// </summary>
        private void barButton_table_rename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.widgetView1.ActiveDocument != null)
            {
                string control_name = "";
                control_name = this.widgetView1.ActiveDocument.Control.Name;
                string caption_name = "";
                caption_name = this.widgetView1.ActiveDocument.Caption;
                FormPopupTableName dlg = new FormPopupTableName(this,control_name,caption_name);
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                dlg.ShowDialog();
            }
            else
            {
                var resultShowMsg = KnDevexpressFunc.showMessage("테이블을 먼저 선택해주세요", MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Appends one row definition at the bottom of the grid.
        /// </summary>
        private void barButton_row_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.widgetView1.BeginUpdate();
            this.widgetView1.Rows.Add(new RowDefinition());
            this.widgetView1.EndUpdate();
        }

        /// <summary>
        /// Appends one column definition at the right of the grid.
        /// </summary>
        private void barButton_column_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.widgetView1.Columns.Add(new ColumnDefinition());
        }

        /// <summary>
        /// Removes only the last row, and only if no widget reaches it. The test RowIndex + RowSpan
        /// &gt;= row count catches any widget ending in that row. Example with 4 rows: row 3 span 1
        /// gives 4 and blocks; row 2 span 2 gives 4 and blocks; row 1 span 2 gives 3 and passes.
        /// </summary>
        private void barButton_row_remove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TableGroup tableGroup = (TableGroup)typeof(WidgetView).GetProperty("TableGroup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(widgetView1, null);

            
            for (int i = 0; i < this.widgetView1.Documents.Count; i++)
            {
                Document s_doc = this.widgetView1.Documents[i] as Document;
                if (s_doc.RowIndex + s_doc.RowSpan >= tableGroup.Info.RowDefinitionInfos.Count)
                {
                    string doc_string = s_doc.Caption;
                    // Names the first blocking widget found and returns without removing anything.
                    var resultShowMsg = KnDevexpressFunc.showMessage("삭제할 행에["+doc_string+"] 테이블이 존재합니다. 확인해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            tableGroup.WidgetView.Rows.Remove(tableGroup.WidgetView.Rows[tableGroup.Info.RowDefinitionInfos.Count - 1]);
        }

        /// <summary>
        /// Same rule for the last column, using ColumnIndex + ColumnSpan against the column count.
        /// </summary>
        private void barButton_column_remove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TableGroup tableGroup = (TableGroup)typeof(WidgetView).GetProperty("TableGroup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(widgetView1, null);

            
            for (int i = 0; i < this.widgetView1.Documents.Count; i++)
            {
                Document s_doc = this.widgetView1.Documents[i] as Document;
                if (s_doc.ColumnIndex + s_doc.ColumnSpan >= tableGroup.Info.ColumnDefinitionInfos.Count)
                {
                    string doc_string = s_doc.Caption;
                    var resultShowMsg = KnDevexpressFunc.showMessage("삭제할 열에[" + doc_string + "] 테이블이 존재합니다. 확인해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            tableGroup.WidgetView.Columns.Remove(tableGroup.WidgetView.Columns[tableGroup.Info.ColumnDefinitionInfos.Count - 1]);
        }

        /// <summary>
        /// Spacing between widgets is kept within 0–10. At 10 this does nothing; the minus button
        /// does nothing at 0.
        /// </summary>
        private void barButton_table_spacing_plus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.widgetView1.DocumentSpacing >= 10) return;

            this.widgetView1.DocumentSpacing = this.widgetView1.DocumentSpacing + 1;
        }

        private void barButton_table_spacing_minus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.widgetView1.DocumentSpacing <= 0) return;

            this.widgetView1.DocumentSpacing = this.widgetView1.DocumentSpacing - 1;
        }
        /// <summary>
        /// Saves the highest table number, not the number of widgets. Example: widgets named 1, 2
        /// and 5 save 5, and LoadTableCount then creates widgets 1 through 5.
        /// </summary>
        private void SaveTableCount()
        {
            //테이블 개수 저장
            ModelDevice s_deviceinfo = new ModelDevice();
            if (s_deviceinfo != null)
            {
                int t_max_count = 0;
                int t_current_count = 0;
                for (int i = 0; i < this.widgetView1.Documents.Count; i++)
                {
                    t_current_count = KnUtil.parseInt32((this.widgetView1.Documents[i] as Document).Control.Name);
                    if (t_current_count > t_max_count) t_max_count = t_current_count;
                }
                s_deviceinfo.writeConfigLong("TABLE_LIST", "table_count", t_max_count);
            }
        }

        /// <summary>
        /// A saved count above 0 recreates that many numbered widgets. A missing or zero count
        /// falls back to the default 12-widget grid.
        /// </summary>
        private void LoadTableCount()
        {
            //테이블 개수 불러오기
            ModelDevice s_deviceinfo = new ModelDevice();
            if(s_deviceinfo == null) return;

            long table_count = s_deviceinfo.readConfigLong("TABLE_LIST", "table_count",0);

            if (table_count > 0)
            {
                initTable_count(table_count);
            }
            else
            {
                initTable();
            }
        }
        /// <summary>
        /// Writes the view layout to layout\&lt;form Name&gt;.xml under the startup folder, then
        /// saves the table count. Both are read back by RestoreLayout.
        /// </summary>
        public void SaveLayout()
        {
            if (this.documentManager.IsDisposing) return;

            if (this.documentManager == null) return;
            if (this.documentManager.View == null) return;
            MemoryStream ms = null;
            using (ms = new MemoryStream())
            {
                // Name is "FormViewTableList", set in InitializeComponent, so the file is
                // layout\FormViewTableList.xml.
                String fileName = Application.StartupPath + "\\layout" + "\\" + this.Name + ".xml";
                if (String.IsNullOrEmpty(fileName)) return;
                this.documentManager.View.SaveLayoutToXml(fileName);

                SaveTableCount();
            }
        }
        /// <summary>
        /// Widgets must exist before the XML is applied, so LoadTableCount runs first and the file
        /// then supplies their positions. Without a saved file, the default grid is built instead.
        /// </summary>
        public void RestoreLayout()
        {
            string fileName = Application.StartupPath + "\\layout" + "\\" + this.Name + ".xml";

            try
            {                
                if (System.IO.File.Exists(fileName))
                {
                    LoadTableCount();
                    //기존 탭 정보 보존하면서 테이블 구성에 변경있을 수 있을 때
                    foreach (BaseDocument item in this.widgetView1.Documents)
                        ((Document)((object)item)).ColumnIndex = -1;

                    this.documentManager.View.RestoreLayoutFromXml(fileName);
                    // Forces the view to recalculate the grid after the restored layout is
                    // applied.
                    this.documentManager.View.LayoutChanged();

                    
                    // View-wide default. The per-widget AllowClose set to False at creation still
                    // governs each widget in normal mode.
                    this.widgetView1.DocumentProperties.AllowClose = true;
                }
                else
                {
                    initTable();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
        private void widgetView1_DocumentDeactivated(object sender, DocumentEventArgs e)
        {

        }

        /// <summary>
        /// Edit mode only. Turns the release point into a grid cell and rejects the drag if any
        /// widget overlaps the selected cell range. Otherwise it adds a widget numbered one above
        /// the highest existing number, spanning from the press cell to the release cell inclusive.
        /// </summary>
        private void host_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.edit_falg == false) return;

            WidgetsHost wh = (WidgetsHost)sender;

            // The cell is found by integer division by the cell size. Example: host width 831 with
            // 3 columns gives 831 / 3 = 277, so x = 600 is column 600 / 277 = 2.
            int x_distinguishing = e.Location.X / (wh.Bounds.Width / this.widgetView1.Columns.Count);
            int y_distinguishing = e.Location.Y / (wh.Bounds.Height / this.widgetView1.Rows.Count);

            bool isTableCreatable = true;

            int startCol_buf = 0;
            int startRow_buf = 0;


            // t_max becomes the highest numeric Control.Name, so with widgets 1–12 the new one is
            // 13.
            int t_num = 0;
            int t_max = 0;

            for (int i = 0; i < this.widgetView1.Documents.Count; i++)
            {
                isTableCreatable = true;

                Document doc = this.widgetView1.Documents[i] as Document;

                int column_start = doc.ColumnIndex;
                int column_last = doc.ColumnIndex + doc.ColumnSpan - 1;

                int row_start = doc.RowIndex;
                int row_last = doc.RowIndex + doc.RowSpan - 1;
                //마우스 버튼 끌어서 놓을 때 시작 위치, 끝 위치 잘못 잡혔을때 바꿔주기
                if (startCol > x_distinguishing)
                {
                    startCol_buf = x_distinguishing;
                    x_distinguishing = startCol;
                    startCol = startCol_buf;
                }
                if (startRow > y_distinguishing)
                {
                    startRow_buf = y_distinguishing;
                    y_distinguishing = startRow;
                    startRow = startRow_buf;
                }

                //테이블 생성 할 수 있는지 확인
                for (int x = column_start; x <= column_last; x++)
                {
                    for (int y = startCol; y <= x_distinguishing; y++)
                    {
                        if (x == y) { isTableCreatable = false; }
                    }
                }

                // Rows are tested only after a column clash; a widget blocks creation only when
                // both its columns and its rows overlap the selection.
                if (isTableCreatable == false)
                {
                    for (int x = row_start; x <= row_last; x++)
                    {
                        for (int y = startRow; y <= y_distinguishing; y++)
                        {
                            if (x == y)
                            {
                                var resultShowMsg_ = KnDevexpressFunc.showMessage("[" + doc.Caption + "] 테이블과 겹쳐져있어 생성이 불가능합니다. 확인해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                }
                //테이블 생성할 수 있으면 진행
                t_num = KnUtil.parseInt32(doc.Control.Name);
                if (t_num > t_max) t_max = t_num;
            }
            Document target = this.widgetView1.AddDocument(new UCTableList(this, t_max + 1)) as Document;
            target.Caption = "테이블" + (t_max+1).ToString();
            target.Control.Name = (t_max + 1).ToString();
            // The new widget is created in edit mode, so resize and close are turned on here
            // rather than off.
            target.Properties.AllowDock = DefaultBoolean.True;
            target.Properties.AllowFloat = DefaultBoolean.False;
            target.Properties.AllowMaximize = DefaultBoolean.False;
            target.Properties.AllowResize = DefaultBoolean.True;
            target.Properties.AllowClose = DefaultBoolean.True;
            target.AppearanceActiveCaption.BackColor = Color.FromArgb(0x00E6C6E4);

            if (this.color_flag == 1)
            {
                target.AppearanceCaption.BackColor = Color.FromArgb(0x00BDE6FF);
            }
            else
            {
                target.AppearanceCaption.BackColor = Color.FromArgb(0x00FFB6C1);
            }


            // Span is end − start + 1. Example: columns 0 to 2 give ColumnIndex 0 and ColumnSpan
            // 3. The else branch also covers a single-cell drag (equal start and end), which gives
            // a span of 1.
            if (startCol < x_distinguishing)
            {
                target.ColumnIndex = startCol;
                target.ColumnSpan = x_distinguishing - startCol + 1;
            }
            else
            {
                target.ColumnIndex = x_distinguishing;
                target.ColumnSpan = startCol - x_distinguishing + 1;
            }
            // Rows follow the same rule.
            if (startRow < y_distinguishing)
            {
                target.RowIndex = startRow;
                target.RowSpan = y_distinguishing - startRow + 1;
            }
            else
            {
                target.RowIndex = y_distinguishing;
                target.RowSpan = startRow - y_distinguishing + 1;
            }
        }

        /// <summary>
        /// Refresh repaints the host and clears any leftover frame. The start cell uses the same
        /// formula as host_MouseUp, so both ends of the drag are measured in the same cell units.
        /// </summary>
        private void host_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.edit_falg == false) return;

            WidgetsHost wh = (WidgetsHost)sender;

            wh.Refresh();

            startCol = e.Location.X / (wh.Bounds.Width / this.widgetView1.Columns.Count);
            startRow = e.Location.Y / (wh.Bounds.Height / this.widgetView1.Rows.Count);

            // Resets the rubber band to a zero-size rectangle at the press point.
            SelectRect.Width = 0;
            SelectRect.Height = 0;
            SelectRect.X = e.Location.X;
            SelectRect.Y = e.Location.Y;
        }

        /// <summary>
        /// DrawReversibleFrame draws by inverting pixels, so drawing the same rectangle twice
        /// erases it. The old frame is drawn again to remove it, then the frame at the new size is
        /// drawn.
        /// </summary>
        private void host_MouseMove(object sender, MouseEventArgs e)
        {

            if (this.edit_falg == true && e.Button == MouseButtons.Left)
            {
                Control wh = (WidgetsHost)sender;

                ControlPaint.DrawReversibleFrame(wh.RectangleToScreen(SelectRect), Color.Black, FrameStyle.Thick);//기존에 그렸던 사각형을 지움.
                SelectRect.Width = e.X - SelectRect.X; //새로운 사각형을 그림
                SelectRect.Height = e.Y - SelectRect.Y;
                ControlPaint.DrawReversibleFrame(wh.RectangleToScreen(SelectRect), Color.Black, FrameStyle.Thick);//사각형을 그림.
            }
        }

        /// <summary>
        /// After confirmation, clears all widgets, applies FormViewTableList_original.xml from the
        /// startup folder, rebuilds the default 12 widgets and runs the edit-off handler. That
        /// handler saves this layout over the saved layout and count. If the file is missing,
        /// nothing changes.
        /// </summary>
        private void barButtonI_reset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var resultShowMsg = KnDevexpressFunc.showMessage("화면초기화를 진행하시겠습니까?", "화면초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (resultShowMsg == DialogResult.No)
            {
                return;
            }

            string fileName = Application.StartupPath + "\\FormViewTableList_original.xml";

            if (System.IO.File.Exists(fileName))
            {
                //탭 clear
                this.widgetView1.Documents.Clear();
                try
                {
                    // Errors while applying the file are ignored, so the default grid is still
                    // rebuilt.
                    this.documentManager.View.RestoreLayoutFromXml(fileName);
                    this.documentManager.View.LayoutChanged();
                }
                catch (Exception)
                {

                }

                initTable();
                // Called with null arguments because the handler does not use them.
                this.barButton_edit_off_ItemClick(null, null);
            }
            
        }

        private void barButton_half_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void barButton_max_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// Always suppresses the dock manager's context menu.
        /// </summary>
        private void dockManager1_PopupMenuShowing(object sender, DevExpress.XtraBars.Docking.PopupMenuShowingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Before a widget closes, calls the stored procedure csp_ShopTable_list with the login
        /// key, shop id and the widget's table number. If the first returned row has
        /// torder_state_cd "1", the user is asked to confirm, and answering No cancels the close.
        /// </summary>
        private void widgetView1_DocumentClosing(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB())
                    {
                        /** <변수설정> */
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("table_num", KnUtil.parseInt32(e.Document.Control.Name));

                        DataTable rdt0 = conn.execDatatableProcedure("csp_ShopTable_list");
                        // A null result or no rows lets the close go ahead; the finally block
                        // still restores the cursor.
                        if (rdt0 == null) return;

                        var rowData = rdt0.AsEnumerable();
                        if (!rowData.Any()) return;

                        // Only the first returned row is examined.
                        if (rdt0.Rows[0]["torder_state_cd"].ToString() == "1")
                        {
                            var resultShowMsg = KnDevexpressFunc.showMessage("주문내역이 존재합니다. 그래도 테이블을 삭제하시겠습니까?", "테이블삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (resultShowMsg == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is reported and the close is not cancelled.
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        public void SearchData(int m_table_num)
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, then lets the base class dispose the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. barManager1 carries the edit-off bar with the editing tools, and
        /// barManager2 carries the edit-on bar. The widget view uses table layout with 3 columns, 4
        /// rows and spacing 3, and its paint, activation, close and menu handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar_edit_off = new DevExpress.XtraBars.Bar();
            this.barButton_edit_off = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_table_add = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_table_rename = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_row_add = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_column_add = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_row_remove = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_column_remove = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_table_spacing_plus = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_table_spacing_minus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonI_reset = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_max = new DevExpress.XtraBars.BarButtonItem();
            this.barButton_half = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockingMenuItem1 = new DevExpress.XtraBars.BarDockingMenuItem();
            this.widgetView1 = new DevExpress.XtraBars.Docking2010.Views.Widget.WidgetView();
            this.columnDefinition1 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition2 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.columnDefinition3 = new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition();
            this.rowDefinition1 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition2 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition3 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.rowDefinition4 = new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.barManager2 = new DevExpress.XtraBars.BarManager();
            this.bar_edit_on = new DevExpress.XtraBars.Bar();
            this.barButton_edit_on = new DevExpress.XtraBars.BarButtonItem();
            this.bar8 = new DevExpress.XtraBars.Bar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            this.SuspendLayout();
            // 
            // documentManager
            // 
            this.documentManager.ContainerControl = this;
            this.documentManager.MenuManager = this.barManager1;
            this.documentManager.View = this.widgetView1;
            this.documentManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.widgetView1});
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_edit_off});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButton_row_add,
            this.barButton_column_add,
            this.barButton_table_add,
            this.barButton_row_remove,
            this.barButton_column_remove,
            this.barButton_edit_off,
            this.barButton_table_spacing_plus,
            this.barButton_table_spacing_minus,
            this.barButton_table_rename,
            this.barDockingMenuItem1,
            this.barButtonI_reset,
            this.barButton_max,
            this.barButton_half});
            this.barManager1.MaxItemId = 26;
            // 
            // bar_edit_off
            // 
            this.bar_edit_off.BarName = "Custom 2";
            this.bar_edit_off.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar_edit_off.DockCol = 0;
            this.bar_edit_off.DockRow = 0;
            this.bar_edit_off.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar_edit_off.FloatLocation = new System.Drawing.Point(322, 173);
            this.bar_edit_off.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_edit_off),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_table_add),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_table_rename),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_row_add),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_column_add),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_row_remove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_column_remove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_table_spacing_plus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_table_spacing_minus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonI_reset),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_max),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_half)});
            this.bar_edit_off.OptionsBar.DrawBorder = false;
            this.bar_edit_off.OptionsBar.DrawDragBorder = false;
            this.bar_edit_off.Text = "Custom 2";
            // 
            // barButton_edit_off
            // 
            this.barButton_edit_off.Caption = "편집종료";
            this.barButton_edit_off.Id = 17;
            this.barButton_edit_off.Name = "barButton_edit_off";
            this.barButton_edit_off.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_edit_off_ItemClick);
            // 
            // barButton_table_add
            // 
            this.barButton_table_add.Caption = "테이블추가";
            this.barButton_table_add.Id = 11;
            this.barButton_table_add.Name = "barButton_table_add";
            this.barButton_table_add.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButton_table_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_table_add_ItemClick);
            // 
            // barButton_table_rename
            // 
            this.barButton_table_rename.Caption = "테이블이름변경";
            this.barButton_table_rename.Id = 20;
            this.barButton_table_rename.Name = "barButton_table_rename";
            this.barButton_table_rename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_table_rename_ItemClick);
            // 
            // barButton_row_add
            // 
            this.barButton_row_add.Caption = "행추가";
            this.barButton_row_add.Id = 9;
            this.barButton_row_add.Name = "barButton_row_add";
            this.barButton_row_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_row_add_ItemClick);
            // 
            // barButton_column_add
            // 
            this.barButton_column_add.Caption = "열추가";
            this.barButton_column_add.Id = 10;
            this.barButton_column_add.Name = "barButton_column_add";
            this.barButton_column_add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_column_add_ItemClick);
            // 
            // barButton_row_remove
            // 
            this.barButton_row_remove.Caption = "행삭제";
            this.barButton_row_remove.Id = 14;
            this.barButton_row_remove.Name = "barButton_row_remove";
            this.barButton_row_remove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_row_remove_ItemClick);
            // 
            // barButton_column_remove
            // 
            this.barButton_column_remove.Caption = "열삭제";
            this.barButton_column_remove.Id = 15;
            this.barButton_column_remove.Name = "barButton_column_remove";
            this.barButton_column_remove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_column_remove_ItemClick);
            // 
            // barButton_table_spacing_plus
            // 
            this.barButton_table_spacing_plus.Caption = "테이블간격증가";
            this.barButton_table_spacing_plus.Id = 18;
            this.barButton_table_spacing_plus.Name = "barButton_table_spacing_plus";
            this.barButton_table_spacing_plus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_table_spacing_plus_ItemClick);
            // 
            // barButton_table_spacing_minus
            // 
            this.barButton_table_spacing_minus.Caption = "테이블간격감소";
            this.barButton_table_spacing_minus.Id = 19;
            this.barButton_table_spacing_minus.Name = "barButton_table_spacing_minus";
            this.barButton_table_spacing_minus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_table_spacing_minus_ItemClick);
            // 
            // barButtonI_reset
            // 
            this.barButtonI_reset.Caption = "화면초기화";
            this.barButtonI_reset.Id = 23;
            this.barButtonI_reset.Name = "barButtonI_reset";
            this.barButtonI_reset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonI_reset_ItemClick);
            // 
            // barButton_max
            // 
            this.barButton_max.Caption = "화면최대사이즈";
            this.barButton_max.Id = 24;
            this.barButton_max.Name = "barButton_max";
            this.barButton_max.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButton_max.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_max_ItemClick);
            // 
            // barButton_half
            // 
            this.barButton_half.Caption = "화면중간사이즈";
            this.barButton_half.Id = 25;
            this.barButton_half.Name = "barButton_half";
            this.barButton_half.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButton_half.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_half_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 24);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(831, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 413);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(831, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 48);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 365);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(831, 48);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 365);
            // 
            // barDockingMenuItem1
            // 
            this.barDockingMenuItem1.Caption = "Window";
            this.barDockingMenuItem1.Id = 22;
            this.barDockingMenuItem1.Name = "barDockingMenuItem1";
            // 
            // widgetView1
            // 
            this.widgetView1.Columns.AddRange(new DevExpress.XtraBars.Docking2010.Views.Widget.ColumnDefinition[] {
            this.columnDefinition1,
            this.columnDefinition2,
            this.columnDefinition3});
            this.widgetView1.DocumentSpacing = 3;
            this.widgetView1.LayoutMode = DevExpress.XtraBars.Docking2010.Views.Widget.LayoutMode.TableLayout;
            this.widgetView1.RootContainer.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.widgetView1.Rows.AddRange(new DevExpress.XtraBars.Docking2010.Views.Widget.RowDefinition[] {
            this.rowDefinition1,
            this.rowDefinition2,
            this.rowDefinition3,
            this.rowDefinition4});
            this.widgetView1.CustomDrawBackground += new DevExpress.XtraBars.Docking2010.CustomDrawBackgroundEventHandler(this.widgetView1_CustomDrawBackground);
            this.widgetView1.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.widgetView1_DocumentActivated);
            this.widgetView1.DocumentDeactivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.widgetView1_DocumentDeactivated);
            this.widgetView1.DocumentClosing += new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(this.widgetView1_DocumentClosing);
            this.widgetView1.PopupMenuShowing += new DevExpress.XtraBars.Docking2010.Views.PopupMenuShowingEventHandler(this.widgetView1_PopupMenuShowing);
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 48);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(831, 365);
            this.xtraScrollableControl1.TabIndex = 5;
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 5";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 2;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.Text = "Custom 5";
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager2;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl"});
            this.dockManager1.PopupMenuShowing += new DevExpress.XtraBars.Docking.PopupMenuShowingEventHandler(this.dockManager1_PopupMenuShowing);
            // 
            // barManager2
            // 
            this.barManager2.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_edit_on,
            this.bar8});
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.DockManager = this.dockManager1;
            this.barManager2.Form = this;
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButton_edit_on});
            this.barManager2.MaxItemId = 1;
            this.barManager2.StatusBar = this.bar8;
            // 
            // bar_edit_on
            // 
            this.bar_edit_on.BarName = "Tools";
            this.bar_edit_on.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar_edit_on.DockCol = 0;
            this.bar_edit_on.DockRow = 0;
            this.bar_edit_on.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar_edit_on.FloatLocation = new System.Drawing.Point(314, 203);
            this.bar_edit_on.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButton_edit_on)});
            this.bar_edit_on.OptionsBar.DrawBorder = false;
            this.bar_edit_on.OptionsBar.DrawDragBorder = false;
            this.bar_edit_on.Text = "Tools";
            // 
            // barButton_edit_on
            // 
            this.barButton_edit_on.Caption = "편집모드";
            this.barButton_edit_on.Id = 0;
            this.barButton_edit_on.Name = "barButton_edit_on";
            this.barButton_edit_on.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButton_edit_on_ItemClick);
            // 
            // bar8
            // 
            this.bar8.BarName = "Status bar";
            this.bar8.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar8.DockCol = 0;
            this.bar8.DockRow = 0;
            this.bar8.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar8.OptionsBar.AllowQuickCustomization = false;
            this.bar8.OptionsBar.DrawDragBorder = false;
            this.bar8.OptionsBar.UseWholeRow = true;
            this.bar8.Text = "Status bar";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.barManager2;
            this.barDockControl1.Size = new System.Drawing.Size(831, 24);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 413);
            this.barDockControl2.Manager = this.barManager2;
            this.barDockControl2.Size = new System.Drawing.Size(831, 18);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 24);
            this.barDockControl3.Manager = this.barManager2;
            this.barDockControl3.Size = new System.Drawing.Size(0, 389);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(831, 24);
            this.barDockControl4.Manager = this.barManager2;
            this.barDockControl4.Size = new System.Drawing.Size(0, 389);
            // 
            // FormViewTableList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(831, 431);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "FormViewTableList";
            this.Text = "테이블 보기";
            ((System.ComponentModel.ISupportInitialize)(this.documentManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widgetView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnDefinition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDefinition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
