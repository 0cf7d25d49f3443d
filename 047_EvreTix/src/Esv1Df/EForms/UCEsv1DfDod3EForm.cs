/*
 * Hosts an editable grid of person lines from table TAB1, together with header editors (month
 * number and appendix number) and a totals panel for one document. It implements the operations
 * the host calls: add, delete, copy, recalc, check, save, refresh and menu state. CreateEForm is
 * the entry point: it attaches the document, binds the grid and editors, configures columns and
 * summaries, and may save at once. After that, grid events drive the calculations: a committed
 * cell recomputes that row's SUM_VN and then CalcTotals, and summary changes write the signed page
 * sums into MAIN. MAIN and TAB1 exist only while a document is attached, and ReleaseAllEvent
 * detaches it.
 */
using ZvitClientInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using ZvitInterface;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using EvreTix.TELDANEX;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitInterface.Utl;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod3EForm : DocEFormOperationEx
    {
        #region Fields

        /// <summary>
        /// Records the key of the column that was last updated or cleared, by the cell handlers and
        /// by DeleteTableRow.
        /// </summary>
        string currentCollName;

        /// <summary>
        /// Holds the host callbacks collected by SetCallBackChanged. AfterEnterEditMode invokes
        /// them with the position of the active cell and the operations that are enabled there.
        /// </summary>
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler;
        /// <summary>
        /// Backing field of ReadOnly. The edit-blocking handlers and CalcTotals test this field
        /// directly.
        /// </summary>
        private bool readOnly;
        private ZvitInterface.ZDocumentImplData FDocData;
        private MELVILIA.Document.VisualDocument _visualDoc;
        /// <summary>
        /// Both wrappers are rebuilt by the visualDoc setter and are null while no document is
        /// attached.
        /// </summary>
        private Tab1Table TAB1;
        private MainRow MAIN;
        /// <summary>
        /// Created in the constructor over the designer grid. It handles filters, search, read-only
        /// state, and saving and loading the grid view.
        /// </summary>
        private GridController _CtrlGrid;
        /// <summary>
        /// Built in CreateEForm from the card's period type and date. It formats ID codes, asks for
        /// delete confirmation and compares start and stop days.
        /// </summary>
        private MonthPersMain mnthPersMain;

        /// <summary>
        /// Setting a document rebuilds MAIN over the document itself and TAB1 over its "TAB1"
        /// table, so both wrappers always refer to the current document. Setting null drops both.
        /// </summary>
        private MELVILIA.Document.VisualDocument visualDoc
        {
            get { return _visualDoc; }
            set
            {
                _visualDoc = value;
                if (_visualDoc != null)
                {
                    MAIN = new MainRow(_visualDoc);
                    TAB1 = new Tab1Table(_visualDoc.GetTable("TAB1"));
                }
                else
                {
                    MAIN = null;
                    TAB1 = null;
                }
            }
        }

        /// <summary>
        /// The month and appendix editors write to MAIN only on validation, so an edit still
        /// pending in the focused editor is pushed first. Otherwise the month check would see the
        /// old NMONTHKV. LockChange is raised around the writes and lowered in finally, so an
        /// exception from WriteValue cannot leave it raised. In read-only mode only the check runs.
        /// </summary>
        private bool CheckNMonth()
        {
            if (!ReadOnly)
            {
                MAIN.LockChange++;
                try
                {
                    if (edNMonthKv.Focused)
                        edNMonthKv.DataBindings[0].WriteValue();
                    if (edPNum.Focused)
                        edPNum.DataBindings[0].WriteValue();
                }
                finally
                {
                    MAIN.LockChange--;
                }
            }
            return TELDANEXFunc.CheckNMonth(MAIN.NMONTHKV);
        }

        #endregion

        /// <summary>
        /// GridController is created after InitializeComponent because it takes the grid that the
        /// designer builds.
        /// </summary>
        public UCEsv1DfDod3EForm()
        {
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.KDB, this);
        }

        /// <summary>
        /// The host builds the form through this factory. The order of steps matters. The document
        /// must be attached first, because that creates MAIN and TAB1. Column settings by key work
        /// only after DataBind has produced the band's columns. Flag-dependent state is applied
        /// only after the grid is configured.
        /// </summary>
        public static UCEsv1DfDod3EForm CreateEForm(ZDocumentImplData doc_data)
        {
            UCEsv1DfDod3EForm ret = new UCEsv1DfDod3EForm();
            doc_data.EnableOp = EnableOperations.EOP_ADD;
            ret.FDocData = doc_data;
            ret.visualDoc = doc_data.GetDocumentInstance();

            // If TAB1 is empty, a temporary row is added and removed again right after DataBind.
            // The grid is therefore bound over a non-empty list, and the document keeps no extra
            // row. createRow records whether that cleanup is needed.
            bool createRow = false;
            if (ret.TAB1.Count == 0)
            {
                ret.TAB1.AddNew();
                createRow = true;
            }

            ret.uGridDocTable.DataSource = ret.TAB1;
            ret.uGridDocTable.DataBind();
            if (createRow)
                ret.TAB1.Clear();

            ret.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)ret.FDocData.FCardData.PERTYPE, ret.FDocData.FCardData.PERDATE);

            // Binds the month editor's text to MAIN.NMONTHKV and writes back only on validation.
            // Parse turns DBNull or empty text into null, so clearing the box stores null in the
            // long? field.
            var nmonthBind = new Binding("Text", ret.MAIN, "NMONTHKV", true, DataSourceUpdateMode.OnValidation);
            nmonthBind.Parse += new ConvertEventHandler((s, e) =>
            {
                if (e.Value == DBNull.Value
                    || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            });
            ret.edNMonthKv.DataBindings.Add(nmonthBind);

            // The appendix number is bound the same way, with the same null-for-empty parsing.
            var pnumBind = new Binding("Text", ret.MAIN, "PNUM1", true, DataSourceUpdateMode.OnValidation);
            pnumBind.Parse += new ConvertEventHandler((s, e) =>
            {
                if (e.Value == DBNull.Value
                    || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            });
            ret.edPNum.DataBindings.Add(pnumBind);

            // Установка параметров грида построчная

            ret.uGridDocTable.BeginUpdate();

            #region NUMIDENT
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            // The ID code is limited to 10 characters. This applies only while editing, and
            // ActivateOnly below prevents typing anyway.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 0;
            // ActivateOnly lets the user focus the cell and press its button but not type into it.
            // The ID code and name columns are filled from the person book through the cell button
            // or F3.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region LN
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 1;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region NM
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 2;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region FTN
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 3;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
            #endregion

            #region ZO
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = ColumnStyle.EditButton;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            // ZO stays typeable as two digits and also has the button that opens book 67 through
            // CallHbTeldanex02.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "99";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 4;
            #endregion

            #region START_DT
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
            // Day columns accept 1 to 31. Values the grid rejects reach CellDataError, which shows
            // a message for that column and clears the cell.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = 31;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 5;
            #endregion

            #region STOP_DT
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = 31;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = 6;
            #endregion

            #region PAY_MNTH
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.Caption = "Місяць";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaskInput = "99";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].PromptChar = ' ';
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MinValue = 1;
            // Month numbers are limited to 1 to 12, with the same CellDataError handling.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].MaxValue = 12;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_MNTH"].Header.VisiblePosition = 7;
            #endregion

            #region PAY_YEAR
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.Caption = "Рік";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaskInput = "9999";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].PromptChar = ' ';
            // The year range 2000 to 2050 matches the message shown for PAY_YEAR in CellDataError.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MinValue = 2000;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].MaxValue = 2050;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["PAY_YEAR"].Header.VisiblePosition = 8;
            #endregion
            
            #region SUM_MIN
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].Header.Caption = "Мінімальний розмір ЗП";
            // The mask allows a sign, up to four integer digits and two fraction digits.
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].MaskInput = "{double:-4.2}";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].PromptChar = ' ';
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].CellAppearance.TextHAlign = HAlign.Right;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"].Header.VisiblePosition = 9;
            #endregion

            #region SUM_VN
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].Header.Caption = "Сума єдиного внеску";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].MaskInput = "{double:-4.2}";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].PromptChar = ' ';
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].CellAppearance.TextHAlign = HAlign.Right;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"].Header.VisiblePosition = 10;
            #endregion
            
            #region OZN
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.Caption = "Ознака (0, 1)";
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.VisiblePosition = 11;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinWidth = 38;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Width = 90;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinValue = 0;
            ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MaxValue = 1;
            // OZN becomes read-only only when FLAGS is set and contains neither NotCalcSumIn nor
            // AutosumOut. With FLAGS null, or with either flag present, OZN stays editable.
            if (!ret.FDocData.FCardData.IsFLAGSNull() && (ret.FDocData.FCardData.FLAGS & (int)(DocFlags.NotCalcSumIn | DocFlags.AutosumOut)) == 0)
            {
                ret.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].CellActivation = Activation.NoEdit;
            }

            #endregion

            // For form codes below 16164 the numbered header groups from the designer are removed,
            // and the grid shows plain column headers.
            if (ret.FDocData.FormCode < 16164)
                ret.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();



            // This summary has no type and is only positioned under NUMIDENT. It shows the period
            // name as text. Because it has no source column, SummaryValueChanged ignores it.
            UltraGridSummary summary = ret.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty,
                SummaryPosition.UseSummaryPositionColumn, ret.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]);
            summary.DisplayFormat = ZvitInterface.PeriodInfo.GetPeriodAnsiName(ret.FDocData.FCardData.PERDATE, (ZvitInterface.EPeriodType)ret.FDocData.FCardData.PERTYPE, true);

            // Row count placed under LN. Its source column key is "LN", which falls through the
            // switch in SummaryValueChanged.
            ret.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count,
                ret.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";

            // The summary keys "SUM_MIN" and "SUM_VN" are the names AutoSaveIfTotals uses to read
            // the values back. SummaryCalc supplies the signed sum.
            UltraGridSummary sum = ret.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add("SUM_MIN",
                SummaryType.Custom, new SummaryCalc(),
                ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_MIN"],
                SummaryPosition.UseSummaryPositionColumn, null);
            sum.DisplayFormat = "{0:0.00}";

            sum = ret.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add("SUM_VN",
                SummaryType.Custom, new SummaryCalc(),
                ret.uGridDocTable.DisplayLayout.Bands[0].Columns["SUM_VN"],
                SummaryPosition.UseSummaryPositionColumn, null);
            sum.DisplayFormat = "{0:0.00}";

            ret.uGridDocTable.EndUpdate();

            // Runs after EndUpdate so the summaries hold computed values. If the stored page sums
            // differ from them, it writes the new sums and saves immediately.
            ret.AutoSaveIfTotals();

            // Subscribed only after the initial comparison. Otherwise the event could update MAIN
            // first, and AutoSaveIfTotals would then find no difference and skip the save.
            ret.uGridDocTable.SummaryValueChanged += ret.uGridDocTable_SummaryValueChanged;

            // With PERTYPE 0 the header panel with the month and appendix editors is hidden, and
            // the month number is fixed to 3.
            if (ret.FDocData.FCardData != null && ret.FDocData.FCardData.PERTYPE == 0)
            {
                ret.Controls.Find("panel1", true).FirstOrDefault().Visible = false;
                ret.MAIN.NMONTHKV = 3;
            }

            // The totals editors are bound last, after NMONTHKV may have been set above.
            ret.BindNumEdit(ret.edCOL1_0, "COL1_0");
            ret.BindNumEdit(ret.edSUM1_0, "SUM1_0");
            ret.BindNumEdit(ret.edSUM1_1, "SUM1_1");
            ret.BindNumEdit(ret.edSUM1_2, "SUM1_2");

            return ret;
        }

        /// <summary>
        /// Binds an editor's Value to the MAIN property named by prop, with OnValidation
        /// write-back. Empty or DBNull input is parsed to null, as for the header editors.
        /// </summary>
        private void BindNumEdit(Control ed, string prop)
        {
            var bind = new Binding("Value", MAIN, prop, true, DataSourceUpdateMode.OnValidation);
            bind.Parse += new ConvertEventHandler((s, e) =>
            {
                if (e.Value == DBNull.Value
                    || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            });
            ed.DataBindings.Add(bind);
        }

        /// <summary>
        /// Mirrors the two signed column sums into MAIN.PAGE_SUM_MIN and MAIN.PAGE_SUM_VN, rounded
        /// to cents with midpoints away from zero (10.005 becomes 10.01). It skips summaries that
        /// have no source column and changes that arrive while no document is attached.
        /// </summary>
        private void uGridDocTable_SummaryValueChanged(object sender, SummaryValueChangedEventArgs e)
        {
            if (e.SummaryValue.SummarySettings.SourceColumn == null) return;

            if (MAIN == null) return;

            decimal value = Math.Round(Convert.ToDecimal(e.SummaryValue.Value), 2, MidpointRounding.AwayFromZero);
            switch (e.SummaryValue.SummarySettings.SourceColumn.Key)
            {
                case "SUM_MIN":
                    // MAIN is written only when the value actually changes, so an identical total
                    // does not touch the document.
                    if (MAIN.PAGE_SUM_MIN == null || MAIN.PAGE_SUM_MIN != value)
                        MAIN.PAGE_SUM_MIN = value;
                    break;
                case "SUM_VN":
                    if (MAIN.PAGE_SUM_VN == null || MAIN.PAGE_SUM_VN != value)
                        MAIN.PAGE_SUM_VN = value;
                    break;
            }
        }

        /// <summary>
        /// Compares the stored page sums with the grid's current summary values, treating a null
        /// stored value as 0. If either differs, it stores the changed values and saves the
        /// document once. It does nothing when the form or the document is read-only. Unlike
        /// SummaryValueChanged, it does not round the value.
        /// </summary>
        private void AutoSaveIfTotals()
        {
            bool save = false;
            if(ReadOnly || FDocData.ReadOnly)
            {
                return;
            }

            // ?? 0 covers a summary that has no value yet.
            decimal val = Convert.ToDecimal(uGridDocTable.Rows.SummaryValues["SUM_MIN"].Value ?? 0);
            if (MAIN.PAGE_SUM_MIN.GetValueOrDefault() != val)
            { MAIN.PAGE_SUM_MIN = val; save = true; }
            val = Convert.ToDecimal(uGridDocTable.Rows.SummaryValues["SUM_VN"].Value ?? 0);
            if (MAIN.PAGE_SUM_VN.GetValueOrDefault() != val)
            { MAIN.PAGE_SUM_VN = val; save = true; }

            if (save)
                SaveDoc();
        }

        /// <summary>
        /// For data-type errors, replaces the grid's error text with a fixed message. Other error
        /// types keep the grid's own text.
        /// </summary>
        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        #region Implementation of INpoEformRepControl

        /// <summary>
        /// Setting true locks every column to ActivateOnly with black disabled text, makes the
        /// header editors read-only, and sets ReadOnly by reflection on each totals control that
        /// has such a property. Only the true branch changes these settings. Both values are passed
        /// on to the grid controller.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                if (readOnly)
                {
                    foreach (UltraGridColumn column in uGridDocTable.DisplayLayout.Bands[0].Columns)
                    {
                        column.CellActivation = Activation.ActivateOnly;
                        column.CellAppearance.ForeColorDisabled = Color.Black;
                    }

                    edNMonthKv.ReadOnly = true;
                    edPNum.ReadOnly = true;

                    foreach (var ctrl in pnlTotals.Controls)
                    {
                        // Reflection is used because the totals panel mixes labels and editors,
                        // and only the editors have a ReadOnly property.
                        var prop = ctrl.GetType().GetProperty("ReadOnly");
                        if (prop != null)
                            prop.SetValue(ctrl, true);
                    }
                }

                _CtrlGrid?.SetReadOnly(readOnly);
            }
        }

        /// <summary>
        /// Maps directly to the document script's isScriptAllow flag.
        /// </summary>
        public override bool AutoCalcDocument
        {
            get
            {
                return visualDoc.Script.isScriptAllow;
            }
            set
            {
                visualDoc.Script.isScriptAllow = value;
            }
        }

        /// <summary>
        /// The document script's OpenDocument step runs only for an editable form.
        /// </summary>
        public override void AfterRefreshSysFields()
        {
            if (!ReadOnly)
                visualDoc.Script.OpenDocument();
        }

        /// <summary>
        /// Reloads the main row and TAB1 from the document, then invalidates and repaints at once
        /// so the grid and editors show the reloaded values.
        /// </summary>
        public override void RefreshDocument()
        {
            MAIN.ReloadRow();

            TAB1.Reload();

            Invalidate(false);
            Update();
        }

        /// <summary>
        /// The "as" cast yields null for any other delegate type, and adding null leaves the
        /// handler unchanged.
        /// </summary>
        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler += operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Tells the host which operations apply to the cell just entered. The first flag is true
        /// for the book-backed columns (NUMIDENT, LN, NM, FTN, ZO), and the third is true when TAB1
        /// has rows. The handler is invoked without a null check, so a callback must be registered
        /// through SetCallBackChanged before editing starts.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn column = uGridDocTable.ActiveCell.Column;

            bool en = column.Key.Equals("NUMIDENT") || column.Key.Equals("LN") || column.Key.Equals("NM") || column.Key.Equals("FTN") || column.Key.Equals("ZO");
            var rt = TAB1.Count > 0;
            MELVILIA.Report.Control.DocOperationEnabledEventArgs args = new MELVILIA.Report.Control.DocOperationEnabledEventArgs(en, true, rt);
            MELVILIA.Report.Control.CellInfo cellInfo = new MELVILIA.Report.Control.CellInfo();
            cellInfo.FieldName = column.Key;
            cellInfo.TableName = "TAB1";
            cellInfo.Line = uGridDocTable.ActiveCell.Row.Index; 
            selectionChangedEventHandler(cellInfo, args);
        }

        /// <summary>
        /// Flushes pending edits into the document. Focused header editors write through their
        /// bindings, then the grid leaves edit mode and commits the active row, so its values reach
        /// TAB1.
        /// </summary>
        public override void PostDocumentData()
        {
            if (!ReadOnly)
            {
                MAIN.LockChange++;
                try
                {
                    if (edNMonthKv.Focused)
                        edNMonthKv.DataBindings[0].WriteValue();
                    if (edPNum.Focused)
                        edPNum.DataBindings[0].WriteValue();
                }
                finally
                {
                    MAIN.LockChange--;
                }
            }
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Вызывать перед RefreshDocument или CalcDocument
        /// </summary>
        public override void RefreshSysFields(DataSet ds)
        {
            // Copies the first row of the first table into document properties whose names match
            // the column names, ignoring case. Columns with no matching property are skipped. The
            // DataSet must have at least one table with at least one row.
            DataRow row = ds.Tables[0].Rows[0];
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                MELVILIA.Document.MetaInfo.PropertyInfo prop = visualDoc.Properties.FirstOrDefault(p => string.Compare(p.Name, col.ColumnName, true) == 0);
                if (prop != null)
                {
                    visualDoc.SetValue(prop, row[col.ColumnName]);
                }
            }
        }

        public override void OpenCellDictionary()
        {
        }

        /// <summary>
        /// A valid month number is required because new rows get their day range from it.
        /// </summary>
        public override void AddTableRow()
        {
            if (!CheckNMonth())
                return;

            CallPhysPersons(null);
        }

        /// <summary>
        /// With editRow, re-reads that person by the row's NUMIDENT and refills the same row.
        /// Without it, the user picks persons and one row is appended per record, and a lone empty
        /// row is replaced. Each row gets an upper-cased ID code and names, ZO from Zo10, and a day
        /// range covering the selected month, narrowed by DATEADD and DATEEND when they fall inside
        /// it. Returns false when nothing was found or chosen.
        /// </summary>
        private bool CallPhysPersons(Tab1Row editRow)
        {
            List<Dictionary<string, object>> recs;
            if (editRow != null)
            {
                var rec = FormZvitSpr.GetRecord(RefBookType.Person, editRow.NUMIDENT ?? string.Empty);
                if (rec.Count < 1) return false;

                recs = new List<Dictionary<string, object>> { rec };
            }
            else
                recs = FormZvitSpr.GetRecords((int)RefBookType.Person, new List<string>());

            if (recs == null || !recs.Any())
                return false;

            // The placeholder check applies only when the table has exactly one row.
            Tab1Row tr1 = TAB1.Count == 1 ? (Tab1Row)TAB1[0] : null;

            // newRow is the index of the first appended row. It is lowered when the empty
            // placeholder is removed. For example, one empty row gives newRow 1, then 0 after
            // removal, so the first added person is activated.
            int newRow = TAB1.Count;
            if (editRow == null && tr1 != null && tr1.IsEmpty)
            {
                TAB1.Remove(tr1);
                newRow--;
            }

            foreach (var rec in recs)
            {
                // Empty records are skipped and produce no row.
                if (rec.Count == 0) continue;
                tr1 = editRow ?? (Tab1Row)TAB1.AddNew();
                tr1.NUMIDENT = mnthPersMain.FormatINN(rec["NUM"].ToString(), true).ToUpper();
                tr1.LN = rec["LASTNAME"] == DBNull.Value ? string.Empty : rec["LASTNAME"].ToString().ToUpper();
                tr1.NM = rec["FIRSTNAME"] == DBNull.Value ? string.Empty : rec["FIRSTNAME"].ToString().ToUpper();
                tr1.FTN = rec["MIDDLENAME"] == DBNull.Value ? string.Empty : rec["MIDDLENAME"].ToString().ToUpper();

                tr1.ZO = (int)ZMonthPersValidate.Zo10;
                
                tr1.START_DT = 1;
                if (MAIN.NMONTHKV != null)
                {
                    // Adding one month and stepping back one day from the month's date gives the
                    // last day, for example 30 for a 30-day month, as long as GetDateByNMonth
                    // returns the first day of the month.
                    DateTime dt1 = TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
                    tr1.STOP_DT = dt1.AddMonths(1).AddDays(-1).Day;

                    DateTime dtAdd, dtEnd;
                    // A failed TryParse leaves DateTime.MinValue (year 1), which never matches the
                    // selected month, so missing dates keep the full-month defaults.
                    DateTime.TryParse(rec["DATEADD"].ToString(), out dtAdd);
                    DateTime.TryParse(rec["DATEEND"].ToString(), out dtEnd);
                    if (dtAdd.Year == dt1.Year && dtAdd.Month == dt1.Month)
                        tr1.START_DT = dtAdd.Day;
                    if (dtEnd.Year == dt1.Year && dtEnd.Month == dt1.Month)
                        tr1.STOP_DT = dtEnd.Day;
                }
            }

            // Only the append path moves focus, to the ID code cell of the first added row.
            if(editRow == null)
            {
                ReCalcTable();
                uGridDocTable.ActiveCell = uGridDocTable.Rows[newRow].Cells["NUMIDENT"];
            }

            CalcTotals();

            return true;
        }

        /// <summary>
        /// Opens book 67 for the row's current ZO, with the last date of the selected month as both
        /// date arguments. The chosen NUM is stored in ZO, or null if NUM is not numeric. Returns
        /// true only when a record with more than one field comes back. Without a month number it
        /// returns false before opening anything.
        /// </summary>
        private bool CallHbTeldanex02(Tab1Row editRow)
        {
            if (MAIN.NMONTHKV == null)
                return false;

            DateTime dt = TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            var rec = FormZvitSpr.GetRecord(67, editRow.ZO?.ToString() ?? string.Empty, dt, dt, null);
            if (rec.Count > 1)
            {
                long val;
                if (long.TryParse(rec["NUM"].ToString(), out val))
                    editRow.ZO = val;
                else
                    editRow.ZO = null;

                return true;
            }
            return false;
        }

        public override void EditTableRow()
        {
        }

        /// <summary>
        /// Collects the active row and the rows of all selected cells and selected rows, without
        /// duplicates, and keeps the smallest index for reselection. After confirmation it deletes
        /// them, but whenever one row is left, that row is blanked field by field instead of
        /// removed, so TAB1 does not become empty through this path. Sorting is removed around the
        /// change and then reapplied.
        /// </summary>
        public override void DeleteTableRow()
        {
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            int firstSelRow = 0;

            List<Tab1Row> delRows = new List<Tab1Row>();
            SelectedCellsCollection selCells = uGridDocTable.Selected.Cells;
            SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                // An active row that is not a data row stops the whole deletion.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;
                Tab1Row tr1 = (Tab1Row)uGridDocTable.ActiveRow.ListObject;
                delRows.Add(tr1);
                firstSelRow = uGridDocTable.ActiveRow.Index;
            }

            foreach (UltraGridCell cell in selCells)
            {
                Tab1Row tr1 = (Tab1Row)cell.Row.ListObject;
                if (!delRows.Contains(tr1))
                {
                    delRows.Add(tr1);
                    if (cell.Row.Index < firstSelRow)
                        firstSelRow = cell.Row.Index;
                }
            }

            foreach (UltraGridRow row in selRows)
            {
                Tab1Row tr1 = (Tab1Row)row.ListObject;
                if (!delRows.Contains(tr1))
                {
                    delRows.Add(tr1);
                    if (row.Index < firstSelRow)
                        firstSelRow = row.Index;
                }
            }

            if (delRows.Count > 0 && mnthPersMain.AskForDelete())
            {
                foreach (Tab1Row tr1 in delRows)
                {
                    // TAB1.Count is checked again for each row. Deleting all three of three rows
                    // removes two and blanks the last.
                    if (TAB1.Count == 1)
                        foreach (var prop in TAB1.Tab.Properties)
                        {
                            // The system columns RECNO, CODE, CARDCODE and ROWNUM keep their
                            // values when a row is blanked.
                            if (prop.Name.ToUpper() == "RECNO" || prop.Name.ToUpper() == "CODE" || prop.Name.ToUpper() == "CARDCODE" || prop.Name.ToUpper() == "ROWNUM")
                                continue;
                            currentCollName = prop.Name;
                            tr1.Row.SetValue(prop, null);
                        }
                    else    
                        TAB1.Remove(tr1);
                }

                // Each sorted column is saved with its direction, the sort is cleared, and the
                // columns are re-added afterwards, so the grid sorts again over the changed list.
                var m_colls = new Dictionary<string, bool>();
                foreach (UltraGridColumn column in uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                {
                    m_colls.Add(column.Key, (column.SortIndicator == SortIndicator.Descending));
                }

                uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();

                ReCalcTable();

                if (m_colls.Count > 0)
                {
                    foreach (var m_key in m_colls)
                    {
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(m_key.Key, m_key.Value);
                    }
                }

                uGridDocTable.Selected.Rows.Clear();
                // The reselect index is clamped to the last row. For example, removing indexes 3
                // and 4 of 5 rows leaves 3 rows, and selection moves to index 2.
                if (firstSelRow > uGridDocTable.Rows.Count - 1)
                {
                    firstSelRow = uGridDocTable.Rows.Count - 1;
                    if (firstSelRow < 0) firstSelRow = 0;
                }
                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[firstSelRow]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);
                uGridDocTable.Refresh();
            }

            // Runs even if the user declined the deletion.
            CalcTotals();
        }


        private void ReCalcTable()
        {
        }

        /// <summary>
        /// After the month check and a confirmation, recomputes SUM_VN for every row with ZO 18,
        /// PAY_MNTH set and PAY_YEAR 2016 or later. SUM_VN becomes 22% of SUM_MIN, rounded to cents
        /// with midpoints away from zero; for example 4723.00 gives 1039.06. A progress window is
        /// shown, and totals are refreshed at the end.
        /// </summary>
        public override void CalcDocument()
        {
            if (ReadOnly)
                return;

            if (!CheckNMonth())
                return;

            if (MsgBox.Show("Увага!\nДані у всіх рядках документа будуть перераховані.\nПродовжити?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);


            int rowNum = 0; int rowCount = TAB1.Count;

            object prog_gid = Client.Globals.MainWindow.ShowProgress("Зачекайте...", rowCount);

            try
            {
                foreach (Tab1Row row in TAB1)
                {
                    Client.Globals.MainWindow.UpdateProgress(prog_gid, rowCount, rowNum++);

                    // LockChange is raised while SUM_VN is written, then lowered, and the row is
                    // reloaded in finally, so every visited row is refreshed even after an
                    // exception.
                    row.LockChange++;

                    try
                    {
                        if (row.PAY_MNTH != null
                            && row.PAY_YEAR != null
                            && row.PAY_YEAR >= 2016
                            && row.ZO == 18)
                        {
                            row.SUM_VN = Math.Round(row.SUM_MIN.GetValueOrDefault() * 22 / 100, 2, MidpointRounding.AwayFromZero);
                        }
                    }
                    finally
                    {
                        row.LockChange--;
                        row.ReloadRow();
                    }
                }
            }
            finally
            {
                // Totals and closing the progress window are in finally, so a failure partway
                // still updates the totals for the rows already processed and removes the progress
                // window.
                CalcTotals();
                Client.Globals.MainWindow.HideProgress(prog_gid);
            }
        }

        public override void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Each of LN, NM and FTN that fails CheckFIO adds an error carrying the 1-based line
        /// number. Rows are walked from last to first and each error is inserted at the head of the
        /// list, so the final list starts with the lowest row number.
        /// </summary>
        public override void CheckDocument()
        {
            for (int i = TAB1.Count - 1; i >= 0; i--)
            {
                Tab1Row tr1 = (Tab1Row)TAB1[i];
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(tr1.LN)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN",
                        string.Format(Properties.MonthPers.NoCyrillicFIO,
                        tr1.NUMIDENT, tr1.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(tr1.NM)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM",
                        string.Format(Properties.MonthPers.NoCyrillicFIO,
                        tr1.NUMIDENT, tr1.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(tr1.FTN)))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN",
                        string.Format(Properties.MonthPers.NoCyrillicFIO,
                        tr1.NUMIDENT, tr1.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
            }
        }

        /// <summary>
        /// Clears filters so that any row can be found, then looks for the grid row whose
        /// Tab1Row.RowIndex equals line − 1. Lines are 1-based, as in CheckDocument. Matching on
        /// RowIndex instead of grid position still finds the right row when the grid is sorted.
        /// Then it activates the named column's cell if that column exists and is visible.
        /// </summary>
        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            FilterOff();
            if (line.HasValue && line.Value > 0 && line.Value <= uGridDocTable.Rows.Count)
            {
                UltraGridRow row = null;
                int findRow = line.Value - 1;
                foreach (UltraGridRow row2 in uGridDocTable.Rows)
                {
                    Tab1Row tr1 = row2.ListObject as Tab1Row;
                    if (tr1 != null && tr1.RowIndex == findRow)
                    {
                        row = row2;
                        row.Activate();
                        break;
                    }
                }
                if (row == null) return;

                int colInd = uGridDocTable.DisplayLayout.Bands[0].Columns.IndexOf(field_name);
                if (colInd >= 0)
                {
                    UltraGridColumn col = uGridDocTable.DisplayLayout.Bands[0].Columns[colInd];
                    if (!col.Hidden)
                    {
                        row.Cells[col].Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Showing the form enables the find menu items, and hiding it hides them.
        /// </summary>
        public override bool FormVisible
        {
            get
            {
                return base.Visible;

            }
            set
            {
                base.Visible = value;

                if (base.Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        /// <summary>
        /// Stores the grid layout, recomputes the document checksum into FCtrlSum, then saves the
        /// document through the repository. Returns true whenever these calls complete.
        /// </summary>
        public override bool SaveDoc()
        {
            _CtrlGrid.SaveView(false, false, true);
            FDocData.FCtrlSum = (decimal)CRC32VD.ComputeDocumentCheckSum(visualDoc);
            ZvitInterface.ObjHelper.GetReps.Save(FDocData, false);
            return true;
        }

        private ZvitInterface.IContribution contribution;
        /// <summary>
        /// Fetched from the environment on first access and cached in contribution.
        /// </summary>
        private ZvitInterface.IContribution iContribution
        {
            get
            {
                if (contribution == null)
                {
                    contribution = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IContribution>();
                }
                return contribution;
            }
        }

        /// <summary>
        /// Sets the host menu for this form. Items that the host lacks are skipped through the null
        /// checks. Generic add, delete, copy and export are disabled and add_rec is enabled.
        /// copy_rec, recalc_doc and save follow ReadOnly, and the text-editing items are hidden.
        /// </summary>
        public override void UpdateMenu()
        {
            ToolBase tool;

            tool = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null) tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (tool != null) tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = !ReadOnly;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (tool != null) tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (tool != null) tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (tool != null) tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null) tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null) tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null) tool.SharedProps.Enabled = !ReadOnly;

            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null) tool.SharedProps.Visible = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (tool != null) tool.SharedProps.Enabled = !ReadOnly;

            _CtrlGrid.ActualizeFilterState();
        }

        public override void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public override void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        public override void Find()
        {
            _CtrlGrid.Search();
        }

        /// <summary>
        /// Not an override; the host reaches it through DefaultMenuProc.
        /// </summary>
        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }

        /// <summary>
        /// Also reached through F3 in KeyDown. Requires a month number and builds the book filter
        /// for the active cell's column before leaving edit mode. The person book refills the row
        /// through CallPhysPersons, book 67 sets ZO through CallHbTeldanex02, and any other book
        /// opens the generic dialog. On success, SUM_VN, the row and the totals are refreshed. The
        /// row is committed in every case.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            if (uGridDocTable.ActiveCell == null) return;

            if (!CheckNMonth())
                return;

            var cell = uGridDocTable.ActiveCell;
            var row = cell.Row.ListObject as Tab1Row;
            
            // The filter is built from the row and column before edit mode is left.
            EsvDocDict hbFilter = new EsvDocDict(visualDoc, cell.Column.Key, row.Row);
            
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode); //На всяк случай, если предыдущий не сработал :)

            // проверяем, что это справочник физиков
            bool result;
            if (hbFilter.GetDictId() == (int)RefBookType.Person)
            {
                result = CallPhysPersons(row);
            }
            else if(hbFilter.GetDictId() == 67)
            {
                result = CallHbTeldanex02(row);
            }
            else
            {
                result = hbFilter.ShowDict();
            }

            if (result)
            {
                CalcSumVn(cell.Row);
                row.ReloadRow();
                CalcTotals();
            }

            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }



        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// When the exit is not forced, suppresses the grid's own error dialog. For PAY_MNTH,
        /// PAY_YEAR, START_DT, STOP_DT and OZN it shows a range message, clears the cell and leaves
        /// edit mode. Other columns stay in edit mode with no message. On a forced exit only the
        /// grid's dialog is suppressed.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;

                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "PAY_MNTH":
                        MsgBox.Show("Значення поля \"Місяць\" повинно бути цілим числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "PAY_YEAR":
                        MsgBox.Show("Значення поля \"Рік\" повинно бути цілим числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "START_DT":
                        MsgBox.Show("Значення поля \"Дата початку\" повинно бути цілим числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "STOP_DT":
                        MsgBox.Show("Значення поля \"Дата кінця\" повинно бути цілим числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "OZN":
                        MsgBox.Show("Значення поля \"Ознака\" повинно бути 0, 1 або пусто", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    default:

                        break;
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Holds the active cell's text at activation. BeforeCellDeactivate compares against it to
        /// skip validation when nothing changed.
        /// </summary>
        private string strCellVal = string.Empty;
        private void uGridDocTable_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Validates the cell being left, but only if its text changed since activation. First,
        /// NUMIDENT, LN, NM, ZO, SUM_VN, START_DT and STOP_DT must not be blank. Then each column
        /// gets its own check: IPN format, CheckFIO for names, CheckTAB1ZO_10 for ZO, and
        /// start/stop day order. Messages are shown, but deactivation is never cancelled.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
                return;

            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value?.ToString() ?? string.Empty))
                return;

            if (uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT")
                || uGridDocTable.ActiveCell.Column.Key.Equals("LN")
                || uGridDocTable.ActiveCell.Column.Key.Equals("NM")
                || uGridDocTable.ActiveCell.Column.Key.Equals("ZO")
                || uGridDocTable.ActiveCell.Column.Key.Equals("SUM_VN")
                || uGridDocTable.ActiveCell.Column.Key.Equals("START_DT")
                || uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT")
                )
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            string mes;
            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "NUMIDENT":
                    ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value?.ToString(), out mes);
                    if (!string.IsNullOrEmpty(mes))
                    {
                        MsgBox.Show(mes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "LN":
                case "NM":
                case "FTN":
                    mes = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value?.ToString());
                    if (!string.IsNullOrEmpty(mes))
                    {
                        MsgBox.Show(mes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                case "ZO":
                    // An invalid category is cleared, not kept, and edit mode is left so the
                    // cleared value is committed.
                    bool oldVal = ZMonthPersValidate.CheckTAB1ZO_10(uGridDocTable.ActiveCell.Value?.ToString(), out mes);
                    if(!oldVal)
                    {
                        MsgBox.Show(mes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        currentCollName = uGridDocTable.ActiveCell.Column.Key;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        return;
                    }
                    break;
                case "START_DT":
                    // The other day is compared only when its Value parses to a positive number.
                    // The cell being edited is read from its Text, that is, what the editor shows.
                    if (uGridDocTable.ActiveRow != null
                        && uGridDocTable.ActiveRow.Cells["STOP_DT"].Value != null)
                    {
                        int dt2 = 0;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Value.ToString(), out dt2);
                        if (dt2 > 0)
                        {
                            int dt1 = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Text, out dt1);
                            // A true result from EndGreatedThanStart shows the order error, clears
                            // this day and leaves edit mode.
                            if (mnthPersMain.EndGreatedThanStart(dt1, dt2))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = null;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                                return;
                            }
                        }
                    }
                    break;
                case "STOP_DT":
                    if (uGridDocTable.ActiveRow != null
                        && uGridDocTable.ActiveRow.Cells["START_DT"].Value != null)
                    {
                        int dt1 = 0;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out dt1);
                        if (dt1 > 0)
                        {
                            int dt2 = 0;
                            // Mirrors the START_DT branch with the roles swapped: START_DT comes
                            // from its Value, and STOP_DT from the editor's Text.
                            int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out dt2);
                            if (mnthPersMain.EndGreatedThanStart(dt1, dt2))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = null;
                                currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                                return;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the saved grid view, then syncs the filter controls with it.
        /// </summary>
        private void UCIndaniSoldierGrid_Load(object sender, EventArgs e)
        {
            _CtrlGrid.LoadView();
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Remembers the first sort column and its direction so that AfterSortChange can detect the
        /// third click.
        /// </summary>
        private UltraGridColumn curSortedColumn = null;
        private SortIndicator curSortIndicator = SortIndicator.None;
        /// <summary>
        /// Tracks the first sort column. When that same column goes from descending back to
        /// ascending, all sorting is dropped and rows are sorted by CODE ascending. Successive
        /// clicks therefore give ascending, descending, then the CODE order.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count > 0)
                if (curSortedColumn != null)
                    if (curSortedColumn.Key == e.Band.SortedColumns[0].Key)
                        if (e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending)
                            if (curSortIndicator == SortIndicator.Descending)
                            {
                                e.Band.SortedColumns.Clear();

                                e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                                curSortedColumn = null;
                                return;
                            }

            if (e.Band.SortedColumns.Count > 0)
            {
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        /// <summary>
        /// After any committed cell value, recomputes SUM_VN for that row and then the header
        /// totals.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            currentCollName = e.Cell.Column.Key;

            CalcSumVn(e.Cell.Row);
            
            CalcTotals();
        }

        /// <summary>
        /// The page count is ignored.
        /// </summary>
        public override int SetPageCount
        {
            set { }
        }

        #endregion

        #region Overrided methods

        /// <summary>
        /// Drops all host callbacks, detaches the document, which nulls MAIN and TAB1, and saves
        /// the grid view. Document operations need a document attached again after this.
        /// </summary>
        public override void ReleaseAllEvent()
        {
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;

            visualDoc = null;
            FDocData = null;

            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Clears the editable fields, then writes the card's system fields back from the
        /// repository before reloading, so they are restored after the clear.
        /// </summary>
        public override void ClearDocument()
        {
            visualDoc.ClearEditable();
            DataSet ds = ZvitInterface.ObjHelper.GetReps.GetSysFields(FDocData.FCardCode);
            RefreshSysFields(ds);
            RefreshDocument();
        }

        /// <summary>
        /// Handles only find and find_next and returns false for every other menu key.
        /// </summary>
        public override bool DefaultMenuProc(ToolBase tool)
        {
            if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            else if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Hides the two search items while the form is not visible.
        /// </summary>
        public override void DeactivateEFormMenu()
        {
            ToolBase tool;

            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null) tool.SharedProps.Visible = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null) tool.SharedProps.Visible = false;
        }

        public override void ActivateEFormMenu()
        {
            ToolBase tool;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }

        }

        /// <summary>
        /// Refreshes the items that depend on ReadOnly and keeps the rest disabled, then syncs the
        /// filter state.
        /// </summary>
        public override void RefreshEFormMenu()
        {
            ToolBase tool;

            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null) tool.SharedProps.Enabled = !ReadOnly;

            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null) tool.SharedProps.Enabled = false;

            _CtrlGrid.ActualizeFilterState();
        }

        public override bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public override System.Windows.Forms.DialogResult? CloseQuery()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Duplicates each selected row directly below its source, or the active row if nothing is
        /// selected; in that case the active row is also added to the selection. Every property is
        /// copied except RECNO, CODE, CARDCODE and ROWNUM, then totals are refreshed. The cell
        /// focused afterwards is NUMIDENT of the row just below the original active row, which is
        /// the copy when the grid is unsorted.
        /// </summary>
        public override void CopyTableRows()
        {
            if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                int firstSelRow = uGridDocTable.ActiveRow.Index + 1;
                SelectedRowsCollection selRows = uGridDocTable.Selected.Rows;
                if (selRows.Count == 0)
                    selRows.Add(uGridDocTable.ActiveRow);
                foreach (UltraGridRow row in selRows)
                {
                    Tab1Row rowSrc = row.ListObject as Tab1Row;
                    // The insert position is taken from the source's current index, so each copy
                    // lands right after its own source even when several rows are copied.
                    Tab1Row rowDst = TAB1.AddNew(TAB1.IndexOf(rowSrc) + 1);
                    foreach (var col in rowSrc.Row.Properties)
                    {
                        if (col.Name == "RECNO" || col.Name == "CODE"
                            || col.Name == "CARDCODE" || col.Name == "ROWNUM")
                            continue;
                        rowDst.Row.SetValue(col, rowSrc.Row.GetValue(col));
                    }
                }

                ReCalcTable();
                CalcTotals();

                // Only a single sort column is reapplied, so that the copies are placed in sorted
                // order.
                if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    UltraGridColumn column = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string key = column.Key;
                    SortIndicator ind = column.SortIndicator;
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, ind == SortIndicator.Descending);
                }

                uGridDocTable.ActiveCell = uGridDocTable.Rows[firstSelRow].Cells["NUMIDENT"];
            }
        }

        public override bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        public override bool ExportDocument()
        {
            return false;
        }


        /// <summary>
        /// Opens the group replace dialog with the current flags (Default when FLAGS is null). If
        /// the dialog is confirmed and set_col8 is chosen, col8, which may be null, is written into
        /// OZN of the selected rows, or of all grid rows when check_In_All is set. Table change
        /// events are held off during the loop, and the grid is rebound once at the end.
        /// </summary>
        public override void ChangeDataDoc()
        {
            bool check_In_All;
            int? col8;
            bool set_col8;
            if (!FormEsv1DfGrpReplace.Run(this, FDocData.FCardData.IsFLAGSNull() ? DocFlags.Default : (DocFlags)FDocData.FCardData.FLAGS, out check_In_All, out col8, out set_col8))
            {
                return;
            }

            IEnumerable<object> rows = !check_In_All
                ? GridController.GetSelectedRows(uGridDocTable, false)
                : (uGridDocTable.Rows as IEnumerable<object>);
            if (rows == null || !rows.Any()) return;
            TAB1.LockChangeEvents++;
            try
            {
                foreach (var row in rows)
                {
                    Tab1Row rowSrc = (row as UltraGridRow)?.ListObject as Tab1Row;
                    if (rowSrc != null)
                    {
                        if (set_col8)
                        {
                            rowSrc.OZN = col8;
                        }

                    }
                }
            }
            finally
            {
                TAB1.LockChangeEvents--;
            }
            uGridDocTable.DataBind();
        }

        public override UserControl GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// Ctrl+A selects every row through Rows.All. F3 on an active cell behaves like clicking
        /// the cell's book button.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                uGridDocTable.Selected.Rows.AddRange(uGridDocTable.Rows.All.Cast<UltraGridRow>().ToArray());
            }
            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
            {
                this.uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
            }
        }

        #region Class summary calculator

        /// <summary>
        /// Sums the source column over the rows, skipping null and DBNull values. A row whose OZN
        /// parses to 1 enters with a negative sign. For example, 100 with OZN 0, 40 with OZN 1 and
        /// an empty cell give 60. BeginCustomSummary resets the running total, so each
        /// recalculation starts from zero.
        /// </summary>
        private class SummaryCalc : ICustomSummaryCalculator
        {
            private decimal sum;

            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
                var value = row.GetCellValue(summarySettings.SourceColumn.Key);
                if (value != DBNull.Value && value != null)
                {
                    var oznVal = row.GetCellValue("OZN");
                    decimal value1 = Convert.ToDecimal(value);
                    if (int.TryParse(oznVal?.ToString(), out var oznInt) && oznInt == 1)
                        value1 = -value1;
                    sum += value1;
                }
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                sum = 0M;
            }

            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return sum;
            }
        }

        #endregion

        private void uGridDocTable_CellChange(object sender, CellEventArgs e)
        {
        }

        /// <summary>
        /// In read-only mode, editing is blocked everywhere except filter-row cells, so filtering
        /// keeps working.
        /// </summary>
        private void UGridDocTable_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                    return;

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule as BeforeEnterEditMode, for value updates that do not pass through edit mode.
        /// </summary>
        private void UGridDocTable_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (readOnly)
            {
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                    return;

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies the CalcDocument rule to a single grid row: ZO 18, PAY_MNTH set and PAY_YEAR
        /// 2016 or later give SUM_VN = 22% of SUM_MIN. An empty SUM_MIN gives 0. Rows that are not
        /// data rows are ignored.
        /// </summary>
        private void CalcSumVn(UltraGridRow row)
        {
            if (row != null && row.IsDataRow)
            {
                Tab1Row tr1 = row.ListObject as Tab1Row;
                if (tr1.PAY_MNTH != null
                    && tr1.PAY_YEAR != null
                    && tr1.PAY_YEAR >= 2016
                    && tr1.ZO == 18)
                {
                    tr1.SUM_VN = Math.Round(tr1.SUM_MIN.GetValueOrDefault() * 22 / 100, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// Rebuilds the header totals from TAB1, and is skipped in read-only mode. If FLAGS
        /// contains NotCalcSumIn or AutosumOut, COL1_0, SUM1_0 and SUM1_1 are cleared instead.
        /// Otherwise COL1_0 counts the ZO 18 rows and SUM1_0 sums their SUM_VN. SUM1_1 sums those
        /// whose PAY_MNTH or PAY_YEAR is missing or differs from the selected month and REP_NYEAR.
        /// For example, 100 for the selected month plus 50 for another gives 2, 150 and 50. SUM1_2
        /// is not touched.
        /// </summary>
        private void CalcTotals()
        {
            if (readOnly) return;

            DocFlags flag = FDocData.FCardData.IsFLAGSNull()
                                ? DocFlags.Default
                                : (DocFlags)FDocData.FCardData.FLAGS;

            if (((int)flag & (int)DocFlags.NotCalcSumIn) != 0
                || ((int)flag & (int)DocFlags.AutosumOut) != 0)
            {
                MAIN.COL1_0 = null;
                MAIN.SUM1_0 = null;
                MAIN.SUM1_1 = null;
                return;
            }

            long countPerson = 0;
            decimal sumCur = 0.00M, sumPr = 0.00M;
            // Stays −1 without a month number, so every ZO 18 row then counts into SUM1_1.
            int curMonth = -1;
            if (MAIN.NMONTHKV != null)
            {
                curMonth = TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE).Month;
            }

            foreach (Tab1Row tr1 in TAB1)
            {
                if(tr1.ZO == 18)
                {
                    countPerson++;
                    sumCur += (tr1.SUM_VN ?? 0);
                    if (tr1.PAY_MNTH == null || tr1.PAY_YEAR == null
                        || tr1.PAY_YEAR != MAIN.REP_NYEAR || tr1.PAY_MNTH != curMonth)
                        sumPr += (tr1.SUM_VN ?? 0);
                }
            }

            // The three totals are written under LockChange, then a single ReloadRow in finally
            // refreshes the row.
            MAIN.LockChange++;
            try
            {

                MAIN.COL1_0 = countPerson;
                MAIN.SUM1_0 = sumCur;
                MAIN.SUM1_1 = sumPr;

            }
            finally
            {
                MAIN.LockChange--;
                MAIN.ReloadRow();
            }
        }

        /// <summary>
        /// Fires when the entry fails the month editor's 1 to 3 range.
        /// </summary>
        private void edNMonthKv_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер місяця повинен бути 1, 2 або 3");
        }

        /// <summary>
        /// Fires when the entry fails the appendix editor's 1 to 3 range.
        /// </summary>
        private void edPNum_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер додатку повинен бути 1, 2 або 3");
        }
    }
}
