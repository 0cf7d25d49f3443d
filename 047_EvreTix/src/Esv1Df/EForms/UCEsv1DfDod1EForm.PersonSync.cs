/*
 * Syncs the people listed in the document's grid into the firm's person directory, handles the
 * form's menu commands, and bulk-edits or recalculates grid rows. RefreshEmpRst reads the grid
 * rows and normalises each identifier with ConvertINN. It fixes lookalike letters in names with
 * ConvertEngToUkr, matches the result against the directory table, and inserts or updates rows
 * before saving them all in one UpdatePersons call. DefaultMenuProc routes menu keys to
 * RefreshEmpRst, ReCalcE0406SumNarah, Find and Find_Next, while ActivateEFormMenu,
 * DeactivateEFormMenu and RefreshEFormMenu set which tools are visible or enabled. ChangeDataDoc
 * applies one dialog's values to all or selected rows through SetData with form scripts switched
 * off, and both it and the recalculation rebind the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitShared.Helpers;
using System.Text.RegularExpressions;

namespace EvreTix.Esv1Df.EForms
{
    /// <summary>
    /// Екранная форма документа "UCEsv1DfDod1EForm"
    /// </summary>
    public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
    {
        /// <summary>
        /// Runs only when the FormTypeRefreshRS dialog returns true. Its isNewKod output decides
        /// the mode: when false, existing directory people may be changed; when true, only missing
        /// people are added. The wait window and wait cursor are removed in the finally block even
        /// if loading or saving throws.
        /// </summary>
        public void RefreshEmpRst()
        {
            bool isNewKod;
            if (TELDANEX.MothlyPersonification.UGrids.FormTypeRefreshRS.CallFormTypeRefreshRS(out isNewKod)){
                object info = null;
                try
                {
                    // info is declared outside the try so the finally block can pass it to
                    // HideWait. After the cursor change the wait control is refreshed so it paints
                    // before the synchronous work below blocks the UI thread.
                    info = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.Waiting);
                    Cursor = Cursors.WaitCursor;
                    (info as UserControl).Refresh();

                    // Collects the distinct Tab1Row objects behind the grid's Rows collection; the
                    // Contains check keeps one row object from being processed twice.
                    List<Tab1Row> allRows = new List<Tab1Row>();
                    foreach (UltraGridRow item in uGridDocTable.Rows)
                    {
                        var tabrow = (Tab1Row)item.ListObject;
                        if (!allRows.Contains(tabrow))
                            allRows.Add(tabrow);
                    }
                    if (allRows.Count > 0)
                    {
                        // Loads the current firm's person directory into a typed table. All
                        // inserts and updates below are made on this in-memory table and saved
                        // together at the end.
                        ZvitInterface.IPersonSpr cls = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IPersonSpr>();
                        ZvitData.PersonDS.PHYSPERSONSDataTable persons = cls.GetPersons(ZvitClientInterface.Client.Globals.CurrentFirm, null);

                        // Indexes directory rows by their NUM text. When two rows share a NUM the
                        // first one wins, so later duplicates are never matched or changed. New
                        // rows are added to this index too, so a second grid row with the same
                        // identifier becomes an update instead of a second insert.
                        Dictionary<string, DataRow> num_indx = new Dictionary<string, DataRow>();
                        foreach (DataRow item in persons.Rows)
                        {
                            string num = item["NUM"].ToString();
                            if (!num_indx.ContainsKey(num))
                                num_indx.Add(num, item);
                        }
                        // insertRows and updRows feed the final message. updates holds identifiers
                        // already counted, so a person changed by several grid rows is counted
                        // once.
                        int insertRows = 0;
                        int updRows = 0;
                        List<string> updates = new List<string>();
                        foreach (Tab1Row item in allRows)
                        {
                            // Grid rows with no identifier, or with one that ConvertINN cannot
                            // normalise, are skipped and are neither counted nor saved.
                            if (item.NUMIDENT == null)
                                continue;
                            string identData = ConvertINN(item.NUMIDENT); 
                            if (string.IsNullOrEmpty(identData))
                                continue;

                            StringBuilder name = new StringBuilder();
                            StringBuilder secondName = new StringBuilder();
                            StringBuilder firstName = new StringBuilder();
                            StringBuilder middleName = new StringBuilder();

                            int ukrGromad = 0;
                            int workBook = 0;
                            int? sex = null;

                            // Only rows with both a last and a first name are synced; if either is
                            // null the row is skipped even when its identifier is valid. The parts
                            // are converted separately before being joined, so LASTNAME, FIRSTNAME
                            // and MIDDLENAME match the pieces inside NAME ("last first" plus "
                            // middle" when present).
                            if (item.LN != null && item.NM != null)
                            {
                                secondName.Append(item.LN);
                                ConvertEngToUkr(secondName);

                                firstName.Append(item.NM);
                                ConvertEngToUkr(firstName);

                                name.Append(secondName);
                                name.Append(" ");
                                name.Append(firstName);

                                // Empty UKR_GROMAD and OTK become 0, and those zeros take part in
                                // the change comparison below.
                                if (item.UKR_GROMAD.HasValue)
                                    ukrGromad = (int)item.UKR_GROMAD.Value;

                                if (item.OTK.HasValue)
                                    workBook = (int)item.OTK.Value;

                                if (item.FTN != null)
                                {
                                    name.Append(" ");
                                    middleName.Append(item.FTN);
                                    ConvertEngToUkr(middleName);

                                    name.Append(middleName);
                                }

                                // ST holds the sex code as text; sex stays null when ST is null.
                                if (item.ST != null)
                                    sex = Convert.ToInt32(item.ST);

                                // An identifier already in the directory is updated, but only when
                                // isNewKod is false; an unknown identifier gets a new directory
                                // row.
                                if (num_indx.TryGetValue(identData, out var physpersonRow))
                                {
                                    if (!isNewKod)
                                    {
                                        // The row is rewritten only when something differs: the
                                        // last or first name, a stored non-null UKR_GROMAD,
                                        // WORKBOOK or MIDDLENAME, or a known sex that is missing
                                        // or differs after inversion. Null directory values in
                                        // those three columns never trigger an update by
                                        // themselves. For example, ST "1" must match a stored SEX
                                        // of 0, and ST "2" a stored 1.
                                        if (!physpersonRow["LASTNAME"].ToString().Equals(secondName.ToString())
                                            || !physpersonRow["FIRSTNAME"].ToString().Equals(firstName.ToString())
                                            || (physpersonRow["UKR_GROMAD"] != DBNull.Value && Convert.ToInt32(physpersonRow["UKR_GROMAD"]) != ukrGromad)
                                            || (physpersonRow["WORKBOOK"] != DBNull.Value && Convert.ToInt32(physpersonRow["WORKBOOK"]) != workBook)
                                            || (physpersonRow["MIDDLENAME"] != DBNull.Value && !physpersonRow["MIDDLENAME"].ToString().Equals(middleName.ToString()))
                                            || (sex.HasValue && (physpersonRow["SEX"] == DBNull.Value || (physpersonRow["SEX"] != DBNull.Value && Convert.ToInt32(physpersonRow["SEX"]) != (sex.Value == 1 ? 0 : 1)))))
                                        {
                                            // Every field is overwritten from the grid row.
                                            // MIDDLENAME becomes an empty string and SEX becomes
                                            // DBNull when the grid row lacks them.
                                            physpersonRow["NAME"] = name.ToString();
                                            physpersonRow["LASTNAME"] = secondName.ToString();
                                            physpersonRow["FIRSTNAME"] = firstName.ToString();
                                            physpersonRow["MIDDLENAME"] = middleName.ToString();
                                            physpersonRow["UKR_GROMAD"] = item.UKR_GROMAD.GetValueOrDefault();
                                            physpersonRow["WORKBOOK"] = item.OTK.GetValueOrDefault();
                                            if (!sex.HasValue)
                                            {
                                                physpersonRow["SEX"] = DBNull.Value;
                                            }
                                            else
                                            {
                                                physpersonRow["SEX"] = sex.Value == 1 ? 0 : 1; // Для 2-х запись по новому
                                            }

                                            // The update is counted once per identifier, but each
                                            // later grid row with the same identifier that differs
                                            // overwrites the fields again, so the last such row's
                                            // data is what gets saved.
                                            if (!updates.Contains(identData))
                                            {
                                                updates.Add(identData);
                                                updRows++;
                                            }
                                        }
                                    }
                                }

                                else if (!num_indx.ContainsKey(identData))
                                {
                                    // In the new directory row, NUM is the normalised identifier
                                    // and IDORG is the current firm. NOTUSED and SPD start at 0,
                                    // and SEX uses the same inversion as the update branch or
                                    // stays null when ST is empty.
                                    PersonDS.PHYSPERSONSRow newrow = persons.NewPHYSPERSONSRow();
                                    newrow.NUM = identData;
                                    newrow.NAME = name.ToString();
                                    newrow.LASTNAME = secondName.ToString();
                                    newrow.FIRSTNAME = firstName.ToString();
                                    newrow.MIDDLENAME = middleName.ToString();

                                    int ukrGrom = 0;
                                    if (item.UKR_GROMAD.HasValue)
                                        ukrGrom = (int)item.UKR_GROMAD.Value;

                                    if (item.OTK.HasValue)
                                        workBook = (int)item.OTK.Value;

                                    // Empty grid values for UKR_GROMAD and OTK are stored as 0.
                                    newrow.UKR_GROMAD = ukrGrom;
                                    newrow.WORKBOOK = workBook;
                                    newrow.IDORG = ZvitClientInterface.Client.Globals.CurrentFirm;
                                    newrow.NOTUSED = 0;
                                    newrow.SPD = 0;
                                    if (string.IsNullOrEmpty(item.ST))
                                        newrow.SetSEXNull();
                                    else
                                        newrow.SEX = Convert.ToInt32(item.ST) == 1 ? 0 : 1; // Для 2-х запись по новому

                                    // The new row goes into num_indx right after the table, so
                                    // later grid rows with the same identifier match it.
                                    persons.Rows.Add(newrow);
                                    num_indx.Add(identData, newrow);
                                    insertRows++;
                                }
                            }
                        }
                        // GetChanges returns null when nothing was inserted or modified, so
                        // UpdatePersons runs only when there is something to save. The whole table
                        // is passed, and dt serves only as the test before being disposed. The
                        // message is shown with both counts either way, for example 0 and 0 when
                        // nothing changed.
                        DataTable dt = persons.GetChanges();
                        if (dt != null)
                        {
                            cls.UpdatePersons(persons);
                            dt.Dispose();
                            dt = null;
                        }
                        ZvitClientInterface.MsgBox.Show(String.Format(EvreTix.Properties.MonthPers.RefreshRS, updRows, insertRows), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.NoSelectedRows, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                finally
                {
                    Cursor = Cursors.Default;
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(info);
                }
            }
        }

        /// <summary>
        /// Конвертирует строку из английских букв, схожих с украинскими, в украинские. Все остальные символы
        /// остаются без изменений.
        /// </summary>
        /// <param name="sb">Строка для конвертации.</param>
        private void ConvertEngToUkr(StringBuilder sb)
        {
            // Replacements run in sequence over the whole buffer, and every target is a Cyrillic
            // letter, so no later step undoes an earlier one. Besides Latin lookalikes, the first
            // five steps map ·, ў, •, Ў and ° to Ukrainian letters, with both · and ° becoming Ї.
            // For T, H, K, B and M only the capital is mapped, so the lowercase Latin forms stay
            // unchanged.
            sb.Replace('·', 'Ї');
            sb.Replace('ў', 'і');
            sb.Replace('•', 'ї');
            sb.Replace('Ў', 'І');
            sb.Replace('°', 'Ї');
            sb.Replace('E', 'Е');
            sb.Replace('e', 'е');
            sb.Replace('T', 'Т');
            sb.Replace('I', 'І');
            sb.Replace('i', 'і');
            sb.Replace('O', 'О');
            sb.Replace('o', 'о');
            sb.Replace('P', 'Р');
            sb.Replace('p', 'р');
            sb.Replace('A', 'А');
            sb.Replace('a', 'а');
            sb.Replace('H', 'Н');
            sb.Replace('K', 'К');
            sb.Replace('X', 'Х');
            sb.Replace('x', 'х');
            sb.Replace('C', 'С');
            sb.Replace('c', 'с');
            sb.Replace('B', 'В');
            sb.Replace('M', 'М');
        }

        /// <summary>
        /// Returns the value used as the directory NUM key, or an empty string that the caller
        /// treats as skip. The checks run in order. Ten digits are returned unchanged. Three
        /// letters, a space and six digits lose the space, e.g. "АБВ 123456" -&gt; "АБВ123456".
        /// "БК" plus two letters and six digits loses the prefix, e.g. "БКАБ123456" -&gt;
        /// "АБ123456". Anything starting with a Latin F is returned as is. The letter class covers
        /// only а-я, А-Я, І and і.
        /// </summary>
        private string ConvertINN(string inn)
        {
            if (Regex.IsMatch(inn, "^[0-9]{10}$"))
                return inn;
            if (Regex.IsMatch(inn, "^[а-яА-ЯІі]{3} [0-9]{6}$"))
                return inn.Remove(3, 1); // Удаление пробела
            if (Regex.IsMatch(inn, "^БК[а-яА-ЯІі]{2}[0-9]{6}$"))
                return inn.Remove(0, 2); // Удаление БК
            if (inn.StartsWith("F"))
                return inn; // Зарубежный ИНН
            return string.Empty; // Любые другие, со спец-с.
        }
        /// <summary>
        /// Обработка команды из меню текущей формы документа
        /// </summary>
        /// <param name="tool">Команда из меню</param>
        /// <returns>true - обработана</returns>
        public override bool DefaultMenuProc(ToolBase tool)
        {
            // Each handled key returns true and unknown keys return false. After RefreshEmpRst, if
            // more than one tab is open, RefreshViewSpecial with DataChange is called once for
            // every open UCSharePers tab so views refresh their data.
            if (tool.Key.Equals("RefreshEmpRst"))
            {
                RefreshEmpRst();
                if (Client.Globals.MainWindow.TabUserControls.Length > 1)
                    foreach (UserControl item in Client.Globals.MainWindow.TabUserControls)
                    {
                        if (item is Spr.HBShareholders.UCSharePers)
                        {
                            Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.DataChange);
                        }
                    }
                return true;
            }

            if (tool.Key.Equals("recalc_doc"))
            {
                // The recalculation asks the user for confirmation itself and may return without
                // changing anything.
                ReCalcE0406SumNarah();

                return true;
            }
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
        /// Деактивация меню формы документа
        /// </summary>
        public override void DeactivateEFormMenu()
        {
            // Hides RefreshEmpRst, find and find_next, and ignores any the main window does not
            // have. recalc_doc, which ActivateEFormMenu shows, is left unchanged here.
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tool != null)
                tool.SharedProps.Visible = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("find_next");
            if (tool != null)
                tool.SharedProps.Visible = false;

        }
        public override void ActivateEFormMenu()
        {
            // Shows and enables the four tools this form handles, skipping any the main window
            // does not have.
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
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
            tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
            {
                tool.SharedProps.Visible = true;
                tool.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Обработка нажатия клавиш таблицы формы
        /// </summary>
        private void uGridDocTable_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A adds every row from Rows.All to the selection. F3 on an active cell runs the
            // same handler as clicking that cell's button. The two checks are independent of each
            // other.
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.uGridDocTable.Selected.Rows.AddRange((Infragistics.Win.UltraWinGrid.UltraGridRow[])this.uGridDocTable.Rows.All);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
            {
                if (uGridDocTable.ActiveCell != null)
                    uGridDocTable_ClickCellButton(uGridDocTable, new Infragistics.Win.UltraWinGrid.CellEventArgs(uGridDocTable.ActiveCell));
            }

        }
        /// <summary>
        /// Обработка изменения состояния меню
        /// </summary>
        public override void RefreshEFormMenu()
        {
            // recalc_doc follows the document's read-only state, and this method always disables
            // load_doc_data and set_sign_reestr. autocalc_doc is enabled only for periods on or
            // after ZMonthPersValidate.Date01_2016, and check_doc is made visible. The grid filter
            // state is refreshed last.
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
            if (tool != null)
            {
                if (FDocData.ReadOnly)
                    tool.SharedProps.Enabled = false;
                else
                    tool.SharedProps.Enabled = true;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
            if (tool != null)
                tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
            if(tool != null)
            {
                if(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
                    tool.SharedProps.Enabled = true;
                else
                    tool.SharedProps.Enabled = false;
            }

            tool = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
            if (tool != null)
                tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tool != null)
                tool.SharedProps.Visible = true;


            _CtrlGrid.ActualizeFilterState();
        }

        /// <summary>
        /// Уведомление об изменение полей документа
        /// </summary>
        /// <param name="docFlags">Новое состояние</param>
        /// <returns>Необходимо ли перегружать документ</returns>
        public override bool DocFlagsChanged(ref ZvitInterface.DocFlags docFlags)
        {
            // Always false, so a change of document flags never asks for a reload.
            return false;
        }

        /// <summary>
        /// Запрос на закрытие
        /// </summary>
        /// <returns>Ответ пользователя</returns>
        public override DialogResult? CloseQuery()
        {
            // Returns null, so this form adds no answer of its own to a close request.
            return null;
        }

        /// <summary>
        /// Уведомление о редактирование/просмотре строки документа
        /// </summary>
        /// <returns>Можно ли редактировать ?</returns>
        public override bool CanEditTableRow()
        {
            // Row editing follows the form's ReadOnly flag.
            return !ReadOnly;
        }

        /// <summary>
        /// Экспорт в читабельный XML
        /// </summary>
        /// <returns>true - обработано</returns>
        public override bool ExportDocument()
        {
            // Returns false, meaning this form does not handle the export.
            return false;
        }

        private void uGridDocTable_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Colours reset to black for every initialised row before the check, so a row whose
            // PAY_TP leaves the listed codes loses its red base colour. Active and selected
            // appearances are only ever set to red and are not reset here.
            e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_MAX"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_NARAH"].Appearance.ForeColor = Color.Black;
            e.Row.Cells["SUM_DIFF"].Appearance.ForeColor = Color.Black;

            // For PAY_TP 3, 5, 7, 9 or 12, the five sum cells turn red in the normal, active and
            // selected states.
            object payType = e.Row.Cells["PAY_TP"].Value;
            if (payType != null && payType != null)
            {
                int pt = Convert.ToInt32(payType);
                if (pt == 3 || pt == 5 || pt == 7 || pt == 9 || pt == 12)
                {
                    e.Row.Cells["SUM_INS"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].Appearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].Appearance.ForeColor = Color.Red;

                    e.Row.Cells["SUM_INS"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].ActiveAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].ActiveAppearance.ForeColor = Color.Red;

                    e.Row.Cells["SUM_INS"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_MAX"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_TOTAL"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_NARAH"].SelectedAppearance.ForeColor = Color.Red;
                    e.Row.Cells["SUM_DIFF"].SelectedAppearance.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Групповой замена кодов
        /// </summary>
        public override void ChangeDataDoc()
        {

            // The dialog receives the period date, form code and document flags (0 when FLAGS is
            // null) and returns replacement values in iri. Nothing is written unless it returns
            // true and at least one value is set.
            if (TELDANEX.Contribution.FormGrpReplaceIndani.CallFormNaklSelectRenum(FDocData.FCardData.PERDATE, this.FDocData.FormCode, (DocFlags)(FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS), out var iri))
            {
                if (iri.DAYSCOUNT != null || iri.MONTH != null || iri.YEAR != null || iri.ZO != null || iri.ModifyOzn || iri.PayTp!= null || iri.Sum != null)
                {
                    // Scripts are switched off for the bulk write, and the previous setting is
                    // restored in finally even on error.
                    bool oldscript = true;
                    try
                    {
                        oldscript = visualDoc.Script.isScriptAllow;
                        visualDoc.Script.isScriptAllow = false;

                        // All walks every grid row and OnlySelected uses
                        // GridController.GetSelectedRows; any other SelectType changes nothing.
                        if (iri.SelectType == TELDANEX.Contribution.CheckSelectedType.All)
                        {
                            foreach (UltraGridRow item in uGridDocTable.Rows)
                            {
                                SetData(item, iri);
                            }
                        }
                        else if (iri.SelectType == TELDANEX.Contribution.CheckSelectedType.OnlySelected)
                        {
                            object[] rowsselected = GridController.GetSelectedRows(uGridDocTable, false);
                            foreach (UltraGridRow item in rowsselected)
                            {
                                SetData(item, iri);
                            }
                        }
                    }
                    finally
                    {
                        visualDoc.Script.isScriptAllow = oldscript;
                    }
                }
            }

            // The grid is rebound whenever it has a data row, even when the dialog was cancelled.
            if (uGridDocTable.Rows.Any(r => r.IsDataRow))
            {
                uGridDocTable.DataBind();
            }
        }

        /// <summary>
        /// Writes only the fields the dialog filled; OZN is written whenever ModifyOzn is true,
        /// whatever Ozn holds. Non-data rows and rows not backed by a Tab1Row are skipped. Each
        /// write first stores its column key in currentCollName.
        /// </summary>
        private void SetData(UltraGridRow row, TELDANEX.Contribution.IndaniRelpaceInfo iri)
        {
            if (row.IsDataRow)
            {
                Tab1Row item = row.ListObject as Tab1Row;
                if (item != null)
                {
                    if (iri.ZO != null)
                    {
                        currentCollName = "ZO";
                        item.ZO = iri.ZO;
                    }
                    if (iri.MONTH != null)
                    {
                        currentCollName = "PAY_MNTH";
                        item.PAY_MNTH = iri.MONTH;
                    }
                    if (iri.YEAR != null)
                    {
                        currentCollName = "PAY_YEAR";
                        item.PAY_YEAR = iri.YEAR;
                    }
                    if (iri.DAYSCOUNT != null)
                    {
                        currentCollName = "KD_PTV";
                        item.KD_PTV = iri.DAYSCOUNT;
                    }
                    if (iri.ModifyOzn)
                    {
                        currentCollName = "OZN";
                        item.OZN = iri.Ozn;
                    }
                    if (iri.PayTp != null)
                    {
                        currentCollName = "PAYTP";
                        item.PAY_TP = iri.PayTp;
                    }
                    // A sum turns scripts back on, then calls the grid's CellChange handler for
                    // SUM_TOTAL as if the user had edited it. Scripts stay on for the remaining
                    // rows of the ChangeDataDoc loop until its finally restores the old setting.
                    if (iri.Sum != null)
                    {
                        visualDoc.Script.isScriptAllow = true;

                        currentCollName = "SUM_TOTAL";
                        item.SUM_TOTAL = (decimal)iri.Sum.Value;
                        CellEventArgs e = new CellEventArgs(row.Cells["SUM_TOTAL"]);
                        uGridDocTable_CellChange(uGridDocTable, e);
                    }
                }
            }
        }

        public override UserControl GetUserControl()
        {
            // The form itself is returned as its user control.
            return this;
        }

        /// <summary>
        /// Запомнить позицию сортировки
        /// </summary>
        public override void SaveSortTable()
        {
            // Copies the first band's sorted columns, in order, into TAB1, each as Asc or Desc
            // from its indicator. With no sorted columns, the binding list's sort is removed
            // instead.
            if (uGridDocTable.DisplayLayout.Bands[0].HasSortedColumns)
            {
                List<Tuple<string, MELVILIA.Report.Control.SortType>> sorts = new List<Tuple<string, MELVILIA.Report.Control.SortType>>();
                foreach (UltraGridColumn item in uGridDocTable.DisplayLayout.Bands[0].SortedColumns)
                {
                    sorts.Add(new Tuple<string, MELVILIA.Report.Control.SortType>(item.Key, item.SortIndicator == SortIndicator.Ascending ? MELVILIA.Report.Control.SortType.Asc : MELVILIA.Report.Control.SortType.Desc));

                }
                TAB1.Sort(sorts);
            }
            else
            {
                ((IBindingList)TAB1.Tab).RemoveSort();
            }
        }

        /// <summary>
        /// Обработка ошибки корректности номера месяца
        /// </summary>
        private void edNMonthKv_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            // Runs when the month mask rejects input; it only shows a message and changes no
            // value.
            ZvitClientInterface.MsgBox.Show(@"Номер місяця повинен бути 1, 2 або 3");
        }

        /// <summary>
        /// Обработка ошибки корректности номера приложения
        /// </summary>
        private void edPNum_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            // Same as the month handler, for the appendix number mask.
            ZvitClientInterface.MsgBox.Show(@"Номер додатку повинен бути 1, 2 або 3");
        }

        public override void AutoFillFromPersons()
        {
            // Delegates to AutoFill.
            AutoFill();
        }

        /// <summary>
        /// Recalculates SUM_INS and SUM_NARAH for every TAB1 row. It stops silently when the
        /// document is read-only or empty or CheckNMonth fails, and changes nothing unless the user
        /// answers Yes.
        /// </summary>
        public void ReCalcE0406SumNarah()
        {
            if (FDocData.ReadOnly)
                return;

            if (TAB1.Count == 0)
                return;

            if (!this.CheckNMonth())
                return;

            if (ZvitClientInterface.MsgBox.Show(@"Увага!" + "\n" + @"Дані у всіх рядках документа будуть перераховані." + "\n" + @"Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Leaving edit mode first commits a value still being typed before the rows are read.
            uGridDocTable.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // ORG_TYPE_TELDANEX 1 requests the TELDANEX part and 4 the EDD part of the calculation.
            bool needpFU = ORG_TYPE_TELDANEX == 1;
            bool needEDD = ORG_TYPE_TELDANEX == 4;
            // These values live outside the loop, but each is assigned before it is read for a
            // row.
            decimal sum_max = 0;
            decimal new_SUM_INS = 0;
            decimal new_SUM_NARAH = 0;
            decimal sumDiff = 0;
            int pb = 0;
            int pbmax = TAB1.Count;

            // The progress call gets the counter before its increment, so it reports 0 to Count -
            // 1; the progress window is hidden in finally.
            object dlgPr = Client.Globals.MainWindow.ShowProgress("Зачекайте...", pbmax);
            try
            {
                foreach (Tab1Row item in TAB1)
                {
                    Client.Globals.MainWindow.UpdateProgress(dlgPr, pbmax, pb++);
                    // LockChange is raised while the row is written and lowered in finally, which
                    // also reloads the row; this runs even when continue skips the write below.
                    item.LockChange++;
                    try
                    {
                        int LC_ZO = (int)item.ZO.GetValueOrDefault();
                        int pay_tp = (int)item.PAY_TP.GetValueOrDefault();

                        // Rows with PAY_TP 13 or 14, or ZO 72, derive SUM_NARAH from SUM_DIFF. All
                        // other rows use SUM_MAX and also have SUM_INS rewritten, except for ZO 48
                        // or 49 and for the excluded case below. A missing ZO or PAY_TP counts as
                        // 0.
                        if (!(pay_tp == 13 || pay_tp == 14 || LC_ZO == 72))
                        {
                            sum_max = item.SUM_MAX.GetValueOrDefault();
                            // код ЗО не 48, 49
                            if (!(LC_ZO == 48 || LC_ZO == 49))
                            {
                                // Якщо місяці нарахування починаючи з 2016 (таке можливо тільки для оновлених звітів)
                                // та тип оподаткування загального типу, то зазначені суми страхових внесків у документі
                                // не проставляються.
                                if (!(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (pay_tp == 2 || pay_tp == 3)))
                                {
                                    // Example: a PAY_TP 1 row in a period on or after Date01_2016
                                    // gets SUM_INS 0, while an earlier period uses CalcSumIns on
                                    // SUM_MAX.
                                    if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
                                        new_SUM_INS = decimal.Zero;
                                    else
                                        new_SUM_INS = CalcSumIns(sum_max, LC_ZO, pay_tp);

                                    this.currentCollName = "SUM_INS";
                                    item.SUM_INS = new_SUM_INS;
                                }
                            }
                            if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (pay_tp == 2 || pay_tp == 3))
                            {
                                new_SUM_NARAH = CalcSumNarah(sum_max, LC_ZO, pay_tp, needpFU, needEDD);
                            }
                            else
                            {
                                new_SUM_NARAH = CalcSumNarah(sum_max, LC_ZO, pay_tp, needpFU, needEDD);
                            }
                        }
                        else
                        {
                            sumDiff = item.SUM_DIFF.GetValueOrDefault();
                            new_SUM_NARAH = CalcSumNarahFromSumDiff(sumDiff, LC_ZO, pay_tp, needpFU, needEDD);
                        }
                        // якщо даний дод. щодо особи які розраховуються 2+2 чи 3+н/з. то суму не проставляємо
                        if (!(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (pay_tp == 2 || pay_tp == 3)))
                        {
                            // SUM_NARAH is written only when it was empty or differs. For PAY_TP 2
                            // or 3 in periods from Date01_2016, the computed value is discarded.
                            if (item.SUM_NARAH.HasValue)
                                if (item.SUM_NARAH.Value == new_SUM_NARAH)
                                    continue;
                            item.SUM_NARAH = new_SUM_NARAH;
                        }
                    }
                    finally
                    {
                        item.LockChange--;
                        item.ReloadRow();
                    }
                }
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideProgress(dlgPr);
            }

            // Rebinds once after all rows so the grid shows the new sums.
            uGridDocTable.DataBind();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base class then
            // finishes the cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
