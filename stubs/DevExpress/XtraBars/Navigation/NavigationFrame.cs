// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A panel that shows one of its pages at a time, filling it.</summary>
    public class NavigationFrame : Panel, ISupportInitialize
    {
        private NavigationPageBase selectedPage;

        public NavigationFrame()
        {
            Pages.Changed += (sender, e) =>
            {
                foreach (NavigationPageBase page in Pages)
                {
                    page.Dock = DockStyle.Fill;
                    if (page.Parent != this)
                        Controls.Add(page);
                }
                ShowSelected();
            };
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public ItemCollection<NavigationPageBase> Pages { get; } = new ItemCollection<NavigationPageBase>();

        public NavigationPageBase SelectedPage
        {
            get { return selectedPage; }
            set
            {
                if (selectedPage == value)
                    return;
                NavigationPageBase old = selectedPage;
                selectedPage = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        /// <summary>
        /// FrameInterval is never read here, so pages switch without animation, unlike DevExpress's
        /// frame, which can animate the change.
        /// </summary>
        public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (NavigationPageBase page in Pages)
                page.Visible = page == selectedPage;
        }
    }
}
