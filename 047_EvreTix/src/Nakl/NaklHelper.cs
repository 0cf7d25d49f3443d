/*
 * Registers counterparties from a table of rows, creates their mail address-book entries tied to
 * partner certificates, and builds the data for the outgoing and incoming invoice registers.
 * FillPartnerInfo walks the rows by their st value. A contragent row is first saved to the partner
 * directory through AddNewPartner; if the address book then has no system entry for its EDRPOU,
 * the same row falls through to the addr branch. That branch finds, downloads or refreshes a
 * certificate, or asks the user, and saves one address-book row through the mail service. Rows
 * left without a certificate can be gathered by AddToCertLoadFailedList into a list the caller
 * passes in. The register methods fetch rows from the invoice service and, in the modern view,
 * fill StatusName from each row's numeric codes and the current signing queue; services are
 * resolved from MELVILIAEnvironment on each use, and firm and user come from Globals.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using MELVILIA.Config;

using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Spr;
using EvreTix.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared.Resource;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Has only static members and keeps no state of its own; everything it reads or changes lives
    /// in the environment services, Globals and the tables passed in.
    /// </summary>
    class NaklHelper
    {
        /// <summary>
        /// Resolves the partner service from the environment on every access rather than caching
        /// it; AddNewPartner uses it to find the partner group, save the new partner and read it
        /// back.
        /// </summary>
        internal static IPartner iPartner
        {
            get
            {
                return MELVILIAEnvironment.GetObject<IPartner>();
            }
        }

        /// <summary>
        /// Mail service resolved on every access; it saves address-book rows and their certificate
        /// details, while the lookups in FillPartnerInfo go through ObjHelper.GetIMail instead.
        /// </summary>
        internal static IZMail iMail
        {
            get
            {
                return MELVILIAEnvironment.GetObject<IZMail>();
            }
        }

        /// <summary>
        /// Метод добавления контрагентов
        /// </summary>
        /// <param name="dt">Таблица контрагентов</param>
        /// <param name="idOrg">Код организации</param>
        public static bool FillPartnerInfo(DataTable dt, long idOrg)
        {
            // Interactive overload: the partner edit form is shown first, no status messages are
            // sent and no failed rows are collected.
            return FillPartnerInfo(dt, idOrg, false, null, null);
        }
        /// <summary>
        /// Returns false only when the interactive edit form is cancelled, and true otherwise,
        /// including for an empty table; a failure on one row skips that row without changing the
        /// result. With isBackground set, no forms or message boxes appear, progress text goes to
        /// statusHandler when it is not null, and rows whose certificate could not be resolved are
        /// appended to certLoadFailed when that list is not null.
        /// </summary>
        public static bool FillPartnerInfo(DataTable dt, long idOrg, bool isBackground, EventHandler<AutoProcessLoggerEventArgs> statusHandler, List<PartnerIdentifier> certLoadFailed)
        {
            // An empty table skips everything, the edit form included, and falls to the final
            // return true.
            if (dt.Rows.Count > 0)
            {
                bool isContinue = true;
                bool isNewPartner = false;
                if (!isBackground)
                {
                    // The form receives the whole table and may change rows in place before they
                    // are processed; its result alone decides whether any row is handled.
                    isContinue = FormPartnerAddrBookEdit.CallFormPartnerAddrBookEdit(dt);
                }
                if (isContinue)
                {
                    // Each row is handled on its own, and every continue below moves to the next
                    // row, so one failed partner or certificate does not stop the rest of the
                    // table.
                    foreach (DataRow row in dt.Rows)
                    {
                        // Rows whose st is DBNull are skipped entirely.
                        if (row["st"] != DBNull.Value)
                        {
                            // st is a local copy, so switching it to addr further down changes
                            // only how this row is handled now and writes nothing back to the row.
                            StEnum st = ((StEnum)Convert.ToInt32(row["st"]));
                            if (st == StEnum.contragent)
                            {
                                // The empty-EDRPOU test sits inside the handler check: a row with
                                // an empty edrpou is skipped only when a status handler was
                                // passed, and without one it still goes on to AddNewPartner.
                                if (statusHandler != null)
                                {
                                    string edrpou = row["edrpou"].ToString();
                                    string ipn = row["ipn"].ToString();
                                    if (edrpou == string.Empty)
                                    {
                                        continue;
                                    }
                                    string msg = string.Format("Триває створення контрагента з ЄДРПОУ - {0}, і ІПН - {1}.", edrpou, ipn);
                                    statusHandler(null, new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, msg));
                                }
                                // AddNewPartner returns false when it cannot finish, for example a
                                // background row with no EDRPOU, and such a row then gets neither
                                // certificate updates nor an address-book entry.
                                if (AddNewPartner(idOrg, row, isBackground) == false)
                                {
                                    continue;
                                }
                                try
                                {
                                    // isNewPartner is declared outside the loop, so once any row
                                    // creates a partner it stays true for every later row of the
                                    // table; below, it turns off the IPN "0" test.
                                    isNewPartner = true;
                                    // The certificate is attached by IPN and by edrpou.
                                    // Failures are swallowed so that a certificate problem does
                                    // not stop the address-book step.
                                    ObjHelper.GetIPartner.UpdateCertificateByIPN(row["ipn"].ToString(), row["certificate"].ToString());
                                    // Both updates share one try, so if the IPN update throws, the
                                    // EDRPOU update for this row does not run.
                                    ObjHelper.GetIPartner.UpdateCertificateByEdrpou(row["edrpou"].ToString(), row["certificate"].ToString());

                                }
                                catch
                                {

                                }
                                //Де-факто еще не значит что мы создали новый контрагент, возможно мы его уже создавали(Например по ошибке в форме)
                                //поэтому проверим контрагент по ЕДРПУ
                                MailAddrBookDS.CHKADDRDataTable chk;
                                // With a dept_pok column, the lookup is narrowed to that
                                // department; otherwise only the EDRPOU is matched.
                                if (row.Table.Columns.Contains("dept_pok"))
                                {
                                    chk = ObjHelper.GetIMail.ChkAddrByType(MailAddrType.system, Globals.CurrentFirm, row["edrpou"].ToString(), row["dept_pok"].ToString());
                                }
                                else
                                {
                                    chk = ObjHelper.GetIMail.ChkAddrByType(MailAddrType.system, Globals.CurrentFirm, row["edrpou"].ToString());
                                }
                                // When no system entry exists for this EDRPOU, the row is switched
                                // to addr so the next block creates the entry in the same pass;
                                // when one exists, handling of the row ends here.
                                if (chk == null || chk.Count == 0)
                                {
                                    st = StEnum.addr;
                                }
                            }

                            // Reached both by rows stored as addr and by contragent rows just
                            // switched above; the lookup is repeated so both paths start from the
                            // same address-book state.
                            if (st == StEnum.addr)
                            {
                                MailAddrBookDS.CHKADDRDataTable chk;
                                if (row.Table.Columns.Contains("dept_pok"))
                                {
                                    chk = ObjHelper.GetIMail.ChkAddrByType(MailAddrType.system, Globals.CurrentFirm, row["edrpou"].ToString(), row["dept_pok"].ToString());
                                }
                                else
                                {
                                    chk = ObjHelper.GetIMail.ChkAddrByType(MailAddrType.system, Globals.CurrentFirm, row["edrpou"].ToString());
                                }
                                // Stays false when the EDRPOU lookup found nothing, which sends
                                // the row into the creation block.
                                bool isCheckAddrBookByIPN = false;
                                if (chk.Count > 0)
                                {
                                    // When the table has both ipn and codends columns, an existing
                                    // EDRPOU entry counts only if the address book also returns an
                                    // entry for this IPN.
                                    if (row.Table.Columns.Contains("ipn") && row.Table.Columns.Contains("codends"))
                                    {
                                        string ipn = row["ipn"].ToString();
                                        string codeNDS = row["codends"].ToString();
                                        using (MailAddrBookDS.ADDRBOOKDataTable addrBook = ObjHelper.GetIMail.GetAddrListByTypeConcrete(Globals.CurrentFirm, string.Empty, null, null, ipn))
                                        {
                                            isCheckAddrBookByIPN = addrBook.Count > 0;
                                        }
                                    }
                                    else
                                    {
                                        // Without those columns, the EDRPOU match alone counts as
                                        // an existing entry.
                                        isCheckAddrBookByIPN = true;
                                    }
                                }
                                // Example: the EDRPOU entry exists but the IPN lookup returns no
                                // rows, so isCheckAddrBookByIPN is false and an entry is still
                                // created.
                                if (chk.Count == 0 || !isCheckAddrBookByIPN) //Если такого контрагента в адресной книги  нету
                                {
                                    // Next the partner is created when neither the EDRPOU nor the
                                    // IPN finds it in the firm's partner directory for this
                                    // department, or when no partner has been created earlier in
                                    // this call and the row's trimmed IPN is the text "0".
                                    string dept = row.Table.Columns.Contains("dept_pok") ? row["dept_pok"].ToString() : string.Empty;
                                    //Или контрагент создан на предыдущем этапе, но его установочный сертификат не был загружен(isNewPartner)
                                    if ((!ObjHelper.GetIPartner.CheckPartnerDSByEDRPOU(row["edrpou"].ToString(), dept, Globals.CurrentFirm) && !ObjHelper.GetIPartner.CheckPartnerDSByIPN(row["ipn"].ToString(), Globals.CurrentFirm, dept)) || (!isNewPartner && row["ipn"].ToString().Trim() == "0"))
                                    {
                                        if (statusHandler != null)
                                        {
                                            string edrpou = row["edrpou"].ToString();
                                            string ipn = row["ipn"].ToString();
                                            string msg = string.Format("Триває створення контрагента з ЄДРПОУ - {0}, і ІПН - {1}.", edrpou, ipn);
                                            statusHandler(null, new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, msg));
                                        }
                                        //Если не создали то создаем контрагента в базе и обновляем сертификат

                                        if (AddNewPartner(idOrg, row, isBackground) == false)
                                        {
                                            // If creation fails here, the row is skipped before
                                            // any address-book work.
                                            continue;
                                        }
                                        try
                                        {
                                            // Unlike the first creation path, this one also copies
                                            // the row's address to the partner found by IPN; the
                                            // three updates share one try, so one exception skips
                                            // the updates after it.
                                            ObjHelper.GetIPartner.UpdateCertificateByIPN(row["ipn"].ToString(), row["certificate"].ToString());
                                            ObjHelper.GetIPartner.UpdateCertificateByEdrpou(row["edrpou"].ToString(), row["certificate"].ToString());
                                            ObjHelper.GetIPartner.UpdateAddressByIPN(row["ipn"].ToString(), row["address"].ToString());
                                        }
                                        catch
                                        {

                                        }
                                    }

                                    // Диалог не показываем - пробуем записать автоматом
                                    MailAddrBookDS.ADDRBOOKDataTable ds = new MailAddrBookDS.ADDRBOOKDataTable();
                                    MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IWebSupport));

                                    bool isUseExtendedInfo = true;
                                    PartnerInfo p = new PartnerInfo();
                                    p.EDRPOU = row["edrpou"].ToString();
                                    p.Dept = dept;
                                    List<PartnerInfo> lp = new List<PartnerInfo>();
                                    lp.Add(p);


                                    // The certificate service is used by the second branch to
                                    // refresh a partner certificate and by the third to read the
                                    // certificate registry after the form is accepted.
                                    ICert cert = MELVILIAEnvironment.GetObject<ICert>();
                                    // These receive GetCert's out values; certData is carried on
                                    // to the save step at the end, where non-null data causes the
                                    // certificate details to be stored with the entry.
                                    string serial;
                                    string altSerial;
                                    byte[] certData;
                                    /////Полученять сертификат из адреснок книги, нне обновляя его в базе
                                    if (PartnerCertHelper.GetCert(row["edrpou"].ToString(), isBackground, out serial, out altSerial, out certData))
                                    {

                                        // A certificate was found for the EDRPOU; a zero result
                                        // from the parse counts as success, and any other result
                                        // adds no row, so nothing is saved for this row.
                                        UACertInfo certInfo = new UACertInfo();
                                        if (UniCryptWrapper.UCL_Cert_GetStructB(certData, ref certInfo) == 0)
                                        {
                                            // A certificate whose end date is before today is
                                            // downloaded again and parsed into the same certInfo,
                                            // so the serial, data and email used below come from
                                            // the new certificate.
                                            if (Convert.ToDateTime(certInfo.GetDateEnd) < DateTime.Today)
                                            {
                                                // Example: for a certificate that ended yesterday,
                                                // DownloadCert runs with an empty second argument;
                                                // only LoadCertResult.OK followed by a zero parse
                                                // result lets the row go on, and anything else skips
                                                // it with no entry and without adding it to
                                                // certLoadFailed.
                                                if (PartnerCertHelper.DownloadCert(row["edrpou"].ToString(), string.Empty, out serial, out altSerial, out certData, isBackground, statusHandler) != LoadCertResult.OK || UniCryptWrapper.UCL_Cert_GetStructB(certData, ref certInfo) != 0)
                                                {   //Если не смогли обновить сертификат или обновили не до конца, то не используем эти данные
                                                    continue;
                                                }
                                            }
                                            string edrpou = row["edrpou"].ToString();
                                            string ipn = row["ipn"].ToString();
                                            if (statusHandler != null)
                                            {
                                                string msg = string.Format("Триває створення запису в адресній книзі, для контрагента з ЄДРПОУ - {0}, і ІПН - {1}.", edrpou, ipn);
                                                statusHandler(null, new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, msg));
                                            }
                                            // The row comes from a detached table and starts with
                                            // CODE 0; the real code used later for UpdateAddrCert
                                            // is read from the table SaveAddrList returns.
                                            DataRow r = ds.NewRow();

                                            r["CODE"] = 0;
                                            r["RCVTYPE"] = (int)MailAddrType.system;
                                            r["RCVPARENT"] = edrpou;
                                            r["CERTSERIAL"] = serial;

                                            // The entry's name comes from the partner directory by
                                            // EDRPOU, or by IPN when EDRPOU is empty; with both
                                            // empty RCVNAME is left unset.
                                            if (!string.IsNullOrEmpty(edrpou))
                                            {
                                                r["RCVNAME"] = ObjHelper.GetIPartner.GetShortNameFromHBPartnerByEDRPOU(edrpou);
                                            }
                                            else if (!string.IsNullOrEmpty(ipn))
                                            {
                                                r["RCVNAME"] = ObjHelper.GetPartner.GetPartnerNameByIPN(Globals.CurrentFirm, ipn);
                                            }

                                            r["RCVDEPT"] = row.Table.Columns.Contains("dept_pok") ? row["dept_pok"].ToString() : string.Empty;
                                            // The email comes from the certificate and is set only
                                            // when present, with spaces trimmed.
                                            if (!string.IsNullOrEmpty(certInfo.Email))
                                            {
                                                r["RCVEMAIL"] = certInfo.Email.Trim();
                                            }
                                            r["RCVORG"] = idOrg;
                                            r["USESPECOP"] = 0;
                                            r["IPNPARTNER"] = row["ipn"];
                                            ds.Rows.Add(r);
                                        }
                                    }
                                    else if (isUseExtendedInfo && cert.UpdatePartnerCert(Globals.CurrentFirm, Globals.UserID, new PartnerInfo(row["edrpou"].ToString(), null)) == PartnerCertState.UpdateOK)
                                    {
                                        //Сертификат обновили из расширенной инфы

                                        UACertInfo certInfo = new UACertInfo();
                                        // certData and serial are read again from the address book
                                        // after the update.
                                        if (PartnerCertHelper.GetCert(row["edrpou"].ToString(), isBackground, out serial, out altSerial, out certData) && UniCryptWrapper.UCL_Cert_GetStructB(certData, ref certInfo) == 0)
                                        {
                                            string edrpou = row["edrpou"].ToString();
                                            string ipn = row["ipn"].ToString();
                                            if (statusHandler != null)
                                            {
                                                string msg = string.Format("Триває створення запису в адресній книзі, для контрагента з ЄДРПОУ - {0}, і ІПН - {1}.", edrpou, ipn);
                                                statusHandler(null, new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, msg));
                                            }
                                            // This branch takes the name from the row's Name
                                            // column instead of the directory, and reads the
                                            // department as DEPT_POK; DataTable column names match
                                            // without regard to case when no exact-case column
                                            // exists, so this finds dept_pok too.
                                            DataRow r = ds.NewRow();

                                            r["CODE"] = 0;
                                            r["RCVTYPE"] = (int)MailAddrType.system;
                                            r["RCVPARENT"] = edrpou;
                                            r["CERTSERIAL"] = serial;
                                            r["RCVNAME"] = row["Name"];
                                            if (!string.IsNullOrEmpty(certInfo.Email))
                                            {
                                                r["RCVEMAIL"] = certInfo.Email.Trim();
                                            }
                                            r["RCVORG"] = idOrg;
                                            r["USESPECOP"] = 0;
                                            r["IPNPARTNER"] = row["ipn"];
                                            r["RCVDEPT"] = row.Table.Columns.Contains("DEPT_POK") ? row["DEPT_POK"] : string.Empty;
                                            ds.Rows.Add(r);
                                        }
                                    }

                                    else
                                    {
                                        //Иначе предлагаем пользователю заполнить все вручную                                        
                                        string edrpou = row["edrpou"].ToString();
                                        string ipn = row["ipn"].ToString();
                                        // No certificate could be found or refreshed, so the row
                                        // is prefilled without CERTSERIAL or email, to be
                                        // completed in the form.
                                        DataRow r = ds.NewRow();
                                        r["CODE"] = 0;
                                        r["RCVTYPE"] = (int)MailAddrType.system;
                                        r["RCVPARENT"] = edrpou;
                                        r["RCVNAME"] = row["Name"];
                                        r["RCVORG"] = idOrg;
                                        r["USESPECOP"] = 0;
                                        r["IPNPARTNER"] = row["ipn"];
                                        r["RCVDEPT"] = row.Table.Columns.Contains("DEPT_POK") ? row["DEPT_POK"] : string.Empty;
                                        // In background mode no form is shown: the row is recorded
                                        // as a certificate failure and ds stays empty, so nothing
                                        // is saved for it.
                                        if (!isBackground)
                                        {
                                            // probeLoadCert is switched off while the form is open
                                            // and set back to true after an accepted form.
                                            FormAddrBookRec.probeLoadCert = false;
                                            // показываем диалог записи в адресную книгу
                                            if (FormAddrBookRec.ShowForm(Globals.MainForm, (MailAddrBookDS.ADDRBOOKRow)r, true))
                                            {
                                                if (statusHandler != null)
                                                {
                                                    string msg = string.Format("Триває створення запису в адресній книзі, для контрагента з ЄДРПОУ - {0}, і ІПН - {1}.", edrpou, ipn);
                                                    statusHandler(null, new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, msg));
                                                }
                                                // The row is added to ds only after the user accepts
                                                // the form, which has written its fields into r.
                                                ds.Rows.Add(r);

                                                // After the form, the first registry certificate for
                                                // RCVPARENT (an empty key when it is DBNull)
                                                // supplies certData; with an empty registry,
                                                // certData keeps what GetCert returned.
                                                ZvitData.CertDS.CERTIFDataTable certif = cert.GetSertReestr(0, (ds.Rows[0]["RCVPARENT"] == DBNull.Value) ? string.Empty : ds.Rows[0]["RCVPARENT"].ToString()).CERTIF;
                                                if (certif.Rows.Count > 0)
                                                    certData = cert.GetCertData(Convert.ToInt64(certif.Rows[0]["CODE"]));
                                            }
                                            else
                                            {
                                                // A cancelled form records the row as a certificate
                                                // failure and skips saving.
                                                AddToCertLoadFailedList(certLoadFailed, dt, row);
                                                continue;
                                            }

                                            FormAddrBookRec.probeLoadCert = true;
                                        }
                                        else
                                        {
                                            AddToCertLoadFailedList(certLoadFailed, dt, row);
                                        }
                                    }

                                    // ds is created again for each row and each branch adds at
                                    // most one row, so ds[0] is always this row's entry.
                                    if (ds.Rows.Count > 0)
                                    {   // сохраняем новую запись ленты
                                        // The saved table replaces ds, and its first row's CODE is
                                        // used for the certificate update; RCVPARENT is passed as
                                        // the key with false as the last argument, whereas
                                        // AddNewAddrRowForPartner passes an empty key and true.
                                        ds = iMail.SaveAddrList(ds, MailAddrType.system, Globals.CurrentFirm, ds[0].RCVPARENT, 0, false);

                                        // Certificate details are stored only when there are
                                        // certificate bytes and the save returned a row; a
                                        // non-zero extended parse result skips the update without
                                        // error.
                                        if (certData != null && ds.Rows.Count > 0)
                                        {
                                            UAExtCertInfo certExt = new UAExtCertInfo();
                                            // сохраняем реквизиты сертификата
                                            if (UniCryptWrapper.UCL_Cert_GetExtStructB(certData, ref certExt) == 0)
                                                iMail.UpdateAddrCert(Convert.ToInt64(ds[0].CODE), certData, certExt);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached after all rows, whatever happened to each.
                    return true;
                }
                else
                {
                    // Reached only when the interactive edit form returns false.
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Appends one identifier built from the row's edrpou, dept_pok, ipn and codends, and does
        /// nothing when certLoadFailed is null. A missing column or a DBNull value leaves that
        /// field null; other values are stored as trimmed strings, so a table without codends gives
        /// CodeNDS null.
        /// </summary>
        public static void AddToCertLoadFailedList(List<PartnerIdentifier> certLoadFailed, DataTable dtAddr, DataRow rowAddr)
        {
            if (certLoadFailed != null)
            {
                PartnerIdentifier partnerIdent = new PartnerIdentifier();

                object tmp;
                string[] addrValues = new string[4];
                // names and addrValues are index-aligned, and the four assignments below read them
                // by the same positions.
                string[] names = new string[] {"edrpou", "dept_pok", "ipn", "codends"};
                for (int i = 0; i < 4; i++)
                {
                    // Columns are checked on dtAddr, the table passed in, not on rowAddr.Table.
                    if (dtAddr.Columns.Contains(names[i]))
                    {
                        tmp = rowAddr[names[i]];
                        if (tmp != DBNull.Value && tmp != null)
                        {
                            addrValues[i] = tmp.ToString().Trim();
                        }
                    }
                }
                partnerIdent.Edrpou = addrValues[0];
                partnerIdent.Dept = addrValues[1];
                partnerIdent.IPN = addrValues[2];
                partnerIdent.CodeNDS = addrValues[3];

                certLoadFailed.Add(partnerIdent);
            }            
        }

        /// <summary>
        /// Метод попытки добавления записи в книгу контрагентов за основу которой взять информацию о сертификате, добавленного партнера.
        /// </summary>
        /// <param name="idOrg">Код организации</param>
        /// <param name="row">Строка контрагента</param>
        public static bool AddNewAddrRowForPartner(long idOrg, DataRow row)
        {
            // Returns false when GetCert finds no certificate for the row's EDRPOU or the
            // certificate has expired, and true otherwise.
            string serial;
            string altSerial;
            byte[] certData;

            var ds = new MailAddrBookDS.ADDRBOOKDataTable();
            // GetCert is called with false for the background flag, the same value FillPartnerInfo
            // passes in interactive mode.
            if (PartnerCertHelper.GetCert(row["edrpou"].ToString(), false, out serial, out altSerial, out certData))
            {
                UACertInfo certInfo = new UACertInfo();
                if (UniCryptWrapper.UCL_Cert_GetStructB(certData, ref certInfo) == 0)
                {
                    // Unlike FillPartnerInfo, an expired certificate is not downloaded again; the
                    // method returns false without saving.
                    if (Convert.ToDateTime(certInfo.GetDateEnd) < DateTime.Today)
                    {
                        return false;
                    }
                    DataRow r = ds.NewRow();

                    r["CODE"] = 0;
                    r["RCVTYPE"] = (int)MailAddrType.system;
                    // A DBNull edrpou becomes an empty RCVPARENT.
                    r["RCVPARENT"] = row["edrpou"] != DBNull.Value ? row["edrpou"].ToString() : string.Empty;
                    r["CERTSERIAL"] = serial;
                    r["RCVNAME"] = row["Name"];
                    if (!string.IsNullOrEmpty(certInfo.Email))
                    {
                        r["RCVEMAIL"] = certInfo.Email.Trim();
                    }
                    r["RCVORG"] = idOrg;
                    r["USESPECOP"] = 0;
                    r["IPNPARTNER"] = row["ipn"];
                    ds.Rows.Add(r);
                    // Saved with an empty key and true as the last argument; no RCVDEPT is set and
                    // UpdateAddrCert is not called, so only the serial and email from the
                    // certificate reach the entry.
                    iMail.SaveAddrList(ds, MailAddrType.system, Globals.CurrentFirm, string.Empty, 0, true);


                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Метод добавления контрагентов
        /// </summary>
        public static bool AddNewPartner(long idOrg, DataRow row, bool isBackground)
        {
            // showMessage stays true only when the row has no EDRPOU; in that case the partner
            // must be completed in a dialog before it can be used.
            bool showMessage = true;

            // The partner group for the organisation is looked up through CheckExistsPartnerGrp
            // and assigned to the new row.
            long idpartgrp = iPartner.CheckExistsPartnerGrp(idOrg);

            PartnerDS ds = new PartnerDS();
            PartnerDS.HBPARTNERRow r = ds.HBPARTNER.NewHBPARTNERRow();
            r.IDPARTNERGRP = idpartgrp;
            r.NAME = row["Name"].ToString();
            string tmp = row["Name"].ToString();
            // Example: a 180-character name is stored as its first 150 characters, with a message
            // box only when not in background mode.
            if (tmp.Length > 150)
            {
                r.NAME = tmp.Substring(0, 150);
                if (!isBackground)
                {
                    MsgBox.Show("Поле «Назва контрагента» має довжину більше 150 символів, тому буде обрізано при збереженні до \nдовідника контрагентів.");
                }
            }
            else
            {
                r.NAME = tmp;
            }
            // The short name is the same name, already cut to 150 characters if needed.
            r.SHORTNAME = r.NAME;
            if (row["edrpou"] != DBNull.Value && !string.IsNullOrEmpty(row["edrpou"].ToString()))
            {
                r.NUM = row["edrpou"].ToString();
                showMessage = false;
            }

            // IPN is copied as text even when empty; a DBNull value becomes an empty string
            // through ToString.
            r.INDTAXNUM = row["ipn"].ToString();
            if (row.Table.Columns.Contains("codends"))
            {
                r.CODENDS = row["codends"].ToString();
            }
            // The department is stored only when the table has a dept_pok column, otherwise an
            // empty string.
            r.DEPT = row.Table.Columns.Contains("dept_pok") ? row["dept_pok"].ToString() : string.Empty;
            ds.HBPARTNER.Rows.Add(r);

            // DataSetUpdate returns the saved dataset, which replaces ds so the CODE assigned on
            // save can be read below.
            ds = iPartner.DataSetUpdate(ds);

            if (showMessage)
            {
                // In background mode a partner without EDRPOU is still saved, but false makes
                // FillPartnerInfo skip certificates and the address book for that row.
                if (isBackground)
                {
                    return false;
                }
                // The row with the largest CODE in the returned table is taken as the new partner.
                object code = ds.HBPARTNER.Select("CODE=MAX(CODE)")[0]["CODE"];
                // The partner dialog opens on the saved partner; after it closes, the partner is
                // read again so that edits made in the dialog are picked up.
                using (UCPartnerDlg dlg = new UCPartnerDlg(Globals.MainWindow, Convert.ToInt64(code), true))
                {
                    dlg.ShowDialog();
                }
                PartnerDS.HBPARTNERDataTable part = iPartner.GetPartnerByCodes(new List<long>() { Convert.ToInt64(code) });
                if (part.Rows.Count > 0)
                {
                    // Writing edrpou, ipn and Name back to the caller's row lets FillPartnerInfo
                    // use the values entered in the dialog for its certificate and address-book
                    // steps.
                    row.BeginEdit();
                    row["edrpou"] = part[0]["NUM"];
                    row["ipn"] = part[0]["INDTAXNUM"];
                    row["Name"] = part[0]["NAME"];
                    row.EndEdit();
                }
                else
                {
                    // If the partner cannot be read back, false makes the caller skip the row.
                    return false;
                }
            }
            return true;
        }

        #region Даные для реестра исходящих документов

        /// <summary>
        /// Заполнение отображаемого состояния для отправки для исхядящих и входящих документов
        /// </summary>
        /// <param name="naklType">Тип накладной</param>
        /// <param name="perDate">Дата за которую отображается реестр</param>
        /// <param name="sttFilter">Фильтр состояний</param>
        /// <returns></returns>
        public static NaklDS GetOutNaklRstData(NaklType naklType, DateTime perDate, NaklNavFltrItem sttFilter)
        {
            // The query parameters come from the filter, with firm and user taken from Globals.
            NaklRstParam5 param = new NaklRstParam5();
            INakl inakl = MELVILIAEnvironment.GetObject<INakl>();
            NaklDS cs;
            // The signing queue for the current firm is read once and shared by all rows; several
            // branches below test it or its last entry.
            SignInfo[] si = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm);

            param.IDOrg = Globals.CurrentFirm;
            param.naklType = naklType;
            param.naklPerDate = perDate;
            param.UserID = Globals.UserID;
            param.nakl_type = (int)sttFilter.NaklMoveType;
            // Every selected send state, status and partner or DPA status is copied into the
            // parameter lists; an empty filter list adds nothing.
            foreach(DocSendStt item in sttFilter.States)
            {
                param.SignStates.Add(item);
            }
            foreach (DocStatus item in sttFilter.Statuses)
            {
                param.Statuses.Add(item);
            }
            foreach (NaktSendPrtnerStatus item in sttFilter.NaklSendPrtnerStatuses)
            {
                param.SendPartnerStatuses.Add(item);
            }
            foreach (NaklSendDpaStatus item in sttFilter.NaklSendDpaStatuses)
            {
                param.SendDpaStatuses.Add(item);
            }

            cs = inakl.GetNaklRstData5(param);
            // Display names are filled only in the modern view; otherwise rows are returned as the
            // service produced them.
            if (Globals.ModernView)
            {
                foreach (NaklDS.NaklRstRow d in cs.NaklRst)
                {
                    // -1 marks a null column, so a row with a null SENDSTT goes to the default
                    // case and gets an empty name.
                    int sts = -1; //Отправка
                    int sttl = -1; //Статус
                    int ststtCode = -1; //Состояние отправка:
                    int sttDpaCode = -1;
                    if (!d.IsSENDSTTNull())
                    {
                        sts = d.SENDSTT;
                    }
                    if (!d.IsSTATUSNull())
                    {
                        sttl = d.STATUS;
                    }
                    if (!d.IsNull("STTCODE"))
                    {
                        ststtCode = Convert.ToInt32(d["STTCODE"]);
                    }
                    if (!d.IsNull("STTDPACODE"))
                    {
                        sttDpaCode = Convert.ToInt32(d["STTDPACODE"]);
                    }
                    // SENDSTT picks the branch, and some branches also check STATUS, STTCODE,
                    // STTDPACODE or the signing queue; a branch whose inner tests all fail leaves
                    // StatusName unchanged.
                    switch (sts)
                    {
                        case 0:
                            // A STATUS outside 1 to 5 leaves the name unchanged.
                            switch (sttl)
                            {
                                case 1:
                                case 5:
                                    d.StatusName = GalsaRix.RstNavOne2;//Действующие
                                    break;
                                case 4:
                                    d.StatusName = GalsaRix.RstNavOne15;//отменены
                                    break;
                                case 2:
                                    d.StatusName = GalsaRix.RstNavOne3;//аннул.отргузка
                                    break;
                                case 3:
                                    d.StatusName = GalsaRix.RstNavOne4;//аннул.поступление
                                    break;
                            }
                            break;
                        case 17: // ждем подпись
                            // The ContainsState test is tried first and the last-entry test runs
                            // only when it fails; the Length check keeps an empty queue from being
                            // indexed.
                            if (SignInfo.ContainsState(si, DocSignState.NotCreated))
                            {
                                d.StatusName = GalsaRix.RstNavOne19;
                            }
                            else if (si.Length > 0 && si[si.Length - 1].SignState == DocSignState.NotCreated)
                            {
                                d.StatusName = GalsaRix.RstNavOne9;
                            }
                            break;
                        case 12:
                            if (SignInfo.ContainsState(si, DocSignState.OnInspection))
                            {
                                d.StatusName = GalsaRix.RstNavOne6;
                            }
                            else if (SignInfo.ContainsState(si, DocSignState.InspectError))
                            {
                                d.StatusName = GalsaRix.RstNavOne8;
                            }
                            break;
                        case 1:
                            // The OnInspection and SignSuccess tests give the same name; only when
                            // neither passes is the last queue entry checked.
                            if (SignInfo.ContainsState(si, DocSignState.OnInspection))
                            {
                                d.StatusName = GalsaRix.RstNavOne7;
                            }
                            else if (SignInfo.ContainsState(si, DocSignState.SignSuccess))
                            {
                                d.StatusName = GalsaRix.RstNavOne7;
                            }
                            else if (si.Length > 0 && si[si.Length - 1].SignState == DocSignState.OnInspection)
                            {
                                d.StatusName = GalsaRix.RstNavOne9;
                            }
                            break;
                        case 2:
                            if (SignInfo.ContainsState(si, DocSignState.SignSuccess))
                            {
                                d.StatusName = GalsaRix.RstNavOne8;
                            }
                            else if (si.Length > 0 && si[si.Length - 1].SignState == DocSignState.SignSuccess)
                            {
                                d.StatusName = GalsaRix.RstNavOne9;
                            }
                            break;
                        case 3:
                            if (si.Length > 0 && si[si.Length - 1].SignState == DocSignState.InspectError)
                            {
                                d.StatusName = GalsaRix.RstNavOne9;
                            }
                            break;
                        case 11:
                            d.StatusName = GalsaRix.RstNavOne9;
                            break;
                        // 4 and 34 share one branch; example: STTCODE 2 with STTDPACODE 9 fails
                        // the first test and gets NaklResource.Nav10, while STTCODE 3 takes
                        // priority whatever STTDPACODE holds.
                        case 4:
                        case 34:
                            if (ststtCode == 3)
                            {
                                d.StatusName = GalsaRix.RstNav18;
                            }
                            else if (sttDpaCode == 9) //готов к формированию
                            {
                                d.StatusName = NaklResource.Nav10;
                            }
                            break;
                        case 6:
                            if (ststtCode == 4)
                            {
                                d.StatusName = GalsaRix.RstNavOne20; //Принят в официальный регистр
                            }
                            break;
                        case 15:
                            if (ststtCode == 6)
                            {
                                d.StatusName = GalsaRix.RstNavOne13; //Новые
                            }
                            break;
                        case 16:
                            if (ststtCode == 5)
                            {
                                d.StatusName = GalsaRix.RstNavOne14; //отправлены
                            }
                            break;
                        default:
                            d.StatusName = String.Empty;
                            break;
                    }
                }
                // AcceptChanges clears the modified state that setting StatusName left on each
                // row, so the filled names do not appear as pending changes.
                cs.NaklRst.AcceptChanges();
            }
            return cs;
        }

        /// <summary>
        /// Заполнение отображаемого состояния для отправки для входящих документов(здесь же получатели только транспортной накладной)
        /// </summary>
        /// <param name="naklStatus">Тип документов которых нужно показать(входящие/архив входящих)</param>
        /// <param name="naklType">Тип транспортной накладной</param>
        /// <param name="perDate">Дата за которую отображается реестр</param>
        /// <returns></returns>
        public static NaklDS GetInNaklRstData(NaklStatus naklStatus, NaklType naklType, DateTime perDate)
        {
            // Uses the simpler NaklRstParam with no filter lists; which documents are returned is
            // set by naklStatus, naklType and perDate.
            NaklRstParam param = new NaklRstParam();
            INakl inakl = MELVILIAEnvironment.GetObject<INakl>();

            param.IDOrg = Globals.CurrentFirm;
            param.naklStatus = naklStatus;
            param.naklType = naklType;
            param.naklPerDate = perDate;
            param.UserID = Globals.UserID;

            NaklDS cs = inakl.GetNaklRstData5_2(param);
            if (Globals.ModernView)
            {
                foreach (NaklDS.NaklRstRow d in cs.NaklRst)
                {
                    // Only four send states get a name; rows with a null or other SENDSTT keep
                    // whatever StatusName the service returned.
                    if (!d.IsSENDSTTNull())
                    {
                        switch (d.SENDSTT)
                        {
                            case 14:
                                d.StatusName = NaklResource.Nav1;
                                break;
                            case 15:
                                d.StatusName = NaklResource.Nav2;
                                break;
                            case 16:
                                d.StatusName = NaklResource.Nav3;
                                break;
                            case 13:
                                d.StatusName = NaklResource.Nav4;
                                break;
                        }
                    }
                }
                cs.NaklRst.AcceptChanges();
            }
            return cs;
        }
        #endregion навигатор

        #region Создание новой / корректировки из входящей, перформансы

        /// <summary>
        /// Получить карточку
        /// </summary>
        public static void GetInCurRecInfo(UltraGrid grid, out EPeriodType perType, out DateTime perDate, out FormInfo formInfo, out RepDS.CARDDataTable cardTable, out DocJournalDS.CARDJOURNALOPERDataTable operTable)
        {
            // Only the first selected row is read.
            object[] md = GridController.GetSelectedRows(grid, false);

            // All out values get defaults first so that every early return leaves them defined:
            // nulls, period type -1 and DateTime.MinValue.
            formInfo = null;
            cardTable = null;
            operTable = null;
            perType = (EPeriodType)(-1);
            perDate = DateTime.MinValue;
            if (md == null || md.Length == 0)
                return;

            object val;
            int form;

            IReps rep = MELVILIAEnvironment.GetObject<IReps>();


            val = ((UltraGridRow)md[0]).Cells["CardCode"].Value;
            long code;
            // A missing or non-numeric CardCode returns with every out value still at its default.
            if (val == null || val == DBNull.Value || !Int64.TryParse(val.ToString(), out code))
                return;

            // Both tables are loaded before the count check, so an empty card table is still
            // returned to the caller, with formInfo left null.
            cardTable = rep.GetCardData(code, false);
            operTable = rep.GetCardJournalWithoutDataLite(code);
            if (cardTable.Count == 0)
                return;

            // FORM, PERTYPE and PERDATE are read from the first card row, and the first that is
            // null or fails to parse ends the method; a failed date parse leaves perDate at
            // DateTime.MinValue.
            val = cardTable[0].FORM;
            if (val == null || val == DBNull.Value || !Int32.TryParse(val.ToString(), out form))
                return;

            val = cardTable[0].PERTYPE;
            if (val == null || val == DBNull.Value)
                return;

            // Enum.Parse accepts a member name or a numeric string; if it throws, perType stays at
            // -1 and the method returns.
            try { perType = (EPeriodType)Enum.Parse(typeof(EPeriodType), val.ToString()); }
            catch { return; }

            val = cardTable[0].PERDATE;
            if (val == null || val == DBNull.Value || !DateTime.TryParse(val.ToString(), out perDate))
                return;

            DateTime? serverTime;
            // formInfo can be set only here, after every check above has passed, so callers can
            // test it for null to know whether the card was read in full.
            rep.GetFormInfo(form, perType, perDate, out formInfo, out serverTime);
        }
        #endregion Создание новой / корректировки из входящей, перформансы
    }
}
