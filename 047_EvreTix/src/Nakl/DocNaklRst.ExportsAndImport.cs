/*
 * Builds follow-up documents from the current register, imports a register from a DBF or TXT file,
 * and supplies byte-level text decoding, date validation and export-menu setup. Exp4, Exp5 and
 * Exp6 share one path: save the register, read the card code from the first main row, work out the
 * register start date, call a NaklIntf builder behind a wait indicator, then open the result or
 * show the returned message. Exp4 first picks a main form code from the register type and checks
 * access, and it takes its second code from GetUtochMainForm. The import runs in a fixed order:
 * choose the file, choose the period and mode, prepare the portion, upload the file to the server,
 * run the import on a worker thread while polling progress, regroup, then report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Config;

using ZvitClientInterface;
using ZvitInterface;
using EvreTix.Doc;
using ZvitShared.Resource;

namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        public void Exp4(bool Full, long IDOrg, string Edrpou, bool isJur,
                                        bool isCorp, bool isCorpMainOnly)
        {
            // The Zrv register type gets no revised document; the method returns before anything
            // is saved.
            if (RstType == NaklGalsaRixType.Zrv)
                return;

            // Saving runs before the card code is read from the main table, so the builder below
            // works from the stored register.
            SaveExecute(true);
            // Only the first main row is read; a card code of zero or less means there is no
            // stored register to build from.
            long Cardcode = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
            if (Cardcode <= 0)
                return;
            DateTime DateBegRnn = NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

            // A zero form code after the switch means the register type, Full and isJur give no
            // revised form, and the method exits. For example, Auto with Full true and isJur true
            // gives 18311; the same type with Full false stays 0.
            long _untochMainForm = 0;
            switch (RstType)
            {
                case NaklGalsaRixType.Auto:
                case NaklGalsaRixType.Eskt:
                case NaklGalsaRixType.Fz30dn:
                case NaklGalsaRixType.Egesv:
                case NaklGalsaRixType.AutoGr:
                case NaklGalsaRixType.AutoVantGrVAT:
                case NaklGalsaRixType.EsktGr:
                case NaklGalsaRixType.EsktVantGrVAT:
                case NaklGalsaRixType.Fz30dnGr:
                case NaklGalsaRixType.Fz30dnVantGrVAT:
                case NaklGalsaRixType.EgesvGr:
                case NaklGalsaRixType.EgesvVantGrVAT:
                    if (Full)
                        if (isJur)
                            _untochMainForm = 18311;
                        else
                            _untochMainForm = 18366;
                    break;
                case NaklGalsaRixType.AutoReal:
                case NaklGalsaRixType.EsktReal:
                case NaklGalsaRixType.Fz30dnReal:
                case NaklGalsaRixType.AutoGrReal:
                case NaklGalsaRixType.EsktGrReal:
                case NaklGalsaRixType.Zrv:
                case NaklGalsaRixType.EgesvGrReal:
                    // These types produce a form only for the short variant (Full false) and only
                    // for legal entities; any other combination leaves the code at 0.
                    if (!Full)
                        if (isJur)
                            _untochMainForm = 11291;
                    break;
                case NaklGalsaRixType.AutoMC:
                    if (!Full)
                        if (isJur)
                            _untochMainForm = 4579;
                    break;
                case NaklGalsaRixType.AutoMCVAT:
                    // This is the only short-variant case with a separate code for non-legal
                    // entities: isJur false gives 4582.
                    if (!Full)
                        if (isJur)
                            _untochMainForm = 4581;
                        else
                            _untochMainForm = 4582;
                    break;
                case NaklGalsaRixType.AutoVant:
                case NaklGalsaRixType.EsktVant:
                case NaklGalsaRixType.EgesvVant:
                case NaklGalsaRixType.AutoFoGr:
                case NaklGalsaRixType.EsktFoGr:
                case NaklGalsaRixType.Fz30dnFoGr:
                case NaklGalsaRixType.EgesvFoGr:
                    if (!Full)
                        if (isJur)
                            _untochMainForm = 13242;
                    break;
                case NaklGalsaRixType.AutoVantVAT:
                case NaklGalsaRixType.EsktVantVAT:
                case NaklGalsaRixType.AutoVantGr:
                case NaklGalsaRixType.EsktVantGr:
                case NaklGalsaRixType.Fz30dnVantGr:
                case NaklGalsaRixType.EgesvVantGr:
                    if (!Full)
                        if (isJur)
                            _untochMainForm = 13243;
                    break;
            }
            if (_untochMainForm == 0)
                return;

            // The user's right to the chosen main form is checked for this organisation; without
            // it the method ends silently.
            if (!ObjHelper.GetAccessToForms.GetAccessToForm(_untochMainForm, ZvitClientInterface.Client.Globals.UserID, IDOrg))
                return;

            string msg;
            DateTime crtPerDate = FPerDate;
            EPeriodType crtPerType = FPerType;
            // For register types that GetUtochMainForm does not list, this is the value of
            // none_id_nakl.
            long untochForm = (long)GetUtochMainForm();
            long id_doc;
            var movType = isCorp ? DocMoveType.DMoveFromCorp : DocMoveType.DMoveFromJur;
            // The period dialog can change crtPerDate and crtPerType, and it returns the id of an
            // existing package document in id_doc. When it returns false, nothing further is done.
            if (FormSelPerPackedList.CallFormSelPerPackedListUtoch((long)_untochMainForm, untochForm, ref crtPerDate,
                                                                    ref crtPerType, IDOrg, out id_doc, movType))
            {
                // An id of zero means no package document exists yet for the chosen period. One is
                // created from the packet's main form, then opened, saved and closed so it is
                // stored before the revised document refers to it. If no packet info is found,
                // id_doc stays 0 and the builder is still called.
                if (id_doc == 0)
                {
                    DpaPacketInfo tmpDpaP = RepsIntf.GetPacketDPAFormList((long)_untochMainForm, crtPerDate, untochForm, false, false);
                    if (tmpDpaP != null)
                    {
                        DocCrtParam prm = new DocCrtParam();
                        prm.FormCode = (decimal)tmpDpaP.MainForm;
                        prm.PerDate = crtPerDate;
                        prm.PerType = crtPerType;
                        prm.IDOrg = IDOrg;
                        prm.OrgEDRPOU = Edrpou;
                        prm.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                        prm.MoveType = movType;

                        long NewDoc = RepsIntf.CreateDocument(prm);
                        id_doc = NewDoc;

                        // The using block disposes the opened document after it is saved and
                        // closed.
                        using (ZvitInterface.ZDocumentImplData doc = RepsIntf.OpenDocument(NewDoc, false))
                        {
                            doc.SaveDocument(RepsIntf);
                            RepsIntf.CloseDocument(NewDoc);
                        }
                    }
                }
                object ph = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);
                ZvitInterface.ZDocumentImplData doc_utoch;
                try
                {
                    // Lets the window paint the wait indicator before the blocking builder call.
                    Application.DoEvents();

                    // The builder receives both periods: the register's own period (FPerType and
                    // FPerDate) and the period picked in the dialog (crtPerType and crtPerDate).
                    doc_utoch = NaklIntf.MakeRevisedDocFromRst((long)_untochMainForm, IDOrg, Edrpou, isJur, ZvitClientInterface.Client.Globals.UserID, Cardcode,
                                                   this.FRstType, this.FPerType, this.FPerDate, DateBegRnn, crtPerType, crtPerDate, Full, 0, id_doc, isCorp, isCorpMainOnly, out msg);
                }
                finally
                {
                    // The indicator is hidden in finally so an exception from the builder does not
                    // leave it on screen.
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(ph);
                }
                // A null document together with an empty message ends quietly; an error box
                // appears only when the builder returns text.
                if (doc_utoch == null)
                {
                    if (!String.IsNullOrEmpty(msg))
                    {
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    DocManager.OpenDocView(doc_utoch, this._SubSystem);
                }
            }
        }

        /// <summary>
        /// Builds the first addendum document from the register. It follows the same save, build
        /// and open path as Exp4, but without a form choice, access check or period dialog.
        /// IDParent defaults to 0, and FakeMode is passed on to the builder.
        /// </summary>
        public void Exp5(bool Full, long IDOrg, string OrgEdrpou, bool IsJur,
                                        bool isCorp, bool isCorpMainOnly, long IDParent = 0)
        {
            if (RstType == NaklGalsaRixType.Zrv)
                return;

            SaveExecute(true);
            // The card code is read without a range check here, unlike Exp4, and goes straight to
            // the builder.
            long Cardcode = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);

            ZvitInterface.ZDocumentImplData doc;
            string msg;
            DateTime DateBegRnn = NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
            object ph = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);

            try
            {
                doc = NaklIntf.MakeDod6FromRst(IDOrg, OrgEdrpou, IsJur, ZvitClientInterface.Client.Globals.UserID, Cardcode, this.FRstType, this.FPerType, this.FPerDate, DateBegRnn,
                                               Full, 0, null, FakeMode,
                                               isCorp, isCorpMainOnly,
                                               IDParent, out msg);
            }
            finally
            {
                // Hidden in finally so a failing builder call still removes the wait indicator.
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(ph);
            }
            if (doc == null)
            {
                if (!String.IsNullOrEmpty(msg))
                {
                    MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                DocManager.OpenDocView(doc, this._SubSystem);
            }
        }

        /// <summary>
        /// Same flow as Exp5, but it calls the MakeDod8FromRst builder, which takes no FakeMode
        /// argument.
        /// </summary>
        public void Exp6(bool Full, long IDOrg, string OrgEdrpou, bool IsJur,
                                        bool isCorp, bool isCorpMainOnly, long IDParent = 0)
        {
            if (RstType == NaklGalsaRixType.Zrv)
                return;

            SaveExecute(true);
            long Cardcode = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);

            ZvitInterface.ZDocumentImplData doc;
            string msg;
            DateTime DateBegRnn = NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
            object ph = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);
            try
            {
                doc = NaklIntf.MakeDod8FromRst(IDOrg, OrgEdrpou, IsJur, ZvitClientInterface.Client.Globals.UserID, Cardcode, this.FRstType, this.FPerType, this.FPerDate, DateBegRnn,
                                               Full, 0, null, isCorp, isCorpMainOnly, IDParent, out msg);
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(ph);
            }
            if (doc == null)
            {
                if (!String.IsNullOrEmpty(msg))
                {
                    MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                DocManager.OpenDocView(doc, this._SubSystem);
            }
        }

        /// <summary>
        /// Maps the register type to the form code passed to the package-selection dialog in Exp4.
        /// Types that are not listed return none_id_nakl.
        /// </summary>
        WellKnownFormCodes GetUtochMainForm()
        {
            WellKnownFormCodes result = WellKnownFormCodes.none_id_nakl;
            switch (RstType)
            {
                case NaklGalsaRixType.AutoGr:
                case NaklGalsaRixType.EsktGr:
                case NaklGalsaRixType.Fz30dnGr:
                case NaklGalsaRixType.EgesvGr:
                    result = WellKnownFormCodes.paket_title_id_naklmc; // 25271;
                    break;
                case NaklGalsaRixType.AutoGrReal:
                case NaklGalsaRixType.EsktGrReal:
                case NaklGalsaRixType.Zrv:
                case NaklGalsaRixType.EgesvGrReal:
                    result = WellKnownFormCodes.paket_title_id_nakl_vat; //11345;
                    break;
                case NaklGalsaRixType.AutoFoGr:
                case NaklGalsaRixType.EsktFoGr:
                case NaklGalsaRixType.Fz30dnFoGr:
                case NaklGalsaRixType.EgesvFoGr:
                    result = WellKnownFormCodes.paket_title_id_nakl_mc_fo; //13287;
                    break;
                case NaklGalsaRixType.AutoVantGr:
                case NaklGalsaRixType.EsktVantGr:
                case NaklGalsaRixType.Fz30dnVantGr:
                case NaklGalsaRixType.EgesvVantGr:
                    result = WellKnownFormCodes.paket_title_id_utoch_nakl_mc; // 13281;
                    break;
                case NaklGalsaRixType.AutoVantGrVAT:
                case NaklGalsaRixType.EsktVantGrVAT:
                case NaklGalsaRixType.Fz30dnVantGrVAT:
                case NaklGalsaRixType.EgesvVantGrVAT:
                    result = WellKnownFormCodes.paket_title_id_nakl_vat_us_diff; // 25279;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Imports register data from a file chosen by the user. Multiselect is off, so FileNames
        /// holds exactly one entry. The file's extension decides whether the period form is opened
        /// in TXT mode. The chosen import mode decides which register portion the data goes into.
        /// </summary>
        public void ImpNaklRstFromDisk()
        {
            CodePage CP;
            DocNaklRstParam prmNN;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файл імпорта (*.dbf;*.txt)|*.dbf;*.txt";
            dlg.FilterIndex = 0;
            dlg.Multiselect = false;

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            NaklGalsaRixType _Type = NaklGalsaRixType.Auto;
            ImpRNNType impRnnType = ImpRNNType.NEWPORTION;
            bool FirmImport = true;
            bool txt_file = false;

            // Marks the import as TXT when the selected file has a .TXT extension in any letter
            // case; the flag is passed to the period form.
            foreach (var item in dlg.FileNames)
            {
                if (System.IO.Path.GetExtension(item).ToUpper() == ".TXT")
                {
                    txt_file = true;
                    break;
                }
            }

            EPeriodType PerType;
            DateTime PerDate;
            // The period form supplies the register type, period, import mode and DBF code page.
            // Cancelling it ends the import before any data is changed.
            using (FormNaklSelPer frm = new FormNaklSelPer(ShowImpRnnType.AddReplaceNewPortion, this, FirmImport, txt_file))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                _Type = frm.RstType;
                PerType = frm.PerCombos.UPerType;
                PerDate = frm.PerCombos.UPerDate;
                impRnnType = frm.ImpRnnType;
                CP = frm.DbfCodePage;
            }

            // The progress window is created with a maximum of 100. The finally block at the end
            // hides it on every exit path, including the early returns after upload.
            object ph = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress(Properties.MonthPers.WaitingImportDBF, 100);
            try
            {
                (ph as UserControl).Refresh();

                prmNN = new DocNaklRstParam();
                prmNN.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                prmNN.PerType = PerType;
                prmNN.PerDate = PerDate;
                prmNN.RstType = _Type;
                prmNN.IsJur = ZvitClientInterface.Client.Globals.IsCurrFirmJur;

                // INSERT targets the portion number held in PortionCount.
                if (impRnnType == ImpRNNType.INSERT)
                {
                    prmNN.PortionRNN = new RNNPortionVal() { Type = RNNPortionType.LAST, PortionNum = PortionCount };
                }
                else if (impRnnType == ImpRNNType.REPLACE)
                {
                    // REPLACE looks up the last portion for this document's own period and type,
                    // not the ones chosen in the dialog, and targets the next number. If the last
                    // portion is 3, the import goes to 4; with no card code found it goes to 1.
                    long LastCardCode = ObjHelper.GetNakl.GetCardcodeByPeriodAndNaklType_LastPortion(this.PerDate, (int)this.PerType, ZvitClientInterface.Client.Globals.CurrentFirm,
                                                                    (int)RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

                    int PortionNumber = 0;
                    if (LastCardCode > 0)
                    {
                        PortionNumber = ObjHelper.GetNakl.GetPortionByCardCodeRNN(LastCardCode);
                    }
                    prmNN.PortionRNN = new RNNPortionVal() { Type = RNNPortionType.LAST, PortionNum = PortionNumber + 1 };
                }
                else if (impRnnType == ImpRNNType.NEWPORTION)
                {
                    // NEWPORTION always targets portion 1 and first merges away any portions
                    // already loaded for the chosen period and type.
                    prmNN.PortionRNN = new RNNPortionVal() { Type = RNNPortionType.LAST, PortionNum = 1 };

                    List<long> CardCodes = NaklIntf.GetCardCodesByPeriodAndNaklType(prmNN.PerDate, (int)prmNN.PerType, prmNN.IDOrg,
                        (int)prmNN.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

                    //якщо в поточному періоді вже були завантажені дані - їх потрібно очищувати

                    if (CardCodes.Count > 0)
                    {
                        // Every card code except the last is processed. Each one has its resource
                        // lock released if one is held, its journal operations moved to the last
                        // card code, and its document deleted. With card codes [10, 11, 12], codes
                        // 10 and 11 are folded into 12; with a single card code the loop does not
                        // run.
                        for (int i = 0; i < CardCodes.Count - 1; i++)
                        {
                            Guid belrID = ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.GetRnnResourceID(CardCodes[i]);
                            if (ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.IsResourceBlocking(belrID))
                            {
                                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.ReleaseResource(belrID);
                            }
                            NaklIntf.UpdateCARDJOURNALOPERByNewCARCODE(CardCodes[i], CardCodes[CardCodes.Count - 1]);
                            ObjHelper.GetReps.DeleteDocument(CardCodes[i]);
                        }
                    }
                }

                // The extension of this name, not of the uploaded copy, is what tells the importer
                // the file format.
                string fileTxt = dlg.FileName;
                List<FileNamesSrv> listFileNamesClient = new List<FileNamesSrv>();
                string ext;
                FileNamesSrv fn = new FileNamesSrv();
                foreach (var item in dlg.FileNames)
                {

                    fn.clientFileName = item;
                    listFileNamesClient.Add(fn);

                    ext = System.IO.Path.GetExtension(item).ToUpper();
                    // A DBF file is sent together with a same-named DBT file when one exists next
                    // to it on disk.
                    if(ext == ".DBF")
                    {
                        var fn_2 = new FileNamesSrv();
                        fn_2.clientFileName = System.IO.Path.ChangeExtension(item, "DBT");
                        if (System.IO.File.Exists(fn_2.clientFileName))
                        {
                            listFileNamesClient.Add(fn_2);
                        }
                    }
                }

                // The list returned after upload carries the server-side names. An empty list ends
                // the import without a message, and the progress window is still hidden by the
                // finally block.
                listFileNamesClient = EvreTix.Doc.DocManager.GoFilesOnServer(listFileNamesClient);
                if (listFileNamesClient.Count == 0)
                    return;

                var files = new List<string>();
                foreach (var item in listFileNamesClient)
                {
                    files.Add(item.serverFileName);
                }
                if (files.Count == 0)
                {
                    return;
                }

                string txtExtension = System.IO.Path.GetExtension(fileTxt).ToUpper();
                // Only the first server file is imported; an uploaded DBT companion travels along
                // but is not passed in directly.
                IDBFImport idbf = MELVILIAEnvironment.GetObject<IDBFImport>();

                // The id of this progress entry is passed to the import. The polling loop reads
                // ProgressMax and ProgressCur from the same entry until the entry is removed after
                // the worker ends.
                var prg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IProgress)) as ZvitInterface.IProgress;

                var prgParam = prg.GetProgressParam();
                Guid at_id = prgParam.Id;
                long CardCode = 0;
                string Result_message = String.Empty;
                // Set only inside the worker's catch block, and read only after the join loop has
                // finished.
                bool importFailed = false;
                // The import runs on a worker thread while this thread polls every second,
                // refreshing progress and pumping messages so the window stays responsive.
                // Exceptions inside are logged and their message is reported to the user.
                Thread thr = new Thread(() =>
                {
                    try
                    {
                        (CardCode, Result_message) = idbf.ImportRNN(
                            files[0], txtExtension, prmNN, at_id, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                            ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.IsCurrFirmJur, CP,
                            ref CardCode, ref Result_message, impRnnType);
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e);
                        importFailed = true;
                        Result_message = e.Message;
                    }
                });
                thr.Start();
                // Join with a one-second timeout returns false while the worker is still running.
                // Each pass refreshes the progress bar and pumps pending window messages.
                while (!thr.Join(1000))
                {
                    ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(ph,
                        prgParam.ProgressMax,
                        prgParam.ProgressCur);
                    Application.DoEvents();
                }
                // Set after every import attempt, whether or not it succeeded.
                this._IsntChecked = true;
                // Runs after the worker has finished, so CardCode here is the value the import
                // returned; nothing is regrouped if it threw.
                if (!importFailed)
                    NaklIntf.RegroupRNNPortion(CardCode, CardCode, true, false);
                
                // The progress entry is removed only after the worker has finished, so the polling
                // loop never reads a removed entry.
                prg.DelProgressParam(at_id);
                
                ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(ph,
                        prgParam.ProgressMax,
                        prgParam.ProgressCur);

                // An empty message means success; an exception in the worker is reported as an
                // error.
                if (Result_message == string.Empty && !importFailed)
                {
                    // Success requires both an empty result message and no exception. Any
                    // non-empty message, even from an import that did not throw, is shown as an
                    // error.
                    MsgBox.Show("Імпорт виконано вдало", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MsgBox.Show(Result_message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                this.RstType = this.FRstType;
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(ph);
            }
        }

        /// <summary>
        /// Rewrites every string-typed column of every row in place through ConvertStrTo1251.
        /// Columns of other types are left alone, and DBNull values in string columns become empty
        /// strings because their ToString result is empty.
        /// </summary>
        void ConvertDataTable(ref DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn item in dt.Columns)
                {
                    if (item.DataType == typeof(String))
                    {
                        row[item] = ConvertStrTo1251(row[item].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Turns the string into code page 1251 bytes and then decodes those bytes one at a time
        /// with ConvertToUkr. The result therefore has one character per byte, read through code
        /// page 866 with the Ukrainian-letter overrides.
        /// </summary>
        public static string ConvertStrTo1251(string str)
        {
            return ConvertToUkr(Encoding.GetEncoding(1251).GetBytes(str));
        }

        /// <summary>
        /// Keeps the raw line together with its fields split on '|'. Empty fields are kept, so
        /// "a|b|" gives three fields, the last one empty.
        /// </summary>
        private void SetCurString(string str)
        {
            _curString = str;
            _curStrs = str.Split(new char[] { '|' });
            _curStrsCount = _curStrs.Length;
        }

        /// <summary>
        /// Reads the whole file as raw bytes and decodes each byte on its own with ConvertToUkr.
        /// Either a CR or an LF ends a line, and empty lines are dropped, so CRLF pairs and blank
        /// lines add no entries. For example, "AB\r\n\r\nC" gives ["AB", "C"]. A last line with no
        /// line break is still added, and a missing file gives an empty list.
        /// </summary>
        private static List<string> LoadFromFile(string path)
        {
            List<string> lineList = new List<string>();
            if (File.Exists(path))
            {
                byte[] byteArray = File.ReadAllBytes(path);
                byte newByte = 0;
                string line = "";
                for (int i = 0; i < byteArray.Length; i++)
                {
                    newByte = byteArray[i];
                    if (newByte == 13 || newByte == 10)
                    {
                        if (line.Length > 0)
                        {
                            lineList.Add(line);
                        }
                        line = "";
                    }
                    else
                    {
                        line += ConvertToUkr(newByte);
                    }
                }
                if (line.Length > 0)
                {
                    lineList.Add(line);
                }
            }
            return lineList;
        }

        /// <summary>
        /// Decodes byte by byte, so the output length always equals the input length.
        /// </summary>
        private static string ConvertToUkr(byte[] byteArray)
        {
            string outStr = "";
            for (int i = 0; i < byteArray.Length; i++)
            {
                outStr += ConvertToUkr(byteArray[i]);
            }
            return outStr;
        }

        /// <summary>
        /// Six byte values map straight to the Ukrainian letters shown here. Every other byte is
        /// decoded on its own through code page 866, with a new decoder created on each call.
        /// </summary>
        private static char ConvertToUkr(byte bt)
        {
            switch (bt)
            {
                case 246:
                    return 'І';
                case 247:
                    return 'і';
                case 249:
                    return 'ї';
                case 248:
                    return 'Ї';
                case 242:
                    return 'Є';
                case 243:
                    return 'є';
                default:
                    Decoder d = Encoding.GetEncoding(866).GetDecoder(); //866
                    char[] chars = new char[1];
                    d.GetChars(new byte[] { bt }, 0, 1, chars, 0);
                    return chars[0];
            }
        }

        /// <summary>
        /// Validation handler for date text editors; senders of any other type are ignored. Empty
        /// text is accepted. Text that DateTime.TryParse cannot read under the current culture
        /// shows an error and sets Cancel, which keeps the focus in the editor.
        /// </summary>
        public void ut_Validating(object sender, CancelEventArgs e)
        {
            var ed = sender as UltraTextEditor;
            if (ed == null) return;

            DateTime dt;
            if (!String.IsNullOrEmpty(ed.Text) && !DateTime.TryParse(ed.Text, out dt))
            {
                MsgBox.Show("Неправильний формат дати", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Re-initialises the captions of export menus 1, 2, 3, 4 and 7 for whether the current
        /// firm is a legal entity.
        /// </summary>
        public void ExpCaptionChange()
        {
            bool isFirmJur = ZvitClientInterface.Client.Globals.IsCurrFirmJur;
            InitMainMenuExp1(isFirmJur);
            InitMainMenuExp2(isFirmJur);
            InitMainMenuExp3(isFirmJur);
            InitMainMenuExp4(isFirmJur);
            InitMainMenuExp7(isFirmJur);
        }

        /// <summary>
        /// Looks up the full, short and parent menu items by name and initialises them through
        /// InitMainMenuExport1 using the register start date. When CONSFROMABLINKS is set, the
        /// matching set of items with the _GU suffix is initialised the same way.
        /// </summary>
        private void InitMainMenuExp1(bool isFirmJur)
        {
            var DateBegRnn = NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

            ToolBase
                tbFull = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1Full"),
                tbSmall = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1Small"),
                tb = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1");
            InitMainMenuExport1(isFirmJur, DateBegRnn, tbFull, tbSmall, tb);

            if (CONSFROMABLINKS)
            {
                tbFull = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1Full_GU");
                tbSmall = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1Small_GU");
                tb = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1_GU");
                InitMainMenuExport1(isFirmJur, DateBegRnn, tbFull, tbSmall, tb);
            }
        }

    }
}
