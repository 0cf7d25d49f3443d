/*
 * Dialog that lets the user either start a new batch or pick an existing unsent batch of reports
 * for a chosen period, and returns the pick in Rep. Both constructors fill the period combos and
 * call RefreshView, and every checkbox or combo change calls it again. RefreshView loads reports
 * from the IEsv1Df service on a worker thread while the UI thread polls and pumps messages, then
 * filters them and swaps the list into bsRst. When a source report is passed in, RefreshView also
 * rewrites that report's period type and form code and keeps only batches compatible with it. On
 * OK, FormClosing checks the choice and finds the top-level batch of the selected row.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using Common;
using Common.UI;
using MELVILIA.Config;

namespace EvreTix.Esv1Df.Migration
{
    public class FormCopyOldTeldanex : FormZBase
    {
        /// <summary>
        /// True when the user chose a new batch. It reads the checkbox directly, so it changes as
        /// soon as the box is toggled.
        /// </summary>
        public bool NewYr
        {
            get { return cbNewYr.Checked; }
        }

        /// <summary>
        /// Set only in FormClosing, and only when the dialog closes with OK while an existing batch
        /// is selected. In every other case it is null.
        /// </summary>
        public Esv1DfRstReportLevel1 Rep
        {
            get;
            private set;
        }

        /// <summary>
        /// Checked only when no source report was given. When false, reports with the
        /// DocFlags.UserFormat bit are dropped from the list.
        /// </summary>
        public bool AllowSelectSvd
        {
            get;
            set;
        }

        public PerCombo _PerCombos { get; } = new PerCombo();
        /// <summary>
        /// The report being copied. It is null when the form is built from a date alone, and that
        /// null switches RefreshView to its simpler filter.
        /// </summary>
        Esv1DfRstReport _SrcRep = null;
        /// <summary>
        /// Incremented by each RefreshView load. Application.DoEvents in the wait loop can re-enter
        /// RefreshView, and only the latest load may bind its result.
        /// </summary>
        int _loadGen = 0;

        public FormCopyOldTeldanex()
            : this(DateTime.Today)
        { }

        public FormCopyOldTeldanex(DateTime perDate)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }

            // No source report exists here, so the combos offer month/year selection only.
            _PerCombos.InitMonYearCombos(perDate, EPeriodType.Month, tsPeriod, tsYear, false);
            RefreshView();
        }

        public FormCopyOldTeldanex(Esv1DfRstReport yrRep, DateTime? perDate)
        {
            // Assigned before the combos are filled, so any RefreshView raised by their selection
            // events already sees the source report.
            _SrcRep = yrRep;
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }

            // A supplied date fixes the period, so the user cannot change either combo.
            if (perDate.HasValue)
            {
                tsPeriod.Enabled = false;
                tsYear.Enabled = false;
            }
            else
            {
                perDate = DateTime.Today;
            }

            // A monthly source gets the month/year combos; any other period type also allows
            // switching between Month and Year.
            if (_SrcRep.PerType == EPeriodType.Month)
            {
                _PerCombos.InitMonYearCombos(perDate.Value, EPeriodType.Month, tsPeriod, tsYear, false);
            }
            else
            {
                _PerCombos.InitCombos(perDate.Value, EPeriodType.Month, tsPeriod, tsYear, false, 0, new List<EPeriodType>() { EPeriodType.Month, EPeriodType.Year });
            }

            RefreshView();
        }

        private void RefreshView()
        {
            // This writes into the caller's report object: its PerType follows the selected
            // period, and its FormCode is recomputed for that period type.
            if (_SrcRep != null)
            {
                _SrcRep.PerType = _PerCombos.PerType;
                _SrcRep.FormCode = Esv1DfFunctions.GetActualFormCode(_SrcRep.FormCode, Client.Globals.IsCurrFirmJur, _SrcRep.PerType);
            }

            // Choosing a new batch only disables the grid. The previously bound rows stay in bsRst
            // but cannot be selected.
            if (NewYr)
            {
                ugRst.Enabled = false;
                return;
            }
            else
            {
                ugRst.Enabled = true;
                
                List<Esv1DfRstReportLevel1> data = new List<Esv1DfRstReportLevel1>();
                object processWindow = null;
                int loadGen = ++_loadGen;
                try
                {
                    // The service call and filtering run off the UI thread. The lambda writes the
                    // captured local data, and the UI thread reads it only after Join succeeds.
                    Thread load_thread = new Thread(() =>
                    {
                        try
                        {
                        var s = MELVILIAEnvironment.GetObject<IEsv1Df>();
                        // Falls back to the current time and a monthly period if the combos are
                        // unavailable.
                        data = s?.GetRst(
                            Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur,
                            _PerCombos?.PerDate ?? DateTime.Now, _PerCombos?.PerType ?? EPeriodType.Month,
                            false, Client.Globals.UserID)?.Where(r =>
                        {
                            if (_SrcRep == null)
                            {
                                if (!AllowSelectSvd)
                                {
                                    if ((r.RepType & DocFlags.UserFormat) != DocFlags.None)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // A report is kept only if it shares at least one RepType flag
                                // with the source. Two reports whose RepType is DocFlags.None also
                                // count as matching.
                                if (_SrcRep.RepType != null)
                                {
                                    if ((r.RepType & _SrcRep.RepType.Value) == DocFlags.None)
                                    {
                                        if (r.RepType == DocFlags.None && _SrcRep.RepType == DocFlags.None)
                                        {

                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }

                            // Reports with any send state are excluded, so only unsent ones are
                            // offered.
                            if (r.SendStt != DocSendStt.None)
                            {
                                return false;
                            }

                            // A report whose stored form code differs from the actual code for its
                            // own period type is dropped.
                            if (r.FormCode !=
                                Esv1DfFunctions.GetActualFormCode(r.FormCode, Client.Globals.IsCurrFirmJur,
                                    r.PerType))
                            {
                                return false;
                            }

                            return true;
                        }).ToList();

                        // With a source report, batches are further limited by how many of their
                        // real reports already use the source's form code. If GetRst returned
                        // null, this Where throws and the catch substitutes an empty list.
                        if (_SrcRep != null)
                            {
                                data = data.Where(rep =>
                                {
                                    var realReps = rep.AllRealReps;
                                    if (realReps != null && realReps.Any())
                                    {
                                        if (realReps.First().RepType == DocFlags.None && rep.RepType == DocFlags.None)
                                        {

                                        }
                                        else if ((realReps.First().RepType & rep.RepType) == DocFlags.None)
                                        {
                                            return false;
                                        }

                                        // Worked example: for a yearly source with a non-Dod5
                                        // form, a batch holding 2 reports with that code is kept
                                        // and one holding 3 is dropped. Dod5 forms and non-yearly
                                        // sources require 0. Batches with no real reports are
                                        // always kept.
                                        int c = realReps.Count(r => r.FormCode == _SrcRep.FormCode);
                                        if (_SrcRep.PerType == EPeriodType.Year)
                                        {
                                            if (Esv1DfFunctions.IsDod5Form(_SrcRep.FormCode))
                                            {
                                                return c == 0;
                                            }

                                            return c < 3;
                                        }

                                        return c == 0;
                                    }

                                    return true;
                                }).ToList();
                            }
                        }
                        catch (Exception ex)
                        {
                            data = new List<Esv1DfRstReportLevel1>();
                            Logger.LogException(ex);
                        }
                    });
                    load_thread.Start();

                    // Join(100) waits up to 100 ms per pass. The wait window appears only once a
                    // load has run for more than one second.
                    DateTime gen_s = DateTime.Now;
                    while (!load_thread.Join(100))
                    {
                        if (processWindow == null)
                        {
                            if ((DateTime.Now - gen_s).TotalSeconds > 1)
                            {
                                processWindow = Client.Globals.MainWindow.ShowWindowWait(this, "Зачекайте...");
                            }
                        }

                        // Keeps the dialog responsive during the load. It also lets further events
                        // call RefreshView re-entrantly.
                        Application.DoEvents();
                    }
                }
                finally
                {
                    // Runs even if the wait loop throws, so the wait window is never left open.
                    if (processWindow != null)
                    {
                        Client.Globals.MainWindow.HideWindowWait(processWindow);
                    }
                }

                // A newer load started while this one waited; its result is the one to show.
                if (loadGen != _loadGen)
                {
                    return;
                }

                // If the query or filtering threw, the exception is only logged and data is an
                // empty list. If the service is missing, the ?. chain leaves data null and the
                // grid is bound to nothing.
                bsRst.DataSource = data;
            }

            // The grid is bound once; later refreshes only replace bsRst.DataSource.
            if (ugRst.DataSource == null)
                ugRst.DataSource = bsRst;
        }

        /// <summary>
        /// This handler and the next keep the two checkboxes opposite, and each toggle reloads the
        /// view.
        /// </summary>
        private void cbNewYr_CheckedChanged(object sender, EventArgs e)
        {
            cbSelYr.Checked = !cbNewYr.Checked;
            RefreshView();
        }

        private void cbSelYr_CheckedChanged(object sender, EventArgs e)
        {
            cbNewYr.Checked = !cbSelYr.Checked;
            RefreshView();
        }

        private void tsPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void tsYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void ugRst_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows can be level-1 or level-2 report objects, or plain Esv1DfRstReport. A row shows
            // an expander only if it has child reports.
            Esv1DfRstReportLevel1 repL1 = e.Row.ListObject as Esv1DfRstReportLevel1;
            Esv1DfRstReportLevel2 repL2 = e.Row.ListObject as Esv1DfRstReportLevel2;

            if (repL1?.ChildReps?.Any() == true ||
                repL2?.ChildReps?.Any() == true)
            {
                e.Row.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            }
            else
            {
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            }

            var rep = repL1 ?? repL2 ?? e.Row.ListObject as Esv1DfRstReport;
            // A non-virtual report with no CardCode gets the not-used color, which takes
            // precedence over any status color.
            if (!rep.IsVirtual && !rep.CardCode.HasValue)
            {
                e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed;
            }
            else if (rep.Status != null)
            {
                switch ((DocStatus?)rep.Status)
                {
                    case DocStatus.Error:
                        e.Row.Appearance.ForeColor = ZvitColors.RecError;
                        break;
                    case DocStatus.CopiedCommon:
                        e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                        break;
                    case DocStatus.Import:
                    case DocStatus.LoadXML:
                        e.Row.Appearance.ForeColor = ZvitColors.RecImport;
                        break;
                }
            }

            // Level-1 rows, the selectable batches, get a highlighted background in desktop mode
            // only.
            if (repL1 != null)
            {
                if (Client.Globals.InteropMode == PrgInteropMode.Desktop)
                {
                    e.Row.Appearance.BackColor = Color.GreenYellow;
                }
            }
        }

        private void ugRst_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (e.Layout.Bands != null)
            {
                foreach (var band in e.Layout.Bands)
                {
                    foreach (UltraGridColumn col in band.Columns)
                    {
                        // Every column except Checked becomes read-only, and clicking any of them
                        // selects the whole row.
                        if (string.Compare(col.Key, nameof(DocRow.Checked), StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            col.CellClickAction = CellClickAction.RowSelect;
                            col.CellActivation = Activation.NoEdit;
                        }
                    }
                }

                foreach (UltraGridBand band in e.Layout.Bands)
                {
                    // Headers appear only on the root band, so child bands show rows without their
                    // own headers.
                    band.ColHeadersVisible = band.Index == 0;
                    band.GroupHeadersVisible = band.Index == 0;
                    band.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                    band.Override.SelectTypeCell = SelectType.Single;
                    band.Override.SelectTypeCol = SelectType.None;
                    band.Override.SelectTypeRow = SelectType.None;

                    band.Columns[nameof(DocRow.ModDate)].Format =
                        "dd.MM.yyyy HH:mm:ss";

                    // Each child band copies the Hidden state of the same-keyed column in band 0,
                    // so columns hidden in the designer stay hidden at every level.
                    foreach (UltraGridColumn colSrc in e.Layout.Bands[0].Columns)
                    {
                        int idx = band.Columns.IndexOf(colSrc.Key);
                        if (idx >= 0)
                        {
                            band.Columns[idx].Hidden = colSrc.Hidden;
                        }
                    }
                }
            }
        }

        private void FormCopyOldTeldanex_FormClosing(object sender, FormClosingEventArgs e)
        {
            //если нажали не оК - то нафиг геморг - выходим
            Rep = null;
            // Rep was cleared just above, so Cancel, or any result other than OK, always leaves it
            // null.
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }

            //при создании новой пачки все ок
            if (NewYr)
            {
                return;
            }

            // Closing is refused while nothing is selected.
            var rows = GridController.GetSelectedRows(ugRst, false);
            if (rows == null || rows.Length == 0)
            {
                MsgBox.Show("Оберіть пачку!");
                e.Cancel = true;
                return;
            }

            // Climbs from the first selected row to its root. For example, selecting a level-2
            // child visits the child, then its parent; the parent has no ParentRow, so Rep becomes
            // that level-1 batch.
            for (var r = rows[0] as UltraGridRow; r != null; r = r.ParentRow)
            {
                if (r.ParentRow == null)
                {
                    Rep = r.ListObject as Esv1DfRstReportLevel1;
                }
            }
            // The root row's object was not a level-1 report, so the close is refused.
            if (Rep == null)
            {
                MsgBox.Show("Оберіть пачку!");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The designer-created controls; components owns bsRst and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNewYr;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSelYr;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip tsPeriods;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsPeriod;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tsYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugRst;
        private System.Windows.Forms.BindingSource bsRst;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbNewYr starts checked and ugRst starts disabled, so the grid stays inactive until
        /// "Існуюча пачка" is chosen. Band 0 defines the columns, and many are hidden;
        /// ugRst_InitializeLayout copies that hidden state to child bands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FormCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CardCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PerDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SheetsCount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowsCount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SendStt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SendSttName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RepType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RepTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DodNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsVirtual");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PerType");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbNewYr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSelYr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tsPeriods = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsYear = new System.Windows.Forms.ToolStripComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRst = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNewYr)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelYr)).BeginInit();
            this.tsPeriods.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRst)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ubtnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubtnOk, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 410);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(904, 33);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(825, 6);
            this.ubtnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 1;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(726, 6);
            this.ubtnOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 0;
            this.ubtnOk.Text = "ОК";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(4, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(0, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(896, 30);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Оберіть вихідну пачку звітів:";
            // 
            // cbNewYr
            // 
            this.cbNewYr.Checked = true;
            this.cbNewYr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNewYr.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbNewYr.Location = new System.Drawing.Point(4, 55);
            this.cbNewYr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbNewYr.Name = "cbNewYr";
            this.cbNewYr.Size = new System.Drawing.Size(896, 22);
            this.cbNewYr.TabIndex = 15;
            this.cbNewYr.Text = "Нова пачка";
            this.cbNewYr.CheckedChanged += new System.EventHandler(this.cbNewYr_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.cbSelYr);
            this.panel1.Controls.Add(this.cbNewYr);
            this.panel1.Controls.Add(this.tsPeriods);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.panel1.Size = new System.Drawing.Size(904, 103);
            this.panel1.TabIndex = 16;
            // 
            // cbSelYr
            // 
            this.cbSelYr.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbSelYr.Location = new System.Drawing.Point(4, 77);
            this.cbSelYr.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbSelYr.Name = "cbSelYr";
            this.cbSelYr.Size = new System.Drawing.Size(896, 22);
            this.cbSelYr.TabIndex = 16;
            this.cbSelYr.Text = "Існуюча пачка";
            this.cbSelYr.CheckedChanged += new System.EventHandler(this.cbSelYr_CheckedChanged);
            // 
            // tsPeriods
            // 
            this.tsPeriods.AllowMerge = false;
            this.tsPeriods.CanOverflow = false;
            this.tsPeriods.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPeriods.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPeriods.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tsPeriod,
            this.toolStripLabel2,
            this.tsYear});
            this.tsPeriods.Location = new System.Drawing.Point(4, 30);
            this.tsPeriods.Name = "tsPeriods";
            this.tsPeriods.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tsPeriods.Size = new System.Drawing.Size(896, 25);
            this.tsPeriods.TabIndex = 0;
            this.tsPeriods.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel1.Text = "Період";
            // 
            // tsPeriod
            // 
            this.tsPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsPeriod.Name = "tsPeriod";
            this.tsPeriod.Size = new System.Drawing.Size(112, 25);
            this.tsPeriod.SelectedIndexChanged += new System.EventHandler(this.tsPeriod_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(35, 22);
            this.toolStripLabel2.Text = "    Рік";
            // 
            // tsYear
            // 
            this.tsYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsYear.Name = "tsYear";
            this.tsYear.Size = new System.Drawing.Size(75, 25);
            this.tsYear.SelectedIndexChanged += new System.EventHandler(this.tsYear_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ugRst);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 103);
            this.panel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(904, 307);
            this.panel2.TabIndex = 17;
            // 
            // ugRst
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRst.DisplayLayout.Appearance = appearance1;
            this.ugRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.Caption = "Код";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 205;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn6.Header.Caption = "Дата модифікації";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn6.Width = 241;
            ultraGridColumn7.Header.Caption = "Листів";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.Caption = "Рядків";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "Стан";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.Caption = "Тип";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn13.Header.Caption = "Номер додатку";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn14.Header.Caption = "Найменування";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Width = 535;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Примітка";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRst.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRst.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRst.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugRst.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRst.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRst.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugRst.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRst.Enabled = false;
            this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugRst.Location = new System.Drawing.Point(0, 0);
            this.ugRst.Name = "ugRst";
            this.ugRst.Size = new System.Drawing.Size(904, 307);
            this.ugRst.TabIndex = 2;
            this.ugRst.Text = "ultraGrid1";
            this.ugRst.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugRst_InitializeLayout);
            this.ugRst.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugRst_InitializeRow);
            // 
            // FormCopyOldTeldanex
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(904, 443);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCopyOldTeldanex";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Копіювання звітів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCopyOldTeldanex_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbNewYr)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelYr)).EndInit();
            this.tsPeriods.ResumeLayout(false);
            this.tsPeriods.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
