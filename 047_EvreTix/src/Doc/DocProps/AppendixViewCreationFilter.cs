using Infragistics.Win;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// The creation filter of the properties tab's list of appendixes (UCPropsTab.CustomTabs): the list's elements are built as
    /// the list builds them.
    /// </summary>
    public class AppendixViewCreationFilter : IUIElementCreationFilter
    {
        public void AfterCreateChildElements(UIElement parent)
        {
        }

        public bool BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }
    }
}
