/*
 * Drives the personification tabs of this control from toolbar commands: checking selected
 * documents, importing data files, creating documents for new people, exporting or sending
 * packages, and opening, editing and deleting records on each tab. Most commands branch on the
 * selected tab index of utcPersonification, where 0 holds documents, 1 persons, 2 and 3 the SPP
 * and BSV lists, and 4 packages. Each command reads the current row from that tab's binding source
 * or grid and works through the IReps service or the TELDANEX data object. After a change it
 * writes the edited table back and calls the matching Update method so the grids reload. Import
 * runs four optional file readers against one shared log and then converts the imported data
 * before refreshing every grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.TELDANEX.Import;
using EvreTix.TELDANEX.Package;
using EvreTix.Spr.Persons;
using ZvitInterface;
using ZvitShared;

namespace EvreTix.TELDANEX.Personification
{
    public partial class UCPersonification : UserControl,
        ITabUserControl2, ITabUserControl
    {

        #region Methods

        /// <summary>
        /// Runs only on the first tab when some grid cells are selected, gathering the CARDCODE of
        /// each selected row and skipping rows whose CARDCODE is DBNull. The check runs only when
        /// at least one code was gathered, and a report appears only if errors come back.
        /// </summary>
        public void check_doc_Execute(ToolBase tool)
        {
            if (utcPersonification.SelectedTab.Index == 0 && ugIndani.Selected.Cells.Count != 0)
            {
                List<long> list = new List<long>();
                foreach (UltraGridRow row in GetSelectedRows(ugIndani))
                {
                    if (row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        list.Add(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                    }
                }
                if (list.Count > 0)
                {
                    // Each returned error carries its document name, field name, optional line
                    // number and message; with none returned no window is shown.
                    List<DocErrorInfo> errors = Reps.CheckDocumentList(list, false);
                    if (errors.Count > 0)
                    {
                        // Starting at 0 means the first error always opens a new heading unless
                        // its card code is itself 0.
                        long lastCardCode = 0;
                        StringBuilder sb = new StringBuilder();
                        foreach (DocErrorInfo error in errors)
                        {
                            // A heading is written only when the card code differs from the
                            // previous error's, so all errors of one card sit under one document
                            // name only if the returned list keeps them together.
                            if (lastCardCode != error.cardCode)
                            {
                                sb.Append(Environment.NewLine + Environment.NewLine);
                                sb.Append(error.docName + Environment.NewLine);
                            }

                            sb.Append(string.Format("\t- {0}{1} : {2}",
                                error.docFieldName,
                                error.line > 0 ? "(" + error.line.ToString() + ") " : string.Empty,
                                error.errorMessage + Environment.NewLine
                            ));

                            lastCardCode = error.cardCode;
                        }
                        FormTextPrm.CallFormTextPrm(CurrentYear, sb.ToString(), "Результат перевірки");
                    }
                }
            }           
        }

        /// <summary>
        /// The conversion and the grid refresh run only after a confirmed dialog, and they run even
        /// if every file name on the form was left empty.
        /// </summary>
        void import_Execute(ToolBase tool)
        {
            ImportForm importForm = new ImportForm();
            if (importForm.ShowDialog() == DialogResult.OK)
            {
                ImportPersonification(importForm.GetImportDir,
                                      importForm.GetCauseList,
                                      importForm.GetEmployeesList,
                                      importForm.GetPrivDataAboutPerson,
                                      importForm.GetPersonWithoutPayment);

                // Turns the freshly imported data for the current firm, period type and year into
                // its source form before the grids are reloaded.
                TELDANEXFunc.ConvertFSPPTAB1ToSRC(TELDANEX, Client.Globals.CurrentFirm, currentPerType, CurrentYear);
                UpdateGrids();
            }
        }

        /// <summary>
        /// Імпорт даних персоніфікованого обліку
        /// </summary>
        /// <param name="importDir">шлях до каталогу з даними для імпорту</param>
        void ImportPersonification(string importDir, string causeList, string employeesList, string privDataAboutPerson, string personWithoutPayment)
        {
            // All four readers append to this one log, and the same ImportTELDANEX instance serves
            // every file in the order below.
            StringBuilder outLog = new StringBuilder();
            ImportTELDANEX importTELDANEX = new ImportTELDANEX();
            object _wait = null;
            try
            {
                // The wait window is hidden in the finally block whether the import succeeds or
                // throws.
                _wait = Client.Globals.MainWindow.ShowWait("Чекайте, триває імпорт даних...");
                if (!String.IsNullOrEmpty(causeList))
                {
                    // A name with no backslash is taken as relative to importDir, so "a.txt" with
                    // importDir "C:\imp" becomes "C:\imp\a.txt". A name holding a backslash is
                    // used as it stands. The same rule is repeated for each of the four lists.
                    int index = causeList.IndexOf("\\");
                    string fileImport = string.Empty;
                    if (index == -1)
                    {
                        fileImport = System.IO.Path.Combine(importDir, causeList);
                    }
                    else
                    {
                        fileImport = causeList;
                    }                   
                    // The extension is the text after the last dot, upper-cased. A name with no
                    // dot yields the whole name, which matches no case, so that file is skipped
                    // without any log entry, as is any other extension.
                    string ext = fileImport.Substring(fileImport.LastIndexOf('.') + 1).ToUpper();
                    switch (ext)
                    {
                        case "TXT":
                            importTELDANEX.FillKPSELFromTxt(fileImport, ref outLog);
                            break;
                        case "ZIP":
                            // The archive is unpacked into tempDir and the text file found there
                            // is read; UnZip returns an empty string when the archive is missing
                            // or holds no matching file.
                            string txtInZip = UnZip(fileImport);
                            importTELDANEX.FillKPSELFromTxt(txtInZip, ref outLog);
                            break;
                        case "DBF":
                            importTELDANEX.FillKPSELFromDBF(fileImport, ref outLog);
                            break;
                    }
                }

                // Runs independently of the cause list above, so any subset of the four files can
                // be imported in one go.
                if (!String.IsNullOrEmpty(employeesList))
                {
                    int index = employeesList.IndexOf("\\");
                    string fileImport = string.Empty;
                    if (index == -1)
                    {
                        fileImport = System.IO.Path.Combine(importDir, employeesList);
                    }
                    else
                    {
                        fileImport = employeesList;
                    } 
                    string ext = fileImport.Substring(fileImport.LastIndexOf('.') + 1).ToUpper();
                    switch (ext)
                    {
                        case "TXT":
                            importTELDANEX.FillDRFOFromTxt(fileImport, ref outLog);
                            break;
                        case "ZIP":
                            string txtInZip = UnZip(fileImport);
                            importTELDANEX.FillDRFOFromTxt(txtInZip, ref outLog);
                            break;
                        case "DBF":
                            importTELDANEX.FillDRFOFromDBF(fileImport, ref outLog);
                            break;
                    }
                }
                if (!String.IsNullOrEmpty(privDataAboutPerson))
                {
                    int index = privDataAboutPerson.IndexOf("\\");
                    string fileImport = string.Empty;
                    if (index == -1)
                    {
                        fileImport = System.IO.Path.Combine(importDir, privDataAboutPerson);
                    }
                    else
                    {
                        fileImport = privDataAboutPerson;
                    } 
                    string ext = fileImport.Substring(fileImport.LastIndexOf('.') + 1).ToUpper();
                    switch (ext)
                    {
                        case "TXT":
                            importTELDANEX.ImportINDANIFromTXT(fileImport, ref outLog);
                            break;
                        case "ZIP":
                            string txtInZip = UnZip(fileImport);
                            importTELDANEX.ImportINDANIFromTXT(txtInZip, ref outLog);
                            break;
                        case "DBF":
                            importTELDANEX.ImportINDANIFromDBF(fileImport, ref outLog);
                            break;
                    }
                }
                // Last of the four readers; it follows the same path and extension rules as the
                // previous three.
                if (!String.IsNullOrEmpty(personWithoutPayment))
                {
                    int index = personWithoutPayment.IndexOf("\\");
                    string fileImport = string.Empty;
                    if (index == -1)
                    {
                        fileImport = System.IO.Path.Combine(importDir, personWithoutPayment);
                    }
                    else
                    {
                        fileImport = personWithoutPayment;
                    } 
                    string ext = fileImport.Substring(fileImport.LastIndexOf('.') + 1).ToUpper();
                    switch (ext)
                    {
                        case "TXT":
                            importTELDANEX.FillINDBSVFromTxt(fileImport, ref outLog);
                            break;
                        case "ZIP":
                            string txtInZip = UnZip(fileImport);
                            importTELDANEX.FillINDBSVFromTxt(txtInZip, ref outLog);
                            break;
                        case "DBF":
                            importTELDANEX.FillINDBSVFromDBF(fileImport, ref outLog);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is carried to the caller.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (_wait != null)
                    Client.Globals.MainWindow.HideWait(_wait);
            }

            // The protocol window appears only when a reader wrote something to the log; an empty
            // log shows nothing.
            if (outLog.Length > 0)
            {
                // Each header line is inserted at position 0, so the lines come out in reverse
                // order of these calls: separator, title, separator, chosen directory, start time,
                // then the readers' log.
                outLog.Insert(0, DateTime.Now + " Початок імпорту даних" + Environment.NewLine + Environment.NewLine);

                if (!String.IsNullOrEmpty(importDir))
                    outLog.Insert(0, "Обрано каталог з даними для iмпорту: " + importDir + Environment.NewLine + Environment.NewLine);

                outLog.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
                outLog.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
                outLog.Insert(0, "===============================" + Environment.NewLine);

                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, outLog.ToString(), "Протокол імпорту даних");
            }
        }

        /// <summary>
        /// Removes tempDir with all its contents so leftovers from an earlier archive cannot be
        /// picked up by UnZip.
        /// </summary>
        private void CleanDirectory()
        {
            if (System.IO.Directory.Exists(tempDir))
            {
                System.IO.Directory.Delete(tempDir, true);
            }
        }

        private void CreateDirectory()
        {
            if (!System.IO.Directory.Exists(tempDir))
            {
                System.IO.Directory.CreateDirectory(tempDir);
            }
        }

        /// <summary>
        /// Returns the full path of the first extracted file whose name ends in TXT, or an empty
        /// string when the archive does not exist or nothing matches. Each call wipes tempDir
        /// first, so a path returned earlier stops being valid once UnZip runs again.
        /// </summary>
        private string UnZip(string aFileZIP)
        {
            string sAU = string.Empty;

            // Чистимо каталог і створюємо його якщо немає
            CleanDirectory();
            CreateDirectory();

            if (System.IO.File.Exists(aFileZIP))
            {
                ICSharpCode.SharpZipLib.Zip.FastZip fz = new ICSharpCode.SharpZipLib.Zip.FastZip();
                // The null file filter extracts every entry of the archive into tempDir.
                fz.ExtractZip(aFileZIP, tempDir, null);

                // Files whose names start with LAB are deleted before the search, so they can
                // never be returned even if they end in TXT.
                string[] labFiles = System.IO.Directory.GetFiles(tempDir, "LAB*.*");
                if (labFiles.Length > 0)
                {
                    //видалєм файли LAB
                    int i = 0;
                    // The do-while is safe here only because the guard above ensures at least one
                    // element exists.
                    do
                    {
                        System.IO.File.Delete(labFiles[i]);
                        i++;
                    } while (i < labFiles.Length);
                }

                string[] files = System.IO.Directory.GetFiles(tempDir, "*.*TXT");
                if (files.Length > 0)
                {
                    // When several files match, only the first one listed by the directory is
                    // returned.
                    sAU = files[0];
                }
            }

            return sAU;
        }

        /// <summary>
        /// Creates one empty document of form 946 for the current firm and user, dated the first of
        /// December of the current year, then opens it for editing.
        /// </summary>
        void addpernew_Execute(ToolBase tool)
        {
            IReps reps = (IReps)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));
            DocCrtParam param = new DocCrtParam();
            int year = CurrentYear;
            param.FormCode = 946;
            param.PerDate = new DateTime(year, 12, 1);
            param.PerType = (EPeriodType)currentPerType;
            param.IDOrg = Client.Globals.CurrentFirm;
            param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            // Every document created in this control passes -1 as CtrlSum.
            param.CtrlSum = -1;
            param.CrtUserId = Client.Globals.UserID;
            // The document exists in storage from here on, even if opening the view below fails.
            long cardCode = reps.CreateDocument(param);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ZDocumentImplData docData = reps.OpenDocument(cardCode, false);
                docData.EnableOp = EnableOperations.All;
                DocManager.OpenDocView(docData, SubSystems.TELDANEX);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // The document grid and the main menu are refreshed after the view has been opened.
            UpdateFindani();
            RefreshMainMenu();
        }

        /// <summary>
        /// Lets the user pick people from the "physpersons" directory and creates one form 946
        /// document per picked record, filled from that record and the document's system fields.
        /// Nothing happens when the picker returns no records.
        /// </summary>
        void addperrst_Execute(ToolBase tool)
        {
            List<Dictionary<string, object>> records = FormZvitSpr.GetRecords("physpersons", new List<string>());
            if (records.Count > 0)
            {
                IReps reps = (IReps)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));
                int year = CurrentYear;
                foreach (Dictionary<string, object> record in records)
                {
                    DocCrtParam param = new DocCrtParam();
                    param.FormCode = 946;
                    param.PerDate = new DateTime(year, 12, 1);
                    param.PerType = (EPeriodType)currentPerType;
                    param.IDOrg = Client.Globals.CurrentFirm;
                    param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    param.CtrlSum = -1;
                    param.CrtUserId = Client.Globals.UserID;
                    long cardCode = reps.CreateDocument(param);

                    using (ZDocumentImplData document = reps.OpenDocument(cardCode, false))
                    {
                        System.Data.DataSet ds = document.GetDocumentDS();
                        // The tax number comes from the record's NUM value, passed through
                        // ZMonthPersValidate.FormatINN.
                        ds.Tables[0].Rows[0]["KPU_INN"] = ZMonthPersValidate.FormatINN(record["NUM"]);
                        
                        string fam = string.Empty;
                        string im = string.Empty;
                        string oc = string.Empty;

                        // NAME is split at spaces into three parts: "AAA BBB CCC DDD" gives AAA,
                        // BBB and "CCC DDD", because everything after the second space stays in
                        // the last part. A single word fills only the first part, leaving the
                        // other two empty.
                        string name = record["NAME"].ToString();

                        int index = name.IndexOf(' ');
                        fam = name;
                        if (index != -1)
                        {
                            fam = fam.Remove(index).Trim();
                            name = name.Remove(0, index).Trim();
                            im = name;
                            index = im.IndexOf(' ');
                            if (index != -1)
                            {
                                im = im.Remove(index).Trim();
                                name = name.Remove(0, index).Trim();
                                oc = name.Trim();
                            }
                        }

                        // System fields of the new document supply the firm, report date, period
                        // and signer values copied into the first row below.
                        System.Data.DataSet sysFields = reps.GetSysFields(cardCode);

                        // Each name part is cut to fit: 30 characters for the first and third
                        // parts, 27 for the second.
                        ds.Tables[0].Rows[0]["KPU_FAM"] = fam.Length > 30 ? fam.Remove(30) : fam;
                        ds.Tables[0].Rows[0]["KPU_IMJ"] = im.Length > 27 ? im.Remove(27) : im;
                        ds.Tables[0].Rows[0]["KPU_OTC"] = oc.Length > 30 ? oc.Remove(30) : oc;

                        ds.Tables[0].Rows[0]["FIRM_NAME"] = sysFields.Tables[0].Rows[0]["FIRM_NAME"];                        
                        ds.Tables[0].Rows[0]["REP_NYEAR"] = sysFields.Tables[0].Rows[0]["REP_NYEAR"];
                        ds.Tables[0].Rows[0]["N5"] = "X";
                        ds.Tables[0].Rows[0]["N10"] = CurrentYear;
                        ds.Tables[0].Rows[0]["REP_DATE"] = sysFields.Tables[0].Rows[0]["REP_DATE"];
                        ds.Tables[0].Rows[0]["FIRM_RUK"] = sysFields.Tables[0].Rows[0]["FIRM_RUK"];
                        ds.Tables[0].Rows[0]["FIRM_BUH"] = sysFields.Tables[0].Rows[0]["FIRM_BUH"];
                        ds.Tables[0].Rows[0]["REP_KS"] = sysFields.Tables[0].Rows[0]["REP_KS"];
                        ds.Tables[0].Rows[0]["REP_PERDAT"] = sysFields.Tables[0].Rows[0]["REP_PERDAT"];
                        ds.Tables[0].Rows[0]["REP_PERTYP"] = sysFields.Tables[0].Rows[0]["REP_PERTYP"];

                        // Combines NUM and the three name parts with single spaces, so empty parts
                        // still leave their spaces.
                        ds.Tables[0].Rows[0]["VD"] = record["NUM"].ToString() + " " + fam + " " + im + " " + oc;

                        // A missing DATEADD leaves N15 to N17 and DATEADD unset.
                        if (record["DATEADD"] != DBNull.Value)
                        {                            
                            DateTime dtAdd = Convert.ToDateTime(record["DATEADD"]);
                            // A start on or after the first of January of the current year is
                            // written as its own day, month and year. Day 5 becomes "05", and a
                            // four-digit year keeps only its last two digits.
                            if (dtAdd >= new DateTime(CurrentYear, 01, 01))
                            {
                                ds.Tables[0].Rows[0]["N15"] = dtAdd.Day.ToString().Length == 1 ? "0" + dtAdd.Day : dtAdd.Day.ToString();
                                ds.Tables[0].Rows[0]["N16"] = dtAdd.Month.ToString().Length == 1 ? "0" + dtAdd.Month : dtAdd.Month.ToString();
                                ds.Tables[0].Rows[0]["N17"] = dtAdd.Year.ToString().Remove(0, 2);
                                ds.Tables[0].Rows[0]["DATEADD"] = dtAdd;
                            }
                            else
                            {
                                // An earlier start is written as the first of January of the
                                // current year in the split fields, while the DATEADD column keeps
                                // the record's original value.
                                ds.Tables[0].Rows[0]["N15"] = "01";
                                ds.Tables[0].Rows[0]["N16"] = "01";
                                ds.Tables[0].Rows[0]["N17"] = CurrentYear.ToString().Remove(0, 2);
                                ds.Tables[0].Rows[0]["DATEADD"] = record["DATEADD"];
                            }
                        }
                        // The end date is split into N18 to N20 with the same zero padding and
                        // two-digit year as the start date, but without the current-year
                        // adjustment.
                        if (record["DATEEND"] != DBNull.Value)
                        {
                            DateTime dtEnd = Convert.ToDateTime(record["DATEEND"]);
                            ds.Tables[0].Rows[0]["N18"] = dtEnd.Day.ToString().Length == 1 ? "0" + dtEnd.Day : dtEnd.Day.ToString();
                            ds.Tables[0].Rows[0]["N19"] = dtEnd.Month.ToString().Length == 1 ? "0" + dtEnd.Month : dtEnd.Month.ToString();
                            ds.Tables[0].Rows[0]["N20"] = dtEnd.Year.ToString().Remove(0, 2);
                            ds.Tables[0].Rows[0]["DATEEND"] = dtEnd;
                        }
                        // N11 is marked only when WORKBOOK is present and nonzero.
                        if (record["WORKBOOK"] != DBNull.Value && Convert.ToInt32(record["WORKBOOK"]) != 0)
                        {
                            ds.Tables[0].Rows[0]["N11"] = "X";
                        }

                        // The changes were made in place on the DataSet returned by GetDocumentDS;
                        // the document is then saved through the same reps instance.
                        document.SetDocumentDS((System.Data.DataSet)null);
                        document.SaveDocument(reps);
                    }
                }

                UpdateFindani();
                RefreshMainMenu();
            }
        }

        /// <summary>
        /// Resolves the package from the active row and passes its id to PachkaExport with 0 and
        /// true. Nothing happens when no row is active.
        /// </summary>
        void save_crypt_doc_Execute(ToolBase tool)
        {
            if (ugPACK.ActiveRow != null)
            {
                UltraGridRow parentRow = null;
                // Only one level is climbed: a child row is replaced by its parent, and a
                // top-level row is used as it is.
                if (ugPACK.ActiveRow.ParentRow != null)
                {
                    parentRow = ugPACK.ActiveRow.ParentRow;
                }
                else
                {
                    parentRow = ugPACK.ActiveRow;
                }
                string strId = parentRow.Cells["id"].Value.ToString();

                packForm.PachkaExport(0, strId, true);
            }
        }

        /// <summary>
        /// Same package lookup as save_crypt_doc_Execute, but passes false as the third argument to
        /// PachkaExport.
        /// </summary>
        void export_Execute(ToolBase tool)
        {
            if (ugPACK.ActiveRow != null)
            {
                UltraGridRow parentRow = null;
                if (ugPACK.ActiveRow.ParentRow != null)
                {
                    parentRow = ugPACK.ActiveRow.ParentRow;
                }
                else
                {
                    parentRow = ugPACK.ActiveRow;
                }
                string strId = parentRow.Cells["id"].Value.ToString();

                packForm.PachkaExport(0, strId, false);
            }
        }

        /// <summary>
        /// The user must first answer Yes to a warning. Then the package of the active row is
        /// passed to PachkaExport with 1 and true, and the package grid is reloaded.
        /// </summary>
        void send_Execute(ToolBase tool)
        {
            string strSec = string.Empty;
            // strSec is empty, so the formatted warning gets an empty string for its placeholder.
            if (MsgBox.Show(String.Format(GalsaRix.NoSendTELDANEXYear2011, strSec), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (ugPACK.ActiveRow != null)
                {
                    UltraGridRow parentRow = null;
                    if (ugPACK.ActiveRow.ParentRow != null)
                    {
                        parentRow = ugPACK.ActiveRow.ParentRow;
                    }
                    else
                    {
                        parentRow = ugPACK.ActiveRow;
                    }
                    string strId = parentRow.Cells["id"].Value.ToString();
                    packForm.PachkaExport(1, strId, true);
                    UpdatePack();
                }
            }
        }

        /// <summary>
        /// Opens the edit form that fits the selected tab for the current row. Tabs other than 1, 2
        /// and 3 are ignored.
        /// </summary>
        void edit_rec_Execute(ToolBase tool)
        {
            switch (utcPersonification.SelectedTab.Index)
            {
                case 1://Фізична особа
                    if (spBS.Current != null)
                    {
                        // The person is looked up by firm and by the row's NUM after
                        // DropPassportBK; if no row is found, nothing opens.
                        DataTable dt = ((IPersonSpr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr))).GetPersonByINNAndIDORG(Client.Globals.CurrentFirm, ZMonthPersValidate.DropPassportBK((spBS.Current as DataRowView)["NUM"].ToString()));
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            PersonEdit.CallPersonEdit(dt.DefaultView[0], false);
                            UpdateSp();
                        }
                    }
                    break;

                case 2://СПП
                    if (sppBS.Current != null)
                    {
                        // A row with PN set is opened in the form with editing turned off.
                        bool canEdit = true;
                        if ((sppBS.Current as DataRowView)["PN"] != DBNull.Value)
                        {
                            canEdit = false;
                        }
                        // The form receives a copy of the whole table, so the bound table changes
                        // only through the current row. The table is written back and the grids
                        // refreshed only when the form returns true.
                        if (FormSPP.CallFormSPP(sppBS.Current as DataRowView, 
                                                CurrentYear, 
                                                (sppBS.DataSource as DataTable).Copy(), 
                                                canEdit))
                        {
                            TELDANEX.UpdateFSPP_SRC(sppBS.DataSource as PFUDS.FSPP_SRCDataTable);
                            UpdateSpp();
                            ugSPP.Refresh();
                        }
                    }
                    break;

                case 3://БСВ
                    if (bsvBS.Current != null)
                    {
                        // For this tab the lock is read from the main record found by the row's
                        // CARDCODE, not from the row itself; with no main record the row stays
                        // editable.
                        DataTable dt = TELDANEX.GetFFPEN6_MAINByCode(Convert.ToInt64((bsvBS.Current as DataRowView)["CARDCODE"]));
                        bool canEdit = true;
                        if (dt.Rows.Count > 0 && dt.Rows[0]["PN"] != DBNull.Value)
                        {
                            canEdit = false;
                        }
                        if (FormBSV.CallFormBSV(bsvBS.Current as DataRowView, CurrentYear,
                                                (bsvBS.DataSource as DataTable).Copy(),
                                                canEdit))
                        {
                            // Saves the table that backs the current row's view after the form
                            // confirms.
                            TELDANEX.UpdateFFPEN6_TAB1((bsvBS.Current as DataRowView).DataView.Table as PFUDS.FFPEN6_TAB1DataTable);
                            ugBSV.Refresh();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the current item of the selected tab. Tab 0 opens the document behind the row, and
        /// tab 4 either expands a package row or opens a document inside it.
        /// </summary>
        void edit_Execute(ToolBase tool)
        {
            switch (utcPersonification.SelectedTab.Index)
            {
                case 0://Крупи
                    if (indaniBS.Current != null)
                    {
                        var _wait = Client.Globals.MainWindow;
                        try
                        {
                            // The inner catch rethrows the innermost exception, so a
                            // DocOperationException wrapped inside another exception still reaches
                            // the message box below. Any other exception type leaves this method
                            // after the cursor is restored.
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                long cardCode = Convert.ToInt64((indaniBS.Current as DataRowView)["CARDCODE"]);
                                IReps reps = (IReps)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));

                                ZDocumentImplData docData = reps.OpenDocument(cardCode, false);
                                docData.EnableOp = EnableOperations.All;
                                // A document whose row has PN set opens read-only.
                                if ((indaniBS.Current as DataRowView)["PN"] != DBNull.Value)
                                {
                                    docData.ReadOnly = true;
                                }

                                // The list may come back null, so it is created before the names
                                // are added.
                                if (docData.DisabledMenuItemsList == null)
                                {
                                    docData.DisabledMenuItemsList = new List<string>();
                                }
                                // These commands are disabled in the opened view, so export,
                                // encrypted save, copy and delete cannot be run from inside it.
                                docData.DisabledMenuItemsList.AddRange(new string[] 
                                { 
                                    "load_doc_data",
                                    "set_sign_reestr",
                                    "export",
                                    "save_crypt_doc",
                                    "copy", 
                                    "del" 
                                });

                                DocManager.OpenDocView(docData, SubSystems.TELDANEX);
                            }
                            catch (Exception ex)
                            {
                                throw ex.GetBaseException();
                            }
                        }
                        catch (DocOperationException ex)
                        {
                            MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally 
                        {
                            this.Cursor = Cursors.Default;
                        }
                        
                        // The grid is reloaded after the view opens, and also after an error has
                        // been shown.
                        UpdateFindani();
                    }
                    break;

                case 4://Пачки
                    if (ugPACK.ActiveRow != null)
                    {
                        // Rows of bands 0 and 1 are package levels and only expand. Any deeper row
                        // is taken as a document.
                        if (ugPACK.ActiveRow.Band.Index == 0 || ugPACK.ActiveRow.Band.Index == 1)
                        {
                            ugPACK.ActiveRow.Expanded = true;
                        }
                        else
                        {
                            var _wait = Client.Globals.MainWindow;
                            try
                            {
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    long code = -1;
                                    // If CODE is missing or not a number, code stays 0 or below
                                    // and no document is opened.
                                    Int64.TryParse(ugPACK.ActiveRow.Cells["CODE"].Value.ToString(), out code);
                                    if (code > 0)
                                    {
                                        ZDocumentImplData docData =
                                            (Reps.OpenDocument(Convert.ToInt64(ugPACK.ActiveRow.Cells["CODE"].Value), false)
                                                as ZDocumentImplData);

                                        // Only form 968 can be edited from the package tab; every
                                        // other form opens read-only.
                                        if ((int)(ugPACK.ActiveRow.ListObject as DataRowView)["IDFORM"] != 968)
                                        {
                                            docData.ReadOnly = true;
                                        }

                                        docData.EnableOp = EnableOperations.All;

                                        // For form 947, TAB1_A1 is renumbered in memory before the
                                        // view opens, restarting at 1 on each printed page. With
                                        // 10 rows per page, rows 0 to 9 get 1 to 10 and row 10
                                        // gets 1 again.
                                        if ((int)(ugPACK.ActiveRow.ListObject as DataRowView)["IDFORM"] == 947)
                                        {
                                            VisualDocument doc = docData.GetDocumentInstance();
                                            IDocumentTable table = doc.GetTable("TAB1");
                                            int count = table.GetRowCount();
                                            int nn = 1;
                                            for (int i = 0; i < count; i++)
                                            {
                                                if (i % doc.Report.PageRowsCount == 0)
                                                {
                                                    nn = 1;
                                                }
                                                else
                                                {
                                                    nn = nn + 1;
                                                }
                                                table.GetRow(i).SetValue("TAB1_A1", nn);
                                            }
                                        }

                                        DocManager.OpenDocView(docData, SubSystems.TELDANEX);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex.GetBaseException();
                                }
                            }
                            catch (DocOperationException ex)
                            {
                                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns false only when the user answers No to the deletion question; every other answer
        /// counts as consent.
        /// </summary>
        bool AskForDelete()
        {
            if (MsgBox.Show(Properties.Resources.DelCertReestr,
                            Client.Globals.PrgName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Climbs from the given row to its top-level row, then walks that row's children in order
        /// and collects the last child of each. The result has one entry per child.
        /// </summary>
        List<UltraGridRow> GetRowsFromPackage(UltraGridRow ugRow)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            UltraGridRow row = GetRowFromBand1(ugRow);
            row = row.GetChild(ChildRow.First);
            while (row != null)
            {
                rows.Add(row.GetChild(ChildRow.Last));
                row = row.GetSibling(SiblingRow.Next);
            }
            return rows;
        }

        /// <summary>
        /// Recurses up ParentRow until a row has no parent, returning that top-level row. A null
        /// row is returned as null.
        /// </summary>
        UltraGridRow GetRowFromBand1(UltraGridRow ugRow)
        {
            if (ugRow != null && ugRow.ParentRow != null)
            {
                ugRow = GetRowFromBand1(ugRow.ParentRow);
            }
            return ugRow;
        }

        /// <summary>
        /// Deletes the selected rows of the SPP or BSV tab after the user confirms. Any row with PN
        /// set stops the whole deletion before a row is touched.
        /// </summary>
        void del_rec_Execute(ToolBase tool)
        {
            switch (utcPersonification.SelectedTab.Index)
            {
                case 2://СПП
                    if (sppBS.Current != null)
                    {
                        // A row with PN filled in is locked, so the current row's PN and those of
                        // the selected rows are checked before any rows are deleted.
                        if ((sppBS.Current as DataRowView)["PN"] != DBNull.Value)
                        {
                            MsgBox.Show(errPN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (ugSPP.Selected.Cells.Count != 0 || sppBS.Current != null)
                        {
                            if (AskForDelete())
                            {
                                // Only the selected grid rows are deleted; when none are selected,
                                // confirming does nothing.
                                List<UltraGridRow> selectedRows = GetSelectedRows(ugSPP);
                                if (selectedRows.Count > 0)
                                {
                                    foreach (UltraGridRow row in selectedRows)
                                    {
                                        DataRowView drv = row.ListObject as DataRowView;
                                        if (drv != null && drv["PN"] != DBNull.Value)
                                        {
                                            MsgBox.Show(errPN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    // All PN checks have passed at this point, so the rows are
                                    // removed without a further prompt and the table is saved once
                                    // afterwards.
                                    for (int i = 0; i < selectedRows.Count; i++)
                                    {
                                        selectedRows[i].Delete(false);
                                    }
                                    TELDANEX.UpdateFSPP_SRC(sppBS.DataSource as PFUDS.FSPP_SRCDataTable);
                                    UpdateSpp();
                                }
                            }
                        }
                    }
                    break;

                case 3://БСВ
                    if (bsvBS.Current != null)
                    {
                        if ((bsvBS.Current as DataRowView)["PN"] != DBNull.Value)
                        {
                            MsgBox.Show(errPN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (ugBSV.Selected.Cells.Count != 0 || bsvBS.Current != null)
                        {
                            if (AskForDelete())
                            {
                                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));
                                // CODE of the current row decides the single-row case below; rows
                                // with CODE below 1 are never deleted.
                                long code = Convert.ToInt64((bsvBS.Current as DataRowView)["CODE"]);
                                List<long> cardCodes = new List<long>();
                                List<UltraGridRow> selectedRows = GetSelectedRows(ugBSV);
                                foreach (UltraGridRow row in selectedRows)
                                {
                                    DataRowView drv = row.ListObject as DataRowView;
                                    if (drv != null && drv["PN"] != DBNull.Value)
                                    {
                                        MsgBox.Show(errPN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                // With several rows selected each qualifying row is deleted and
                                // its card code kept. Otherwise only the current row is handled,
                                // which applies even when exactly one other row is selected.
                                if (selectedRows.Count > 1)
                                {
                                    foreach (UltraGridRow row in selectedRows)
                                    {
                                        code = Convert.ToInt64(row.Cells["CODE"].Value);
                                        long cardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                                        if (code >= 1)
                                        {
                                            row.Delete(false);
                                            cardCodes.Add(cardCode);
                                        }
                                    }
                                }
                                else
                                {
                                    if (code >= 1)
                                    {
                                        cardCodes.Add(Convert.ToInt64((bsvBS.Current as DataRowView)["CARDCODE"]));
                                        (bsvBS.Current as DataRowView).Delete();
                                    }
                                    else
                                    {
                                        // A current row with CODE below 1 ends the command without
                                        // saving or refreshing the menu.
                                        return;
                                    }
                                }
                                // The edited table is saved first, then the main records for the
                                // removed card codes are deleted one by one.
                                TELDANEX.UpdateFFPEN6_TAB1(bsvBS.DataSource as PFUDS.FFPEN6_TAB1DataTable);

                                foreach (long cardCode in cardCodes)
                                {
                                    TELDANEX.DeleteFFPEN6_mainByCardCode(cardCode);
                                }
                                UpdateBsv();
                            }
                        }
                    }
                    break;
            }
            // Runs after either tab's work, but not on paths that returned early.
            RefreshMainMenu();
        }
        #endregion
    }
}
