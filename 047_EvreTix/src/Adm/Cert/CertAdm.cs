/*
 * Data holders for a certificate request: the chosen request entries, organisation and person
 * details, and the overall request parameters. Constructing CertReqParams loads the current firm's
 * organisation record and copies values from one of its address rows into orgInfo. With NewReqs
 * set, it also fills the firm's identity and the split address fields; otherwise it fills only the
 * full address. The loaded dataset is disposed once the values are copied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert
{
    #region SelectedCertReqType
    public class SelectedCertReqType
    {
        public CertReqTypes ReqType;
        public long CertCode;
        public string CertSerial;
        public bool PairCertif;
        public DateTime DateStart;
        public DateTime DateEnd;
        public string newEmail;
        public int cskType;
        public ReqCertInfo newCertInfo;
    }
    #endregion
    #region SelectedCertReqTypes
    public class SelectedCertReqTypes : List<SelectedCertReqType>
    {
        /// <summary>
        /// Passes the ReqType of each entry, in list order, to CalcCounts on a new CertCounts and
        /// returns it; an empty list passes an empty sequence.
        /// </summary>
        public CertCounts CoutnCerts()
        {
            CertCounts counts = new CertCounts();
            counts.CalcCounts(this.Select(t => t.ReqType));
            return counts;
        }
    }
    #endregion
    #region ReqOrgInfo
    public class ReqOrgInfo
    {
        public string Edrpou, PhoneNum, EMail, Address, ShortAddress, IPN,
                FullOrgName, ShortOrgName, OrgName, OrgKoatu, OrgCity, OrgCityType, OrgObl, OrgZip,
                OrgStreetType, OrgStreet, BuildNum, BuildLetter, CorpusNum, ApartType, ApartNum;
        public Boolean Jur;
    }
    #endregion
    #region ReqCertInfo
    public class ReqCertInfo
    {
        public string DRFO, EDDRU, Name, GivenName, Title, EMail;
        public int ISKEYINDEVICE;
        public int SMARTID;
    }
    #endregion
    #region CertReqParams
    public class CertReqParams
    {
        public List<string> Cerials { get; set; }
        public SelectedCertReqTypes SelectedCertRequests;
        public string TelOsob, PIBOsob, DialogPswd;
        public ReqOrgInfo orgInfo;
        public CertReqACSKType ACSKReqType = CertReqACSKType.VerificationACSK;
        public int Year;
        public bool Publish;
        public InvoceInfo InvoiceInfo;
        public int Timesert = 1;
        public int Typesert = 1;
        public string AgreementJoinFName;
        public bool CrtInvoice;
        public bool ReIssue;
        public bool ProlongEndedAfter2402;
        public List<string> drfos;
        public bool AddKartka;
        public bool AddLName;
        public bool HasMoney;
        public bool HasFailedCertifs;
        public bool IsSmartId;
        public SmartIdMoneyCheckResult SmartIdMoney { get; set; }
        /// <summary>
        /// NewReqs switches between two sets of filled fields: false fills Address, true fills
        /// Edrpou, the names and the split address parts.
        /// </summary>
        public CertReqParams(bool NewReqs = false)
        {
            orgInfo = new ReqOrgInfo();
            OrgDS org = ObjHelper.GetOrg.GetOrgByCode(Client.Globals.CurrentFirm);
            // With no address rows nothing but the empty ReqOrgInfo is set, so EMail, IPN and the
            // rest stay null.
            if (org.ORGADR.Count > 0)
            {
                // Prefers the first row whose JUR is 1 and falls back to the first row; for rows
                // with JUR 0 then 1, the second row is used.
                var rows = org.ORGADR.Select("JUR = 1");
                OrgDS.ORGADRRow adr = rows.Length > 0 ? (OrgDS.ORGADRRow)rows[0] : org.ORGADR[0];
                if (adr.IsEMAILNull())
                    orgInfo.EMail = string.Empty;
                else
                    orgInfo.EMail = adr.EMAIL;
                // Only in this case is the full address copied, so Address stays null for new
                // requests.
                if (NewReqs == false) orgInfo.Address = (!adr.IsFULLORGADRNull()) ? adr.FULLORGADR : string.Empty;
                String ipn;
                if (org.ORG[0].IsNull("INDTAXNUM"))
                    ipn = string.Empty;
                else
                    ipn = org.ORG[0]["INDTAXNUM"].ToString().Trim();
                // An empty INDTAXNUM or a "0" value is replaced by the fixed value below, so IPN
                // is never empty here.
                if (ipn.Length > 0 && ipn != "0")
                    orgInfo.IPN = ipn;
                else
                    orgInfo.IPN = "100000000000";
                if (NewReqs)
                {
                    orgInfo.Edrpou = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                    orgInfo.FullOrgName = org.ORG[0].NAME;
                    orgInfo.ShortOrgName = (!org.ORG[0].IsSHORTNAMENull()) ? org.ORG[0].SHORTNAME : string.Empty;
                    // SHORTNAME replaces NAME only when NAME exceeds 64 characters and a short
                    // name exists; a 70-character NAME with a SHORTNAME gives the short name.
                    orgInfo.OrgName = (org.ORG[0].NAME.Length > 64 && !org.ORG[0].IsSHORTNAMENull()) ? org.ORG[0].SHORTNAME : org.ORG[0].NAME;
                    // If the chosen name is still over 64 characters, for example a long NAME with
                    // a null SHORTNAME, the user is warned and it is cut to its first 64
                    // characters.
                    if (orgInfo.OrgName.Length > 64)
                    {
                        MsgBox.Show(CertReqRes.FirmNameLong, MessageBoxIcon.Warning);
                        orgInfo.OrgName = orgInfo.OrgName.Substring(0, 64);
                    }
                    // Each null column becomes an empty string, so these fields are never null on
                    // the new-request path.
                    orgInfo.OrgKoatu = org.ORG[0].IsKOATYYNull() ? string.Empty : org.ORG[0].KOATYY;
                    orgInfo.OrgCityType = adr.IsCITYTYPENAMENull() ? string.Empty : adr.CITYTYPENAME;
                    orgInfo.OrgCity = adr.IsLOCALITYNAMENull() ? string.Empty : adr.LOCALITYNAME;
                    orgInfo.OrgObl = adr.IsREGIONNAMENull() ? string.Empty : adr.REGIONNAME;
                    orgInfo.OrgZip = adr.IsZIPNull() ? string.Empty : adr.ZIP;
                    orgInfo.OrgStreetType = adr.IsSTREETCATNAMENull() ? string.Empty : adr.STREETCATNAME;
                    orgInfo.OrgStreet = adr.IsSTREETNAMENull() ? string.Empty : adr.STREETNAME;
                    orgInfo.BuildNum = adr.IsBUILDNUMNull() ? string.Empty : adr.BUILDNUM;
                    orgInfo.BuildLetter = adr.IsBUILDLETTERNull() ? string.Empty : adr.BUILDLETTER;
                    orgInfo.CorpusNum = adr.IsCORPSNUMNull() ? string.Empty : adr.CORPSNUM;
                    orgInfo.ApartType = adr.IsAPARTTYPENAMENull() ? string.Empty : adr.APARTTYPENAME;
                    orgInfo.ApartNum = adr.IsAPARTNUMNull() ? string.Empty : adr.APARTNUM;
                }

            }
            // The dataset is released after the copy; orgInfo keeps only the copied values.
            org.Dispose();
            org = null;
        }
    }
    #endregion
}
