using Infragistics.Win;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// The creation filter of the properties tab's tab control (UCPropsTab sets it with itself as the owner): the tab
    /// control's elements are built as the control builds them.
    /// </summary>
    public class TabCreationFilter : IUIElementCreationFilter
    {
        private readonly UCPropsTab owner;

        public TabCreationFilter(UCPropsTab owner)
        {
            this.owner = owner;
        }

        public void AfterCreateChildElements(UIElement parent)
        {
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }
    }
}
