/*
 * Edits one document's table of per-person rows in a grid, together with a header of three fields,
 * and keeps the host's menu and callbacks in step with it. CreateEForm builds the control and
 * assigns visualDoc, which creates the MAIN and TAB1 wrappers; it then binds the header editors to
 * MAIN and the grid to TAB1, and sets a caption, mask and range on each grid column. Rows come
 * from a person lookup (AddTableRow, CallPhysPersons), a server fill (AutoFill), copying, or
 * typing, and BeforeCellDeactivate and CellDataError check each cell as the user leaves or
 * mistypes it. The month number in MAIN must pass CheckNMonth before any fill, because every date
 * range is derived from it and from the card's period date. readOnly, strCellVal and the
 * remembered sort column are shared between event handlers, and after ReleaseAllEvent the
 * document, MAIN and TAB1 are null, so nothing that reads them may run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.TELDANEX.MothlyPersonification;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod6EForm : DocEFormOperationEx
    {
        /// <summary>
        /// Chain of host callbacks added by SetCallBackChanged and removed by
        /// RemoveCallBackChanged; AfterEnterEditMode invokes it with the position of the cell being
        /// edited and with the operations the host may offer for that cell.
        /// </summary>
        private MELVILIA.Report.Control.ReportOperationEnabledEventHandler selectionChangedEventHandler = null;
        /// <summary>
        /// Backing field for ReadOnly; the BeforeEnterEditMode and BeforeCellUpdate handlers read
        /// this field directly to cancel edits.
        /// </summary>
        private bool readOnly = false;
        /// <summary>
        /// Descriptor passed to CreateEForm; it supplies the card data (period type, period date,
        /// flags), the form code and the card code, and SaveDoc writes it back with a fresh
        /// checksum.
        /// </summary>
        private ZvitInterface.ZDocumentImplData FDocData;
        private VisualDocument _visualDoc;
        /// <summary>
        /// Assigning the document also rebuilds the MAIN and TAB1 wrappers, so they always refer to
        /// the current document; assigning null, as ReleaseAllEvent does, sets both wrappers to
        /// null as well.
        /// </summary>
        private VisualDocument visualDoc
        {
            get { return _visualDoc; }
            set
            {
                _visualDoc = value;
                if (_visualDoc != null)
                {
                    MAIN = new MainRow(_visualDoc);
                    // TAB1 is the document table named "TAB1", reached by treating the document as
                    // a row that owns tables; the same name is sent to the host in
                    // CellInfo.TableName.
                    TAB1 = new Tab1Table(((MELVILIA.Document.Data.AbstractDocumentRow)_visualDoc).GetTable("TAB1"));
                }
                else
                {
                    MAIN = null;
                    TAB1 = null;
                }
            }
        }
        private Tab1Table TAB1;
        private MainRow MAIN;
        private InputGrid uGridDocTable;
        private GridController _CtrlGrid;
        /// <summary>
        /// Built in CreateEForm from the card's period type and date; later used to format
        /// identifiers, compare start and stop days, and ask before deleting rows.
        /// </summary>
        private MonthPersMain mnthPersMain;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsSeason;
        private UltraDropDown ultraDropDown1;
        private Panel panel1;
        private UltraCheckEditor cbH01;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edPNum;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edNMonthKv;
        public UCEsv1DfDod6EForm()
        {
            // InitializeComponent must run first so that uGridDocTable exists before
            // GridController wraps it; the controller then handles saved layout, filtering and
            // search for this grid.
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);
            Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.Esv1Df, this);
           
        }

        /// <summary>
        /// Factory that callers use instead of the constructor, which leaves FDocData and visualDoc
        /// unset. Order matters: the document is put into edit mode and stored, visualDoc is
        /// assigned so that MAIN and TAB1 exist, the grid is bound, the header editors are bound,
        /// and only then are the columns configured, because Bands[0].Columns is filled from the
        /// bound data.
        /// </summary>
        public static UCEsv1DfDod6EForm CreateEForm(ZvitInterface.ZDocumentImplData doc_data)
        {
            UCEsv1DfDod6EForm Result = new UCEsv1DfDod6EForm();
            // Puts the descriptor into edit mode before the document instance is taken from it.
            doc_data.EnableOp = ZvitInterface.EnableOperations.EditMode;
            Result.FDocData = doc_data;
             
            Result.visualDoc = doc_data.GetDocumentInstance();

            // An empty table gets one temporary row so the grid binds with a row present; IsBlank
            // records this so the row is removed right after DataBind and the table is empty
            // again.
            bool IsBlank = false;
            if (Result.TAB1.Count == 0)
            {
                Result.TAB1.AddNew();
                IsBlank = true;
            }
            Result.uGridDocTable.DataSource = Result.TAB1;
            Result.uGridDocTable.DataBind();
            if(IsBlank)
            {
                Result.TAB1.Clear();
            }


            // The card's PERTYPE is cast to EPeriodType; PERTYPE and PERDATE together define the
            // period that every later date calculation starts from.
            Result.mnthPersMain = new MonthPersMain((ZvitInterface.EPeriodType)Result.FDocData.FCardData.PERTYPE, Result.FDocData.FCardData.PERDATE);

            Binding b;

            // OnValidation update mode writes the typed month number into MAIN.NMONTHKV only when
            // the editor validates, usually on leaving it; this is why PostDocumentData and
            // CheckNMonth call WriteValue themselves while the editor still has focus.
            b = new System.Windows.Forms.Binding("Text", Result.MAIN, "NMONTHKV", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            // The Parse handler turns DBNull or empty text into null, so clearing the editor
            // stores null in the long? property NMONTHKV.
            b.Parse += (s, e) =>
            {
                if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            };
            Result.edNMonthKv.DataBindings.Add(b);


            // PNUM1 is bound in the same way as NMONTHKV: written on validation, with empty text
            // stored as null.
            b = new System.Windows.Forms.Binding("Text", Result.MAIN, "PNUM1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            b.Parse += (s, e) =>
            {
                if (e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            };
            Result.edPNum.DataBindings.Add(b);

            // The checkbox uses OnPropertyChanged, so each toggle reaches MAIN.H01 at once, unlike
            // the two masked editors above.
            Result.cbH01.DataBindings.Add(new Binding("Checked", Result.MAIN, "H01", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            int j = DateTime.DaysInMonth(Result.mnthPersMain.PerDate.Year, Result.mnthPersMain.PerDate.Month);

            // Running counter for header VisiblePosition, so the columns appear in the order they
            // are configured below: UKR_GROMAD gets 0, NUMIDENT 1, and so on up to OZN at 17,
            // giving 18 columns.
            int position = 0;
            // Suspends grid painting while the columns are reconfigured; the matching EndUpdate
            // comes just before the factory returns.
            Result.uGridDocTable.BeginUpdate();

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Громадянин України";
            // The UKR_GROMAD column is shown as a checkbox over the long? property of the same
            // name.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = ColumnStyle.CheckBox;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = position++;


            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            // The EditButton style puts a button in each cell; clicking it raises ClickCellButton,
            // which opens the person lookup or a dictionary for this column. MaxLength caps typed
            // input at 10 characters.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = ColumnStyle.EditButton;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = position++;

            // ActivateOnly lets the cell take focus and be selected but not typed into, so
            // NUMIDENT, LN, NM and FTN change only through the cell button, F3, or the fill
            // methods. C_PID keeps its button and can also be typed into.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Header.Caption = "Спецстаж";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Style = ColumnStyle.EditButton;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].MaxLength = 8;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["C_PID"].Width = 130;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = ColumnStyle.EditButton;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = ColumnStyle.EditButton;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = ColumnStyle.EditButton;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;


            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Початок"; // початок періоду, на який встановлено неповний робочий час, день місяця
            // The two-digit mask and the 1..31 range apply to the day numbers. Input outside the
            // range raises CellDataError, which shows a message and clears the cell.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = 31;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Width = 100;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.Caption = "Кінець"; // кінець періоду, на який встановлено неповний робочий час, день місяця
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MinValue = 1;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].MaxValue = 31;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Header.VisiblePosition = position++;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["STOP_DT"].Width = 90;


            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].Header.Caption = "Кількість днів";
            // DAYS accepts 0..99 here; BeforeCellDeactivate also limits it to the length of the
            // START_DT..STOP_DT span.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].MaxValue = 99;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DAYS"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].Header.Caption = "Кількість годин";
            // Three-digit mask with a range of 0..248; the CellDataError message for HH states the
            // same bounds.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MaskInput = "999";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MaxValue = 248;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["HH"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].Header.Caption = "Кількість хвилин";
            // MM accepts 0..60, and the CellDataError message for it states the same bounds.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MaxValue = 60;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["MM"].Header.VisiblePosition = position++;

            // The NORMA_1, NORMA_2 and NORMA_3 columns repeat the mask and range pattern of DAYS,
            // HH and MM (0..31, 0..248, 0..60), and each is narrowed to a width of 70.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Header.Caption = "Норма днів";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].MaxValue = 31;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Width = 70;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_1"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Header.Caption = "Норма годин";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MaskInput = "999";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MaxValue = 248;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Width = 70;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_2"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Header.Caption = "Норма хвилин";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MaskInput = "99";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].PromptChar = ' ';
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MaxValue = 60;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Width = 70;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NORMA_3"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].Header.Caption = "№ наказу про атестацію";
            // Free-text column limited to 15 characters; CallPhysPersons, AddTableRow and AutoFill
            // also fill it from lookup data.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].MaxLength = 15;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUM_NAK"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Header.Caption = "Дата наказу про атестацію";
            // The date editor style displays and edits DT_NAK in the dd.MM.yyyy format.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Style = ColumnStyle.Date;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Format = "dd.MM.yyyy";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["DT_NAK"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Header.Caption = "Ознака сезону";
            // The cell edits through ultraDropDown1, whose ValueMember and DisplayMember are both
            // CODE over the udsSeason rows. The cell therefore stores and shows the code 1, 2 or
            // 3, while the list shows the names. The one-character mask and the string range
            // "1".."3" reject other codes, which routes them to CellDataError.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Style = ColumnStyle.DropDown;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].ValueList = Result.ultraDropDown1;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MaskInput = "a";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MinValue = @"1";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].MaxValue = @"3";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["SEAZON"].Header.VisiblePosition = position++;

            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.Caption = "Ознака (0, 1)";
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.VisiblePosition = position++;
            // OZN accepts only 0 or 1; ChangeDataDoc can also set it for many rows at once.
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinWidth = 38;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Width = 90;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinValue = 0;
            Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MaxValue = 1;

            // When FLAGS has a value and none of the bits in the mask 576 is set, OZN cells are
            // disabled. For example, FLAGS 0 disables them, while a null FLAGS leaves them
            // editable.
            if (!Result.FDocData.FCardData.IsFLAGSNull() && ((Result.FDocData.FCardData.FLAGS & 576) == 0))
            {
                Result.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].CellActivation = Activation.Disabled;
            }

            //якщо форма до періоду 2025 року, то не використовуємо групування колонок, бо для минулих періодів, воно не одноманітне
            if (Result.FDocData.FormCode < 16159)
                Result.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();

            // For period type 0 the header panel is hidden and the month number is fixed at 3, so
            // CheckNMonth and the date range calculations see a month number the user cannot edit.
            if ((Result.FDocData.FCardData != null) && Result.FDocData.FCardData.PERTYPE == 0)
            {
                Result.Controls.Find("panel1", true).FirstOrDefault().Visible = false;
                Result.MAIN.NMONTHKV = 3;
            }
            
            // Adds a footer summary under NUMIDENT whose display format is the period name from
            // PeriodInfo.GetPeriodAnsiName, so the fixed footer shows that text in this column.
            Result.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(String.Empty, SummaryPosition.UseSummaryPositionColumn, Result.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat = PeriodInfo.GetPeriodAnsiName(Result.FDocData.FCardData.PERDATE, (EPeriodType)Result.FDocData.FCardData.PERTYPE, true);

            // Count summary on LN, shown in the fixed footer; with 12 rows it reads "Рядків: 12".
            Result.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Count, Result.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";

            // Ends the BeginUpdate block, so the grid repaints once with all column settings in
            // place.
            Result.uGridDocTable.EndUpdate();

            return Result;
        }


        #region перевизначення базових методів
        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                e.ErrorText = "Неправильний формат даних";
            }
        }

        /// <summary>
        /// Setting true locks every column to ActivateOnly with black disabled text, makes both
        /// header editors read-only and disables the checkbox. The grid controller receives the new
        /// value whether it is true or false.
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
                    cbH01.Enabled = false;
                    cbH01.Appearance.ForeColorDisabled = Color.Black;
                }
                _CtrlGrid?.SetReadOnly(readOnly);


            }
        }


        /// <summary>
        /// Maps directly to the script permission flag of the current document, so it needs
        /// visualDoc to be set.
        /// </summary>
        public override bool AutoCalcDocument
        {
            get { return visualDoc.Script.isScriptAllow; }
            set { visualDoc.Script.isScriptAllow = value; }
        }
        /// <summary>
        /// Runs the same month number check as the fill methods, so a load is refused while
        /// NMONTHKV is invalid.
        /// </summary>
        public override bool BeforeLoad1C()
        {
            return CheckNMonth();
        }

        /// <summary>
        /// The document's OpenDocument script runs only in editable mode.
        /// </summary>
        public override void AfterRefreshSysFields()
        {
            if (!ReadOnly)
                ((MELVILIA.Document.Document)visualDoc).Script.OpenDocument();
        }

        /// <summary>
        /// Reloads MAIN, then TAB1, from the underlying document. Invalidate(false) followed by
        /// Update repaints the control at once instead of waiting for the message loop.
        /// </summary>
        public override void RefreshDocument()
        {
              
                MAIN.ReloadRow();
                TAB1.Reload();
            
            this.Invalidate(false);
            this.Update();
        }

        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            // The delegate is converted with "as", so a delegate of another type becomes null;
            // adding null to a multicast delegate leaves the chain unchanged.
            selectionChangedEventHandler += (operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler);
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= (operation_enabled_delegate as MELVILIA.Report.Control.ReportOperationEnabledEventHandler);
        }

        /// <summary>
        /// Runs each time a cell enters edit mode and tells the host which operations to enable for
        /// that cell.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            var clmn = uGridDocTable.ActiveCell.Column;
            // Dictionary editing is offered only for the five person and code columns that also
            // carry cell buttons.
            bool AllowDictionaryEdit = (clmn.Key.Equals("NUMIDENT") ||
                                       clmn.Key.Equals("C_PID") ||
                                       clmn.Key.Equals("LN") ||
                                       clmn.Key.Equals("NM") ||
                                       clmn.Key.Equals("FTN"));

            // The third flag is true only while TAB1 holds at least one row; the middle flag is
            // always true.
            bool AllowForeignEdit = TAB1.Count > 0;
            DocOperationEnabledEventArgs args = new DocOperationEnabledEventArgs(AllowDictionaryEdit, true, AllowForeignEdit);

            var cellInfo = new CellInfo();
            cellInfo.FieldName = clmn.Key;
            cellInfo.TableName = "TAB1";
            // Row.Index is the row's position in the grid, which can differ from its order in TAB1
            // after sorting.
            cellInfo.Line = uGridDocTable.ActiveCell.Row.Index;
            selectionChangedEventHandler(cellInfo, args);
        }

        /// <summary>
        /// Flushes pending input before the host saves or reads data. A focused header editor still
        /// holds text that OnValidation binding has not written, so WriteValue pushes it into MAIN.
        /// LockChange is raised around the writes and lowered in finally, so an exception cannot
        /// leave MAIN locked. Leaving edit mode and committing the row then moves an in-cell edit
        /// into TAB1.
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

            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);

        }

        /// <summary>
        /// Copies system fields from the first row of the first table into document properties
        /// whose names match the column names, ignoring case. Columns with no matching property are
        /// skipped, and a first table with no rows makes Rows[0] throw.
        /// </summary>
        public override void RefreshSysFields(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            foreach (DataColumn coll in ds.Tables[0].Columns)
            {
                var prop = visualDoc.Properties.FirstOrDefault(p => 0 == string.Compare(p.Name, coll.ColumnName, true));
                if (prop != null)
                    ((MELVILIA.Document.Data.AbstractDocumentRow)visualDoc).SetValue(prop, dr[coll.ColumnName]);
            }
        }


        public override void OpenCellDictionary()
        {
            
        }

        /// <summary>
        /// Adds rows for persons picked in the directory. Each picked person gets one row per
        /// record in "lstExp" that overlaps the document month, or one row with no C_PID if none
        /// overlaps. Afterwards the cursor moves to the first added row.
        /// </summary>
        public override void AddTableRow()
        {
            // The month number must be valid because dateBeg and dateEnd below are computed from
            // it.
            if (!CheckNMonth())
                return;

            Tab1Row editRow = TAB1.Count == 1 ? (Tab1Row)TAB1[0] : null;
            int tabInitCount = TAB1.Count;

            // Opens the "physpersons" selection and returns the chosen records; each record is
            // read by field name below, and an empty result adds nothing.
            var res = FormZvitSpr.GetRecords("physpersons", new List<string>());


            if (res.Count() > 0)
            {
                // Month bounds derived from the month number and the period date; NMONTHKV.Value
                // throws when the month number is null.
                var dateBeg = TELDANEX.TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
                var dateEnd = TELDANEX.TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);


                foreach (var personRecord in res)
                {
                    if (personRecord.Count == 0)
                        continue;
                    // Period entries for the person, each read for DATEBEG, DATEEND, PFUNUM,
                    // DT_NAK and NUM_NAK. i indexes the entries and j counts the rows already kept
                    // for this person.
                    var lst_expanded = personRecord["lstExp"] as List<Dictionary<string, object>>;
                    int i = 0;
                    int j = 0;
                    // A do-while so that a person with no entries list still gets exactly one row,
                    // filled only with dates and person fields.
                    do
                    {
                        // An empty held row is reused rather than appended to; tabInitCount drops
                        // by one so the cursor index still points at the first row this call
                        // filled.
                        if (editRow == null || !editRow.IsEmpty)
                            editRow = (Tab1Row)TAB1.AddNew();
                        else
                            tabInitCount--;

                        // Default span is the whole month, from day 1 to the last day of the
                        // month; for a month ending 30 April, STOP_DT becomes 30.
                        editRow.START_DT = 1;
                        editRow.STOP_DT = dateEnd.Day;
                        if (lst_expanded != null && lst_expanded.Count > 0)
                        {
                            DateTime streng, stringend, sbeg, send;
                            // A failed TryParse leaves DateTime.MinValue, so missing dates never
                            // match the document month, and a MinValue end date counts as
                            // open-ended in the overlap test below.
                            DateTime.TryParse(personRecord["DATEADD"].ToString(), out streng);
                            DateTime.TryParse(personRecord["DATEEND"].ToString(), out stringend);

                            DateTime.TryParse(lst_expanded[i]["DATEBEG"].ToString(), out sbeg);
                            DateTime.TryParse(lst_expanded[i]["DATEEND"].ToString(), out send);

                            // START_DT moves to the record's DATEADD day when that date falls in
                            // the document month, and to the entry's DATEBEG day when that is
                            // later and in the same month. Example: DATEADD on the 10th and
                            // DATEBEG on the 15th give START_DT 15.
                            if (streng.Year == dateEnd.Year && streng.Month == dateEnd.Month)
                                editRow.START_DT = streng.Day;

                            if (sbeg.Year == dateEnd.Year && sbeg.Month == dateEnd.Month && streng < sbeg)
                                editRow.START_DT = sbeg.Day;

                            // STOP_DT moves to the record's DATEEND day, and then to the entry's
                            // earlier DATEEND day when the record has none or ends later. Example:
                            // record end on the 25th and entry end on the 20th give STOP_DT 20.
                            if (stringend.Year == dateEnd.Year && stringend.Month == dateEnd.Month)
                                editRow.STOP_DT = stringend.Day;

                            if (send.Year == dateEnd.Year && send.Month == dateEnd.Month && (stringend > send || stringend == DateTime.MinValue))
                                editRow.STOP_DT = send.Day;

                            // Overlap test: the entry starts on or before the month end and either
                            // has no end or ends on or after the month start. Because && binds
                            // tighter than ||, a MinValue end always passes the second half.
                            if (sbeg <= dateEnd && (send != DateTime.MinValue && send >= dateBeg || send == DateTime.MinValue))
                            {
                                // Copied through Row.SetValue by column name, so PFUNUM goes into
                                // C_PID as the raw stored value without a ToString call.
                                editRow.Row.SetValue("C_PID", lst_expanded[i]["PFUNUM"]);
                                if (lst_expanded[i]["DT_NAK"] != null && lst_expanded[i]["DT_NAK"] != DBNull.Value)
                                {
                                    DateTime dtnak = Convert.ToDateTime(lst_expanded[i]["DT_NAK"]);
                                    editRow.DT_NAK = dtnak;
                                }
                                editRow.Row.SetValue("NUM_NAK", lst_expanded[i]["NUM_NAK"]);
                            }
                            else
                            {
                                // A non-overlapping entry that is the person's last, with no row
                                // kept yet (j == 0), has its row cleared. That row then still gets
                                // the person fields below, so the person appears once. Otherwise
                                // the row is removed and the loop moves to the next entry;
                                // continue in a do-while jumps straight to the while condition.
                                // Example: for entries [past, current], the first row is removed
                                // and the second is kept.
                                if (j == 0 && lst_expanded.Count == i + 1)
                                    editRow.Clear();
                                else
                                {
                                    i++;
                                    TAB1.Remove(editRow);
                                    tabInitCount--;
                                    continue;
                                }
                            }
                        }


                        // Person fields are rewritten for every row the person gets: the
                        // identifier is formatted and upper-cased, and DBNull names become empty
                        // strings.
                        editRow.NUMIDENT = mnthPersMain.FormatINN(personRecord["NUM"].ToString(), true).ToUpper();
                        editRow.LN = personRecord["LASTNAME"] == DBNull.Value ? string.Empty : personRecord["LASTNAME"].ToString().ToUpper();
                        editRow.NM = personRecord["FIRSTNAME"] == DBNull.Value ? string.Empty : personRecord["FIRSTNAME"].ToString().ToUpper();
                        editRow.FTN = personRecord["MIDDLENAME"] == DBNull.Value ? string.Empty : personRecord["MIDDLENAME"].ToString().ToUpper();
                        editRow.Row.SetValue("UKR_GROMAD", personRecord["UKR_GROMAD"]);
                        i++;
                        j++;
                    }
                    while (lst_expanded != null && i < lst_expanded.Count);
                    // Cleared so the next person always appends rows instead of overwriting this
                    // person's last row.
                    editRow = null;
                }
                ReCalcTable();

                // Clamps the cursor index into the grid's rows before activating NUMIDENT there.
                // Example: 3 existing rows plus 2 new rows gives index 3, the first new row. A
                // negative count becomes 0.
                if (uGridDocTable.Rows.Count > 0)
                {
                    if (tabInitCount < 0)
                        tabInitCount = 0;
                    else if (tabInitCount >= uGridDocTable.Rows.Count)
                        tabInitCount--;
                    uGridDocTable.ActiveCell = uGridDocTable.Rows[tabInitCount].Cells["NUMIDENT"];
                }
            }
        }

        /// <summary>
        /// Flushes a focused header editor in the same way as PostDocumentData, so the check sees
        /// what the user typed, then validates MAIN.NMONTHKV. BeforeLoad1C, AddTableRow,
        /// ClickCellButton and AutoFill all return early when this is false.
        /// </summary>
        bool CheckNMonth()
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
            
            return TELDANEX.TELDANEXFunc.CheckNMonth(MAIN.NMONTHKV);
        }
        /// <summary>
        /// Looks up the row's identifier in "physpersons" and rebuilds this person's rows from the
        /// result. It returns false and changes nothing when no record is found.
        /// </summary>
        bool CallPhysPersons(Tab1Row editRow)
        {
            var res = FormZvitSpr.GetRecord("physpersons", editRow.NUMIDENT ?? string.Empty);
            if (res.Count < 1)
                return false;
            var dateBeg = TELDANEX.TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);
            var dateEnd = TELDANEX.TELDANEXFunc.GetDateEndByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);

            // The old identifier is trimmed and kept before it is overwritten, because other rows
            // carrying exactly that value are deleted below. A repeated lookup therefore replaces
            // the rows an earlier lookup added instead of duplicating them.
            var ident = editRow.NUMIDENT?.Trim() ?? string.Empty;
            editRow.NUMIDENT = mnthPersMain.FormatINN(res["NUM"].ToString(), true).ToUpper();
            editRow.LN = res["LASTNAME"] == DBNull.Value ? string.Empty : res["LASTNAME"].ToString().ToUpper();
            editRow.NM = res["FIRSTNAME"] == DBNull.Value ? string.Empty : res["FIRSTNAME"].ToString().ToUpper();
            editRow.FTN = res["MIDDLENAME"] == DBNull.Value ? string.Empty : res["MIDDLENAME"].ToString().ToUpper();
            editRow.Row.SetValue("UKR_GROMAD", res["UKR_GROMAD"]);

            // Resets the span to the whole month before the entries narrow it.
            editRow.START_DT = 1;
            editRow.STOP_DT = dateEnd.Day;

            List<Tab1Row> todel = new List<Tab1Row>();
            // The rows to delete are collected first and removed afterwards, so TAB1 is not
            // changed while it is being enumerated.
            foreach (Tab1Row row in TAB1)
            {
                if (row.Row != editRow.Row)
                {
                    if (((row.NUMIDENT ?? string.Empty) == ident))
                        todel.Add(row);
                }
            }

            foreach (var row in todel)
                TAB1.Remove(row);

            int i = 0;
            bool editrowended = false;
            var lst_expanded = res["lstExp"] as List<Dictionary<string, object>>;
            // Until an overlapping entry is found, each entry recomputes the dates of the edited
            // row and clears its C_PID, DT_NAK and NUM_NAK. The first overlapping entry fills the
            // edited row. Every later entry adds a new row, which is kept only if that entry
            // overlaps. Example: for entries [A no, B yes, C yes, D no], A clears, B fills the
            // edited row, C adds a row, and D adds and removes one.
            while (lst_expanded != null && i < lst_expanded.Count)
            {
                if (!editrowended)
                {
                    DateTime streng, stringend, sbeg, send;
                    DateTime.TryParse(res["DATEADD"].ToString(), out streng);
                    DateTime.TryParse(res["DATEEND"].ToString(), out stringend);
                    DateTime.TryParse(lst_expanded[i]["DATEBEG"].ToString(), out sbeg);
                    DateTime.TryParse(lst_expanded[i]["DATEEND"].ToString(), out send);
                    if (streng.Year == dateEnd.Year && streng.Month == dateEnd.Month)
                        editRow.START_DT = streng.Day;

                    if (sbeg.Year == dateEnd.Year && sbeg.Month == dateEnd.Month && streng < sbeg)
                        editRow.START_DT = sbeg.Day;

                    if (stringend.Year == dateEnd.Year && stringend.Month == dateEnd.Month)
                        editRow.STOP_DT = stringend.Day;

                    if (send.Year == dateEnd.Year && send.Month == dateEnd.Month && (stringend > send || stringend == DateTime.MinValue))
                        editRow.STOP_DT = send.Day;

                    if (sbeg <= dateEnd && (send != DateTime.MinValue && send >= dateBeg || send == DateTime.MinValue))
                    {
                        editRow.C_PID = lst_expanded[i]["PFUNUM"]?.ToString();
                        if (lst_expanded[i]["DT_NAK"] != null && lst_expanded[i]["DT_NAK"] != DBNull.Value)
                        {
                            DateTime dtnak = Convert.ToDateTime(lst_expanded[i]["DT_NAK"]);
                            editRow.DT_NAK = dtnak;
                        }
                        editRow.NUM_NAK = lst_expanded[i]["NUM_NAK"]?.ToString();
                        editrowended = true;
                        i++;
                    }
                    else
                    {
                        editRow.C_PID = null;
                        editRow.DT_NAK = null;
                        editRow.NUM_NAK = null;
                        i++;
                    }
                }
                else
                {
                    // AddNew without a position, unlike CopyTableRows, which passes an index; each
                    // new row receives the full person fields and its own dates.
                    var tab1Row = TAB1.AddNew() as Tab1Row;
                    tab1Row.START_DT = 1;
                    tab1Row.STOP_DT = dateEnd.Day;

                    DateTime streng, stringend, sbeg, send;
                    DateTime.TryParse(res["DATEADD"].ToString(), out streng);
                    DateTime.TryParse(res["DATEEND"].ToString(), out stringend);
                    DateTime.TryParse(lst_expanded[i]["DATEBEG"].ToString(), out sbeg);
                    DateTime.TryParse(lst_expanded[i]["DATEEND"].ToString(), out send);


                    if (streng.Year == dateEnd.Year && streng.Month == dateEnd.Month)
                        tab1Row.START_DT = streng.Day;

                    if (sbeg.Year == dateEnd.Year && sbeg.Month == dateEnd.Month && streng < sbeg)
                        tab1Row.START_DT = sbeg.Day;

                    if (stringend.Year == dateEnd.Year && stringend.Month == dateEnd.Month)
                        tab1Row.STOP_DT = stringend.Day;

                    if (send.Year == dateEnd.Year && send.Month == dateEnd.Month && (stringend > send || stringend == DateTime.MinValue))
                        tab1Row.STOP_DT = send.Day;

                    tab1Row.NUMIDENT = mnthPersMain.FormatINN(res["NUM"].ToString(), true).ToUpper();
                    tab1Row.LN = res["LASTNAME"] == DBNull.Value ? string.Empty : res["LASTNAME"].ToString().ToUpper();
                    tab1Row.NM = res["FIRSTNAME"] == DBNull.Value ? string.Empty : res["FIRSTNAME"].ToString().ToUpper();
                    tab1Row.FTN = res["MIDDLENAME"] == DBNull.Value ? string.Empty : res["MIDDLENAME"].ToString().ToUpper();
                    tab1Row.Row.SetValue("UKR_GROMAD", res["UKR_GROMAD"]);
                    // Uses the same overlap test as for the edited row; a new row for a
                    // non-overlapping entry is removed again, so it never stays in the table.
                    if ((sbeg <= dateEnd && (send != DateTime.MinValue && send >= dateBeg || send == DateTime.MinValue)))
                    {

                        tab1Row.C_PID = lst_expanded[i]["PFUNUM"]?.ToString();
                        if ((lst_expanded[i]["DT_NAK"] != null) && lst_expanded[i]["DT_NAK"] != DBNull.Value)
                        {
                            DateTime dtnak = Convert.ToDateTime(lst_expanded[i]["DT_NAK"]);
                            tab1Row.DT_NAK = dtnak;
                        }
                        tab1Row.NUM_NAK = lst_expanded[i]["NUM_NAK"]?.ToString();
                    }
                    else
                        TAB1.Remove(tab1Row);
                    i++;


                }
            }
            return true;
        }

        public override void EditTableRow()
        {


        }

        /// <summary>
        /// Removes each given row by matching RowIndex against TAB1. When the grid shows a single
        /// row, that row is blanked instead of removed: every property except RECNO, CARDCODE and
        /// CODE is set to null, so the table keeps one empty row.
        /// </summary>
        void DeleteTableRow(List<Tab1Row> row_coll_to_del)
        {
            //видаляємо дані з таблиці
            foreach (Tab1Row r in row_coll_to_del)
            {
                foreach (Tab1Row crow in TAB1)
                {
                    if (crow.Row.RowIndex == r.Row.RowIndex)
                    {
                        if (uGridDocTable.Rows.Count == 1)
                        {
                            foreach (MELVILIA.Document.MetaInfo.PropertyInfo prop in TAB1.Tab.Properties)
                            {
                                if (prop.Name == "RECNO" || prop.Name == "CARDCODE" || prop.Name == "CODE")
                                    continue;
                                else
                                    crow.Row.SetValue(prop, null);
                            }
                            break;
                        }
                        TAB1.Remove(crow);
                        break;
                    }
                }
            }
            (uGridDocTable as UltraGrid).Selected.Rows.Clear();
            uGridDocTable.Refresh();
        }

        /// <summary>
        /// Deletes the active row plus the rows of any selected cells and any selected rows, after
        /// one confirmation, then selects the row now at the old active index.
        /// </summary>
        public override void DeleteTableRow()
        {
            // Leaving edit mode first closes any in-cell edit before rows are removed under it.
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            int originIndex = 0;
            List<Tab1Row> etalInstance = new List<Tab1Row>();
            var selectedCells = (uGridDocTable as UltraGrid).Selected.Cells;
            var selectedRows = (uGridDocTable as UltraGrid).Selected.Rows;
            //спочатку пробігаємось по активному рядку і включаєм його
            if (uGridDocTable.ActiveRow != null)
            {
                // A non-data active row, such as a filter row, cancels the whole deletion.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;
                etalInstance.Add((Tab1Row)uGridDocTable.ActiveRow.ListObject);
                originIndex = uGridDocTable.ActiveRow.Index;
            }
            foreach (UltraGridCell cell in selectedCells)
            {
                Tab1Row currentRow = (Tab1Row)cell.Row.ListObject;
                // Contains prevents the same row from being queued twice when both its cells and
                // the row itself are selected.
                if (!etalInstance.Contains(currentRow))
                    etalInstance.Add(currentRow);
            }
            foreach (UltraGridRow row in selectedRows)
            {
                Tab1Row currentRow = (Tab1Row)row.ListObject;
                if (!etalInstance.Contains(currentRow))
                    etalInstance.Add(currentRow);
            }
            if (etalInstance.Count > 0)
                if (mnthPersMain.AskForDelete())
                    DeleteTableRow(etalInstance);

            // Clamps the saved index after removal. Example: deleting row 4 of 5 leaves 4 rows, so
            // the index becomes 3.
            if (originIndex > (uGridDocTable.Rows.Count - 1))
            {
                originIndex = uGridDocTable.Rows.Count - 1;
                if (originIndex < 0) originIndex = 0;
            }

            (uGridDocTable as UltraGrid).Selected.Rows.Add(uGridDocTable.Rows[originIndex]);
            // The reselected row becomes the active row and is scrolled into view.
            uGridDocTable.ActiveRow = (uGridDocTable as UltraGrid).Selected.Rows[0];
            uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);
        }

        void ReCalcTable()
        {

        }

        public override void CalcDocument()
        {

        }

        public override void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Checks LN, NM and FTN of every row and adds an error for each value
        /// ZMonthPersValidate.CheckFIO rejects. The loop runs from the last row to the first and
        /// inserts at position 0, so the new errors end up ahead of existing ones, in ascending row
        /// order. Example: bad LN in rows 1 and 2 gives [row 1, row 2]. Line numbers are i + 1,
        /// which is 1-based.
        /// </summary>
        public override void CheckDocument()
        {
            //Перевiрка iнформацiЯ у полi "Прiзвище" на недiйснi значення:
            for (int i = TAB1.Count - 1; i >= 0; i--)
            {
                var row = TAB1[i] as Tab1Row;
                var checkResult = ZMonthPersValidate.CheckFIO(row.LN);
                if (!string.IsNullOrEmpty(checkResult))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, ((HeaderBase)uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header).Caption), i + 1));
                checkResult = ZMonthPersValidate.CheckFIO(row.NM);
                if (!string.IsNullOrEmpty(checkResult))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, ((HeaderBase)uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header).Caption), i + 1));
                checkResult = ZMonthPersValidate.CheckFIO(row.FTN);
                if (!string.IsNullOrEmpty(checkResult))
                    visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(Properties.MonthPers.NoCyrillicFIO, row.NUMIDENT, row.LN, ((HeaderBase)uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header).Caption), i + 1));
            }
        }

        /// <summary>
        /// Jumps from a selected error to its cell. The filter is switched off first so the target
        /// row cannot be hidden. line is 1-based, as produced by CheckDocument, and values outside
        /// 1..Rows.Count are ignored.
        /// </summary>
        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            FilterOff();

            if (line.HasValue && line.Value > 0 && line.Value <= uGridDocTable.Rows.Count)
            {
                UltraGridRow urow = null;

                int cur_line = line.Value - 1;
                //визначаю фактичний рядок грида, який відноситься до вказаного порядкового рядка таблиці.
                foreach (UltraGridRow grow in uGridDocTable.Rows)
                {
                    Tab1Row trow = grow.ListObject as Tab1Row;
                    if (trow != null)
                    {
                        if (trow.RowIndex == cur_line)
                        {
                            urow = grow;
                            urow.Activate();
                            break;
                        }
                    }
                }
                if (urow == null) return;

                // An unknown field name gives -1, and hidden columns are skipped, so either case
                // leaves only the row activated.
                int cur_col = uGridDocTable.DisplayLayout.Bands[0].Columns.IndexOf(field_name); //ищу номер нужной колонки

                if (cur_col >= 0)
                {
                    var ucols = uGridDocTable.DisplayLayout.Bands[0].Columns[cur_col];
                    if (!ucols.Hidden)
                    {
                        urow.Cells[ucols].Activate();
                    }
                }


            }
        }

        /// <summary>
        /// Showing the control puts the find items on the main menu and hiding it removes them.
        /// </summary>
        public override bool FormVisible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
                if (this.Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        /// <summary>
        /// Stores the grid layout, computes a CRC32 checksum of the current document into FCtrlSum,
        /// then saves the descriptor. The checksum must be computed before Save so the stored
        /// descriptor carries it. Returns true.
        /// </summary>
        public override bool SaveDoc()
        {
            _CtrlGrid.SaveView(false, false, true);

            FDocData.FCtrlSum = (decimal)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);
            ObjHelper.GetReps.Save(FDocData, false);
            return true;
        }

        private IContribution contrib;
        private IContribution iContribution
        {
            get
            {
                if (contrib == null)
                    contrib = MELVILIAEnvironment.GetObject<IContribution>();
                return contrib;
            }
        }

        /// <summary>
        /// Sets the main menu for this form. Each item is looked up by name and skipped when
        /// absent. Generic add, delete, copy, export and recalculation items are disabled;
        /// copy_rec, save and autoFillFromPersons follow !ReadOnly; the clipboard text items are
        /// hidden; find stays enabled. The filter button state is synchronized last.
        /// </summary>
        public override void UpdateMenu()
        {
            ToolBase tbase = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (tbase != null)
            {
                tbase.SharedProps.Visible = true;
                tbase.SharedProps.Enabled = !ReadOnly;
            }
            tbase = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tbase != null) tbase.SharedProps.Enabled = true;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (tbase != null) tbase.SharedProps.Visible = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (tbase != null) tbase.SharedProps.Visible = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (tbase != null) tbase.SharedProps.Visible = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (tbase != null) tbase.SharedProps.Visible = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tbase != null) tbase.SharedProps.Enabled = true;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tbase != null) tbase.SharedProps.Enabled = true;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tbase != null) tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tbase != null) tbase.SharedProps.Visible = true;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (tbase != null) tbase.SharedProps.Enabled = !ReadOnly;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("autoFillFromPersons");
            if (tbase != null)
            {
                tbase.SharedProps.Visible = !ReadOnly;
                tbase.SharedProps.Enabled = !ReadOnly;
            }

            _CtrlGrid.ActualizeFilterState();

        }
        /// <summary>
        /// The filter calls are passed straight to the grid controller, which owns the filter
        /// state.
        /// </summary>
        public override void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public override void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        /// <summary>
        /// Відкрити діалогове вікно введення рядка пошуку
        /// </summary>
        public override void Find()
        {
            _CtrlGrid.Search();
        }

        public void Find_Next() => _CtrlGrid.SearchNext();

        /// <summary>
        /// Runs a lookup for the active cell's column; it is also called from KeyDown for F3. It
        /// does nothing without an active cell or with an invalid month number.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            if (uGridDocTable.ActiveCell == null)
                return;

            if (!CheckNMonth())
                return;

            UltraGridCell activeCell = uGridDocTable.ActiveCell;
            Tab1Row editRow = activeCell.Row.ListObject as Tab1Row;
            // The dictionary helper is built from the column key and the row's document row, so
            // the lookup it opens depends on which column was clicked.
            var tmpEditDictionary = new EsvDocDict(visualDoc, activeCell.Column.Key, editRow.Row);

            // Leaving edit mode before the lookup keeps an unfinished in-cell edit from
            // overwriting the values the lookup writes.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            // Dictionary id 250 takes the person-lookup path, which rebuilds the person's rows. A
            // null id becomes 0 and opens ShowDict, whose true result reloads the row so the grid
            // shows the chosen values.
            if (tmpEditDictionary.GetDictId().GetValueOrDefault() == 250)
                CallPhysPersons(editRow);
            else
            {
                if (tmpEditDictionary.ShowDict())
                    editRow.ReloadRow();
            }
            // Commits the row so the new values reach TAB1.
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        #endregion
        /// <summary>
        /// Restores the saved grid layout when the control loads; SaveDoc and ReleaseAllEvent store
        /// it again.
        /// </summary>
        private void UCBsvGrid_Load(object sender, EventArgs e)
        {
            _CtrlGrid.LoadView(true, false);
            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Remembers the cell's text on activation, with null as empty, so BeforeCellDeactivate
            // can skip its checks when nothing changed.
            strCellVal = e.Cell.Value?.ToString() ?? string.Empty;
        }

        private string strCellVal = string.Empty;
        /// <summary>
        /// Checks the cell being left. Problems are only reported: e.Cancel is never set, so focus
        /// still moves. The START_DT, STOP_DT and DAYS checks also clear the bad value.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
                return;

            // An unchanged value skips every check; because both sides turn null into "", null and
            // empty count as equal.
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value?.ToString() ?? string.Empty))
                return;

            if (
                uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT")
                || uGridDocTable.ActiveCell.Column.Key.Equals("LN")
                || uGridDocTable.ActiveCell.Column.Key.Equals("NM")
                || uGridDocTable.ActiveCell.Column.Key.Equals("C_PID")
                || uGridDocTable.ActiveCell.Column.Key.Equals("START_DT")
                || uGridDocTable.ActiveCell.Column.Key.Equals("STOP_DT")
                )
            {
                // Empty text in these required columns shows the RequiredField message and stops;
                // the value-specific checks below run only for non-empty values.
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "NUMIDENT":
                    string errText;
                    string fldVal = uGridDocTable.ActiveCell.Value?.ToString();
                    // CheckIPN returns its message through errText; an empty message means the
                    // identifier passed.
                    ZMonthPersValidate.CheckIPN(fldVal, out errText);
                    if (!string.IsNullOrEmpty(errText))
                        MsgBox.Show(errText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "LN":
                case "NM":
                case "FTN":
                    errText = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value?.ToString());
                    if (!string.IsNullOrEmpty(errText))
                        MsgBox.Show(errText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "START_DT":

                    // Compares the new start day with STOP_DT only when STOP_DT parses to a
                    // positive number. The edited cell is read through Text, which holds what is
                    // being typed, and the other cell through Value. When EndGreatedThanStart
                    // reports the pair, the start day is cleared to DBNull and edit mode ends.
                    if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.Cells["STOP_DT"].Value != null)
                    {
                        int stop_dt = 0;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Value.ToString(), out stop_dt);

                        if (stop_dt > 0)
                        {
                            int start_dt = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Text, out start_dt);
                            if (mnthPersMain.EndGreatedThanStart(start_dt, stop_dt))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                            }
                        }
                    }


                    break;
                case "STOP_DT":

                    // Mirror of the START_DT case: the committed start day from Value is checked
                    // against the stop day being typed, and the stop day is cleared when the pair
                    // is rejected.
                    if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.Cells["START_DT"].Value != null)
                    {
                        int start_dt = 0;
                        int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out start_dt);
                        if (start_dt > 0)
                        {
                            int stop_dt = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["STOP_DT"].Text, out stop_dt);

                            if (mnthPersMain.EndGreatedThanStart(start_dt, stop_dt))
                            {
                                MsgBox.Show("Значення поля \"День початку\" повинно бути менше значення поля \"День кінця\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                uGridDocTable.ActiveCell.Value = DBNull.Value;
                                uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                            }
                        }
                    }
                    break;
                case "DAYS":
                    // DAYS may not exceed the inclusive span STOP_DT − START_DT + 1. Example:
                    // START_DT 5 and STOP_DT 20 allow at most 16, so entering 17 clears the cell.
                    // Zero or unparsable values in any of the three skip the check.
                    int start_dt_int = 0;
                    int stop_dt_int = 0;
                    int cur_val_int = 0;
                    int.TryParse(uGridDocTable.ActiveCell.Row.Cells["START_DT"].Value?.ToString(), out start_dt_int);
                    int.TryParse(uGridDocTable.ActiveCell.Row.Cells["STOP_DT"].Value?.ToString(), out stop_dt_int);
                    int.TryParse(uGridDocTable.ActiveCell.Value?.ToString(), out cur_val_int);

                    if (start_dt_int > 0 && stop_dt_int > 0 && cur_val_int > 0)
                        if (cur_val_int > stop_dt_int - start_dt_int + 1)
                        {
                            MsgBox.Show(Properties.MonthPers.WrongTAB1_DAYSVal, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = DBNull.Value;
                            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the duplicate check when leaving a row; CheckDuplicate shows its own warning.
        /// </summary>
        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            CheckDuplicate();
        }

        /// <summary>
        /// Finds the row from the active cell, or else the active row, and reports whether another
        /// row has the same NUMIDENT and C_PID, with null treated as empty. Example: two rows with
        /// the same identifier and both C_PID null are duplicates, while C_PID "A" and null are
        /// not. The warning is shown once, at the first match.
        /// </summary>
        private bool CheckDuplicate()
        {
            UltraGridRow row = null;
            if (uGridDocTable.ActiveCell != null)
                row = uGridDocTable.ActiveCell.Row;

            if (row == null && uGridDocTable.ActiveRow != null)
                row = uGridDocTable.ActiveRow;

            if (row == null)
                return false;

            var currentRowView = row.ListObject as Tab1Row;

            if (currentRowView != null)
            {
                foreach (Tab1Row other in TAB1)
                {
                    if ((other.Row != currentRowView.Row) && ((currentRowView.NUMIDENT ?? string.Empty).Equals(other.NUMIDENT ?? string.Empty)) && ((currentRowView.C_PID ?? string.Empty).Equals(other.C_PID ?? string.Empty)))
                    {
                        MsgBox.Show(Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Handles values the grid cannot convert or that break a column's range. When the exit is
        /// not forced, the grid stays in edit mode and the Error event is suppressed. A message for
        /// the column is shown, the cell is set to null, and edit mode is left. A forced exit only
        /// suppresses the event.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;

                e.RaiseErrorEvent = false; //не генерим событие для "ручной" обработки


                // Fixed at 31 for the day column messages, matching the MaxValue set on START_DT,
                // STOP_DT and NORMA_1 in CreateEForm.
                int page_days = 31;

                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "START_DT":
                        MsgBox.Show("Значення поля \"Початок дії пільги\" повинно бути цілим числом від 1 до " + page_days, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "STOP_DT":
                        MsgBox.Show("Значення поля \"Кінець дії пільги\" повинно бути цілим числом від 1 до " + page_days, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "DAYS":
                        MsgBox.Show("Значення поля \"Кількість днів\" повинно бути цілим числом від 0 до 99", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "NORMZ":
                        MsgBox.Show("Значення поля \"Кількість нормо-змін\" повинно бути цілим числом від 0 до 999", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "HH":
                        MsgBox.Show("Значення поля \"Кількість годин\" повинно бути цілим числом від 0 до 248", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "MM":
                        MsgBox.Show("Значення поля \"Кількість хвилин\" повинно бути цілим числом від 0 до 60", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "NORMA_1":
                        MsgBox.Show("Значення поля \"Норма днів\" повинно бути цілим числом від 0 до " + page_days, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "NORMA_2":
                        MsgBox.Show("Значення поля \"Норма годин\" повинно бути цілим числом від 0 до 248", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "NORMA_3":
                        MsgBox.Show("Значення поля \"Норма хвилин\" повинно бути цілим числом від 0 до 60", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "SEAZON":
                        MsgBox.Show("Значення поля \"Ознака сезону\" повинно бути від 1 до 3", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    case "OZN":
                        MsgBox.Show("Значення поля \"Ознака\" повинно бути 0, 1 або пусто", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        uGridDocTable.ActiveCell.Value = null;
                        uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        break;
                    default:
                        break;
                }
            }
            else
                e.RaiseErrorEvent = false; //не генерим событие для "ручной" обработки
        }

        /// <summary>
        /// The last sort column and direction, kept between AfterSortChange calls to build a
        /// three-state header click cycle.
        /// </summary>
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;
        /// <summary>
        /// Header clicks cycle ascending, descending, then back to the CODE order. When the same
        /// column turns ascending right after being remembered as descending, the sort is replaced
        /// by CODE ascending and the memory is cleared. Example: clicking LN three times gives
        /// ascending, descending, then the CODE order.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {


            if (e.Band.SortedColumns.Count > 0)
            {
                if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
                {
                    e.Band.SortedColumns.Clear();
                    // The false argument makes the CODE sort ascending.
                    e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                    curSortedColumn = null;
                }
                else
                {
                    curSortedColumn = e.Band.SortedColumns[0];
                    curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
                }


            }
        }

        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }
        public override int SetPageCount { set { } }
        /// <summary>
        /// Drops the host callbacks, the document and the descriptor, then stores the grid layout.
        /// Setting visualDoc to null also sets MAIN and TAB1 to null, so methods that read them
        /// cannot run afterwards.
        /// </summary>
        public override void ReleaseAllEvent()
        {
            selectionChangedEventHandler = null;
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            visualDoc = null;
            FDocData = null;
            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Clears the document's editable fields, then reloads the system fields from storage by
        /// card code and writes them back before refreshing. This order keeps the system fields
        /// from being lost in the clear.
        /// </summary>
        public override void ClearDocument()
        {
            visualDoc.ClearEditable();
            DataSet ds = ObjHelper.GetReps.GetSysFields(FDocData.FCardCode);
            RefreshSysFields(ds);
            RefreshDocument();
        }

        /// <summary>
        /// Handles only the two find commands and returns true for them; false tells the host to
        /// process any other tool itself.
        /// </summary>
        public override bool DefaultMenuProc(ToolBase tool)
        {
            if (tool.Key.Equals("find"))
            {
                Find();
                return true;
            }
            if (tool.Key.Equals("find_next"))
            {
                Find_Next();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hides the find commands while this form is not shown; ActivateEFormMenu makes them
        /// visible and enabled again.
        /// </summary>
        public override void DeactivateEFormMenu()
        {
            ToolBase tbase = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tbase != null)
                tbase.SharedProps.Visible = false;
            tbase = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tbase != null)
                tbase.SharedProps.Visible = false;
        }

        public override void ActivateEFormMenu()
        {
            //відображуваємо пункти меню
            var tbase = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tbase != null)
            {
                tbase.SharedProps.Visible = true;
                tbase.SharedProps.Enabled = true;
            }
            tbase = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tbase != null)
            {
                tbase.SharedProps.Visible = true;
                tbase.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Disables the recalculation, data load, auto-calculation and set_sign_reestr commands and
        /// resynchronizes the filter button; the same items are also set by UpdateMenu.
        /// </summary>
        public override void RefreshEFormMenu()
        {
            ToolBase tbase = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tbase != null)
                tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tbase != null)
                tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tbase != null)
                tbase.SharedProps.Enabled = false;

            tbase = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tbase != null)
                tbase.SharedProps.Enabled = false;

            _CtrlGrid.ActualizeFilterState();
        }

        public override bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags)
        {
            return false;
        }

        public override DialogResult? CloseQuery()
        {
            return null;
        }

        /// <summary>
        /// Row editing follows the read-only state.
        /// </summary>
        public override bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        public override bool ExportDocument()
        {
            return false;
        }

        /// <summary>
        /// Copies the selected rows, or only the active row when nothing is selected, each into a
        /// new row right after its original in TAB1. The cursor then goes to the row just below the
        /// originally active one.
        /// </summary>
        public override void CopyTableRows()
        {
            if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                // Position of the first copy when the grid is unsorted. Example: active row 2
                // gives 3.
                int origInd = uGridDocTable.ActiveRow.Index + 1;

                var selectedRows = ((UltraGrid)uGridDocTable).Selected.Rows;
                // Adding the active row changes the grid's own selection, which is what the loop
                // then iterates.
                if (selectedRows.Count == 0)
                    selectedRows.Add(uGridDocTable.ActiveRow);

                foreach (UltraGridRow selectedRow in selectedRows)
                {
                    var origRow = selectedRow.ListObject as Tab1Row;
                    // IndexOf is evaluated for each original, so earlier insertions do not shift
                    // where a later copy lands.
                    var insetRow = TAB1.AddNew(TAB1.IndexOf(origRow) + 1);

                    foreach (MELVILIA.Document.MetaInfo.PropertyInfo prop in origRow.Row.Properties)
                    {
                        // RECNO, CODE, CARDCODE and ROWNUM are not copied and stay as the new row
                        // received them; all other properties are copied value by value.
                        if (prop.Name != "RECNO" && prop.Name != "CODE" && prop.Name != "CARDCODE" && prop.Name != "ROWNUM")
                            insetRow.Row.SetValue(prop, origRow.Row.GetValue(prop));
                    }

                }
                ReCalcTable();
                // With exactly one sort column, clearing and re-adding the same key and direction
                // makes the grid sort again, so the copies are placed by the sort.
                if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    var sortedColumn = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string key = sortedColumn.Key;
                    SortIndicator sortInd = sortedColumn.SortIndicator;
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(key, sortInd == SortIndicator.Descending);
                }
                uGridDocTable.ActiveCell = uGridDocTable.Rows[origInd].Cells["NUMIDENT"];
            }
        }

        private void uGridDocTable_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {

        }

        /// <summary>
        /// Ctrl+A selects every grid row, and F3 on an active cell runs the same lookup as the cell
        /// button.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                ((UltraGrid)uGridDocTable).Selected.Rows.AddRange((UltraGridRow[])uGridDocTable.Rows.All);

            if (e.KeyCode == Keys.F3 && uGridDocTable.ActiveCell != null)
                uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
        }

        /// <summary>
        /// In read-only mode edit mode is refused everywhere except in filter-row cells, so
        /// filtering still works.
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
        /// Same rule for committing cell values: in read-only mode only filter-row cells may
        /// update.
        /// </summary>
        private void UGridDocTable_BeforeCellUpdate(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                    return;
                e.Cancel = true;
            }
        }

        #region DataRow
        /// <summary>
        /// Typed view of the document's main row; each property reads and writes the stored value
        /// by its column name.
        /// </summary>
        private class MainRow : EsvDocTableRow
        {
            [EsvDocTableColumn] public long? NMONTHKV { get { return GetValue<long?>("NMONTHKV"); } set { SetValue(value, "NMONTHKV"); } }
            [EsvDocTableColumn] public long? PNUM1 { get { return GetValue<long?>("PNUM1"); } set { SetValue(value, "PNUM1"); } }

            /// <summary>
            /// H01 passes nameof as its column name, so renaming the property renames the stored
            /// column as well.
            /// </summary>
            [EsvDocTableColumn]
            public int? H01
            {
                get { return GetValue<int?>(nameof(H01)); }
                set { SetValue(value, nameof(H01)); }
            }

            public MainRow(MELVILIA.Document.Data.IDocumentRow row) : base(row) { }
        }

        /// <summary>
        /// Typed view of one TAB1 row; each property reads and writes by column name, and the grid
        /// binds to these properties.
        /// </summary>
        private class Tab1Row : EsvDocTableRow
        {
            [EsvDocTableColumn] public long? UKR_GROMAD { get { return GetValue<long?>("UKR_GROMAD"); } set { SetValue(value, "UKR_GROMAD"); } }
            [EsvDocTableColumn] public string NUMIDENT { get { return GetValue<string>("NUMIDENT"); } set { SetValue(value, "NUMIDENT"); } }

            [EsvDocTableColumn] public string C_PID { get { return GetValue<string>("C_PID"); } set { SetValue(value, "C_PID"); } }
            [EsvDocTableColumn] public string LN { get { return GetValue<string>("LN"); } set { SetValue(value, "LN"); } }
            [EsvDocTableColumn] public string NM { get { return GetValue<string>("NM"); } set { SetValue(value, "NM"); } }
            [EsvDocTableColumn] public string FTN { get { return GetValue<string>("FTN"); } set { SetValue(value, "FTN"); } }

            [EsvDocTableColumn] public long? START_DT { get { return GetValue<long?>("START_DT"); } set { SetValue(value, "START_DT"); } }
            [EsvDocTableColumn] public long? STOP_DT { get { return GetValue<long?>("STOP_DT"); } set { SetValue(value, "STOP_DT"); } }

            [EsvDocTableColumn] public long? DAYS { get { return GetValue<long?>("DAYS"); } set { SetValue(value, "DAYS"); } }
            [EsvDocTableColumn] public long? HH { get { return GetValue<long?>("HH"); } set { SetValue(value, "HH"); } }
            [EsvDocTableColumn] public long? MM { get { return GetValue<long?>("MM"); } set { SetValue(value, "MM"); } }
            [EsvDocTableColumn] public long? NORMA_1 { get { return GetValue<long?>("NORMA_1"); } set { SetValue(value, "NORMA_1"); } }
            [EsvDocTableColumn] public long? NORMA_2 { get { return GetValue<long?>("NORMA_2"); } set { SetValue(value, "NORMA_2"); } }
            [EsvDocTableColumn] public long? NORMA_3 { get { return GetValue<long?>("NORMA_3"); } set { SetValue(value, "NORMA_3"); } }


            [EsvDocTableColumn] public string NUM_NAK { get { return GetValue<string>("NUM_NAK"); } set { SetValue(value, "NUM_NAK"); } }
            [EsvDocTableColumn] public DateTime? DT_NAK { get { return GetValue<DateTime?>("DT_NAK"); } set { SetValue(value, "DT_NAK"); } }

            [EsvDocTableColumn] public long? SEAZON { get { return GetValue<long?>("SEAZON"); } set { SetValue(value, "SEAZON"); } }
            [EsvDocTableColumn] public long? OZN { get { return GetValue<long?>("OZN"); } set { SetValue(value, "OZN"); } }

            /// <summary>
            /// Browsable(false) hides ROWNUM from data binding, so the grid builds no column for
            /// it.
            /// </summary>
            [Browsable(false)]
            [EsvDocTableColumn] public long ROWNUM { get { return GetValue<long>("ROWNUM"); } set { SetValue(value, "ROWNUM"); } }
            public Tab1Row()
            {

            }
        }
        #endregion
        /// <summary>
        /// Table wrapper whose items are Tab1Row; the grid is bound to it in CreateEForm.
        /// </summary>
        private class Tab1Table : EsvDocTable<Tab1Row>
        {
            public Tab1Table(MELVILIA.Document.Data.IDocumentTable tab) : base(tab) { }
        }

        /// <summary>
        /// Rebinding lets the grid pick up the saved row order.
        /// </summary>
        public override void SaveSortTable()
        {
            RefreshReportView();
        }

        private void RefreshReportView()
        {
            //оновити в гріді
            uGridDocTable.DataBind();
        }

        /// <summary>
        /// Applies the group-replace dialog to either all rows or only the selected rows. With
        /// changestatus set, OZN of each affected row becomes newstatus, which may be null. A null
        /// FLAGS is passed to the dialog as 0.
        /// </summary>
        public override void ChangeDataDoc()
        {
            bool toAll;
            int? newstatus;
            bool changestatus;
            //викликаємо форму для вводу даних 
            if (!FormEsv1DfGrpReplace.Run(this, (DocFlags)(FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS), out toAll, out newstatus, out changestatus))
                return;

            IEnumerable<object> res;

            // GetSelectedRows returns the rows as objects; only UltraGridRow items whose list
            // object is a Tab1Row are changed below.
            if (!toAll)
                res = (object[])GridController.GetSelectedRows(uGridDocTable, false);
            else
                res = ((UltraGridBase)uGridDocTable).Rows;
            // Stops when the dialog's choice covers no rows.
            if (res == null || !((IEnumerable<object>)res).Any<object>())
                return;
            //блокуємо спрацьовування події від табличної частини
            TAB1.LockChangeEvents++;
            try
            {
                foreach (object row in res)
                {
                    if (((row as UltraGridRow)?.ListObject is Tab1Row listObject))
                    {
                        if (changestatus) listObject.OZN = newstatus;
                    }
                }
            }
            finally
            {
                //розблокуємо табличну частину
                TAB1.LockChangeEvents--;
            }
            ((UltraGridBase)uGridDocTable).DataBind();
        }

        public override UserControl GetUserControl()
        {
            return this;
        }
        /// <summary>
        /// Replaces the whole table with rows computed on the server for the document month, then
        /// triggers Save. It does nothing in read-only mode or with an invalid month number.
        /// </summary>
        private void AutoFill()
        {
            if (ReadOnly)
                return;

            if (!CheckNMonth())
                return;

            var iDf = MELVILIAEnvironment.GetObject<IEsv1Df>();

            // Month start from the month number; the end passed on is start plus one month minus
            // one day. Example: 1 March gives 31 March.
            var dateBeg = TELDANEX.TELDANEXFunc.GetDateByNMonth(MAIN.NMONTHKV.Value, FDocData.FCardData.PERDATE);

            // The server first fills data for this card, the current firm and the date range, then
            // GetDod6Tab1 reads the resulting rows back.
            iDf.FillDod6(FDocData.FCardCode, Client.Globals.CurrentFirm, dateBeg, dateBeg.AddMonths(1).AddDays(-1), true);
            var dt = iDf.GetDod6Tab1(FDocData.FCardCode);
            TAB1.LockChangeEvents++;
            try
            {
                // Every existing row is removed first, including rows the user entered by hand.
                TAB1.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    Int64 intValue;
                    DateTime dtValue;

                    Tab1Row insertRow = TAB1.AddNew() as Tab1Row;
                    
                    // Each column is copied only when it is not DBNull. Numbers and dates are kept
                    // only when TryParse succeeds, so an unparsable value leaves that field as
                    // AddNew created it.
                    object fieldvalue = row["C_PID"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.C_PID = fieldvalue?.ToString();

                    fieldvalue = row["DAYS"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.DAYS = intValue;

                   

                    fieldvalue = row["DT_NAK"];
                    if (fieldvalue != DBNull.Value)
                        if (DateTime.TryParse(fieldvalue?.ToString(), out dtValue))
                            insertRow.DT_NAK = dtValue;

                    fieldvalue = row["FTN"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.FTN = fieldvalue?.ToString();

                    fieldvalue = row["HH"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.HH = intValue;

                    fieldvalue = row["LN"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.LN = fieldvalue?.ToString();

                    

                    fieldvalue = row["MM"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.MM = intValue;

                    fieldvalue = row["NM"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.NM = fieldvalue?.ToString();

                    fieldvalue = row["NUMIDENT"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.NUMIDENT = fieldvalue?.ToString();

                    fieldvalue = row["NUM_NAK"];
                    if (fieldvalue != DBNull.Value)
                        insertRow.NUM_NAK = fieldvalue?.ToString();

                    fieldvalue = row["ROWNUM"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.ROWNUM = intValue;

                    fieldvalue = row["ROWNUM"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.ROWNUM = intValue;

                    fieldvalue = row["SEAZON"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.SEAZON = intValue;

                    fieldvalue = row["START_DT"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.START_DT = intValue;

                    fieldvalue = row["STOP_DT"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.STOP_DT = intValue;

                    fieldvalue = row["UKR_GROMAD"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.UKR_GROMAD = intValue;

                    fieldvalue = row["NORMA_1"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.NORMA_1 = intValue;

                    fieldvalue = row["NORMA_2"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.NORMA_2 = intValue;

                    fieldvalue = row["NORMA_3"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.NORMA_3 = intValue;

                    fieldvalue = row["OZN"];
                    if (fieldvalue != DBNull.Value)
                        if (Int64.TryParse(fieldvalue?.ToString(), out intValue))
                            insertRow.OZN = intValue;
                }
                // An empty result still leaves one blank row, the same minimum kept by
                // DeleteTableRow.
                if (TAB1.Count == 0)
                    TAB1.AddNew();
            }
            finally
            {
                // Released in finally, so change events stay blocked only for the duration of the
                // refill.
                TAB1.LockChangeEvents--;
            }

            uGridDocTable.DataBind();
            // Raises the save item's click through the toolbar manager's non-public FireEvent
            // method, found by reflection. The refilled document is therefore saved by the host's
            // normal save handling, and nothing happens if there is no "save" item.
            var mnuSaveItem = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (mnuSaveItem != null)
                mnuSaveItem.ToolbarsManager.GetType().InvokeMember("FireEvent",
                System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, mnuSaveItem.ToolbarsManager, new object[] { ToolbarEventIds.ToolClick,
                    new ToolClickEventArgs(mnuSaveItem, null) });
        }

        public override void AutoFillFromPersons()
        {
            AutoFill();
        }

        /// <summary>
        /// Shown when the month editor rejects input outside the 1..3 range set in
        /// InitializeComponent.
        /// </summary>
        private void edNMonthKv_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер місяця повинен бути 1, 2 або 3");
        }

        /// <summary>
        /// Same handling for the appendix number editor, which has the same 1..3 range.
        /// </summary>
        private void edPNum_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер додатку повинен бути 1, 2 або 3");
        }
    }
}
