using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Spreadsheet;

using MELVILIA.Report.Control;

using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using EvreTix.Doc;
using EvreTix.RTFDoc;

namespace EvreTix
{
    public partial class UCDocEdit2
    {
        #region Components

        private System.ComponentModel.IContainer components = null;

		#region Visual Components
		private Infragistics.Win.Misc.UltraPanel ultraPanelDocEditMain;

		private System.Windows.Forms.PrintDialog printDialog;

		private System.Drawing.Printing.PrintDocument printDocument;

		private System.Windows.Forms.Panel panelDocStateLabel;
		private MELVILIA.Designer.Control.ViewVisualDocument viewVisualDocument;
		private Panel pDoc;
		private Splitter splitterHelp;
		private Panel panelHelp;
		private ToolStrip toolStripHelp;
		private ToolStripButton tsBtnHide;
		private HelpProvider providerHelp;
		private UltraPanel pnlActions;
		private UltraLabel ultraLabelDocState;
		private UltraFormattedLinkLabel lblAction;
		private UltraLabel ultraLabel1;
		private UltraTrackBar ultraTBZoom;
		#endregion
        #endregion
	}
}
