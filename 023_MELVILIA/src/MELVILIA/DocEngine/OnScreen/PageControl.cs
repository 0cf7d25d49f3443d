/*
 * Wraps one rendered Page in a ZPictBox that shows its image and carries this object in its Tag.
 * Lookups walk the page's Nav items, either by point or by report parameter name and row. Retarget
 * reuses the same box for another page. CompareTo orders pages by page number.
 */
using MELVILIA.Common;
using MELVILIA.Report;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELVILIA.DocEngine.OnScreen
{
    /// <summary>
    /// Ukazuje dokument na plochu. Primární je PageBox.
    /// </summary>
    internal class PageControl : IComparable<PageControl>
    {
        public ZPictBox PageBox;
        public Page Pg;

        public PageControl(Page renderedPage)
        {
            PageBox = new ZPictBox(this) { Tag = this };
            Pg = renderedPage;
        }

        public System.Drawing.Image PageImage
        {
            get
            {
                return PageBox.Image;
            }
            set
            {
                // The box is cleared before the old image is disposed, so it never holds a
                // disposed image.
                var img = PageBox.Image;
                if (img != null)
                {
                    PageBox.Image = null;
                    img.Dispose();
                }
                PageBox.Image = value;
            }
        }

        public Size Sz
        {
            get
            {
                return PageBox.Size;
            }
            set
            {
                PageBox.Size = value;
            }
        }

        public Point Location
        {
            get
            {
                return PageBox.Location;
            }
            set { PageBox.Location = value; }
        }

        Page.NavItem _MatchedField = null;

        public Page.NavItem FirstAtPosition(int pageX, int pageY)
        {
            // Stays null when no item contains the point.
            _MatchedField = null;

            foreach (Page.NavItem ni in Pg.Nav)
            {
                // The page's StartPosition is passed along with the point, truncated to int.
                if (ni.ContainsPoint(pageX, pageY, (int)Pg.StartPosition))
                {
                    _MatchedField = ni;
                    break;
                }
            }

            return _MatchedField;
        }

        /// <summary>
        /// Find by variable name (report parameter)
        /// </summary>
        /// <param name="name"></param>
        /// <param name="line">1 based line index</param>
        /// <returns></returns>
        public FormattedItem FindByName(string name, int line)
        {
            FormattedItem ret = null;
            foreach (Page.NavItem ni in Pg.Nav)
            {
                var fi = ni.TextItem.Source as TextItem;
                if (fi != null && fi.PropName == name)
                {
                    if (line == 0 || (line > 0 && fi.PropInfo.TabNum > 0 && ni.TextItem.RowIndex == line - 1))
                    {
                        ret = ni.TextItem; break;
                    }
                }
            }
            return ret;
        }

        internal void Retarget(Page renderedPage)
        {
            var img = PageBox.Image;
            if (img != null)
            {
                PageBox.Image = null;
                img.Dispose();
            }
            Pg = renderedPage;

            PageBox.Tag = this;
            // Paper width and height are truncated to whole pixels.
            PageBox.Size = new Size((int)renderedPage.PageSize.PaperWidth, (int)renderedPage.PageSize.PaperHeight);

        }

        public int CompareTo(PageControl other)
        {
            // Orders controls by page number, so a sorted list follows document order.
            return Pg.Num.CompareTo(other.Pg.Num);
        }


        public void FindItem()
        {

        }



        public void Dispose()
        {
            // The box is detached from its parent and its image and child controls are released
            // before it is disposed.
            PageBox.Parent = null;
            if (PageBox.Image != null) PageBox.Image.Dispose();
            PageBox.Controls.Clear();
            PageBox.Dispose();
        }
    }
}
