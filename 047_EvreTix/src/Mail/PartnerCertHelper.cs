/*
 * Finds a partner's exchange certificate by EDRPOU in the certificate registry, or downloads one
 * from the internet. GetCert first passes the registry table to CheckDeleteOldCerts, which prunes
 * expired rows in place, so selection only sees what remains. If the chosen entry has no bytes,
 * they are fetched by its code. DownloadCert picks the exchange certificate from the downloaded
 * list and then marks the partner's certificate as actual.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Adm.Cert;
using ZvitInterface;

namespace EvreTix.Mail
{
    internal static class PartnerCertHelper
  {
    public static bool GetCert(string edrpou, bool isBackground, out string drfo, out string name, out byte[] data)
    {
      ICert service = MELVILIAEnvironment.GetObject<ICert>();
      CertDS.CERTIFDataTable sertReestr = service.GetSertReestr(2, edrpou).CERTIF;
      CheckDeleteOldCerts(ref sertReestr, isBackground);
      ACSKType ACSK = (ACSKType) (-1);
      if (!CertUtils.GetCertForExchange(sertReestr, ACSK, edrpou, out long code, out drfo, out name, out data))
        return false;
      // A match without bytes is resolved by code; false is returned only if that fetch also
      // yields null.
      if (data == null)
        data = service.GetCertData(code);
      return data != null;
    }

    private static void CheckDeleteOldCerts(ref CertDS.CERTIFDataTable certTable, bool isBackground)
    {
      List<CertDS.CERTIFRow> list = new List<CertDS.CERTIFRow>();
      DateTime today = DateTime.Now.Date;
      DateTime dateTime;
      foreach (CertDS.CERTIFRow row in (TypedTableBase<CertDS.CERTIFRow>) certTable)
      {
        // Rows without an end date are never treated as expired.
        if (!row.IsDTENDNull())
        {
          dateTime = row.DTEND;
          dateTime = dateTime.Date;
          // Only an end date strictly before today counts, so a certificate ending today is kept.
          if (dateTime.CompareTo(today) < 0)
            list.Add(row);
        }
      }
      if (list.Count == 0)
        return;
      // Interactive callers must confirm in the dialog, while background runs delete without
      // asking.
      if (!isBackground && !FormDelOldCerts.ShowDialog(list))
        return;
      ICert instance = MELVILIAEnvironment.GetObject<ICert>();
      foreach (CertDS.CERTIFRow row in list)
      {
        instance.DeleteCertByCode((int) row.CODE);
        // Removing the row locally keeps the expired entry out of the following selection.
        certTable.RemoveCERTIFRow(row);
      }
      certTable.AcceptChanges();
    }

        public static LoadCertResult DownloadCert(string edrpou, string dept, out string drfo, out string name, out byte[] data)
        {
            // Runs in interactive mode with no status reporting.
            return DownloadCert(edrpou, dept, out drfo, out name, out data, false, null);
        }

        public static LoadCertResult DownloadCert(string edrpou, string dept, out string drfo, out string name, out byte[] data, bool isBackground, EventHandler<AutoProcessLoggerEventArgs> statusHandler)
        {
            if (statusHandler != null)
            {
                string message = $"Триває завантаження сертифікату для контрагента з ЄДРПОУ - {edrpou}.";
                statusHandler(null,
                    new AutoProcessLoggerEventArgs(Globals.CurrentFirm, Globals.UserID, message));
            }

            drfo = null;
            name = null;
            data = null;

            var service = MELVILIAEnvironment.GetObject<ICert>();

            // A non-Success result or a null list returns NullResult with all outputs left null.
            if (service.LoadCertFromInternet(Globals.UserID, edrpou, out List<byte[]> certs, false) == LoadCertResult.Success && certs != null)
            {
                if (!CertUtils.GetCertForExchange(certs, edrpou, ref drfo, ref name, ref data))
                    return LoadCertResult.NullResult;

                // The partner is flagged only after a certificate was actually selected.
                ObjHelper.GetPartner.SetPartnerCertActual(Globals.CurrentFirm, edrpou);
                return LoadCertResult.Success;
            }

            return LoadCertResult.NullResult;
        }

    }

}
