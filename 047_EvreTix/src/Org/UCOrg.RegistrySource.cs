using Infragistics.Win.UltraWinTabControl;
using System.Windows.Forms;

namespace EvreTix.Org
{
    /// <summary>
    /// A missing piece of UCOrg, worked out from its callers in UCOrg.Events.cs.
    /// </summary>
    public partial class UCOrg
    {
        /// <summary>
        /// The binding source of the state registry tab (the FDMU pages) now shown, whose grid the
        /// add and delete tools act on; null when none of those pages is selected.
        /// </summary>
        private BindingSource BindingSourceFdmukpd()
        {
            if (IsSelectedPage(this.pUSTATUT)) return this.fdmuUSTATUTbS;
            if (IsSelectedPage(this.pUEMIS)) return this.fdmuUEMISbS;
            if (IsSelectedPage(this.pUVIPIS)) return this.fdmuUVIPISbs;
            if (IsSelectedPage(this.pUZAST)) return this.fdmuUZASTbS;
            if (IsSelectedPage(this.pUGUPR)) return this.fdmuUGUPRbS;
            if (IsSelectedPage(this.pUHOLD)) return this.fdmuUHOLDbS;
            if (IsSelectedPage(this.pUPUPR)) return this.fdmuUPUPRbS;
            return null;
        }

        private static bool IsSelectedPage(UltraTabPageControl page)
        {
            return page != null && page.Tab != null && page.TabControl != null && page.TabControl.SelectedTab == page.Tab;
        }
    }
}
