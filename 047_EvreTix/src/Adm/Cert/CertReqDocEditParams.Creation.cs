/*
 * Creates a certificate request for the document being edited, or, for an imported document, only
 * stores it and queues it for signing. For a non-imported document it asks for a key password and
 * medium in a dialog, fills a UAReqInfo from the document's fields, and generates the key and
 * request on a background task while the UI thread keeps pumping messages. On success it writes
 * the request bytes as hex, the certificate ids and the token details back into the document,
 * recomputes the checksum, and saves the document and certificate request. It then finishes by the
 * operation chosen in the dialog: save to disk, send by mail, or burn to CD. The caller gets the
 * outcome through the return value and the out and ref flags.
 */
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Cert;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using static ZvitInterface.CertReqFunction;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Параметры диалога создания запроса на сертификат
    /// </summary>
    internal partial class CertReqDocEditParams : DocEditParams
    {
        /// <summary>
        /// Returns -1 when the user cancels or a step fails before or during saving. Returns the
        /// result of SendNewApiCertRequest for mailed certificate extension forms, and 0 otherwise.
        /// reqCreated is true once the document and certificate request have been saved. needToSign
        /// is true when the document was put into the signing registry. certReqOper,
        /// dontShowTokenWarning and smartIdMoney are handed back to the caller. This lets a caller
        /// that loops over reqCount requests carry the chosen operation and the token warning
        /// choice into the next call.
        /// </summary>
        public int CreateRequest(ZDocumentImplData docData, out bool needToSign, ref CertReqOper certReqOper, out bool reqCreated, DataRow CertReqInfoRow, ref bool dontShowTokenWarning, int curReqNum, int reqCount, ref SmartIdMoneyCheckResult smartIdMoney, ref bool isSmartId,
            CertCounts certCounts, out bool delCreated, ref bool onlySmartId, List<string> selectedCertDrfos = null, List<string> selectedCertSerials = null, bool certReissue = false, List<CertDS.CERTREQRow> certReqRowList = null)
        {
            // The out flags start as false so that every early return of -1 reports that nothing
            // was created, signed or deleted. delCreated is not set anywhere else in this method.
            needToSign = false;
            reqCreated = false;
            delCreated = false;
            string keyName = null;

            // For CertFizOsobaSc the money check is forced to HasMoney. This means the
            // GenRequestsOnly return below can never stop this request type.
            if (_CertReqType == CertReqTypes.CertFizOsobaSc)
            smartIdMoney = SmartIdMoneyCheckResult.HasMoney;

            // ORG_EDRPOU is filled from ORG_EDRPOU_VIS, falling back to NUM. For example, an empty
            // ORG_EDRPOU_VIS with NUM "123" gives ORG_EDRPOU "123". keyGenOption.EDRPOU reads this
            // value later.
            if (!Imported)
            {
                VisualDocument vDoc = docData.GetDocumentInstance();
                string orgCodeFilling = vDoc.GetStringValue("ORG_EDRPOU_VIS");
                if (string.IsNullOrEmpty(orgCodeFilling))
                    orgCodeFilling = vDoc.GetStringValue("NUM");
                vDoc.SetValue("ORG_EDRPOU", orgCodeFilling);
            }

            // Returns before any dialog is shown. At this point the only change made to the
            // document is the ORG_EDRPOU copy above.
            if (smartIdMoney == SmartIdMoneyCheckResult.GenRequestsOnly)
                return -1;

            // These locals are assigned inside the background lambda and read after the task
            // finishes. They are declared here so that they outlive the lambda.
            int res;
            byte[] requestP10Buff;
            string cert1Id;
            byte[] requestP10Buff2;
            string cert2Id;

            UAReqInfo regInfo;

            if (!Imported)
            {
                VisualDocument vDoc = docData.GetDocumentInstance();
                // A3_4 holds the key password phrase. A null, empty or whitespace-only value stops
                // the request with a message, unless the operation passed in is SendByMail.
                string vDocPswd = vDoc.GetStringValue("A3_4");

                if (string.IsNullOrEmpty(vDocPswd?.Trim()) && (certReqOper != CertReqOper.SendByMail))
                {
                    MsgBox.Show("Вкажіть Парольний діалог ключа", MessageBoxIcon.Hand);
                    return -1;
                }

                // A2_1 gives the request type text. When it is empty, the text comes from
                // CertReqTypeEq. The result is used in the dialog caption and stored in
                // CertReqInfoRow.
                string reqTypeStr = vDoc.GetStringValue("A2_1");

                if (string.IsNullOrEmpty(reqTypeStr))
                    reqTypeStr = ReqTypeToStr(CertReqTypeEq);

                // This uses an untrimmed check, so a whitespace-only A3_4 is not treated as
                // missing here. When true, a successful generation stores createReqOption.Parol
                // into A3_4 and refreshes the main view.
                bool genSKKeyPswd = string.IsNullOrEmpty(vDocPswd);

                // The password dialog reads these options. reqTypeStr joins the type text and
                // P_PIB with a space, and parolExists uses the same trimmed test as the check
                // above.
                KeyGenOption keyGenOption = new KeyGenOption();

                keyGenOption.reqTypeStr = reqTypeStr + " " + vDoc.GetStringValue("P_PIB");
                keyGenOption.parolExists = !string.IsNullOrEmpty(vDocPswd?.Trim());
                keyGenOption.certReqOper = certReqOper;
                keyGenOption.curReqNum = curReqNum;
                keyGenOption.reqCount = reqCount;
                keyGenOption.EDRPOU = vDoc.GetStringValue("ORG_EDRPOU");
                keyGenOption.DRFO = vDoc.GetStringValue("NUM");
                keyGenOption.dontShowTokenWarning = dontShowTokenWarning;
                keyGenOption.SmartIdMoney = smartIdMoney;
                keyGenOption.OnlySmartId = onlySmartId;

                // isDrfoReissue is true when the card's CHARCODE equals this literal. It is passed
                // to the dialog, it turns off the CertReqInfoRow flag for the dialog, and after
                // success it clears SMARTREISSUE.
                var isDrfoReissue = docData.FCardData.CHARCODE == "Z0200107";

                CreateReqOption createReqOption;

                // The second constructor argument is true only when the caller supplied
                // CertReqInfoRow and this is not a DRFO reissue. The form is disposed at the end
                // of the using block, so its results are copied out before then.
                using (FormEnterSkPswd formEnterSKPswd = new FormEnterSkPswd(keyGenOption, CertReqInfoRow != null && !isDrfoReissue, isDrfoReissue))
                {
                    // This presets the medium from the fields saved by a previous successful run.
                    // ISKEYINDEVICE "1" with SMARTID "1" gives SmartId. ISKEYINDEVICE "1" alone
                    // gives Token. Anything else gives File.
                    if (Client.Globals.IsVALRERELCertReqOffice)
                    {
                        bool ch = vDoc.GetStringValue("ISKEYINDEVICE") == "1";
                        bool isSID = vDoc.GetStringValue("SMARTID") == "1";
                        CertMediaType cmt = CertMediaType.File;
                        if (ch)
                        {
                            if (isSID)
                                cmt = CertMediaType.SmartId;
                            else
                                cmt = CertMediaType.Token;
                        }
                        formEnterSKPswd.SetMediaType(cmt);
                    }
                    object obj = null;
                    try
                    {
                        // DoEvents lets pending window messages run before the wait screen
                        // appears. The finally block hides the wait screen even when the dialog is
                        // cancelled and the method returns -1.
                        Application.DoEvents();
                        obj = Client.Globals.MainWindow.ShowWaitScreen();
                        if (formEnterSKPswd.ShowDialog(Client.Globals.MainForm) != DialogResult.OK)
                            return -1;
                    }
                    finally
                    {
                        if (obj != null)
                            Client.Globals.MainWindow.HideWait(obj);
                    }

                    // This branch runs only for a token whose slot has the CSP provider flag. With
                    // no token, the null-conditional makes the comparison false, so file keys skip
                    // the phone check entirely.
                    if (formEnterSKPswd.CreateReqOption.Token?.SlotFlags.HasFlag(UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER) == true)
                    {
                        // TELORG is normalized first. The validation dialog opens only when the
                        // phone is invalid or not in FormValidatePhone.ValidPhones. OK and Yes
                        // both continue, and OK also shows the confirmation message.
                        string phone = FormValidatePhone.NormalizePhone(vDoc.GetStringValue("TELORG"));
                        if (!FormValidatePhone.IsValidPhone(phone) || !FormValidatePhone.ValidPhones.Contains(phone))
                        {
                            using (FormValidatePhone validatePhoneForm = new FormValidatePhone())
                            {
                                validatePhoneForm.Phone = phone;
                                var dlgRes = DialogResult.None;
                                try
                                {
                                    Application.DoEvents();
                                    // obj is reused here for the second wait screen. The finally
                                    // block hides this one in the same way as the first.
                                    obj = Client.Globals.MainWindow.ShowWaitScreen();
                                    dlgRes = validatePhoneForm.ShowDialog(Client.Globals.MainForm);
                                    if (dlgRes != DialogResult.OK && dlgRes != DialogResult.Yes)
                                        return -1;
                                }
                                finally
                                {
                                    if (obj != null)
                                        Client.Globals.MainWindow.HideWait(obj);
                                }

                                // The phone is taken back from the dialog because the user may
                                // have edited it there.
                                phone = validatePhoneForm.Phone;
                                if (dlgRes == DialogResult.OK)
                                    MsgBox.Show("Номер телефону підтверджено, дякуємо!");
                            }
                        }

                        // TELORG is written only when the stored value differs from the normalized
                        // or edited phone, so an unchanged number leaves the field untouched.
                        if (string.Compare(vDoc.GetStringValue("TELORG"), phone) != 0)
                        {
                            vDoc.SetValue("TELORG", phone);
                        }
                    }

                    // The token warning flag is reset only after the dialog was accepted. The ref
                    // parameter carries it back to the caller.
                    dontShowTokenWarning = false;
                    createReqOption = formEnterSKPswd.CreateReqOption;

                    // When the caller passes a row, it receives the card code, the NeedPrint
                    // choice, the request type text and the person's name (P_PIB).
                    if (CertReqInfoRow != null)
                    {
                        CertReqInfoRow["CardCode"] = docData.FCardCode;
                        CertReqInfoRow["NeedPrint"] = formEnterSKPswd.NeedPrint;
                        CertReqInfoRow["ReqType"] = reqTypeStr;
                        CertReqInfoRow["Name"] = docData.GetDocumentInstance().GetStringValue("P_PIB");
                    }

                }

                // A null CreateReqOption skips generation entirely. The method then reaches the
                // final return 0 with reqCreated still false.
                if (createReqOption != null)
                {
                    try
                    {
                        // The operation picked in the dialog replaces the caller's value through
                        // the ref parameter.
                        certReqOper = createReqOption.CertReqOper;
                        string plugInstanceId = string.Empty;
                        string DriveInfo = string.Empty;

                        // For SaveToCD, the method checks for the disc burning library and then
                        // lets the user pick a recorder. If the recorder dialog is cancelled,
                        // plugInstanceId stays empty and the method returns -1.
                        if (createReqOption.CertReqOper == CertReqOper.SaveToCD)
                        {
                            if (!IMAPI2Wrapper.CheckIMAPI2())
                            {
                                MsgBox.Show("На даному компьютері відсутня потрібна бібліотека для запису - KB932716.\nДля завантаження перейдіть за посиланням та виконуйте вказані інструкції на сайті.\nhttps://support.microsoft.com/kb/932716", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return -1;
                            }
                            using (FormBurnMedia recorderFrm = new FormBurnMedia())
                            {
                                if (recorderFrm.ShowDialog() == DialogResult.OK)
                                {
                                    plugInstanceId = recorderFrm.SelectedItem.Key;
                                    DriveInfo = recorderFrm.SelectedItem.Value;
                                }
                            }
                            if (string.IsNullOrEmpty(plugInstanceId))
                                return -1;
                        }

                        // errStr is set only by an exception caught inside the CSP provider call
                        // on the background task. It is checked after the task has finished.
                        string errStr = null;

                        try
                        {
                            byte[] skKeyBuff = null;
                            requestP10Buff = null;
                            requestP10Buff2 = null;

                            regInfo = new UAReqInfo();

                            // With qualifier 2 and a non-empty EDRPOU, DRFO is left unset. With
                            // any other qualifier, or an empty EDRPOU, DRFO comes from NUM,
                            // converted from Cyrillic to Latin.
                            int _EquipCode = this.Qualifier;

                            regInfo.EDRPOU = TextUtil.ConvertCyrillicToLatin(vDoc.GetStringValue("ORG_EDRPOU_VIS"));

                            // The ACSK type defaults to Windows unless the certificate request row
                            // carries ACSKTYPE. With the File type, the generation calls get 9
                            // instead of 0 as their first argument, and key files use the ZS2 name
                            // kind instead of SK.
                            var _ACSKType = CertReqACSKType.AcskTypeWindows;

                            if (!_CertReqRow.IsACSKTYPENull())
                                _ACSKType = (CertReqACSKType)(_CertReqRow.ACSKTYPE);

                            var OrgDept = vDoc.GetStringValue("ORG_DEPT");
                            if (!string.IsNullOrEmpty(OrgDept))
                                regInfo.OrganizationalUnitName = OrgDept.Trim();

                            if ((_EquipCode != 2) || string.IsNullOrEmpty(regInfo.EDRPOU))
                                regInfo.DRFO = TextUtil.ConvertCyrillicToLatin(vDoc.GetStringValue("NUM"));

                            regInfo.Name = vDoc.GetStringValue("P_PIB");
                            regInfo.Email = vDoc.GetStringValue("ORG_EMAIL");
                            regInfo.Title = vDoc.GetStringValue("Pos");

                            regInfo.PostalCode = vDoc.GetStringValue("ORG_ZIP");

                            string cityRayon = vDoc.GetStringValue("ORG_CITY");
                            var oblPropInfo = vDoc.GetPropertyInfoByName("ORG_OBL");

                            // When ORG_CITY is not empty, the region depends on IsMainCities. For
                            // a city that is not a main city, Obl comes from ORG_OBL and ORG_OBL
                            // is locked. For a main city, Obl is empty, ORG_OBL is cleared and its
                            // editability is set to HasValue. When the city is empty, Obl stays
                            // unset and ORG_OBL is not touched.
                            if (!string.IsNullOrEmpty(cityRayon))
                            {
                                if (!IsMainCities(vDoc, null))
                                {
                                    regInfo.Obl = vDoc.GetStringValue("ORG_OBL");
                                    if (oblPropInfo != null)
                                        oblPropInfo.IsEditable = MELVILIA.Report.Info.EEditableValue.Not;
                                }
                                else
                                {
                                    regInfo.Obl = string.Empty;
                                    if (oblPropInfo != null)
                                    {
                                        vDoc.SetValue(oblPropInfo, string.Empty);
                                        oblPropInfo.IsEditable = MELVILIA.Report.Info.EEditableValue.HasValue;
                                    }
                                }
                            }

                            // Rayon takes the city value even when it is empty, because this
                            // assignment sits outside the check above.
                            regInfo.Rayon = cityRayon;
                            regInfo.Adres = vDoc.GetStringValue("ORG_ADR");

                            // SerialNumber is NUM plus one letter chosen by _CertReqType. For
                            // example, NUM "123" with CertFiz64 gives "123B". An empty NUM stays
                            // empty, and types not listed in the switch get NUM with no suffix.
                            StringBuilder value = new StringBuilder();
                            value.Append(vDoc.GetStringValue("NUM"));
                            if (value.Length > 0)
                            {
                                switch (_CertReqType)
                                {
                                    case CertReqTypes.CertFiz:
                                    case CertReqTypes.CertFizOsoba:
                                    case CertReqTypes.CertFizOsobaC:
                                        value.Append("D");
                                        break;
                                    case CertReqTypes.CertFiz64:
                                    case CertReqTypes.CertFizOsoba512:
                                    case CertReqTypes.CertFizOsoba512C:
                                        value.Append("B");
                                        break;
                                    case CertReqTypes.CertFiz28:
                                    case CertReqTypes.CertJur28:
                                    case CertReqTypes.CertFizOsoba28FSO:
                                        value.Append("S");
                                        break;
                                    case CertReqTypes.CertFiz8Float:
                                    case CertReqTypes.CertJur8Float:
                                    case CertReqTypes.CertFizOsoba28FSOC:
                                        value.Append("F");
                                        break;
                                    case CertReqTypes.CertFizOsobaSc:
                                        value.Append("A");
                                        break;
                                }
                            }
                            regInfo.SerialNumber = value.ToString();

                            regInfo.ExtKeyUsage = ExtKeyUsage;

                            // KeyUsage is 8 only when the row exists, REQTYPE is not null, REQTYPE
                            // is at least 6, and it is not CertFizOsobaSc. Otherwise it is 192.
                            // For example, REQTYPE 7 gives 8 and REQTYPE 3 gives 192.
                            if ((_CertReqRow != null) && (!_CertReqRow.IsREQTYPENull()) && (_CertReqRow.REQTYPE >= 6 && _CertReqRow.REQTYPE != (long)CertReqTypes.CertFizOsobaSc))
                                regInfo.KeyUsage = 8;
                            else
                                regInfo.KeyUsage = 192;

                            string fioPos = vDoc.GetStringValue("FIO_POS");
                            string FIO_POS_SN = vDoc.GetStringValue("FIO_POS_SN");
                            string FIO_POS_GN = vDoc.GetStringValue("FIO_POS_GN");

                            // Surname and given name are filled, or set to empty strings, unless
                            // CertReqTypeEq is None or the value 16. In those two cases they keep
                            // their defaults.
                            if (CertReqTypeEq != CertReqTypes.None && CertReqTypeEq != (CertReqTypes)16)
                            {
                                regInfo.Surname = !string.IsNullOrEmpty(FIO_POS_SN) ? FIO_POS_SN : string.Empty;
                                regInfo.GivenName = !string.IsNullOrEmpty(FIO_POS_GN) ? FIO_POS_GN : string.Empty;
                            }

                            regInfo.OrganizationName = vDoc.GetStringValue("ORG_NAME");
                            // isKeyInDevice is 1 when a token was chosen and 0 for a file key.
                            regInfo.isKeyInDevice   = createReqOption.Token != null ? 1 : 0;
                            regInfo.EDDRU = vDoc.GetStringValue("EDDRU");

                            // res starts at -1. If the CSP provider call throws, res keeps this
                            // value and errStr reports the error.
                            res = -1;

                            cert1Id = null;
                            cert2Id = null;

                            // Generation runs in Task.Run while the UI thread polls every 100 ms
                            // and pumps messages. Locals written inside the task are read only
                            // after Wait reports completion. An exception from either
                            // CreateSimpleCertRequest branch surfaces from Wait and is handled by
                            // the catch that follows.
                            object obj = Client.Globals.MainWindow.ShowWait($"Зачекайте, виконується генерація ключів...");

                            try
                            {
                                var task = Task.Run(() =>
                                {
                                    // There are three generation routes. A CSP provider token uses
                                    // the depository call with the user id, EDRPOU or DRFO, and
                                    // the name returned through keyName. Another token uses the
                                    // named token credentials and the dongle id. A file key
                                    // returns its bytes in skKeyBuff.
                                    if (createReqOption.Token != null)
                                    {
                                        if (createReqOption.Token.Value.SlotFlags.HasFlag(UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER))
                                        {
                                            try
                                            {
                                                // Every route passes the same two flags built from
                                                // REQTYPE. The first is true for 11 to 18 or
                                                // CertFizOsobaSc. The second is true for 0 to 5
                                                // unless the value is CertFizOsobaSc. For example,
                                                // REQTYPE 12 gives true and then false.
                                                res = UniCryptWrapper.CreateSimpleCertRequestDepository(
                                                        Client.Globals.UserID,
                                                        string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.DRFO : regInfo.EDRPOU,
                                                        IsFirmJur(vDoc),
                                                        GetCertTermTwoYears(vDoc),
                                                        regInfo,
                                                        createReqOption.Pswd,
                                                        out requestP10Buff, out cert1Id, out requestP10Buff2, out cert2Id,
                                                        _CertReqRow.REQTYPE >= 11 && _CertReqRow.REQTYPE <= 18 || _CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc,
                                                        _CertReqRow.REQTYPE >= 0 && _CertReqRow.REQTYPE <= 5 && !(_CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc),
                                                        ref keyName,
                                                        certReissue,
                                                        certCounts,
                                                        selectedCertDrfos,
                                                        selectedCertSerials);
                                            }
                                            catch (Exception e)
                                            {
                                                errStr = $"При формуванні заявки виникла помилка: {e.Message}";
                                            }
                                        }
                                        else
                                        {
                                            res = UniCryptWrapper.CreateSimpleCertRequest(
                                                _ACSKType == CertReqACSKType.AcskTypeFile ? 9 : 0,
                                                regInfo,
                                                createReqOption.NamedTokenUser,
                                                createReqOption.NamedTokenPswd,
                                                createReqOption.Pswd,
                                                UADongleId.FromInfo(createReqOption.Token.Value),
                                                out requestP10Buff, out cert1Id, out requestP10Buff2, out cert2Id,
                                                _CertReqRow.REQTYPE >= 11 && _CertReqRow.REQTYPE <= 18 || _CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc,
                                                _CertReqRow.REQTYPE >= 0 && _CertReqRow.REQTYPE <= 5 && !(_CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc)
                                                );
                                            // A retry path for result 65585 runs only when
                                            // selectedCertDrfos was passed, this is not a reissue,
                                            // the dongle is a USB token, and the user answers Yes
                                            // to deleting earlier keys.
                                            if (res == 65585 && selectedCertDrfos != null && !certReissue)
                                                if (UniCryptWrapper.Dongles_GetType(createReqOption.Token.Value) == DongleType.USB_TOKEN)
                                                    if (MsgBox.Show($"Недостатньо вільної пам’яті на носії для генерації ключа.{Environment.NewLine}Для продовження необхідно видалити попередні ключі або змінити носій на інший.{Environment.NewLine +"Видалити попередні ключі з носія?" + Environment.NewLine}", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                                    {
                                                        UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(createReqOption.Token.Value), out var keys);
                                                        List<UADonglesKeyInfo> keyInfosToDel = new List<UADonglesKeyInfo>();
                                                        bool valid = false;
                                                        // Each key on the token is matched to a certificate
                                                        // by its id, falling back to the trimmed public key
                                                        // id. A key whose certificate's DTEND date is today
                                                        // or later marks valid and is kept. A key with no
                                                        // match or an expired certificate goes into the
                                                        // delete list.
                                                        foreach (var key in keys)
                                                        {
                                                            var certId = ObjHelper.GetCert.GetCertBySerial(key.keyId, CertAppointment.AT_KSK);
                                                            if (certId == null || certId.Rows.Count == 0)
                                                            {
                                                                certId = ObjHelper.GetCert.GetCertBySerial(CertUtils.TrimPublicKeyId(key.keyId), CertAppointment.AT_KSK);
                                                            }
                                                            if (certId != null && certId.Count > 0)
                                                                if (certId[0].DTEND.Date >= DateTime.Now.Date)
                                                                {
                                                                    valid = true;
                                                                    continue;
                                                                }
                                                            keyInfosToDel.Add(key);
                                                        }

                                                        // Keys are deleted and the request retried only when
                                                        // at least one key is still valid and at least one
                                                        // is to be deleted. For example, a key with a
                                                        // certificate ending tomorrow plus a key with no
                                                        // certificate leads to one deletion and a retry. A
                                                        // token holding only expired keys keeps res at
                                                        // 65585.
                                                        if (valid && keyInfosToDel.Count > 0)
                                                        {
                                                            var tid = UADongleId.FromInfo(createReqOption.Token.Value);
                                                            foreach (var keyInfo in keyInfosToDel)
                                                            {
                                                                UniCryptWrapper.Dongles_DeleteKey(tid, createReqOption.Pswd, keyInfo.keyId);
                                                                Logger.LogInfo(nameof(CreateRequest), "було видалено ключ " + keyInfo.keyId + " з токену " + tid.TokenSerialNumber);
                                                            }
                                                            res = UniCryptWrapper.CreateSimpleCertRequest(
                                                            _ACSKType == CertReqACSKType.AcskTypeFile ? 9 : 0,
                                                            regInfo,
                                                            createReqOption.NamedTokenUser,
                                                            createReqOption.NamedTokenPswd,
                                                            createReqOption.Pswd,
                                                            UADongleId.FromInfo(createReqOption.Token.Value),
                                                            out requestP10Buff, out cert1Id, out requestP10Buff2, out cert2Id,
                                                            _CertReqRow.REQTYPE >= 11 && _CertReqRow.REQTYPE <= 18 || _CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc,
                                                            _CertReqRow.REQTYPE >= 0 && _CertReqRow.REQTYPE <= 5 && !(_CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc)
                                                            );
                                                        }
                                                    }
                                        }
                                    }
                                    else
                                    {
                                        // The file key route returns the private key bytes in
                                        // skKeyBuff. SaveSKFile or the CD write uses them later.
                                        res = UniCryptWrapper.CreateSimpleCertRequest(
                                            _ACSKType == CertReqACSKType.AcskTypeFile ? 9 : 0,
                                            regInfo,
                                            createReqOption.Pswd,
                                            out skKeyBuff,
                                            out requestP10Buff,
                                            out cert1Id,
                                            out requestP10Buff2,
                                            out cert2Id,
                                            _CertReqRow.REQTYPE >= 11 && _CertReqRow.REQTYPE <= 18 || _CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc,
                                            _CertReqRow.REQTYPE >= 0 && _CertReqRow.REQTYPE <= 5 && !(_CertReqRow.REQTYPE == (long)CertReqTypes.CertFizOsobaSc)
                                            );
                                    }
                                });
                                while (!task.Wait(100)) { Application.DoEvents(); }
                            }
                            finally
                            {
                                // The wait screen is hidden in finally, so it closes even when
                                // Wait throws.
                                Client.Globals.MainWindow.HideWait(obj);
                            }
                            if (!string.IsNullOrEmpty(errStr))
                            {
                                MsgBox.Show(errStr, MessageBoxIcon.Hand);
                                return -1;
                            }

                            // Certificate ids go into N8 and N9 only when the document defines
                            // those properties. Mem receives the request as uppercase hex, two
                            // characters per byte; for example, bytes 0x0A and 0xFF give "0AFF".
                            if (res == 0)
                            {
                                if (!string.IsNullOrEmpty(cert1Id) && vDoc.GetPropertyInfoByName("N8") != null)
                                {
                                    vDoc.SetValue("N8", cert1Id);
                                }

                                if (!string.IsNullOrEmpty(cert2Id) && vDoc.GetPropertyInfoByName("N9") != null)
                                {
                                    vDoc.SetValue("N9", cert2Id);
                                }

                                StringBuilder builder = new StringBuilder();
                                foreach (byte val in requestP10Buff)
                                {
                                    builder.Append(val.ToString("X2"));
                                }
                                vDoc.SetValue("Mem", builder.ToString());
                                builder = null;

                                // MemC gets the second request only when it is non-empty and the
                                // document has a MemC property.
                                if (requestP10Buff2 != null && requestP10Buff2.Length > 0 &&
                                    vDoc.GetPropertyInfoByName("MemC") != null)
                                {
                                    builder = new StringBuilder();
                                    foreach (byte val in requestP10Buff2)
                                    {
                                        builder.Append(val.ToString("X2"));
                                    }
                                    vDoc.SetValue("MemC", builder.ToString());
                                    builder = null;
                                }

                                if (genSKKeyPswd)
                                    docData.GetDocumentInstance().SetValue("A3_4", createReqOption.Parol);

                                // The token details and ISKEYINDEVICE/SMARTID written here are the
                                // fields read back at the start of a later run to preset the
                                // medium type.
                                if (createReqOption.Token != null)
                                {
                                    vDoc.SetValue("TOK_MODEL", createReqOption.Token.Value.TokenModel);
                                    vDoc.SetValue("TOK_SN", createReqOption.Token.Value.TokenSerialNumber);
                                    vDoc.SetValue("TOK_MANUF", createReqOption.Token.Value.TokenManufacturerID);
                                    vDoc.SetValue("ISKEYINDEVICE", 1);

                                    // A CSP provider token sets SMARTID to 1 and stores the key
                                    // name returned by the depository call. Other tokens set
                                    // SMARTID to 0.
                                    if ((createReqOption.Token.Value.SlotFlags & UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER) == UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER)
                                    {
                                        vDoc.SetValue("SMARTID", 1);
                                        vDoc.SetValue("KEYNAME", keyName);

                                        if (IsCertExtensionReqForm(docData.FormCode))
                                        {
                                            Task<CertExtInfoSmartId> task = Task.Run(() =>
                                            {
                                                return ObjHelper.GetCert.GetInvoiceInfoSmartId(
                                                    Client.Globals.UserID,
                                                    string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.DRFO : regInfo.EDRPOU,
                                                    IsFirmJur(vDoc) ? 1 : 0,
                                                    1,
                                                    0,
                                                    GetCertTermTwoYears(vDoc),
                                                    0,
                                                    _CertReqRow.REQTYPE == 16 || _CertReqRow.REQTYPE == 17 || _CertReqRow.REQTYPE == 18
                                                );
                                            });
                                            while (!task.Wait(100)) { Application.DoEvents(); }
                                            
                                            vDoc.SetValue("D1", "1234567890");
                                        }
                                    }
                                    else
                                    {
                                        vDoc.SetValue("SMARTID", 0);
                                    }

                                    // For a DRFO reissue, a SMARTREISSUE value of "1" is reset to
                                    // 0 so that the saved document no longer carries the flag.
                                    if (isDrfoReissue)
                                    {
                                        var reissueProperty = vDoc.GetPropertyInfoByName("SMARTREISSUE");
                                        if (reissueProperty != null && vDoc.GetStringValue(reissueProperty) == "1")
                                        {
                                            vDoc.SetValue(reissueProperty, 0);
                                        }
                                    }

                                }
                                else
                                {
                                    // For a file key, both device flags are written as 0. This
                                    // overwrites values from any earlier token run.
                                    vDoc.SetValue("ISKEYINDEVICE", 0);
                                    vDoc.SetValue("SMARTID", 0);
                                }

                                // The checksum is computed after all field writes and just before
                                // saving. Any later SetValue needs a fresh checksum and save, as
                                // the SendByMail failure path does.
                                docData.FCtrlSum = Convert.ToDecimal(CRC32VD.ComputeDocumentCheckSum(docData.GetDocumentInstance()));

                                // The document is saved before the certificate request. reqCreated
                                // becomes true only after both calls return without throwing.
                                docData.SaveDocument(ObjHelper.GetReps);
                                SaveCertReq(docData);
                                reqCreated = true;

                                // For SaveToDisk, the document is exported under a "PCK" name and
                                // the key is written under a "ZS2" or "SK" name. Both names come
                                // from EDRPOU or DRFO, and both files go into SKDstDir. A token
                                // key is not written to a file and counts as saved.
                                if (createReqOption.CertReqOper == CertReqOper.SaveToDisk)
                                {
                                    string base64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "PCK");
                                    string zbase64FileName = string.Empty;
                                    if (_ACSKType == CertReqACSKType.AcskTypeFile)
                                    {
                                        zbase64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "ZS2");
                                    }
                                    else
                                    {
                                        zbase64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "SK");
                                    }

                                    string zbase64filePath = Path.Combine(createReqOption.SKDstDir, base64FileName);
                                    string zsk2base64filePath = Path.Combine(createReqOption.SKDstDir, zbase64FileName);
                                    bool docSaved = ExportAndSaveDocument(docData, zbase64filePath);
                                    bool keySaved;
                                    if (createReqOption.Token == null)
                                        keySaved = SaveSKFile(skKeyBuff, zsk2base64filePath);
                                    else
                                        keySaved = true;
                                    // If the export or the key file fails, reqCreated is reset and
                                    // -1 is returned. The document and certificate request saved
                                    // above are left as they are.
                                    if (!docSaved || !keySaved)
                                    {
                                        reqCreated = false;
                                        return -1;
                                    }
                                    // The message lists the key's location first and the exported
                                    // document second. Each line is also logged through
                                    // CurrentEvent.
                                    StringBuilder fileInfo = new StringBuilder();
                                    if (keySaved)
                                    {
                                        string mesInfo;
                                        if (createReqOption.Token != null)
                                        {
                                            if ((createReqOption.Token.Value.SlotFlags & UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER) ==
                                                     UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER)
                                            {
                                                mesInfo = $"Секретний ключ збережено у провайдера довірчих послуг.{Environment.NewLine}Ім'я ключа: {keyName}";
                                            }
                                            else
                                            {
                                                mesInfo = string.Format("Секретний ключ збережено на носій {0} {1} {2}",
                                                    createReqOption.Token.Value.TokenManufacturerID,
                                                    createReqOption.Token.Value.TokenLabel,
                                                    createReqOption.Token.Value.TokenSerialNumber);
                                            }
                                        }
                                        else
                                        {
                                            mesInfo = string.Format(Resources.SaveSKFileMsg, zsk2base64filePath);
                                        }
                                        Client.Globals.CurrentEvent(LogEnum.Info, mesInfo);
                                        fileInfo.AppendLine(mesInfo);
                                    }
                                    if (docSaved)
                                    {
                                        string mesInfo = string.Format(Resources.SaveSKFileMsg1, zbase64filePath);
                                        Client.Globals.CurrentEvent(LogEnum.Info, mesInfo);
                                        fileInfo.AppendLine(mesInfo);
                                    }
                                    string keyCreateInfo = fileInfo.ToString();
                                    if (!string.IsNullOrEmpty(keyCreateInfo))
                                        MsgBox.Show(keyCreateInfo, Client.Globals.PrgName);
                                    if (genSKKeyPswd)
                                        Client.Globals.MainWindow.RefreshView(true);
                                }
                                else if (createReqOption.CertReqOper == CertReqOper.SendByMail)
                                {
                                    string zsk2base64FileName = string.Empty;
                                    if (_ACSKType == CertReqACSKType.AcskTypeFile)
                                    {
                                        zsk2base64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "ZS2");
                                    }
                                    else
                                    {
                                        zsk2base64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "SK");
                                    }

                                    string zsk2base64filePath = Path.Combine(createReqOption.SKDstDir, zsk2base64FileName);

                                    // For a file key, a failed key save clears Mem, recomputes the
                                    // checksum and saves again, so the stored document drops the
                                    // request before -1 is returned.
                                    if(createReqOption.Token== null)
                                    {
                                        if (SaveSKFile(skKeyBuff, zsk2base64filePath))
                                        {
                                            string mesInfo = string.Format(Resources.SaveSKFileMsg, zsk2base64filePath);
                                            Client.Globals.CurrentEvent(LogEnum.Info, mesInfo);
                                            MsgBox.Show(string.Format(Resources.SaveSKFileMsg, zsk2base64filePath), Client.Globals.PrgName);
                                        }
                                        else
                                        {
                                            vDoc.SetValue("Mem", null);
                                            docData.FCtrlSum = Convert.ToDecimal(CRC32VD.ComputeDocumentCheckSum(docData.GetDocumentInstance()));
                                            docData.SaveDocument(ObjHelper.GetReps);
                                            SaveCertReq(docData);
                                            reqCreated = false;
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        if((createReqOption.Token.Value.SlotFlags & UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER)
                                        == UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER)
                                        {
                                            MsgBox.Show($"Секретний ключ збережено у провайдера довірчих послуг.{Environment.NewLine}Ім'я ключа: {keyName}");
                                        }
                                    }

                                    // Certificate extension forms are sent through
                                    // SendNewApiCertRequest, and its result is returned directly.
                                    // Other forms are placed in the signing registry, and the
                                    // caller is told to sign.
                                    if (IsCertExtensionReqForm(docData.FormCode))
                                    {
                                        int sendResult = SendNewApiCertRequest(docData, certReqRowList, requestP10Buff, requestP10Buff2, false, out string reqId);
                                        return sendResult;
                                    }
                                    else
                                    {
                                        SetDocToSignReestr(docData);
                                        needToSign = true;
                                    }
                                }
                                else if(createReqOption.CertReqOper == CertReqOper.SaveToCD)
                                {
                                    Application.DoEvents();

                                    bool writeSKReqResult = false;
                                    bool docSaved = false;
                                    bool keySaved = false;

                                    string base64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "PCK");

                                    string zbase64FileName = string.Empty;

                                    if (_ACSKType == CertReqACSKType.AcskTypeFile)
                                    {
                                        zbase64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "ZS2");
                                    }
                                    else
                                    {
                                        zbase64FileName = CertUtils.GetFileName(docData, _CertReqType, !string.IsNullOrEmpty(regInfo.EDRPOU) ? regInfo.EDRPOU : regInfo.DRFO, regInfo.DRFO, "SK");
                                    }

                                    string zbase64filePath = Path.Combine(createReqOption.SKDstDir, base64FileName);
                                    string zsk2base64filePath = Path.Combine(createReqOption.SKDstDir, zbase64FileName);

                                    obj = Client.Globals.MainWindow.ShowWait($"Зачекайте, йде запис...");

                                    try
                                    {
                                        docSaved = ExportAndSaveDocument(docData, zbase64filePath);
                                        keySaved = true;

                                        if (createReqOption.Token == null)
                                        {
                                            bool leaveRecorded = false;
                                            bool closeMedia = true;
                                            List<IMediaItem> mediaItems = new List<IMediaItem>();
                                            string skName = Path.GetFileName(zsk2base64filePath);
                                            IMediaItem skItem = new FileItem(skName, skKeyBuff);
                                            mediaItems.Add(skItem);
                                            // The path is replaced by the bare file name, so the
                                            // message below shows the key's name as written on the
                                            // disc.
                                            zsk2base64filePath = skName;
                                            writeSKReqResult = IMAPI2Wrapper.WriteDisc(plugInstanceId, "SK", mediaItems, discFormatData_Update, leaveRecorded, closeMedia);

                                        }
                                    }
                                    finally
                                    {
                                        Client.Globals.MainWindow.HideWait(obj);
                                    }

                                    if (!writeSKReqResult)
                                    {
                                        return -1;
                                    }

                                    StringBuilder fileInfo = new StringBuilder();
                                    // The selected drive description heads the message, followed
                                    // by the key line, the document line and, for a CSP provider
                                    // token, the key name line.
                                    fileInfo.AppendLine(DriveInfo);
                                    if (keySaved)
                                    {
                                        string mesInfo = string.Format(Resources.SaveSKFileMsg, zsk2base64filePath);
                                        Client.Globals.CurrentEvent(LogEnum.Info, mesInfo);
                                        fileInfo.AppendLine(mesInfo);
                                    }
                                    if (docSaved)
                                    {
                                        string mesInfo = string.Format(Resources.SaveSKFileMsg1, zbase64filePath);
                                        Client.Globals.CurrentEvent(LogEnum.Info, mesInfo);
                                        fileInfo.AppendLine(mesInfo);
                                    }
                                    if((createReqOption.Token != null) &&
                                    ((createReqOption.Token.Value.SlotFlags &
                                        UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER)
                                        == UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_CSP_PROVIDER))
                                    {
                                        fileInfo.AppendLine($"Секретний ключ збережено у провайдера довірчих послуг.{Environment.NewLine}Ім'я ключа: {keyName}");
                                    }
                                    string keyCreateInfo = fileInfo.ToString();
                                    if (!string.IsNullOrEmpty(keyCreateInfo))
                                        MsgBox.Show(keyCreateInfo, Client.Globals.PrgName);
                                    if (genSKKeyPswd)
                                        Client.Globals.MainWindow.RefreshView(true);
                                }
                            }
                            else if (res == 65585)
                            {
                                MsgBox.Show($"На захищеному носії недостатньо місця.{Environment.NewLine}Будь ласка, оберіть інший носій або очистіть даний");
                            }
                            else
                            {
                                MsgBox.Show("При формуванні заявки виникла помилка");
                                certReqRowList?.Clear();
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.LogException(nameof(CreateRequest), e);
                            MsgBox.Show("При формуванні заявки виникла помилка");
                            certReqRowList?.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(nameof(CreateRequest), ex);
                        return -1;
                    }
                }
            }
            else
            {
                // An imported document skips key generation. Its checksum is recomputed and the
                // document saved, and it goes straight to the signing registry with both
                // needToSign and reqCreated set.
                docData.FCtrlSum = Convert.ToDecimal(CRC32VD.ComputeDocumentCheckSum(docData.GetDocumentInstance()));
                docData.SaveDocument(ObjHelper.GetReps);
                SaveCertReq(docData);
                SetDocToSignReestr(docData);
                needToSign = true;
                reqCreated = true;
            }
            return 0;
        }
    }
}
