/*
 * Supplies the document grid's summary row and the control's designer-built layout.
 * RstSummaryCalcResult answers the grid's summary requests from a DFRstSummaries object, choosing
 * one precomputed total by source column key and returning a dash when Count is below one. Static
 * fields hold the totals title font, an error-message flag and an id shared by every instance.
 * InitializeComponent docks ParamsControl on the left and fills the rest with panel2. Inside
 * panel2, docking runs from the last added control back to the first, so pnlProps and the splitter
 * take the bottom, panelTop, the filter banner and the switch-route banner stack from the top, and
 * ugDocs, bound to bsDocs, fills what remains.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;

using Newtonsoft.Json;

using MELVILIA.Config;
using MELVILIA.Document;

using ZvitDocFlowGUI.Rst;
using ZvitDocFlowGUI.Helpers;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst.V2;
using ZvitData;




#pragma warning disable 0219
// ReSharper disable LocalizableElement
namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        #region RstSummaryCalcResult
        
        /// <summary>
        /// Grid summary calculator that ignores the rows it is given and returns totals already
        /// computed into Summaries, so Summaries must be assigned before the grid asks for summary
        /// values.
        /// </summary>
        public class RstSummaryCalcResult : ICustomSummaryCalculator
        {
            /// <summary>
            /// The calculator holds only a reference, so the grid shows whatever this object
            /// contains when it next recomputes summaries.
            /// </summary>
            public DFRstSummaries Summaries;

            /// <summary>
            /// Left empty because the totals come from Summaries; work done per row here would not
            /// change what EndCustomSummary returns.
            /// </summary>
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }
            /// <summary>
            /// No reset is needed because nothing accumulates between summary passes.
            /// </summary>
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {

            }
            /// <summary>
            /// Called once per summary column; the value shown depends only on the source column
            /// key and the current Summaries.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // No rows - return a dash
                if (Summaries.Count < 1) return "-";

                // Matching is exact and case-sensitive, so a summary on column "SUMPDV" returns
                // DocSumPdv while a key of "sumpdv" falls through to null.
                switch (summarySettings.SourceColumn.Key)
                {
                    // The document date column carries the document count rather than a sum.
                    case "DOCDATE":
                        // Count is at least 1 here because lower values already returned "-", so
                        // this column shows a positive count such as 3.
                        return Summaries.Count;
                    case "DOCSUM":
                        return Summaries.DocSum;
                    case "SUMPDV":
                        return Summaries.DocSumPdv;
                    case "SUMWITHOUTPDV":
                        return Summaries.DocSumWithoutPdv;
                    // These keys must match the bound column keys character for character, or the
                    // column gets null.
                    case "SUM_20PERECENT":
                        return Summaries.DocSum20Perecent;
                    case "SUM_7PERECENT":
                        return Summaries.DocSum7Perecent;
                    case "SUM_14PERECENT":
                        return Summaries.DocSum14Perecent;
                    case "SUM_CODE901":
                        return Summaries.DocSumCode901;
                    case "SUM_CODE902":
                        return Summaries.DocSumCode902;
                    case "SUM_CODE903":
                        return Summaries.DocSumCode903;
                    case "PDV_7PERECENT":
                        return Summaries.DocSumPDV7Perecent;
                    case "PDV_14PERECENT":
                        return Summaries.DocSumPDV14Perecent;
                    case "PDV_20PERECENT":
                        return Summaries.DocSumPDV20Perecent;
                }

                // Any column key not listed gets no summary value.
                return null;
            }
        }
        
        #endregion  RstSummaryCalcResult

        #region Локальные переменные

        /// <summary>
        /// Monospace family keeps digits in the totals title aligned across lines.
        /// </summary>
        private static readonly FontFamily fontFamily = new FontFamily(GenericFontFamilies.Monospace);
        /// <summary>
        /// Created once and shared by all instances, in 12-point bold monospace.
        /// </summary>
        private static readonly Font SumsTitleFont = new Font(fontFamily, 12, FontStyle.Bold, GraphicsUnit.Point);

        #endregion

        #region Статические переменные
        /// <summary>
        /// Static and volatile, so the flag is shared by every instance of this screen and read
        /// without caching across threads.
        /// </summary>
        private static volatile bool isErrMsgShown = false;
        /// <summary>
        /// Static, so a value set by one instance is seen by all others; it starts at zero until
        /// assigned.
        /// </summary>
        private static long _IdOrg = 0;
        #endregion


        #region Локальные методы

        private static readonly string DEPT_GRP_CAPTION = "Філія";

        #endregion

        /// <summary>
        /// Signature used when a data load has to be marshalled back to the UI thread.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDFDocsRst));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.upNaklSwitchInfo = new Infragistics.Win.Misc.UltraPanel();
            this.lblSwitchRoute = new Infragistics.Win.Misc.UltraLabel();
            this.ubCloseNaklInfo = new Infragistics.Win.Misc.UltraButton();
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            this.ultraToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.upNaklSwitchInfo.ClientArea.SuspendLayout();
            this.upNaklSwitchInfo.SuspendLayout();
            this.panelFilterConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.upNaklSwitchInfo);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(541, 626);
            this.panel2.TabIndex = 1;
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 98);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(535, 504);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";

            this.ugDocs.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ugDocs_MouseEnterElement);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // upNaklSwitchInfo
            // 
            this.upNaklSwitchInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upNaklSwitchInfo.ClientArea
            // 
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
            this.upNaklSwitchInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.upNaklSwitchInfo.Location = new System.Drawing.Point(6, 35);
            this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
            this.upNaklSwitchInfo.Size = new System.Drawing.Size(535, 63);
            this.upNaklSwitchInfo.TabIndex = 28;
            this.upNaklSwitchInfo.Visible = false;
            // 
            // lblSwitchRoute
            // 
            appearance3.ForeColor = System.Drawing.Color.Red;
            appearance3.TextVAlignAsString = "Middle";
            this.lblSwitchRoute.Appearance = appearance3;
            this.lblSwitchRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwitchRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSwitchRoute.Location = new System.Drawing.Point(22, 0);
            this.lblSwitchRoute.Name = "lblSwitchRoute";
            this.lblSwitchRoute.Padding = new System.Drawing.Size(5, 5);
            this.lblSwitchRoute.Size = new System.Drawing.Size(513, 63);
            this.lblSwitchRoute.TabIndex = 0;
            this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
            // 
            // ubCloseNaklInfo
            // 
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubCloseNaklInfo.Appearance = appearance4;
            this.ubCloseNaklInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.ubCloseNaklInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubCloseNaklInfo.Location = new System.Drawing.Point(0, 0);
            this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
            this.ubCloseNaklInfo.Size = new System.Drawing.Size(22, 63);
            this.ubCloseNaklInfo.TabIndex = 1;
            this.ubCloseNaklInfo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubCloseNaklInfo.Click += new System.EventHandler(this.ubCloseNaklInfo_Click);
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance2;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.None;
            this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
            this.ParamsControl.Caption = null;
            this.ParamsControl.ConditionName = null;
            this.ParamsControl.ConditionsProvider = null;
            this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new System.Drawing.Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new System.Drawing.Size(330, 626);
            this.ParamsControl.SubSystem = ZvitInterface.SubSystems.DocFlowAndAccounting;
            this.ParamsControl.TabIndex = 32;
            this.ParamsControl.VisibleButtonParams = true;
            // 
            // ultraToolTipMgr
            // 
            this.ultraToolTipMgr.AutoPopDelay = 60000;
            this.ultraToolTipMgr.ContainingControl = this;
            this.ultraToolTipMgr.InitialDelay = 500;
            this.ultraToolTipMgr.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraToolTipMgr.ToolTipTitle = TooltipTitleStr;
            // 
            // UCDFDocsRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCDFDocsRst";
            this.Size = new System.Drawing.Size(871, 626);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
            this.upNaklSwitchInfo.ResumeLayout(false);
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
