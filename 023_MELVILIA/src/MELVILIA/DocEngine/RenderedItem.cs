/*
 * Output nodes of layout: each RenderedItem records where a ContentItem was placed, on which page,
 * at what size and with which borders and background. Parent and ChildItems links join the items
 * into a tree. RenderedRow adds a data context for table rows, and RenderedHeaderFooter groups the
 * header and footer items.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MELVILIA.DocEngine
{
    public class RenderedItem
    {
        public List<RenderedItem> ChildItems;
        public int Page;
        public ContentItem Source;
        public Bitmap BackgroundBitmap;
        public float AbsPosX;
        public float AbsPosY;
        public float PosX;
        public float PosY;
        public float Height;
        public float Width;
        public RenderedItem Parent;
        public int PositionInParentCollection;
        public Section Section;
        public bool Hidden;
        public Borders Borders;
        public Color? BackColor;
        public float RowSpanHeight;
        public Column Column;

        /// <summary>
        /// PositionInParentCollection stores the item's index in its parent's child list.
        /// </summary>
        public RenderedItem(RenderedItem parent, int positionInParentCollection, ContentItem ci)
        {
            this.Source = ci;
            this.Parent = parent;
            this.PositionInParentCollection = positionInParentCollection;
        }

        /// <summary>
        /// Leaves Parent null and PositionInParentCollection at 0; ChildItems is null after either
        /// constructor, so it must be created before adding children.
        /// </summary>
        public RenderedItem(ContentItem ci)
        {
            this.Source = ci;
        }

        /// <summary>
        /// Delegates to Source, so an item with a null Source throws here.
        /// </summary>
        public override string ToString()
        {
            return Source.ToString();
        }
    }

    public class RenderedRow : RenderedItem
    {
        public FormattedValuesProviderBase DataContext;
        public bool NoContinuousCells;

        public RenderedRow(RenderedItem parent, int positionInParentCollection, ContentItem ci) : base(parent, positionInParentCollection, ci)
        {
        }
    }

    public class RenderedHeaderFooter
    {
        /// <summary>
        /// Both lists start empty rather than null.
        /// </summary>
        public List<RenderedItem> Headers = new List<RenderedItem>();
        public List<RenderedItem> Footers = new List<RenderedItem>();
    }
}
