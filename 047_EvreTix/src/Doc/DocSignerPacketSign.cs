/*
 * Signs a document row and its related data in one batch: the main blob, the card's native data,
 * each portion packet and, for form code 0, each appendix. DoMakeSignDoc first runs the license
 * check (CheckCanSignDps) and loads the blob to sign (CheckDocSignRow). It then derives timestamp
 * flags through CalcUseTsp, builds one MakeSignPacketParams per item and hands them to
 * MakeSignPacket. It scans the results for the first failure and reports it through ShowError.
 * Only when no item failed does it write each output buffer back to the row, the repository or the
 * appendix store. Portion packets always use the format implied by the form (forCREP) and get
 * their own signing call when that differs from the requested format.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using EvreTix.Properties;
using static ZvitData.RepDS;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using static ZvitInterface.UniCrypt.UniCryptWrapper;

namespace EvreTix.Doc
{
    internal static class DocSignerPacketSign
    {
        public static bool DoMakeSignDoc(DOCSIGNRow docSignRow, CertSk certSk, bool skipSignNativeData, bool ignoreTSP,
            SubSystems subSys, StringBuilder signProto, bool useCadesSign, DocSignState signCmplState)
        {
            IReps reps = ObjHelper.GetReps;

            // A form code of 0 marks the CREP case below and also exempts the document from the
            // license check.
            long formCode = reps.GetFormCodeByCardCode(docSignRow.CARDCODE);
            // When signProto is given, the license warning is appended to it instead of being
            // shown in a message box.
            if (!CheckCanSignDps(subSys, formCode, signProto, certSk)) return false;

            // This must run before param is built, because it may load SIGNFILE from the
            // repository and param.InBuf reads that property.
            if (!CheckDocSignRow(docSignRow)) return false;

            // When forCREP is true, portion packets are signed in CAdES format whatever format was
            // requested for the document itself.
            bool forCREP = formCode == 0;
            CalcUseTsp(useCadesSign, docSignRow, ignoreTSP, out bool useCadesTsp, out bool cadesForseTSP);

            bool ftspOcspTsp; bool ftsp;
            //если формат подписания отличается от формата, обычно используемого для этой формы
            //необходимо пересчисчитать TSP для необычного формата
            if (forCREP == useCadesSign)
            {
                // When the requested format matches the portion format, the flags just computed
                // are reused rather than recalculated.
                ftspOcspTsp = useCadesTsp; ftsp = cadesForseTSP;
            }
            else CalcUseTsp(forCREP, docSignRow, ignoreTSP, out ftspOcspTsp, out ftsp);

            // The main blob is the first element of the batch; on success its OutBuf replaces
            // SIGNFILE, unless the state is COMPLETE.
            MakeSignPacketParams param = new MakeSignPacketParams
            {
                InBuf = docSignRow.SIGNFILE,
                SKBuf = certSk.Sk,
                Token = certSk.Token,
                CertBuf = certSk.Cert,
                Password = certSk.Pwd,
                UseOCSP_TSP = useCadesTsp,
                AllowOtherCSK = true,
                IsCertReq = CertReqFunction.IsCertReqForm(formCode)
                            || subSys == SubSystems.MIAC_CERT,
                CadesSign = useCadesSign,
                InteropMode = Client.Globals.InteropMode,
                LogErrors = true,
                RequiredOCSPTSP = cadesForseTSP
            };
            // The batch is ordered as main blob, native data, portion packets (only when formats
            // match), then appendices.
            List<MakeSignPacketParams> signPacketParamList = new List<MakeSignPacketParams> { param };

            string lastDepositoryError;
            string nativeDataError = null;
            MakeSignPacketParams signNativeParam = null;
            byte[] nativeData = null;
            byte[] packedData = null;
            List<MakeSignPacketParams> itemPacketParamsList = null;
            List<MakeSignPacketParams> appendixePacketParamsList = null;

            // Without a CARDCODE only the main blob is signed; native data, portions and
            // appendices are all keyed by the card.
            if (!docSignRow.IsCARDCODENull())
            {
                //подпись нативных данных
                if (!skipSignNativeData)
                {
                    // When no native data comes back, the native item is simply left out.
                    // nativeDataError is kept and later passed to SaveNativeSignedData.
                    nativeData = reps.GetNativeDataForSign(docSignRow.CARDCODE, out nativeDataError);
                    if (nativeData != null)
                    {
                        signNativeParam = new MakeSignPacketParams
                        {
                            InBuf = nativeData,
                            SKBuf = certSk.Sk,
                            Token = certSk.Token,
                            CertBuf = certSk.Cert,
                            Password = certSk.Pwd,
                            UseOCSP_TSP = useCadesTsp,
                            AllowOtherCSK = true,
                            IsCertReq = CertReqFunction.IsCertReqForm(formCode)
                                        || subSys == SubSystems.MIAC_CERT,
                            CadesSign = useCadesSign,
                            InteropMode = Client.Globals.InteropMode,
                            LogErrors = true,
                            RequiredOCSPTSP = cadesForseTSP
                        };
                        signPacketParamList.Add(signNativeParam);
                    }
                }

                long   idDoc    = docSignRow.CARDCODE;
                long[] portions = reps.GetPortionCodeList(idDoc);
                foreach (long portion in portions)
                {
                    var packet = reps.GetPacketDocSign(null, portion, ref packedData);

                    // Portions with an empty packet table or no packed bytes are skipped.
                    if (packet.Count == 0 || packedData == null) continue;

                    if (itemPacketParamsList == null)
                        itemPacketParamsList = new List<MakeSignPacketParams>();

                    // The packet table is stored in UserData so that the signed output can later
                    // be saved against it. Timestamp flags come from the portion format, not the
                    // requested one.
                    itemPacketParamsList.Add(new MakeSignPacketParams
                    {
                        InBuf = packedData,
                        SKBuf = certSk.Sk,
                        Token = certSk.Token,
                        CertBuf = certSk.Cert,
                        Password = certSk.Pwd,
                        UseOCSP_TSP = ftspOcspTsp,
                        AllowOtherCSK = true,
                        IsCertReq = CertReqFunction.IsCertReqForm(formCode)
                                    || subSys == SubSystems.MIAC_CERT,
                        CadesSign = forCREP,
                        InteropMode = Client.Globals.InteropMode,
                        LogErrors = true,
                        RequiredOCSPTSP = ftsp,
                        UserData = packet
                    });
                }

                // When formats match, portions join the main batch; otherwise they are signed by
                // the second MakeSignPacket call after it.
                if (itemPacketParamsList != null && useCadesSign == forCREP)
                {
                    signPacketParamList.AddRange(itemPacketParamsList);
                }

                //установка приложений
                if (formCode == 0)
                {
                    var ia = MELVILIAEnvironment.GetObject<IAppendixRD>();
                    var ap = new GetAppendixParam(idDoc)
                    {
                        WithData = true, WithSignData = true, WithUnsignedSignData = false
                    };
                    foreach (var appendixe in ia.GetAppendixesForDoc(ap))
                    {
                        // An appendix that has neither data nor signed data is skipped.
                        if ((appendixe.Data == null || !appendixe.Data.Any()) && (appendixe.Sign == null ||
                                                                                  !appendixe.Sign.DataWithSign.Any()))
                            continue;

                        if (appendixePacketParamsList == null)
                            appendixePacketParamsList = new List<MakeSignPacketParams>();

                        var par = new MakeSignPacketParams
                        {
                            InBuf = appendixe.Sign == null ? appendixe.Data : appendixe.Sign.DataWithSign,
                            SKBuf = certSk.Sk,
                            Token = certSk.Token,
                            CertBuf = certSk.Cert,
                            Password = certSk.Pwd,
                            UseOCSP_TSP = useCadesTsp,
                            AllowOtherCSK = true,
                            IsCertReq = false,
                            CadesSign = useCadesSign,
                            InteropMode = Client.Globals.InteropMode,
                            LogErrors = true,
                            RequiredOCSPTSP = cadesForseTSP,
                            UserData = appendixe
                        };
                        appendixePacketParamsList.Add(par);
                    }
                }

                if (appendixePacketParamsList != null)
                    signPacketParamList.AddRange(appendixePacketParamsList);
            }

            lastDepositoryError = string.Empty;
            //подписание всех элемнтов
            MakeSignPacket(Client.Globals.UserID, signPacketParamList);
            //подписание пакетов, если они использовали другой формат подписания
            if (itemPacketParamsList != null && useCadesSign != forCREP)
            {
                MakeSignPacket(Client.Globals.UserID, itemPacketParamsList);
            }

            // Read after both calls, so the text reflects the last depository error from either
            // batch.
            lastDepositoryError = UniCryptDepository.LastErrorStr;

            IGlobalConfig gcfg =
                    MELVILIAEnvironment.GetObject<IGlobalConfig>();
            bool           ignoreTSPError = gcfg.GovIgnoreTspError(
                Client.Globals.Ctx.IdUser);
            // A non-CAdES item whose Result is a TSP connection error counts as failed only when
            // the config does not ignore TSP errors; any other non-zero Result always fails. For
            // example, a TSP connection error on a non-CAdES item with ignoreTSPError true is
            // accepted, and its OutBuf is saved. Concatenating itemPacketParamsList also covers
            // portions that were signed in the separate call.
            var            errorItem      =
                    signPacketParamList.Concat(itemPacketParamsList ?? new List<MakeSignPacketParams>())
                                       .FirstOrDefault(i => (i.Result != 0 &&
                                                             UniCryptWrapper.IsTSPConnectError(i.Result) &&
                                                             !i.CadesSign) ?
                                                                    !ignoreTSPError :
                                                                    i.Result != 0);
            if (errorItem != null)
            {
                // Returning here writes none of the signed outputs. SIGNFILE may still hold the
                // blob loaded by CheckDocSignRow.
                ShowError(errorItem, errorItem.CadesSign, lastDepositoryError, null, false);
                return false; //отказались
            }

            if (signCmplState == DocSignState.COMPLETE)
            {
                // Setting null, accepting, then restoring cf makes null the original value, so the
                // row ends up Modified while still holding the same blob.
                if (docSignRow.RowState == DataRowState.Unchanged)
                {
                    var cf = docSignRow.SIGNFILE;
                    docSignRow.SIGNFILE = null;
                    docSignRow.AcceptChanges();
                    docSignRow.SIGNFILE = cf;
                }
            }
            else
            {
                // The signed main blob replaces the unsigned content.
                docSignRow.SIGNFILE = param.OutBuf;
            }

            if (signNativeParam != null)
            {
                // nativeDataError from the fetch is passed along with the signed bytes.
                reps.SaveNativeSignedData(docSignRow.CARDCODE, signNativeParam.OutBuf, nativeDataError);
            }

            if (itemPacketParamsList != null)
            {
                foreach (MakeSignPacketParams p in itemPacketParamsList)
                {
                    // UserData was set to the portion's packet table when the item was built.
                    PACKETDOCSIGNDataTable packet = p.UserData as PACKETDOCSIGNDataTable;
                    reps.SavePacketDocSign(packet, p.OutBuf);
                }
            }

            if (appendixePacketParamsList != null)
            {
                var ia = MELVILIAEnvironment.GetObject<IAppendixRD>();
                foreach (MakeSignPacketParams p in appendixePacketParamsList)
                {
                    RtfAppendixe e = p.UserData as RtfAppendixe;
                    // The appendix's signature is replaced by a new RtfSign built from the signed
                    // output and saved with the appendix's IsPDF flag.
                    e.Sign = new RtfSign(e.Code) { DataWithSign = p.OutBuf };
                    ia.UpdateSignFile(e.Sign, e.IsPDF);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the license check denies the document and the certificate's
        /// GetCertACSK value is not 9. Free forms, form code 0, interop calls and a null certSk
        /// always pass. When blocking, the warning goes to signProto if given, otherwise to a
        /// message box.
        /// </summary>
        private static bool CheckCanSignDps(SubSystems subSys, long formCode, StringBuilder signProto, CertSk certSk)
        {
            var iProtect = MELVILIAEnvironment.GetObject<IProtect>();

            string charCodeForm = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
            bool   freeForm     = iProtect.IsFreeForm(charCodeForm) || formCode == 0;
            bool   allow        = true;

            if (!freeForm && Client.Globals.InteropMode != PrgInteropMode.INTEROP) //если вызвано не через интероп
            {
                // The subsystem mapped for the SIGN action is tried first, and the passed
                // subsystem is the fallback.
                SubSystems sSys = CustomizedLicBehaviour.GetSubsystemForDoc(
                    DocActions.SIGN, subSys, formCode);
                // The interop argument is always false here, since this branch runs only outside
                // interop mode.
                allow = IDDSubSys.Check(Client.Globals.CurrentFirm, sSys,
                                        Client.Globals.InteropMode ==
                                        PrgInteropMode.INTEROP);
                if (!allow)
                    allow = IDDSubSys.Check(Client.Globals.CurrentFirm, subSys,
                                            Client.Globals.InteropMode ==
                                            PrgInteropMode.INTEROP);
            }

            if (!allow && certSk != null)
            {
                // A certificate whose ACSK value is 9 is let through even without the license.
                if (GetCertACSK(certSk.Cert) != 9)
                {
                    if (signProto != null)
                    {
                        signProto.Append(
                            LicenseMessage.GetWarnMessageACSK());
                    }
                    else
                    {
                        MsgBox.Show(LicenseMessage.GetWarnMessageACSK(), MessageBoxButtons
                                                                                 .OK, MessageBoxIcon.Stop);
                    }

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Ensures SIGNFILE holds a non-empty blob, loading it by CARDCODE when the field is null,
        /// and returns false when there is nothing to sign. As a side effect, the loaded blob is
        /// written into the row.
        /// </summary>
        private static bool CheckDocSignRow(DOCSIGNRow docSignRow)
        {
            if (docSignRow.IsSIGNFILENull()) //если файл пока не подписан
            {
                if (docSignRow.IsCARDCODENull()) return false;

                byte[] d = ObjHelper.GetReps.GetDocumentSigningBlob(docSignRow.CARDCODE, null);
                if (d == null || d.Length == 0) return false;
                docSignRow.SIGNFILE = d;
            }

            // A stored blob of zero length is rejected as well as a missing one.
            if (docSignRow.SIGNFILE.Length == 0) return false;

            return true;
        }

        /// <summary>
        /// For non-CAdES, forseTSP is the inverse of the user's GovIgnoreTspError setting and
        /// useOCSP_TSP copies Ctx.UseGovTSP, so ignoreTSP has no effect. For CAdES, forseTSP is
        /// true only when TSPOCSP is 1 (null counts as not forced). A forced row always enables
        /// OCSP/TSP. For example, with CAdES, TSPOCSP = 1 and ignoreTSP = true, both outputs are
        /// true.
        /// </summary>
        private static void CalcUseTsp(bool useCadesSign, DOCSIGNRow docSignRow, bool ignoreTSP, out bool useOCSP_TSP,
                                       out bool forseTSP)
        {
            if (!useCadesSign)
            {
                IGlobalConfig gcfg =
                        MELVILIAEnvironment.GetObject<IGlobalConfig>();
                bool ignoreTSPError = gcfg.GovIgnoreTspError(
                    Client.Globals.Ctx.IdUser);
                forseTSP = !ignoreTSPError;
            }
            else
            {
                forseTSP = !docSignRow.IsTSPOCSPNull() && docSignRow.TSPOCSP == 1;
            }

            if (useCadesSign)
            {
                if (forseTSP)
                    useOCSP_TSP = true;
                else
                    useOCSP_TSP = !ignoreTSP && Client.Globals.Ctx.UseOCSP_TSP;
            }
            else
                useOCSP_TSP = Client.Globals.Ctx.UseGovTSP;
        }

        /// <summary>
        /// Tests are checked in order: TSP connection error (wording depends on useCadesSign),
        /// result 0x65, then any result with bit 0x2000 set, which appends lastDepositoryError. Any
        /// other failing result shows no message, although the caller still returns false. The
        /// message goes to proto when given and to a message box unless isBackground.
        /// </summary>
        private static void ShowError(MakeSignPacketParams errorItem, bool useCadesSign, string lastDepositoryError,
                                       StringBuilder proto, bool isBackground)
        {
            string msg;
            if (IsTSPConnectError(errorItem.Result))
            {
                if (useCadesSign)
                    msg = Resources.CadesTSPOCSPError;
                else
                    msg = Resources.GovTSPError;
                if (proto != null)
                    proto.AppendLine(msg);
                if (!isBackground)
                    MsgBox.Show(msg, MessageBoxIcon.Stop);
            }
            else if (errorItem.Result == 0x00000065) //такой результат возвращает CADES
            {
                msg = "Підпис документа скасовано. Сертифікат не пройшов перевірку по OCSP-протоколу.";
                if (proto != null)
                    proto.AppendLine(msg);
                if (!isBackground)
                    MsgBox.Show(msg, MessageBoxIcon.Stop);
            }
            else if ((errorItem.Result & 0x00002000) == 0x00002000) //ошибки записи в Depository 
            {
                msg = "Підпис документа скасовано. " + lastDepositoryError;
                if (proto != null)
                    proto.AppendLine(msg);
                if (!isBackground)
                    MsgBox.Show(msg, MessageBoxIcon.Stop);
            }
        }
    }
}
