/*
 * Edits table TAB1 of a contribution document in a grid and keeps two copies of the data in step:
 * the DataSet tables TAB1 and MAIN, which the grid binds to, and the document object's TAB1 rows,
 * paired with them by RECNO. CreateEForm builds the control. It fills gaps in the document rows,
 * fetches the DataSet, binds the grid, sets each column by the report period and form number, and
 * then attaches TableNewRow and RowChanged. From then on, TAB1_RowChanged copies each added or
 * edited DataSet row into the document, and currentCollName limits which column a change copies.
 * Lookup buttons, row add, copy, delete and sort all edit TAB1 and rely on that handler or
 * renumber rows afterwards. SaveDoc sends pending changes to the contribution service.
 * ReleaseAllEvent detaches the handlers and clears the shared fields, so it has to come last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;

using ZvitClientInterface;

using ZvitInterface;
using ZvitInterface.Utl;

using EvreTix.TELDANEX.MothlyPersonification;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    /// <summary>
    /// The host works with this control only through IDocEFormOperation. Several members required
    /// by that interface are left empty or return a fixed value.
    /// </summary>
    public class UCSPGrid : UserControl, IDocEFormOperation
    {
        /// <summary>
        /// Name of the column that TAB1_RowChanged copies into the document when a row changes.
        /// Null or empty means every column is copied. AfterCellUpdate sets it, and so does each
        /// handler before it calls EndEdit.
        /// </summary>
        private string currentCollName = null;

        /// <summary>
        /// Text of the cell as it was when it became active. BeforeCellDeactivate compares against
        /// it, so a cell left unchanged is not validated again.
        /// </summary>
        private string strCellVal = string.Empty;

        /// <summary>
        /// Callbacks added through SetCallBackChanged. uGridDocTable_AfterEnterEditMode invokes
        /// them directly, so one has to be registered before any cell enters edit mode.
        /// </summary>
        ReportOperationEnabledEventHandler selectionChangedEventHandler = null;

        /// <summary>
        /// Backing field of ReadOnly, which CanEditTableRow reports inverted.
        /// </summary>
        bool readOnly = false;
        /// <summary>
        /// Setting this shows or hides the control and, to match, shows or hides the find and
        /// find_next menu items.
        /// </summary>
        public bool FormVisible
        {
            get
            {
                return Visible;
            }

            set
            {
                Visible = value;
                if (Visible)
                {
                    ActivateEFormMenu();
                }
                else
                {
                    DeactivateEFormMenu();
                }
            }
        }

        /// <summary>
        /// Looked up in docDS on every access, so it works only between CreateEForm, which sets
        /// docDS, and ReleaseAllEvent, which clears it.
        /// </summary>
        public DataTable TAB1
        {
            get { return docDS.Tables["TAB1"]; }
        }

        /// <summary>
        /// Holds the header record. PostDocumentData, ReleaseAllEvent and SaveDoc read row 0 of it.
        /// </summary>
        public DataTable MAIN
        {
            get { return docDS.Tables["MAIN"]; }
        }

        /// <summary>
        /// Set by CreateEForm. Supplies the card data (FORM, PERDATE, PERTYPE), FormCode and
        /// FCardCode, and receives the control sum that SaveDoc computes.
        /// </summary>
        internal ZvitInterface.ZDocumentImplData FDocData = null;
        /// <summary>
        /// Accepts a callback and ignores it; no child controls are passed out.
        /// </summary>
        public void SetControls(Action<System.Windows.Forms.Control.ControlCollection> setControls)
        {
        }
        /// <summary>
        /// Document object whose TAB1 rows mirror the DataSet's TAB1 rows. Rows are matched through
        /// their RECNO values, not through their positions.
        /// </summary>
        VisualDocument visualDoc = null;
        /// <summary>
        /// DataSet returned by GetDocumentDS. The grid is bound to its TAB1 table.
        /// </summary>
        DataSet docDS = null;
        /// <summary>
        /// Helper around the grid that saves and loads the view layout, the filter state and
        /// search.
        /// </summary>
        GridController _CtrlGrid;

        /// <summary>
        /// Built from the card's period type and date. Supplies PerDate, INN formatting, the delete
        /// prompt and the start/end day check.
        /// </summary>
        private EvreTix.TELDANEX.MothlyPersonification.MonthPersMain mnthPersMain;

        /// <summary>
        /// The three service fields start null and are filled on first use by the PerSpr,
        /// iContribution and Reps properties.
        /// </summary>
        private IPersonSpr perSpr = null;
        private IContribution contrib = null;
        private IReps reps = null;

        /// <summary>
        /// Builds the grid and wraps it in the controller. Data fields stay null until CreateEForm
        /// fills them, so the control is usable only through that factory.
        /// </summary>
        public UCSPGrid()
        {
            InitializeComponent();
            _CtrlGrid = new GridController(uGridDocTable);
            ZvitClientInterface.Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.TELDANEX, this);
        }

        /// <summary>
        /// Factory that wires a new control to the document. The order matters: document rows are
        /// fixed before the DataSet is read, the layout is set inside BeginUpdate/EndUpdate, and
        /// the sync handlers are attached last.
        /// </summary>
        public static UCSPGrid CreateEForm(ZvitInterface.ZDocumentImplData doc_data)
        {
            UCSPGrid doc_view = new UCSPGrid();

            // The document is opened in queries mode before any of its tables are read.
            doc_data.EnableOp = EnableOperations.Queries;

            doc_view.FDocData = doc_data;
            doc_view.visualDoc = doc_data.GetDocumentInstance();

            // Form number of the card. It is compared against 16156 and 19769 below to hide
            // columns that older forms lack.
            Int64 cardForm = (Int64)(doc_view.FDocData.FCardData.FORM);

            IDocumentTable doc_tab1 = doc_view.visualDoc.GetTable("TAB1");
            var num_rows1 = doc_tab1.GetRowCount();
            MELVILIA.Document.MetaInfo.PropertyInfo recno1 = doc_tab1.GetPropertyByName("DOG_CPH");
            MELVILIA.Document.MetaInfo.PropertyInfo pir1 = doc_tab1.GetPropertyByName("PIR");
            MELVILIA.Document.MetaInfo.PropertyInfo vs1 = doc_tab1.GetPropertyByName("VS");
            // First pass: find one more than the largest RECNO present. Example: RECNO values 0, 3
            // and null give nextRecNo 4, so the null row becomes 4 and no numbers collide.
            int nextRecNo = 0;
            for (int i = 0; i < num_rows1; i++)
            {
                object recNo = doc_tab1.GetRow(i).GetValue("RECNO");
                if (recNo != null && Convert.ToInt32(recNo) >= nextRecNo)
                    nextRecNo = Convert.ToInt32(recNo) + 1;
            }
            for (int i = 0; i < num_rows1; i++)
            {
                MELVILIA.Document.Data.IDocumentRow row = doc_tab1.GetRow(i);
                // Null RECNO gets the next unused number and null flag values become 0 in the
                // document before the DataSet is fetched below. The flag properties may be missing
                // from the table, hence the null checks on them. RECNO is read with no such check.
                if (row.GetValue("RECNO") == null)
                {
                    row.SetValue("RECNO", nextRecNo++);
                }
                if (recno1 != null && row.GetValue(recno1) == null)
                {
                    row.SetValue(recno1, 0);
                }
                if (pir1 != null && row.GetValue(pir1) == null)
                {
                    row.SetValue(pir1, 0);
                }
                if (vs1 != null && row.GetValue(vs1) == null)
                {
                    row.SetValue(vs1, 0);
                }
            }

            // The DataSet is read only now, so it already holds the RECNO values and zero flags
            // written above.
            doc_view.docDS = doc_data.GetDocumentDS();

            // Binding creates the grid columns from the DataTable. The column keys used below have
            // to exist in TAB1 or in the band declared in InitializeComponent.
            doc_view.uGridDocTable.DataSource = doc_view.TAB1;
            doc_view.uGridDocTable.DataBind();

            // mnthPersMain.PerDate drives the day range here and the month tests in the lookups.
            doc_view.mnthPersMain = new MonthPersMain((EPeriodType)doc_view.FDocData.FCardData.PERTYPE, doc_view.FDocData.FCardData.PERDATE);

            // Painting is held until the EndUpdate below, after all column and summary settings
            // are made.
            doc_view.uGridDocTable.BeginUpdate();
            // Number of days in the report month, for example 30 for a 30-day month. It is the
            // upper bound for the START_DT and END_DT day numbers.
            int daysInMonth = DateTime.DaysInMonth(doc_view.mnthPersMain.PerDate.Year, doc_view.mnthPersMain.PerDate.Month);
            // TAB1_DATA_MERGES exists only in some table versions, so it is hidden only when
            // present.
            if (doc_view.TAB1.Columns.Contains("TAB1_DATA_MERGES"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_DATA_MERGES"].Hidden = true;
            }

            // Key and numbering columns stay in the DataTable and keep syncing but are not shown.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ROWNUM"].Hidden = true;

            //Громадянство
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = @"Громадянин" + Environment.NewLine + @"України";
            // Citizenship is shown as a checkbox in the first position.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = 0;

            //Категория
            if (doc_view.FDocData.FCardData.PERDATE >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11
                || ZvitInterface.ContibutionFunc.IsActualContribution4(cardForm, doc_view.FDocData.FCardData.PERDATE))
            {
                // Category is shown only for periods from DTContributionFrom09_11 on, or when
                // IsActualContribution4 reports the form as current. Otherwise it is hidden but
                // keeps position 1.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = @"Категорія";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                // Mask "9" allows one digit; a space prompt keeps the empty cell blank.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "9";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
            }
            else
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Hidden = true;
            }
            // Position is set whether or not the column is hidden, so the order stays fixed if it
            // is shown later.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = 1;

            // Договор ЦПХ за основним місцем роботи или по совместительству
            if (doc_view.FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date09_2013
                || ZvitInterface.ContibutionFunc.IsActualContribution4(cardForm, doc_view.FDocData.FCardData.PERDATE))
            {
                // The civil-contract flag appears from Date09_2013 on, or for current forms, as a
                // checkbox. CreateEForm writes 0 into it when the document value is null.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Header.Caption = 
                    @"Договір ЦПХ за" + Environment.NewLine + @"осн. місц. роб." + Environment.NewLine + @"або за сумісн.";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            }
            else
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Hidden = true;
            }
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Header.VisiblePosition = 2;

            //ИНН
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = @"ІПН";
            // With EditButton plus ActivateOnly, the cell can be focused but not typed into. Its
            // value comes from the person lookup in uGridDocTable_ClickCellButton, which F3 also
            // opens.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            // Limits the identifier text to 10 characters.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 3;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Activation.ActivateOnly;

            //Начало периода
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = @"Дата" + Environment.NewLine + @"початку";
            // Two-digit mask with a 1..daysInMonth range. A value outside the range raises
            // CellDataError, whose handler shows the range and clears the cell.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaskInput = "99";
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].PromptChar = ' ';
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MaxValue = daysInMonth;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].MinValue = 1;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 7;

            //Конец периода
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.Caption = @"Дата" + Environment.NewLine + @"закінчення";
            // Same two-digit mask and day range as START_DT. BeforeCellDeactivate compares the two
            // days.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].MaskInput = "99";
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].PromptChar = ' ';
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].MaxValue = daysInMonth;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].MinValue = 1;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.VisiblePosition = 8;

            //Фамилия
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = @"Прізвище";
            // Surname, first name and patronymic follow the same pattern as NUMIDENT: read-only
            // cells filled by the person lookup.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 4;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Activation.ActivateOnly;

            //Имя
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = @"Ім'я";
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 5;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Activation.ActivateOnly;
            //Отчество
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = @"По батькові";
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 6;
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Activation.ActivateOnly;

            if (doc_view.FDocData.FCardData.PERDATE >= ZvitInterface.ContibutionFunc.DTContributionFrom09_11
                || ZvitInterface.ContibutionFunc.IsActualContribution4(cardForm, doc_view.FDocData.FCardData.PERDATE))
            {
                // Shown under the same period test as ZO and filled from the dismissal-reasons
                // lookup, up to 150 characters. Its position is set after all other columns.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Header.Caption = @"Підстава" + Environment.NewLine + @"припинення" + Environment.NewLine + @"труд. відносин";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].MaxLength = 150;
            }
            else
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Hidden = true;
            }

            //Nrm_dt
            if (doc_view.FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date01_2013
                || ZvitInterface.ContibutionFunc.IsActualContribution4(cardForm, doc_view.FDocData.FCardData.PERDATE))
            {
                // The date column appears from Date01_2013 on, or for current forms, except when
                // FormCode is 7339, where it stays hidden.
                if (doc_view.FDocData.FormCode != 7339)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Header.Caption = @"Дата створення" + Environment.NewLine + @"нового" + Environment.NewLine + @"робочого місця";
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Format = "dd.MM.yyyy";
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Header.VisiblePosition = 18;
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].MaxLength = 250;
                }
                else
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Hidden = true;
                }
            }
            else
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Hidden = true;
            }

            //Звание
            if (doc_view.TAB1.Columns.Contains("VZV"))
            {
                // Each of the optional columns below is set only when TAB1 has it. Forms numbered
                // below 16156 hide it even when present.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Header.Caption = @"Військове" + Environment.NewLine + @"звання";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Hidden = true;
                }
            }

            //должность
            if (doc_view.TAB1.Columns.Contains("POS"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Header.Caption = @"Посада";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Hidden = true;
                }
            }

            //Код профессии
            if (doc_view.TAB1.Columns.Contains("PROF"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Header.Caption = @"Код" + Environment.NewLine + @"класифікатора" + Environment.NewLine + @"професій";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Hidden = true;
                }
            }

            //Код рабочей профессии
            if (doc_view.TAB1.Columns.Contains("ZKPP"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZKPP"].Header.Caption = @"Код" + Environment.NewLine + @"ЗКППТР";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZKPP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZKPP"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["ZKPP"].Hidden = true;
                }
            }

            //Профессиональное название работы
            if (doc_view.TAB1.Columns.Contains("PNR"))
            {
                // When PNR exists, automatic fitting is turned off so its wide text keeps its own
                // width instead of squeezing the other columns.
                doc_view.uGridDocTable.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Header.Caption = @"Професійна" + Environment.NewLine + @"назва роботи";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                // 250 matches the length the PROF/ZKPP/PNR lookup cuts names to.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].MaxLength = 250;

                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Hidden = true;
                }
            }

            //PID
            if (doc_view.TAB1.Columns.Contains("PID"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID"].Header.Caption = @"Документ підстава" + Environment.NewLine + @"про початок, кінець" + Environment.NewLine + @"трудових відносин";
                if (cardForm < 16156)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID"].Hidden = true;
                }
            }

            //внутренний совместитель
            if (doc_view.TAB1.Columns.Contains("VS"))
            {
                // Internal part-timer flag as a checkbox, shown only for forms numbered 19769 and
                // above. CreateEForm writes 0 when the document value is null.
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Header.Caption = @"Внутрішній" + Environment.NewLine + @"сумісник";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                if (cardForm < 19769)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Hidden = true;
                }
                // The header group with the same key is hidden here whatever the form.
                // SetColumnsPosition unhides it again for forms 19769 and 19779.
                int find_idx = doc_view.uGridDocTable.DisplayLayout.Bands[0].Groups.IndexOf("VS");
                if (find_idx >= 0)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Groups[find_idx].Hidden = true;
                }
            }

            //Перевед. на др. подразд.
            if (doc_view.TAB1.Columns.Contains("PIR"))
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Header.Caption = @"Переведено," + Environment.NewLine
                    + "признач." + Environment.NewLine + "на ін. посаду або роботу," + Environment.NewLine + "переміщ. до інш. підрозд.";
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
                // Same rule as VS: PIR is hidden below form 19769 and its group is hidden here.
                if (cardForm < 19769)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Hidden = true;
                }
                int find_idx = doc_view.uGridDocTable.DisplayLayout.Bands[0].Groups.IndexOf("PIR");
                if (find_idx >= 0)
                {
                    doc_view.uGridDocTable.DisplayLayout.Bands[0].Groups[find_idx].Hidden = true;
                }
            }

            // Older forms drop every header group built in InitializeComponent, leaving plain
            // column headers.
            if (cardForm < 16156)
            {
                doc_view.uGridDocTable.DisplayLayout.Bands[0].Groups.Clear();
            }

            // Forces PID_ZV to position 19, after the optional columns.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Header.VisiblePosition = 19;

            // A summary with an empty key, placed under NUMIDENT. Its display format is the
            // period's name text, so it shows a label for the period rather than a computed value.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat =
                PeriodInfo.GetPeriodAnsiName(
                  doc_view.FDocData.FCardData.PERDATE, (EPeriodType)doc_view.FDocData.FCardData.PERTYPE
                  , true);

            // Count summary under the surname column. "{0}" receives the row count.
            doc_view.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Count, doc_view.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";

            doc_view.uGridDocTable.EndUpdate();

            // Attached only after binding and layout. From here on, every row that TAB1 adds or
            // changes is pushed into the document table.
            doc_view.TAB1.TableNewRow += new DataTableNewRowEventHandler(doc_view.TAB1_TableNewRow);
            doc_view.TAB1.RowChanged += new DataRowChangeEventHandler(doc_view.TAB1_RowChanged);

            return doc_view;
        }

        /// <summary>
        /// Applies only to forms 19769 and 19779. It lays the listed columns out left to right:
        /// each visible column starts where the previous one ended, so OriginX adds up SpanX.
        /// Example: UKR_GROMAD at 0 with span 2, DOG_CPH at 2, ZO at 4. A missing column is skipped
        /// without leaving a gap.
        /// </summary>
        private void SetColumnsPosition()
        {
            if (this.FDocData.FormCode == 19769 || this.FDocData.FormCode == 19779)
            {
                // Pairs of column key and group caption. LN, NM and FTN share caption "10", and
                // START_DT and END_DT share "11".
                var columnOrder = new[]
                {
                    ("UKR_GROMAD", "6"),
                    ("DOG_CPH", "7"),
                    ("ZO", "8"),
                    ("NUMIDENT", "9"),
                    ("LN", "10"),
                    ("NM", "10"),
                    ("FTN", "10"),
                    ("START_DT", "11"),
                    ("END_DT", "11"),
                    ("VS", "12"),
                    ("PIR", "13"),
                    ("PNR", "14"),
                    ("POS", "15"),
                    ("PROF", "16"),
                    ("PID", "17"),
                    ("PID_ZV", "18"),
                    ("NRM_DT", "19"),
                    ("VZV", "20"),
                };

                var cols = this.uGridDocTable.DisplayLayout.Bands[0].Columns;
                var grps = this.uGridDocTable.DisplayLayout.Bands[0].Groups;

                int originX = 0;
                foreach ((var key, var cap) in columnOrder)
                {
                    int colInd = cols.IndexOf(key);
                    if (colInd >= 0)
                    {
                        // The matching group moves with its column, takes the caption and is
                        // unhidden, undoing the hiding of the VS and PIR groups in CreateEForm.
                        cols[colInd].RowLayoutColumnInfo.OriginX = originX;

                        int grdpInd = grps.IndexOf(key);
                        if (grdpInd >= 0)
                        {
                            grps[grdpInd].RowLayoutGroupInfo.OriginX = originX;
                            grps[grdpInd].Header.Caption = cap;
                            grps[grdpInd].Hidden = false;
                        }

                        originX += cols[colInd].RowLayoutColumnInfo.SpanX;
                    }
                }

                // BinarySearch needs a sorted list. OrderBy and BinarySearch both use the default
                // string comparer, so lookups match.
                var saveCols = columnOrder.Select(x => x.Item1).OrderBy(k => k).ToList();

                // Every column or group not in the list is hidden, for example ZKPP, CODE,
                // CARDCODE, RECNO and ROWNUM.
                foreach (UltraGridColumn col in cols)
                {
                    if (saveCols.BinarySearch(col.Key) < 0)
                    {
                        col.Hidden = true;
                    }
                }

                foreach (UltraGridGroup grp in grps)
                {
                    if (saveCols.BinarySearch(grp.Key) < 0)
                    {
                        grp.Hidden = true;
                    }
                }
            }
        }


        /// <summary>
        /// Mirrors DataSet edits into the document. An Add appends a new document row at the end
        /// and copies every non-null column the document has a property for. A Change finds the row
        /// with the same RECNO and copies either one column or all of them. Delete actions are not
        /// handled here; DeleteTableRow removes document rows itself.
        /// </summary>
        private void TAB1_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                // RECNO is always filled for new rows, because TAB1_TableNewRow assigns it when
                // the row is created.
                int recno = Convert.ToInt32(e.Row["RECNO"]);
                IDocumentTable doc_tab1 = visualDoc.GetTable("TAB1");
                int ind = doc_tab1.InsertRow(doc_tab1.GetRowCount());
                MELVILIA.Document.Data.IDocumentRow doc_row = doc_tab1.GetRow(ind);
                doc_row.SetValue("RECNO", recno);
                foreach (DataColumn col in TAB1.Columns)
                {
                    // CARDCODE is never copied; RECNO is written explicitly above.
                    if (!col.ColumnName.Equals("CARDCODE"))
                    {
                        if (e.Row[col] != DBNull.Value)
                        {
                            MELVILIA.Document.MetaInfo.PropertyInfo prop = doc_tab1.GetPropertyByName(col.ColumnName);
                            if (prop != null)
                                doc_row.SetValue(prop, e.Row[col]);
                        }
                    }
                }
            }
            else if (e.Action == DataRowAction.Change)
            {
                IDocumentTable doc_tab1 = visualDoc.GetTable("TAB1");
                int docRowCount = doc_tab1.GetRowCount();
                // RECNO links the DataSet row to its document row, so changing RECNO by hand
                // breaks the link.
                int recno = Convert.ToInt32(e.Row["RECNO"]);

                // If no document row has this RECNO, one is appended so the change still has a
                // place to go.
                MELVILIA.Document.Data.IDocumentRow doc_row = GetDocumentRow(recno, docRowCount, doc_tab1);
                if (doc_row == null)
                {
                    // Example: with 5 rows, the new row goes in at index 5, the count becomes 6,
                    // and GetRow(5) returns it.
                    doc_tab1.InsertRow(docRowCount++);
                    doc_row = doc_tab1.GetRow(docRowCount - 1);
                    doc_row.SetValue("RECNO", recno);
                }

                foreach (DataColumn col in TAB1.Columns)
                {
                    // With currentCollName set to "ZO", only ZO is copied. With it null, every
                    // column is copied.
                    if (col.ColumnName == currentCollName || string.IsNullOrEmpty(currentCollName))
                    {
                        // ROWNUM is excluded because ReCalcTable keeps it in the document.
                        if (col.ColumnName != "ROWNUM" & col.ColumnName != "CARDCODE")
                        {
                            MELVILIA.Document.MetaInfo.PropertyInfo prop = doc_tab1.GetPropertyByName(col.ColumnName);
                            if (prop != null)
                                doc_row.SetValue(prop, e.Row[col]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires when NewRow() is called, before the row is added, so RECNO is already set when
        /// RowChanged sees the Add. Example: RECNO values 0, 1 and 4 give the new row 5, and an
        /// empty table gives 0.
        /// </summary>
        private void TAB1_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row["RECNO"] == DBNull.Value)
            {
                int NewPosIns = LastPosition + 1;
                e.Row["RECNO"] = NewPosIns;
                e.Row["CARDCODE"] = FDocData.FCardCode;
            }
        }

        /// <summary>
        /// The largest RECNO among rows that are not deleted, or -1 when TAB1 has no rows at all.
        /// If every row is deleted, the result is 0.
        /// </summary>
        private int LastPosition
        {
            get
            {
                if (TAB1.Rows.Count == 0) return -1;

                int lastPosNum = 0;
                foreach (DataRow dr in TAB1.Rows)
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        int pos_num = Convert.ToInt32(dr["RECNO"]);
                        if (pos_num > lastPosNum) lastPosNum = pos_num;
                    }
                return lastPosNum;
            }
        }

        /// <summary>
        /// Setting true switches cell clicks to whole-row selection and turns every EditButton
        /// column into a plain one, so the lookup buttons disappear. Setting false only stores the
        /// flag.
        /// </summary>
        public bool ReadOnly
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
                    uGridDocTable.DisplayLayout.Bands[0].Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                    foreach (var col in this.uGridDocTable.DisplayLayout.Bands[0].Columns)
                    {
                        if (col.Style == ColumnStyle.EditButton)
                        {
                            col.Style = ColumnStyle.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the document's calculation script on or off.
        /// </summary>
        public bool AutoCalcDocument
        {
            get { return visualDoc.Script.isScriptAllow; }
            set { visualDoc.Script.isScriptAllow = value; }
        }

        /// <summary>
        /// Invalidates this control without its children, then repaints at once.
        /// </summary>
        public void RefreshDocument()
        {
            this.Invalidate(false);
            this.Update();
        }

        /// <summary>
        /// The delegate is cast with "as". One of another type becomes null, and combining with
        /// null adds nothing.
        /// </summary>
        public void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Disposes the component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        /// <summary>
        /// The single grid. All columns, groups and appearance are declared in InitializeComponent.
        /// </summary>
        private ZvitClientInterface.InputGrid uGridDocTable;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_UKR_GROMAD = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UKR_GROMAD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_DOG_CPH = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOG_CPH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_ZO = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_NUMIDENT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUMIDENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_LN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_NM = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_FTN = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_START_DT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("START_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_END_DT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("END_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_PNR = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_ZKPP = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZKPP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_PROF = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PROF");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_POS = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_PID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_PID_ZV = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PID_ZV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_NRM_DT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NRM_DT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_VZV = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VZV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_VS = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Col_PIR = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PIR");
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("UKR_GROMAD", 1053028297);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("DOG_CPH", 1053028298);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("ZO", 1053028299);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NUMIDENT", 1053028300);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("LN", 1053028301);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NM", 1053028302);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("FTN", 1053028303);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("START_DT", 1053028304);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup9 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("END_DT", 1053028305);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup10 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("PNR", 1053028306);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup11 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("ZKPP", 1053028307);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup12 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("PROF", 1053028308);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup13 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("POS", 1053028309);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup14 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("PID", 1053028310);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup15 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("PID_ZV", 1053028311);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup16 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NRM_DT", 1053028312);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup17 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("VZV", 1053028313);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup18 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("VS", 1053028314);
            Infragistics.Win.UltraWinGrid.UltraGridGroup UltraGridGroup19 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("PIR", 1053028315);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            this.uGridDocTable = new ZvitClientInterface.InputGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).BeginInit();
            this.SuspendLayout();
            // 
            // uGridDocTable
            // 
            this.uGridDocTable.DisplayLayout.AddNewBox.Prompt = "Добавить ...";
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridDocTable.DisplayLayout.Appearance = appearance33;
            this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Col_UKR_GROMAD.Header.VisiblePosition = 0;
            Col_UKR_GROMAD.RowLayoutColumnInfo.OriginX = 0;
            Col_UKR_GROMAD.RowLayoutColumnInfo.OriginY = 0;
            Col_UKR_GROMAD.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_UKR_GROMAD.RowLayoutColumnInfo.SpanX = 2;
            Col_UKR_GROMAD.RowLayoutColumnInfo.SpanY = 2;
            Col_UKR_GROMAD.Width = 52;
            Col_DOG_CPH.Header.VisiblePosition = 1;
            Col_DOG_CPH.RowLayoutColumnInfo.OriginX = 2;
            Col_DOG_CPH.RowLayoutColumnInfo.OriginY = 0;
            Col_DOG_CPH.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 20);
            Col_DOG_CPH.RowLayoutColumnInfo.SpanX = 2;
            Col_DOG_CPH.RowLayoutColumnInfo.SpanY = 2;
            Col_DOG_CPH.Width = 34;
            Col_ZO.Header.VisiblePosition = 2;
            Col_ZO.RowLayoutColumnInfo.OriginX = 4;
            Col_ZO.RowLayoutColumnInfo.OriginY = 0;
            Col_ZO.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 20);
            Col_ZO.RowLayoutColumnInfo.SpanX = 2;
            Col_ZO.RowLayoutColumnInfo.SpanY = 2;
            Col_ZO.Width = 29;
            Col_NUMIDENT.Header.VisiblePosition = 3;
            Col_NUMIDENT.RowLayoutColumnInfo.OriginX = 6;
            Col_NUMIDENT.RowLayoutColumnInfo.OriginY = 0;
            Col_NUMIDENT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 20);
            Col_NUMIDENT.RowLayoutColumnInfo.SpanX = 2;
            Col_NUMIDENT.RowLayoutColumnInfo.SpanY = 2;
            Col_NUMIDENT.Width = 49;
            Col_LN.Header.VisiblePosition = 4;
            Col_LN.RowLayoutColumnInfo.OriginX = 8;
            Col_LN.RowLayoutColumnInfo.OriginY = 0;
            Col_LN.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(56, 20);
            Col_LN.RowLayoutColumnInfo.SpanX = 2;
            Col_LN.RowLayoutColumnInfo.SpanY = 2;
            Col_LN.Width = 49;
            Col_NM.Header.VisiblePosition = 5;
            Col_NM.RowLayoutColumnInfo.OriginX = 10;
            Col_NM.RowLayoutColumnInfo.OriginY = 0;
            Col_NM.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(57, 20);
            Col_NM.RowLayoutColumnInfo.SpanX = 2;
            Col_NM.RowLayoutColumnInfo.SpanY = 2;
            Col_NM.Width = 49;
            Col_FTN.Header.VisiblePosition = 6;
            Col_FTN.RowLayoutColumnInfo.OriginX = 12;
            Col_FTN.RowLayoutColumnInfo.OriginY = 0;
            Col_FTN.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_FTN.RowLayoutColumnInfo.SpanX = 2;
            Col_FTN.RowLayoutColumnInfo.SpanY = 2;
            Col_FTN.Width = 49;
            Col_START_DT.Header.VisiblePosition = 7;
            Col_START_DT.RowLayoutColumnInfo.OriginX = 14;
            Col_START_DT.RowLayoutColumnInfo.OriginY = 0;
            Col_START_DT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_START_DT.RowLayoutColumnInfo.SpanX = 2;
            Col_START_DT.RowLayoutColumnInfo.SpanY = 2;
            Col_START_DT.Width = 41;
            Col_END_DT.Header.VisiblePosition = 8;
            Col_END_DT.RowLayoutColumnInfo.OriginX = 16;
            Col_END_DT.RowLayoutColumnInfo.OriginY = 0;
            Col_END_DT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_END_DT.RowLayoutColumnInfo.SpanX = 2;
            Col_END_DT.RowLayoutColumnInfo.SpanY = 2;
            Col_END_DT.Width = 34;
            Col_PNR.Header.VisiblePosition = 9;
            Col_PNR.RowLayoutColumnInfo.OriginX = 18;
            Col_PNR.RowLayoutColumnInfo.OriginY = 0;
            Col_PNR.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_PNR.RowLayoutColumnInfo.SpanX = 2;
            Col_PNR.RowLayoutColumnInfo.SpanY = 2;
            Col_PNR.Width = 49;
            Col_ZKPP.Header.VisiblePosition = 10;
            Col_ZKPP.RowLayoutColumnInfo.OriginX = 20;
            Col_ZKPP.RowLayoutColumnInfo.OriginY = 0;
            Col_ZKPP.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_ZKPP.RowLayoutColumnInfo.SpanX = 2;
            Col_ZKPP.RowLayoutColumnInfo.SpanY = 2;
            Col_ZKPP.Width = 49;
            Col_PROF.Header.VisiblePosition = 11;
            Col_PROF.RowLayoutColumnInfo.OriginX = 22;
            Col_PROF.RowLayoutColumnInfo.OriginY = 0;
            Col_PROF.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_PROF.RowLayoutColumnInfo.SpanX = 2;
            Col_PROF.RowLayoutColumnInfo.SpanY = 2;
            Col_PROF.Width = 49;
            Col_POS.Header.VisiblePosition = 12;
            Col_POS.RowLayoutColumnInfo.OriginX = 24;
            Col_POS.RowLayoutColumnInfo.OriginY = 0;
            Col_POS.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_POS.RowLayoutColumnInfo.SpanX = 2;
            Col_POS.RowLayoutColumnInfo.SpanY = 2;
            Col_POS.Width = 49;
            Col_PID.Header.VisiblePosition = 13;
            Col_PID.RowLayoutColumnInfo.OriginX = 26;
            Col_PID.RowLayoutColumnInfo.OriginY = 0;
            Col_PID.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_PID.RowLayoutColumnInfo.SpanX = 2;
            Col_PID.RowLayoutColumnInfo.SpanY = 2;
            Col_PID.Width = 49;
            Col_PID_ZV.Header.VisiblePosition = 14;
            Col_PID_ZV.RowLayoutColumnInfo.OriginX = 28;
            Col_PID_ZV.RowLayoutColumnInfo.OriginY = 0;
            Col_PID_ZV.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_PID_ZV.RowLayoutColumnInfo.SpanX = 2;
            Col_PID_ZV.RowLayoutColumnInfo.SpanY = 2;
            Col_PID_ZV.Width = 49;
            Col_NRM_DT.Header.VisiblePosition = 15;
            Col_NRM_DT.RowLayoutColumnInfo.OriginX = 30;
            Col_NRM_DT.RowLayoutColumnInfo.OriginY = 0;
            Col_NRM_DT.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 20);
            Col_NRM_DT.RowLayoutColumnInfo.SpanX = 2;
            Col_NRM_DT.RowLayoutColumnInfo.SpanY = 2;
            Col_NRM_DT.Width = 45;
            Col_VZV.Header.VisiblePosition = 16;
            Col_VZV.RowLayoutColumnInfo.OriginX = 32;
            Col_VZV.RowLayoutColumnInfo.OriginY = 0;
            Col_VZV.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 20);
            Col_VZV.RowLayoutColumnInfo.SpanX = 2;
            Col_VZV.RowLayoutColumnInfo.SpanY = 2;
            Col_VZV.Width = 49;
            Col_VS.Header.VisiblePosition = 17;
            Col_VS.RowLayoutColumnInfo.OriginX = 34;
            Col_VS.RowLayoutColumnInfo.OriginY = 0;
            Col_VS.RowLayoutColumnInfo.SpanX = 2;
            Col_VS.RowLayoutColumnInfo.SpanY = 2;
            Col_PIR.Header.VisiblePosition = 18;
            Col_PIR.RowLayoutColumnInfo.OriginX = 36;
            Col_PIR.RowLayoutColumnInfo.OriginY = 0;
            Col_PIR.RowLayoutColumnInfo.SpanX = 2;
            Col_PIR.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            Col_UKR_GROMAD,
            Col_DOG_CPH,
            Col_ZO,
            Col_NUMIDENT,
            Col_LN,
            Col_NM,
            Col_FTN,
            Col_START_DT,
            Col_END_DT,
            Col_PNR,
            Col_ZKPP,
            Col_PROF,
            Col_POS,
            Col_PID,
            Col_PID_ZV,
            Col_NRM_DT,
            Col_VZV,
            Col_VS,
            Col_PIR});
            UltraGridGroup1.Header.Caption = "6";
            UltraGridGroup1.Key = "UKR_GROMAD";
            UltraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            UltraGridGroup1.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup1.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup2.Header.Caption = "7";
            UltraGridGroup2.Key = "DOG_CPH";
            UltraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup2.RowLayoutGroupInfo.OriginX = 2;
            UltraGridGroup2.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup2.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup3.Header.Caption = "8";
            UltraGridGroup3.Key = "ZO";
            UltraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup3.RowLayoutGroupInfo.OriginX = 4;
            UltraGridGroup3.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup3.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup3.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup4.Header.Caption = "9";
            UltraGridGroup4.Key = "NUMIDENT";
            UltraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup4.RowLayoutGroupInfo.OriginX = 6;
            UltraGridGroup4.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup4.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup4.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup5.Header.Caption = "10";
            UltraGridGroup5.Key = "LN";
            UltraGridGroup5.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup5.RowLayoutGroupInfo.OriginX = 8;
            UltraGridGroup5.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup5.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup5.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup6.Header.Caption = "10";
            UltraGridGroup6.Key = "NM";
            UltraGridGroup6.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup6.RowLayoutGroupInfo.OriginX = 10;
            UltraGridGroup6.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup6.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup6.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup7.Header.Caption = "10";
            UltraGridGroup7.Key = "FTN";
            UltraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup7.RowLayoutGroupInfo.OriginX = 12;
            UltraGridGroup7.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup7.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup7.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup8.Header.Caption = "11";
            UltraGridGroup8.Key = "START_DT";
            UltraGridGroup8.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup8.RowLayoutGroupInfo.OriginX = 14;
            UltraGridGroup8.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup8.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup8.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup9.Header.Caption = "11";
            UltraGridGroup9.Key = "END_DT";
            UltraGridGroup9.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup9.RowLayoutGroupInfo.OriginX = 16;
            UltraGridGroup9.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup9.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup9.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup10.Header.Caption = "12";
            UltraGridGroup10.Key = "PNR";
            UltraGridGroup10.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup10.RowLayoutGroupInfo.OriginX = 18;
            UltraGridGroup10.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup10.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup10.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup11.Header.Caption = "13";
            UltraGridGroup11.Key = "ZKPP";
            UltraGridGroup11.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup11.RowLayoutGroupInfo.OriginX = 20;
            UltraGridGroup11.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup11.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup11.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup12.Header.Caption = "14";
            UltraGridGroup12.Key = "PROF";
            UltraGridGroup12.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup12.RowLayoutGroupInfo.OriginX = 22;
            UltraGridGroup12.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup12.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup12.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup13.Header.Caption = "15";
            UltraGridGroup13.Key = "POS";
            UltraGridGroup13.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup13.RowLayoutGroupInfo.OriginX = 24;
            UltraGridGroup13.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup13.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup13.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup14.Header.Caption = "16";
            UltraGridGroup14.Key = "PID";
            UltraGridGroup14.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup14.RowLayoutGroupInfo.OriginX = 26;
            UltraGridGroup14.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup14.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup14.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup15.Header.Caption = "17";
            UltraGridGroup15.Key = "PID_ZV";
            UltraGridGroup15.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup15.RowLayoutGroupInfo.OriginX = 28;
            UltraGridGroup15.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup15.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup15.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup16.Header.Caption = "18";
            UltraGridGroup16.Key = "NRM_DT";
            UltraGridGroup16.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup16.RowLayoutGroupInfo.OriginX = 30;
            UltraGridGroup16.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup16.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup16.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup17.Header.Caption = "19";
            UltraGridGroup17.Key = "VZV";
            UltraGridGroup17.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup17.RowLayoutGroupInfo.OriginX = 32;
            UltraGridGroup17.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup17.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup17.RowLayoutGroupInfo.SpanY = 1;
            UltraGridGroup18.Header.Caption = "20";
            UltraGridGroup18.Key = "VS";
            UltraGridGroup18.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup18.RowLayoutGroupInfo.OriginX = 34;
            UltraGridGroup18.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup18.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup18.RowLayoutGroupInfo.SpanY = 2;
            UltraGridGroup19.Header.Caption = "21";
            UltraGridGroup19.Key = "PIR";
            UltraGridGroup19.RowLayoutGroupInfo.LabelSpan = 1;
            UltraGridGroup19.RowLayoutGroupInfo.OriginX = 36;
            UltraGridGroup19.RowLayoutGroupInfo.OriginY = 2;
            UltraGridGroup19.RowLayoutGroupInfo.SpanX = 2;
            UltraGridGroup19.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            UltraGridGroup1,
            UltraGridGroup2,
            UltraGridGroup3,
            UltraGridGroup4,
            UltraGridGroup5,
            UltraGridGroup6,
            UltraGridGroup7,
            UltraGridGroup8,
            UltraGridGroup9,
            UltraGridGroup10,
            UltraGridGroup11,
            UltraGridGroup12,
            UltraGridGroup13,
            UltraGridGroup14,
            UltraGridGroup15,
            UltraGridGroup16,
            UltraGridGroup17,
            UltraGridGroup18,
            UltraGridGroup19});
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.SummaryFooterCaption = "Загальна сумма";
            this.uGridDocTable.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridDocTable.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.uGridDocTable.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridDocTable.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridDocTable.DisplayLayout.GroupByBox.Prompt = " ";
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridDocTable.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.uGridDocTable.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridDocTable.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridDocTable.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridDocTable.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.uGridDocTable.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGridDocTable.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGridDocTable.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridDocTable.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridDocTable.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridDocTable.DisplayLayout.Override.CellAppearance = appearance7;
            this.uGridDocTable.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.uGridDocTable.DisplayLayout.Override.CellPadding = 0;
            this.uGridDocTable.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridDocTable.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            this.uGridDocTable.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridDocTable.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.uGridDocTable.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.uGridDocTable.DisplayLayout.Override.RowAppearance = appearance9;
            this.uGridDocTable.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.TopFixed;
            appearance10.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterAppearance = appearance10;
            this.uGridDocTable.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance11.FontData.BoldAsString = "True";
            appearance11.TextHAlignAsString = "Right";
            this.uGridDocTable.DisplayLayout.Override.SummaryValueAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridDocTable.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridDocTable.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGridDocTable.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridDocTable.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridDocTable.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGridDocTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridDocTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGridDocTable.Location = new System.Drawing.Point(0, 0);
            this.uGridDocTable.Name = "uGridDocTable";
            this.uGridDocTable.Size = new System.Drawing.Size(795, 480);
            this.uGridDocTable.TabIndex = 8;
            this.uGridDocTable.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.uGridDocTable.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_AfterCellUpdate);
            this.uGridDocTable.AfterEnterEditMode += new System.EventHandler(this.uGridDocTable_AfterEnterEditMode);
            this.uGridDocTable.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.uGridDocTable_ClickCellButton);
            this.uGridDocTable.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.uGridDocTable_BeforeCellActivate);
            this.uGridDocTable.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeCellDeactivate);
            this.uGridDocTable.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.uGridDocTable_BeforeRowDeactivate);
            this.uGridDocTable.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uGridDocTable_CellDataError);
            this.uGridDocTable.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.uGridDocTable_AfterSortChange);
            this.uGridDocTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uGridDocTable_KeyDown);
            // 
            // UCSPGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGridDocTable);
            this.Name = "UCSPGrid";
            this.Size = new System.Drawing.Size(795, 480);
            this.Load += new System.EventHandler(this.UCSPGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uGridDocTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Reports the newly edited cell to the registered callbacks, as a CellInfo (column key,
        /// band key, row index) plus flags.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn col = this.uGridDocTable.ActiveCell.Column;
            // True for the columns that have a reference lookup behind their button: NUMIDENT, LN,
            // NM, FTN, ZO and PID_ZV.
            bool bl_RefreshSiderColumn = col.Key == "NUMIDENT" || col.Key == "LN" ||
                col.Key == "NM" || col.Key == "FTN" || col.Key.Equals("ZO") ||
                col.Key.Equals("PID_ZV");

            // True whenever TAB1 holds at least one row. Rows marked deleted count until changes
            // are accepted.
            bool tableIsEmpty = TAB1.Rows.Count > 0;
            DocOperationEnabledEventArgs event_args = new DocOperationEnabledEventArgs(bl_RefreshSiderColumn, true, tableIsEmpty);

            MELVILIA.Report.Control.CellInfo cInfo = new MELVILIA.Report.Control.CellInfo();
            cInfo.FieldName = col.Key;
            cInfo.TableName = this.uGridDocTable.ActiveCell.Band.Key;
            cInfo.Line = this.uGridDocTable.ActiveCell.Row.Index;

            selectionChangedEventHandler(cInfo, event_args);
        }

        /// <summary>
        /// MAIN is written back into the document only when its first row is Modified; this needs
        /// MAIN to have a row. Committing the grid row then pushes any pending cell edit into TAB1,
        /// and from there RowChanged carries it into the document.
        /// </summary>
        public void PostDocumentData()
        {
          if (MAIN.Rows[0].RowState == DataRowState.Modified)
          {
              VisualDocDSConverter converter = new VisualDocDSConverter(visualDoc);
              
              converter.SetDS("MAIN", docDS);
          }

          uGridDocTable.PerformAction(UltraGridAction.CommitRow);
          uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Linear scan for the first document row whose RECNO equals pos. Rows with a null RECNO
        /// are skipped. Returns null when no row matches, and with duplicate numbers the earliest
        /// row wins.
        /// </summary>
        private MELVILIA.Document.Data.IDocumentRow GetDocumentRow(int pos, int doc_row_count, MELVILIA.Document.Data.IDocumentTable doc_table)
        {
            for (int i = 0; i < doc_row_count; i++)
            {
                MELVILIA.Document.Data.IDocumentRow doc_row = doc_table.GetRow(i);
                Object doc_value = doc_row.GetLongValue("RECNO");
                if (doc_value != null)
                {
                    if (Convert.ToInt32(doc_value) == pos)
                    {
                        return doc_row;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the first row of the given DataSet's first table into MAIN's first row, and adds
        /// that row when MAIN is empty. Only columns that MAIN also has are copied.
        /// </summary>
        public void RefreshSysFields(DataSet ds)
        {
            DataRow source_sys_fields = ds.Tables[0].Rows[0];
            DataRow target_sys_fields = null;
            if (MAIN.Rows.Count < 1)
            {
                target_sys_fields = MAIN.NewRow();
                MAIN.Rows.Add(target_sys_fields);
            }
            else
            {
                target_sys_fields = MAIN.Rows[0];
            }
            foreach (DataColumn col in ds.Tables[0].Columns)
            {
                if (MAIN.Columns.Contains(col.ColumnName))
                    target_sys_fields[col.ColumnName] = source_sys_fields[col.ColumnName];
            }
        }

        /// <summary>
        /// Lookups open from the cell buttons and F3 instead.
        /// </summary>
        public void OpenCellDictionary()
        {
        }

        #region Документы-дополнения
        /// <summary>
        /// Opens the person picker and adds one TAB1 row for each chosen person. The three flags
        /// start at 0, the text is upper-cased, and the day columns are filled only for dates
        /// inside the report month. The first chosen person goes into the single grid row instead
        /// when that row is still blank.
        /// </summary>
        public void AddTableRow()
        {
            //Если таблица пуста, то данные вставляются в существующую пустую строку
            int ActiveRow = this.uGridDocTable.Rows.Count - 1;
            // An empty list means nothing was chosen, and nothing changes.
            List<Dictionary<string, object>> records = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (records.Count > 0)
            {
                foreach (var record in records)
                {
                    // NewRow fires TAB1_TableNewRow, which gives each record the next RECNO before
                    // it is added.
                    DataRow row = TAB1.NewRow();
                    if (TAB1.Columns.Contains("DOG_CPH"))
                    {
                        row["DOG_CPH"] = 0;
                    }
                    if (TAB1.Columns.Contains("PIR"))
                    {
                        row["PIR"] = 0;
                    }
                    if (TAB1.Columns.Contains("VS"))
                    {
                        row["VS"] = 0;
                    }
                    // The identifier is normalised by FormatINN and upper-cased. The name fields
                    // turn DBNull into an empty string.
                    row["NUMIDENT"] = mnthPersMain.FormatINN(record["NUM"].ToString(), true).ToUpper(); 
                    row["LN"] = record["LASTNAME"] == DBNull.Value ? string.Empty : record["LASTNAME"].ToString().ToUpper();
                    row["NM"] = record["FIRSTNAME"] == DBNull.Value ? string.Empty : record["FIRSTNAME"].ToString().ToUpper();
                    row["FTN"] = record["MIDDLENAME"] == DBNull.Value ? string.Empty : record["MIDDLENAME"].ToString().ToUpper();
                    row["UKR_GROMAD"] = record["UKR_GROMAD"];

                    DateTime rdvoDeo = default(DateTime);
                    DateTime rdvoDen = default(DateTime);

                    // A date that cannot be parsed leaves DateTime.MinValue, which fails the ">
                    // 1/1/1" test and gives DBNull.
                    DateTime.TryParse(record["DATEADD"].ToString(), out rdvoDeo);
                    // Example: a start date on the 15th of the report month gives START_DT 15. A
                    // date in any other month gives DBNull.
                    if (rdvoDeo > new DateTime(1, 1, 1)  &&  rdvoDeo.Year == mnthPersMain.PerDate.Year && rdvoDeo.Month == mnthPersMain.PerDate.Month)
                    {
                        row["START_DT"] = rdvoDeo.Day;
                    }
                    else
                    {
                        row["START_DT"] = DBNull.Value;
                    }

                    DateTime.TryParse(record["DATEEND"].ToString(), out rdvoDen);
                    if (rdvoDen > new DateTime(1, 1, 1)  &&  rdvoDen.Year == mnthPersMain.PerDate.Year && rdvoDen.Month == mnthPersMain.PerDate.Month)
                    {
                        row["END_DT"] = rdvoDen.Day;
                    }
                    else
                    {
                        row["END_DT"] = DBNull.Value;
                    }

                    // The single-row case: it checks whether the one existing row holds anything
                    // besides RECNO, CODE, CARDCODE and ROWNUM. The break only leaves the inner
                    // column loop.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        bool DataExists = false;
                        foreach (DataRow exist_row in TAB1.Rows)
                        {
                            if (exist_row.RowState != DataRowState.Deleted)
                                foreach (DataColumn col in TAB1.Columns)
                                {
                                    if (!col.ColumnName.Equals("RECNO") & !col.ColumnName.Equals("CODE") & !col.ColumnName.Equals("CARDCODE") & !col.ColumnName.Equals("ROWNUM"))
                                    {
                                        if (exist_row[col] != DBNull.Value)
                                        {
                                            DataExists = true;
                                            break;
                                        }
                                    }
                                }
                        }
                        // A blank row is filled column by column. Setting currentCollName each
                        // time makes every RowChanged copy just that column into the document.
                        if (!DataExists)
                        {
                            foreach (DataRow exist_row in TAB1.Rows)
                                if (exist_row.RowState != DataRowState.Deleted)
                                    foreach (DataColumn col in TAB1.Columns)
                                    {
                                        if (!col.ColumnName.Equals("RECNO") && !col.ColumnName.Equals("CODE") && !col.ColumnName.Equals("CARDCODE") && !col.ColumnName.Equals("ROWNUM"))
                                        {
                                            currentCollName = col.ColumnName;
                                            exist_row[col] = row[col.ColumnName];
                                        }
                                    }

                            // ActiveRow drops from 0 to -1, so the focus below lands on row 0, the
                            // row that was filled. The prepared DataRow is discarded.
                            ActiveRow = ActiveRow - 1;
                            continue;
                        }
                    }
                    // Adding raises RowChanged with Add, which appends the matching document row.
                    TAB1.Rows.Add(row);

                }
                // Renumbers ROWNUM in the document after all the additions.
                ReCalcTable();
                // Focuses the first row taken from this selection. Example: with 3 rows before and
                // 2 added, it moves to Rows[3].
                this.uGridDocTable.ActiveCell = this.uGridDocTable.Rows[ActiveRow + 1].Cells["NUMIDENT"];
            }
        }

        public void EditTableRow()
        {
           
        }

        /// <summary>
        /// Deletes with a confirmation prompt.
        /// </summary>
        public void DeleteTableRow()
        {
            DeleteTableRow(true);
        }

        /// <summary>
        /// Gathers the active row plus the rows of the selected cells and the selected rows, with
        /// no duplicates. It asks once, then removes each row from the document and from TAB1.
        /// </summary>
        public void DeleteTableRow(bool askDel)
        {
            // Commits any pending edit first, so it reaches the document before rows are matched.
            this.uGridDocTable.PerformAction(UltraGridAction.CommitRow);
            int newActiveRow = 0;

            bool findToDel = false;
            List<DataRow> rowsToDel = new List<DataRow>();
            var cellsToDel = this.uGridDocTable.Selected.Cells;
            var rowsToDel2 = this.uGridDocTable.Selected.Rows;

            if (this.uGridDocTable.ActiveRow != null)
            {
                // A non-data active row, such as a group-by row, stops the whole operation.
                if (!this.uGridDocTable.ActiveRow.IsDataRow)
                {
                    return;
                }

                rowsToDel.Add(((DataRowView)this.uGridDocTable.ActiveRow.ListObject).Row);

                newActiveRow = this.uGridDocTable.ActiveRow.Index;
            }

            foreach (var cell in cellsToDel)
            {
                DataRow rowToDel = ((DataRowView)cell.Row.ListObject).Row;
                if (!rowsToDel.Contains(rowToDel))
                {
                    rowsToDel.Add(rowToDel);
                }
            }
            foreach (var row in rowsToDel2)
            {
                DataRow rowToDel = ((DataRowView)row.ListObject).Row;
                if (!rowsToDel.Contains(rowToDel))
                {
                    rowsToDel.Add(rowToDel);
                }
            }

            var doc_tab1 = visualDoc.GetTable("TAB1");
            if (rowsToDel.Count > 0)
            {
                // A declined confirmation leaves every row untouched.
                if (askDel)
                {
                    if (!mnthPersMain.AskForDelete())
                        return;
                }

                foreach (var rowToDel in rowsToDel)
                {
                    // Checked on each pass. When only one grid row is left, it is blanked instead
                    // of removed and the loop ends, so any rows still listed stay as they are.
                    if (this.uGridDocTable.Rows.Count == 1)
                    {
                        foreach (DataColumn col in TAB1.Columns)
                        {
                            if (!col.ColumnName.Equals("RECNO") && !col.ColumnName.Equals("CARDCODE") && !col.ColumnName.Equals("CODE"))
                            {
                                // Per-column currentCollName makes each null reach the document
                                // through RowChanged. RECNO, CARDCODE and CODE keep their values.
                                currentCollName = col.ColumnName;
                                rowToDel[col] = DBNull.Value;
                            }
                        }
                        ReCalcTable();
                        return;
                    }

                    int recnoToDel = Convert.ToInt32(rowToDel["RECNO"]);
                    var doc_row_count = doc_tab1.GetRowCount();
                    var doc_row = this.GetDocumentRow(recnoToDel, doc_row_count, doc_tab1);
                    if (doc_row != null)
                    {
                        // The document row goes first, because Delete raises a Delete action that
                        // TAB1_RowChanged ignores. A DataRow with no matching document row is left
                        // in place.
                        doc_tab1.RemoveRow(doc_row.RowIndex);
                        rowToDel.Delete();
                        findToDel = true;
                    }
                }

                if (findToDel)
                {
                    ReCalcTable();
                }

                this.uGridDocTable.Selected.Rows.Clear();
                // Clamps the selection. Example: deleting the last of 5 rows at index 4 leaves 4
                // rows, so the selection moves to index 3.
                if (newActiveRow > this.uGridDocTable.Rows.Count - 1)
                {
                    newActiveRow = this.uGridDocTable.Rows.Count - 1;
                    if (newActiveRow < 0)
                    {
                        newActiveRow = 0;
                    }
                }
                // At least one grid row always remains, because the last one is blanked rather
                // than deleted, so Rows[newActiveRow] exists.
                this.uGridDocTable.Selected.Rows.Add(this.uGridDocTable.Rows[newActiveRow]);
                this.uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                this.uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(this.uGridDocTable.ActiveRow);
                this.uGridDocTable.Refresh();
            }
        }
        #endregion

        #region Расчет документа
        /// <summary>
        /// Returns at once; document calculation is not done here.
        /// </summary>
        public void CalcDocument()
        {
            return;
        }

        /// <summary>
        /// Rewrites ROWNUM in every document row, in document order, restarting at 1 after each
        /// page of PageRowsCount rows. Example: 3 rows per page and 7 rows give 1,2,3,1,2,3,1. A
        /// page size of 0 or 1 numbers straight through 1..n.
        /// </summary>
        private void ReCalcTable()
        {
            // Change tracking and the script are paused while numbers are written, and both are
            // restored on every exit path.
            visualDoc.StopTraceChanges();
            bool isAllow = visualDoc.Script.isScriptAllow;
            if (isAllow)
                visualDoc.Script.isScriptAllow = false;
            IDocumentTable table_doc = visualDoc.GetTable("TAB1");
            int rowsOnPage = visualDoc.Report.PageRowsCount;
            MELVILIA.Document.MetaInfo.PropertyInfo rownum = table_doc.GetPropertyByName("ROWNUM");
            // A table without ROWNUM is left untouched.
            if (rownum == null)
            {
                visualDoc.Script.isScriptAllow = isAllow;
                visualDoc.StartTraceChanges();
                return;
            }
            int rn = 1;
            int numberOfRows = table_doc.GetRowCount();
            for (int i = 0; i < numberOfRows; i++)
            {
                IDocumentRow docRow = table_doc.GetRow(i);
                docRow.SetValue(rownum, rn);
                if (rn == rowsOnPage && rowsOnPage > 1)
                    rn = 1;
                else
                    ++rn;
            }
            visualDoc.Script.isScriptAllow = isAllow;
            visualDoc.StartTraceChanges();
        }
        #endregion

        public void SetFocus()
        {
            this.uGridDocTable.Focus();
        }
        #region DocumentCheckErrors
        /// <summary>
        /// Adds an error for each surname, first name or patronymic that CheckFIO rejects. Rows are
        /// walked from the bottom and each error is put at the front of the list. The result lists
        /// rows top-down, ahead of any earlier errors, with FTN, NM and LN in that order within a
        /// row.
        /// </summary>
        public void CheckDocument()
        {
            for (int i = this.TAB1.Rows.Count - 1; i >= 0; i--)
            {
                if (this.TAB1.Rows[i].RowState != DataRowState.Deleted)
                {

                    // The line is i + 1, a 1-based position in TAB1.Rows.
                    // ErrorListSelectedIndexChanged reads it back the same way.
                    if (!string.IsNullOrEmpty(ZvitInterface.ZMonthPersValidate.CheckFIO(this.TAB1.Rows[i]["LN"].ToString())))
                        this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("LN", string.Format(Properties.MonthPers.NoCyrillicFIO, this.TAB1.Rows[i]["NUMIDENT"].ToString(), this.TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                    if (!string.IsNullOrEmpty(ZvitInterface.ZMonthPersValidate.CheckFIO(this.TAB1.Rows[i]["NM"].ToString())))
                        this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("NM", string.Format(Properties.MonthPers.NoCyrillicFIO, this.TAB1.Rows[i]["NUMIDENT"].ToString(), this.TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                    if (!string.IsNullOrEmpty(ZvitInterface.ZMonthPersValidate.CheckFIO(this.TAB1.Rows[i]["FTN"].ToString())))
                        this.visualDoc.ErrorInfoList.Insert(0, new ErorrInfo("FTN", string.Format(Properties.MonthPers.NoCyrillicFIO, this.TAB1.Rows[i]["NUMIDENT"].ToString(), this.TAB1.Rows[i]["LN"].ToString(), this.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
                }
            }
        }

        /// <summary>
        /// Turns a 1-based TAB1 position from the error list into a grid cell. It reads that row's
        /// RECNO, then searches the grid rows for the same RECNO, because sorting can put the row
        /// at another grid position. The cell whose key equals field_name becomes active.
        /// </summary>
        public void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            if (line != null && TAB1.Rows.Count >= line && TAB1.Rows[line.Value - 1].RowState != DataRowState.Deleted)
            {
                long RECNO = Convert.ToInt64(TAB1.Rows[line.Value - 1]["RECNO"]);
                bool find = false;
                foreach (UltraGridRow row in this.uGridDocTable.Rows)
                {
                    if (Convert.ToInt64(row.Cells["RECNO"].Value) == RECNO)
                    {
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            if (cell.Column.Key.Equals(field_name))
                            {
                                this.uGridDocTable.ActiveCell = cell;
                                find = true;
                                break;
                            }
                        }
                        if (find)
                            break;
                    }
                }
            }
        }

        #endregion

        private void uGridDocTable_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.Data)
            {
                e.ErrorText = @"Неправильний формат даних";
            }
        }

        /// <summary>
        /// Sort order is applied to the table by SaveSortTable instead.
        /// </summary>
        public void SortTableRows()
        {
        }

        /// <summary>
        /// Sends TAB1 and then MAIN changes to the contribution service, and afterwards stores a
        /// fresh document checksum in FDocData.FCtrlSum.
        /// </summary>
        public bool SaveDoc()
        {
            bool result = true;
            DataTable changedTAB1 = TAB1.GetChanges();

            if (changedTAB1 != null)
            {
                // The service returns the changed rows, and they are merged back below.
                changedTAB1 = iContribution.UpdateTable(FDocData.FCardCode, changedTAB1, @"FE0405C01_TAB1", true);

                // RECNO is made the key for the merge, so returned values overwrite the local row
                // with the same RECNO instead of being appended. The original key is restored
                // afterwards.
                var primaries = TAB1.PrimaryKey;
                TAB1.PrimaryKey = new[] { TAB1.Columns["RECNO"] };
                changedTAB1.PrimaryKey = new[] { changedTAB1.Columns["RECNO"] };

                // Accepting before the merge keeps the merged values from showing up as new
                // pending changes; the second accept clears what the merge itself marked.
                TAB1.AcceptChanges();
                TAB1.Merge(changedTAB1);

                TAB1.PrimaryKey = primaries;
                TAB1.AcceptChanges();

                result = true;
                changedTAB1.Dispose();
                changedTAB1 = null;
            }

            DataTable changedMAIN = MAIN.GetChanges();
            if (changedMAIN != null)
            {
                // The table the service returns for MAIN is not used; the local changes are simply
                // accepted.
                iContribution.UpdateTable(FDocData.FCardCode, changedMAIN, @"FE0405C01_MAIN", true);
                MAIN.AcceptChanges();
                result = true;
                changedMAIN.Dispose();
                changedMAIN = null;
            }

            if (result)
            {
                // The checksum is computed from the document object, which RowChanged has kept in
                // step with TAB1.
                FDocData.FCtrlSum = (decimal)CRC32VD.ComputeDocumentCheckSum(visualDoc);
            }

            return result;
        }

        #region Получение разных сервисов
    
        /// <summary>
        /// Resolved from the environment on first use and cached after that. iContribution and Reps
        /// work the same way.
        /// </summary>
        private IPersonSpr PerSpr
        {
            get
            {
                if (perSpr == null)
                {
                    perSpr = MELVILIAEnvironment.GetObject<IPersonSpr>();
                }
                return perSpr;
            }
        }

        private IContribution iContribution
        {
            get
            {
                if (contrib == null)
                {
                    contrib = MELVILIAEnvironment.GetObject<IContribution>();
                }
                return contrib;
            }
        }

        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.GetObject<IReps>();
                }
                return reps;
            }
        }

        #endregion Получение разных сервисов
        /// <summary>
        /// Adjusts the main window menu for this editor: general document actions are disabled, row
        /// add, copy-record and the two searches are enabled, the clipboard and undo text items are
        /// hidden, and the check item is shown. Items the menu does not have are skipped.
        /// </summary>
        public void UpdateMenu()
        {
            Infragistics.Win.UltraWinToolbars.ToolBase itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
            if (itm != null) //Добавить
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
            if (itm != null) //Удалить
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (itm != null) //Копировать
            {
                itm.SharedProps.Enabled = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
            if (itm != null) //Экспорт данных
            {
                itm.SharedProps.Enabled = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr"); // Подпись реестра.
            if (itm != null)
            {
                itm.SharedProps.Enabled = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (itm != null) //Добавить запись
            {
                itm.SharedProps.Enabled = true;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (itm != null) //Копировать
            {
                itm.SharedProps.Visible = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (itm != null) //Вырезать
            {
                itm.SharedProps.Visible = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (itm != null) //Вставить
            {
                itm.SharedProps.Visible = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (itm != null) //Отменить
            {
                itm.SharedProps.Visible = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
            if (itm != null) //Найти (ряда по коду)
            {
                itm.SharedProps.Enabled = true;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (itm != null) //Найти (ячейка)
            {
                itm.SharedProps.Enabled = true;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (itm != null) //Пересчитать документ
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (itm != null) //Импорт данных
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (itm != null) //Автоматический расчет
            {
                itm.SharedProps.Enabled = false;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (itm != null) //Проверка
            {
                itm.SharedProps.Visible = true;
            }

            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (itm != null)
            {
                itm.SharedProps.Visible = true;
                itm.SharedProps.Enabled = true;
            }

            // Brings the filter menu state in line with the grid.
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Opens the reference lookup for the active cell's column and writes the choice back into
        /// the row. A result counts as a choice only when the returned dictionary has more than one
        /// entry. Ending the row edit raises RowChanged, which copies the new values into the
        /// document. F3 runs the same handler.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            if (this.uGridDocTable.ActiveCell == null)
            {
                return;
            }
            UltraGridCell activeCell = this.uGridDocTable.ActiveCell;
            string col = activeCell.Column.Key;
            switch (col)
            {
                case "NUMIDENT":
                case "LN":
                case "NM":
                case "FTN":
                    string value = string.Empty;
                    // The lookup opens at the row's current identifier, or empty when there is
                    // none.
                    if (e.Cell.Row.Cells["NUMIDENT"].Value != DBNull.Value)
                    {
                        value = e.Cell.Row.Cells["NUMIDENT"].Value.ToString();
                    }

                    Dictionary<string, object> Person = FormZvitSpr.GetRecord("physpersons", value);
                    // Fills the identifier, names, citizenship and in-month days exactly as
                    // AddTableRow does, whichever of the four columns was clicked.
                    if (Person.Count > 1)
                    {
                        activeCell.Row.Cells["NUMIDENT"].Value = mnthPersMain.FormatINN(Person["NUM"].ToString(), true).ToUpper();
                        activeCell.Row.Cells["LN"].Value = Person["LASTNAME"] == DBNull.Value ? string.Empty : Person["LASTNAME"].ToString().ToUpper();
                        activeCell.Row.Cells["NM"].Value = Person["FIRSTNAME"] == DBNull.Value ? string.Empty : Person["FIRSTNAME"].ToString().ToUpper();
                        activeCell.Row.Cells["FTN"].Value = Person["MIDDLENAME"] == DBNull.Value ? string.Empty : Person["MIDDLENAME"].ToString().ToUpper();
                        activeCell.Row.Cells["UKR_GROMAD"].Value = Person["UKR_GROMAD"];

                        DateTime rdvoDeo = default(DateTime);
                        DateTime rdvoDen = default(DateTime);

                        DateTime.TryParse(Person["DATEADD"].ToString(), out rdvoDeo);
                        if (rdvoDeo > new DateTime(1, 1, 1) && rdvoDeo.Year == mnthPersMain.PerDate.Year && rdvoDeo.Month == mnthPersMain.PerDate.Month)
                        {
                            activeCell.Row.Cells["START_DT"].Value = rdvoDeo.Day;
                        }
                        else
                        {
                            activeCell.Row.Cells["START_DT"].Value = DBNull.Value;
                        }

                        DateTime.TryParse(Person["DATEEND"].ToString(), out rdvoDen);
                        if (rdvoDen > new DateTime(1, 1, 1) && rdvoDen.Year == mnthPersMain.PerDate.Year && rdvoDen.Month == mnthPersMain.PerDate.Month)
                        {
                            activeCell.Row.Cells["END_DT"].Value = rdvoDen.Day;
                        }
                        else
                        {
                            activeCell.Row.Cells["END_DT"].Value = DBNull.Value;
                        }

                        // Null makes RowChanged copy every column, since several cells changed at
                        // once.
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
                case "ZO":
                    string categ = string.Empty;
                    if (e.Cell.Value != DBNull.Value)
                    {
                        categ = e.Cell.Value.ToString();
                    }
                    // Category lookup, using the period date as both bounds. Only ZO is copied
                    // afterwards.
                    Dictionary<string, object> category = FormZvitSpr.GetRecord(2180, categ, mnthPersMain.PerDate, mnthPersMain.PerDate);
                    if (category.Count > 1)
                    {
                        e.Cell.Value = category["NUM"].ToString();
                        currentCollName = "ZO";
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
                case "PID_ZV":
                    string reasonsValue = string.Empty;
                    if (e.Cell.Value != DBNull.Value)
                    {
                        reasonsValue = e.Cell.Value.ToString();
                    }
                    // Dismissal-reasons lookup, keyed on the REASONS field.
                    Dictionary<string, object> reasons = FormZvitSpr.GetRecord("HBREASONS_DISMISSAL", "REASONS", reasonsValue, mnthPersMain.PerDate, mnthPersMain.PerDate);
                    if (reasons.Count > 1)
                    {
                        e.Cell.Value = reasons["REASONS"].ToString();
                        currentCollName = "PID_ZV";
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
                // One occupation lookup fills PNR, ZKPP and PROF together, whichever of the three
                // was clicked.
                case "PNR":
                case "ZKPP":
                case "PROF":
                    //державний класифікатор професій
                    Dictionary<string, object> works = FormZvitSpr.GetRecord(2095, mnthPersMain.PerDate, mnthPersMain.PerDate);
                    if (works.Count > 1)
                    {
                        var workLen = 250;
                        string workName = works["NAME"] == DBNull.Value ? string.Empty : works["NAME"].ToString();
                        // Example: a 300-character name keeps its first 250 characters, matching
                        // PNR's MaxLength.
                        if (workName.Length > workLen)
                        {
                            workName = workName.Substring(0, workLen);
                        }

                        activeCell.Row.Cells["PNR"].Value = workName;
                        activeCell.Row.Cells["ZKPP"].Value = works["ZKPP"] == DBNull.Value ? string.Empty : works["ZKPP"].ToString();
                        activeCell.Row.Cells["PROF"].Value = works["CODEKP"] == DBNull.Value ? string.Empty : works["CODEKP"].ToString();
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
                // Position lookup, with no period filter.
                case "POS":
                    //Должность
                    Dictionary<string, object> pos = FormZvitSpr.GetRecord(2091);
                    if (pos.Count > 1)
                    {
                        activeCell.Row.Cells["POS"].Value = pos["NAME"] == DBNull.Value ? string.Empty : pos["NAME"].ToString();
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
                // Military-rank lookup for the report period.
                case "VZV":
                    Dictionary<string, object> zvan = FormZvitSpr.GetRecord(2089, mnthPersMain.PerDate, mnthPersMain.PerDate);
                    if (zvan.Count > 1)
                    {
                        activeCell.Row.Cells["VZV"].Value = zvan["NAME"] == DBNull.Value ? string.Empty : zvan["NAME"].ToString();
                        currentCollName = null;
                        ((DataRowView)e.Cell.Row.ListObject).EndEdit();
                    }
                    break;
            }
        }

        /// <summary>
        /// Keeps the user in the cell after a bad value and stops the grid's own error message. For
        /// START_DT and END_DT it shows the 1..days-in-month range, clears the cell and commits
        /// just that column. Other columns stay in edit mode with no message. A forced exit only
        /// stops the message.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            if (!e.ForceExit)
            {
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;
                int daysInMonth = DateTime.DaysInMonth(mnthPersMain.PerDate.Year, mnthPersMain.PerDate.Month);
                string nameColumn = this.uGridDocTable.ActiveCell.Column.Key;
                if (nameColumn.Equals("START_DT"))
                {
                    MsgBox.Show(@"Значення поля ""День початку"" повинно бути числом від 1 до " + daysInMonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
                else if (nameColumn.Equals("END_DT"))
                {
                    MsgBox.Show(@"Значення поля ""День припинення"" повинно бути числом від 1 до " + daysInMonth.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                    currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                }
            }
            else
            {
                e.RaiseErrorEvent = false;
            }
        }

        /// <summary>
        /// Stores the starting text. DBNull gives an empty string.
        /// </summary>
        private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value.ToString();
        }

        /// <summary>
        /// Checks a cell as it is left. This handler never sets Cancel, so leaving always goes
        /// ahead; each check either shows a message or clears the value and commits that column.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (!this.uGridDocTable.ActiveCell.Row.IsDataRow)
            {
                return;
            }

            // An unchanged value skips every check. Example: DBNull before and after compare as
            // two empty strings.
            if (this.strCellVal.Equals(this.uGridDocTable.ActiveCell.Value.ToString()))
            {
                return;
            }

            // Identifier, surname and first name cannot be blank. A blank one gets a message, and
            // nothing more is checked.
            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") || this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") || this.uGridDocTable.ActiveCell.Column.Key.Equals("NM"))
            {
                if (string.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, this.uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string nameColumn = this.uGridDocTable.ActiveCell.Column.Key;
            switch (nameColumn)
            {
                // Runs only when END_DT holds a positive number. START_DT is read from the cell's
                // text. When EndGreatedThanStart(start, end) returns true, the start-before-end
                // message is shown and START_DT is cleared.
                case "START_DT":
                    if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["END_DT"].Value != DBNull.Value)
                    {
                        int end_dt = 0;
                        int.TryParse(this.uGridDocTable.ActiveRow.Cells["END_DT"].Value.ToString(), out end_dt);
                        if (end_dt > 0)
                        {
                            int start_dt = 0;
                            int.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Text, out start_dt);
                            if (mnthPersMain.EndGreatedThanStart(start_dt, end_dt))
                            {
                                MsgBox.Show(@"Значення поля ""День початку"" повинно бути менше значення поля ""День припинення""", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                            }
                        }
                    }
                    break;
                // Mirror of the START_DT case: runs only when START_DT is positive, and clears
                // END_DT.
                case "END_DT":
                    if (this.uGridDocTable.ActiveRow != null && this.uGridDocTable.ActiveRow.Cells["START_DT"].Value != DBNull.Value)
                    {
                        int start_dt = 0;
                        int.TryParse(this.uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out start_dt);
                        if (start_dt > 0)
                        {
                            int end_dt = 0;
                            int.TryParse(this.uGridDocTable.ActiveRow.Cells["END_DT"].Text, out end_dt);
                            if (mnthPersMain.EndGreatedThanStart(start_dt, end_dt))
                            {
                                MsgBox.Show(@"Значення поля ""День початку"" повинно бути менше значення поля ""День припинення""", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                                currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                                ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                            }
                        }
                    }
                    break;
                // The identifier check only reports; the value stays.
                case "NUMIDENT":
                    string errorValue = string.Empty;
                    ZvitInterface.ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value.ToString(), out errorValue);
                    if (!string.IsNullOrEmpty(errorValue))
                    {
                        MsgBox.Show(errorValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                // The name checks also only report, using the same CheckFIO that CheckDocument
                // runs.
                case "LN":
                case "NM":
                case "FTN":
                    errorValue = ZvitInterface.ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value.ToString());
                    if (!string.IsNullOrEmpty(errorValue))
                    {
                        MsgBox.Show(errorValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    break;
                // A category that fails Check5DZOSC for the period date is reported and cleared,
                // and only ZO is committed.
                case "ZO":
                    string Result;
                    if (!ZvitInterface.ZMonthPersValidate.Check5DZOSC(this.uGridDocTable.ActiveCell.Value.ToString(), this.FDocData.FCardData.PERDATE, out Result))
                    {
                        MsgBox.Show(Result, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.uGridDocTable.ActiveCell.Value = DBNull.Value;
                        currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                        ((DataRowView)this.uGridDocTable.ActiveCell.Row.ListObject).EndEdit();
                    }
                    break;

            }
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Looks for another non-deleted row with the same NUMIDENT text as the current row. It
        /// shows a warning and returns true at the first match. Two blank identifiers count as a
        /// match, because both become empty strings.
        /// </summary>
        private bool CheckDuplicate()
        {
            UltraGridRow row = null;
            if (this.uGridDocTable.ActiveCell != null)
            {
                row = this.uGridDocTable.ActiveCell.Row;
            }
            if (row == null && this.uGridDocTable.ActiveRow != null)
            {
                row = this.uGridDocTable.ActiveRow;
            }

            if (row == null)
            {
                return false;
            }

            DataRowView rowView = row.ListObject as DataRowView;
            if (rowView != null)
            {
                DataTable table = rowView.DataView.Table;

                int count = table.Rows.Count;

                for (int i = 0; i < count; i++)
                {
                    if (table.Rows[i].RowState != DataRowState.Deleted)
                        if (rowView["NUMIDENT"].ToString().Equals(table.Rows[i]["NUMIDENT"].ToString())  &&  !object.ReferenceEquals(table.Rows[i], rowView.Row))
                        {
                            MsgBox.Show(Properties.MonthPers.RowExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return true;
                        }
                }
            }
            return false;

        }

        /// <summary>
        /// Restores the grid view. For forms 19769 and 19779, the first load lays columns out and
        /// sizes them to the visible rows, saves that as the view and sets a flag in the user
        /// config under this type's name. Later loads just restore the saved view, as other forms
        /// always do.
        /// </summary>
        private void UCSPGrid_Load(object sender, EventArgs e)
        {
            if (this.FDocData.FormCode == 19769 || this.FDocData.FormCode == 19779)
            {//Отдельно для этой формы определяем нормативное написание без горизонтальной и вертикальной прокрутки (в начальный момент). В последующем будет учитываться пользовательские настройки юзера при последнем закрытии.
                var dictConfigs = UserConfig.GetConfig(this.GetType().Name);
                SetColumnsPosition(); // Чтобы временно появились все колонки и нормально сработал расчет по размерам колонок
               
                if (dictConfigs.TryGetValue("FJ3040513_AutoFit", out string strAutoFit) && strAutoFit == "1")
                {
                    _CtrlGrid.LoadView(true, false);
                }
                else
                {
                    // Fitting is turned off only while sizing, so widths follow the content, and
                    // then restored.
                    Infragistics.Win.UltraWinGrid.AutoFitStyle eAutoFit = this.uGridDocTable.DisplayLayout.AutoFitStyle;
                    this.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                    this.uGridDocTable.DisplayLayout.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows, true);
                    this._CtrlGrid.SaveView();// Запомнили ширину колонок
                    this.uGridDocTable.DisplayLayout.AutoFitStyle = eAutoFit;

                    dictConfigs["FJ3040513_AutoFit"] = "1";
                    UserConfig.SaveConfig(this.GetType().Name, dictConfigs);
                }
            }
            else
            {
                _CtrlGrid.LoadView(true, false);
            }
            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Remembers the last sort column and direction, so a third click on the same header can be
        /// recognised.
        /// </summary>
        private UltraGridColumn curSortedColumn = null;
        private SortIndicator curSortIndicator;

        /// <summary>
        /// Makes header clicks cycle through three states. When the same column goes from
        /// Descending back to Ascending, the sort is replaced by CODE ascending and tracking starts
        /// over. Example: click LN for ascending, again for descending, a third time for the CODE
        /// order.
        /// </summary>
        private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
        {
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null)
                    if (curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                        e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending &&
                        curSortIndicator == SortIndicator.Descending)
                    {
                        e.Band.SortedColumns.Clear();
                        e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
                        curSortedColumn = null;
                        return;
                    }
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        /// <summary>
        /// The value is ignored.
        /// </summary>
        public int SetPageCount
        {
            set {}
        }

        /// <summary>
        /// Records the edited column, so TAB1_RowChanged copies only that column for a Change.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            currentCollName = e.Cell.Column.Key;
        }

        /// <summary>
        /// Run when the editor closes. If the only row is blank and MAIN has a card code, the
        /// stored TAB1 and MAIN records for that card are deleted, with the form number picked by
        /// the latest period threshold reached. Example: a period on or after Date07_2013 but
        /// before Date09_2013 uses 9744. Handlers and references are then dropped and the view is
        /// saved.
        /// </summary>
        public void ReleaseAllEvent()
        {
            if (uGridDocTable.Rows.Count == 1)
            {
                bool findData = false;
                foreach (DataRow write_row in TAB1.Rows)
                    if (write_row.RowState != DataRowState.Deleted)
                        foreach (DataColumn col in TAB1.Columns)
                        {
                            // The blank test ignores the same key and numbering columns as
                            // AddTableRow.
                            if (!col.ColumnName.Equals("RECNO") && !col.ColumnName.Equals("CARDCODE")&& !col.ColumnName.Equals("ROWNUM") && !col.ColumnName.Equals("CODE"))
                            {
                                if (write_row[col] != DBNull.Value)
                                {
                                    findData = true;
                                    break;
                                }
                            }
                        }
                // Needs MAIN to have a first row. A null card code skips the deletion.
                if (!findData && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
                {
                    long card_code = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
                    if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
                    {// 09/2013
                        ((IContribution)iContribution).DeleteTab1ByCardCode(card_code, 9888);
                        ((IContribution)iContribution).DeleteMAINByCardCode(card_code, 9888);
                    }
                    else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date07_2013)
                    {// 07/2013
                        ((IContribution)iContribution).DeleteTab1ByCardCode(card_code, 9744);
                        ((IContribution)iContribution).DeleteMAINByCardCode(card_code, 9744);
                    }
                    else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
                    {// 01/2013
                        ((IContribution)iContribution).DeleteTab1ByCardCode(card_code, 8952);
                        ((IContribution)iContribution).DeleteMAINByCardCode(card_code, 8952);
                    }
                    else if (FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11)
                    {// 09/2011
                        ((IContribution)iContribution).DeleteTab1ByCardCode(card_code, 7339);
                        ((IContribution)iContribution).DeleteMAINByCardCode(card_code, 7339);
                    }
                    else
                    {/// 01/2010
                        ((IContribution)iContribution).DeleteTab1ByCardCode(card_code, 6550);
                        ((IContribution)iContribution).DeleteMAINByCardCode(card_code, 6550);
                    }

                }
            }
            //Relize delegate
            Delegate.RemoveAll(selectionChangedEventHandler, selectionChangedEventHandler);
            selectionChangedEventHandler = null;

            // Detached so later changes to the table no longer reach the cleared document.
            TAB1.TableNewRow -= new System.Data.DataTableNewRowEventHandler(TAB1_TableNewRow);
            TAB1.RowChanged -= new System.Data.DataRowChangeEventHandler(TAB1_RowChanged);

            // After this, TAB1, MAIN and any method that uses the document cannot be used.
            docDS = null;
            visualDoc = null;
            FDocData = null;
            _CtrlGrid.SaveView();
        }

        /// <summary>
        /// Filter and search go straight to the grid controller.
        /// </summary>
        public void FilterOn()
        {
            _CtrlGrid.FilterOn();
        }

        public void FilterOff()
        {
            _CtrlGrid.FilterOff();
        }

        public void Find()
        {
            _CtrlGrid.Search();
        }

        public void Find_Next()
        {
            _CtrlGrid.SearchNext();
        }
        
        /// <summary>
        /// Empties the document table through its list type, without going through the handlers. It
        /// then deletes every TAB1 row, adds one fresh row and blanks MAIN's first row except its
        /// key and system columns.
        /// </summary>
        public void ClearDocument()
        {
            ((List<IDocumentRow>)visualDoc.GetTable("TAB1")).Clear();
            int i = 0;
            // Deleting an Added row removes it from the collection, so the index stays put. Other
            // rows stay in place marked Deleted, so the index moves on. Example: [Unchanged,
            // Added, Unchanged] ends as two Deleted rows.
            while (i < TAB1.Rows.Count)
            {
                bool findAdded = false;
                if (TAB1.Rows[i].RowState == DataRowState.Added)
                {
                    findAdded = true;
                }
                TAB1.Rows[i].Delete();
                if (!findAdded)
                {
                    ++i;
                }
            }

            // The fresh row gets a RECNO from TAB1_TableNewRow, and adding it appends a matching
            // document row through RowChanged.
            DataRow newRow = TAB1.NewRow();
            newRow["ROWNUM"] = 1;
            TAB1.Rows.Add(newRow);

            if (MAIN.Rows.Count > 0)
            {
                foreach (DataColumn dc in MAIN.Columns)
                {
                    if (!dc.ColumnName.Equals("RECNO")
                        && !dc.ColumnName.Equals("CARDCODE") && !dc.ColumnName.Equals("CODE") && !dc.ColumnName.Equals("FORM_TYPE")
                          && !dc.ColumnName.Equals("PK") && !dc.ColumnName.Equals("SK") && !dc.ColumnName.Equals("ID_OUT") && !dc.ColumnName.Equals("PAGE_NUM"))
                    {
                        MAIN.Rows[0][dc] = DBNull.Value;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Handles only find and find_next and returns true for them. Any other tool is left to the
        /// caller.
        /// </summary>
        public bool DefaultMenuProc(ToolBase tool)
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
        /// Hides the two search items. FormVisible calls this when the control is hidden, and the
        /// method below when it is shown.
        /// </summary>
        public void DeactivateEFormMenu()
        {
            ToolBase itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
            if (itm != null) //Поиск по коду записи в реестре
            {
                itm.SharedProps.Visible = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (itm != null) //Поиск в ячейках
            {
                itm.SharedProps.Visible = false;
            } 
        }

        public void ActivateEFormMenu()
        {
            ToolBase itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
            if (itm != null) //Поиск по коду записи в реестре
            {
                itm.SharedProps.Visible = true;
                itm.SharedProps.Enabled = true;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (itm != null) //Поиск в ячейках
            {
                itm.SharedProps.Visible = true;
                itm.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Disables recalculation, import, auto-calculation and register signing, then updates the
        /// filter state.
        /// </summary>
        public void RefreshEFormMenu()
        {
            ToolBase itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (itm != null) //Пересчитать документ
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (itm != null) //Импорт данных
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (itm != null) //Автоматический расчет
            {
                itm.SharedProps.Enabled = false;
            }
            itm = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (itm != null) //Подпись реестра
            {
                itm.SharedProps.Enabled = false;
            }

            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// F3 opens the same lookup as the cell button for the active cell. Columns with no lookup
        /// case do nothing.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (this.uGridDocTable.ActiveCell != null)
                {
                    uGridDocTable_ClickCellButton(this.uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
                }
            }
        }

        /// <summary>
        /// Reports no flag change.
        /// </summary>
        public bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags)
        {
            return false;
        }

        public DialogResult? CloseQuery()
        {
            return null;
        }

        /// <summary>
        /// Duplicates the active data row just below it, with every value except RECNO, CODE,
        /// CARDCODE and ROWNUM. The document gets the copy at its end, because the Add is replayed
        /// once by hand.
        /// </summary>
        public void CopyTableRows()
        {
            if (uGridDocTable.ActiveRow != null)
            {
                if (uGridDocTable.ActiveRow.IsDataRow)
                {

                    int newRowIndex = uGridDocTable.ActiveRow.Index + 1;
                    try
                    {
                        // Detached so InsertAt does not raise an Add of its own. The manual call
                        // below sends exactly one copy to the document.
                        TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
                        DataRow originalRow = ((System.Data.DataRowView)uGridDocTable.ActiveRow.ListObject).Row;
                        DataRow newRow = TAB1.NewRow();
                        foreach (DataColumn col in originalRow.Table.Columns)
                        {
                            if (!col.ColumnName.Equals("RECNO") && !col.ColumnName.Equals("CODE") && !col.ColumnName.Equals("CARDCODE") && !col.ColumnName.Equals("ROWNUM"))
                            {
                                newRow[col] = originalRow[col];
                            }
                        }
                        // NewRow has already given the copy a new RECNO through TAB1_TableNewRow.
                        TAB1.Rows.InsertAt(newRow, TAB1.Rows.IndexOf(originalRow) + 1);
                        TAB1_RowChanged(TAB1, new DataRowChangeEventArgs(newRow, DataRowAction.Add));
                        // Renumbers ROWNUM now that the document has one more row.
                        ReCalcTable();
                    }
                    finally
                    {
                        // Rebinding and reattaching happen in finally, so the handler comes back
                        // even if copying fails.
                        uGridDocTable.DataBind();
                        TAB1.RowChanged += new DataRowChangeEventHandler(TAB1_RowChanged);
                    }

                    // With exactly one sort column, the sort is cleared and applied again so the
                    // copy takes its sorted place. With no sort it sits right after the original.
                    if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                    { //Если есть сортировка. Вставляем новую занесенную запись в сортировке
                        UltraGridColumn col = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                        string column = col.Key;
                        SortIndicator ind = col.SortIndicator;
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(column, ind == SortIndicator.Descending);
                    }
                    // Focuses the grid position just after the original row.
                    this.uGridDocTable.ActiveCell = uGridDocTable.Rows[newRowIndex].Cells["NUMIDENT"];
                }
            }
        }

        /// <summary>
        /// True unless ReadOnly is set.
        /// </summary>
        public bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        /// <summary>
        /// Export is not offered by this editor.
        /// </summary>
        public bool ExportDocument()
        {
            return false;
        }

        public void ChangeDataDoc()
        {
        }

        public UserControl GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// Rewrites TAB1 in the order the grid currently shows. Each displayed row is imported into
        /// a clone, TAB1 is cleared and the clone merged back, with RowChanged detached so no
        /// document rows are touched. RECNO is then renumbered in that order, and the document's
        /// TAB1 is rebuilt from the DataSet.
        /// </summary>
        public void SaveSortTable()
        {
            TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
            try
            {
                DataTable saveTable = TAB1.Clone();
                foreach (UltraGridRow curRow in uGridDocTable.Rows)
                {
                    // ImportRow keeps each row's values and row state.
                    saveTable.ImportRow(((DataRowView)curRow.ListObject).Row);
                }
                TAB1.Clear();
                TAB1.Merge(saveTable);
            }
            finally
            {
                uGridDocTable.DataBind();
            }
            TAB1.RowChanged += new DataRowChangeEventHandler(TAB1_RowChanged);
            // Renumbering before the rebuild gives the document rows RECNO values in display
            // order.
            ReCalcTAB1_RECNO();
            RefreshReportView();
        }

        /// <summary>
        /// Sets RECNO to 0, 1, 2 and so on over the non-deleted rows in table order, with
        /// RowChanged detached. Example: rows with RECNO 5, 2 and 9 become 0, 1 and 2. The document
        /// is not updated here; RefreshReportView does that afterwards.
        /// </summary>
        private void ReCalcTAB1_RECNO()
        {
            TAB1.RowChanged -= new DataRowChangeEventHandler(TAB1_RowChanged);
            try
            {
                // Stores the grid view before the rebind below.
                _CtrlGrid.SaveView(false, false, true);
                int top_rcno = 0;
                int icolumn_ind_recno = TAB1.Columns.IndexOf("RECNO");
                foreach (DataRow row in TAB1.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row[icolumn_ind_recno] = top_rcno;
                        ++top_rcno;
                    }
                }
            }
            finally
            {
                uGridDocTable.DataBind();
            }
            TAB1.RowChanged += new DataRowChangeEventHandler(TAB1_RowChanged);
        }

        /// <summary>
        /// Rebuilds the document's TAB1 from the DataSet, with the script and auto-calculation off.
        /// The finally block puts both back even if the conversion fails.
        /// </summary>
        private void RefreshReportView()
        {
            bool isAllow = visualDoc.Script.isScriptAllow;
            bool autocalcEnabled = visualDoc.AutoCalcEnabled;
            visualDoc.Script.isScriptAllow = false;
            visualDoc.AutoCalcEnabled = false;
            try
            {
                VisualDocDSConverter converter = new VisualDocDSConverter(visualDoc);
                converter.SetDS("TAB1", docDS);
            }
            finally
            {
                visualDoc.AutoCalcEnabled = autocalcEnabled;
                visualDoc.Script.isScriptAllow = isAllow;
            }
        }

    }
}
