/*
 * Describes a template row as a content item, with flags for dynamic rows, nested tables and
 * repeating headers, plus a left offset. Clone goes through the copy constructor, so new fields
 * must be copied there.
 */
using System;

namespace MELVILIA.DocEngine
{
    [LightweightSerializable]
    public class RowTemplate : ContentItem, ICloneable
    {
        public bool IsDynRow;
        public float RowLeft;
        public bool WithNestedTable;
        public bool RepeatingHeader;

        public override MELVILIA.DocEngine.ContentItemType Type
        {
            get
            {
                return ContentItemType.RowTemplate;
            }
            set
            {
                // The type is fixed to RowTemplate; setting it throws.
                throw new InvalidOperationException();
            }
        }
        /// <summary>
        /// Возникает при десериализации
        /// </summary>
        public RowTemplate()
        {}

        public RowTemplate(RowTemplate  src):
            base(src)
        {
            this.IsDynRow = src.IsDynRow;
            this.RowLeft = src.RowLeft;
            this.WithNestedTable = src.WithNestedTable;
            this.RepeatingHeader = src.RepeatingHeader;
        }
        
        public override object Clone()
        {
            return new RowTemplate(this);
        }
    }
}
