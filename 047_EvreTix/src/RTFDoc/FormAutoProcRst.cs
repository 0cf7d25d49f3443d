/*
 * Shows per-status document counts for a period the user picks. OnLoad first asks for the period
 * in FormRepPer and cancels the form unless that dialog returns Yes. It then fetches the
 * AutoProcRst table for that period and the current firm through RunInThread. The result is merged
 * into the designer dataset that feeds the grid.
 */
namespace EvreTix.RTFDoc
{
    public class FormAutoProcRst : ZvitClientInterface.FormZBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private ZvitData.RTFDocDS rtfDocDS;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton obOK;
        private Infragistics.Win.Misc.UltraLabel lblCaption;

        public FormAutoProcRst()
        {
            InitializeComponent();
            CenterToScreen();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            FormRepPer repPer = new FormRepPer();
            // Any answer other than Yes cancels before any data is fetched, because setting
            // DialogResult during OnLoad closes the modal form.
            if (repPer.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
            {
                repPer.Dispose();
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            ZvitData.RTFDocDS.AutoProcRstDataTable autoProcRst = null;

            System.DateTime dtStart = repPer.GetStart();
            System.DateTime dtEnd = repPer.GetEnd();
            // The start and end dates are copied out before the period dialog is disposed.
            repPer.Dispose();

            lblCaption.Text = string.Format("{0:dd.MM.yyyy} - {1:dd.MM.yyyy}", dtStart, dtEnd);

            // The lambda stores the table in the captured local, and the merge below reads it
            // after RunInThread returns.
            ZvitClientInterface.Utils.RunInThread(() =>
            {
                autoProcRst = ZvitInterface.ObjHelper.GetRTFs.GetAutoProcRst(
                    dtStart,
                    dtEnd,
                    ZvitInterface.DocFlow.DFXchgCode.REP,
                    ZvitClientInterface.Client.Globals.CurrentFirm);
            });

            // The grid is bound to this table and totals CNT in its footer summary.
            rtfDocDS.AutoProcRst.Merge(autoProcRst);

            // The OK handler is attached only after a completed load, so a cancelled load never
            // wires it.
            obOK.Click += new System.EventHandler(obOK_Click);
        }

        private void obOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Designer
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("AutoProcRst", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNT");
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "CNT", 1, true, "AutoProcRst", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "CNT", 1, true);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.rtfDocDS = new ZvitData.RTFDocDS();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.obOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblCaption = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfDocDS)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDocs
            // 
            this.ugDocs.DataMember = "AutoProcRst";
            this.ugDocs.DataSource = this.rtfDocDS;
            ultraGridColumn1.Header.Caption = "Статус";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 300;
            ultraGridColumn2.Header.Caption = "Кількість";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 141;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            summarySettings1.DisplayFormat = "Всього: {0}";
            summarySettings1.GroupBySummaryValueAppearance = appearance1;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1});
            ultraGridBand1.SummaryFooterCaption = "";
            this.ugDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocs.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugDocs.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Location = new System.Drawing.Point(0, 30);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(543, 356);
            this.ugDocs.TabIndex = 0;
            this.ugDocs.Text = "ultraGrid1";
            // 
            // rtfDocDS
            // 
            this.rtfDocDS.DataSetName = "RTFDocDS";
            this.rtfDocDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.obOK);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 386);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(543, 36);
            this.ultraPanel1.TabIndex = 1;
            // 
            // obOK
            // 
            this.obOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.obOK.Appearance.Options.UseFont = true;
            this.obOK.Location = new System.Drawing.Point(456, 6);
            this.obOK.Name = "obOK";
            this.obOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.obOK.Size = new System.Drawing.Size(75, 23);
            this.obOK.TabIndex = 0;
            this.obOK.Text = "OK";
            // 
            // lblCaption
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.lblCaption.Appearance = appearance2;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(543, 30);
            this.lblCaption.TabIndex = 2;
            this.lblCaption.Text = "-";
            // 
            // FormAutoProcRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 422);
            this.Controls.Add(this.ugDocs);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FormAutoProcRst";
            this.Text = "Вихідні документи ПН та РК, не зареєстровані в ДПС";
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfDocDS)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
