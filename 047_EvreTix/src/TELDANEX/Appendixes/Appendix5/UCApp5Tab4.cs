/*
 * Lists the rows of Appendix 5 table 4 or table 5 under one parent document, where each row is its
 * own child document, and lets the user add, edit and delete those rows through the main window's
 * tools. The constructor loads the data into bsTab4, binds the grid to it and sets up the columns
 * and footer totals. The add handlers create documents with IDParent as their parent, and the edit
 * handler opens the one whose id sits in the hidden CARDCODE column. _ReadOnly and the access list
 * built once in the constructor decide which tools are enabled and what each opened document may
 * do.
 */
using System;
using System.Windows.Forms;
using EvreTix.Doc;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using ZvitInterface;
using System.Data;
using ZvitClientInterface;
using MELVILIA.Config;

namespace EvreTix.TELDANEX.Appendixes.Appendix5
{
    /// <summary>
    /// Chooses the form code: Table4 maps to FormCode_app5_tab_4 and Table5 to FormCode_app5_tab_5,
    /// through the same ternary in RefreshGrid and both add handlers.
    /// </summary>
    public enum TableAppNum : int
    {
        Table4 = 0,
        Table5 = 1
    }
    public partial class UCApp5Tab4 : UserControl, ITabUserControl2
    {

        #region Fileds
        /// <summary>
        /// Resolved from the environment on every access instead of being stored in a field.
        /// </summary>
        private IAppendixTELDANEX Appendix
        {
            get { return MELVILIAEnvironment.GetObject<IAppendixTELDANEX>(); }
        }
        /// <summary>
        /// Passed to GetAppendix5Table as a filter when loading rows; GetFormType reads the form
        /// type from the first grid row instead.
        /// </summary>
        private int form_type;
        private const decimal FormCode_app5_tab_4 = 7234;
        private const decimal FormCode_app5_tab_5 = 7236;
        private TableAppNum tableAppNum;
        private ZvitInterface.SubSystems _SubSystem = ZvitInterface.SubSystems.AccTeldanexApp5;
        /// <summary>
        /// Wraps uGrid; CloseQuery saves its layout, the Load handler restores it, and the filter
        /// and search tools go through it.
        /// </summary>
        private GridController _GrdCtrl;
        private DateTime perDate;
        private EPeriodType perType;
        /// <summary>
        /// Parent document: new rows are created under it, its shortcut is updated before a row
        /// opens, and its send status and signing data decide whether rows may be deleted.
        /// </summary>
        private long IDParent;
        /// <summary>
        /// When true, the add and delete menu items are disabled and every opened row document is
        /// read-only.
        /// </summary>
        bool _ReadOnly;
        //для доступу
        private List<string> AccListDisabledBotton;
        #endregion

        #region ctor
        public UCApp5Tab4(IMainWindow w, bool ReadOnly, TableAppNum tableAppNum, long IDParent, DateTime PerDate, int form_type)
        {
            InitializeComponent();
            perDate = PerDate;
            perType = EPeriodType.Month;
            _GrdCtrl = new GridController(uGrid);

            this.tableAppNum = tableAppNum;
            this.IDParent = IDParent;
            _ReadOnly = ReadOnly;
            this.form_type = form_type;

            // Must run before the binding and the column setup below, because the column keys such
            // as CARDCODE and SUMY_1 come from the schema of the loaded table.
            RefreshGrid();
            uGrid.DataSource = bsTab4;

            // BeginUpdate and EndUpdate batch all layout changes into one repaint.
            uGrid.BeginUpdate();
            // CARDCODE holds the row's document id, which edit and delete use, and FORM_TYPE is
            // read by GetFormType; both are hidden but stay in the bound data.
            uGrid.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["FORM_TYPE"].Hidden = true;
            uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
            uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Width = 100;
            uGrid.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
            uGrid.DisplayLayout.Bands[0].Columns["LN"].Width = 150;
            uGrid.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
            uGrid.DisplayLayout.Bands[0].Columns["NM"].Width = 150;
            uGrid.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
            uGrid.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;

            uGrid.DisplayLayout.Bands[0].Columns["SUMY_1"].Header.Caption = "Самостійно визначена сума, на яку нараховується єдиний внесок";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_1"].Format = "0.00";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_2"].Header.Caption = "Сума, яка враховується для обчислення страхових виплат";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_2"].Format = "0.00";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_3"].Header.Caption = "Сума нарахованого єдиного внеску";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_3"].Format = "0.00";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            uGrid.DisplayLayout.Bands[0].Columns["KD_NPY"].Header.Caption = "Кількість днів тимчасової непрацездатності";
            uGrid.DisplayLayout.Bands[0].Columns["KD_NPY"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            uGrid.DisplayLayout.Bands[0].Columns["KD_VPY"].Header.Caption = "Кількість днів відпустки у зв'язку з вагітністю та пологами";
            uGrid.DisplayLayout.Bands[0].Columns["KD_VPY"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // The first footer item uses the period's name as its display format, so the footer
            // cell under NUMIDENT labels the period.
            uGrid.DisplayLayout.Bands[0].Summaries.Add(String.Empty, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn,
                uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat = PeriodInfo.GetPeriodAnsiName(perDate, perType, true);
            // Row count under LN and two-decimal totals under SUMY_1, SUMY_2 and SUMY_3; they show
            // in the fixed bottom footer set in the designer.
            uGrid.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Count, uGrid.DisplayLayout.Bands[0].Columns["LN"],
                Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";
            uGrid.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, uGrid.DisplayLayout.Bands[0].Columns["SUMY_1"],
                Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
            uGrid.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, uGrid.DisplayLayout.Bands[0].Columns["SUMY_2"],
                Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
            uGrid.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, uGrid.DisplayLayout.Bands[0].Columns["SUMY_3"],
                Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";

            uGrid.EndUpdate();
            // The access list is built only here, so rights are read once, when the control is
            // created.
            FillListAccessDisabledButton();

            w.ApplySubSysSubColor(_SubSystem, this);

        }
        #endregion

        #region ITabUserControl Members
        public void UpdateMenu()
        {
        }

        /// <summary>
        /// Persists the grid layout and always lets the tab close.
        /// </summary>
        public bool CloseQuery()
        {
            _GrdCtrl.SaveView();
            return true;
        }

        /// <summary>
        /// Text depends only on tableAppNum; the setter ignores assigned values.
        /// </summary>
        public string Caption
        {
            get
            {
                if (tableAppNum == TableAppNum.Table4)
                    return "Додаток 5 ПФУ Таблиця 4. Відомості про дохід (прибуток) членів сім'ї фізичної особи.";
                else
                    return "Додаток 5 ПФУ Таблиця 5. Відомості про суми, на які нараховується єдиний внесок, що сплачується фізичними особами.";
            }
            set
            {
            }
        }

        /// <summary>
        /// Hides the generic add button, shows the three add-person menu items and enables them and
        /// del only when not read-only, then reloads rows and disables tools the user has no rights
        /// for.
        /// </summary>
        public void RefreshView()
        {
            ButtonTool tool = Client.Globals.MainWindow.GetButtonToolByName("add");
            if (tool != null)
                tool.SharedProps.Visible = false;

            ToolBase mitem = Client.Globals.MainWindow.GetMenuItemByName("addpers");
            if (mitem != null)
            {
                mitem.SharedProps.Visible = true;
                mitem.SharedProps.Enabled = !_ReadOnly;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("addpernew");
            if (mitem != null)
            {
                mitem.SharedProps.Visible = true;
                mitem.SharedProps.Enabled = !_ReadOnly;
            }
            mitem = Client.Globals.MainWindow.GetMenuItemByName("addperrst");
            if (mitem != null)
            {
                mitem.SharedProps.Visible = true;
                mitem.SharedProps.Enabled = !_ReadOnly;
            }

            mitem = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (mitem != null)
                mitem.SharedProps.Enabled = !_ReadOnly;

            RefreshGrid();
            UpdateAccessButtonTool();
        }


        #endregion

        #region Додавання нового документа
        /// <summary>
        /// Creates one empty row document for the current period and parent, stamps it with the
        /// form type already used in the grid, saves it and opens it in a document view.
        /// </summary>
        private void addpernew_Execute(ToolBase tool)
        {
            // Without edit rights the user sees a message and nothing is created.
            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_EditDoc, showMessageBoxOnFalse: true))
                return;

            DocCrtParam par = new DocCrtParam();
            par.FormCode = tableAppNum == TableAppNum.Table4 ? FormCode_app5_tab_4 : FormCode_app5_tab_5;
            par.PerDate = perDate;
            par.PerType = perType;
            par.IDOrg = Client.Globals.CurrentFirm;
            par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            par.CtrlSum = -1.0;
            par.CrtUserId = Client.Globals.UserID;
            par.IDParent = IDParent;
            // Created before the wait cursor is set, so a failure here leaves the cursor as it
            // was.
            long IDDoc = ObjHelper.GetReps.CreateDocument(par);
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Appendix.UpdateAppendixShortcut(IDParent);

                ZDocumentImplData d = ObjHelper.GetReps.OpenDocument(IDDoc);


                MELVILIA.Document.VisualDocument doc = d.GetDocumentInstance();

                // New rows follow the form type of the first existing row: 1 sets FORM_TYPE and
                // PK, 3 sets FORM_TYPE and SK, 4 sets FORM_TYPE and PP; any other value, such as
                // 0, sets neither field.
                if (GetFormType() == 1)
                {

                    doc.SetValue("FORM_TYPE", 1);

                    doc.SetValue("PK", 1);

                }
                else if (GetFormType() == 3)
                {
                    doc.SetValue("FORM_TYPE", 3);
                    doc.SetValue("SK", 1);

                }
                else if (GetFormType() == 4)
                {
                    doc.SetValue("FORM_TYPE", 4);
                    doc.SetValue("PP", 1);

                }


                // Saved before the view opens, so the values set above are stored even if the view
                // is closed without saving.
                d.SaveDocument(ObjHelper.GetReps);

                if (d.DisabledMenuItemsList == null)
                    d.DisabledMenuItemsList = new List<string>();

                // Commands listed here are disabled in the opened document's view, and EnableOp
                // leaves only deletion among its operations.
                d.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc" });
                d.EnableOp = EnableOperations.OnlyDeleteEnabled;
                d.ReadOnly = _ReadOnly;

                DocEditParams p = new DocEditParams();
                DocManager.OpenDocView(d, p, _SubSystem);
            }
            finally
            {
                // Restores the cursor even when opening or saving throws.
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region Додавання працівників!!!
        /// <summary>
        /// Lets the user pick persons from the "physpersons" reference and creates one row document
        /// per picked record, each filled with that person's tax number and names and opened in its
        /// own view; picking three persons gives three documents and three views, picking none does
        /// nothing.
        /// </summary>
        private void addperrst_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_EditDoc, showMessageBoxOnFalse: true))
                return;
            List<Dictionary<string, object>> records = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (records.Count > 0)
            {

                IReps rep = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

                foreach (Dictionary<string, object> record in records)
                {
                    DocCrtParam par = new DocCrtParam();
                    par.FormCode = tableAppNum == TableAppNum.Table4 ? FormCode_app5_tab_4 : FormCode_app5_tab_5;
                    par.PerDate = perDate;
                    par.PerType = perType;
                    par.IDOrg = Client.Globals.CurrentFirm;
                    par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    par.CtrlSum = -1.0;
                    par.IDParent = IDParent;
                    par.CrtUserId = Client.Globals.UserID;
                    long IDDoc = rep.CreateDocument(par);
                    Appendix.UpdateAppendixShortcut(IDParent);
                    ZDocumentImplData d = rep.OpenDocument(IDDoc);
                    MELVILIA.Document.VisualDocument doc = d.GetDocumentInstance();
                    // The tax number in record["NUM"] goes through FormatINN before it is stored.
                    doc.SetValue("NUMIDENT", ZMonthPersValidate.FormatINN(record["NUM"]));
                    doc.SetValue("LN", record["LASTNAME"]);
                    doc.SetValue("NM", record["FIRSTNAME"]);
                    doc.SetValue("FTN", record["MIDDLENAME"]);

                    // The grid is not reloaded inside the loop, so every record in one batch gets
                    // the same form type.
                    if (GetFormType() == 1)
                    {

                        doc.SetValue("FORM_TYPE", 1);

                        doc.SetValue("PK", 1);

                    }
                    else if (GetFormType() == 3)
                    {
                        doc.SetValue("FORM_TYPE", 3);
                        doc.SetValue("SK", 1);

                    }
                    else if (GetFormType() == 4)
                    {
                        doc.SetValue("FORM_TYPE", 4);
                        doc.SetValue("PP", 1);

                    }
                    d.SaveDocument(ZvitInterface.ObjHelper.GetReps);

                    if (d.DisabledMenuItemsList == null)
                        d.DisabledMenuItemsList = new List<string>();

                    d.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc" });

                    d.EnableOp = ZvitInterface.EnableOperations.OnlyDeleteEnabled;
                    d.ReadOnly = _ReadOnly;

                    DocEditParams p = new DocEditParams();
                    DocManager.OpenDocView(d, p, _SubSystem);
                }
            }
        }
        #endregion

        #region Редагування документа
        /// <summary>
        /// Opens the document of the current grid row; a missing current row or a CARDCODE of zero
        /// or less does nothing.
        /// </summary>
        private void edit_Execute(ToolBase tool)
        {
            if (bsTab4.Current != null)
            {
                long IDDoc = Convert.ToInt64(((DataRowView)bsTab4.Current).Row["CARDCODE"]);
                if (IDDoc > 0)
                {
                    Appendix.UpdateAppendixShortcut(IDParent);

                    ZDocumentImplData d = ObjHelper.GetReps.OpenDocument(IDDoc);

                    if (d.DisabledMenuItemsList == null)
                        d.DisabledMenuItemsList = new List<string>();

                    // Fixed commands are disabled first; the access-based ones are merged
                    // afterwards, without duplicates, by DocAddDisabledMenuItemsList.
                    d.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc", "del" });
                    d.EnableOp = ZvitInterface.EnableOperations.OnlyDeleteEnabled;
                    d.ReadOnly = _ReadOnly;

                    DocAddDisabledMenuItemsList(ref d);

                    // Missing edit rights force the document to read-only even when _ReadOnly is
                    // false, with no message shown.
                    if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_EditDoc, showMessageBoxOnFalse: false))
                        d.ReadOnly = true;

                    DocEditParams p = new DocEditParams();
                    DocManager.OpenDocView(d, p, _SubSystem);
                }
            }
        }


        #endregion

        #region Видалення документа
        /// <summary>
        /// Deletes the selected row documents after a confirmation, but only with delete rights and
        /// only while the parent is neither in one of the listed send states nor has signing data.
        /// </summary>
        private void del_Execute(ToolBase tool)
        {
            if (SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_DeleteDoc, showMessageBoxOnFalse: true))
            {
                // The status checked is the parent's, so once the parent reaches any listed state,
                // no row under it can be deleted.
                DocSendStt a = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(IDParent);
                if (a == DocSendStt.Sended
                    || a == DocSendStt.ProcessedSuccessfully
                    || a == DocSendStt.Acked
                    || a == DocSendStt.ReceniptSended
                    || a == DocSendStt.Rejected
                    //нова логіка для видалення рядків-документів у додатках
                    || a == DocSendStt.InProcessing
                    || a == DocSendStt.ToSend
                    || a == DocSendStt.ErrorsInProcessing
                    )
                {
                    MsgBox.Show(EvreTix.Properties.MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Any signing row for the parent blocks deletion; the using block disposes the
                // table once the check is done.
                using (ZvitData.RepDS.DOCSIGNDataTable t = ObjHelper.GetReps.GetDocumentSigningData(IDParent))
                    if (t != null && t.Rows.Count > 0)
                    {
                        MsgBox.Show(EvreTix.Properties.MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                object[] rows = GridController.GetSelectedRows(uGrid);
                if (rows.Length > 0)
                {
                    // The single-row question replaces the multi-row one when exactly one row is
                    // selected.
                    string msg = GalsaRix.DelSomeQry;
                    if (rows.Length == 1)
                        msg = GalsaRix.DelQuery;
                    if (MsgBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        foreach (object o in rows)
                        {
                            // Rows whose CARDCODE does not parse as a number, or is zero or less,
                            // are skipped.
                            if (long.TryParse((((Infragistics.Win.UltraWinGrid.UltraGridRow)o).Cells["CARDCODE"].Value).ToString(), out long idDoc))
                            {
                                if (idDoc > 0)
                                    ObjHelper.GetReps.DeleteDocument(idDoc);
                            }
                        }
                        // Reloads once after all deletions, and only when the user answered Yes.
                        RefreshGrid();
                    }
                }
            }
        }
        #endregion

        #region Фільтр, пошук
        /// <summary>
        /// Filtering and search are handled entirely by GridController on uGrid.
        /// </summary>
        private void filter_on_Execute(ToolBase tool)
        {
            _GrdCtrl.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            _GrdCtrl.FilterOff();
        }

        private void find_Execute(ToolBase tool)
        {
            _GrdCtrl.Search();
        }
        #endregion
        #region Додаткові функції

        /// <summary>
        /// Функція яка визначає форму 
        /// </summary>
        /// <returns>
        /// 1- яка визначає форму ПК
        /// 3 –яка визначає форму СК
        /// 4 –яка визначає форму ПП
        /// </returns>
        //отримати форму типу документа
        private int GetFormType()
        {
            // Defaults to 1 when the grid has no rows; otherwise only the first row counts, and a
            // value that does not parse, such as an empty string, makes TryParse set form to 0.
            int form = 1;
            if (uGrid.Rows.Count > 0)
            {
                int.TryParse((uGrid.Rows[0].Cells["FORM_TYPE"].Value).ToString(), out form);
            }

            return form;
        }
        #endregion

        #region перегляд , оновлення даних
        /// <summary>
        /// Restores the filter state and then the layout saved by CloseQuery.
        /// </summary>
        private void UCApp5Tab4_Load(object sender, EventArgs e)
        {
            _GrdCtrl.ActualizeFilterState();
            _GrdCtrl.LoadView();
        }
        private void RefreshGrid()
        {
            // Replaces the binding source's data, and the grid follows because it is bound to
            // bsTab4; form_type narrows which rows are returned.
            bsTab4.DataSource = Appendix.GetAppendix5Table(tableAppNum == TableAppNum.Table4 ? FormCode_app5_tab_4 : FormCode_app5_tab_5,
                IDParent, form_type);
        }

        private void uGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') opens the current row the same way a double click does.
            if (e.KeyChar == '\r')
            {
                edit_Execute(null);
            }
        }
        #endregion

        private void uGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Passes null because edit_Execute does not use its tool argument.
            edit_Execute(null);
        }
        #region Відключення елементів при їх недоступності користувачу
        /// <summary>
        /// функція визначення доступ,до норм. документів (кнопка в панел Звітність-->Доступ та налаштування -Визначити доступ до підсистем)
        /// </summary>
        private void FillListAccessDisabledButton()
        {
            // Each missing right adds its group of tool names; for example, a user lacking only
            // the print right gets the list ["print"].
            List<string> ListDisabledBotton = new List<string>();
            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_EditDoc, showMessageBoxOnFalse: false))
                ListDisabledBotton.AddRange(new string[] { "add", "addpers", "addpernew", "addperrst", "edit", "copy", "import", "save" });

            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_Send, showMessageBoxOnFalse: false))
                ListDisabledBotton.AddRange(new string[] { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });

            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_DeleteDoc, showMessageBoxOnFalse: false))
                ListDisabledBotton.Add("del");

            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.CanDo_Print, showMessageBoxOnFalse: false))
                ListDisabledBotton.Add("print");

            // The list is stored only when non-empty, so with every right granted
            // AccListDisabledBotton stays null and both methods that read it return early.
            if (ListDisabledBotton.Count > 0)
            {
                if (AccListDisabledBotton == null)
                    AccListDisabledBotton = new List<string>();
                AccListDisabledBotton = ListDisabledBotton;
            }
        }
        /// <summary>
        /// Функція відключення елементів
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            // Nothing to do without a main window or when no tools need disabling.
            if (Client.Globals.MainWindow == null || AccListDisabledBotton == null)
                return;
            ButtonTool t = null;
            // Only turns Enabled off and never back on; names with no matching button are skipped.
            foreach (string key in AccListDisabledBotton)
            {
                t = Client.Globals.MainWindow.GetButtonToolByName(key);
                if (t != null)
                    if (t.SharedProps.Enabled)
                        t.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Merges the access-based names into the document's disabled commands: a null list is
        /// created and filled, an empty list is filled, and a non-empty list gets only the names it
        /// lacks, so ["del"] merged with ["del", "print"] becomes ["del", "print"].
        /// </summary>
        private void DocAddDisabledMenuItemsList(ref ZvitInterface.ZDocumentImplData Doc)
        {
            //Добавляет к существующему списку заблокированных команд новые элементы
            if (AccListDisabledBotton == null)
                return;
            if (Doc.DisabledMenuItemsList == null)
            {
                Doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
            }
            else
            {
                if (Doc.DisabledMenuItemsList.Count == 0)
                {
                    Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
                }
                else
                {
                    foreach (string item in AccListDisabledBotton)
                    {
                        if (Doc.DisabledMenuItemsList.IndexOf(item) < 0)
                        {
                            Doc.DisabledMenuItemsList.Add(item);
                        }
                    }
                }

            }
        }
        #endregion

    }
}
