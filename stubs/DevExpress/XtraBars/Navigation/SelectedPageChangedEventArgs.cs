// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>The page a navigation frame showed before and the one it shows now.</summary>
    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }

        public NavigationPageBase Page { get; }
    }
}
