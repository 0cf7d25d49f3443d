/*
 * Shows a tab for received mail processing, with its grid and filters built by the designer part.
 * Run reuses an existing instance from the main window's tab controls, or creates and links a new
 * one, then activates it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Mail
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCRcvMailProcessor : UserControl, ITabUserControl2, ITabUserControl
    {
        public UCRcvMailProcessor()
        {
            InitializeComponent();
        }

        public static void Run(ZvitClientInterface.IMainWindow _MainWindow)
        {
            UCRcvMailProcessor uc = null;
            ZvitClientInterface.IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
            foreach (UserControl u in mw.TabUserControls)
            {
                Control c = u;
                // Walks from each tab control up its parent chain, so an instance counts as found
                // whether it is the tab control itself or one of its containers.
                do
                {
                    if (c is UCRcvMailProcessor)
                    {
                        uc = c as UCRcvMailProcessor;
                        break;
                    }
                    c = c.Parent;
                } while (c != null);
                if (uc != null)
                    break;
            }
            // A new control is created and linked only when the search found none.
            if (uc == null)
            {
                uc = new UCRcvMailProcessor();
                mw.LinkControl(uc);
            }
            mw.ActivateControl(uc);
        }

        #region ITabUserControl Members
        public void UpdateMenu() { }
        /// <summary>
        /// Closing is never blocked.
        /// </summary>
        public bool CloseQuery() { return true; }
        public string Caption
        {
            get { return EvreTix.Properties.Resources.RcvMailProcessor; }
            // The caption always comes from resources; assigned values are ignored.
            set { }
        }
        public void RefreshView() { }
        #endregion
    }
}
