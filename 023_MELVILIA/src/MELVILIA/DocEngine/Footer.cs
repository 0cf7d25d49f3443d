/*
 * Defines a footer content item whose type is always Footer and whose positioning is always
 * absolute; both setters discard what is assigned. The copy constructor adds FooterY to the state
 * that the ContentItem copy takes over.
 */
namespace MELVILIA.DocEngine
{
	public class Footer : ContentItem
	{
        public float FooterY { get; set; }
        
        public Footer()
        {
        }

        /// <summary>
        /// The base copy constructor assigns Positioning, which lands on the discarding setter
        /// here, and it skips Type for subclasses.
        /// </summary>
        public Footer(Footer src) :base(src) 
        {
            this.FooterY = src.FooterY;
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
                return ContentItemType.Footer;
            }
            set
            {
                // Ничего, поскольку нельзя изменить тип
            }
        }

        public override object Clone()
        {
            return new Footer(this);
        }
    }
}
