/*
 * Supplies the grid's custom summary calculator, the handler that builds and exports a protocol
 * for the active grid row, disposal of the properties viewer, and the designer layout. Summary
 * values are read from a precomputed Summaries object rather than aggregated from grid rows. The
 * protocol handler shows a wait indicator, creates a temporary document, exports it, and then
 * closes and deletes that document in finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface.Rst.V2;
using GalsaRixRow = ZvitData.V2.DFDocsDS.GALSARIXRow;
using static MELVILIA.Config.Logger;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter,
        IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        #region Nested classes

        public class RstSummaryCalcResult : ICustomSummaryCalculator
        {
            /// <summary>
            /// Must be assigned before the grid asks for summaries, since EndCustomSummary reads it
            /// without a null check.
            /// </summary>
            public DFRstSummaries Summaries { get; set; }

            #region ICustomSummaryCalculator Members

            /// <summary>
            /// Left empty along with BeginCustomSummary because the result comes entirely from
            /// Summaries, not from per-row aggregation.
            /// </summary>
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // With no documents counted, every summary column shows "-" instead of zeros.
                if (Summaries.Count < 1)
                {
                    return "-";
                }

                // DOCDATE and SENDSTTNAME both display the document count; columns not listed here
                // get null.
                switch (summarySettings.SourceColumn.Key)
                {
                    case "DOCDATE":
                        return Summaries.Count;
                    case "DOCSUM":
                        return Summaries.DocSum;
                    case "SUMPDV":
                        return Summaries.DocSumPdv;
                    case "SUMWITHOUTPDV":
                        return Summaries.DocSumWithoutPdv;
                    case "SENDSTTNAME":
                        return Summaries.Count;
                }

                return null;
            }

            #endregion
        }

        private delegate void InvokeDelegate(bool loadDataOnly);

        #endregion

        #region Methods

        private void doc_info_Execute(ToolBase tool)
        {
            // An empty info list returns before any wait indicator or cast happens.
            if (GetDocInfoList().Count == 0)
            {
                return;
            }

            object wait = null;
            // Starting at 0 makes finally skip cleanup when creation never ran or produced no
            // document.
            long ret = 0;

            try
            {
                wait = Client.Globals.MainWindow.ShowWait("Зачекате, триває формування протоколу...");
                // Assumes the grid has an active row bound to a DataRowView of a GALSARIX row; the
                // non-empty info list is the only guard before this cast.
                GalsaRixRow DocInfo = (((UltraGridRow)ugDocs.ActiveRow).ListObject as DataRowView).Row as GalsaRixRow;
                RTFDocCrtParam prm = new()
                {
                    IsUserTmpl = false,
                    IDOrg = Client.Globals.CurrentFirm,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    CrtUserId = Client.Globals.UserID,
                    _RtfDocPart = RTFDocPart.DOCPROTOCOL
                };

                string titl;

                // Non-card documents get "name №number від date", and a missing number or date
                // becomes empty. For example, "Акт" with number "5" and no date gives "Акт №5 від
                // ". Card documents use the name alone, and a null DOCNAME falls back to a lookup
                // by CODE.
                if (!DBNull.Value.Equals(DocInfo["DOCNAME"]))
                {
                    titl = DocInfo.ISCARD == 0 ?
                        $"{DocInfo.DOCNAME} №{(DocInfo.IsDOCNUMNull() ? string.Empty : DocInfo.DOCNUM)} від {(DocInfo.IsDOCDATENull() ? string.Empty : DocInfo.DOCDATE.ToShortDateString())}" :
                        DocInfo.DOCNAME;
                }
                else
                {
                    titl = ObjHelper.GetRTFs.GetDocName(DocInfo.CODE);
                }

                ret = ObjHelper.GetRtfDoc.CreateDocProtocol(prm, DocInfo.CODE, DocInfo.CHARCODE, titl, out string errMsg);
                
                // A zero id with a message aborts before export, while finally still hides the
                // wait indicator. A zero id with an empty message continues to export.
                if (ret == 0 && !string.IsNullOrEmpty(errMsg))
                {
                    MsgBox.Show(errMsg);
                    return;
                }

                EvreTix.RTFDoc.PDRstUtils.ExportDocProtocol(ret, titl, null);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час формування протоколу виникла помилка: " + ex.Message);
                LogError(ex.ToString());
            }
            finally
            {
                // The created document is temporary, so it is closed and deleted after either
                // export or an exception.
                if (ret > 0)
                {
                    ObjHelper.GetReps.CloseDocument(ret);
                    ObjHelper.GetReps.DeleteDocument(ret);
                }
                Client.Globals.MainWindow.HideWait(wait);
            }
        }

        #region Dispose, InitializeComponents

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                // The properties viewer is released only on the disposing path, and only when
                // components is non-null.
                if (_PropsTabViewer is not null)
                {
                    _PropsTabViewer.Dispose();
                    _PropsTabViewer = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// ParamsControl docks left at 330 px and panel2 fills the rest. Inside panel2, ugDocs
        /// fills the space left by the top-docked filter and route-info panels and the
        /// bottom-docked splitter and properties panel. The hidden ulLb_infGrid label carries the
        /// no-results message.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCDFDocsRstNew));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new Panel();
            this.ulLb_infGrid = new UltraLabel();
            this.ugDocs = new UltraGrid();
            this.bsDocs = new BindingSource(this.components);
            this.upNaklSwitchInfo = new UltraPanel();
            this.lblSwitchRoute = new UltraLabel();
            this.ubCloseNaklInfo = new UltraButton();
            this.panelFilterConditions = new Panel();
            this.lblFilterCond = new UltraLabel();
            this.panelTop = new Panel();
            this.splProps = new Splitter();
            this.pnlProps = new Panel();
            this.ParamsControl = new UCSetParamValues();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.ugDocs).BeginInit();
            ((ISupportInitialize)this.bsDocs).BeginInit();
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
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(6, 0, 0, 0);
            this.panel2.Size = new Size(541, 626);
            this.panel2.TabIndex = 1;
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = DockStyle.Fill;
            this.ugDocs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new Point(6, 98);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new Size(535, 504);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.BeforeSummaryDialog += new BeforeSummaryDialogEventHandler(this.ugDocs_BeforeSummaryDialog);
            this.ugDocs.AfterSummaryDialog += new AfterSummaryDialogEventHandler(this.ugDocs_AfterSummaryDialog);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // upNaklSwitchInfo
            // 
            this.upNaklSwitchInfo.BorderStyle = UIElementBorderStyle.None;
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
            this.upNaklSwitchInfo.Dock = DockStyle.Top;
            this.upNaklSwitchInfo.Location = new Point(6, 35);
            this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
            this.upNaklSwitchInfo.Size = new Size(535, 63);
            this.upNaklSwitchInfo.TabIndex = 28;
            this.upNaklSwitchInfo.Visible = false;
            // 
            // lblSwitchRoute
            // 
            appearance2.ForeColor = Color.Red;
            appearance2.TextVAlignAsString = "Middle";
            this.lblSwitchRoute.Appearance = appearance2;
            this.lblSwitchRoute.Dock = DockStyle.Fill;
            this.lblSwitchRoute.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblSwitchRoute.Location = new Point(22, 0);
            this.lblSwitchRoute.Name = "lblSwitchRoute";
            this.lblSwitchRoute.Padding = new Size(5, 5);
            this.lblSwitchRoute.Size = new Size(513, 63);
            this.lblSwitchRoute.TabIndex = 0;
            this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
            // 
            // ubCloseNaklInfo
            // 
            appearance3.ImageHAlign = HAlign.Center;
            appearance3.ImageVAlign = VAlign.Middle;
            this.ubCloseNaklInfo.Appearance = appearance3;
            this.ubCloseNaklInfo.ButtonStyle = UIElementButtonStyle.FlatBorderless;
            this.ubCloseNaklInfo.Dock = DockStyle.Left;
            this.ubCloseNaklInfo.Location = new Point(0, 0);
            this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
            this.ubCloseNaklInfo.Size = new Size(22, 63);
            this.ubCloseNaklInfo.TabIndex = 1;
            this.ubCloseNaklInfo.UseFlatMode = DefaultableBoolean.True;
            this.ubCloseNaklInfo.Click += new EventHandler(this.ubCloseNaklInfo_Click);
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = DockStyle.Top;
            this.panelFilterConditions.Location = new Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance4;
            this.lblFilterCond.Dock = DockStyle.Fill;
            this.lblFilterCond.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = DockStyle.Bottom;
            this.splProps.Location = new Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = DockStyle.Bottom;
            this.pnlProps.Location = new Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = default(RTFDocRoute);
            this.ParamsControl.BackColor = Color.Transparent;
            this.ParamsControl.Caption = null;
            this.ParamsControl.ConditionName = null;
            this.ParamsControl.ConditionsProvider = null;
            this.ParamsControl.Dock = DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new Size(330, 626);
            this.ParamsControl.SubSystem = SubSystems.DocFlow;
            this.ParamsControl.TabIndex = 32;
            this.ParamsControl.VisibleButtonParams = true;
            // 
            // UCDFDocsRstNew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCDFDocsRstNew";
            this.Size = new Size(871, 626);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.ugDocs).EndInit();
            ((ISupportInitialize)this.bsDocs).EndInit();
            this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
            this.upNaklSwitchInfo.ResumeLayout(false);
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        #endregion
    }
}
