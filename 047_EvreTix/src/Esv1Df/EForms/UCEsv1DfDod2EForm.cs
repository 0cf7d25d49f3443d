/*
 * Partial Windows Forms user control built on DocEFormOperationEx that shows a visual document as
 * a grid plus a bottom panel of count and sum editors. Assigning visualDoc builds the MAIN row
 * wrapper and the TAB1 table wrapper from that document, so code that reads them depends on that
 * assignment having happened first. The constructor builds the controls, hands the grid to a
 * GridController, and resizes the bottom panel to suit the display scaling.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MELVILIA.Document;
using MELVILIA.Report.Control;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using MELVILIA.Document.Data;
using EvreTix.TELDANEX.MothlyPersonification;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using MELVILIA.Common;
using MELVILIA.Report;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod2EForm : DocEFormOperationEx
    {
        int _LockCalcTotals = 0;
        string currentCollName = null;
        private string strCellVal = string.Empty;
        ReportOperationEnabledEventHandler selectionChangedEventHandler;
        private bool readOnly = false;
        private ZDocumentImplData FDocData = null;
        MELVILIA.Document.VisualDocument _visualDoc;
        /// <summary>
        /// TAB1 and MAIN are only set through the visualDoc setter and are null until a non-null
        /// document is assigned.
        /// </summary>
        Tab1Table TAB1;
        MainRow MAIN;
        private VisualDocument visualDoc
        {
            get
            {
                return _visualDoc;
            }
            set
            {
                // The backing field is stored before the wrappers are built, and both wrappers are
                // rebuilt on every assignment. A null document clears both wrappers, so stale rows
                // from an earlier document are never kept.
                _visualDoc = value;
                if (null != _visualDoc)
                {
                    MAIN = new MainRow(_visualDoc);
                    // The table wrapper is built from the document table named "TAB1".
                    TAB1 = new Tab1Table(_visualDoc.GetTable("TAB1"));
                }
                else
                {
                    MAIN = null;
                    TAB1 = null;
                }
            }
        }
        GridController _CtrlGrid;
        MonthPersMain mnthPersMain;
        IContribution contribution;

        UltraGridColumn curSortedColumn;
        SortIndicator curSortIndicator;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel16;
        private UltraMaskedEdit edNMonthKv;
        private UltraMaskedEdit edPNum;
        private UltraPanel upBottom;
        private TableLayoutPanel pnlTotals;
        private UltraLabel ultraLabel17;
        private UltraNumericEditor edCOL1_0;
        private UltraMaskedEdit edSUM1_0;
        private UltraMaskedEdit edSUM1_1;
        private UltraMaskedEdit edSUM1_2;
        private UltraNumericEditor edCOL2_0;
        private UltraMaskedEdit edSUM2_0;
        private UltraMaskedEdit edSUM2_1;
        private UltraMaskedEdit edSUM2_2;
        private UltraNumericEditor edCOL3_0;
        private UltraMaskedEdit edSUM3_0;
        private UltraMaskedEdit edSUM3_1;
        private UltraMaskedEdit edSUM3_2;
        private UltraMaskedEdit edSUM4_2;
        private UltraNumericEditor edCOL4_0;
        private UltraMaskedEdit edSUM4_0;
        private UltraMaskedEdit edSUM4_1;
        private UltraMaskedEdit edSUM5_2;
        private UltraMaskedEdit edSUM5_1;
        private UltraMaskedEdit edSUM5_0;
        private UltraNumericEditor edCOL6_1;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraNumericEditor edCOL6_0;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel19;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel18;
        private InputGrid uGridDocTable;

        public UCEsv1DfDod2EForm()
        {
            InitializeComponent();
            // uGridDocTable is not assigned anywhere in this code before InitializeComponent runs,
            // so this call must stay after it.
            _CtrlGrid = new GridController(uGridDocTable);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Payroll, this);
            // Screen.PrimaryScreen reports physical pixels and SystemParameters reports
            // device-independent units, so this ratio is the display scaling in percent. For
            // example, 3840 divided by 1920 gives 200, which takes this branch. At 100 percent
            // scaling neither branch runs and the designer height stays.
            if ((100 * Screen.PrimaryScreen.Bounds.Width) / System.Windows.SystemParameters.PrimaryScreenWidth > 150)
            {
                upBottom.Height = 200;
                upBottom.AutoScrollMinSize = new System.Drawing.Size(0, 200);
            }
            else if ((100 * Screen.PrimaryScreen.Bounds.Width) / System.Windows.SystemParameters.PrimaryScreenWidth > 120)
            {
                upBottom.Height = 300;
                upBottom.AutoScrollMinSize = new System.Drawing.Size(0, 300);
            }
            this.Refresh();
        }
    }
}
