/*
 * Builds certificate requests and reads back the data they need, as one part of the
 * certificate-request editor. GetCertTermTwoYears turns the document's DT_START and DT_END fields
 * into a term count, which both GetCertInfoSmartId and CreateRequest pass on. CreateRequest picks
 * a key-generation path from the chosen token: depository token, plain hardware token or no token,
 * and hands the registration info in _regInfo to the crypto wrapper. thToSendRequestAndSaveData
 * asks the certificate service for the registration address that matches the document number. It
 * reports a connection failure through its error text instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;

using MELVILIA.Client;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Config;
using System.Runtime.InteropServices;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    partial class CertReqDocEditParams : Doc.DocEditParams
    {
        /// <summary>
        /// Matches an address whose local part is dot-separated runs of letters, digits and the
        /// listed symbols, then "@", then one or more domain labels that start and end with a
        /// letter or digit and may hold hyphens inside. The pattern has no anchors, so a match can
        /// lie inside a longer string.
        /// </summary>
        public static string _RegexEmailPattern = "[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?";

        /// <summary>
        /// Shape of a StdCall callback that receives a COM sender and a progress object, both
        /// marshalled as IDispatch.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DelegatediscFormatData_Update(
            [In]
            [MarshalAs(UnmanagedType.IDispatch)]
                        object sender,
            [In]
            [MarshalAs(UnmanagedType.IDispatch)]
                        object progress);

        /// <summary>
        /// Returns the number of whole years between start and end, minus one, and never less than
        /// 0.
        /// </summary>
        static int GetCertTermTwoYears(VisualDocument vDoc)
        {
            // A missing start date counts as today, and a missing end date as one year after the
            // start.
            DateTime? xDateStart = vDoc.GetDateValue("DT_START");
            DateTime? xDateEnd = vDoc.GetDateValue("DT_END");
            if (!xDateStart.HasValue)
                xDateStart = DateTime.Today;
            if (!xDateEnd.HasValue)
                xDateEnd = xDateStart.Value.AddYears(1);

            // An end date earlier than the start date gives a negative span, which counts as a
            // term of 0.
            System.TimeSpan diff = xDateEnd.Value - xDateStart.Value;
            if (diff < TimeSpan.Zero)
                return 0;
            // Adding the span to year 1 makes Year equal one plus the whole years elapsed. A
            // 730-day span lands on year 3 and gives 1, and the default one-year span lands on
            // year 2 and gives 0.
            DateTime age = new DateTime(1, 1, 1) + diff;
            int seTermTwoYears = age.Year - 2;

            return Math.Max(seTermTwoYears, 0);
        }

        /// <summary>
        /// Asks the certificate helper for the Smart ID invoice info of the current user. The
        /// organisation code goes in, or the DRFO when EDRPOU is empty. The issuer is Organization
        /// for a legal-entity firm and User otherwise. The call also passes simple recovery, no TSP
        /// policy, the computed term and a FAT16 key store.
        /// </summary>
        private ZvitInterface.Cert.CertExtInfoSmartId GetCertInfoSmartId()
        {
            return ZvitInterface.ObjHelper.GetCert.GetInvoiceInfoSmartId
                (ZvitClientInterface.Client.Globals.UserID, string.IsNullOrEmpty(_regInfo.EDRPOU) ? _regInfo.DRFO : _regInfo.EDRPOU,
                (IsFirmJur(vDoc) == true) ? (int)ZvitInterface.UniCrypt.UAToolIssuerType.Organization : (int)ZvitInterface.UniCrypt.UAToolIssuerType.User,
                (int)ZvitInterface.UniCrypt.UAToolRecoveryType.Simple,
                (int)ZvitInterface.UniCrypt.UAToolPolicyTsp.None,
                GetCertTermTwoYears(vDoc),
                (int)ZvitInterface.UniCrypt.UAToolStoreKey.fat16,
                (_CertReqRow.REQTYPE == (int)CertReqTypes.ToServiceCenterSmartId ||
                _CertReqRow.REQTYPE == (int)CertReqTypes.CreateKeyToServiceCenterSmartId) || _CertReqRow.REQTYPE == (int)CertReqTypes.CreateKeyToServiceCenterSmartIdESeal);
        }

        /// <summary>
        /// Generates a key and PKCS#10 request buffers along one of three paths chosen by the token
        /// option. Each path fills requestP10Buff/cert1Id and requestP10Buff2/cert2Id through out
        /// parameters. The E-seal flag covers request types from EsealKeyGenerate to
        /// CreateKeyToServiceCenterSmartIdESeal. The version-1 flag covers
        /// CreateKeyToTerminalServer to CreateKeyToServiceCenterSmartId, excluding
        /// ProductionCertificateEseal.
        /// </summary>
        private void CreateRequest()
        {
            var res = 0;
            UAReqInfo regInfo = _regInfo;
            byte[] requestP10Buff = null;
            string cert1Id = null;
            byte[] requestP10Buff2 = null;
            string cert2Id = null;

            string keyName = null;
            string errStr = null;

            bool certReissue = false;
            ZvitInterface.Cert.CertCounts certCounts = null;
            List<string> selectedCertDrfos = null;
            List<string> selectedCertSerials = null;

            CreateReqOption createReqOption = null;

            // The ACSK type is read here but only decides the import type on the path without a
            // token.
            var _ACSKType = _CertReqRow.GetTypeACSKFromAppointment();

            // Only the path without a token fills skKeyBuff, since there the key is returned as
            // bytes rather than kept on a device.
            byte[] skKeyBuff = null;

            if (createReqOption.Token.HasValue)              
                        {
                            // A token whose slot flags include UA_DEPOSITORY goes through the
                            // depository call. Only on this path does ProductionCertificateEseal
                            // also count as an E-seal request.
                            if ((createReqOption.Token.Value.SlotFlags & UniCryptWrapper.UADongleSlotFlags.UA_DEPOSITORY) == UniCryptWrapper.UADongleSlotFlags.UA_DEPOSITORY)
                            {
                                try
                                {
                                    res = ZvitInterface.UniCrypt.UniCryptWrapper.CreateSimpleCertRequestDepository(ZvitClientInterface.Client.Globals.UserID,
                                            string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.DRFO : regInfo.EDRPOU,
                                            IsFirmJur(vDoc),
                                            GetCertTermTwoYears(vDoc),
                                            regInfo: regInfo,
                                            pswd: createReqOption.Pswd,
                                            requestP10Buff: out requestP10Buff,
                                            cert1Id: out cert1Id,
                                            requestP10Buff2: out requestP10Buff2,
                                            cert2Id: out cert2Id,
                                            EsealCert: _CertReqRow.REQTYPE >= (int)CertReqTypes.EsealKeyGenerate && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartIdESeal || _CertReqRow.REQTYPE == (int)CertReqTypes.ProductionCertificateEseal,
                                            Version1Cert: _CertReqRow.REQTYPE >= (int)CertReqTypes.CreateKeyToTerminalServer && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartId && (_CertReqRow.REQTYPE != (int)CertReqTypes.ProductionCertificateEseal),
                                            keyId: ref keyName,
                                            certReissue: certReissue, certCounts: certCounts, selectedCertDrfos: selectedCertDrfos, selectedCertSerials: selectedCertSerials);

                                }
                                catch (Exception ex)
                                {
                                    // A depository failure is shown as text rather than thrown, and
                                    // the request stops.
                                    errStr = "При формуванні заявки виникла помилка: " + ex.Message;
                                    ZvitClientInterface.MsgBox.Show(errStr, MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                // A hardware token without the depository flag gets the key
                                // generated on the device, using the named-token user and password
                                // together with the key password.
                                res = UniCryptWrapper.CreateSimpleCertRequest((int)ZvitInterface.CertImportType.Sk,
                                    regInfo,
                                    createReqOption.NamedTokenUser,
                                    createReqOption.NamedTokenPswd,
                                    createReqOption.Pswd,
                                    UADongleId.FromInfo(createReqOption.Token.Value),
                                    out requestP10Buff,
                                    out cert1Id,
                                    out requestP10Buff2,
                                    out cert2Id,
                                    _CertReqRow.REQTYPE >= (int)CertReqTypes.EsealKeyGenerate && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartIdESeal,
                                    _CertReqRow.REQTYPE >= (int)CertReqTypes.CreateKeyToTerminalServer && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartId && _CertReqRow.REQTYPE != (int)CertReqTypes.ProductionCertificateEseal);
                                // The wrapper code is labelled ERR_NO_MORE_SIZE. Cleanup is
                                // offered only when this code comes back, selected DRFOs are
                                // present and the request is not a reissue.
                                if (res == 65585 && selectedCertDrfos != null && !certReissue)//ERR_NO_MORE_SIZE
                                {
                                    // Only JaCart tokens get the offer to free space by deleting
                                    // old keys, and only after the user answers Yes.
                                    if (UniCryptWrapper.Dongles_GetType(createReqOption.Token.Value) == DongleType.JaCart)
                                    {
                                        if (ZvitClientInterface.MsgBox.Show($"Недостатньо вільної пам’яті на носії для генерації ключа.{Environment.NewLine}Для продовження необхідно видалити попередні ключі або змінити носій на інший.{Environment.NewLine}Видалити попередні ключі з носія?{Environment.NewLine}", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                        {
                                            //Спочатку  перевіряємо чи у нас є в базі інфа по ключах
                                            //потім все всі ключі дані по яким ми не знайшли в базі видаляємо
                                            //і продовжуємо генерацію ключа
                                            UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(createReqOption.Token.Value),
                                            out UADonglesKeyInfo[] keyInfos);

                                            List<UADonglesKeyInfo> certsSerialsWithNoBd = new List<UADonglesKeyInfo>();

                                            foreach (var nextKeyIfo in keyInfos)
                                            {
                                                // A key counts as known when the certificate store
                                                // has an Auth certificate under its key id. When
                                                // none is found, the lookup is retried with the id
                                                // trimmed by CertUtils.TrimPublicKeyId.
                                                var cerStore = ZvitInterface.ObjHelper.GetCert.GetCertBySerial(nextKeyIfo.keyId, ZvitInterface.CertAppointment.Auth);


                                                if (cerStore is null || cerStore.Rows.Count == 0)
                                                    cerStore = ZvitInterface.ObjHelper.GetCert.GetCertBySerial(ZvitInterface.CertUtils.TrimPublicKeyId(nextKeyIfo.keyId),
                                                        ZvitInterface.CertAppointment.Auth);

                                                // A key with no stored certificate, or whose first
                                                // stored certificate ended before today, is marked
                                                // for deletion.
                                                if (cerStore.Count == 0 || cerStore[0].DTEND.Date < DateTime.Now.Date)
                                                    certsSerialsWithNoBd.Add(nextKeyIfo);
                                            }

                                            // Keys are deleted and generation retried only when at
                                            // least one key qualifies. Otherwise the method falls
                                            // through with the original error code in res.
                                            if (certsSerialsWithNoBd.Count > 0)
                                            {
                                                UADongleId dId = UADongleId.FromInfo(createReqOption.Token.Value);
                                                foreach (var nextSerialAbsent in certsSerialsWithNoBd)
                                                {
                                                    // Each deletion uses the key password from the
                                                    // request options and is logged with the key id and
                                                    // the token serial number.
                                                    UniCryptWrapper.Dongles_DeleteKey(dId, createReqOption.Pswd, nextSerialAbsent.keyId);
                                                    Logger.LogInfo("CreateRequest", $"було видалено ключ {nextSerialAbsent.keyId} з токену {dId.TokenSerialNumber}");
                                                }

                                                res = UniCryptWrapper.CreateSimpleCertRequest((int)ZvitInterface.CertImportType.Sk,
                                                    regInfo,
                                                    createReqOption.NamedTokenUser,
                                                    createReqOption.NamedTokenPswd,
                                                    createReqOption.Pswd,
                                                    UADongleId.FromInfo(createReqOption.Token.Value),
                                                    out requestP10Buff,
                                                    out cert1Id,
                                                    out requestP10Buff2,
                                                    out cert2Id,
                                                    _CertReqRow.REQTYPE >= (int)CertReqTypes.EsealKeyGenerate && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartIdESeal,
                                                    _CertReqRow.REQTYPE >= (int)CertReqTypes.CreateKeyToTerminalServer && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartId && _CertReqRow.REQTYPE != (int)CertReqTypes.ProductionCertificateEseal);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                }
                else                
                        {

                            // With no token the key is generated in software, as an E-seal import
                            // when the appointment's ACSK type is EsealKey and as an Sk import
                            // otherwise.
                            res = ZvitInterface.UniCrypt.UniCryptWrapper.CreateSimpleCertRequest(
                                _ACSKType == ZvitInterface.CertReqACSKType.EsealKey ? (int)ZvitInterface.CertImportType.Eseal : (int)ZvitInterface.CertImportType.Sk, 
                                regInfo,
                                createReqOption.Pswd,
                                out skKeyBuff,
                                out requestP10Buff,
                                out cert1Id,
                                out requestP10Buff2,
                                out cert2Id,
                                _CertReqRow.REQTYPE >= (int)CertReqTypes.EsealKeyGenerate && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartIdESeal,
                                _CertReqRow.REQTYPE >= (int)CertReqTypes.CreateKeyToTerminalServer && _CertReqRow.REQTYPE <= (int)CertReqTypes.CreateKeyToServiceCenterSmartId && _CertReqRow.REQTYPE != (int)CertReqTypes.ProductionCertificateEseal);
                        }
        }

        /// <summary>
        /// Finds the registration address for the document's NUM value. A first request asks for
        /// the firm's whole list with the flag set to true. A reissue asks only about this document
        /// number. Both out values are set to null before the call, so each exit leaves them
        /// assigned.
        /// </summary>
        private void thToSendRequestAndSaveData(VisualDocument vdoc, bool isReissue, bool isRRO, out string addr_rcv, out string err)
        {
            addr_rcv = null;
            err = null;
            try
            {
                ZvitInterface.ICert lic = MELVILIAEnvironment.GetObject<ZvitInterface.ICert>();
                Dictionary<string, string> docToAddr = new Dictionary<string, string>();

                string cDocNum = vdoc.GetStringValue("NUM");

                if (!isReissue)
                {
                    docToAddr = lic.ExtGetAdmRegId(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.CurrentFirm, true, isRRO);
                }
                else
                {
                    docToAddr = lic.ExtGetAdmRegId(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, new List<string>() { cDocNum }, isRRO);
                }

                // A document number missing from the returned map leaves the address null without
                // setting err, so callers must check both outputs.
                if (!docToAddr.TryGetValue(cDocNum, out addr_rcv))
                {
                    addr_rcv = null;
                }
            }
            catch
            {
                // Any exception from the lookup is treated as a lost server connection, and the
                // message asks the user to resend the request or create a new one.
                err = "Увага! \nЗв’язок із сервером розірвано! Перевірте, будь ласка, підключення до інтернету та повторіть спробу відправити сформовану заявку або створити нову";
            }
        }
    }
}
