// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// A panel that places its controls by the items of its root group: each item's control goes into the item's cell
    /// less the caption, which the panel draws. Cells that reach the right or bottom edge of their group stretch with it.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private const int CaptionHeight = 20;
        private const int Spacing = 2;
        private LayoutControlGroup root;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; PerformLayout(); }
        }

        /// <summary>
        /// Only stored: nothing in this stub reads it, while in DevExpress a true value lets the
        /// user open the layout's customization menu and form at run time.
        /// </summary>
        public bool AllowCustomization { get; set; }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        /// <summary>An auto-sized layout control takes the height its root group was designed with.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (root == null || root.Size.IsEmpty)
                return base.GetPreferredSize(proposedSize);
            return new Size(Math.Max(Width, proposedSize.Width == int.MaxValue ? root.Size.Width : proposedSize.Width), root.Size.Height);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root != null)
                Arrange(root, new Rectangle(Point.Empty, ClientSize));
            Invalidate();
        }

        private void Arrange(LayoutControlGroup group, Rectangle area)
        {
            group.Bounds = area;
            Rectangle content = area;
            if (group.ShowsBorder)
                content = new Rectangle(content.X + Spacing, content.Y + CaptionHeight, content.Width - 2 * Spacing, content.Height - CaptionHeight - Spacing);
            if (group.ShowsBorder || group.EnableIndentsWithoutBorders == DefaultBoolean.True)
            {
                Utils.Padding padding = group.Padding;
                content = new Rectangle(content.X + padding.Left, content.Y + padding.Top,
                    content.Width - padding.Left - padding.Right, content.Height - padding.Top - padding.Bottom);
            }
            // Flow groups take the regular path in this stub and keep their designed places, while
            // DevExpress wraps the items of a Flow group from row to row as space allows.
            if (group.LayoutMode == LayoutMode.Table && group.OptionsTableLayoutGroup.ColumnDefinitions.Count > 0)
                ArrangeTable(group, content);
            else
                ArrangeRegular(group, content);
        }

        private void ArrangeRegular(LayoutControlGroup group, Rectangle content)
        {
            int designedWidth = 0;
            int designedHeight = 0;
            foreach (BaseLayoutItem item in group.Items)
            {
                designedWidth = Math.Max(designedWidth, item.Location.X + item.Size.Width);
                designedHeight = Math.Max(designedHeight, item.Location.Y + item.Size.Height);
            }
            foreach (BaseLayoutItem item in group.Items)
            {
                int width = item.Location.X + item.Size.Width >= designedWidth ? content.Width - item.Location.X : item.Size.Width;
                int height = item.Location.Y + item.Size.Height >= designedHeight && item is LayoutControlGroup
                    ? content.Height - item.Location.Y : item.Size.Height;
                Place(item, new Rectangle(content.X + item.Location.X, content.Y + item.Location.Y, Math.Max(0, width), Math.Max(0, height)));
            }
        }

        private void ArrangeTable(LayoutControlGroup group, Rectangle content)
        {
            IList<ColumnDefinition> columns = group.OptionsTableLayoutGroup.ColumnDefinitions;
            IList<RowDefinition> rows = group.OptionsTableLayoutGroup.RowDefinitions;
            int[] widths = new int[columns.Count];
            int[] heights = new int[Math.Max(1, rows.Count)];
            double[] columnSizes = new double[columns.Count];
            SizeType[] columnTypes = new SizeType[columns.Count];
            for (int i = 0; i < columns.Count; i++)
            {
                columnSizes[i] = columns[i].Width;
                columnTypes[i] = columns[i].SizeType;
            }
            double[] rowSizes = new double[heights.Length];
            SizeType[] rowTypes = new SizeType[heights.Length];
            for (int i = 0; i < rows.Count; i++)
            {
                rowSizes[i] = rows[i].Height;
                rowTypes[i] = rows[i].SizeType;
            }
            if (rows.Count == 0)
            {
                rowSizes[0] = 100;
                rowTypes[0] = SizeType.Percent;
            }
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem cell = item as LayoutControlItem;
                int column = cell == null ? 0 : Math.Min(cell.OptionsTableLayoutItem.ColumnIndex, widths.Length - 1);
                int row = cell == null ? 0 : Math.Min(cell.OptionsTableLayoutItem.RowIndex, heights.Length - 1);
                if (columnTypes[column] == SizeType.AutoSize)
                    columnSizes[column] = Math.Max(columnSizes[column], item.Size.Width);
                if (rowTypes[row] == SizeType.AutoSize)
                    rowSizes[row] = Math.Max(rowSizes[row], item.Size.Height);
            }
            Share(columnSizes, columnTypes, content.Width, widths);
            Share(rowSizes, rowTypes, content.Height, heights);
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem cell = item as LayoutControlItem;
                int column = cell == null ? 0 : Math.Min(cell.OptionsTableLayoutItem.ColumnIndex, widths.Length - 1);
                int row = cell == null ? 0 : Math.Min(cell.OptionsTableLayoutItem.RowIndex, heights.Length - 1);
                int x = content.X;
                for (int i = 0; i < column; i++)
                    x += widths[i];
                int y = content.Y;
                for (int i = 0; i < row; i++)
                    y += heights[i];
                Place(item, new Rectangle(x, y, widths[column], heights[row]));
            }
        }

        /// <summary>Gives fixed and fitted sizes first, then shares what is left by the percents.</summary>
        private static void Share(double[] sizes, SizeType[] types, int total, int[] result)
        {
            double fixedSum = 0;
            double percentSum = 0;
            for (int i = 0; i < sizes.Length; i++)
            {
                if (types[i] == SizeType.Percent)
                    percentSum += sizes[i];
                else
                    fixedSum += sizes[i];
            }
            double left = Math.Max(0, total - fixedSum);
            for (int i = 0; i < sizes.Length; i++)
                result[i] = (int)(types[i] == SizeType.Percent ? (percentSum > 0 ? left * sizes[i] / percentSum : 0) : sizes[i]);
        }

        private void Place(BaseLayoutItem item, Rectangle bounds)
        {
            item.Bounds = bounds;
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                Arrange(group, bounds);
                return;
            }
            LayoutControlItem cell = item as LayoutControlItem;
            if (cell == null || cell.Control == null)
                return;
            Rectangle area = bounds;
            if (item.ShowsText)
            {
                // Any caption place other than Top puts the caption on the left in this stub,
                // while DevExpress puts it to the right of or below the control for Right and
                // Bottom.
                if (item.TextLocation == Locations.Top)
                    area = new Rectangle(area.X, area.Y + item.TextSize.Height + Spacing, area.Width, area.Height - item.TextSize.Height - Spacing);
                else
                    area = new Rectangle(area.X + item.TextSize.Width + 5, area.Y, area.Width - item.TextSize.Width - 5, area.Height);
            }
            area.Inflate(-Spacing, -Spacing);
            // MinSize, MaxSize, SizeConstraintsType and ControlAlignment are ignored in this stub,
            // so the control always fills its whole cell, while DevExpress keeps a Custom item
            // within its MinSize and MaxSize.
            cell.Control.Bounds = new Rectangle(area.X, area.Y, Math.Max(0, area.Width), Math.Max(0, area.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null)
                PaintItem(e.Graphics, root);
        }

        private void PaintItem(Graphics graphics, BaseLayoutItem item)
        {
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                if (group.ShowsBorder)
                {
                    Rectangle box = group.Bounds;
                    box.Width -= 1;
                    box.Height -= 1;
                    // This stub draws a plain frame and caption in system colours, while
                    // DevExpress draws group frames with its current skin.
                    graphics.DrawRectangle(SystemPens.ControlDark, box);
                    TextRenderer.DrawText(graphics, group.Text, Font, new Rectangle(box.X + 4, box.Y, box.Width - 8, CaptionHeight),
                        ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                foreach (BaseLayoutItem child in group.Items)
                    PaintItem(graphics, child);
                return;
            }
            if (!item.ShowsText)
                return;
            Rectangle bounds = item.Bounds;
            Rectangle text = item.TextLocation == Locations.Top
                ? new Rectangle(bounds.X + Spacing, bounds.Y + Spacing, bounds.Width - 2 * Spacing, item.TextSize.Height)
                : new Rectangle(bounds.X + Spacing, bounds.Y, item.TextSize.Width, bounds.Height);
            AppearanceObject appearance = item.AppearanceItemCaption;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment == HorzAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(graphics, item.Text, appearance.Options.UseFont ? appearance.Font : Font, text, ForeColor, flags);
        }
    }
}
