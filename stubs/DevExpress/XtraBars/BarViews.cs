// Stand-in for DevExpress WinForms (DevExpress.XtraBars): the internal WinForms views of bar items — filling a tool strip
// from links, the button view that supports the ribbon's CustomDrawItem, and the host of a BarEditItem's editor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    internal static class BarViews
    {
        /// <summary>Replaces the items of a tool strip (or drop-down) by views of the given links.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarViewKind kind, object owner)
        {
            ToolStripItem[] old = target.Cast<ToolStripItem>().ToArray();
            target.Clear();
            foreach (ToolStripItem item in old)
                item.Dispose();
            foreach (BarItemLink link in links)
            {
                if (link?.Item == null)
                    continue;
                if (link.m_beginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                if (link.m_owner == null)
                    link.m_owner = owner;
                target.Add(link.Item.CreateView(link, kind, owner));
            }
        }

        /// <summary>Runs an update of a view on the thread that owns its tool strip.</summary>
        internal static void OnUi(ToolStripItem view, Action action) => OnUi(view.Owner ?? view.GetCurrentParent(), action);

        internal static void OnUi(Control control, Action action)
        {
            if (control != null && !control.IsDisposed && control.IsHandleCreated && control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }
    }

    /// <summary>What RibbonItemViewInfo.Item reports for a link drawn by the ribbon.</summary>
    internal sealed class RibbonItemAdapter : IRibbonItem
    {
        private readonly BarItemLink m_link;

        internal RibbonItemAdapter(BarItemLink link)
        {
            m_link = link;
        }

        public string Text => m_link?.Item?.Caption;
    }

    /// <summary>A bar button; in a ribbon group a big button (image above text) whose painting CustomDrawItem can take over.</summary>
    internal sealed class BarButtonView : ToolStripButton
    {
        internal const int LargeHeight = 60;
        private readonly RibbonControl m_ribbon;
        private readonly bool m_large;

        internal BarButtonView(RibbonControl ribbon, bool large, int largeWidth)
        {
            m_ribbon = ribbon;
            m_large = large;
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            if (large)
            {
                TextImageRelation = TextImageRelation.ImageAboveText;
                ImageScaling = ToolStripItemImageScaling.None;
                AutoSize = false;
                Size = new Size(Math.Max(largeWidth, 60), LargeHeight);
            }
            else
            {
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_large && Owner != null)
            {
                Size preferred = GetPreferredSize(Size.Empty);
                if (preferred.Width > Width)
                    Width = preferred.Width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_ribbon != null && m_ribbon.HasCustomDrawItem)
            {
                var link = (Tag as BarViewTag)?.Link;
                var args = new BarItemCustomDrawEventArgs(e.Graphics, new Rectangle(Point.Empty, Size),
                    new RibbonItemViewInfo(new RibbonItemAdapter(link)), DrawCaption);
                if (m_ribbon.RaiseCustomDrawItem(args) && args.Handled)
                {
                    return;
                }
            }
            base.OnPaint(e);
        }

        private void DrawCaption(Graphics graphics)
        {
            Owner?.Renderer.DrawButtonBackground(new ToolStripItemRenderEventArgs(graphics, this));
            var bounds = new Rectangle(0, m_large ? 34 : 0, Width, m_large ? Height - 34 : Height);
            TextRenderer.DrawText(graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | (m_large ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter) | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Shows a BarEditItem: its caption and a WinForms editor made from its RepositoryItem.</summary>
    internal sealed class BarEditorHost : Panel
    {
        private readonly BarEditItem m_item;
        private readonly Label m_caption = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private RepositoryItem m_edit;
        private bool m_pushing;

        internal BarEditorHost(BarEditItem item)
        {
            m_item = item;
            Controls.Add(m_caption);
            RebuildEditor();
        }

        internal Control Editor { get; private set; }

        internal void RebuildEditor()
        {
            if (m_edit != null)
                m_edit.PropertiesChanged -= OnEditPropertiesChanged;
            if (Editor != null)
            {
                Controls.Remove(Editor);
                Editor.Dispose();
            }
            m_edit = m_item.Edit;
            Editor = CreateEditor(m_edit);
            Controls.Add(Editor);
            if (m_edit != null)
                m_edit.PropertiesChanged += OnEditPropertiesChanged;
            UpdateFromItem();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_edit != null)
                m_edit.PropertiesChanged -= OnEditPropertiesChanged;
            base.Dispose(disposing);
        }

        private void OnEditPropertiesChanged(object sender, EventArgs e)
        {
            BarViews.OnUi(this, UpdateFromItem);
        }

        private Control CreateEditor(RepositoryItem edit)
        {
            if (edit is RepositoryItemTrackBar)
            {
                // The range is fixed at 0 to 10 here and the RepositoryItemTrackBar's own Minimum
                // and Maximum are not read, whereas DevExpress builds the track bar from those
                // properties.
                var trackBar = new TrackBar
                {
                    Minimum = 0,
                    Maximum = 10,
                    TickStyle = TickStyle.BottomRight,
                    AutoSize = false,
                    Height = 32
                };
                trackBar.ValueChanged += (s, e) =>
                {
                    if (!m_pushing)
                        m_item.SetValueFromEditor(trackBar.Value, trackBar);
                };
                return trackBar;
            }
            if (edit is RepositoryItemHypertextLabel)
                return new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };

            // Every other RepositoryItem, a combo box or spin edit for example, becomes a plain
            // TextBox here, where DevExpress shows the editor that matches the repository item.
            var textBox = new TextBox();
            textBox.TextChanged += (s, e) =>
            {
                if (!m_pushing && !textBox.ReadOnly)
                    m_item.SetValueFromEditor(textBox.Text, textBox);
            };
            return textBox;
        }

        /// <summary>Shows the item's caption, value, size and appearance.</summary>
        internal void UpdateFromItem()
        {
            m_pushing = true;
            try
            {
                m_caption.Text = m_item.Caption;
                m_caption.Visible = !string.IsNullOrEmpty(m_item.Caption);
                Editor.Enabled = m_item.Enabled;
                object value = m_item.EditValue;
                switch (Editor)
                {
                    case TrackBar trackBar:
                        int number = 0;
                        try { number = value == null || value == DBNull.Value ? trackBar.Minimum : Convert.ToInt32(value); }
                        catch (FormatException) { }
                        catch (InvalidCastException) { }
                        trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, number));
                        break;
                    case TextBox textBox:
                        textBox.ReadOnly = m_edit == null ? !m_item.CanOpenEdit : m_edit.ReadOnly || !m_item.CanOpenEdit;
                        textBox.BorderStyle = m_edit != null && m_edit.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
                        string text = Convert.ToString(value);
                        if (textBox.Text != text)
                            textBox.Text = text;
                        break;
                    case Label label:
                        // Markup tags are stripped and the rest is shown as plain text, whereas
                        // DevExpress's hypertext label renders them as formatting.
                        label.Text = Regex.Replace(Convert.ToString(value) ?? "", "<[^>]*>", "");
                        break;
                }
                ApplyAppearance();
                LayoutParts();
            }
            finally
            {
                m_pushing = false;
            }
        }

        private void ApplyAppearance()
        {
            AppearanceObject appearance = m_edit?.Appearance;
            if (appearance == null)
                return;
            if (appearance.HasFont)
                Editor.Font = appearance.GetFont(Control.DefaultFont);
            if (appearance.Options.UseForeColor && appearance.ForeColor.A == 255)
                Editor.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseBackColor && appearance.BackColor.A == 255)
                Editor.BackColor = appearance.BackColor;
            if (appearance.Options.UseTextOptions)
            {
                HorzAlignment align = appearance.TextOptions.HAlignment;
                if (Editor is TextBox textBox)
                    textBox.TextAlign = TextOptions.ToHorizontalAlignment(align);
                else if (Editor is Label label)
                    label.TextAlign = TextOptions.ToContentAlignment(align);
            }
        }

        private void LayoutParts()
        {
            int captionWidth = m_caption.Visible ? m_caption.PreferredWidth + 4 : 0;
            int editWidth = m_item.EditWidth > 0 ? m_item.EditWidth : (Editor is TrackBar ? 150 : 100);
            int editHeight = Editor is TrackBar ? 32 : Editor.PreferredSize.Height;
            if (m_item.EditHeight > editHeight)
                editHeight = m_item.EditHeight;
            if (Editor is Label)
                editHeight = Math.Max(editHeight, Editor.Font.Height + 6);
            int height = Math.Max(editHeight, m_caption.Visible ? m_caption.PreferredHeight : 0);
            m_caption.SetBounds(0, (height - m_caption.PreferredHeight) / 2, captionWidth, m_caption.PreferredHeight);
            Editor.SetBounds(captionWidth, (height - editHeight) / 2, editWidth, editHeight);
            Size = new Size(captionWidth + editWidth, height);
        }
    }
}
