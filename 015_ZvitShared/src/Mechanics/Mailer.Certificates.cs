using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;
using static ZvitData.CertDS;
using static ZvitData.MailAddrBookDS;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// The recipient's encryption certificate that the address names: the newest valid one the registry holds for
        /// the address's EDRPOU (its CERTSERIAL) and department; null where none. The address's e-mail goes back.
        /// </summary>
        public static CERTIFRow GetSertByAddr(MailAddrType addrType, ADDRBOOKRow addrRow, out string rcvEmail,
            ZFormPartSubSys subSys = (ZFormPartSubSys)(-1))
        {
            rcvEmail = addrRow == null || addrRow.IsRCVEMAILNull() ? string.Empty : addrRow.RCVEMAIL;
            CERTIFDataTable certs = GetCertTableByAddr(-1, addrType, addrRow, subSys, out string _);
            return certs.FirstOrDefault(row => !row.IsCERTDATANull() && row.CERTDATA.Length != 0);
        }

        /// <summary>
        /// The registry's valid encryption certificates of the address's EDRPOU and department, the newest first; the
        /// time mark is the import time of the newest.
        /// </summary>
        public static CERTIFDataTable GetCertTableByAddr(long userId, MailAddrType addrType, ADDRBOOKRow addrRow, ZFormPartSubSys subSys,
            out string timeMark)
        {
            timeMark = null;
            if (addrRow == null || addrRow.IsCERTSERIALNull() || addrRow.CERTSERIAL.Trim().Length == 0)
                return new CERTIFDataTable();
            string dept = addrRow.IsRCVDEPTNull() || addrRow.RCVDEPT.Trim().Length == 0 ? null : addrRow.RCVDEPT;
            CERTIFDataTable certs = ObjHelper.GetCert.GetCertReestr(null, addrRow.CERTSERIAL, new List<DocSignState> { DocSignState.desValid }, true,
                CertAppointment.cadEcrypt, false, true, dept) ?? new CERTIFDataTable();
            CERTIFRow newest = certs.Where(row => !row.IsDTIMPNull()).OrderByDescending(row => row.DTIMP).FirstOrDefault();
            if (newest != null)
                timeMark = newest.DTIMP.ToString("yyyyMMddHHmmss");
            return certs;
        }

        /// <summary>The certificate of that serial in the table (the serials compared without case); null where none.</summary>
        public static CERTIFRow GetSertBySerial(CERTIFDataTable certs, string serial)
        {
            if (certs == null || string.IsNullOrEmpty(serial))
                return null;
            return certs.FirstOrDefault(row => !row.IsSERIALNull() && string.Equals(row.SERIAL, serial, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The firm's certificates whose keys the receiving lacked: those of the protocol's files that could not be
        /// deciphered, as the registry holds them; null where every file was deciphered.
        /// </summary>
        public static CERTIFDataTable GetNotDecryptCerts(MailRcvPrt prt, string firmEdrpou, long mainOrg)
        {
            CERTIFDataTable result = null;
            foreach (KeyValuePair<string, MailCertProtoItem> item in prt.CertProtoItems)
            {
                if (!item.Value.Files.Any(file => file.NotDecrypted))
                    continue;
                CERTIFDataTable certs = ObjHelper.GetCert.GetCertBySerial(item.Key, CertAppointment.cadEcrypt);
                if (certs == null)
                    continue;
                if (result == null)
                    result = new CERTIFDataTable();
                result.Merge(certs);
            }
            return result;
        }

        /// <summary>
        /// The firm's key the mail is received (deciphered) with: the first of the firm's valid encryption certificates
        /// whose key the keys' cache holds, else the one the user gives when asked; null where none.
        /// </summary>
        public CertSk GetMailRcvCertInfo(bool queryUser, bool showMessages = true)
        {
            CERTIFDataTable certs = MailerCommons.GetOrgCertBySignLevelForEncipher(_Ctx, DocSignState.desValid, true) ?? new CERTIFDataTable();
            foreach (CERTIFRow row in certs)
            {
                if (row.IsSERIALNull())
                    continue;
                CertSk key = _Ctx.KeysCache.Get(row.SERIAL, CertAppointment.cadEcrypt);
                if (key != null)
                    return key;
            }
            if (!queryUser || certs.Count == 0 || _Ctx.QueryDecryptKey == null)
                return null;
            bool ignoreCurrentFiles = false;
            if (!_Ctx.QueryDecryptKey(certs, out List<CertSk> keys, ref ignoreCurrentFiles) || keys == null || keys.Count == 0)
                return null;
            _Ctx.KeysCache.Put(keys);
            return keys[0];
        }

        /// <summary>Asks the user for the keys of the certificates (the host's key dialog); true where some came.</summary>
        public bool QueryDecryptKey(CERTIFDataTable certs, ref List<CertSk> keys)
        {
            bool ignoreCurrentFiles = false;
            if (_Ctx.QueryDecryptKey == null || !_Ctx.QueryDecryptKey(certs, out keys, ref ignoreCurrentFiles))
                return false;
            IgnoreCurrentFiles = ignoreCurrentFiles;
            return keys != null && keys.Count != 0;
        }

        /// <summary>
        /// Deciphers a received block with the key (its certificate, key file or device, and password): the crypto
        /// library's result, 0 where it was deciphered.
        /// </summary>
        public int Decrypt(byte[] block, out byte[] decrypted, byte[] cert, byte[] sKey, UADongleId token, string sKeyPwd,
            MessageTargetSubsystem targetSubsystem)
        {
            decrypted = null;
            int result = UniCryptWrapper.CadesDecrypt(block, out decrypted, out byte[] _, sKey, sKeyPwd, cert);
            if (result != 0)
                Logger.LogError(className + nameof(Decrypt), UniCryptWrapper.GetCryptErrorString(result));
            return result;
        }
    }
}
