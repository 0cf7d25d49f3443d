/*
 * Holds the document editor control's shared declarations and designer layout, plus a comparer for
 * validation errors and two flat records for JSON export. ZErrorInfoComparer wraps one static
 * rule, so List.Sort and direct callers get the same ordering. InitializeComponent builds the
 * control tree once. The main panel holds the document panel and the state-label panel, and the
 * document panel holds the zoom track bar, the document view, a splitter and the help panel. Each
 * interactive control is wired to a handler on this class, and each mouse wheel event over the
 * document view becomes one SetNewZoom call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;

using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.DependencyInjection;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using ScintillaNet;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Properties;


using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Services;
using System.Runtime.CompilerServices;

namespace EvreTix
{
    /// <summary>
    /// Adapts the static sort rule to IComparer so it can be passed to List.Sort or SortedSet.
    /// </summary>
    internal class ZErrorInfoComparer : IComparer<ZvitInterface.ErorrInfoImpl>
    {
        public int Compare(ZvitInterface.ErorrInfoImpl zError1, ZvitInterface.ErorrInfoImpl zError2)
        {
            return ZErrorInfoListSortComparer(zError1, zError2);
        }
        /// <summary>
        /// Order used to sort validation errors: by line number, then field name, then message
        /// text. Both arguments must be non-null, because their members are read without a check.
        /// </summary>
        public static int ZErrorInfoListSortComparer(ZvitInterface.ErorrInfoImpl zError1, ZvitInterface.ErorrInfoImpl zError2)
        {
            // Errors on the same line are ordered by field name, then by message, both ordinal, so
            // the order does not depend on culture and a list sorted twice gives the same result.
            if (zError1.line == zError2.line)
            {
                var cmp = String.CompareOrdinal(zError1.filedName, zError2.filedName);
                // Example: field names "A1" and "B1" give a negative result at once; two errors
                // both on "A1" with messages "x" and "y" fall through to the message comparison,
                // which is also negative.
                return cmp == 0 ? String.CompareOrdinal(zError1.errorMessage, zError2.errorMessage) : cmp;
            }
            // Null lines sort first, before any numbered line. When both lines are null they are
            // caught by the equality branch above, so they fall through to field name and message.
            // Example: null vs 3 gives -1; 5 vs null gives 1.
            return zError1.line.HasValue && zError2.line.HasValue ? zError1.line.Value.CompareTo(zError2.line.Value) : (!zError1.line.HasValue ? -1 : 1);
        }
    }

    public partial class UCDocEdit2 : System.Windows.Forms.UserControl, ZvitClientInterface.IDocumentOperation, 
        ITabUserControl4, ZvitClientInterface.IMenuProc, EvreTix.Doc.IUCDocEdit, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ITabUserControl2, 
        ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        /// <summary>
        /// Alpha 176 keeps the highlight partly transparent so cell contents stay readable under
        /// it.
        /// </summary>
        private static Color _HightlightColor = Color.FromArgb(176, 84, 255, 159);

        #region Range of structures
        /// <summary>
        /// Three help panel states: shown, not shown, and hidden.
        /// </summary>
        private enum PanelHelpState
        {
            /// <summary>
            /// Values are 0, 1 and 2 in declaration order, so default(PanelHelpState) and any
            /// zeroed field of this type mean visible.
            /// </summary>
            visible,
            invisible,
            hide,
            /// <summary>
            /// show takes the underlying value of visible, so the two compare equal, ToString may
            /// return either name, and a switch cannot list both as separate cases.
            /// </summary>
            show = visible
        }
        /// <summary>
        /// Row and cell position kept while searching the form. As a struct it is copied on
        /// assignment, so changes to a copy do not reach the original.
        /// </summary>
        private struct CellInfoForFind
        {
            /// <summary>
            /// A new or default CellInfoForFind has both numbers at 0, which cannot be told apart
            /// from a real first row and first cell.
            /// </summary>
            private int _rownumber;
            private int _cellnumber;
            public int rownumber
            {
                get { return this._rownumber; }
                set { this._rownumber = value; }
            }
            public int cellnumber
            {
                get { return this._cellnumber; }
                set { this._cellnumber = value; }
            }
        }
        /// <summary>
        /// None is 0, so it is the value of any MessType field left unset.
        /// </summary>
        public enum MessType { None, Error, Warning }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Field codes are grouped per status level. The outer index selects the group and the
        /// inner order inside a group is kept as written.
        /// </summary>
        private static string[][] STATUS_FIELDS = new string[][] { new string[] { "FIRSTS", "HZ", "N1S" }, new string[] { "HZN", "N2S" }, new string[] { "HZU", "HU", "HNU", "HNDU", "N3S", "NFIRSTS" } };

        /// <summary>
        /// Fixed identifier values looked up by exact string match. HashSet gives constant-time
        /// Contains, and duplicates would collapse.
        /// </summary>
        private static readonly HashSet<string> conditionalIPNs = new HashSet<string>
        {
            "100000000000", "200000000000", "300000000000",
            "400000000000", "500000000000", "600000000000"
        };

        /// <summary>
        /// Names of the standard script entry points. A lookup against them is by exact,
        /// case-sensitive string.
        /// </summary>
        private static string[] STD_SCRIPT_METHODS = new string[] {"CREATE", "OPEN", "MODIFY", "TABLE", "AFTER_SPR", "BEFORE_SPR"
                                                                            , "SAVE", "CHECK", "CONSOLIDATE", "IMPORT", "EXPORT"};


        public delegate void DocFieldChangedEventHandler(object sender, MELVILIA.Report.DocFieldChangedEventArgs e);
        public delegate void SelectedCellChangedEventHandler(MELVILIA.Report.Control.CellInfo ci);
        public delegate void AddErrorInfoEventHandler(MELVILIA.Report.Document.ErorrInfo ci);
        /// <summary>
        /// One call carries a whole batch of errors, and a single MessType applies to every element
        /// of the array.
        /// </summary>
        public delegate void AddRangeErrorInfoEventHandler(MELVILIA.Report.Document.ErorrInfo[] ci, MessType messType);
        public delegate void ClearErrorListEventHandler();
        public delegate void UpdateErrorInfoViewEventHandler(bool callFromSave);
        public delegate void ShowProtoTabEventHandler(ZvitInterface.DocSendStt state);
        private delegate void ShowTipsAsyncHandler(int row);

        /// <summary>
        /// Every container suspends layout before its children are added and configured, and
        /// resumes only after all of them are set, so docking and sizing are computed once at the
        /// end. A property set after an ApplyResources call overrides the value the resource
        /// supplied. The zoom bar runs from 40 to 150 with its value and midpoint at 100, and
        /// SmallChange 10 splits that 110-wide range into eleven steps.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDocEdit2));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.ultraPanelDocEditMain = new Infragistics.Win.Misc.UltraPanel();
            this.pDoc = new System.Windows.Forms.Panel();
            this.ultraTBZoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.viewVisualDocument = new MELVILIA.Designer.Control.ViewVisualDocument();
            this.splitterHelp = new System.Windows.Forms.Splitter();
            this.panelHelp = new System.Windows.Forms.Panel();
            this.toolStripHelp = new System.Windows.Forms.ToolStrip();
            this.tsBtnHide = new System.Windows.Forms.ToolStripButton();
            this.panelDocStateLabel = new System.Windows.Forms.Panel();
            this.pnlActions = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAction = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabelDocState = new Infragistics.Win.Misc.UltraLabel();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.providerHelp = new System.Windows.Forms.HelpProvider();
            this.ultraPanelDocEditMain.ClientArea.SuspendLayout();
            this.ultraPanelDocEditMain.SuspendLayout();
            this.pDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTBZoom)).BeginInit();
            this.panelHelp.SuspendLayout();
            this.toolStripHelp.SuspendLayout();
            this.panelDocStateLabel.SuspendLayout();
            this.pnlActions.ClientArea.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelDocEditMain
            // 
            this.ultraPanelDocEditMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanelDocEditMain.ClientArea
            // 
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.pDoc);
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.panelDocStateLabel);
            this.providerHelp.SetShowHelp(this.ultraPanelDocEditMain.ClientArea, ((bool)(resources.GetObject("ultraPanelDocEditMain.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanelDocEditMain, "ultraPanelDocEditMain");
            this.ultraPanelDocEditMain.Name = "ultraPanelDocEditMain";
            this.providerHelp.SetShowHelp(this.ultraPanelDocEditMain, ((bool)(resources.GetObject("ultraPanelDocEditMain.ShowHelp"))));
            // 
            // pDoc
            // 
            this.pDoc.Controls.Add(this.ultraTBZoom);
            this.pDoc.Controls.Add(this.viewVisualDocument);
            this.pDoc.Controls.Add(this.splitterHelp);
            this.pDoc.Controls.Add(this.panelHelp);
            resources.ApplyResources(this.pDoc, "pDoc");
            this.pDoc.Name = "pDoc";
            this.providerHelp.SetShowHelp(this.pDoc, ((bool)(resources.GetObject("pDoc.ShowHelp"))));
            // 
            // ultraTBZoom
            // 
            resources.ApplyResources(this.ultraTBZoom, "ultraTBZoom");
            this.ultraTBZoom.BackColor = System.Drawing.Color.Transparent;
            this.ultraTBZoom.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraTBZoom.ButtonSettings.ButtonSize = new System.Drawing.Size(19, 19);
            this.ultraTBZoom.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTBZoom.LargeChange = 100;
            this.ultraTBZoom.MaxValue = 150;
            appearance1.BackColor = System.Drawing.Color.DimGray;
            this.ultraTBZoom.MidpointSettings.Appearance = appearance1;
            this.ultraTBZoom.MidpointSettings.Value = 100;
            this.ultraTBZoom.MinValue = 40;
            this.ultraTBZoom.Name = "ultraTBZoom";
            this.ultraTBZoom.Padding = new System.Drawing.Size(0, 0);
            this.providerHelp.SetShowHelp(this.ultraTBZoom, ((bool)(resources.GetObject("ultraTBZoom.ShowHelp"))));
            this.ultraTBZoom.SmallChange = 10;
            this.ultraTBZoom.TickmarkSettingsMajor.TrackOffset = 1;
            appearance2.BackColor = System.Drawing.Color.Silver;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            this.ultraTBZoom.TrackAppearance = appearance2;
            this.ultraTBZoom.Value = 100;
            this.ultraTBZoom.ValueObject = 100;
            this.ultraTBZoom.ValueChanged += new System.EventHandler(this.ultraTBZoom_ValueChanged);
            // 
            // viewVisualDocument
            // 
            this.viewVisualDocument.AllNullFormatedValue = "";
            this.viewVisualDocument.AllowNegativeValue = true;
            this.viewVisualDocument.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.viewVisualDocument.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewVisualDocument.DBCellBrush = System.Drawing.Color.PapayaWhip;
            this.viewVisualDocument.DBErrorCellBrush = System.Drawing.Color.Red;
            resources.ApplyResources(this.viewVisualDocument, "viewVisualDocument");
            this.viewVisualDocument.DontShowSprList = null;
            this.viewVisualDocument.HighlightColor = System.Drawing.Color.Empty;
            this.viewVisualDocument.HScrollValue = 0;
            this.viewVisualDocument.IncludeFloatSep = true;
            this.viewVisualDocument.Name = "viewVisualDocument";
            this.viewVisualDocument.NullFormatedValue = " -";
            this.viewVisualDocument.PageMargin = new System.Windows.Forms.Padding(20);
            this.viewVisualDocument.PrintDocRek = false;
            this.viewVisualDocument.Report = null;
            this.providerHelp.SetShowHelp(this.viewVisualDocument, ((bool)(resources.GetObject("viewVisualDocument.ShowHelp"))));
            this.viewVisualDocument.UmDigit = 0;
            this.viewVisualDocument.UserShortCurrencyFormat = false;
            this.viewVisualDocument.ViewAsBlank = false;
            this.viewVisualDocument.ViewMode = false;
            this.viewVisualDocument.ViewNote = true;
            this.viewVisualDocument.VisualDocument = null;
            this.viewVisualDocument.VScrollValue = 0;
            this.viewVisualDocument.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.viewVisualDocument_MouseWheel);
            // 
            // splitterHelp
            // 
            this.splitterHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitterHelp, "splitterHelp");
            this.splitterHelp.Name = "splitterHelp";
            this.providerHelp.SetShowHelp(this.splitterHelp, ((bool)(resources.GetObject("splitterHelp.ShowHelp"))));
            this.splitterHelp.TabStop = false;
            this.splitterHelp.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterHelp_SplitterMoved);
            // 
            // panelHelp
            // 
            this.panelHelp.Controls.Add(this.toolStripHelp);
            resources.ApplyResources(this.panelHelp, "panelHelp");
            this.panelHelp.Name = "panelHelp";
            this.providerHelp.SetShowHelp(this.panelHelp, ((bool)(resources.GetObject("panelHelp.ShowHelp"))));
            // 
            // toolStripHelp
            // 
            this.toolStripHelp.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnHide});
            resources.ApplyResources(this.toolStripHelp, "toolStripHelp");
            this.toolStripHelp.Name = "toolStripHelp";
            this.providerHelp.SetShowHelp(this.toolStripHelp, ((bool)(resources.GetObject("toolStripHelp.ShowHelp"))));
            this.toolStripHelp.ShowItemToolTips = false;
            // 
            // tsBtnHide
            // 
            this.tsBtnHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHide.Image = global::EvreTix.Properties.Resources.item98;
            resources.ApplyResources(this.tsBtnHide, "tsBtnHide");
            this.tsBtnHide.Name = "tsBtnHide";
            this.tsBtnHide.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // panelDocStateLabel
            // 
            this.panelDocStateLabel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelDocStateLabel.Controls.Add(this.pnlActions);
            this.panelDocStateLabel.Controls.Add(this.ultraLabelDocState);
            resources.ApplyResources(this.panelDocStateLabel, "panelDocStateLabel");
            this.panelDocStateLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.panelDocStateLabel.Name = "panelDocStateLabel";
            this.providerHelp.SetShowHelp(this.panelDocStateLabel, ((bool)(resources.GetObject("panelDocStateLabel.ShowHelp"))));
            // 
            // pnlActions.ClientArea
            // 
            this.pnlActions.ClientArea.Controls.Add(this.ultraLabel1);
            this.pnlActions.ClientArea.Controls.Add(this.lblAction);
            this.providerHelp.SetShowHelp(this.pnlActions.ClientArea, ((bool)(resources.GetObject("pnlActions.ClientArea.ShowHelp"))));
            // 
            // pnlActions
            // 
            resources.ApplyResources(this.pnlActions, "pnlActions");
            this.pnlActions.Name = "pnlActions";
            this.providerHelp.SetShowHelp(this.pnlActions, ((bool)(resources.GetObject("pnlActions.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor3DBase = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.providerHelp.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            this.ultraLabel1.UseAppStyling = false;
            // 
            // lblAction
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.ActiveLinkAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance5.FontData.Name = resources.GetString("resource.Name");
            appearance5.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance5.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(appearance5, "appearance5");
            this.lblAction.Appearance = appearance5;
            this.lblAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.lblAction, "lblAction");
            appearance6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.LinkAppearance = appearance6;
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new System.Drawing.Size(8, 8);
            this.providerHelp.SetShowHelp(this.lblAction, ((bool)(resources.GetObject("lblAction.ShowHelp"))));
            this.lblAction.TabStop = true;
            appearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.VisitedLinkAppearance = appearance7;
            this.lblAction.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.lblAction_LinkClicked);
            // 
            // ultraLabelDocState
            // 
            appearance8.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraLabelDocState.Appearance = appearance8;
            resources.ApplyResources(this.ultraLabelDocState, "ultraLabelDocState");
            this.ultraLabelDocState.Name = "ultraLabelDocState";
            this.providerHelp.SetShowHelp(this.ultraLabelDocState, ((bool)(resources.GetObject("ultraLabelDocState.ShowHelp"))));
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // UCDocEdit2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanelDocEditMain);
            this.DoubleBuffered = true;
            this.providerHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCDocEdit2";
            this.providerHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.UCDocEdit2_Load);
            this.Resize += new System.EventHandler(this.UCDocEdit2_Resize);
            this.ultraPanelDocEditMain.ClientArea.ResumeLayout(false);
            this.ultraPanelDocEditMain.ResumeLayout(false);
            this.pDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTBZoom)).EndInit();
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            this.toolStripHelp.ResumeLayout(false);
            this.toolStripHelp.PerformLayout();
            this.panelDocStateLabel.ResumeLayout(false);
            this.panelDocStateLabel.PerformLayout();
            this.pnlActions.ClientArea.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The wheel only chooses a direction. Any positive delta zooms in and zero or negative
        /// zooms out, so one wheel event is one zoom step whatever its size.
        /// </summary>
        private void viewVisualDocument_MouseWheel(object sender, MouseEventArgs e)
        {
            // A standard notch reports a delta of 120 and a fine-resolution wheel may report 30;
            // both give a single SetNewZoom(true), while -120 gives SetNewZoom(false).
            if (e.Delta > 0)
                this.SetNewZoom(true);
            else
                this.SetNewZoom(false);
        }
        #endregion
    }

    /// <summary>
    /// Carrier for one certificate record exported as JSON. Property names are the output keys, so
    /// renaming one changes the exported field name.
    /// </summary>
    internal class ExportJSONPrms
    {
        /// <summary>
        /// Unset string members stay null, while the int and double members below default to 0, so
        /// an unset count and a real zero hold the same value.
        /// </summary>
        public string WIC_NUM { get; set; }
        public int WIC_NUMBER_ALL { get; set; }
        public int WIC_NUMBER_TELDANEX { get; set; }
        /// <summary>
        /// Sums are binary doubles, so a value such as 0.1 is stored only approximately and
        /// rounding is left to whatever formats the output.
        /// </summary>
        public double WIC_SUMM_ALL { get; set; }
        public double WIC_SUMM_TELDANEX { get; set; }
        public int WIC_NUMBER_CHAES { get; set; }
        public double WIC_SUMM_CHAES { get; set; }
        public string WIC_CH_NUM { get; set; }
        public string WIC_MSEK_DT { get; set; }
        public string WIC_BENIFIT { get; set; }
        public string WIC_CAUSE { get; set; }
        public string WIC_CAUSE_ADD { get; set; }
    }

    /// <summary>
    /// Carrier for one paper certificate record exported as JSON. Property names become the JSON
    /// keys. Date fields are held as strings, so their format is whatever the filler writes into
    /// them.
    /// </summary>
    internal class ExportJSONPrmsPaper
    {
        public string CAP_WIC_SERIA { get; set; }
        public string CAP_WIC_NUM { get; set; }
        public string CAP_DT_BEGIN { get; set; }
        public string CAP_DT_END { get; set; }
        public string CAP_NUMIDENT { get; set; }
        public string CAP_SURNAME { get; set; }
        public string CAP_NAME { get; set; }
        public string CAP_PATRONYMIC { get; set; }
        public int CAP_CDP { get; set; }
        /// <summary>
        /// Held as int rather than bool, so it can store any integer, not only 0 and 1.
        /// </summary>
        public int CAP_IS_CONTINUE { get; set; }
        public int CAP_WORK_TYPE { get; set; }
        public int CAP_DAYS_ALL { get; set; }
        public int CAP_DAYS_FOND { get; set; }
        public double CAP_SUM_ALL { get; set; }
        public double CAP_SUM_FOND { get; set; }
        public int CAP_CH_DAYS_FOND { get; set; }
        public double CAP_CH_SUM_FOND { get; set; }
        public int CAP_EXP_MONTH_ALL { get; set; }
        public int CAP_EXP_MONTH_12 { get; set; }
        public string CAP_CH_NUM { get; set; }
        public string CAP_MSEK_DT { get; set; }
        public string CAP_PRV { get; set; }
        public string CAP_SDR { get; set; }
        public string CAP_SDR_NOTE { get; set; }
    }
}
