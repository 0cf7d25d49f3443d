/*
 * Holds one laid-out page with the ordered list of its navigable text items, used to hit-test
 * points and to move between editable fields. Hit tests take page coordinates and turn the items'
 * absolute Y positions into page ones by subtracting pageStartY. Neighbour lookups work either by
 * list order or by geometry, comparing absolute first-line positions built from each item's
 * offsets plus its parent's AbsPosX and AbsPosY. The geometric lookups, First and Last consider
 * only editable items: those with a PropInfo that are not disabled, image or page-number fields.
 */
namespace MELVILIA.DocEngine
{
    using System.Collections.Generic;

    public class Page
    {
        /// <summary>
        /// BoundToParent makes the whole parent rectangle the hit area instead of the text lines.
        /// </summary>
        public class NavItem
        {
            public FormattedItem TextItem;
            public bool BoundToParent;
            /// <summary>
            /// Edges count as inside. Outside the parent rectangle a bound item falls through to
            /// false.
            /// </summary>
            public bool ContainsPoint(int x, int y, int pageStartY)
            {
                bool inRectangle = false;
                RenderedItem parent = TextItem.Parent;
                if (BoundToParent)
                {
                    if (x >= parent.AbsPosX
                        && x <= parent.AbsPosX + parent.Width
                        && y >= parent.AbsPosY - pageStartY
                        && y <= parent.AbsPosY + parent.Height - pageStartY)
                        return true;
                }
                else
                {
                    FormattedItem currentItem = TextItem;
                    // A multiline item is tested as three bands: the first line from FirstLinePosX
                    // to MaxPosX, the middle lines from RowLeft to MaxPosX, and the last line from
                    // RowLeft to LastLinePosX. With RowLeft 0, FirstLinePosX 40 and MaxPosX 200, x
                    // 10 misses on the first line but hits on a middle line.
                    if (currentItem.Multiline) //ломает алгоритм прежнего поиска, в котором не было ширины строки
                    {
                        inRectangle = (x >= parent.AbsPosX + currentItem.FirstLinePosX && x <= parent.AbsPosX + currentItem.MaxPosX && y >= parent.AbsPosY + currentItem.FirstLinePosY - pageStartY && y <= parent.AbsPosY + currentItem.FirstLinePosY + currentItem.FirstLineHeight - pageStartY)
                            || (x >= parent.AbsPosX + currentItem.RowLeft && x <= parent.AbsPosX + currentItem.MaxPosX && y >= parent.AbsPosY + currentItem.FirstLinePosY + currentItem.FirstLineHeight - pageStartY && y <= parent.AbsPosY + currentItem.LastLinePosY - pageStartY)
                            || (x >= parent.AbsPosX + currentItem.RowLeft && x <= parent.AbsPosX + currentItem.LastLinePosX && y >= parent.AbsPosY + currentItem.LastLinePosY - pageStartY && y <= parent.AbsPosY + currentItem.LastLinePosY + currentItem.LastLineHeight - pageStartY);
                    }
                    else
                    {
                        // A single-line item is one box from FirstLinePosX to LastLinePosX and
                        // FirstLineHeight tall.
                        inRectangle = x >= parent.AbsPosX + currentItem.FirstLinePosX && x <= parent.AbsPosX + currentItem.LastLinePosX && y >= parent.AbsPosY - pageStartY + currentItem.FirstLinePosY && y <= parent.AbsPosY - pageStartY + currentItem.FirstLinePosY + currentItem.FirstLineHeight;
                    }
                    return inRectangle;
                }
                return false;
            }
        }
        /// <summary>
        /// Ordered navigation items of one page; items are located by matching TextItem, so lookups
        /// cost a linear scan.
        /// </summary>
        public class NavList : List<NavItem>
        {
            public void Add(FormattedItem fi)
            {
                Add(new NavItem() { TextItem = fi });
            }
            public void Add(FormattedItem fi, bool boundToParent)
            {
                Add(new NavItem() { TextItem = fi, BoundToParent = boundToParent });
            }

            /// <summary>
            /// Neighbour in list order; null at either end or when item is absent. Unlike First and
            /// Last it does not skip non-editable items, and GetNext behaves the same way.
            /// </summary>
            public NavItem GetPrev(NavItem item)
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].TextItem == item.TextItem)
                    {
                        return i > 0 ? this[i - 1] : null;
                    }
                }
                return null;
            }
            public NavItem GetNext(NavItem item)
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].TextItem == item.TextItem)
                    {
                        return i < Count - 1 ? this[i + 1] : null;
                    }
                }
                return null;
            }
            /// <summary>
            /// Scans backwards from item's index and picks, on the nearest line strictly above it,
            /// the editable item whose first line starts closest in X. Example with item at Y 100,
            /// X 50: an item at Y 80, X 10 gives distance 40, one at Y 80, X 45 gives 5 and wins,
            /// and reaching an item at Y 60 returns the X 45 item.
            /// </summary>
            public NavItem GetAbove(NavItem item)
            {
                int startSearchPos;
                for (startSearchPos = 0; startSearchPos < Count; startSearchPos++)
                {
                    if (this[startSearchPos].TextItem == item.TextItem)
                        break;
                }
                if (startSearchPos < Count)
                {
                    float topElementPosY = -1.0f;
                    NavItem resultItem = null;
                    int leftDistance = int.MaxValue;
                    // The scan includes item itself, which always fails the strict comparison
                    // below.
                    for (int j = startSearchPos; j >= 0; j--)
                    {
                        TextItem ti = (TextItem)this[j].TextItem.Source;
                        if (ti.PropInfo != null
                            && !ti.Disabled && !ti.IsImageField && !ti.IsPageNumberField)
                        {
                            // Stops once an item lies above the chosen line, so only the first
                            // line met in the scan is compared; this picks the nearest line when
                            // earlier items are never lower.
                            if (topElementPosY > -1.0f && this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY < topElementPosY)
                            {
                                return resultItem;
                            }
                            if ((item.TextItem.FirstLinePosY + item.TextItem.Parent.AbsPosY) > (this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY))
                            {
                                topElementPosY = this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY;
                                // Absolute X of both first-line starts, with AbsPosX cast to int;
                                // on equal distances the item met first in the scan is kept.
                                int dist = (int)System.Math.Abs((item.TextItem.FirstLinePosX + (int)item.TextItem.Parent.AbsPosX) - this[j].TextItem.FirstLinePosX - (int)this[j].TextItem.Parent.AbsPosX);
                                if (dist < leftDistance)
                                {
                                    leftDistance = dist;
                                    resultItem = this[j];
                                }
                            }
                        }
                    }
                    return resultItem;
                }
                return null;
            }
            /// <summary>
            /// Forward mirror of GetAbove: on the first line strictly below item, the editable item
            /// whose first line starts closest in X; null when none follows or item is absent.
            /// </summary>
            public NavItem GetBelow(NavItem item)
            {
                int startSearchPos;
                for (startSearchPos = 0; startSearchPos < Count; startSearchPos++)
                {
                    if (this[startSearchPos].TextItem == item.TextItem)
                        break;
                }
                if (startSearchPos < Count)
                {
                    float bottomElementPosY = -1.0f;
                    NavItem resultItem = null;
                    int leftDistance = int.MaxValue;
                    for (int j = startSearchPos; j < Count; j++)
                    {
                        TextItem ti = (TextItem)this[j].TextItem.Source;
                        if (ti.PropInfo != null
                            && !ti.Disabled && !ti.IsImageField && !ti.IsPageNumberField)
                        {
                            if (bottomElementPosY > -1.0f && this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY > bottomElementPosY)
                            {
                                return resultItem;
                            }
                            // Both sides add the parent's AbsPosY, as the line below does.
                            if ((item.TextItem.FirstLinePosY + item.TextItem.Parent.AbsPosY) < (this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY))
                            {
                                bottomElementPosY = this[j].TextItem.FirstLinePosY + this[j].TextItem.Parent.AbsPosY;
                                int dist = (int)System.Math.Abs((item.TextItem.FirstLinePosX + (int)item.TextItem.Parent.AbsPosX) - this[j].TextItem.FirstLinePosX - (int)this[j].TextItem.Parent.AbsPosX);
                                if (dist < leftDistance)
                                {
                                    leftDistance = dist;
                                    resultItem = this[j];
                                }
                            }
                        }
                    }
                    return resultItem;
                }
                return null;
            }
            /// <summary>
            /// First editable item in list order, null if there is none; Last scans from the end
            /// with the same filter.
            /// </summary>
            public NavItem First
            {
                get
                {
                    for (int i = 0; i < Count; i++)
                    {
                        TextItem ti = (TextItem)this[i].TextItem.Source;
                        if (ti.PropInfo != null
                            && !ti.Disabled && !ti.IsImageField && !ti.IsPageNumberField)
                            return this[i];
                    }
                    return null;
                }
            }

            public NavItem Last
            {
                get
                {
                    for (int i = Count - 1; i >= 0; i--)
                    {
                        TextItem ti = (TextItem)this[i].TextItem.Source;
                        if (ti.PropInfo != null
                            && !ti.Disabled && !ti.IsImageField && !ti.IsPageNumberField)
                            return this[i];
                    }
                    return null;
                }
            }
            /// <summary>
            /// Returns the item for propName in the given row; if no row matches, the last item of
            /// that property in list order, e.g. rowIndex 9 on a page listing rows 0 to 3 in order
            /// gives row 3's item. Items without a Context are ignored, and null means none was
            /// found.
            /// </summary>
            public NavItem GetTableRowItem(string propName, int rowIndex)
            {
                NavItem item = null;
                for (int i = 0; i < Count; i++)
                {
                    TextItem ti = (TextItem)this[i].TextItem.Source;
                    if (ti.PropInfo != null
                        && this[i].TextItem.Context != null
                        && ti.PropInfo.PXInfo.Name == propName)
                    {
                        if (this[i].TextItem.Context.RowIndex == rowIndex)
                        {
                            item = this[i];
                            break;
                        }
                        else
                            item = this[i];
                    }
                }
                return item;
            }
        }
        private NavList _Nav = new NavList();

        public NavList Nav
        {
            get { return _Nav; }
        }

        public int Num { get; set; }

        public float StartPosition { get; set; }

        public PaperSize PageSize { get; set; }

        public RenderedItem FirstRenderedItem { get; set; }
    }
}
