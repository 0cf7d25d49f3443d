/*
 * Defines a header content item fixed to absolute positioning and the Header type, with its own
 * HeaderY copied alongside the ContentItem state. Unlike Footer, assigning Type throws instead of
 * being ignored.
 */
namespace MELVILIA.DocEngine
{
	public class Header : ContentItem
	{
        
        public float HeaderY { get; set; }
        
        public Header()
        {
        }

        public Header(Header src) :base(src) 
        {
            this.HeaderY = src.HeaderY;
        }

        public override PositionType Positioning
        {
            get
            {
                return PositionType.Absolute;
            }
            set
            {
                // Ничего, потому что всегда абсолютная
            }
        }

        public override ContentItemType Type
        {
            get
            {
                return ContentItemType.Header;
            }
            // Cloning still works because the ContentItem copy constructor assigns Type only when
            // the object is exactly a ContentItem.
            set
            {
                // Исключение, поскольку нельзя изменить тип
                throw new System.InvalidOperationException();
            }
        }

        public override object Clone()
        {
            return new Header(this);
        }
    }
}
