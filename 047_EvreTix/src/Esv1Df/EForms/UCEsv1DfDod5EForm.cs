/*
 * Edits one document in a grid: header fields (an appendix number and two flags) and a TAB1 list
 * of person rows, and implements the document-form operations the host calls, such as save,
 * refresh, check, delete, copy, filter and menu updates. CreateEForm is the entry point: it wraps
 * the document in MainRow and Tab1Table through the visualDoc setter, binds the header editors to
 * MAIN, binds the grid to TAB1 and configures every column. Rows are filled from reference books:
 * CallPhysPersons adds or refills person rows, and the cell-button handler picks the other Call*
 * lookups by the dictionary id of the clicked column. Grid events check dates, identifiers and
 * names as cells change or are left, and read-only mode is applied both through column activation
 * and by cancelling edit and update events. visualDoc, FDocData, MAIN and TAB1 are shared by
 * nearly every method; ReleaseAllEvent sets them to null, so methods that dereference them cannot
 * run after it.
 */
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitInterface;
using ZvitInterface.Utl;
#pragma warning disable S3925 // "ISerializable" should be implemented correctly

namespace EvreTix.Esv1Df.EForms
{
    public partial class UCEsv1DfDod5EForm : DocEFormOperationEx
    {
        #region Данные

        /// <summary>
        /// Typed view over the document's header row; each property reads and writes the document
        /// value stored under its own name, and CreateEForm binds edPNum, cbH01 and cbH02 to PNUM1,
        /// H01 and H02.
        /// </summary>
        private class MainRow : EsvDocTableRow
        {
            #region Поля

            [EsvDocTableColumn]
            public long? PNUM1
            {
                get => GetValue<long?>(nameof(PNUM1));
                set => SetValue(value, nameof(PNUM1));
            }

            /// <summary>
            /// Bound to a checkbox with formatting enabled, so the binding converts between the
            /// editor's Checked state and this int? value.
            /// </summary>
            [EsvDocTableColumn]
            public int? H01
            {
                get => GetValue<int?>(nameof(H01));
                set => SetValue(value, nameof(H01));
            }

            [EsvDocTableColumn]
            public int? H02
            {
                get => GetValue<int?>(nameof(H02));
                set => SetValue(value, nameof(H02));
            }

            #endregion

            #region Конструкторы

            /// <summary>
            /// Конструктор для класса
            /// </summary>
            /// <param name="row">Объект в базе данных</param>
            public MainRow(IDocumentRow row) : base(row) { }

            #endregion
        }

        /// <summary>
        /// One grid line of TAB1; the property names match the grid column keys set in the
        /// designer, which is how the grid finds the values it shows.
        /// </summary>
        private class Tab1Row : EsvDocTableRow
        {
            #region Поля

            [EsvDocTableColumn]
            public long? UKR_GROMAD
            {
                get => GetValue<long?>(nameof(UKR_GROMAD));
                set => SetValue(value, nameof(UKR_GROMAD));
            }

            [EsvDocTableColumn]
            public long? DOG_CPH
            {
                get => GetValue<long?>(nameof(DOG_CPH));
                set => SetValue(value, nameof(DOG_CPH));
            }

            [EsvDocTableColumn]
            public long? ZO
            {
                get => GetValue<long?>(nameof(ZO));
                set => SetValue(value, nameof(ZO));
            }

            [EsvDocTableColumn]
            public string? NUMIDENT
            {
                get => GetValue<string?>(nameof(NUMIDENT));
                set => SetValue(value, nameof(NUMIDENT));
            }

            [EsvDocTableColumn]
            public string? LN
            {
                get => GetValue<string?>(nameof(LN));
                set => SetValue(value, nameof(LN));
            }

            [EsvDocTableColumn]
            public string? NM
            {
                get => GetValue<string?>(nameof(NM));
                set => SetValue(value, nameof(NM));
            }

            [EsvDocTableColumn]
            public string? FTN
            {
                get => GetValue<string?>(nameof(FTN));
                set => SetValue(value, nameof(FTN));
            }

            [EsvDocTableColumn]
            public DateTime? START_DT
            {
                get => GetValue<DateTime?>(nameof(START_DT));
                set => SetValue(value, nameof(START_DT));
            }

            [EsvDocTableColumn]
            public DateTime? END_DT
            {
                get => GetValue<DateTime?>(nameof(END_DT));
                set => SetValue(value, nameof(END_DT));
            }

            [EsvDocTableColumn]
            public long? VS
            {
                get => GetValue<long?>(nameof(VS));
                set => SetValue(value, nameof(VS));
            }

            [EsvDocTableColumn]
            public long? PIR
            {
                get => GetValue<long?>(nameof(PIR));
                set => SetValue(value, nameof(PIR));
            }

            [EsvDocTableColumn]
            public string? PNR
            {
                get => GetValue<string?>(nameof(PNR));
                set => SetValue(value, nameof(PNR));
            }

            [EsvDocTableColumn]
            public string? PROF
            {
                get => GetValue<string?>(nameof(PROF));
                set => SetValue(value, nameof(PROF));
            }

            [EsvDocTableColumn]
            public string? POS
            {
                get => GetValue<string?>(nameof(POS));
                set => SetValue(value, nameof(POS));
            }

            [EsvDocTableColumn]
            public string? PID
            {
                get => GetValue<string?>(nameof(PID));
                set => SetValue(value, nameof(PID));
            }

            [EsvDocTableColumn]
            public string? PID_ZV
            {
                get => GetValue<string?>(nameof(PID_ZV));
                set => SetValue(value, nameof(PID_ZV));
            }

            [EsvDocTableColumn]
            public DateTime? NRM_DT
            {
                get => GetValue<DateTime?>(nameof(NRM_DT));
                set => SetValue(value, nameof(NRM_DT));
            }

            [EsvDocTableColumn]
            public string? VZV
            {
                get => GetValue<string?>(nameof(VZV));
                set => SetValue(value, nameof(VZV));
            }

            [EsvDocTableColumn]
            public long? OZN
            {
                get => GetValue<long?>(nameof(OZN));
                set => SetValue(value, nameof(OZN));
            }

            #endregion

            #region Конструкторы

            /// <summary>
            /// Конструктор для класса
            /// </summary>
            public Tab1Row() { }

            #endregion
        }

        /// <summary>
        /// Typed wrapper over the document table "TAB1"; the grid is bound to it, and every row
        /// read from it is cast to Tab1Row.
        /// </summary>
        private class Tab1Table : EsvDocTable<Tab1Row>
        {
            #region Конструкторы

            /// <summary>
            /// Конструктор для класса
            /// </summary>
            /// <param name="tab">Таблица в базе данных</param>
            public Tab1Table(IDocumentTable tab) : base(tab) { }

            #endregion
        }

        /// <summary>
        /// Set to the key of the last edited or cleared column by several handlers.
        /// </summary>
        private string? currentCollName = null;
        /// <summary>
        /// Host callbacks added through SetCallBackChanged; uGridDocTable_AfterEnterEditMode
        /// invokes them with the active cell's position.
        /// </summary>
        private ReportOperationEnabledEventHandler? selectionChangedEventHandler;
        /// <summary>
        /// Backing field for ReadOnly; the edit-mode and cell-update handlers read it directly to
        /// cancel edits.
        /// </summary>
        private bool readOnly = false;
        /// <summary>
        /// Card and document data passed to CreateEForm; the period type and date in FCardData
        /// drive period bounds, lookups and validation.
        /// </summary>
        private ZDocumentImplData FDocData = default!;
        private VisualDocument? _visualDoc;
        private Tab1Table? TAB1;
        private MainRow? MAIN;

        /// <summary>
        /// Setting this property also rebuilds MAIN and TAB1 over the new document, or sets both to
        /// null when null is assigned, so the three never refer to different documents.
        /// </summary>
        private VisualDocument visualDoc
        {
            get => _visualDoc!;
            set 
            { 
                _visualDoc = value; 
                if (_visualDoc != null)
                {
                    // MAIN wraps the document object itself, while TAB1 wraps its table named
                    // "TAB1".
                    MAIN = new(_visualDoc);
                    TAB1 = new(_visualDoc.GetTable("TAB1"));
                }
                else
                {
                    MAIN = null;
                    TAB1 = null;
                }
            }
        }

        /// <summary>
        /// Grid helper that saves and loads the grid view, filters, searches and applies read-only
        /// state.
        /// </summary>
        private GridController? _CtrlGrid;
        /// <summary>
        /// Built in CreateEForm from the card's period type and date; supplies INN formatting, the
        /// delete prompt and the date-order check.
        /// </summary>
        private MonthPersMain mnthPersMain;
        private IContribution? contrib;

        /// <summary>
        /// Text of the cell as it was when activated; BeforeCellDeactivate compares against it so
        /// unchanged cells are not validated again.
        /// </summary>
        private string strCellVal = string.Empty;

        #endregion
        #region Конструктор
        public UCEsv1DfDod5EForm()
        {
            // The controller needs uGridDocTable, so the designer code must run before it is
            // created.
            InitializeComponent();

            //Создание контроллера грида
            _CtrlGrid = new(uGridDocTable);
            //Задание общесистемного цвета
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.TELDANEX_MONTH_FORMS, this);
        }
        #endregion

        #region Точка входа в класс
        /// <summary>
        /// Builds a ready form for doc_data: the data members are set first, because the bindings,
        /// the grid setup and the period-based summary all read MAIN, TAB1 and FCardData.
        /// </summary>
        public static UCEsv1DfDod5EForm CreateEForm(ZDocumentImplData doc_data)
        {
            UCEsv1DfDod5EForm uc = new();
            // Tells the host that delete and add operations are available for this document.
            doc_data.EnableOp = EnableOperations.Delete | EnableOperations.Add;
            uc.FDocData = doc_data;
            uc.visualDoc = (VisualDocument)doc_data.GetDocumentInstance();
            // Binds the editor's Text to PNUM1 with formatting on and writes back only on
            // validation, which is why PostDocumentData and BeforeLoad1C push the value by hand
            // when the editor still has focus.
            Binding PNUM1Binding = new Binding(nameof(TextBoxBase.Text), uc.MAIN, nameof(uc.MAIN.PNUM1), true, DataSourceUpdateMode.OnValidation);
            // Null, DBNull and empty text become null, so a cleared editor stores no number
            // instead of failing conversion to long?.
            PNUM1Binding.Parse += delegate (object? s, ConvertEventArgs e)
            {
                if (e.Value == null || e.Value == DBNull.Value || string.IsNullOrEmpty(e.Value?.ToString()))
                    e.Value = null;
            };
            uc.edPNum.DataBindings.Add(PNUM1Binding);
            // The checkboxes write back as soon as Checked changes, unlike the number editor.
            uc.cbH01.DataBindings.Add(new Binding(nameof(uc.cbH01.Checked), uc.MAIN, nameof(uc.MAIN.H01), true, DataSourceUpdateMode.OnPropertyChanged));
            uc.cbH02.DataBindings.Add(new Binding(nameof(uc.cbH02.Checked), uc.MAIN, nameof(uc.MAIN.H02), true, DataSourceUpdateMode.OnPropertyChanged));
            #region Получение данных по главному

            //Данные из базы данных
            bool newRow = false;
            // An empty table gets one temporary row before binding; it is cleared again right
            // after DataBind, so an empty document still opens with no data rows.
            if (uc.TAB1!.Count == 0)
            {
                uc.TAB1.AddNew();
                newRow = true;
            }

            // The grid columns come from the band laid out in the designer, whose column keys
            // match the Tab1Row property names.
            uc.uGridDocTable.DataSource = uc.TAB1;
            uc.uGridDocTable.DataBind();
            if (newRow)
                uc.TAB1.Clear();

            #endregion
            #region Доп шапки

            // Period helper used by later lookups, INN formatting, delete prompts and date checks;
            // it must exist before the user can act in the grid.
            uc.mnthPersMain = new((EPeriodType)doc_data.FCardData.PERTYPE, doc_data.FCardData.PERDATE);

            #endregion
            #region Настройка грида
            // BeginUpdate and EndUpdate bracket the column changes so the grid redraws once, after
            // all of them.
            uc.uGridDocTable.BeginUpdate();
            // Switches off the designer's ResizeAllColumns so the widths set below, such as OZN's
            // 90, are kept.
            uc.uGridDocTable.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            // Incremented after each column, so the visible order follows the order of the blocks
            // below, from UKR_GROMAD at 0 to OZN at 18.
            int colPos = 0;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.Caption = "Громадянин" + Environment.NewLine + "України";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["UKR_GROMAD"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Header.Caption = "Договір ЦПХ за" + Environment.NewLine + "осн. місц. роб." + Environment.NewLine + "або за сумісн.";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["DOG_CPH"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.Caption = "Категорія";
            // EditButton columns show a button; clicking it, or pressing F3, goes to
            // uGridDocTable_ClickCellButton, which opens the reference book for that column.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            // A single-digit input mask with a blank prompt character, so the category is typed as
            // one digit.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].MaskInput = "9";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].PromptChar = ' ';
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["ZO"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            // The identifier is limited to 10 characters; ActivateOnly below lets the cell be
            // selected but not typed into, so it is filled through the lookup.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].MaxLength = 10;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = colPos++;
            // LN, NM and FTN get the same ActivateOnly setting, so the whole name is changed only
            // through the person lookup.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = colPos++;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = colPos++;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Дата" + Environment.NewLine + "початку";
            // Date columns use a date editor and show values as day.month.year, for example
            // 05.03.2024.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Format = "dd.MM.yyyy";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.Caption = "Дата" + Environment.NewLine + "закінчення";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Format = "dd.MM.yyyy";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["END_DT"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Header.Caption = "Внутрішній" + Environment.NewLine + "сумісник";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VS"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Header.Caption = "Переведено, признач." + Environment.NewLine + "на ін. посаду або роботу, переміщ. до інш. підрозд.";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PIR"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Header.Caption = "Професійна" + Environment.NewLine + "назва роботи";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            // Caps typed text at 350 characters, the same limit CallHbClassProfuser applies when
            // it copies a profession name into this column.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].MaxLength = 350;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PNR"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Header.Caption = "Код" + Environment.NewLine + "класифікатора" + Environment.NewLine + "професій";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PROF"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Header.Caption = "Посада";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["POS"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID"].Header.Caption = "Документ підстава" + Environment.NewLine + "про початок, кінець" + Environment.NewLine + "трудових відносин";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Header.Caption = "Підстава" + Environment.NewLine + "припинення" + Environment.NewLine + "труд. відносин";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].MaxLength = 250;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["PID_ZV"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Header.Caption = "Дата створення" + Environment.NewLine + "нового" + Environment.NewLine + "робочого місця";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Format = "dd.MM.yyyy";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Header.VisiblePosition = 18;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].MaxLength = 250;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NRM_DT"].Header.VisiblePosition = colPos++;

            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Header.Caption = "Військове" + Environment.NewLine + "звання";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].CellButtonAppearance.ImageBackground = Properties.Resources.Dots;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["VZV"].Header.VisiblePosition = colPos++;

            // OZN accepts 0, 1 or empty; an out-of-range value raises CellDataError, which shows
            // the message and clears the cell.
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.Caption = "Ознака (0, 1)";
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Header.VisiblePosition = colPos++;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinWidth = 38;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].Width = 90;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MinValue = 0;
            uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].MaxValue = 1;

            // When the card has flags and none of the bits in mask 576 are set, OZN becomes
            // read-only; with no flags at all it stays editable.
            if (!doc_data.FCardData.IsFLAGSNull() && (doc_data.FCardData.FLAGS & 576) == 0)
                uc.uGridDocTable.DisplayLayout.Bands[0].Columns["OZN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // For period type 0 the header panel with the appendix number and the two checkboxes
            // is hidden; the search covers nested controls.
            if (doc_data.FCardData != null && doc_data.FCardData.PERTYPE == 0)
            {
                var panels = uc.Controls.Find("panel1", true);
                if (panels.Any())
                {
                    var panel1 = panels.FirstOrDefault();
                    if (panel1 != null)
                        panel1.Visible = false;
                }
            }

            // A summary placed under the NUMIDENT column whose display format is the period's
            // name, so the footer shows the period as fixed text.
            SummarySettings gridSummary = uc.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(string.Empty, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, uc.uGridDocTable.DisplayLayout.Bands[0].Columns["NUMIDENT"]);
            gridSummary.DisplayFormat = PeriodInfo.GetPeriodAnsiName(doc_data.FCardData!.PERDATE, (EPeriodType)doc_data.FCardData.PERTYPE, true);

            // Counts rows in the LN column and shows the result as "Рядків: {0}", for example
            // "Рядків: 12" for twelve rows.
            uc.uGridDocTable.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, uc.uGridDocTable.DisplayLayout.Bands[0].Columns["LN"], Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";
            uc.uGridDocTable.EndUpdate();
            #endregion
            
            return uc;
        }
        #endregion

        #region DocEFormOperationEx
        /// <summary>
        /// Only setting true changes the editors: each column becomes ActivateOnly and the header
        /// controls are locked; both values are passed on to _CtrlGrid.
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
                    //Блокировка

                    foreach (UltraGridColumn col in uGridDocTable.DisplayLayout.Bands[0].Columns)
                    {
                        // ActivateOnly keeps cells selectable, so copying and searching still
                        // work, and a black disabled colour keeps locked text readable.
                        col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                        col.CellAppearance.ForeColorDisabled = Color.Black;
                    }
                    edPNum.ReadOnly = readOnly;
                    cbH01.Enabled = !readOnly;
                    cbH01.Appearance.ForeColorDisabled = Color.Black;
                    cbH02.Enabled = !readOnly;
                    cbH02.Appearance.ForeColorDisabled = Color.Black;
                }
                _CtrlGrid?.SetReadOnly(readOnly);
            }
        }

        /// <summary>
        /// Maps to the document script's isScriptAllow switch.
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
        /// Starts the document script again after system fields are refreshed, but only while the
        /// form can be edited.
        /// </summary>
        public override void AfterRefreshSysFields()
        {
            if (!ReadOnly)
                visualDoc.Script.OpenDocument();
        }

        /// <summary>
        /// Reloads the header row and the table from the document, then repaints the control at
        /// once.
        /// </summary>
        public override void RefreshDocument()
        {
            MAIN!.ReloadRow();
            TAB1!.Reload();

            Invalidate(false);
            Update();
        }

        /// <summary>
        /// The delegate is cast to ReportOperationEnabledEventHandler; a delegate of any other type
        /// becomes null and adds nothing.
        /// </summary>
        public override void SetCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler += operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        public override void RemoveCallBackChanged(Delegate operation_enabled_delegate)
        {
            selectionChangedEventHandler -= operation_enabled_delegate as ReportOperationEnabledEventHandler;
        }

        /// <summary>
        /// Reports the active cell to the host each time editing starts, so the host can enable or
        /// disable its operations.
        /// </summary>
        private void uGridDocTable_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridColumn col = uGridDocTable.ActiveCell.Column;
            // These are the reference-book columns handled by the lookups in
            // uGridDocTable_ClickCellButton; editing any other column reports the document as not
            // editable through a dictionary.
            bool docEditable = col.Key == "NUMIDENT" || 
                               col.Key == "LN" || 
                               col.Key == "NM" ||
                               col.Key == "FTN" ||
                               col.Key.Equals("ZO") ||
                               col.Key.Equals("PID_ZV");
            // The third flag only tells whether TAB1 has any rows, not whether one is selected.
            bool rowSelected = TAB1!.Count > 0;
            DocOperationEnabledEventArgs opArgs = new(docEditable, true, rowSelected);
            // The position sent is the grid row index of the active cell, in table "TAB1", with
            // the column key as the field name.
            CellInfo info = new CellInfo()
            {
                FieldName = col.Key,
                TableName = "TAB1",
                Line = uGridDocTable.ActiveCell.Row.Index
            };
            selectionChangedEventHandler!.Invoke(info, opArgs);
        }

        /// <summary>
        /// Host calls this before reading or saving data, so edits still held by the editors reach
        /// the document.
        /// </summary>
        public override void PostDocumentData()
        {
            if (!ReadOnly)
            {
                // LockChange is raised around the write and restored in finally, so change
                // handling on MAIN is held back while the pending editor value is stored.
                MAIN!.LockChange++;
                try
                {
                    // Needed because the PNUM1 binding writes only on validation, which has not
                    // happened while the editor keeps focus.
                    if (edPNum.Focused)
                        edPNum.DataBindings[0].WriteValue();
                }
                finally
                {
                    MAIN!.LockChange--;
                }
            }
            // Leaving edit mode first moves the cell text into the row; CommitRow then ends the
            // pending row edit on TAB1.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Copies the first row of the first table into the document: each column is matched to a
        /// document property by name, ignoring case, and columns with no match are skipped.
        /// </summary>
        public override void RefreshSysFields(DataSet ds)
        {
            DataRow row = ds.Tables[0].Rows[0];
            foreach (DataColumn coll in ds.Tables[0].Columns)
            {
                PropertyInfo? prop = visualDoc.Properties.FirstOrDefault(p => string.Compare(p.Name, coll.ColumnName, true) == 0);
                if (prop != null)
                    visualDoc.SetValue(prop, row[coll.ColumnName]);
            }
        }

        public override void OpenCellDictionary()
        {
            return;
        }

        /// <summary>
        /// Обработчик кнопки "Add" - добавить запись в отчет
        /// </summary>
        public override void AddTableRow()
        {
            // Passing null opens the multi-select person list and adds one row per chosen person.
            CallPhysPersons(null);
        }

        /// <summary>
        /// Returns true when at least one person record was applied; with editRow set it refills
        /// that row from the record found by its current NUMIDENT, otherwise it appends rows.
        /// </summary>
        private bool CallPhysPersons(Tab1Row? editRow)
        {
            List<Dictionary<string, object>>? records;
            if (editRow != null)
            {
                // A record with no fields means nothing was found or chosen, and the row is left
                // unchanged.
                Dictionary<string, object> record = FormZvitSpr.GetRecord(RefBookType.PHYS_PERSON, editRow.NUMIDENT ?? string.Empty);
                if (record.Count < 1)
                    return false;
                records = new() { record };
            }
            else
                records = FormZvitSpr.GetRecords((int)RefBookType.PHYS_PERSON, new List<string>());

            // When the person list returns null or no records, nothing changes and false is
            // returned.
            if (records != null && records.Any())
            {
                // The single row is kept aside because it may be the empty placeholder left by
                // DeleteTableRow.
                Tab1Row? row = TAB1!.Count == 1 ? (Tab1Row)TAB1[0] : null;
                int newRowIndex = TAB1.Count;
                // When appending, a lone empty row is removed first so new people replace it; for
                // example with Count 1, newRowIndex drops from 1 to 0 and the first added person
                // gets focus.
                if (editRow == null && row != null && row.IsEmpty)
                {
                    TAB1.Remove(row);
                    newRowIndex--;
                }
                try
                {
                    // Period bounds used to keep only hire and dismissal dates that fall inside
                    // the reported period.
                    DateTime begDate = PeriodInfo.GetPerBeg((EPeriodType)FDocData.FCardData.PERTYPE, FDocData.FCardData.PERDATE);
                    DateTime endDate = PeriodInfo.GetPerEnd((EPeriodType)FDocData.FCardData.PERTYPE, FDocData.FCardData.PERDATE);
                    foreach (Dictionary<string, object> rec in records)
                    {
                        // Empty records in the result are skipped without adding a row.
                        if (rec.Count == 0)
                            continue;

                        // When editing, the same row is refilled for every record; otherwise each
                        // record adds a new row at the end.
                        row = editRow ?? (Tab1Row)TAB1.AddNew();
                        // New and refilled rows start with the DOG_CPH, PIR and VS checkboxes
                        // cleared, so they show 0 rather than an empty value.
                        row.DOG_CPH = 0;
                        row.PIR = 0;
                        row.VS = 0;
                        // The identifier and the names are stored in upper case; DBNull names
                        // become empty strings.
                        row.NUMIDENT = mnthPersMain.FormatINN(rec["NUM"].ToString(), true).ToUpper();
                        row.LN = rec["LASTNAME"] == DBNull.Value ? string.Empty : rec["LASTNAME"].ToString().ToUpper();
                        row.NM = rec["FIRSTNAME"] == DBNull.Value ? string.Empty : rec["FIRSTNAME"].ToString().ToUpper();
                        row.FTN = rec["MIDDLENAME"] == DBNull.Value ? string.Empty : rec["MIDDLENAME"].ToString().ToUpper();
                        // Written by column name through the underlying row with the raw record
                        // value, instead of through the typed long? property.
                        row.Row.SetValue("UKR_GROMAD", rec["UKR_GROMAD"]);

                        // A missing or unparsable date leaves DateTime.MinValue, which fails the
                        // first test, so START_DT becomes null.
                        DateTime.TryParse(rec["DATEADD"].ToString(), out DateTime dateAdd);
                        // For a March period, a DATEADD of 15.03 is kept, while 28.02 or 02.04
                        // gives null.
                        if (dateAdd > DateTime.MinValue && dateAdd >= begDate && dateAdd <= endDate)
                            row.START_DT = dateAdd;
                        else
                            row.START_DT = null;

                        // The dismissal date follows the same rule: kept inside the period, null
                        // outside it or when missing.
                        DateTime.TryParse(rec["DATEEND"].ToString(), out DateTime dateEnd);
                        if (dateEnd > DateTime.MinValue && dateEnd >= begDate && dateEnd <= endDate)
                            row.END_DT = dateEnd;
                        else
                            row.END_DT = null;
                    }
                }
                finally
                {
                    // After appending, the NUMIDENT cell of the first added row becomes active,
                    // even if filling a row failed.
                    if (editRow == null)
                        uGridDocTable.ActiveCell = uGridDocTable.Rows[newRowIndex].Cells["NUMIDENT"];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the category reference book, starting at the row's current ZO, and stores the
        /// chosen NUM; a NUM that is not a number clears ZO.
        /// </summary>
        private bool CallHbTeldanex02(Tab1Row editRow)
        {
            DateTime perDate = FDocData.FCardData.PERDATE;
            Dictionary<string, object> rec = FormZvitSpr.GetRecord((int)RefBookType.HB_FUND_TYPES_ZO, editRow.ZO?.ToString() ?? string.Empty, perDate, perDate, null);
            // Only a result with more than one field counts as a choice; otherwise the row is
            // unchanged and false is returned.
            if (rec.Count > 1)
            {
                if (long.TryParse(rec["NUM"].ToString(), out long zo))
                    editRow.ZO = zo;
                else
                    editRow.ZO = null;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens the dismissal-reasons book at the row's current PID_ZV, searched in column
        /// "REASONS" for the period date, and copies the chosen REASONS text.
        /// </summary>
        private bool CallHbReasonsDismissal(Tab1Row editRow)
        {
            DateTime perDate = FDocData.FCardData.PERDATE;
            Dictionary<string, object> rec = FormZvitSpr.GetRecord((int)RefBookType.HB_REASONS_DISMISSAL, "REASONS", editRow.PID_ZV ?? string.Empty, perDate, perDate, null);
            if (rec.Count > 1)
            {
                editRow.PID_ZV = rec["REASONS"] == DBNull.Value ? string.Empty : rec["REASONS"].ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens reference book 2095 for the period date and fills both PNR, the profession name,
        /// and PROF, its code, from one choice.
        /// </summary>
        private bool CallHbClassProfuser(Tab1Row editRow)
        {
            var rec = FormZvitSpr.GetRecord(2095, FDocData.FCardData.PERDATE, FDocData.FCardData.PERDATE)!;
            if (rec.Count > 1)
            {
                string name = rec["NAME"] == DBNull.Value ? string.Empty : rec["NAME"].ToString();
                // Cut to 350 characters to match the MaxLength set on PNR in CreateEForm; a
                // 400-character name keeps its first 350.
                if (name.Length > 350)
                    name = name.Substring(0, 350);
                editRow.PNR = name;
                editRow.PROF = rec["CODEKP"] == DBNull.Value ? string.Empty : rec["CODEKP"].ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens reference book 2091 without a period and copies the chosen NAME into POS.
        /// </summary>
        private bool CallHbPosTesv(Tab1Row editRow)
        {
            var rec = FormZvitSpr.GetRecord(2091);
            if (rec.Count > 1)
            {
                editRow.POS = rec["NAME"] == DBNull.Value ? string.Empty : rec["NAME"].ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Opens the military-rank book for the period date and copies the chosen NAME into VZV.
        /// </summary>
        private bool CallHbMilitary(Tab1Row editRow)
        {
            DateTime perDate = FDocData.FCardData.PERDATE;
            Dictionary<string, object> rec = FormZvitSpr.GetRecord((int)RefBookType.HB_MILITARY_RANK, perDate, perDate, null);
            if (rec.Count > 1)
            {
                editRow.VZV = rec["NAME"] == DBNull.Value ? string.Empty : rec["NAME"].ToString();
                return true;
            }
            else
                return false;
        }

        #endregion
        #region First Level Func
        public override void EditTableRow()
        {
            return;
        }

        public override void DeleteTableRow()
        {
            DeleteTableRow(true);
        }

        /// <summary>
        /// Removes the active row, the rows of selected cells and the selected rows, each once;
        /// when askDel is true the user must confirm first.
        /// </summary>
        public void DeleteTableRow(bool askDel)
        {
            // Leaving edit mode first commits any value being typed before rows are collected.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
            int activeRow = 0;
            bool wasDel = false;
            List<Tab1Row> del_rows = new();

            // Cell and row selections are read before any row is removed.
            SelectedCellsCollection cells = uGridDocTable.Selected.Cells;
            SelectedRowsCollection rows = uGridDocTable.Selected.Rows;

            if (uGridDocTable.ActiveRow != null)
            {
                // When the active row is not a data row, such as a summary or filter row, nothing
                // is deleted.
                if (!uGridDocTable.ActiveRow.IsDataRow)
                    return;
                del_rows.Add((Tab1Row)uGridDocTable.ActiveRow.ListObject);
                activeRow = uGridDocTable.ActiveRow.Index;
            }
            // Rows already collected are skipped, so a row that is both active and selected is
            // removed once.
            foreach (UltraGridCell cell in cells)
            {
                Tab1Row tmpRow = (Tab1Row)cell.Row.ListObject;                
                if (!del_rows.Contains(tmpRow))
                    del_rows.Add(tmpRow);
            }
            foreach (UltraGridRow row in rows)
            {
                Tab1Row tmpRow = (Tab1Row)row.ListObject;
                if (!del_rows.Contains(tmpRow))
                    del_rows.Add(tmpRow);
            }
            if (del_rows.Count > 0)
            {
                // A declined confirmation returns before any row changes.
                if (askDel)
                    if (!mnthPersMain.AskForDelete())
                        return;

                foreach (Tab1Row row in del_rows)
                {
                    // The last remaining row is emptied instead of removed and the method returns;
                    // for example deleting all of three rows removes two and blanks the third.
                    if (uGridDocTable.Rows.Count == 1)
                    {
                        foreach (PropertyInfo pr in row.Row.Properties)
                        {
                            // RECNO, CARDCODE and CODE are kept so the blanked row still belongs
                            // to the document; every other field is set to null.
                            if (pr.Name != "RECNO" && pr.Name != "CARDCODE" && pr.Name != "CODE")
                            {
                                currentCollName = pr.Name;
                                row.Row.SetValue(pr, null);
                            }
                        }
                        ReCalcTable();
                        uGridDocTable.Refresh();
                        return;
                    }
                    // Removed from TAB1; the grid updates through its binding, which is why
                    // Rows.Count above falls after each removal.
                    TAB1!.Remove(row);
                    wasDel = true;
                }
                if (wasDel)
                    ReCalcTable();
                uGridDocTable.Selected.Rows.Clear();
                // The old active index is clamped to the new last row; index 5 with three rows
                // left becomes 2.
                if (activeRow > uGridDocTable.Rows.Count - 1)
                {
                    activeRow = uGridDocTable.Rows.Count - 1;
                    if (activeRow < 0) activeRow = 0;
                }
                // Selects and activates the row at that index and scrolls it into view, so the
                // cursor stays near the deleted rows.
                uGridDocTable.Selected.Rows.Add(uGridDocTable.Rows[activeRow]);
                uGridDocTable.ActiveRow = uGridDocTable.Selected.Rows[0];
                uGridDocTable.ActiveRowScrollRegion.ScrollRowIntoView(uGridDocTable.ActiveRow);
                uGridDocTable.Refresh();
            }
        }

        private void ReCalcTable()
        {

        }

        public override void CalcDocument()
        {
            return;
        }

        public override void SetFocus()
        {
            uGridDocTable.Focus();
        }

        /// <summary>
        /// Adds an error for each row whose last, first or middle name fails CheckFIO; the error
        /// line is the 1-based row number.
        /// </summary>
        public override void CheckDocument()
        {
            // Rows are walked from last to first with each error inserted at index 0, so the list
            // ends in ascending row order; within one row FTN comes before NM and NM before LN.
            for (int i = TAB1!.Count - 1; i >= 0; i--)
            {
                Tab1Row review = TAB1[i] as Tab1Row;
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(review.LN)))
                    visualDoc.ErrorInfoList.Insert(0, new("LN", string.Format(Properties.MonthPers.NoCyrillicFIO, review.NUMIDENT, review.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["LN"].Header.Caption), i + 1));
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(review.NM)))
                    visualDoc.ErrorInfoList.Insert(0, new("NM", string.Format(Properties.MonthPers.NoCyrillicFIO, review.NUMIDENT, review.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["NM"].Header.Caption), i + 1));
                if (!string.IsNullOrEmpty(ZMonthPersValidate.CheckFIO(review.FTN)))
                    visualDoc.ErrorInfoList.Insert(0, new("FTN", string.Format(Properties.MonthPers.NoCyrillicFIO, review.NUMIDENT, review.LN, uGridDocTable.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption), i + 1));
            }
        }

        /// <summary>
        /// Moves the grid to the row and column of a chosen error; line is the 1-based number
        /// written by CheckDocument.
        /// </summary>
        public override void ErrorListSelectedIndexChanged(string field_name, int? line)
        {
            UltraGridRow? row = null;
            // Filtering is turned off first so the target row can be found and shown.
            FilterOff();

            // A null line, zero, or a number beyond the grid's row count does nothing.
            if (line > 0 && line <= uGridDocTable.Rows.Count)
            {
                int rowNum = line.Value - 1;
                foreach (UltraGridRow r in uGridDocTable.Rows)
                {
                    Tab1Row? tab = r.ListObject as Tab1Row;
                    if (tab != null && tab.RowIndex == rowNum)
                    {
                        row = r;
                        row.Activate();
                        break;
                    }
                }

                if (row == null) return;
                // An unknown field name gives -1 and only the row is activated; hidden columns are
                // not activated either.
                int idx = uGridDocTable.DisplayLayout.Bands[0].Columns.IndexOf(field_name);
                if (idx >= 0)
                {
                    UltraGridColumn col = uGridDocTable.DisplayLayout.Bands[0].Columns[idx];

                    if (!col.Hidden)
                        row.Cells[col].Activate();
                }
            }
        }
        #endregion
        #region Add/Edit/Del Table row
        private void uGridDocTable_Error(object sender, ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
                e.ErrorText = "Неправильний формат даних";
        }


        #endregion
        /// <summary>
        /// Showing the form turns its find menu items on and hiding it turns them off.
        /// </summary>
        public override bool FormVisible
        {
            get
            {
                return Visible;
            }
            set
            {
                Visible = value;
                if (Visible)
                    ActivateEFormMenu();
                else
                    DeactivateEFormMenu();
            }
        }

        public override void SortTableRows()
        {
            return;
        }

        /// <summary>
        /// Saves the grid view, stores a CRC32 checksum of the document in FCtrlSum and then saves
        /// the document data; it always reports success.
        /// </summary>
        public override bool SaveDoc()
        {
            _CtrlGrid!.SaveView(false, false,  true);

            FDocData.FCtrlSum = (decimal)CRC32VD.ComputeDocumentCheckSum(visualDoc);
            ObjHelper.GetReps.Save(FDocData, false);
            return true;
        }

        private IContribution iContribution
        {
            get
            {
                if (contrib == null)
                    contrib = MELVILIA.Config.MELVILIAEnvironment.GetObject<IContribution>();
                return contrib;
            }
        }

        /// <summary>
        /// Sets the shared main-window tools for this form: row and record tools on, export and
        /// recalculation off, text edit tools hidden, and save and copy-record tools only when the
        /// form is editable.
        /// </summary>
        public override void UpdateMenu()
        {
            var tool = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tool != null)
                tool.SharedProps.Enabled = true;
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
                tool.SharedProps.Enabled = true;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
                tool.SharedProps.Enabled = true;
            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            // Auto calculation is shown as checked and locked, so the user cannot switch it here.
            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null)
            {
                (tool as Infragistics.Win.UltraWinToolbars.StateButtonTool)!.Checked = true;
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null)
                tool.SharedProps.Visible = true;
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = !ReadOnly;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("save");
            if (tool != null)
                tool.SharedProps.Enabled = !ReadOnly;
            tool = Client.Globals.MainWindow.GetMenuItemByName("autoFillFromPersons");
            if (tool != null)
            {
                tool.SharedProps.Visible = !ReadOnly;
                tool.SharedProps.Enabled = !ReadOnly;
            }
            // Brings the filter tool state in line with the grid's current filter.
            _CtrlGrid!.ActualizeFilterState();
        }

        /// <summary>
        /// Runs for a cell button click and for F3; it picks a lookup by the dictionary id tied to
        /// the active column and commits the row afterwards.
        /// </summary>
        private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
        {
            // F3 with no active cell, or a stale click, does nothing.
            if (uGridDocTable.ActiveCell == null)
                return;

            UltraGridCell cell = uGridDocTable.ActiveCell;
            Tab1Row row = (Tab1Row)cell.Row.ListObject;
            // EsvDocDict works out which reference book belongs to this column of this row.
            EsvDocDict docDict = new(visualDoc, cell.Column.Key, row.Row);
            // Edit mode is left before the lookup so a half-typed value is committed and is not
            // written back over the looked-up one.
            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);

            // Books with their own handler fill specific fields; any other book goes through the
            // generic ShowDict, and the row is reloaded only when it reports a choice.
            if (docDict.GetDictId() == (int)RefBookType.PHYS_PERSON)
                CallPhysPersons(row);
            else if (docDict.GetDictId() == (int)RefBookType.HB_FUND_TYPES_ZO)
                CallHbTeldanex02(row);
            else if (docDict.GetDictId() == (int)RefBookType.HB_REASONS_DISMISSAL)
                CallHbReasonsDismissal(row);
            else if (docDict.GetDictId() == (int)RefBookType.FLC_PROFESSIONS)
                CallHbClassProfuser(row);
            else if (docDict.GetDictId() == (int)RefBookType.STAFF_POSITIONS)
                CallHbPosTesv(row);
            else if (docDict.GetDictId() == (int)RefBookType.HB_MILITARY_RANK)
                CallHbMilitary(row);
            else if (docDict.ShowDict())
                row.ReloadRow();

            // Ends the row edit so the values written by the lookup are stored in TAB1.
            uGridDocTable.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Replaces the grid's own data-error message: date columns and OZN get a message and are
        /// cleared, other columns stay in edit mode until the value is valid.
        /// </summary>
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // When the grid forces an exit, only its own error message is suppressed and the bad
            // value is not handled here.
            if (!e.ForceExit)
            {
                // Staying in edit mode keeps the user on the cell; RaiseErrorEvent false stops the
                // grid's default message.
                e.StayInEditMode = true;
                e.RaiseErrorEvent = false;

                // For the date and OZN columns the bad value is cleared and edit mode is left, so
                // the user can move on with an empty cell.
                switch (uGridDocTable.ActiveCell.Column.Key)
                {
                    case "START_DT":
                    case "END_DT":
                        {
                            MsgBox.Show("Неправильний формат дати", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = null;
                            currentCollName = uGridDocTable.ActiveCell.Column.Key; 
                            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                            break;
                        }
                    case "OZN":
                        {                            
                            MsgBox.Show("Значення поля \"Ознака\" повинно бути 0, 1 або пусто", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = null;
                            currentCollName = uGridDocTable.ActiveCell.Column.Key;
                            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                            break;
                        }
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
        /// Stores the cell's text on activation; a null value is stored as empty text.
        /// </summary>
        private void uGridDocTable_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            strCellVal = e.Cell.Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Validates a cell as it is left, but only when its text differs from the one stored on
        /// activation.
        /// </summary>
        private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Filter, summary and other non-data rows are not checked.
            if (!uGridDocTable.ActiveCell.Row.IsDataRow)
                return;

            // Unchanged cells are skipped, so moving through the grid does not show the same
            // messages again.
            if (strCellVal.Equals(uGridDocTable.ActiveCell.Value?.ToString() ?? string.Empty))
                return;

            // The identifier, last name and first name are required; an empty one shows a message
            // and the cell is left without further checks.
            if (uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("LN") ||
                uGridDocTable.ActiveCell.Column.Key.Equals("NM"))
            {
                if (string.IsNullOrEmpty(uGridDocTable.ActiveCell.Text.Trim()))
                {
                    MsgBox.Show(string.Format(Properties.MonthPers.RequiredField, uGridDocTable.ActiveCell.Column.Header.Caption), MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                    return;
                }
            }

            string s;

            switch (uGridDocTable.ActiveCell.Column.Key)
            {
                case "START_DT":
                    {
                        if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.Cells["END_DT"].Value != null)
                        {
                            int cmpDate = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["END_DT"].Value.ToString(), out cmpDate);
                            if (cmpDate > 0)
                            {
                                int beg = 0;
                                int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Text, out beg);
                                if (mnthPersMain!.EndGreatedThanStart(beg, cmpDate))
                                {
                                    MsgBox.Show("Значення поля \"Дата початку\" повинно бути менше значення поля \"Дата припинення\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    uGridDocTable.ActiveCell.Value = null;
                                    currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                    uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                                    break;
                                }
                            }
                        }

                        break;
                    }
                case "END_DT":
                    {
                        if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.Cells["START_DT"].Value != null)
                        {
                            int cmpDate = 0;
                            int.TryParse(uGridDocTable.ActiveRow.Cells["START_DT"].Value.ToString(), out cmpDate);
                            if (cmpDate > 0)
                            {
                                int end = 0;
                                int.TryParse(uGridDocTable.ActiveRow.Cells["END_DT"].Text, out end);
                                if (mnthPersMain!.EndGreatedThanStart(cmpDate, end))
                                {
                                    MsgBox.Show("Значення поля \"Дата початку\" повинно бути менше значення поля \"Дата припинення\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    uGridDocTable.ActiveCell.Value = null;
                                    currentCollName = uGridDocTable.ActiveCell.Column.Key;
                                    uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                                    break;
                                }
                            }
                        }

                        break;
                    }
                // An invalid identifier shows the message from CheckIPN but the value is kept.
                case "NUMIDENT":
                    {
                        ZMonthPersValidate.CheckIPN(uGridDocTable.ActiveCell.Value?.ToString(), out s);
                        if (!string.IsNullOrEmpty(s))
                            MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case "LN":
                case "NM":
                case "FTN":
                    {
                        s = ZMonthPersValidate.CheckFIO(uGridDocTable.ActiveCell.Value?.ToString());
                        if (!string.IsNullOrEmpty(s))
                            MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                // A category that fails the check for the period date shows the message, is
                // cleared and edit mode is left.
                case "ZO":
                    {
                        if (!ZMonthPersValidate.Check5DZOSC(uGridDocTable.ActiveCell.Value?.ToString(), FDocData.FCardData.PERDATE, out s))
                        {
                            MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            uGridDocTable.ActiveCell.Value = null;
                            currentCollName = uGridDocTable.ActiveCell.Column.Key;
                            uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        break;
                    }
            }
        }

        private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Restores the saved grid view when the control loads, then syncs the filter state.
        /// </summary>
        private void UCSPGrid_Load(object sender, EventArgs e)
        {
            _CtrlGrid!.LoadView(true, false);
            _CtrlGrid.ActualizeFilterState();
        }

        private void uGridDocTable_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            
        }

        /// <summary>
        /// After a date changes, a start later than the end clears the cell just edited; a start of
        /// 20.05 with an end of 10.05 clears the start if that was edited.
        /// </summary>
        private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = e.Cell.Column.Key;
            var tab1Row = e.Cell.Row.ListObject as Tab1Row;
            // Only data rows bound to a Tab1Row are handled.
            if (e.Cell.Row.IsDataRow && tab1Row != null)
            {
                if (key == "START_DT" || key == "END_DT")
                {
                    // The check runs only when both dates are set, so a single date is always
                    // accepted.
                    if (tab1Row.START_DT != null && tab1Row.END_DT != null && tab1Row.START_DT > tab1Row.END_DT)
                    {
                        MsgBox.Show("Дата початку повинна бути меншою за дату закінчення", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cell.Value = null;
                    }
                }
                currentCollName = e.Cell.Column.Key;                
            }
        }

        public override int SetPageCount
        {
            set 
            {
                return;
            }
        }

        /// <summary>
        /// Drops every host callback, clears the data fields and saves the grid view; MAIN and TAB1
        /// become null through the visualDoc setter.
        /// </summary>
        public override void ReleaseAllEvent()
        {
            Delegate.RemoveAll(selectionChangedEventHandler!, selectionChangedEventHandler!);
            selectionChangedEventHandler = null;
            visualDoc = null!;
            FDocData = null!;
            _CtrlGrid!.SaveView();
        }

        public override void FilterOn()
        {
            _CtrlGrid!.FilterOn();
        }

        public override void FilterOff()
        {
            _CtrlGrid!.FilterOff();
        }

        public override void Find()
        {
            _CtrlGrid!.Search();
        }

        public void Find_Next()
        {
            _CtrlGrid!.SearchNext();
        }

        /// <summary>
        /// Clears the editable document values, reloads the system fields for the card and
        /// refreshes the view.
        /// </summary>
        public override void ClearDocument()
        {
            visualDoc.ClearEditable();
            DataSet form = ObjHelper.GetReps.GetSysFields(FDocData!.FCardCode);
            RefreshSysFields(form);
            RefreshDocument();
        }

        /// <summary>
        /// Handles only the find and find_next tools and returns true for them; false lets the host
        /// handle any other tool.
        /// </summary>
        public override bool DefaultMenuProc(Infragistics.Win.UltraWinToolbars.ToolBase tool)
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
        /// Hides the find tools while the form is not visible; ActivateEFormMenu shows and enables
        /// them again.
        /// </summary>
        public override void DeactivateEFormMenu()
        {
            var tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
                tool.SharedProps.Visible = false;
        }

        public override void ActivateEFormMenu()
        {
            var tool = Client.Globals.MainWindow.GetMenuItemByName("find");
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
        /// Sets the same recalculation, auto-calc and register tool state as UpdateMenu for a
        /// smaller set of tools.
        /// </summary>
        public override void RefreshEFormMenu()
        {
            var tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if (tool != null)
            {
                (tool as Infragistics.Win.UltraWinToolbars.StateButtonTool)!.Checked = true;
                tool.SharedProps.Enabled = false;
            }
            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            _CtrlGrid!.ActualizeFilterState();
        }

        public override bool DocFlagsChanged(ref DocFlags docFlags)
        {
            return false;
        }

        public override DialogResult? CloseQuery()
        {
            return null;
        }

        /// <summary>
        /// Inserts a copy of each selected row, or of the active row when none are selected,
        /// directly below its source, then moves the cursor to the row after the active one.
        /// </summary>
        public override void CopyTableRows()
        {
            if (uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
            {
                // One past the active row, which after the copy is the first copy when only the
                // active row is copied.
                int activeRow = uGridDocTable.ActiveRow.Index + 1;
                try
                {
                    // With no selection the active row is added to the grid's selection so the
                    // loop copies it.
                    var selRows = uGridDocTable.Selected.Rows;
                    if (selRows.Count == 0)
                        selRows.Add(uGridDocTable.ActiveRow);

                    foreach (UltraGridRow ugRow in selRows)
                    {
                        Tab1Row review = ugRow.ListObject as Tab1Row;
                        // The copy is inserted at the source's table index plus one, so each copy
                        // follows its own source.
                        Tab1Row newRow = TAB1!.AddNew(TAB1.IndexOf(review) + 1) as Tab1Row;
                        // All fields are copied except RECNO, CODE, CARDCODE and ROWNUM, which
                        // stay those of the new row.
                        foreach (PropertyInfo prop in review.Row.Properties)
                            if (prop.Name != "RECNO" && prop.Name != "CODE" && prop.Name != "CARDCODE" && prop.Name != "ROWNUM")
                                newRow.Row.SetValue(prop, review.Row.GetValue(prop.Name));
                    }
                    ReCalcTable();
                }
                finally
                {
                    // Rebinding in finally refreshes the grid even when a copy fails.
                    uGridDocTable.DataBind();
                }

                // With one sort column, clearing and adding it again sorts the new rows into place
                // with the same direction.
                if (uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Count == 1)
                {
                    UltraGridColumn ugCol = uGridDocTable.DisplayLayout.Bands[0].SortedColumns[0];
                    string colKey = ugCol.Key;
                    SortIndicator si = ugCol.SortIndicator;
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                    uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Add(colKey, si == SortIndicator.Descending);
                }

                uGridDocTable.ActiveCell = uGridDocTable.Rows[activeRow].Cells["NUMIDENT"];                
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
        /// Ctrl+A selects every grid row; F3 acts as a click on the active cell's button.
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                uGridDocTable.Selected.Rows.AddRange((UltraGridRow[])uGridDocTable.Rows.All);
            if (e.KeyCode == Keys.F3)
            {
                if (uGridDocTable.ActiveCell != null)
                {
                    uGridDocTable_ClickCellButton(uGridDocTable, new CellEventArgs(uGridDocTable.ActiveCell));
                }
            }
        }

        /// <summary>
        /// In read-only mode editing is cancelled, except in filter row cells so quick filtering
        /// still works.
        /// </summary>
        private void UGridDocTable_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                //Разрешить быстрый отбор
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                {
                    return;
                }
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Same rule as BeforeEnterEditMode for value changes: rejected when read-only, except in
        /// filter row cells.
        /// </summary>
        private void UGridDocTable_BeforeCellUpdate(object sender, CancelEventArgs e)
        {
            if (readOnly)
            {
                //Разрешить быстрый отбор
                if (uGridDocTable.ActiveCell != null && uGridDocTable.ActiveCell.IsFilterRowCell)
                {
                    return;
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs the group-replace dialog and writes its OZN value into all rows or only the
        /// selected ones; a cancelled dialog or an empty row set changes nothing.
        /// </summary>
        public override void ChangeDataDoc()
        {
            bool allRows;
            int? value;
            bool useV;

            // The card flags go to the dialog, with 0 when they are absent.
            if (!FormEsv1DfGrpReplace.Run(this, FDocData!.FCardData.IsFLAGSNull() ? 0 : (DocFlags)FDocData.FCardData.FLAGS, out allRows, out value, out useV))
                return;

            // The dialog's allRows choice picks between every grid row and the rows the controller
            // reports as selected.
            IEnumerable<object> enm = allRows ? (IEnumerable<object>)uGridDocTable.Rows : (object[])GridController.GetSelectedRows(uGridDocTable, false);

            if (enm == null || !enm.Any())
                return;

            // Change events on TAB1 are held back during the bulk edit and restored in finally.
            TAB1!.LockChangeEvents++;
            try
            {
                foreach (UltraGridRow ugRow in enm)
                {
                    Tab1Row? r = ugRow?.ListObject as Tab1Row;
                    if (r != null)
                    {
                        // OZN is written only when the dialog says to use the value; a null value
                        // clears it, so one pass can also empty the column.
                        if (useV)
                        {
                            r.OZN = value == null ? null : (long)value;
                        }
                    }
                }
            }
            finally
            {
                TAB1!.LockChangeEvents--;
            }
            // Rebinds the grid so it shows the values written while events were held back.
            uGridDocTable.DataBind();
        }

        public override UserControl GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// Copies the grid's sort into TAB1, each sorted column in order with its direction; with
        /// no sorted columns the table's own sort is removed.
        /// </summary>
        public override void SaveSortTable()
        {
            if (uGridDocTable.DisplayLayout.Bands[0].HasSortedColumns)
            {
                List<Tuple<string, SortType>> sortFlds = [];
                foreach (UltraGridColumn ugCol in uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                    sortFlds.Add(new(ugCol.Key, ugCol.SortIndicator == SortIndicator.Ascending ? SortType.Ascending : SortType.Descending));
                TAB1!.Sort(sortFlds);
            }
            else
                ((IBindingList)TAB1!.Tab).RemoveSort();
        }

        private void RefreshReportView()
        {
            uGridDocTable.DataBind();
        }

        public override void AutoFillFromPersons()
        {
            AutoFill();
        }

        /// <summary>
        /// Rebuilds TAB1 from the firm's persons hired or dismissed within the document period;
        /// read-only forms are left unchanged.
        /// </summary>
        private void AutoFill()
        {
            if (ReadOnly)
                return;

            // All persons of the current firm are read before the table is cleared.
            var persDS = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPersonSpr>().GetPersons(Client.Globals.CurrentFirm, false);
            DateTime begDate = PeriodInfo.GetPerBeg((EPeriodType)FDocData.FCardData.PERTYPE, FDocData.FCardData.PERDATE);
            DateTime endDate = PeriodInfo.GetPerEnd((EPeriodType)FDocData.FCardData.PERTYPE, FDocData.FCardData.PERDATE);

            // The table is emptied first, so every row from earlier is replaced, including ones
            // entered by hand.
            TAB1!.Clear();
            foreach (PersonDS.PHYSPERSONSRow personRow in persDS)
            {
                // Persons without a name or identifier are skipped.
                if (!personRow.IsNAMENull() && !string.IsNullOrEmpty(personRow.NAME) && !personRow.IsNUMNull() && !string.IsNullOrEmpty(personRow.NUM))
                {
                    // Only persons whose SPD is missing or 0 are taken.
                    if (personRow.IsSPDNull() || personRow.SPD == 0)//Только для не спецом зарегистрированных личностей
                    {
                        bool addIdent = false;
                        // A person is taken when the hire date or the dismissal date falls inside
                        // the period; for a March period, hired 10.03 or dismissed 25.03
                        // qualifies, hired in January and still working does not.
                        if (!personRow.IsDATEADDNull() && personRow.DATEADD >= begDate && personRow.DATEADD <= endDate)
                            addIdent = true;
                        else if (!personRow.IsDATEENDNull() && personRow.DATEEND >= begDate && personRow.DATEEND <= endDate)
                            addIdent = true;

                        if (addIdent)
                        {
                            Tab1Row review = TAB1.AddNew() as Tab1Row;
                            review.NUMIDENT = mnthPersMain!.FormatINN(personRow.NUM, true).ToUpper();
                            review.LN = personRow.IsLASTNAMENull() ? string.Empty : personRow.LASTNAME.ToUpper();
                            review.NM = personRow.IsFIRSTNAMENull() ? string.Empty : personRow.FIRSTNAME.ToUpper();
                            review.FTN = personRow.IsMIDDLENAMENull() ? string.Empty : personRow.MIDDLENAME.ToUpper();
                            // Citizenship is set only when the person has a value, leaving the
                            // cell empty otherwise.
                            if (!personRow.IsUKR_GROMADNull())
                                review.Row.SetValue("UKR_GROMAD", personRow.UKR_GROMAD);
                            if (!personRow.IsDATEADDNull() && personRow.DATEADD >= begDate && personRow.DATEADD <= endDate)
                                review.START_DT = personRow.DATEADD;
                            if (!personRow.IsDATEENDNull() && personRow.DATEEND >= begDate && personRow.DATEEND <= endDate)
                                review.END_DT = personRow.DATEEND;
                            // The three checkbox columns start at 0, the same defaults
                            // CallPhysPersons uses.
                            review.DOG_CPH = 0;
                            review.VS = 0;
                            review.PIR = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the 1C load and pushes a pending appendix number from the focused editor
        /// into MAIN, as PostDocumentData does; it always allows the load.
        /// </summary>
        public override bool BeforeLoad1C()
        {
            if (!ReadOnly)
            {
                MAIN!.LockChange++;
                try
                {
                    if (edPNum.Focused)
                        edPNum.DataBindings[0].WriteValue();
                }
                finally
                {
                    MAIN!.LockChange--;
                }
            }
            return true;
        }

        /// <summary>
        /// The designer limits edPNum to 1 through 3, and any value the mask rejects shows this
        /// message.
        /// </summary>
        private void edPNum_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            MsgBox.Show("Номер додатку повинен бути 1, 2 або 3");
        }
    }
}
