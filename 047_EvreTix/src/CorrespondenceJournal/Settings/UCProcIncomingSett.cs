/*
 * Binds a ProcIncomingSettings object, obtained through GetSett, to the editors of the
 * incoming-documents processing panel and writes each edit straight back into that object.
 * DataBind fills every control while _UnlockUpdate is false, then unlocks and calls
 * uosExpType_ValueChanged once so the export type can decide which document types are visible.
 * Checking document types in the grid rebuilds DocTypes, and RefreshCharCodes then refills the
 * code list from them. dtCodes_RowChanged keeps the ALL_DOCS row exclusive with the individual
 * codes and stores the chosen codes in CharCodes. DataBind must run before the other handlers,
 * because it creates _DtCodes and binds the grids they read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using EvreTix.Mail;
using EvreTix.Org.Wizard;
using ZvitInterface;
using ZvitInterface.Model;
using ZvitClientInterface.Client;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitClientInterface;
using ZvitData;
namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCProcIncomingSett : UCAutoProcSettBase
    {
        /// <summary>
        /// While false, ugDocTypes_CellChange returns at once. On the first bind this keeps
        /// RefreshCharCodes from running before _DtCodes has been created.
        /// </summary>
        private bool _UnlockUpdate = false; // блокирует обработку/автоматический пересчет клифентских    параметров при первоначальном запросе.
        /// <summary>
        /// Backing table of ucbDocCodes with the columns CHECK, CHARCODE and ALLDOCS. Row 0 is
        /// always the ALL_DOCS row, and the rows after it hold one char code each.
        /// </summary>
        private DataTable _DtCodes;
        /// <summary>
        /// Display text of the row with ALLDOCS set to true. Checking that row stands for an empty
        /// CharCodes array.
        /// </summary>
        private static string ALL_DOCS = "Всі";
        /// <summary>
        /// Re-entrancy guard for dtCodes_RowChanged. It is held while RefreshCharCodes refills the
        /// table and while the handler itself rewrites check cells, so those writes do not trigger
        /// it again.
        /// </summary>
        private bool _LockRowChanged = false;
        /// <summary>
        /// Overlay created by ShowWaitScreen in ub_EditAccept_Click and removed by HideWait.
        /// </summary>
        private UCWait wait;

        /// <summary>
        /// When Client.Globals.InZvit is false, the tax-inspection address editor and its label
        /// start hidden. DataBind shows them again if no address can be resolved automatically.
        /// </summary>
        public UCProcIncomingSett(AutoProcItemSettBase sett)
            : base(sett)
        {
            InitializeComponent();
            if (!Client.Globals.InZvit)
            {
                utxtAdrBook.Visible = false;
                ultraLabel5.Visible = false;
            }
        }

        public override void DataBind()
        {
            // Locks grid-driven recalculation while values are pushed into controls, because their
            // change events fire during binding.
            _UnlockUpdate = false;

            // The admin-defined paths are reloaded from the application settings before the
            // settings are read below.
            if (Client.Globals.UseAutoProcPathsDefinedInAppConfig)  //автопроцесор для массовых выгрузок
            {
                _Sett.LoadAppSettings(false);
                //указанные админом пути для выгрузок не могут быть изменены
                uteExpPath.Enabled = false;
                uteGNAUPath.Enabled = false;
            }

            ProcIncomingSettings proc = GetSett<ProcIncomingSettings>();

            DateTime? dtb = proc.DateBeg;
            DateTime? dte = proc.DateEnd;

            // With no usable start date the editor defaults to 15 days before today; on the 20th
            // it would show the 5th.
            if (proc.UseDateBeg && dtb.HasValue)
                udteDateBeg.DateTime = dtb.Value;
            else
                udteDateBeg.DateTime = DateTime.Today.AddDays(-15);

            if (proc.UseDateEnd && dte.HasValue)
                udteDateEnd.DateTime = dte.Value;
            else
                udteDateEnd.DateTime = DateTime.Today;

            // Checkboxes are set after the dates, and each date editor is enabled only when its
            // checkbox is checked.
            uceDateBeg.Checked = proc.UseDateBeg;
            uceDateEnd.Checked = proc.UseDateEnd;

            udteDateBeg.Enabled = uceDateBeg.Checked;
            udteDateEnd.Enabled = uceDateEnd.Checked;

            uceSendQuery.Checked = proc.SendGovQuery;
            // Same rule as uceSendQuery_CheckedChanged: merging and the without-receipt filter can
            // only be edited while queries are sent.
            uceMergeDoc.Enabled = uceSendWithoutKvt.Enabled = uceSendQuery.Checked;
            uceSendWithoutKvt.Checked = proc.IgnoreWithKvt;
            uceMergeDoc.Checked = proc.MergeIntoSingleDocument;
            uCE_AutoAccept.Checked = proc.AutoAccept;
            uceAutoAccept.Checked = proc.AutoAcceptDelay;
            // uneDays has a Minimum of 1, so a stored 0 is shown as 1. NumericUpDown rejects
            // values below its Minimum.
            uneDays.Value = proc.AutoAcceptDelayDays == 0 ? 1 : proc.AutoAcceptDelayDays;
            // An empty model is replaced by the JSON of a default AutoAcceptModel, so later calls
            // to getModelFromString have something to parse.
            if (String.IsNullOrEmpty(proc.AutoAcceptModel))
            {
                GetSett<ProcIncomingSettings>().AutoAcceptModel = AutoAcceptModel.getJsonFromAutoAccectModel(new AutoAcceptModel());
            }
            UpdateAutoAcceptSettings();

            // Set when no address is stored or the stored code no longer resolves. Either case
            // triggers the fallback lookup below.
            bool bCheck = false;

            if (proc.AddrBookId != null)
            {
                var dsAdr = ObjHelper.GetIMail.GetAddrByCode((long)proc.AddrBookId);

                if (dsAdr != null && dsAdr.Count > 0)
                    utxtAdrBook.Text = dsAdr[0].RCVNAME + "  (" + dsAdr[0].RCVEMAIL + ")";
                else
                    bCheck = true;
            }
            else
                bCheck = true;

            if (bCheck)
            {
                // Fallback: from the firm's DPI addresses, exactly one row matching the fixed
                // CERTSERIAL is adopted and its CODE and serial are saved. Zero or several matches
                // leave the choice to the user by showing the editor.
                var dsAdr = ObjHelper.GetIMail.GetAddrListByType(MailAddrType.DPI, Client.Globals.CurrentFirm, string.Empty);
                if (dsAdr != null && dsAdr.Count > 0)
                {
                    var r = dsAdr.Select(string.Format("CERTSERIAL='{0}'", "43005393"));
                    if (r.Length == 1)
                    {
                        utxtAdrBook.Text = r[0]["RCVNAME"].ToString() + "  (" + r[0]["RCVEMAIL"].ToString() + ")";
                        GetSett<ProcIncomingSettings>().AddrBookId = (long)(r[0] as MailAddrBookDS.ADDRBOOKRow).CODE;
                        GetSett<ProcIncomingSettings>().RcvCertSerial = (r[0] as MailAddrBookDS.ADDRBOOKRow)["CERTSERIAL"].ToString();  //серия сертификата кто получатель
                    }
                    else
                    {
                        utxtAdrBook.Visible = true;
                        ultraLabel5.Visible = true;
                    }
                }
                else
                {
                    utxtAdrBook.Visible = true;
                    ultraLabel5.Visible = true;
                }
            }

            RTFTmplDS.HBSDOCDataTable dt = ObjHelper.GetRTFTmpl.GetHBSDOCSpr();
            // The CHECKED column defaults to false, so a type is marked only when the saved
            // DocTypes list contains it.
            dt.Columns.Add("CHECKED", typeof(bool)).DefaultValue = false;

            List<SDoc> showSdocs = proc.DocTypes;
            // When the firm may not run the ZVIT_INBOX_PROC module, the three types listed below
            // are dropped from the grid.
            var canDecrypt = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Client.Globals.CurrentFirm,
                SubSystems.ZVIT_INBOX_PROC);
            // Runs from the end because RemoveAt shifts later rows down. Going forward, removing
            // index 3 would move row 4 into slot 3 and it would be skipped.
            for (int i = dt.Count - 1; i >= 0; i--)
            {
                RTFTmplDS.HBSDOCRow r = dt[i];
                var curSdoc = (SDoc)r.CODE;
                // вырезаем из реестра отычеты ДФС по ТЗ
                if (curSdoc == SDoc.DpiTz2Active || curSdoc == SDoc.DpiTz2DecCancelAcc)
                {
                    dt.Rows.RemoveAt(i);
                    continue;
                }
                // Также для тех фирм, которые не используют расширение "выгрузка входящих"
                if (!canDecrypt)
                {
                    //   из реестра вырезаем декларацию об оружии, граждансткие договоры и ещё что-то
                    if (curSdoc == SDoc.DeclGunw || curSdoc == SDoc.Civil_Agreements || curSdoc == SDoc.Gunw_decl_cash)
                    {
                        dt.Rows.RemoveAt(i);
                        continue;
                    }
                }
                // A null DocTypes list leaves every row unchecked.
                r["CHECKED"] = showSdocs != null && showSdocs.Contains((SDoc)r.CODE);
            }

            // Marks the removals and CHECKED values as committed, so the bound grid starts from
            // unmodified rows.
            dt.AcceptChanges();
            ugDocTypes.DataSource = dt;
            // Sorts by CODE ascending; the false argument means not descending.
            ugDocTypes.DisplayLayout.Bands[0].SortedColumns.Add("CODE", false);

            // Relies on the option DataValues 0 to 4 in the designer matching the ExportType
            // values. Any CellChange rebuild this triggers is still blocked by the lock.
            uosExpType.CheckedIndex = (int)proc.ExportType;

            _UnlockUpdate = true;

            // CheckedChanged fires only on an actual change, so the next lines explicitly disable
            // the export group when the flag is false.
            uceAutoExport.Checked = proc.Export;

            if (!proc.Export)
                ugbAutoExport.Enabled = false;

            uceRegERPN.Checked = proc.ExportERPN;
            uceAccPartner.Checked = proc.ExportPartner;
            uteExpPath.Text = proc.ExportPath;
            uteGNAUPath.Text = proc.ExportGNAUPath;
            uceExportGNAU.Checked = proc.ExportGNAUEnabled;
            ugbExportGNAU.Enabled = uceExportGNAU.Checked;
            // Index 1 is the item whose DataValue is true (DBF VII), and index 0 is false (DBF
            // III).
            uceDBFVersion.SelectedIndex = proc.UseNewDBFExportFormat == true ? 1 : 0;
            uceOnlyRegistered.Checked = proc.ExportGNAURegisteredOnly;
            uceSendExciseSecondCopy.Checked = proc.SendExciseSecondCopy;

            // A new table is built on every bind. The RowChanged subscription is attached to it
            // only after the first refill.
            _DtCodes = new DataTable();
            _DtCodes.Columns.Add("CHECK", typeof(bool)).DefaultValue = false;
            _DtCodes.Columns.Add("CHARCODE");
            _DtCodes.Columns.Add("ALLDOCS", typeof(bool)).DefaultValue = false;
            ucbDocCodes.DataSource = _DtCodes;

            uceMergeFiles.Checked = proc.MergePDFIntoSingleFile;
            uceAddDocProt.Checked = proc.ExportAddDocProt;
            uceAddDocAttach.Checked = proc.ExportAddDocAttach;
            uceAddPartnerId.Checked = proc.ExportAddPartnerID;
            uceSplitDocsIntoFolders.Checked = proc.ExportSplitDocsIntoFolders;

            // Runs now that the grid is unlocked. It applies export-type visibility, rebuilds
            // DocTypes from the visible checked rows and refills the char codes, so saved types
            // the current export type hides are dropped.
            uosExpType_ValueChanged(null, null);
            _DtCodes.RowChanged += dtCodes_RowChanged;
            RestoreActivationPlan(ucActivationPlacement);
        }

        /// <summary>
        /// Rebuilds the code list from DocTypes. For example, with accessible codes A and B and
        /// CharCodes {B}, the rows are (false, ALL_DOCS), (false, A), (true, B); the final call
        /// then leaves ALL_DOCS unchecked and CharCodes as {B}.
        /// </summary>
        private void RefreshCharCodes()
        {
            _LockRowChanged = true;
            ProcIncomingSettings proc = GetSett<ProcIncomingSettings>();
            _DtCodes.BeginLoadData();
            _DtCodes.Clear();

            List<string> charCodes = proc.DocTypes == null ? new List<string>() :
                ObjHelper.GetRTFs.GetAllAccessibleCharcodesForOrg(Client.Globals.CurrentFirm, proc.DocTypes);
            string[] checkedChars = proc.CharCodes;
            // ALL_DOCS starts checked only when no specific codes are saved, which matches the
            // empty array written by dtCodes_RowChanged.
            _DtCodes.Rows.Add(new object[] { (checkedChars.Length == 0), ALL_DOCS, true });
            foreach (var code in charCodes)
            {
                _DtCodes.Rows.Add(new object[] { Array.IndexOf(checkedChars, code) >= 0, code, false });
            }
            _DtCodes.EndLoadData();
            _LockRowChanged = false;
            if (_DtCodes.Rows.Count > 0)
            {
                // Called directly with the last row as an Add, because the table was filled under
                // the lock. This normalises the ALL_DOCS row and writes CharCodes back.
                dtCodes_RowChanged(null, new System.Data.DataRowChangeEventArgs(_DtCodes.Rows[_DtCodes.Rows.Count - 1], DataRowAction.Add));
            }
        }

        /// <summary>
        /// Keeps ALL_DOCS and the individual codes mutually exclusive by reading and writing check
        /// cells through ucbDocCodes.Rows. The changed DataRow comes from e.Row.
        /// </summary>
        private void dtCodes_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (_LockRowChanged)
                return;
            var charCodes = new List<string>();
            try
            {
                _LockRowChanged = true;
                ucbDocCodes.BeginUpdate();
                bool IsChecked = Convert.ToBoolean(e.Row["CHECK"]);
                // When ALL_DOCS itself changed: if it is now checked, every other row is
                // unchecked. If it was unchecked, it is checked again and the method returns
                // before CharCodes is rewritten below.
                if (Convert.ToBoolean(e.Row["ALLDOCS"]))
                {
                    foreach (var row in ucbDocCodes.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["ALLDOCS"].Value))
                        {
                            if (IsChecked)
                                continue;
                            else
                            {
                                row.Cells["CHECK"].Value = true;
                                return;
                            }

                        }
                        if (IsChecked)
                            row.Cells["CHECK"].Value = false;
                    }
                }
                else
                {
                    // When a single code changed: checking it clears ALL_DOCS. Unchecking the last
                    // checked code re-checks ALL_DOCS, so with A and B checked, unchecking both
                    // leaves ALL_DOCS checked and CharCodes empty.
                    UltraGridRow rowAll = null;
                    bool IsCheckedInOther = false;
                    foreach (var row in ucbDocCodes.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["ALLDOCS"].Value))
                            rowAll = row;
                        else if (!IsCheckedInOther)
                            IsCheckedInOther = Convert.ToBoolean(row.Cells["CHECK"].Value);
                    }
                    if (IsChecked)
                        rowAll.Cells["CHECK"].Value = false;
                    else if (!IsCheckedInOther)
                        rowAll.Cells["CHECK"].Value = true;
                }
            }
            finally
            {
                ucbDocCodes.EndUpdate();
                _LockRowChanged = false;
            }

            // Stores only the checked non-ALL_DOCS codes; an empty array stands for all codes.
            foreach (DataRow r in _DtCodes.Rows)
            {
                if (Convert.ToBoolean(r["CHECK"]) && !Convert.ToBoolean(r["ALLDOCS"]))
                    charCodes.Add(r["CHARCODE"].ToString());
            }
            GetSett<ProcIncomingSettings>().CharCodes = charCodes.ToArray();
        }

        private void uceExportGNAU_CheckedChanged(object sender, EventArgs e)
        {
            ugbExportGNAU.Enabled = uceExportGNAU.Checked;
            GetSett<ProcIncomingSettings>().ExportGNAUEnabled = uceExportGNAU.Checked;
        }

        private void uteGNAUPath_TextChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportGNAUPath = uteGNAUPath.Text;

        }

        /// <summary>
        /// After the folder is chosen, the write probe runs unless the autoprocessor is unified and
        /// not local. On failure a message is shown and the path stays unchanged.
        /// </summary>
        private void uteGNAUPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Дополнительная проверка, если автопроцессор работает в режиме унифицированной выгрузки на сервере удаленном,
                    // либо клиентская машина.
                    if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                        if (!CheckWriteAccess(dlg.SelectedPath))
                        { MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", dlg.SelectedPath)); return; }
                    uteGNAUPath.Text = dlg.SelectedPath;
                    GetSett<ProcIncomingSettings>().ExportGNAUPath = uteGNAUPath.Text;
                }
            }
        }

        /// <summary>
        /// Shared by both date editors; any sender other than udteDateBeg is treated as the end
        /// date. A null editor value is stored as null.
        /// </summary>
        private void udte_ValueChanged(object sender, EventArgs e)
        {
            if (sender == udteDateBeg)
                GetSett<ProcIncomingSettings>().DateBeg = (DateTime?)udteDateBeg.Value;
            else
                GetSett<ProcIncomingSettings>().DateEnd = (DateTime?)udteDateEnd.Value;
        }

        private void uceSendQuery_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().SendGovQuery = uceSendQuery.Checked;
            uceMergeDoc.Enabled = uceSendWithoutKvt.Enabled = uceSendQuery.Checked;
        }

        private void uceSendWithoutKvt_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().IgnoreWithKvt = uceSendWithoutKvt.Checked;
        }

        private void uceMergeDoc_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().MergeIntoSingleDocument = uceMergeDoc.Checked;
        }

        private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
        {
            udteDateBeg.Enabled = uceDateBeg.Checked;
            GetSett<ProcIncomingSettings>().UseDateBeg = uceDateBeg.Checked;
            // Only the start date takes part in ActualizeExportBlockState, so the end-date handler
            // does not call it.
            ActualizeExportBlockState();
        }

        private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
        {
            udteDateEnd.Enabled = uceDateEnd.Checked;
            GetSett<ProcIncomingSettings>().UseDateEnd = uceDateEnd.Checked;
        }

        private void utxtAdrBook_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // A null result means the picker was cancelled, and the stored address stays as it
            // was.
            var dr = FormSelAddr.ShowSelAddr(MailAddrType.DPI, 0, false);
            if (dr != null)
            {
                GetSett<ProcIncomingSettings>().AddrBookId = dr.CODE;
                GetSett<ProcIncomingSettings>().RcvCertSerial = (dr as MailAddrBookDS.ADDRBOOKRow)["CERTSERIAL"].ToString();  //серия сертификата кто получатель
                utxtAdrBook.Text = dr.RCVNAME + "  (" + dr.RCVEMAIL + ")";
            }
        }

        /// <summary>
        /// Rebuilds DocTypes from the visible checked rows, then refreshes the char codes.
        /// uosExpType_ValueChanged also calls it with null arguments.
        /// </summary>
        private void ugDocTypes_CellChange(object sender, CellEventArgs e)
        {
            if (!_UnlockUpdate)
                return;

            List<SDoc> showSdocs = new List<SDoc>();
            foreach (UltraGridRow r in ugDocTypes.Rows)
            {
                // Text is read because during CellChange the edited cell's Value still holds the
                // previous value. Hidden rows are skipped even if checked.
                if (!r.Hidden && Convert.ToBoolean(r.Cells["CHECKED"].Text))
                    showSdocs.Add((SDoc)Convert.ToInt32(r.Cells["CODE"].Value));
            }

            GetSett<ProcIncomingSettings>().DocTypes = showSdocs;
            RefreshCharCodes();
        }

        private void uteExpPath_TextChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportPath = uteExpPath.Text;
        }

        private void uteExpPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Дополнительная проверка, если автопроцессор работает в режиме унифицированной выгрузки на сервере удаленном,
                    // либо клиентская машина.
                    if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                        if (!CheckWriteAccess(dlg.SelectedPath))
                        { MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", dlg.SelectedPath)); return; }
                    // Only the text is set here; uteExpPath_TextChanged stores ExportPath.
                    uteExpPath.Text = dlg.SelectedPath;
                }
            }
        }

        private void uceRegERPN_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportERPN = uceRegERPN.Checked;
        }

        private void uceAccPartner_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportPartner = uceAccPartner.Checked;
        }

        /// <summary>
        /// Adjusts the options and visible document types for the export type: 0 DBF, 1 XML, 2 XML
        /// in exchange format &amp; PDF, 3 PDF with signatures, 4 PDF + P7S signatures. A null
        /// option value converts to 0.
        /// </summary>
        private void uosExpType_ValueChanged(object sender, EventArgs e)
        {
            int expType = Convert.ToInt16(uosExpType.Value);

            GetSett<ProcIncomingSettings>().ExportType = (AutoExportFormatType)expType;
            uceMergeFiles.Enabled = expType == 2;

            if (expType == 0)
            {
                uceAddDocAttach.Enabled = true;
            }
            else
            {
                // For every type except DBF the attachment option is also unchecked, and its
                // handler stores false.
                uceAddDocAttach.Enabled = uceAddDocAttach.Checked = false;
            }

            uceAddPartnerId.Enabled = uceSplitDocsIntoFolders.Enabled = expType == 3 || expType == 4;

            // With DBF only OpenDay and CloseDay stay visible. With types 3 and 4, OpenDay and
            // CloseDay reach the default case and are hidden. For example, K1 with type 3 is shown
            // by the first block and kept by its case.
            foreach (UltraGridRow r in ugDocTypes.Rows)
            {
                var sDoc = (SDoc)Convert.ToInt16(r.Cells["CODE"].Value);

                if (sDoc != SDoc.CloseDay && sDoc != SDoc.OpenDay)
                {
                    if (expType == 0)
                    {
                        r.Cells["CHECKED"].Value = false;
                        r.Hidden = true;
                        continue;
                    }
                    else
                        r.Hidden = false;
                }

                //видимы тока кс фактуры , пдв , реалізації , ПДНі,імпорту і експорту.
                if (expType == 3 || expType == 4)
                {
                    switch (sDoc)
                    {
                        case SDoc.K1:
                        case SDoc.K2:
                        case SDoc.ZvitPdv9x:
                        case SDoc.ZvitDeklInv2014:
                        case SDoc.ExportPlan:
                        case SDoc.ImportPlan:
                            {
                                r.Hidden = false;
                                break;
                            }
                        default:
                            {
                                // Besides the whitelisted cases, these _V and _K variants and Akt
                                // also stay visible for the PDF types. Every other row is
                                // unchecked and hidden.
                                if (sDoc != SDoc.K1_V && sDoc != SDoc.K1_K && sDoc != SDoc.K2_V && sDoc != SDoc.K2_K &&
                                    sDoc != SDoc.ZvitDeklInv2014_V && sDoc != SDoc.ZvitDeklInv2014_K && sDoc != SDoc.Akt) // 88473;
                                {
                                    r.Cells["CHECKED"].Value = false;
                                    r.Hidden = true;
                                    continue;
                                }
                                else
                                    r.Hidden = false;//  88473 Тики в файл\накладная
                                break;
                            }
                    }
                }
                else
                    if (sDoc == SDoc.OpenDay || sDoc == SDoc.CloseDay)
                    r.Hidden = false;
            }
            // Commits the cell edits made in the loop to the data source before the DocTypes
            // rebuild reads the rows.
            ugDocTypes.UpdateData();
            ugDocTypes_CellChange(null, null);
        }

        private void ActualizeExportBlockState()
        {
            ProcIncomingSettings sett = GetSett<ProcIncomingSettings>();
            // Export is forced off when AllDocuments is set or the start date is unused, missing,
            // or has year 1, the year of DateTime.MinValue.
            if (sett.AllDocuments || !sett.UseDateBeg || !sett.DateBeg.HasValue || sett.DateBeg.Value.Year == 1)
            {
                uceAutoExport.Checked = false;
                ugbAutoExport.Enabled = false;
            }
            else
                ugbAutoExport.Enabled = uceAutoExport.Checked;
        }

        /// <summary>
        /// Runs the checks in order: the export path, then the DPS-format path only if the first
        /// passed, then a non-empty DocTypes when export is on. showMessage decides whether the
        /// user sees a message.
        /// </summary>
        public override bool ValidateControls(bool showMessage)
        {
            // выгрузить в Документооборот
            bool valid = (!uceAutoExport.Checked || CheckPath(uteExpPath, showMessage));
            // выгрузить в формате ДПС
            if (valid)
                valid = (!uceExportGNAU.Checked || CheckPath(uteGNAUPath, showMessage));

            if (valid && uceAutoExport.Checked && (GetSett<ProcIncomingSettings>().DocTypes == null || GetSett<ProcIncomingSettings>().DocTypes.Count == 0))
            {
                valid = false;
                if (showMessage)
                    MsgBox.Show("Помилка! Не обрано типи документів для експорту", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return valid;
        }

        private void uceAutoExport_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().Export = uceAutoExport.Checked;
            ugbAutoExport.Enabled = uceAutoExport.Checked;
        }

        /// <summary>
        /// The combo's DataValues are booleans, so DBF VII stores true.
        /// </summary>
        private void uceDBFVersion_ValueChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().UseNewDBFExportFormat = Convert.ToBoolean(uceDBFVersion.Value);
        }

        private void uceOnlyRegistered_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportGNAURegisteredOnly = uceOnlyRegistered.Checked;
        }

        /// <summary>
        /// Wired to uceMergeFiles in the designer despite its name.
        /// </summary>
        private void uceSplitFiles_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().MergePDFIntoSingleFile = uceMergeFiles.Checked;
        }

        /// <summary>
        /// Opens the template editor on the current model JSON, and an OK result replaces that
        /// JSON. The finally block removes the overlay and disposes the form even if the dialog
        /// throws; afterwards the partner list is rebuilt.
        /// </summary>
        private void ub_EditAccept_Click(object sender, EventArgs e)
        {
            var formRtfConfig = new FormSelectAutoAcceptRTF(GetSett<ProcIncomingSettings>().AutoAcceptModel);
            try
            {
                // Pending messages are processed before the overlay is attached, so the panel
                // repaints first.
                Application.DoEvents();
                wait = ShowWaitScreen();
                if (formRtfConfig.ShowDialog() == DialogResult.OK)
                {
                    GetSett<ProcIncomingSettings>().AutoAcceptModel = AutoAcceptModel.getJsonFromAutoAccectModel(formRtfConfig.sourse);
                }
            }
            finally
            {
                HideWait(wait);
                formRtfConfig.Dispose();
            }
            UpdateAutoAcceptSettings();
        }

        /// <summary>
        /// Fills the partner combo from the saved model. A partner with an empty Edrpo appears as
        /// "Всі", and the others as Edrpo or Edrpo-Dept. Setting SelectedIndex to 0 raises
        /// uCE_Partner_ValueChanged, which fills the codes box.
        /// </summary>
        private void UpdateAutoAcceptSettings()
        {
            uCE_Partner.Items.Clear();
            uTE_charCodes.Text = "Всі";
            foreach (var partner in AutoAcceptModel.getModelFromString(GetSett<ProcIncomingSettings>().AutoAcceptModel).Partners)
            {
                if (String.IsNullOrEmpty(partner.Edrpo) & !uCE_Partner.Items.Contains((Infragistics.Win.ValueListItem)null))
                    uCE_Partner.Items.Add(null, "Всі");
                else if (String.IsNullOrEmpty(partner.Dept))
                    uCE_Partner.Items.Add(partner.Edrpo);
                else
                    uCE_Partner.Items.Add(partner.Edrpo + "-" + partner.Dept);

            }
            if (uCE_Partner.Items.Count > 0)
            {
                uCE_Partner.SelectedIndex = 0;
            }
            else
            {
                // An empty model still leaves one "Всі" entry to select.
                uCE_Partner.Items.Add(null, "Всі");
            }
            ub_EditAccept.Enabled = uCE_AutoAccept.Checked;
            uGB_AutoAccept.Enabled = uCE_AutoAccept.Checked;
            uceAutoAccept.Enabled = uCE_Partner.Items.Count > 0;
        }

        /// <summary>
        /// Parses the selected text back into Edrpo and Dept at the first hyphen, so "ABC-7" gives
        /// "ABC" and "7". "Всі" maps to an empty Edrpo.
        /// </summary>
        private void uCE_Partner_ValueChanged(object sender, EventArgs e)
        {
            uTE_charCodes.Text = "";

            var partnerString = uCE_Partner.Text;
            if (String.IsNullOrEmpty(partnerString))
                return;
            string edrpo = String.Empty, dept = String.Empty;
            if (partnerString.Contains("-"))
            {
                edrpo = partnerString.Substring(0, partnerString.IndexOf("-"));
                dept = partnerString.Substring(edrpo.Length + 1);
            }
            else if (partnerString == "Всі")
            {
                edrpo = String.Empty;
            }
            else
            {
                edrpo = partnerString;
            }
            var partner = AutoAcceptModel.getModelFromString(GetSett<ProcIncomingSettings>().AutoAcceptModel)
                .getNewOrOldPartnerFromlist(edrpo, dept);

            // Joins the template char codes with ", " and then trims the trailing separator, so P
            // and Q give "P, Q". If no template has a code, the text becomes "Всі".
            foreach (var template in partner.TemplatesList)
            {
                if (!String.IsNullOrEmpty(template.CharCode))
                    uTE_charCodes.Text += template.CharCode + ", ";
            }
            if (uTE_charCodes.Text.Length > 2)
            {
                uTE_charCodes.Text = uTE_charCodes.Text.Remove(uTE_charCodes.Text.Length - 2);

            }
            if (String.IsNullOrEmpty(uTE_charCodes.Text))
                uTE_charCodes.Text = "Всі";
        }

        private void uCE_AutoAccept_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().AutoAccept = uCE_AutoAccept.Checked;
            ub_EditAccept.Enabled = uCE_AutoAccept.Checked;
            uGB_AutoAccept.Enabled = uCE_AutoAccept.Checked;


        }

        /// <summary>
        /// Tests real write permission by creating a randomly named file with a 1-byte buffer and
        /// DeleteOnClose. The file is closed at once, so nothing is left behind, and any exception
        /// counts as no access.
        /// </summary>
        private bool CheckWriteAccess(string path)
        {
            try
            {
                using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                { }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Climbs the Parent chain to the topmost control and covers its whole client area with the
        /// overlay in front.
        /// </summary>
        private UCWait ShowWaitScreen()
        {
            var wait = new UCWait(WaitWindowKind.Original);
            var parent = this as Control;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }
            wait.Parent = parent;
            wait.Location = Point.Empty;
            wait.Size = parent.ClientSize;
            wait.BringToFront();
            wait.Show();
            return wait;
        }

        private void HideWait(UCWait wait)
        {
            // Does nothing for a null overlay or one without a parent. Otherwise it hides the
            // overlay, detaches it and disposes it.
            if (wait == null) return;
            if (wait.Parent != null)
            {
                var parent = wait.Parent;
                wait.Hide();
                parent.Controls.Remove(wait);
                wait.Dispose();
            }

        }

        private void uceAutoAccept_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().AutoAcceptDelay = uceAutoAccept.Checked;
            // The day counter is editable only while the delay option is checked.
            uneDays.Enabled = uceAutoAccept.Checked;
        }

        private void uneDays_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is truncated to int; the designer limits the range to 1 to 30.
            GetSett<ProcIncomingSettings>().AutoAcceptDelayDays = (int)uneDays.Value;
        }

        private void uceAddDocProt_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportAddDocProt = uceAddDocProt.Checked;
        }

        private void uceSendExciseSecondCopy_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().SendExciseSecondCopy = uceSendExciseSecondCopy.Checked;
        }

        private void uceAddPartnerId_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportAddPartnerID = uceAddPartnerId.Checked;
        }

        private void uceSplitDocsIntoFolders_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportSplitDocsIntoFolders = uceSplitDocsIntoFolders.Checked;
        }

        private void uceAddDocAttach_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<ProcIncomingSettings>().ExportAddDocAttach = uceAddDocAttach.Checked;
        }
    }
}
