/*
 * Refreshes partner records from several sources and reports to the user which partners each
 * source updated. UpdatePartnerInfo collects PartnerInfo descriptors from a list and from
 * HBPARTNER/HBPARTNERONE rows via GetPartnerInfo, then sets non-residents aside. It runs
 * ThSyncWithEDK on a background thread while the UI thread polls progress, checks the tax register
 * through GetRegVATReqRow and RegVATCheck, and downloads address properties. Finally it spreads
 * partners by an EDRPOU hash across one ProcPartnerCertInfoTh worker per processor, which copy
 * address, name, email and phone from partner certificates. The workers share progress counters,
 * cancel and network-error flags and a ManualResetEvent with the instance, and UpdatePartnerInfo
 * resets these before starting them; SaveCertInfo and SendPartnerQry are standalone static
 * helpers.
 */
using MELVILIA.Config;
using ZvitData;
using ZvitClientInterface;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using ZvitShared.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RegisterContragentInDPA = ZvitInterface.RegisterContragentInDPA;

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Партнери
    /// </summary>
    public class PartnerUtils
    {
        #region Fields

        /// <summary>
        /// Progress maximum for the worker phase, taken from pInfoList.Count. That count also
        /// includes partners with an empty or short EDRPOU, which no worker ever counts as
        /// processed.
        /// </summary>
        private int _PartnersCountAll = 0;
        /// <summary>
        /// Incremented with Interlocked by every worker for each partner it takes up, and read on
        /// the UI thread for the progress bar, clamped there with Math.Min to _PartnersCountAll.
        /// </summary>
        private int _PartnersCountProcessed = 0;

        /// <summary>
        /// Нужно для оперативного прерывания потока проверки контрагентов по запросу пользователя.
        /// </summary>
        private bool _CancelPartnerUpdating = false;

        /// <summary>
        /// Если во время проверки контрагентов возникла сетевая ошибка.
        /// </summary>
        private bool _NetErrorWhilePartnerUpdating = false;

        /// <summary>
        /// Starts signaled. On a first network error one worker resets it, sleeps three seconds and
        /// sets it again, and workers hitting an error meanwhile block on it until that pause ends,
        /// so only one pause runs at a time.
        /// </summary>
        private readonly ManualResetEvent _SyncEvent = new ManualResetEvent(true);
        /// <summary>
        /// Shared by all workers and set to true before they start; it is cleared by the first
        /// worker that meets a network error after its pause, after which any worker with a network
        /// error stops without pausing.
        /// </summary>
        private bool _FirstChanseError;
        /// <summary>
        /// Owner form for the wait window; when null, UpdatePartnerInfo shows stand-alone progress
        /// windows instead, including the cancellable one whose handler stops the workers.
        /// </summary>
        private Form _Form;
        #endregion

        #region Methods
        /// <summary>
        /// Keeps only the form; the counters and flags are reset at the start of each worker phase
        /// in UpdatePartnerInfo, so one instance can run several updates in turn.
        /// </summary>
        public PartnerUtils(Form f)
        {
            _Form = f;
        }
        /// <summary>
        /// Copies each column only when it is not null and returns null when the row cannot drive
        /// an update; with showMessage set, a rejection also shows an error box. CODE, DEPT and
        /// LICBANKDATE are read without IsNull, so these columns must exist, and CODE must hold a
        /// value convertible to Int64.
        /// </summary>
        public static PartnerInfo GetPartnerInfo(DataRow row, bool showMessage = false)
        {
            PartnerInfo pInfo = new PartnerInfo();
            if (!row.IsNull("NUM"))
            {
                pInfo.EDRPOU = row["NUM"].ToString();
            }
            if (!row.IsNull("NUM_NREZ"))
            {
                pInfo.Nerezident_Num = row["NUM_NREZ"].ToString();
            }
            if (!row.IsNull("NREZ"))
            {
                // The unboxing cast needs NREZ stored as Int32; a column of another numeric type
                // makes it throw InvalidCastException.
                pInfo.IsNerezident = ((int)row["NREZ"] == 1);
            }
            if (!row.IsNull("NAME"))
            {
                pInfo.Name = row["NAME"].ToString();
            }
            if (!row.IsNull("SHORTNAME"))
            {
                pInfo.ShotName = row["SHORTNAME"].ToString();
            }
            if (!row.IsNull("INDTAXNUM"))
            {
                pInfo.IPN = row["INDTAXNUM"].ToString();
            }
            if (!row.IsNull("CODENDS"))
            {
                pInfo.CodeNds = row["CODENDS"].ToString();
            }
            object val = row["LICBANKDATE"];
            if (val != null && val != DBNull.Value)
            {
                pInfo.BankLicEndDate = Convert.ToDateTime(val);
            }

            pInfo.PartnerId = Convert.ToInt64(row["CODE"]);
            // A DBNull department becomes an empty string, because DBNull.ToString returns
            // String.Empty.
            pInfo.Dept = row["DEPT"].ToString();
            if (!row.IsNull("ETALONDATE"))
            {
                pInfo.DateFrom = Convert.ToDateTime(row["ETALONDATE"]);
            }
            if (!row.IsNull("CHECKDATE"))
            {
                pInfo.UpdateDate = Convert.ToDateTime(row["CHECKDATE"]);
            }
            // ALTERED counts as set only when present and equal to 1; for example 0, 2 or DBNull
            // all give false.
            pInfo.Altered = (!row.IsNull("ALTERED") &&
                                    Convert.ToInt16(row["ALTERED"]) == 1);
            // Without an EDRPOU, an IPN found in either NaklConstant non-resident array cannot
            // identify the partner, so the row is rejected even before the non-resident check
            // below.
            if (String.IsNullOrEmpty(pInfo.EDRPOU))
            {
                if (!String.IsNullOrEmpty(pInfo.IPN))
                {
                    if ((Array.IndexOf(NaklConstant.OtherOrgNonResident, pInfo.IPN) >= 0) ||
                        (Array.IndexOf(NaklConstant.OtherOrgNonResidentOld, pInfo.IPN) >= 0))
                    {
                        if (showMessage)
                        {
                            MsgBox.Show("Для вказаного значення ІПН без вказання ЄДРПОУ неможливо оновити дані контрагента",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                        return null;
                    }
                }
            }

            // Non-residents return here and skip the EDRPOU/IPN rule below; UpdatePartnerInfo
            // later moves them to their own list.
            if (pInfo != null && pInfo.IsNerezident == true)
            { 
                return pInfo; 
            }
            // A resident needs an EDRPOU of at least eight characters after trimming, or a
            // non-blank IPN. Example: EDRPOU "1234" with an empty IPN returns null, while EDRPOU
            // "1234" with IPN "123" is still returned.
            if ((pInfo.EDRPOU == null || pInfo.EDRPOU.Trim().Length < 8))
            {
                if ((pInfo.IPN == null || pInfo.IPN.Trim().Length == 0))
                {
                    if (showMessage)
                    {
                        MsgBox.Show("За вказаними реквізитами неможливо оновити дані контрагента",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    return null;
                }
            }
            return pInfo;
        }

        /// <param name="pInfoList">
        /// Это список описателей тех контрагентов, по которым нужно выполнить поиск, а затем
        /// обновить их адреса.
        /// </param>
        /// 
        /// <param name="partnerDS">
        /// Это датасэт, в котором в таблице HBPARTNER или HBPARTNERONE содержатся описатели контрагентов,
        /// по которым нужно выполнить поиск, а затем обновить их адреса.
        /// Если не задан, описатели контрагентов берутся из pInfoList.
        /// </param>
        public bool UpdatePartnerInfo(List<PartnerInfo> pInfoList, PartnerDS partnerDS)
        {
            // pCount adds the caller's descriptors to the dataset row count, including rows that
            // GetPartnerInfo later rejects. The method returns false early when nothing was
            // supplied or no usable descriptor remains; otherwise it returns true only when the
            // final report finds updated partners or no network error.
            int pCount = 0;
            if (pInfoList != null)
            { 
                pCount = pInfoList.Count; 
            }
            if (partnerDS != null)
            {
                int dsHbCount = partnerDS.HBPARTNERONE.Count + partnerDS.HBPARTNER.Count;
                if (dsHbCount > 0)
                {
                    if (pInfoList == null)
                    { 
                        pInfoList = new List<PartnerInfo>(); 
                    }
                    // Only the first rejected row shows a message; once GetPartnerInfo returns
                    // null the flag stays false across both tables, so a batch with many unusable
                    // rows produces a single box.
                    bool showMessage = true;
                    // HBPARTNER rows are appended before HBPARTNERONE rows, after any descriptors
                    // the caller put in pInfoList, which is modified in place when supplied.
                    foreach (DataRow row in partnerDS.HBPARTNER.Rows)
                    {
                        PartnerInfo pInfo = GetPartnerInfo(row, showMessage);
                        if (pInfo == null)
                        {
                            showMessage = false;
                        }
                        else
                        {
                            pInfoList.Add(pInfo);
                        }
                    }
                    foreach (DataRow row in partnerDS.HBPARTNERONE.Rows)
                    {
                        PartnerInfo pInfo = GetPartnerInfo(row, showMessage);
                        if (pInfo == null)
                        {
                            showMessage = false;
                        }
                        else
                        {
                            pInfoList.Add(pInfo);
                        }
                    }
                }
                pCount += dsHbCount;
            }

            // When pInfoList was null and partnerDS had no rows, pCount is zero and the
            // short-circuit keeps pInfoList.Count from being read.
            if (pCount == 0 || pInfoList.Count == 0)
                return false;

            //======перевірка на демо версію
            if (Client.Globals.DemoMode)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(),
                    Client.Globals.PrgName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            //======врахування ознаки доступу
            if (!SubSystemAccess.IsAccess(SubSystems.SprPartnersCommon, SettingsType.Change, true))
            {
                return false;
            }

            // Holds whichever wait or progress window is open at the moment; the closing finally
            // hides it on every exit from the try block.
            object wait = null;
            try
            {
                #region Единый справочник контрагентов

                // With EDK checks disabled, the EDK sync and the current-organization check are
                // skipped and the final messages change wording; the tax register and certificate
                // stages still run.
                bool checkOnlyLic = PDRstUtils.EDKChecksDisabled;
                if (checkOnlyLic)
                {
                    MsgBox.Show("Перевірки за Єдиним довідником контрагентів не будуть виконані. Повинні бути виконані умови:" + Environment.NewLine
                        + "1. Наявність ліцензії." + Environment.NewLine
                        + "2. Відправка картки Вашої установи в Єдиний довідник контрагентів.",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // A single partner whose EDRPOU and department match the current firm is refused;
                // a null department on either side is compared as an empty string, so null and ""
                // count as equal.
                if (!checkOnlyLic
                    && pInfoList.Count == 1
                    && pInfoList[0].EDRPOU == Client.Globals.CurrentFirmEDRPOU
                    && (pInfoList[0].Dept ?? string.Empty) == (Client.Globals.CurrentFirmDept ?? string.Empty))
                {
                    MsgBox.Show(EvreTix.Properties.Resources.ErrPartnerIsCurrentOrg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //выделяем контрагентов-нерезидентов в отдельный список.
                List<PartnerInfo> pNerezIdList = new List<PartnerInfo>();
                // Walking backward lets RemoveAt drop items without shifting the ones not yet
                // visited. Example: [A non-resident, B, C non-resident] yields pNerezIdList [C, A]
                // and pInfoList [B]. Non-residents take no part in the later stages and appear
                // only in the report.
                for (int i = pInfoList.Count - 1; i >= 0; i--)
                {
                    if (pInfoList[i].IsNerezident)
                    {
                        pNerezIdList.Add(pInfoList[i]);
                        pInfoList.RemoveAt(i);
                    }
                }
                // обновляем статусы лицензий контрагентов в отдельном потоке
                if (Client.Globals.CanUseBankStatementsFeatures)
                {
                    // Any exception from the license status refresh is logged and does not stop
                    // the rest of the update.
                    Utils.RunInThread(() =>
                    {
                        try
                        {
                            ObjHelper.GetPartner.UpdatePartnerLicStatuses(pInfoList, Client.Globals.UserID, true);
                        }
                        catch (Exception ex)
                        {
                            MELVILIA.Config.Logger.LogException("PartnerUtils.UpdatePartnerInfo", ex);
                        }
                    });
                }

                SyncEDKThParam param = null;
                if (_Form != null)
                {
                    // With an owner form the wait window is tied to it and stays open through
                    // every stage; Refresh paints it at once because the UI thread stays busy
                    // until the next DoEvents.
                    wait = Client.Globals.MainWindow?.ShowWindowWait(_Form, EvreTix.Properties.MonthPers.WaitingSend);
                    (wait as Control)?.Refresh();
                }

                if (!checkOnlyLic)
                {
                    // The progress parameter is filled in by the sync and released with
                    // DelProgressParam after the sync thread has finished.
                    IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
                    IProgressParam progressParam = progress.GetProgressParam();

                    // ThrowExceptionIfExists is on only when rows came from a dataset. A
                    // PartnerExistsException from the sync is then stored in param.Ex by
                    // ThSyncWithEDK and rethrown below on the UI thread.
                    param = new SyncEDKThParam
                    {
                        Partners = pInfoList,
                        ProgressParam = progressParam,
                        ThrowExceptionIfExists = partnerDS != null
                    };

                    Thread procSyncThread = new Thread(ThSyncWithEDK);

                    // Without an owner form a separate progress display is needed: an existing
                    // wait object is reused, otherwise a new progress window is created.
                    if (_Form == null)
                    {
                        string message = "Виконується синхронізація даних з ЄДК";
                        if (wait != null)
                        {
                            Client.Globals.MainWindow?.UpdateProgress(wait, 0, 0, message);
                        }
                        else
                        {
                            wait = Client.Globals.MainWindow?.ShowProgress(message, "P2", 0);
                        }
                    }
                    try
                    {
                        procSyncThread.Start(param);
                        // Joining with a 300 ms timeout keeps the UI thread polling. Each time the
                        // thread is still running, the loop copies ProgressMax and ProgressCur to
                        // the window and pumps messages so the window repaints.
                        while (!procSyncThread.Join(300))
                        {
                            Client.Globals.MainWindow?.UpdateProgress(wait, progressParam.ProgressMax, progressParam.ProgressCur);
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        // Only the progress window of the no-form case is closed here, and wait is
                        // cleared so the later stages open their own wait window; a form-owned
                        // wait window stays up.
                        if (_Form == null && wait != null)
                        {
                            Client.Globals.MainWindow?.HideProgress(wait);
                            wait = null;
                        }
                    }

                    // The outer finally still closes any open wait window; the exception then
                    // reaches the caller, and none of the later stages run.
                    if (param.Ex != null)
                    {
                        throw param.Ex;
                    }

                    // param.Partners is the list handed in above; ThSyncWithEDK refills it in
                    // place with the returned partners when the result is RePartner.
                    if (param.Partners != null)
                    {
                        pInfoList = param.Partners;
                    }

                    progress.DelProgressParam(progressParam.Id);
                }
                #endregion

                // Reached with wait null when there is no owner form, because the EDK progress
                // window has just been closed or the EDK stage was skipped.
                if (wait == null)
                {
                    wait = Client.Globals.MainWindow?.ShowWait(EvreTix.Properties.MonthPers.WaitingSend);
                    (wait as Control)?.Refresh();
                }

                // A partner with DateFrom, read from ETALONDATE, counts as updated from the EDK.
                // Such partners are also left out of the tax register request and get only an
                // email refresh from certificates.
                foreach (PartnerInfo partInfo in pInfoList)
                {
                    if (partInfo.DateFrom != null)
                    {
                        partInfo.UpdatedFromEDK = true;
                    }
                }

                #region Обновление статуса НДС, адресов и реквизитов

                #region ДПС
                // The server limit from GetRegsMaxRowsReq is capped at 30000, and a non-positive
                // server value skips the tax register check.
                int maxRowsCount = 30000;

                if (maxRowsCount > 0)
                {
                    int regsMaxRowsReq = ObjHelper.GetReps.GetRegsMaxRowsReq(Client.Globals.UserID);
                    if (regsMaxRowsReq > 0)
                    {
                        regsMaxRowsReq = Math.Min(regsMaxRowsReq, maxRowsCount);
                        // One request is built, starting at position 0 with at most regsMaxRowsReq
                        // rows; cur_pos receives the index where GetRegVATReqRow stopped.
                        int cur_pos = 0;
                        Dictionary<string, UpdatingPartner> updatingPartnersSetDict =
                            new Dictionary<string, UpdatingPartner>();

                        Dictionary<string, UpdatingPartner> updatingPartnersSetDictZerosTrimmed =
                            new Dictionary<string, UpdatingPartner>();

                        List<RegisterContragentInDPA.RegVATReqRow>
                            req = GetRegVATReqRow(pInfoList, regsMaxRowsReq, ref cur_pos,
                                                  updatingPartnersSetDict, updatingPartnersSetDictZerosTrimmed);
                        if (req.Count > 0)
                        {
                            RegisterContragentInDPA.RegVATActualRow[] ans =
                                ObjHelper.GetReps.RegVATCheck(Client.Globals.UserID, req);
                            if (ans != null)
                            {
                                // Each partner not yet marked IsInfoUpdated is matched against the
                                // answer by EDRPOU or by IPN. The first match whose registration
                                // has no end date (DateTime.MinValue) or ends now or later wins.
                                foreach (PartnerInfo partInfo in pInfoList)
                                {
                                    if (partInfo.IsInfoUpdated == false)
                                    {
                                        bool success = false;

                                        foreach (RegisterContragentInDPA.RegVATActualRow actRow in ans)
                                        {
                                            if (partInfo.EDRPOU == actRow.EDRPOU ||
                                                partInfo.IPN == actRow.INN)
                                            {
                                                if (actRow.dtEnd == DateTime.MinValue ||
                                                    DateTime.Now <= actRow.dtEnd)
                                                {
                                                    partInfo.IsInfoUpdated = true;
                                                    if (string.IsNullOrEmpty(partInfo.IPN))
                                                    {
                                                        partInfo.IPN = actRow.INN;
                                                    }

                                                    // The register INN replaces the stored IPN unless
                                                    // they differ only by leading zeros. Example: a
                                                    // stored "0123" with register "123" is kept, while a
                                                    // stored "0124" with "123", or "456" with "123", is
                                                    // replaced.
                                                    if (partInfo.IPN != actRow.INN)
                                                    {
                                                        if (partInfo.IPN.StartsWith("0"))
                                                        {
                                                            if (partInfo.IPN.TrimStart('0') != actRow.INN)
                                                            {
                                                                partInfo.IPN = actRow.INN;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            partInfo.IPN = actRow.INN;
                                                        }
                                                    }

                                                    partInfo.ShotName = actRow.Name;
                                                    partInfo.Name = actRow.Name;
                                                    // SVD is left-padded with zeros to eight characters,
                                                    // so "1234" becomes "00001234".
                                                    partInfo.SVD = actRow.Svd.PadLeft(8, '0');
                                                    success = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // A match saves the whole PartnerInfo. Otherwise only the
                                        // query status, EDRPOU, SVD taken from CodeNds and INN are
                                        // written, with a fixed INN value substituted when the
                                        // partner has no IPN. Partners left out of the request,
                                        // such as those with DateFrom, reach this branch unless
                                        // the answer happens to hold their EDRPOU or IPN.
                                        if (success)
                                        {
                                            ObjHelper.GetGovQry.UpdateParnerRst(partInfo, Client.Globals.CurrentFirm);
                                        }
                                        else
                                        {
                                            partInfo.QryStt = PartnerQryStatus.Queryed;
                                            Dictionary<string, object> par = new Dictionary<string, object>();
                                            par.Add("EDRPOU", partInfo.EDRPOU);
                                            par.Add("QRYSTT", (byte)partInfo.QryStt);
                                            par.Add("SVD", partInfo.CodeNds);
                                            if (string.IsNullOrEmpty(partInfo.IPN))
                                            {
                                                partInfo.IPN = "100000000000";
                                            }
                                            par.Add("INN", partInfo.IPN);
                                            List<Dictionary<string, object>> ps = new List<Dictionary<string, object>>();
                                            ps.Add(par);
                                            ObjHelper.GetGovQry.UpdateParnerRst(ps, Client.Globals.CurrentFirm);
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Запрос к сервису ЭС справочников получения адреса и паспортных данных контрагента                   
                    List<string> edrpouList = new List<string>();
                    // Builds a distinct list of trimmed EDRPOU codes at least eight characters
                    // long for the address download. Example: " 12345678", "12345678" and "123"
                    // give only "12345678". This part runs even when the register check above was
                    // skipped.
                    foreach (PartnerInfo pInfo in pInfoList)
                    {
                        string edrpou = pInfo.EDRPOU == null ? null : pInfo.EDRPOU.Trim();
                        if (!String.IsNullOrEmpty(edrpou) && edrpou.Length >= 8 && !edrpouList.Contains(edrpou))
                            edrpouList.Add(edrpou);
                    }

                    List<Dictionary<string, string>> resultData = new CfgPartnerInfoSearsh(Client.Globals.Ctx).DownloadPartnerProp(edrpouList);

                    if (resultData.Count > 0)
                        ObjHelper.GetPartner.UpdateParnerAdrInfo(resultData, Client.Globals.CurrentFirm);



                }

                #endregion	        	
                #endregion
                // Сортируем контрагентов перед выполнением многопоточного поиска и обновления адресов, для
                // того чтобы с одинаковым кодом ЭДРПОУ оказались выбраны в один поток.
                pInfoList.Sort();
                // The sort before this uses PartnerInfo's own comparison. The hash below places
                // partners with equal EDRPOU in the same portion, and when they are also adjacent
                // the worker reuses the certificate found for the previous partner.
                int cpuCount = Environment.ProcessorCount;
                Logger.LogTrace("PartnerUtils.UpdatePartnerInfo", String.Format("Кількість процесорів які доступні {0}.", cpuCount.ToString()));


                // One portion per processor; a portion may stay empty, and a thread is still
                // started for it.
                List<List<PartnerInfo>> portions = new List<List<PartnerInfo>>();
                for (int i = 0; i < cpuCount; i++)
                {
                    portions.Add(new List<PartnerInfo>());
                }
                MELVILIA.Common.Crc32 crc32 = new MELVILIA.Common.Crc32();
                // The CRC32 of the EDRPOU bytes modulo the portion count picks the portion, so
                // equal codes always share a worker. Example: with 4 processors a checksum of 10
                // selects portion 2. Partners with an empty EDRPOU are given to no worker.
                for (int i = 0; i < pInfoList.Count; i++)
                {
                    if (!String.IsNullOrEmpty(pInfoList[i].EDRPOU))
                    {
                        crc32.Clear();
                        int port = (int)(crc32.ComputeChecksum(Encoding.Default.GetBytes(pInfoList[i].EDRPOU)) % portions.Count);
                        portions[port].Add(pInfoList[i]);
                    }
                }
                // The flags are shared with all workers of this call and are reset before the
                // threads start; otherwise a cancel or network error left from an earlier call
                // would stop the new workers at once.
                _CancelPartnerUpdating = _NetErrorWhilePartnerUpdating = false;
                _FirstChanseError = true;
                List<Thread> threads = new List<Thread>();
                foreach (List<PartnerInfo> p in portions)
                {
                    ProcPartnerCertInfoThParam par = new ProcPartnerCertInfoThParam();
                    par.PInfoList = p;
                    // Each list entry goes to exactly one portion, and each worker walks only its
                    // own portion list.
                    Thread procThread = new Thread(ProcPartnerCertInfoTh);
                    threads.Add(procThread);
                    procThread.Start(par);
                }

                try
                {
                    _PartnersCountAll = pInfoList.Count;
                    _PartnersCountProcessed = 0;
                    // Without an owner form the wait window is replaced by a cancellable progress
                    // window whose handler sets _CancelPartnerUpdating. With a form the existing
                    // wait window stays, and no cancel is offered.
                    if (_Form == null)
                    {
                        if (wait != null)
                        {
                            Client.Globals.MainWindow?.HideWait(wait);
                        }

                        wait = Client.Globals.MainWindow?.ShowProgressCanceled("Оновлення даних адреси із сертифікатів контрагентів",
                            _PartnersCountAll,
                            new EventHandler(CancelProcessEventHandler));
                    }

                    // The loop scans the threads in order. At the first thread still running after
                    // a 300 ms join, it updates progress, pumps messages so cancel clicks are
                    // handled, sleeps and starts the scan over. It ends only when every thread
                    // joins within one pass.
                    bool allThreadsDone = false;
                    while (!allThreadsDone)
                    {
                        allThreadsDone = true;
                        foreach (Thread thr in threads)
                        {
                            if (!thr.Join(300))
                            {
                                allThreadsDone = false;
                                Client.Globals.MainWindow?.UpdateProgress(wait, _PartnersCountAll, Math.Min(_PartnersCountAll, _PartnersCountProcessed));
                                Application.DoEvents();
                                Thread.Sleep(300);
                                break;
                            }
                        }
                    }

                }
                finally
                {
                    // Only the cancellable progress window is closed here; a form-owned wait
                    // window is left for the outer finally.
                    if (wait != null && _Form == null)
                    {
                        Client.Globals.MainWindow?.HideWait(wait);
                        wait = null;
                    }
                }
                #region Отчет по обновлению.
                // lastNetError is read only after all workers have joined.
                string resMessage = String.Empty;
                bool certNotFoundInAllPartner = true;
                string lastNetError = ObjHelper.GetCert.GetLastProxyError();
                StringBuilder gen_message = new StringBuilder();
                Dictionary<string, List<string>> statusesWthEDRPOUList = new Dictionary<string, List<string>>();

                // Each resident gets one status in priority order edk, gov, cert, notUpdated, so a
                // partner updated both from the EDK and from a certificate is listed only under
                // edk. Entries show the EDRPOU, followed by the department when one is set.
                foreach (PartnerInfo p in pInfoList)
                {
                    string status = string.Empty;

                    if (p.UpdatedFromEDK)
                    {
                        status = "edk";
                        certNotFoundInAllPartner = false;
                    }
                    else if (p.IsInfoUpdated)
                    {
                        status = "gov";
                        certNotFoundInAllPartner = false;
                    }
                    else if (p.UpdatedFromCertif)
                    {
                        status = "cert";
                        certNotFoundInAllPartner = false;
                    }
                    else
                    {
                        status = "notUpdated";
                    }

                    if (!statusesWthEDRPOUList.ContainsKey(status))
                    {
                        statusesWthEDRPOUList.Add(status, new List<string>());
                    }

                    if (string.IsNullOrEmpty(p.Dept))
                    {
                        statusesWthEDRPOUList[status].Add(p.EDRPOU);
                    }
                    else
                    {
                        statusesWthEDRPOUList[status].Add(p.EDRPOU + " " + p.Dept);
                    }
                }

                // certNotFoundInAllPartner stays true when no resident got any update, including
                // when every partner was a non-resident. With exactly one partner overall, that
                // case ends with one specific message and false, and a proxy error takes
                // precedence.
                if (certNotFoundInAllPartner && (pNerezIdList.Count + pInfoList.Count) == 1)
                {
                    if (!String.IsNullOrEmpty(lastNetError))
                    {
                        MsgBox.Show("Дані не були оновлені. Виникла помилка: " + lastNetError);
                        ObjHelper.GetCert.ClearProxyMessage();
                    }
                    else if (pNerezIdList.Count > 0)
                    {
                        MsgBox.Show("Для контрагентів з ознакою нерезидента відсутні дані в Єдиному довіднику контрагентів.",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    else if (!checkOnlyLic)
                    {
                        MsgBox.Show("Дані не було оновлено. Контрагент відсутній в ЄДК та в базі платників ДПС");
                    }
                    else
                    {
                        MsgBox.Show("Дані не було оновлено. Контрагент відсутній в базі платників ДПС");
                    }
                    return false;
                }
                else
                {
                    // The report has a line for each status that has partners, listing their codes
                    // separated by commas. The notUpdated group gets a "not updated" heading, and
                    // its wording depends on whether EDK checks ran.
                    Dictionary<string, string> statusMessageMapping = new Dictionary<string, string>();
                    statusMessageMapping.Add("gov", " - з ДПС: ");
                    statusMessageMapping.Add("edk", " - з ЄДК: ");
                    statusMessageMapping.Add("cert", " - з наявних сертифікатів: ");
                    statusMessageMapping.Add("notUpdated", " - відсутні в базі ДПС: ");

                    bool hasUpdatedPartners = false;
                    bool hasNotUpdatedPartners = false;

                    foreach (KeyValuePair<string, string> statusMessage in statusMessageMapping)
                    {
                        List<string> edrpouList = null;

                        if (statusesWthEDRPOUList.ContainsKey(statusMessage.Key))
                        {
                            edrpouList = statusesWthEDRPOUList[statusMessage.Key];
                        }
                        if (edrpouList != null)
                        {
                            switch (statusMessage.Key)
                            {
                                case "gov":
                                case "edk":
                                case "cert":
                                    gen_message.Append(statusMessage.Value);
                                    hasUpdatedPartners = true;
                                    break;
                                case "notUpdated":
                                    gen_message.Append(Environment.NewLine);
                                    gen_message.Append("Дані не було оновлено:");
                                    gen_message.Append(Environment.NewLine);
                                    hasNotUpdatedPartners = true;
                                    if (!checkOnlyLic)
                                    {
                                        gen_message.Append(" - відсутні в базі ДПС та ЄДК: ");     
                                    }
                                    else
                                    {
                                        gen_message.Append(statusMessage.Value);
                                    }
                                    break;
                            }
                            foreach (string s in edrpouList)
                            {
                                gen_message.Append(s + ", ");
                            }
                            // Drops the trailing ", " after the last code; the list always holds
                            // at least one entry because a key is only added together with its
                            // first code. Example: "12345678, 87654321 2, " becomes "12345678,
                            // 87654321 2".
                            gen_message.Remove(gen_message.Length - 2, 2);
                            gen_message.Append(Environment.NewLine);
                        }
                    }

                    // Non-residents are listed by Nerezident_Num under the "not updated" heading,
                    // which is added here only if the notUpdated group has not already added it.
                    if (pNerezIdList.Count > 0)
                    {
                        if (!hasNotUpdatedPartners)
                        {
                            gen_message.Append(Environment.NewLine);
                            gen_message.Append("Дані не було оновлено:");
                            gen_message.Append(Environment.NewLine);
                        }
                        gen_message.Append(" - нерезиденти: ");
                        foreach (PartnerInfo p in pNerezIdList)
                        {
                            gen_message.Append(p.Nerezident_Num + ", ");
                        }
                        gen_message.Remove(gen_message.Length - 2, 2);
                        gen_message.Append(Environment.NewLine);

                    }

                    // The "updated" heading is prepended only when at least one of gov, edk or
                    // cert had partners.
                    if (hasUpdatedPartners)
                    {
                        gen_message.Insert(0, "Дані оновлено:" + Environment.NewLine);
                    }

                    resMessage = gen_message.ToString().Trim();
                    // Success needs the worker network-error flag to be clear, plus either no
                    // proxy error or at least one updated partner. Otherwise the error box is
                    // shown, and the method returns true if something was updated or falls through
                    // to false at the end.
                    if (_NetErrorWhilePartnerUpdating == false &&
                        (String.IsNullOrEmpty(lastNetError) || !certNotFoundInAllPartner))
                    {
                        if (!String.IsNullOrEmpty(resMessage))
                        {
                            MsgBox.Show(resMessage,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        Client.Globals.CurrentEvent(LogEnum.PartnerDataBaseUpdatedForUse,
                            "Дані оновлено з ЄДК");
                        return true;
                    }
                    else
                    {
                        String message = "Під час спроби оновлення даних адрес контрагентів із сертифікатів" +
                                "\nвиникла мережева помилка";

                        if (!String.IsNullOrEmpty(lastNetError))
                        {
                            message += ":\n" + lastNetError;
                        }

                        message += Environment.NewLine + resMessage;
                        ObjHelper.GetCert.ClearProxyMessage();

                        MsgBox.Show(message,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (certNotFoundInAllPartner == false)
                        {
                            Client.Globals.CurrentEvent(LogEnum.PartnerDataBaseUpdatedForUse,
                                                        "Дані оновлено з ЄДК");
                            return true;
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // Closes whichever wait window is still open, including when the sync exception is
                // rethrown; the kind of close depends on whether an owner form was given.
                if (wait != null)
                {
                    if (_Form == null)
                    {
                        Client.Globals.MainWindow?.HideWait(wait);
                    }
                    else
                    {
                        Client.Globals.MainWindow?.HideWindowWait(wait);
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Поток который выполняет сихронизацию с ЕДК
        /// </summary>
        private static void ThSyncWithEDK(object par)
        {
            #region параметры потока
            // Hands results back only through the SyncEDKThParam object, which the UI thread reads
            // after Join. Partners is copied to an array because SyncWithCentralRefBook takes it
            // by ref.
            SyncEDKThParam param = par as SyncEDKThParam;
            PartnerInfo[] pInfo = param.Partners.ToArray();
            #endregion

            try
            {
                (PartnerSyncResult Result, PartnerInfo[] Partners) syncResult = ObjHelper.GetPartner.SyncWithCentralRefBook(
                    Client.Globals.SDOAddr, Client.Globals.SDOCertInn, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                    Client.Globals.CurrentFirmDept, Client.Globals.PrgVersion, Client.Globals.UserID, param.ProgressParam.Id,
                    true, ref pInfo, param.ThrowExceptionIfExists, false, true, true);
                param.Result = syncResult.Result;
                pInfo = syncResult.Partners;

                #region Синхронизация после ответа от ЄДК из-за новых контрагентов
                // For RePartner the shared list is cleared and refilled in place, so the caller
                // sees the returned partners through the same list reference.
                if (param.Result == PartnerSyncResult.RePartner)
                {
                    param.Partners.Clear();
                    param.Partners.AddRange(pInfo);
                }
                #endregion
            }
            #region обработка исключений
            catch (PartnerQryNetErrorException ex)
            {
                // The exception's Block is passed to PartnerQrySenderMail.Send, and the result
                // code records whether that mail went out, keeping its message when it did.
                string message;
                bool success;
                PartnerQrySenderMail.Send(Client.Globals.Ctx, ex.Block, out success, out message);
                if (success)
                {
                    param.Result = PartnerSyncResult.NetErrorButMailWasSent;
                    param.Message = message;
                }
                else
                {
                    param.Result = PartnerSyncResult.NetError;
                }
            }
            catch (PartnerExistsException ex)
            {
                // Only this exception type is handed back for rethrowing on the UI thread; every
                // other failure becomes a result code and is swallowed.
                param.Ex = ex;
            }
            catch (Exception)
            {
                param.Result = PartnerSyncResult.OtherError;
            }
            #endregion
        }
        #region Вспомогательные
        /// <summary>
        /// Collects tax register request rows from pInfoList starting at curPos, stopping after cnt
        /// rows or at the end of the list; curPos returns the index after the last partner
        /// examined. Partners with DateFrom set, or with neither EDRPOU nor IPN, are skipped
        /// without using up the row budget. Each key is recorded in both dictionaries, first
        /// partner winning, once as given and once with leading zeros trimmed.
        /// </summary>
        private static List<RegisterContragentInDPA.RegVATReqRow> GetRegVATReqRow(List<PartnerInfo> pInfoList,
                                                        int cnt, ref int curPos,
                                                        Dictionary<string, UpdatingPartner> updatingPartnersSetDict,
                                                        Dictionary<string, UpdatingPartner> updatingPartnersSetDictZerosTrimmed)
        {
            List<RegisterContragentInDPA.RegVATReqRow> res = new List<RegisterContragentInDPA.RegVATReqRow>();
            {
                int max = pInfoList.Count;
                int used = 0;

                int i = curPos;
                // Example with cnt 2 and partners [A with DateFrom, B with EDRPOU, C with neither
                // code, D with IPN only, E]: rows are built for B by EDRPOU and for D by INN, and
                // curPos ends at 4, pointing at E.
                for (; i < max && used < cnt; i++)
                {
                    PartnerInfo pi = pInfoList[i];
                    if (pi.DateFrom == null)
                    {
                        RegisterContragentInDPA.RegVATReqRow row = new RegisterContragentInDPA.RegVATReqRow();
                        // A partner with an EDRPOU is requested by EDRPOU only; its IPN is used
                        // only when the EDRPOU is empty.
                        if (!String.IsNullOrEmpty(pi.EDRPOU))
                        {
                            row.EDRPOU = pi.EDRPOU;

                            if (!updatingPartnersSetDict.ContainsKey(pi.EDRPOU))
                            {
                                updatingPartnersSetDict.Add(pi.EDRPOU, new UpdatingPartner(pi, PartnerField.EDRPOU));
                            }
                            {
                                // The trimmed key drops leading zeros, so "00123456" is stored
                                // under "123456".
                                string tempEdrpou = pi.EDRPOU.TrimStart('0');
                                if (!updatingPartnersSetDictZerosTrimmed.ContainsKey(tempEdrpou))
                                {
                                    updatingPartnersSetDictZerosTrimmed.Add(tempEdrpou, new UpdatingPartner(pi, PartnerField.EDRPOU));
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(pi.IPN))
                        {
                            row.INN = pi.IPN;
                            if (!updatingPartnersSetDict.ContainsKey(pi.IPN))
                            {
                                updatingPartnersSetDict.Add(pi.IPN, new UpdatingPartner(pi, PartnerField.IPN));
                            }

                            {
                                string tempIpn = pi.IPN.TrimStart('0');
                                if (!updatingPartnersSetDictZerosTrimmed.ContainsKey(tempIpn))
                                {
                                    updatingPartnersSetDictZerosTrimmed.Add(tempIpn, new UpdatingPartner(pi, PartnerField.IPN));
                                }
                            }
                        }
                        else
                        {
                            continue;
                        }
                        used++;
                        res.Add(row);
                    }
                }
                curPos = i;
            }
            return res;
        }

        /// <summary>
        /// Worker body for one portion. For each partner with an EDRPOU of eight or more characters
        /// it refreshes the certificate once per run of equal codes, then writes the certificate's
        /// address, email, phone and name into the partner's dataset and saves it. It checks the
        /// shared cancel flag between partners, counts progress in _PartnersCountProcessed, and any
        /// exception is logged and ends only this worker.
        /// </summary>
        private void ProcPartnerCertInfoTh(object @params)
        {
            try
            {
                List<PartnerInfo> pInfoList = (@params as ProcPartnerCertInfoThParam).PInfoList;
                IPartner dalP = ObjHelper.GetPartner;
                ICert dalC = ObjHelper.GetCert;

                // Once a NetError result sets this to false it is never set back, so later
                // partners in this portion skip the certificate refresh, and the network-error
                // block below decides when the loop stops.
                bool everythingIsOk = true;

                // currEDRPOU, certInfo and parser cache the certificate and parsed address for a
                // run of partners that share an EDRPOU, so equal adjacent codes trigger a single
                // lookup.
                string currEDRPOU = null;
                UAExtCertInfo? certInfo = null;
                CertifParserForPartnerInfo parser = null;

                Type strType = typeof(String);
                string addrVal = null, addrQuotedVal = null;

                PartnerDS.HBPARTNERADRDataTable hbAdrTable = null;

                bool netErrorEventHandled = false;

                foreach (PartnerInfo pi in pInfoList)
                {
                    #region ключ для поиска сертификата
                    // Partners with a missing or short EDRPOU are skipped before the cancel check
                    // and are not counted as processed.
                    if (pi.EDRPOU == null || pi.EDRPOU.Length < 8)
                    {
                        continue;
                    }
                    #endregion
                    #region проверка на отмену 
                    // Cancel is checked once per partner, so a worker finishes its current partner
                    // before it stops.
                    if (_CancelPartnerUpdating)
                    {
                        return;
                    }
                    #endregion

                    System.Threading.Interlocked.Increment(ref _PartnersCountProcessed);
                    #region Поиск сертификата контрагента
                    if (currEDRPOU != pi.EDRPOU)
                    {
                        certInfo = null;
                        currEDRPOU = pi.EDRPOU;
                        parser = null;

                        IUnitData unitData = MELVILIAEnvironment.GetObject<IUnitData>();

                        string at = ((CtxBase)Client.Globals.Ctx).UnitData_NextCheckTime;
                        string message = null;

                        // In Isolated interop mode the CheckFriendOrFoe call is skipped and the
                        // partner passes. When the check fails, the stored certificate is cleared
                        // and no lookup is made, so certInfo stays null.
                        bool friendOfFoe = true;
                        if (ObjHelper.GetGlobalConfig.InteropMode != PrgInteropMode.Isolated)
                        { 
                            friendOfFoe = unitData.CheckFriendOrFoe(
                                    Client.Globals.UserID,
                                    pi.EDRPOU,
                                    pi.Dept,
                                    pi.CardCode,
                                    at,
                                    ref message);
                        }

                        if (!friendOfFoe)
                        {
                            ObjHelper.GetPartner.SetPartnerCertNull(Client.Globals.CurrentFirm, pi.EDRPOU);
                        }

                        if (everythingIsOk && friendOfFoe)
                        {
                            // A NetError result is remembered in everythingIsOk, yet the local
                            // registry is still read below, so a certificate already stored can
                            // still be used for this partner.
                            PartnerCertState res = dalC.UpdatePartnerCert(Client.Globals.CurrentFirm, Client.Globals.UserID, pi);
                            everythingIsOk = (res != PartnerCertState.NetError);

                            CertDS.CERTIFDataTable certTable = ObjHelper.GetCert.GetCertReestr(null,
                                pi.EDRPOU,
                                new List<DocSignState> { DocSignState.Blank, DocSignState.Signed },
                                true, CertAppointment.Cert, false, false, null);

                            if (res == PartnerCertState.CertFound)
                            {
                                ObjHelper.GetPartner.SetPartnerCertActual(Client.Globals.CurrentFirm, pi.EDRPOU);
                            }

                            // The first registry row with SIGNLEVEL 2 is preferred, with the first
                            // row as fallback, and certificate bytes are loaded when the row lacks
                            // them. certInfo is set only when UCL_Cert_GetExtStructB returns 0.
                            if (certTable.Count > 0)
                            {
                                int pos = 0;
                                for (int i = 0; i < certTable.Count; i++)
                                {
                                    if (certTable[i].SIGNLEVEL == 2)
                                    {
                                        pos = i;
                                        break;
                                    }
                                }
                                if (certTable[pos].IsCERTDATANull())
                                {
                                    certTable[pos].CERTDATA = ObjHelper.GetCert.GetCertData(certTable[pos].CODE);
                                }

                                UAExtCertInfo extCert = default(UAExtCertInfo);
                                if (UniCryptWrapper.UCL_Cert_GetExtStructB(certTable[pos].CERTDATA, ref extCert) == 0)
                                { 
                                    certInfo = extCert;
                                }
                            }
                            else
                            {
                                ObjHelper.GetPartner.SetPartnerCertNull(Client.Globals.CurrentFirm, pi.EDRPOU);
                            }

                        }
                    }
                    #endregion
                    #region обработка сетевых ошибок
                    // While _FirstChanseError is true, a worker with a network error that finds
                    // _SyncEvent signaled takes a three-second pause with the event reset, and the
                    // others wait for that pause to end. A worker that has already paused, or any
                    // worker after the shared flag is cleared, records the network error and
                    // leaves its loop.
                    if (everythingIsOk == false)
                    {
                        if (_FirstChanseError == false || netErrorEventHandled == true)
                        {
                            _FirstChanseError = false;
                            _NetErrorWhilePartnerUpdating = true;
                            break;
                        }
                        else
                        {
                            // WaitOne with a zero timeout only tests the event and never blocks.
                            if (_SyncEvent.WaitOne(0, false))
                            {
                                _SyncEvent.Reset();
                                Thread.Sleep(3000);
                                _SyncEvent.Set();
                                netErrorEventHandled = true;
                            }
                            else
                            {
                                _SyncEvent.WaitOne();
                            }
                        }
                    }
                    else
                    {
                        // A step without a network error re-arms the pause for this worker.
                        netErrorEventHandled = false;
                    }

                    #endregion

                    // Without a parsed certificate the partner is left as it is and is not marked
                    // UpdatedFromCertif.
                    if (certInfo != null)
                    {
                        bool transactionStarted = true;

                        PartnerDS pDS = dalP.GetPartnerDSByCode(pi.PartnerId);
                        // Finds the partner's legal address rows, those with JUR = 1.
                        DataRow[] foundRows = pDS.HBPARTNERADR.Select(String.Format(" JUR = 1 ", new object[] { }));
                        // Partners without DateFrom get the full address rewrite; partners with
                        // DateFrom only have the email of their existing legal address refreshed.
                        if (pi.DateFrom == null)
                        {
                            PartnerDS.HBPARTNERADRRow addrRow;
                            #region Удаляем у контрагента старые данные об адресе
                            // Only the first legal address row is deleted, and the deletion is
                            // saved only if this partner reaches DataSetUpdate.
                            if (foundRows.Length != 0)
                            {
                                foundRows[0].Delete();
                            }
                            #endregion
                            #region Разбор сертификата, приведение адреса в нормальный вид
                            if (parser == null)
                            {
                                try
                                {
                                    // A certificate that cannot be parsed skips the partner.
                                    // parser stays null, so the next partner with the same EDRPOU
                                    // tries again, and the deleted address row is not saved.
                                    parser = new CertifParserForPartnerInfo(certInfo.Value, pi.PartnerId, transactionStarted ? 1 : 0);
                                }
                                catch
                                {
                                    continue;
                                }

                                // Builds the address text from the certificate fields. Example:
                                // Adres "A 1", Rayon " B ", Obl "x.C" and PostalCode " 01001 "
                                // give " A 1, B, C обл., 01001", and the TrimStart below removes
                                // the leading space. With an empty Adres the same trim also
                                // removes the leading ", " before the first field present.
                                string region = string.Empty;
                                string districtStr = string.Empty;
                                StringBuilder unQuotedValue = new StringBuilder();
                                unQuotedValue.Append(" ");
                                unQuotedValue.Append(certInfo.Value.Adres);
                                if (!String.IsNullOrEmpty(certInfo.Value.Rayon))
                                {
                                    districtStr = certInfo.Value.Rayon.Trim();
                                    if (districtStr.Split(' ').Length == 0)
                                    {
                                        unQuotedValue.Append(", м. ");
                                    }
                                    else
                                    {
                                        unQuotedValue.Append(", ");
                                    }
                                    unQuotedValue.Append(districtStr);
                                }
                                if (!String.IsNullOrEmpty(certInfo.Value.Obl))
                                {
                                    region = certInfo.Value.Obl.Trim();
                                    // Keeps only the text after the first dot, so "x.C" becomes
                                    // "C".
                                    if (region.Contains("."))
                                    {
                                        region = region.Substring(region.IndexOf(".") + 1);
                                    }
                                    unQuotedValue.Append(", ");
                                    unQuotedValue.Append(region);
                                    unQuotedValue.Append(" обл.");
                                }
                                if (!String.IsNullOrEmpty(certInfo.Value.PostalCode))
                                {
                                    unQuotedValue.Append(", ");
                                    unQuotedValue.Append(certInfo.Value.PostalCode.Trim());
                                }
                                addrVal = unQuotedValue.ToString().TrimStart(' ', ',');
                                // Single quotes are doubled for the quoted literal in the
                                // DataTable.Select filter below, so "O'Neil" becomes "O''Neil".
                                addrQuotedVal = addrVal.Replace("'", "''");

                                parser.AddrRow.ADDADDRESS = addrVal; //Готовый адрес в виде строки
                                // A string value longer than its column's MaxLength is replaced
                                // with DBNull rather than cut, and a warning is logged; columns
                                // with MaxLength -1 have no limit and are left alone.
                                foreach (DataColumn column in parser.AddrTable.Columns)
                                {
                                    if (column.DataType == strType)
                                    {
                                        if (column.MaxLength >= 0 && parser.AddrRow[column] != DBNull.Value
                                            && parser.AddrRow[column].ToString().Length > column.MaxLength)
                                        {
                                            parser.AddrRow[column] = DBNull.Value;
                                            Logger.LogWarning("PartnerUtils.ProcPartnerCertInfoTh",
                                                                          string.Format("Warning! String truncation for parner with code = {0}", pi.PartnerId));
                                        }
                                    }
                                }

                                // The parsed address table is kept, with addrVal and
                                // addrQuotedVal, for the next partners that share this EDRPOU,
                                // which reuse it without parsing again.
                                hbAdrTable = parser.AddrTable;
                            }
                            #endregion

                            // The filter uses CurrentRows, so the legal address deleted above is
                            // not found; a match means the partner already has an address with
                            // exactly this text.
                            foundRows = pDS.HBPARTNERADR.Select(String.Format(" IDPARTNER = {0} AND ADDADDRESS = '{1}' ",
                                                                    pi.PartnerId, addrQuotedVal), null,
                                                                    DataViewRowState.CurrentRows);

                            // Names come from the certificate only when the address already
                            // existed and the tax register did not update the partner. The
                            // organization name is used unless it is empty or the certificate Type
                            // is 2.
                            if (foundRows.Length != 0 && (!pi.IsInfoUpdated))
                            {
                                if (String.IsNullOrEmpty(certInfo.Value.OrganizationName)
                                    || certInfo.Value.Type == 2) // Для ФОП записываем ФИО
                                {
                                    dalP.UpdatePartnerColumn(new Dictionary<long, object>() { { pi.PartnerId, parser.Name } },
                                        "NAME", typeof(String));
                                    dalP.UpdatePartnerColumn(new Dictionary<long, object>() { { pi.PartnerId, parser.Name } },
                                        "SHORTNAME", typeof(String));
                                }
                                else
                                {
                                    dalP.UpdatePartnerColumn(new Dictionary<long, object>() { { pi.PartnerId, parser._CertInfo.OrganizationName } },
                                        "NAME", typeof(String));
                                    dalP.UpdatePartnerColumn(new Dictionary<long, object>() { { pi.PartnerId, parser._CertInfo.OrganizationName } },
                                        "SHORTNAME", typeof(String));

                                }
                            }
                            #region Делаем строку которая хранит адрес.
                            // With no matching address, the shared parsed row gets this partner's
                            // code and JUR = 1 before it is copied into the partner's table.
                            // IDPARTNER is overwritten for each partner of the same EDRPOU, and
                            // the copy ends up as the last row of HBPARTNERADR.
                            if (foundRows.Length == 0)
                            {

                                hbAdrTable[0].IDPARTNER = pi.PartnerId;
                                hbAdrTable[0].JUR = 1;
                                pDS.HBPARTNERADR.ImportRow(hbAdrTable[0]);
                                addrRow = pDS.HBPARTNERADR[pDS.HBPARTNERADR.Count - 1];
                            }
                            else
                            {
                                addrRow = foundRows[0] as PartnerDS.HBPARTNERADRRow;
                            }
                            // The email changes only when the certificate has one that differs
                            // from the row.
                            if (!String.IsNullOrEmpty(certInfo.Value.Email) && addrRow["EMAIL"].ToString() != certInfo.Value.Email)
                            {
                                addrRow.EMAIL = certInfo.Value.Email;
                            }

                            // A new phone row is added each time this branch runs with a
                            // certificate phone, cut to the TELNUM column length. Example: a
                            // 15-character number with MaxLength 12 keeps its first 12 characters.
                            if (!String.IsNullOrEmpty(certInfo.Value.Tel))
                            {
                                PartnerDS.HBPARTNERADRTELRow phone = pDS.HBPARTNERADRTEL.NewHBPARTNERADRTELRow();
                                phone.PARTNERADR = addrRow.CODE;
                                string telref = certInfo.Value.Tel.Trim();
                                phone.TELNUM = telref.Length > phone.Table.Columns["TELNUM"].MaxLength ?
                                    telref.Substring(0, phone.Table.Columns["TELNUM"].MaxLength) : telref;
                                pDS.HBPARTNERADRTEL.Rows.Add(phone);
                            }
                            #endregion
                            #region Заполнение имени
                            // Sets both names in the partner's own dataset row unless the register
                            // already updated it; a missing HBPARTNERONE row is ignored by the
                            // empty catch.
                            if (!pi.IsInfoUpdated)
                            {
                                try
                                {
                                    pDS.HBPARTNERONE[0].NAME =
                                        pDS.HBPARTNERONE[0].SHORTNAME =
                                        (!String.IsNullOrEmpty(certInfo.Value.OrganizationName) && certInfo.Value.Type != 2)
                                        ? certInfo.Value.OrganizationName : parser.Name;
                                }
                                catch
                                {
                                }
                            }
                            #endregion

                        }
                        else
                        {
                            // When the certificate email is missing or already equal, the partner
                            // is neither saved nor marked as updated from a certificate. With no
                            // legal address row at all, the dataset is saved unchanged and the
                            // partner is still marked.
                            if (foundRows.Length != 0)
                            {
                                PartnerDS.HBPARTNERADRRow addrRow = foundRows[0] as PartnerDS.HBPARTNERADRRow;

                                if (String.IsNullOrEmpty(certInfo.Value.Email) || addrRow["EMAIL"].ToString() == certInfo.Value.Email)
                                {
                                    continue;
                                }
                                addrRow.EMAIL = certInfo.Value.Email;
                            }
                        }

                        // Saves every change made to pDS, including deleted and imported address
                        // rows and new phones, before the partner is marked as updated from a
                        // certificate.
                        dalP.DataSetUpdate(pDS);
                        pi.UpdatedFromCertif = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this worker's loop; partners it had not reached stay unmarked
                // and appear in the report as not updated unless another source updated them.
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// Wired only to the cancellable progress window; the workers see the flag when they take
        /// up their next partner.
        /// </summary>
        private void CancelProcessEventHandler(object o, EventArgs args)
        {
            _CancelPartnerUpdating = true;
        }
        #endregion

        #region Сертификаты и запросы
        /// <summary>
        /// Сохранение сертификата в базе
        /// </summary>
        /// <param name="cert_info"></param>
        /// <param name="certIface"></param>
        /// <param name="certBuff"></param>
        public static void SaveCertInfo(UAExtCertInfo cert_info, ICert certIface, byte[] certBuff)
        {
            // Stores the certificate only when no Partner-appointment certificate with the same
            // subjectKeyIdentifier is found, so a second call for one certificate adds nothing.
            // The lookup and the save both go through the ICert obtained here from the
            // environment.
            ICert dalC = MELVILIAEnvironment.GetObject<ICert>();

            int cntCert = dalC.GetCertBySerial(cert_info.subjectKeyIdentifier, CertAppointment.Partner).Rows.Count;

            if (cntCert == 0)
            {
                // CERTTYPE comes from GetCertACSK applied to the certificate's iUserSerialNumber.
                int car_cod = UniCryptWrapper.GetCertACSK(cert_info.iUserSerialNumber);

                CertDS.CERTIFDataTable certTable = new CertDS.CERTIFDataTable();
                CertDS.CERTIFRow newRow = certTable.NewCERTIFRow();
                newRow.CERTDATA = certBuff;
                newRow.CERTBLOCK = 0;
                newRow.SERIAL = cert_info.subjectKeyIdentifier;
                newRow.DTFROM = cert_info.GetDateBeg;
                newRow.DTEND = cert_info.GetDateEnd;
                // DTIMP gets today's date with the time cut off.
                newRow.DTIMP = DateTime.Now.Date;
                newRow.EDRPOU = cert_info.EDRPOU;

                // FORCRYPT is 1 when key usage has any of key encipherment, data encipherment or
                // key agreement, and FORSIGN is 1 when digital signature is present. A
                // signing-only certificate gets FORCRYPT 0 and FORSIGN 1.
                if ((cert_info.KeyUsage & (CertKeyUsage.KeyEncipherment | CertKeyUsage.DataEncipherment | CertKeyUsage.KeyAgreement))
                        != CertKeyUsage.None)
                {
                    newRow.FORCRYPT = 1;
                }
                else
                {
                    newRow.FORCRYPT = 0;
                }

                if ((cert_info.KeyUsage & CertKeyUsage.DigitalSignature) != CertKeyUsage.None)
                {
                    newRow.FORSIGN = 1;
                }
                else
                    newRow.FORSIGN = 0;
                // When the certificate has no DRFO, its EDRPOU is stored in the DRFO column.
                if (string.IsNullOrEmpty(cert_info.DRFO))
                {
                    newRow.DRFO = cert_info.EDRPOU;
                    cert_info.DRFO = cert_info.EDRPOU;
                }
                else
                {
                    newRow.DRFO = cert_info.DRFO;
                }
                newRow.ISNAME = cert_info.Name;
                newRow.ISSUERNAME = cert_info.issuer;
                newRow.CERTTYPE = car_cod;
                newRow.EMAIL = cert_info.Email;
                newRow.SIGNLEVEL = cert_info.Type;
                newRow.SN = cert_info.serialNumber;

                certTable.AddCERTIFRow(newRow);
                dalC.SaveCertReestr(certTable);
            }
        }

        /// <summary>
        /// Відправляє запит в ДПС на уточнення атрибутів контрагента
        /// </summary>
        /// <param name="cardCode">Номер картки контрагента</param>
        public static void SendPartnerQry(long cardCode)
        {
            // Non-positive card codes do nothing. Otherwise a query for the current firm is
            // inserted, with both dates set to now and the card's form code, and the card alone is
            // then sent through DocManager.SendDocumentList.
            if (cardCode > 0)
            {
                ObjHelper.GetGovQry.InsertQry(Convert.ToInt32(Client.Globals.CurrentFirm), ZFormPart.None, DateTime.Now, DateTime.Now, null, null, cardCode, null,
                    ObjHelper.GetReps.GetFormCodeByCardCode(cardCode));
                Doc.DocManager.SendDocumentList(new List<long> { cardCode }, SubSystems.SprPartnersCommon);
            }
        }
        #endregion
        #endregion
    }
}
