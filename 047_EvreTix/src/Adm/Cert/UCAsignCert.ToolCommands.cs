/*
 * Handles the toolbar commands of the certificate registry control and the helpers behind them:
 * captions for certificate rows, finding the secure token that holds a key, printing certificate
 * details, and loading certificates from disk or from the internet. Several handlers first check
 * access with SubSystemAccess.IsAccess and then work on the current row of certBS or CurRow. Both
 * loading paths collect raw certificate buffers and pass them to CreateCertData. CreateCertData
 * feeds each buffer to certReestrFrm.SetNewCertRow, saves, and reloads certDS.CERTIF from
 * certReestrFrm.GetCertData. It then calls ResetFilter, which chooses the reload mode and the
 * certBS filter. Printing parses the certificate with UniCryptWrapper into UAExtCertInfo, writes
 * the fields into a text memo and opens it in a newly created read-only document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Security.Cryptography.X509Certificates;

using MELVILIA.Config;

using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.UniCrypt;

using EvreTix.Properties;

namespace EvreTix.Adm.Cert
{
    public partial class UCAsignCert : UserControl, ITabUserControl2, ICustomToolCaption, IFilterConfigOperator, ICertRefreshCtrl, ISubSysFilter
    {
        /// <summary>
        /// Adds a new line, then ISNAME (empty when null), then a signer caption in parentheses
        /// chosen by SIGNLEVEL: 0 director, 1 accountant, 2 stamp, 3 employee. A null SIGNLEVEL or
        /// any other value leaves the parentheses empty, for example " ()". The key-purpose text
        /// follows.
        /// </summary>
        private void GetCertInfoTitle(StringBuilder sb, ZvitData.CertDS.CERTIFRow drCert)
        {
            sb.AppendLine();
            sb.Append(drCert.IsISNAMENull() ? string.Empty : drCert.ISNAME);
            sb.Append(" (");
            if (!drCert.IsSIGNLEVELNull())
            {
                switch (drCert.SIGNLEVEL)
                {
                    case 0:
                        sb.Append(DocSigner.DirCaption);
                        break;
                    case 1:
                        sb.Append(DocSigner.BuhCaption);
                        break;
                    case 2:
                        sb.Append(DocSigner.StampCaption);
                        break;
                    case 3:
                        sb.Append(DocSigner.EmployeeCaption);
                        break;
                }
            }
            sb.Append(") ");
            // A null FORSIGN or FORCRYPT counts as enabled, so a row with both null gets KeyUni. A
            // row where both hold values other than 1 gets nothing after ") ".
            bool forSign = drCert.IsFORSIGNNull() || drCert.FORSIGN == 1;
            bool forCrypt = drCert.IsFORCRYPTNull() || drCert.FORCRYPT == 1;
            if (forCrypt && forSign)
                sb.Append(ZvitInterface.Properties.Resources.KeyUni);
            else
                if (forCrypt)
                    sb.Append(ZvitInterface.Properties.Resources.KeyCrypt);
                else
                    if (forSign)
                        sb.Append(ZvitInterface.Properties.Resources.KeySign);
        }

        /// <summary>
        /// Parses the text as a short and casts it to CertReqTypes, then maps the initial, reset
        /// and FOP/Exp variants of each role to one caption. Null, empty, non-numeric or
        /// out-of-range text such as "abc" or "70000", and any unlisted enum value, all give an
        /// empty string.
        /// </summary>
        private string ConvertReqTypeToStr(string val)
        {
            short np;
            if (String.IsNullOrEmpty(val) || !short.TryParse(val, out np))
                return "";
            switch ((CertReqTypes)np)
            {
                case CertReqTypes.Token:
                case CertReqTypes.TokenReset:
                case CertReqTypes.FOP_Token:
                    return "(Печатка)";
                case CertReqTypes.For_Buh_Sign:
                case CertReqTypes.For_Buh_SignReset:
                case CertReqTypes.FOP_Buh_SignExp:
                    return "(Бухгалтер)";
                case CertReqTypes.For_Dir_Sign:
                case CertReqTypes.For_Dir_SignReset:
                case CertReqTypes.FOP_Dir_SignExp:
                    return "(Директор)";
                case CertReqTypes.Employee_Sign:
                case CertReqTypes.Employee_SignReset:
                case CertReqTypes.Employee_SignExp:
                    return "(" + DocSigner.EmployeeCaption + ")";
                default:
                    return "";
            }
        }

        #region Обработчики кнопок тулбара

        /// <summary>
        /// Looks for the connected secure token that holds the private key of the selected
        /// certificate by matching the certificate's subjectKeyIdentifier against the keys on each
        /// token. It needs Reestr access and returns silently when there is no current row or the
        /// certificate cannot be parsed.
        /// </summary>
        public void token_find_sk_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Cert, SettingsType.Reestr, true))
                return;

            if (certBS.Current == null)
                return;

            // The casts assume certBS is bound to CERTIF rows.
            ZvitData.CertDS.CERTIFRow certRow = (certBS.Current as DataRowView).Row as ZvitData.CertDS.CERTIFRow;

            UAExtCertInfo uaCertInfo = default(UAExtCertInfo);
            // GetCertDataByRow supplies the raw certificate bytes. The parsed structure provides
            // the subjectKeyIdentifier used for matching below.
            if (UniCryptWrapper.UCL_Cert_GetExtStructB(GetCertDataByRow(certRow), ref uaCertInfo) != (int)UAUniCrypt.ErrorCode.OK)
                return;

            // Nullable so that "no token found" can be told apart after the loop. It stays null
            // when no token matches, including when the token array is empty.
            UADonglesTokenInfo? donglesInfo = null;
            UADonglesTokenInfo[] tokenInfoArr;

            // The wait indicator is hidden in the finally block, so the early return after a
            // failed enumeration also removes it.
            object wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Пошук захищеного носія...");
            try
            {
                // A failed enumeration or a null array shows NotFindSk and returns. An empty array
                // passes this check and reaches the same message after the loop.
                if (UniCryptWrapper.Dongles_EnumTokens(out tokenInfoArr) != (int)UAUniCrypt.ErrorCode.OK || tokenInfoArr == null)
                {
                    ZvitClientInterface.MsgBox.Show(CertResource.NotFindSk, MessageBoxIcon.Information);
                    return;
                }

                // эта перебалабайка работает однооо зодницу - если ключ хранится на нескольких токенах.
                foreach (UADonglesTokenInfo dongleInfo in tokenInfoArr)
                {
                    // Tokens that use named keys are asked directly whether a key with this
                    // identifier exists. Other tokens have their key list enumerated and each
                    // keyId is compared.
                    if (dongleInfo.UseNamedKeys())
                    {
                        // новая библиотека
                        if (UniCryptWrapper.Dongles_NamedKeyExists(UADongleId.FromInfo(dongleInfo), uaCertInfo.subjectKeyIdentifier))
                        {
                            donglesInfo = dongleInfo;
                            // In the named-key path this break ends the search over all tokens at
                            // the first match.
                            break;
                        }
                    }
                    else
                    {
                        // old library
                        UADonglesKeyInfo[] keyInfoArr;
                        // If key enumeration fails or returns null for one token, that token is
                        // skipped and the search moves on.
                        if (UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(dongleInfo), out keyInfoArr) == (int)UAUniCrypt.ErrorCode.OK && keyInfoArr != null)
                        {
                            foreach (UADonglesKeyInfo keyInfo in keyInfoArr)
                            {
                                if (uaCertInfo.subjectKeyIdentifier == keyInfo.keyId)
                                {
                                    donglesInfo = dongleInfo;
                                    // This break only leaves the inner key loop. The outer loop
                                    // keeps checking later tokens, and a later match replaces
                                    // donglesInfo.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
            }

            string message;
            if (donglesInfo.HasValue)
            {
                // If bit 262144 of TokenFlags is clear, FindSkAccept is shown with the
                // manufacturer ID, label and serial number joined by spaces. If the bit is set,
                // the blocked-medium warning is shown instead.
                if (((int)donglesInfo.Value.TokenFlags & 262144) != 262144)
                    message = string.Format(EvreTix.Adm.Cert.CertResource.FindSkAccept, donglesInfo.Value.TokenManufacturerID + " " + donglesInfo.Value.TokenLabel + " " + donglesInfo.Value.TokenSerialNumber);
                else
                    message = "Увага! Захищений носій заблоковано.\n";
            }
            else
                message = EvreTix.Adm.Cert.CertResource.NotFindSk;
            ZvitClientInterface.MsgBox.Show(message, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Отозвать сертификат
        /// </summary>
        private void revoke_cert_Execute(ToolBase tool)
        {
            // Requires PrintOrSignCert access and then opens a web page through Process.Start. Any
            // exception raised while starting it is shown together with the exception message.
            if (!SubSystemAccess.IsAccess(SubSystems.Cert, SettingsType.PrintOrSignCert, true))
                return;

            try
            {
                Process.Start("https://uakey.com.ua/page/blockingandrevoking");
            }
            catch (Exception ex)
            {
                ZvitClientInterface.MsgBox.Show(this,
                    "Не вдалося відкрити сторінку скасування сертифікатів.\r\n" + ex.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Запрос блокирования сертификата
        /// </summary>
        private void block_cert_Execute(ToolBase tool)
        {
            // Uses the same access check and the same page-opening pattern as revocation. Only the
            // error text differs.
            if (!SubSystemAccess.IsAccess(SubSystems.Cert, SettingsType.PrintOrSignCert, true))
                return;

            try
            {
                Process.Start("https://uakey.com.ua/page/blockingandrevoking");
            }
            catch (Exception ex)
            {
                ZvitClientInterface.MsgBox.Show(this,
                    "Не вдалося відкрити сторінку блокування сертифікатів.\r\n" + ex.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Придбати носій ключа
        /// </summary>
        private void buy_token_Execute(ToolBase tool)
        {
            // Runs without any access check.
            FormBuyToken.Run();
        }

        /// <summary>
        /// Конвертувати ключ JKS
        /// </summary>
        private void convert_JKS_Execute(ToolBase tool)
        {
            // The using block disposes the modal form after it closes. The dialog result is not
            // used.
            using (FormSelectJKSConvert frm = new FormSelectJKSConvert())
                frm.ShowDialog();
        }

        /// <summary>
        /// Імпорт усіх документів
        /// </summary>
        private void importAll_Execute(ToolBase tool)
        {
            // Imports documents of every kind. This view is not refreshed afterwards.
            EvreTix.Doc.DocManager.ImportDocumentList(EvreTix.Doc.ImportKind.All);
        }

        /// <summary>
        /// Получить письма
        /// </summary>
        private void receive_all_Execute(ToolBase tb)
        {
            // The mail receive step runs first so that RefreshView shows the certificates it
            // brought in.
            UCCertReest.ReceiveMailForAdmReg();
            RefreshView();
        }

        /// <summary>
        /// Изменить тип сертификата
        /// </summary>
        private void change_type_cert_Execute(ToolBase tb)
        {
            // The form works on the current row. CheckValidCertSet runs again only when the dialog
            // ends with OK.
            FormChangeTypeCert frmChangeTypeCert = new FormChangeTypeCert(this.CurRow);

            if (frmChangeTypeCert.ShowDialog() == DialogResult.OK)
            {
                CheckValidCertSet(false, false, true);
            }
        }

        #endregion //Обработчики кнопок тулбара

        #region Печать сертификата

        /// <summary>
        /// Медот печати сертификата
        /// </summary>
        /// <param name="tool"></param>
        private void print_Execute(ToolBase tool)
        {
            // Builds a multi-line Ukrainian description of the current certificate and shows it in
            // the MEMO1 field of a newly created read-only document. It needs CAActions access. It
            // returns silently when there is no row, no certificate bytes, a parse failure, or a
            // certificate type other than organisation or physical person.
            if (!SubSystemAccess.IsAccess(SubSystems.Cert, SettingsType.CAActions, true))
                return;

            if (CurRow == null)
                return;

            byte[] arrCert = GetCertDataByRow(CurRow);
            if (arrCert == null || arrCert.Length == 0)
                return;

            UAExtCertInfo uaCertInfo = default(UAExtCertInfo);
            if (UniCryptWrapper.UCL_Cert_GetExtStructB(arrCert, ref uaCertInfo) != (int)UAUniCrypt.ErrorCode.OK)
                return;

            // The .NET certificate object is used only for the public key string at 425 and is
            // reset right after that.
            X509Certificate2 x509Cert = new X509Certificate2(arrCert);

            StringBuilder memoText = new StringBuilder();
            memoText.Append("Реєстраційний номер: ");
            memoText.AppendLine(uaCertInfo.serialNumber);

            // Only DSTU keys get an algorithm line. Other algorithms print no algorithm line here
            // or at 422.
            if (uaCertInfo.pkAlg == TenPublicKeyAlgorithm.Dstu)
                memoText.AppendLine("Алгоритм підпису: ДСТУ 4145-2002");
            memoText.AppendLine("Строк чинності сертифіката");
            memoText.AppendLine("Сертифікат чинний з:");
            // The backslashes make the dots and colons literal, so the output keeps these
            // separators whatever the current culture's date and time separators are.
            memoText.AppendLine(uaCertInfo.GetDateBeg.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss"));
            memoText.AppendLine("Сертифікат чинний до:");
            memoText.AppendLine(uaCertInfo.GetDateEnd.ToString("dd\\.MM\\.yyyy HH\\:mm\\:ss"));

            // Each issuer field is printed only when it is non-empty. The country line is always
            // the fixed text "UA" and is not read from the certificate.
            memoText.AppendLine("Видавець:");
            if (!string.IsNullOrEmpty(uaCertInfo.iName))
            {
                memoText.Append("Повне ім'я: ");
                memoText.AppendLine(uaCertInfo.iName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.iOrganizationName))
            {
                memoText.Append("Організація: ");
                memoText.AppendLine(uaCertInfo.iOrganizationName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.iOrganizationalUnitName))
            {
                memoText.Append("Підрозділ: ");
                memoText.AppendLine(uaCertInfo.iOrganizationalUnitName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.iRayon))
            {
                memoText.Append("Місто: ");
                memoText.AppendLine(uaCertInfo.iRayon);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.iObl))
            {
                memoText.Append("Область: ");
                memoText.AppendLine(uaCertInfo.iObl);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.iAdres))
            {
                memoText.Append("Поштова адреса: ");
                memoText.AppendLine(uaCertInfo.iAdres);
            }
            memoText.AppendLine("Країна: UA");
            if (!string.IsNullOrEmpty(uaCertInfo.issuerID))
            {
                memoText.Append("Серійний номер: ");
                memoText.AppendLine(uaCertInfo.issuerID);
            }

            // The owner block follows the same rule: only non-empty fields appear, and the country
            // is the fixed text "UA".
            memoText.AppendLine("Власник:");
            if (!string.IsNullOrEmpty(uaCertInfo.Name))
            {
                memoText.Append("Повне ім'я: ");
                memoText.AppendLine(uaCertInfo.Name);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Surname))
            {
                memoText.Append("Прізвище: ");
                memoText.AppendLine(uaCertInfo.Surname);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.GivenName))
            {
                memoText.Append("Ім'я: ");
                memoText.AppendLine(uaCertInfo.GivenName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.OrganizationName))
            {
                memoText.Append("Організація: ");
                memoText.AppendLine(uaCertInfo.OrganizationName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.OrganizationalUnitName))
            {
                memoText.Append("Підрозділ: ");
                memoText.AppendLine(uaCertInfo.OrganizationalUnitName);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Title))
            {
                memoText.Append("Посада: ");
                memoText.AppendLine(uaCertInfo.Title);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Rayon))
            {
                memoText.Append("Місто: ");
                memoText.AppendLine(uaCertInfo.Rayon);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Obl))
            {
                memoText.Append("Область: ");
                memoText.AppendLine(uaCertInfo.Obl);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.PostalCode))
            {
                memoText.Append("Поштовий індекс: ");
                memoText.AppendLine(uaCertInfo.PostalCode);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Adres))
            {
                memoText.Append("Поштова адреса: ");
                memoText.AppendLine(uaCertInfo.Adres);
            }
            if (!string.IsNullOrEmpty(uaCertInfo.Qualifier))
            {
                memoText.Append("Кваліфікатор: ");
                memoText.AppendLine(uaCertInfo.Qualifier);
            }
            memoText.AppendLine("Країна: UA");
            if (!string.IsNullOrEmpty(uaCertInfo.UserSerialNumber))
            {
                memoText.Append("Серійний номер: ");
                memoText.AppendLine(uaCertInfo.UserSerialNumber);
            }

            memoText.AppendLine("Додаткові дані власника");

            // EDRPOU is printed only when Globals.IsCurrFirmJur is true. DRFO, e-mail and phone
            // depend only on their own values.
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur && !string.IsNullOrEmpty(uaCertInfo.EDRPOU))
            {
                memoText.Append("Код ЄДРПОУ: ");
                memoText.AppendLine(uaCertInfo.EDRPOU);
            }

            if (!string.IsNullOrEmpty(uaCertInfo.DRFO))
            {
                memoText.Append("Код ДРФО: ");
                memoText.AppendLine(uaCertInfo.DRFO);
            }

            if (!string.IsNullOrEmpty(uaCertInfo.Email))
            {
                memoText.Append("Електронна пошта: ");
                memoText.AppendLine(uaCertInfo.Email);
            }

            if (!string.IsNullOrEmpty(uaCertInfo.Tel))
            {
                memoText.Append("Телефон: ");
                memoText.AppendLine(uaCertInfo.Tel);
            }

            memoText.AppendLine("Параметри відкритого ключа");
            if (uaCertInfo.pkAlg == TenPublicKeyAlgorithm.Dstu)
                memoText.AppendLine("Алгоритм відкритого ключа: ДСТУ 4145-2002");
            memoText.AppendLine("Відкритий ключ:");
            // GetPublicKeyString returns the public key as a hexadecimal string.
            memoText.AppendLine(x509Cert.GetPublicKeyString());
            x509Cert.Reset();
            memoText.AppendLine("Ідентифікатор відкритого ключа:");
            memoText.AppendLine(uaCertInfo.subjectKeyIdentifier);
            memoText.AppendLine("Призначення відкритого ключа:");
            // Each KeyUsage bit is tested on its own, so several purposes can be listed, always in
            // this fixed order. A KeyUsage of zero leaves the header with nothing under it.
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.DigitalSignature) != 0)
                memoText.AppendLine("Електронний підпис");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.NonRepudiation) != 0)
                memoText.AppendLine("Неспростовність");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.KeyAgreement) != 0)
                memoText.AppendLine("Протоколи розподілу ключів");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.KeyEncipherment) != 0)
                memoText.AppendLine("Шифрування ключів");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.DataEncipherment) != 0)
                memoText.AppendLine("Шифрування даних");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.EncipherOnly) != 0)
                memoText.AppendLine("Тільки зашифрування");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.DecipherOnly) != 0)
                memoText.AppendLine("Тільки розшифрування");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.KeyCertSign) != 0)
                memoText.AppendLine("Підпис сертифікатів");
            if (((int)uaCertInfo.KeyUsage & (int)TenKeyUsage.CrlSign) != 0)
                memoText.AppendLine("Підпис СВС");
            // A zero ExtKeyUsage prints the "absent" line. A non-zero value whose bits match none
            // of the listed flags prints only the header.
            if (uaCertInfo.ExtKeyUsage != 0)
            {
                memoText.AppendLine("Уточнене призначення відкритого ключа:");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.TimeStampingEx) != 0)
                    memoText.AppendLine("Підпис позначок часу");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.OcspSigning) != 0)
                    memoText.AppendLine("Підпис OCSP-відповідей");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.RegistrationAuthority) != 0)
                    memoText.AppendLine("Адміністратор реєстрації");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.GOST_Stamp) != 0)
                    memoText.AppendLine("Печатка");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.GOST_DIRECTOR) != 0)
                    memoText.AppendLine("Підпис директора");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.GOST_BUH) != 0)
                    memoText.AppendLine("Підпис бухгалтера");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.GOST_EMPLOYEE) != 0)
                    memoText.AppendLine("Підпис співробітника");
                if (((int)uaCertInfo.ExtKeyUsage & (int)TenExtKeyUsage.GOST_DSO) != 0)
                    memoText.AppendLine("Підпис фізичної особи");
            }
            else
                memoText.AppendLine("Уточнене призначення відкритого ключа відсутнє");

            // The policy lines and the financial limit appear only for qualified certificates.
            // hasLimitValue is checked only inside this branch.
            if (uaCertInfo.isQualified != 0)
            {
                memoText.AppendLine("Політика сертифікації:");
                memoText.AppendLine("Правила кваліфікованої сертифікації");
                memoText.AppendLine("Кваліфікований сертифікат");

                if (uaCertInfo.hasLimitValue != 0)
                {
                    memoText.Append("Максимальний дозволений розмір фінансових операцій (");
                    memoText.Append(uaCertInfo.currencyCode);
                    memoText.Append(") - ");
                    // The amount is scaled by 10 to the power of exponent and truncated to a whole
                    // number. For example, amount 5 with exponent 3 gives 5000, and amount 15 with
                    // exponent -1 gives 1.5, which prints as 1.
                    memoText.AppendLine(((long)(uaCertInfo.amount * Math.Pow(10, uaCertInfo.exponent))).ToString());
                }
            }
            // The delta CRL point is printed only when a full CRL distribution point is also
            // present.
            if (!string.IsNullOrEmpty(uaCertInfo.CRLDistributionPoints))
            {
                memoText.AppendLine("Інф. про точки доступу до СВС ЦСК");
                memoText.AppendLine("Точка доступу до повних СВС ЦСК:");
                memoText.AppendLine(uaCertInfo.CRLDistributionPoints);
                if (!string.IsNullOrEmpty(uaCertInfo.CRLDeltaDistributionPoints))
                {
                    memoText.AppendLine("Точка доступу до часткових СВС ЦСК:");
                    memoText.AppendLine(uaCertInfo.CRLDeltaDistributionPoints);
                }
            }
            memoText.AppendLine("Ідентифікатор відкритого ключа ЦСК:");
            memoText.AppendLine(uaCertInfo.authorityKeyIdentifier);

            DocCrtParam dcp = new DocCrtParam();
            dcp.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            // The form code follows CERTTYPE: 9613 for EDRPOU_Organization and 9689 for
            // DRFO_PhisPerson. Any other type returns after the memo is built, and no document is
            // created.
            if (CurRow.CERTTYPE == (int)CertType.EDRPOU_Organization)
                dcp.FormCode = 9613;
            else if (CurRow.CERTTYPE == (int)CertType.DRFO_PhisPerson)
                dcp.FormCode = 9689;
            else
                return;

            dcp.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            dcp.ModUserId = ZvitClientInterface.Client.Globals.UserID;
            dcp.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            dcp.PerType = EPeriodType.Day;
            // Sets the first day of the current month by going back Day - 1 days. For example, day
            // 17 minus 16 days gives day 1.
            dcp.PerDate = DateTime.Now.Date.AddDays(-DateTime.Now.Day + 1);

            IReps repsClient = MELVILIAEnvironment.GetObject<IReps>();
            // The document is created in the repository first and then opened for viewing. A null
            // result from OpenDocument ends the method without a message.
            long idDoc = repsClient.CreateDocument(dcp);
            ZDocumentImplData doc = repsClient.OpenDocument(idDoc, false);
            if (doc == null)
                return;

            // The document is read-only with operations turned off. The same list is used both to
            // disable and to hide the menu items, so editing, importing, exporting and saving are
            // not offered.
            doc.ReadOnly = true;
            doc.EnableOp = 0;

            List<string> list = new List<string>();
            list.AddRange(new[] { "add", "edit", "copy", "import", "export", "exportAll", "save" });
            doc.DisabledMenuItemsList = list;
            doc.InVisibleMenuItemsList = list;

            ((MELVILIA.Document.Data.AbstractDocumentRow)doc.GetDocumentInstance()).SetValue("MEMO1", memoText.ToString());

            // The memo text is written into MEMO1 on the previous line, before the document is
            // shown under the Cert subsystem.
            UCDocMain2.OpenDocView(doc, SubSystems.Cert);
        }

        #endregion //Печать сертификата
        #region Реализация ICertRefreshCtrl

        /// <summary>
        /// Rebuilds certDS.CERTIF from certReestrFrm according to _SelectMode. In ForDrfo mode with
        /// ActiveCertFilter, it filters by DRFO and reloads in that mode. In ForDrfo mode without
        /// it, it reloads everything and filters by EDRPOU only after a "LoadCert" click with a
        /// non-empty _SelectInn. ForEdrpou reloads by mode and leaves certBS.Filter as it is. Every
        /// other mode clears the filter and reloads everything.
        /// </summary>
        private void ResetFilter()
        {
            // The table is cleared first so that the merge at 566 replaces the rows instead of
            // adding to them.
            certDS.CERTIF.Clear();

            switch (_SelectMode)
            {
                case SelectMode.ForDrfo:
                    if (ActiveCertFilter)
                    {
                        certBS.Filter = "DRFO='" + _SelectInn + "'";
                        certReestrFrm.RefreshCertData(_SelectMode, _SelectInn, _SignState, null);
                    }
                    else
                    {
                        if (ultraToolbarsManagerClickedKey == "LoadCert" && !string.IsNullOrEmpty(_SelectInn))
                            certBS.Filter = "EDRPOU='" + _SelectInn + "'";
                        else
                            certBS.Filter = string.Empty;
                        certReestrFrm.RefreshCertData(SelectMode.ForAll, string.Empty, _SignState, null);
                    }
                    break;
                case SelectMode.ForEdrpou:
                    certReestrFrm.RefreshCertData(_SelectMode, _SelectInn, _SignState, null);
                    break;
                default:
                    certBS.Filter = string.Empty;
                    certReestrFrm.RefreshCertData(SelectMode.ForAll, string.Empty, _SignState, null);
                    break;
            }

            certDS.CERTIF.Merge(certReestrFrm.GetCertData);
        }

        /// <summary>
        /// Adds certificate buffers through certReestrFrm, saves them, reloads and refilters the
        /// grid, and selects the last saved serial. It returns true when SetNewCertRow set
        /// fhsChanged for any processed buffer. An empty list shows LoadCertNotFound and returns
        /// false without touching the grid.
        /// </summary>
        private bool CreateCertData(List<byte[]> bufferList, bool showFizNotSupportedMsg)
        {
            bool resFhsChanged = false;

            string lastLoadedCertSerial = null;

            if (bufferList.Count == 0)
            {
                MsgBox.Show(Resources.LoadCertNotFound, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return resFhsChanged;
            }

            try
            {
                StringBuilder EXPSERIAL = new StringBuilder();

                // Результат добавления
                int complete = 0;

                // Не показывать повторно ошибку что физ. лица не поддерживаются
                bool noShowFizLicSupported = !showFizNotSupportedMsg;

                // По всем выбранным файлам
                foreach (byte[] buff in bufferList)
                {
                    bool fhsChanged = false;
                    bool noContinue;
                    // complete, noShowFizLicSupported and EXPSERIAL are passed by reference, so
                    // their values carry over from one buffer to the next.
                    string serialNum;

                    // Добавить в таблицу запись - результат добавления
                    certReestrFrm.SetNewCertRow(buff
                        , ref complete
                        , ref fhsChanged
                        , out noContinue
                        , ref noShowFizLicSupported
                        , ref EXPSERIAL
                        , out serialNum);

                    // The serial is appended before the noContinue check, so the buffer that stops
                    // processing is still recorded in the protocol text.
                    _AddCertSkProtoText += serialNum + "\r\n";

                    // When noContinue is set, the remaining buffers are not processed.
                    if (noContinue)
                        break;

                    // Once any buffer reports a change, resFhsChanged stays true for the rest of
                    // the loop.
                    if (fhsChanged)
                        resFhsChanged = fhsChanged;
                }

                // All serials collected in EXPSERIAL are reported in one dialog instead of one
                // message per file.
                if (EXPSERIAL.ToString().Length > 0)
                {
                    FormTextPrm.CallFormTextPrm(0, "Обраний(і) сертифікат(и) не пройшли перевірку кореневими сертифікатами і не можуть бути додані в програму: \n" + EXPSERIAL.ToString(), "Виявлено помилки");
                }

                // When the counter advanced by SetNewCertRow equals the number of buffers, the
                // error is shown, the protocol text is cleared and nothing is saved. Otherwise
                // SaveCert runs, and the serial it returns is used to find the row to select
                // later.
                if (complete == bufferList.Count)
                {
                    MsgBox.Show(Resources.LoadCertError, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _AddCertSkProtoText = "";
                }
                else
                {
                    lastLoadedCertSerial = certReestrFrm.SaveCert();
                    certDS.CERTIF.Clear();
                    certDS.CERTIF.Merge(certReestrFrm.GetCertData, true, MissingSchemaAction.Ignore);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
            finally
            {
                // Accepting changes on both tables in finally leaves no rows pending, even after
                // an exception.
                certDS.CERTIF.AcceptChanges();
                certReestrFrm.GetCertData.AcceptChanges();
            }

            // The grid is rebound and ResetFilter reloads the data. The row search below therefore
            // has to run after both.
            ultraGridCert.DataBind();

            ResetFilter();

            if (!String.IsNullOrEmpty(lastLoadedCertSerial))
            {
                // Selects the first data row whose SERIAL cell text equals the saved serial. If no
                // row matches, the selection stays as it is.
                foreach (var row in ultraGridCert.Rows)
                {
                    if (row.IsDataRow)
                    {
                        var value = row.Cells["SERIAL"].Value;
                        if (value != null && value.ToString() == lastLoadedCertSerial)
                        {
                            GridController.SetSelectedRow(ultraGridCert, row);
                            break;
                        }
                    }
                }
            }

            // When a change was reported, the persons of the current firm are checked again
            // against the organisation's certificates.
            if (resFhsChanged)
                MELVILIAEnvironment.GetObject<IPersonSpr>().CheckPersonByOrgCertif(ZvitClientInterface.Client.Globals.CurrentFirm);

            // The second collection picks up objects released by the finalizers that ran in
            // between.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();

            return resFhsChanged;
        }

        /// <summary>
        /// Загрузить сертификат с диска
        /// </summary>
        private bool LoadCertFromDisc()
        {
            // Lets the user pick several files and reads each one. Files rejected by
            // InputFileChecker.CheckFile, using the three allowed extensions and the limit 51200,
            // are skipped. Cancelling the dialog returns false.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Файли сертифікатів (*.crt;*.cer;*.jks)|*.crt;*.cer;*.jks";
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.Multiselect = true;
            openFileDialog1.DereferenceLinks = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                List<byte[]> bufferList = new List<byte[]>();
                foreach (var fileName in openFileDialog1.FileNames)
                {
                    var buff = System.IO.File.ReadAllBytes(fileName);

                    if (!InputFileChecker.CheckFile(fileName, new[] { ".crt", ".cer", ".jks" }, 51200L, true))
                        continue;

                    // The extension is compared in upper case, so ".jks" and ".JKS" both count as
                    // a JKS file. A JKS file is unpacked, and each certificate inside is added as
                    // its own buffer.
                    if (Path.GetExtension(fileName).ToUpper() == ".JKS")
                    {
                        byte[][] subCerts = null;

                        int retVal = UniCryptWrapper.GetCertsFromPBContainer(buff, ref subCerts, true);

                        // A parse error shows its code and the file name and skips that file. A
                        // successful call with null subCerts adds nothing.
                        if (retVal != (int)UAUniCrypt.ErrorCode.OK)
                        {
                            MsgBox.Show("Помилка розбору файлу: " + retVal + ", " + fileName);
                        }
                        else if (subCerts != null)
                        {
                            foreach (var subCert in subCerts)
                                bufferList.Add(subCert);
                        }
                    }
                    else
                        bufferList.Add(buff);
                }

                // If every file was skipped, the list is empty and CreateCertData shows
                // LoadCertNotFound. The "physical persons not supported" message is allowed on
                // this path.
                return CreateCertData(bufferList, true);
            }

            return false;
        }

        private bool IsPartnerCertMode()
        {
            // True only when all certificates are being selected and _MainWindow is null.
            return _SelectMode == SelectMode.ForAll && _MainWindow == null;
        }

        /// <summary>
        /// Загрузить сертификат из интернета
        /// </summary>
        private bool LoadCertFromInternet()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                string edrpou = (ultraToolbarsManager.Toolbars[0].Tools["tbToolEDRPOU"].Control as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text;

                if (!string.IsNullOrEmpty(edrpou))
                {
                    object tagWait = null;
                    try
                    {
                        // The wait panel is shown only when a main window exists. Refresh paints
                        // it before the blocking network call starts.
                        if (ZvitClientInterface.Client.Globals.MainWindow != null)
                        {
                            tagWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WebLoadCertMassage);
                            (tagWait as UserControl).Refresh();
                        }

                        ICert iCert = MELVILIAEnvironment.GetObject<ICert>();
                        List<byte[]> bufferList = null;

                        LoadCertResult lcr;

                        // In partner mode, one PartnerInfo is sent and the state of the first
                        // result is mapped to a LoadCertResult. Any unlisted state returns true at
                        // once. bufferList stays null here, so HasActualCert becomes LoadOk and
                        // then returns true at 786 without merging anything locally.
                        if (IsPartnerCertMode())
                        {
                            switch (MELVILIAEnvironment.GetObject<ICert>().DownloadCertsAndUpdatePartnerStates(new List<PartnerInfo>() { new PartnerInfo(edrpou, null) }, Guid.Empty, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.UserID)[0].CertState)
                            {
                                case PartnerCertState.CertNotFound:
                                    lcr = LoadCertResult.CertNotFoundEdrpou;
                                    break;
                                case PartnerCertState.HasActualCert:
                                    lcr = LoadCertResult.LoadOk;
                                    break;
                                case PartnerCertState.ACSKAccessFailed:
                                    lcr = LoadCertResult.CertSrvError;
                                    break;
                                default:
                                    return true;
                            }
                        }
                        else
                            lcr = iCert.LoadCertFromInternet(ZvitClientInterface.Client.Globals.UserID, edrpou, out bufferList, false);

                        // Not-found and server-error results show a message and return false.
                        // CertsAllReady returns true. LoadOk and any other result continue to the
                        // buffer check.
                        switch (lcr)
                        {
                            case LoadCertResult.CertNotFoundEdrpou:
                                MsgBox.Show(String.Format(EvreTix.Properties.Resources.LoadCertErrorNotFoundInACSK), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;

                            case LoadCertResult.CertSrvError:
                                MsgBox.Show(String.Format(EvreTix.Properties.Resources.LoadCertErrorConnectACSK), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            case LoadCertResult.CertsAllReady:
                                MsgBox.Show(Resources.LoadCertAllPresent, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return true;
                        }

                        if (bufferList == null || bufferList.Count == 0)
                            return true;

                        // Downloaded certificates are added without the "physical persons not
                        // supported" message.
                        return CreateCertData(bufferList, false);
                    }
                    catch
                    {
                        // Any exception during the download or the add is reduced to
                        // LoadCertError1, and the method then falls through to return false.
                        MsgBox.Show(Resources.LoadCertError1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The panel is hidden only if it was shown, so a missing main window is
                        // never used here.
                        if (tagWait != null)
                            ZvitClientInterface.Client.Globals.MainWindow.HideWait(tagWait);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Reached when the EDRPOU field is empty or after the catch block has shown its error.
            return false;
        }

        #endregion
    }
}
