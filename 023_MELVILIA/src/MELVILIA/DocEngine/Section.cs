using System;
using System.Collections.Generic;
using System.Linq;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Class to define a section (page). A section defines the paper settings for a set of pages.
    /// Normally, a section defines one page.
    /// A section can also be continuous, which means that it automatically transforms itself to a section of as many pages as the content requires.
    /// </summary>
    public class Section : ContentItem
    {
        /// <summary>
        /// Set this value to 'true' for the first section and 'false' for all other sections. This is required for a correct page numbering calculation
        /// </summary>
        public bool FirstSection = false;
        /// <summary>
        /// Holds the paper settings for this section
        /// </summary>
        private PaperSize _PaperSize;
        /// <summary>
        /// Parent Item
        /// </summary>
        public ContentItem Parent;
        /// <summary>
        /// Header position from top,
        /// </summary>
        public int HeaderY;
        /// <summary>
        /// Footer position from bottom
        /// </summary>
        public int FooterY;
        /// <summary>
        /// List of headers for this section
        /// </summary>
        public List<Header> Headers;
        /// <summary>
        /// List of footers for this section
        /// </summary>
        public List<Footer> Footers;
        /// <summary>
        /// Column layout or null if not using columns
        /// </summary>
        public ColumnLayout Columns;
        /// <summary>
        /// Distance between columns
        /// </summary>
        public float DistanceBetweenColumns;

        /// <summary>
        /// Paper settings for this section
        /// </summary>
        public PaperSize PaperSize
        {
            get
            {
                return _PaperSize;
            }
        }

        /// <summary>
        /// Distance of the header to the top border (pixels)
        /// </summary>
        public int HeaderDistance { get; set; }

        /// <summary>
        /// Distance of the footer to the bottom border (pixels)
        /// </summary>
        public int FooterDistance { get; set; }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public Section()
        {
            _PaperSize = new PaperSize();
        }

        public Section(Section src) : base(src)
        {
            FirstSection = src.FirstSection;
            // The paper settings are cloned here, so each section owns its own PaperSize.
            _PaperSize = src._PaperSize == null ? null : (PaperSize)src._PaperSize.Clone();
            // Parent and Columns are copied by reference, not cloned.
            Parent = src.Parent;
            HeaderY = src.HeaderY;
            FooterY = src.FooterY;

            if (src.Headers == null)
                Headers = null;
            else
            {
                Headers = new List<Header>();
                // Each header and footer is cloned. An item whose Clone result is not of the
                // expected type becomes a null entry.
                src.Headers.ForEach(i => Headers.Add(i.Clone() as Header));
            }

            if (src.Footers == null)
                Footers = null;
            else
            {
                Footers = new List<Footer>();
                src.Footers.ForEach(i => Footers.Add(i.Clone() as Footer));
            }

            Columns = src.Columns == null ? null : src.Columns;
            DistanceBetweenColumns = src.DistanceBetweenColumns;
            _PaperSize = src.PaperSize == null ? null : (PaperSize)src.PaperSize.Clone();
            HeaderDistance = src.HeaderDistance;
            FooterDistance = src.FooterDistance;
        }

        #region ContentItem Members

        public override ContentItemType Type
        {
            // The item type is fixed for a section, so any attempt to set it throws.
            set { throw new InvalidOperationException(); }

            get { return ContentItemType.Section; }
        }

        public override object Clone()
        {
            return new Section(this);
        }

        #endregion
    }
}
