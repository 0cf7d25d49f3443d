using System;
using ZvitData;
using ZvitInterface.UniCrypt;

namespace ZvitInterface.Utl
{
    /// <summary>
    /// What a partner's certificate tells of it, for the update of the partner book from certificates: the legal
    /// address as a row of HBPARTNERADR (the post code, region, district and e-mail the certificate holds; the full
    /// address line is the caller's), and the name of a person (surname, then given names; else the certificate's
    /// common name).
    /// </summary>
    public class CertifParserForPartnerInfo : IDisposable
    {
        public readonly UAExtCertInfo _CertInfo;
        public readonly PartnerDS.HBPARTNERADRDataTable AddrTable = new PartnerDS.HBPARTNERADRDataTable();
        public readonly PartnerDS.HBPARTNERADRRow AddrRow;
        public readonly string Name;

        /// <param name="transaction">Whether the caller's update runs in a transaction (1) or not (0); the parse is the same.</param>
        public CertifParserForPartnerInfo(UAExtCertInfo certInfo, long partnerId, int transaction)
        {
            _CertInfo = certInfo;
            string surname = (certInfo.Surname ?? string.Empty).Trim();
            string given = (certInfo.GivenName ?? string.Empty).Trim();
            Name = surname.Length > 0 ? (surname + " " + given).Trim() : (certInfo.Name ?? string.Empty).Trim();
            if (Name.Length == 0)
                throw new ArgumentException("Сертифікат не містить імені власника.");

            AddrRow = AddrTable.NewHBPARTNERADRRow();
            AddrRow.CODE = -1;
            AddrRow.IDPARTNER = partnerId;
            AddrRow.JUR = 1;
            if (!String.IsNullOrEmpty(certInfo.PostalCode))
                AddrRow.ZIP = certInfo.PostalCode.Trim();
            if (!String.IsNullOrEmpty(certInfo.Obl))
                AddrRow.REGIONNAME = certInfo.Obl.Trim();
            if (!String.IsNullOrEmpty(certInfo.Rayon))
                AddrRow.DISTRICTNAME = certInfo.Rayon.Trim();
            if (!String.IsNullOrEmpty(certInfo.Email))
                AddrRow.EMAIL = certInfo.Email.Trim();
            AddrTable.AddHBPARTNERADRRow(AddrRow);
        }

        /// <summary>
        /// The address line (ADDADDRESS) made of the parts the certificate holds, comma-separated in the order of a
        /// postal address: post code, region, district, the rest of the address (Adres); left as it is when the row has one already.
        /// </summary>
        public void GetFullAddress()
        {
            if (!AddrRow.IsADDADDRESSNull() && AddrRow.ADDADDRESS.Length > 0)
                return;
            var parts = new System.Collections.Generic.List<string>();
            foreach (string part in new[] { _CertInfo.PostalCode, _CertInfo.Obl, _CertInfo.Rayon, _CertInfo.Adres })
                if (!String.IsNullOrWhiteSpace(part))
                    parts.Add(part.Trim());
            if (parts.Count > 0)
                AddrRow.ADDADDRESS = String.Join(", ", parts);
        }

        public void Dispose()
        {
            AddrTable.Dispose();
        }
    }
}
