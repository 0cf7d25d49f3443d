/*
 * Supplies the certificate-request editing behaviour of the document editor. It decides which
 * fields of a visual document stay editable, copies document values into a one-row CERTREQ table
 * for the registry, and writes key bytes to disk in a folder remembered in user config. It also
 * maps request types to display names and works out the request type from the REQTYPE field and an
 * export file name. SaveCertReq and GenAndSaveNewDTFILL both start from a copy of _CertReqRow,
 * overlay values read from the document and hand the table to ObjHelper.GetCert.SaveCertReqReestr.
 * SetEditMode reads CertReqTypeEq and the document's ORG_EDRPOU value, so the request type must
 * already be set when it runs, while OnUpdateMenu and OnAccessSettingCheck act on the document's
 * form code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Properties;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report;
using MELVILIA.Report.Info;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Клас для параметрів редагування заяв на сертифікат відкритого ключа
    /// </summary>
    partial class CertReqDocEditParams : DocEditParams
    {
        #region CertReqDocEditParams

        /// <summary>
        /// Стан заявки імпортовано в реєстр ЦСК
        /// </summary>
        protected bool Imported
        {
            get
            {
                // A null ISIMP is read as not imported; otherwise any value above zero counts as
                // imported, so 0 or a negative value gives false.
                if (!_CertReqRow.IsISIMPNull())
                {
                    return (_CertReqRow.ISIMP > 0);
                }

                return false;
            }
        }

        /// <summary>
        /// Збереження файлу з ключем
        /// </summary>
        /// <param name="skBuff"></param>
        /// <param name="fileName"></param>
        protected bool SaveSKFile(byte[] skBuff, string fileName)
        {
            // A name with no directory part, such as "key.dat", makes GetDirectoryName return an
            // empty string, so the user is asked for a folder below; a name such as
            // "C:\keys\key.dat" is written directly.
            bool isFullFileName = !string.IsNullOrEmpty(Path.GetDirectoryName(fileName));
            try
            {
                if (File.Exists(fileName))
                {
                    // The existing file is overwritten only when the user answers Yes.
                    if (MsgBox.Show(String.Format(Resources.SaveSKFileWarnMsg, fileName), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        // Declining the overwrite returns false without writing anything, the same
                        // result a failed write gives.
                        return false;
                    }
                }
                if (!isFullFileName)
                {
                    // The folder dialog opens at SKDstDirectory. If the user cancels, nothing is
                    // written and the method still reaches its final return true.
                    FolderBrowserDialog dlg = new FolderBrowserDialog();
                    dlg.SelectedPath = SKDstDirectory;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(Path.Combine(dlg.SelectedPath, fileName), skBuff);
                        // The chosen folder is stored only after WriteAllBytes succeeds, because
                        // an exception skips this line and leaves the previously remembered folder
                        // in config.
                        SKDstDirectory = dlg.SelectedPath;
                        // Only the dialog branch confirms the save to the user; the full-path
                        // branch below writes without any message.
                        MsgBox.Show(String.Format(Resources.SaveSKFileMsg, Path.Combine(dlg.SelectedPath, fileName)), Client.Globals.PrgName);
                    }
                }
                else
                {
                    // When the name already holds a directory, no folder dialog is shown and
                    // SKDstDirectory is left unchanged.
                    File.WriteAllBytes(fileName, skBuff);
                }

            }
            catch (System.UnauthorizedAccessException ex)
            {
                // UnauthorizedAccessException is caught before the general handler so that it
                // shows the fixed GalsaRix.FileAccessDenied text instead of the exception message;
                // both handlers log under the same tag and return false.
                MsgBox.Show(String.Format(DocEdit.SaveFileErrorMsg, fileName, GalsaRix.FileAccessDenied), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.LogException("CertReqDocEditParams.SaveSKFile", ex);
                return false;
            }
            catch (Exception ex)
            {
                MsgBox.Show(String.Format(DocEdit.SaveFileErrorMsg, fileName, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.LogException("CertReqDocEditParams.SaveSKFile", ex);
                return false;
            }

            // True covers both a completed write and a cancelled folder dialog, so callers cannot
            // tell these two apart from the result.
            return true;
        }

        /// <summary>
        /// Директорія для збереження файлу з ключем
        /// </summary>
        public static string SKDstDirectory
        {
            get
            {
                // The setting lives in the user-config section named after DocManager under the
                // key SETK_SKDIR; when the key is absent the user's Personal (documents) folder is
                // returned, so the getter never needs a stored value.
                Dictionary<string, string> settings = UserConfig.GetConfig(typeof(DocManager).Name);
                if (settings.ContainsKey(SETK_SKDIR))
                {
                    return settings[SETK_SKDIR];
                }
                else
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            }
            set
            {
                // The setter reloads the whole section, adds or replaces only SETK_SKDIR, and
                // saves the full dictionary back, so other keys in that section are written back
                // as they were loaded.
                Dictionary<string, string> settings = UserConfig.GetConfig(typeof(DocManager).Name);
                if (!settings.ContainsKey(SETK_SKDIR))
                {
                    settings.Add(SETK_SKDIR, value);
                }
                else
                {
                    settings[SETK_SKDIR] = value;
                }
                UserConfig.SaveConfig(typeof(DocManager).Name, settings);
            }
        }

        /// <summary>
        /// Reads the instance's _CertReqType, not CertReqTypeEq, and takes every name from
        /// AdmResource.
        /// </summary>
        public override string ToString()
        {
            switch (_CertReqType)
            {
                //  Реєстраційні коди форм заяв відрізняються від типу заяви
                case CertReqTypes.Processing://Типи для бланків опрацювання
                    return AdmResource.ReqTypeProcessingName;
                case CertReqTypes.Stamp:
                    return AdmResource.ReqTypeStampName;
                case CertReqTypes.Buh:
                    return AdmResource.ReqTypeBuhName;
                case CertReqTypes.Dir:
                    return AdmResource.ReqTypeDirName;
                case CertReqTypes.Empl:
                    return AdmResource.ReqTypeEmplName;
                case CertReqTypes.Fiz:
                    return AdmResource.ReqTypeFizName;//Для типів бланків шифрування

                case CertReqTypes.EncipherBuh:
                    return AdmResource.EncipherCertReqBuh;
                case CertReqTypes.EncipherDir:
                    return AdmResource.EncipherCertReqDir;
                case CertReqTypes.EncipherStamp:
                    return AdmResource.EncipherCertReqStamp;
                case CertReqTypes.EncipherEmp:
                    return AdmResource.EncipherCertReqEmp;
                case CertReqTypes.EncipherFiz:
                    return AdmResource.EncipherCertReqFiz;

                case CertReqTypes.PairKeyBuh://Для типів бланків подання ключів
                    return AdmResource.PairKeyCertReqBuh;
                case CertReqTypes.PairKeyDir:
                    return AdmResource.PairKeyCertReqDir;
                case CertReqTypes.PairKeyStamp:
                    return AdmResource.PairKeyCertReqStamp;
                case CertReqTypes.PairKeyEmp:
                    return AdmResource.PairKeyCertReqEmp;
                case CertReqTypes.PairKeyFiz:
                    return AdmResource.PairKeyCertReqFiz;

                case CertReqTypes.PairKeyPRROStamp:
                    return AdmResource.PairKeyCertReqPRROStamp;
                case CertReqTypes.PairKeyPRROSenCashier:
                    return AdmResource.PairKeyCertReqPRROSenCashier;
                case CertReqTypes.PairKeyPRROCashier:
                    return AdmResource.PairKeyCertReqPRROCashier;

                case CertReqTypes.AdmReg: //Адміністратор реєстрації
                    return AdmResource.ReqTypeAdmRegName;
                // Any type value without a case, including one cast from a stored number that no
                // member names, yields an empty string instead of an exception.
                default:
                    return String.Empty;
            }
        }

        #region Методи

        /// <summary>
        /// Метод дозволу редагування полів документу заяви на сертифікат
        /// </summary>
        /// <param name="vDoc">Заявка на сертифікат відкритого ключа</param>

        protected virtual void SetEditMode(VisualDocument vDoc, bool isPartialMode)
        {
            // Документ задається тільки для перегляду (для редагування спеціальні реквізити не використовуються)
            foreach (PropertyInfo propInfo in vDoc.Properties)
            {
                // Full mode first opens every property (Create) and then locks particular fields
                // below; partial mode first forbids every property and later reopens a fixed list.
                // The blanket pass has to come first, or it would overwrite the per-field settings
                // that follow.
                if (!isPartialMode)
                {
                    propInfo.IsEditable = EEditableValue.Create;
                }
                else
                {
                    propInfo.IsEditable = EEditableValue.Forbidden;
                }
            }

            // Скидуємо можливість редагувати атрибутивні комірки (ореди), щоб їх можна було 
            // змінювати в таблиці значень
            foreach (ReportRow row in vDoc.Report.Rows)
            {
                foreach (ReportCell cell in row.Cells)
                {
                    // Every ReportDBCell in the report is made writable in both modes; only
                    // ReportDBCell instances are touched, other cell types keep their read-only
                    // state.
                    ReportDBCell dbCell = cell as ReportDBCell;
                    if (dbCell != null)
                    {
                        dbCell.IsReadOnly = false;
                    }
                }
            }

            // Ознака редагування заяви фізособою
            bool isFirmPnyEditing = (vDoc.GetStringValue("ORG_EDRPOU") == null) ? Client.Globals.IsCurrFirmJur : IsFirmJur(vDoc);

            // In full mode DT_FILL, N8 and N9 are locked for every request type: DT_FILL is set by
            // GenAndSaveNewDTFILL, and N8 and N9 are copied into SERIAL and SERIAL2 by
            // SaveCertReq. Every lookup below is null-checked and a missing property is skipped.
            if (!isPartialMode)
            {
                PropertyInfo pi = vDoc.GetPropertyInfoByName("DT_FILL");
                if (pi != null)
                {
                    pi.IsEditable = EEditableValue.Forbidden;
                }

                pi = vDoc.GetPropertyInfoByName("N8");
                if (pi != null)
                {
                    pi.IsEditable = EEditableValue.Forbidden;
                }

                pi = vDoc.GetPropertyInfoByName("N9");
                if (pi != null)
                {
                    pi.IsEditable = EEditableValue.Forbidden;
                }

                // isFirmPnyEditing comes from Client.Globals.IsCurrFirmJur when the document's
                // ORG_EDRPOU is null and from IsFirmJur(vDoc) otherwise; when it is false, pos,
                // org_name and org_dept are locked, and org_edrpou_vis as well for the six kinds
                // listed next.
                if (!isFirmPnyEditing)
                {
                    pi = vDoc.GetPropertyInfoByName("pos");
                    if (pi != null)
                    {
                        pi.IsEditable = EEditableValue.Forbidden;
                    }

                    pi = vDoc.GetPropertyInfoByName("org_name");
                    if (pi != null)
                    {
                        pi.IsEditable = EEditableValue.Forbidden;
                    }

                    // Only these six kinds lock the lower-case org_edrpou_vis here; the switch
                    // below separately looks up the upper-case name "ORG_EDRPOU_VIS" for
                    // Processing, the stamp kinds and form Z0200107.
                    if (CertReqTypeEq == CertReqTypes.Stamp || CertReqTypeEq == CertReqTypes.EncipherStamp ||
                        CertReqTypeEq == CertReqTypes.Dir || CertReqTypeEq == CertReqTypes.PairKeyStamp ||
                        CertReqTypeEq == CertReqTypes.EncipherDir
                        || CertReqTypeEq == CertReqTypes.PairKeyDir)
                    {
                        pi = vDoc.GetPropertyInfoByName("org_edrpou_vis");
                        if (pi != null)
                        {
                            pi.IsEditable = EEditableValue.Forbidden;
                        }
                    }

                    pi = vDoc.GetPropertyInfoByName("org_dept");
                    if (pi != null)
                    {
                        pi.IsEditable = EEditableValue.Forbidden;
                    }
                }


                // The switch adds per-type locks on top of the common ones; EncipherFiz,
                // PairKeyFiz, AdmReg and any unlisted type hit the default and keep only the locks
                // applied above.
                switch (CertReqTypeEq)
                {
                    // Processing locks P_PIB, FIO_POS, Pos, ORG_EDRPOU_VIS and A2_1, so in full
                    // mode the signer-related fields of a processing form cannot be edited.
                    case CertReqTypes.Processing:
                        {
                            pi = vDoc.GetPropertyInfoByName("P_PIB");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("FIO_POS");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("Pos");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("A2_1");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            break;
                        }
                    // The four stamp kinds lock FIO_POS, FIO_POS_SN, FIO_POS_GN, Pos,
                    // ORG_EDRPOU_VIS, A2_1 and EDDRU, but unlike Processing they leave P_PIB at
                    // the Create value set by the first loop.
                    case CertReqTypes.Stamp:
                    case CertReqTypes.EncipherStamp:
                    case CertReqTypes.PairKeyStamp:
                    case CertReqTypes.PairKeyPRROStamp:
                        {
                            pi = vDoc.GetPropertyInfoByName("FIO_POS");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("FIO_POS_SN");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("FIO_POS_GN");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("Pos");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("A2_1");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            pi = vDoc.GetPropertyInfoByName("EDDRU");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            break;
                        }
                    case CertReqTypes.Dir:
                    case CertReqTypes.Buh:
                    case CertReqTypes.Empl:
                    case CertReqTypes.Fiz:
                    case CertReqTypes.EncipherDir:
                    case CertReqTypes.EncipherBuh:
                    case CertReqTypes.EncipherEmp:
                    case CertReqTypes.PairKeyDir:
                    case CertReqTypes.PairKeyBuh:
                    case CertReqTypes.PairKeyEmp:
                    case CertReqTypes.PairKeyPRROSenCashier:
                    case CertReqTypes.PairKeyPRROCashier:
                        {
                            // Setting P_PIB to Create repeats what the first loop already did in
                            // full mode and keeps the field open for these twelve kinds; A2_1 is
                            // the only field these kinds always lock here.
                            pi = vDoc.GetPropertyInfoByName("P_PIB");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Create;
                            }
                            pi = vDoc.GetPropertyInfoByName("A2_1");
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Forbidden;
                            }
                            // The char-code comparison is exact and case-sensitive; for any other
                            // form of these kinds ORG_EDRPOU_VIS keeps whatever state the steps
                            // above gave it.
                            if (vDoc.Report.CharCode == "Z0200107")//Заявка на сертифікат для Платника єдиного внеску
                            {
                                pi = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                                if (pi != null)
                                {
                                    pi.IsEditable = EEditableValue.Forbidden;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                // In partial mode only these fourteen fields are reopened; the request type and
                // the firm flag computed above have no effect in this branch, and a field missing
                // from the form is skipped.
                foreach (string fldName in new string[] { "DOG1", "N4", "N5", "N6", "A3_11", "A3_12", "DT_START", "DT_END", "Z_PIB", "REP_DATE", "N10", "CONTR_ADR", "CONTR_IPN", "CONTR_TEL" })
                {
                    PropertyInfo pi = vDoc.GetPropertyInfoByName(fldName);
                    if (pi != null)
                    {
                        pi.IsEditable = EEditableValue.Create;
                    }
                }
            }
        }


        /// <summary>
        /// Метод збереження заявки на сертифікат
        /// </summary>
        public virtual void SaveCertReq(ZDocumentImplData doc)
        {
            // The overload passes a null apiId, so the saved row's APIID becomes null.
            SaveCertReq(doc, null);
        }

        /// <summary>
        /// Метод збереження заявки на сертифікат
        /// </summary>
        public virtual void SaveCertReq(ZDocumentImplData doc, string apiId)
        {
            // ImportRow copies _CertReqRow into a fresh table, so certDT[0] is that copy and the
            // assignments below change only the row that gets saved, not _CertReqRow itself.
            VisualDocument visualdoc = doc.GetDocumentInstance();
            CertDS.CERTREQDataTable certDT = new CertDS.CERTREQDataTable();
            certDT.ImportRow(_CertReqRow);
            certDT[0].APIID = apiId;
            certDT[0].NUM = visualdoc.GetStringValue("NUM");
            certDT[0].NAME = visualdoc.GetStringValue("P_PIB");
            certDT[0].EMAIL = visualdoc.GetStringValue("ORG_EMAIL");
            certDT[0].ORGEDRPOU = visualdoc.GetStringValue("ORG_EDRPOU");
            // DOCNUM is filled from DT_FILL, the value that GenAndSaveNewDTFILL generates, while
            // NUM comes from the document's NUM field.
            certDT[0].DOCNUM = visualdoc.GetStringValue("DT_FILL");

            DateTime? DT_STARTVal = visualdoc.GetDateValue("DT_START");
            DateTime? DT_ENDVal = visualdoc.GetDateValue("DT_END");
            // A missing start or end date is stored as DateTime.MinValue rather than left null, so
            // the saved row always carries both dates.
            if (DT_STARTVal.HasValue)
            {
                certDT[0].DT_START = DT_STARTVal.Value;
            }
            else
            {
                certDT[0].DT_START = DateTime.MinValue;
            }
            if (DT_ENDVal.HasValue)
            {
                certDT[0].DT_END = DT_ENDVal.Value;
            }
            else
            {
                certDT[0].DT_END = DateTime.MinValue;
            }
            certDT[0].CONTR_ADR = visualdoc.GetStringValue("CONTR_ADR");
            certDT[0].CONTR_IPN = visualdoc.GetStringValue("CONTR_IPN");
            certDT[0].CONTR_TEL = visualdoc.GetStringValue("CONTR_TEL");
            certDT[0].TELORG = visualdoc.GetStringValue("TELORG");
            // FROM_DOC is set to 1 here and in GenAndSaveNewDTFILL, the two paths in this class
            // that save a registry row.
            certDT[0].FROM_DOC = 1;

            certDT[0].SERIAL = visualdoc.GetStringValue("N8");
            // N8 is read unconditionally, while N9 is read only when the form has that property;
            // otherwise SERIAL2 keeps the value copied from _CertReqRow.
            PropertyInfo propInfo = visualdoc.GetPropertyInfoByName("N9");
            if (propInfo != null)
            {
                certDT[0].SERIAL2 = visualdoc.GetStringValue(propInfo);
            }
            // A null or DBNull value gives 0; anything else goes through Convert.ToInt16, which
            // throws for a non-numeric string or a number outside the Int16 range.
            object val = visualdoc.GetValue("ISKEYINDEVICE");
            if (val != null && val != DBNull.Value)
            {
                certDT[0].ISKEYINDEVICE = Convert.ToInt16(val);
            }
            else
            {
                certDT[0].ISKEYINDEVICE = 0;
            }
            // SMARTID is overwritten only when the form defines it, so on other forms the value
            // copied from _CertReqRow is saved unchanged.
            if (visualdoc.GetPropertyInfoByName("SMARTID") != null)
            {
                val = visualdoc.GetValue("SMARTID");
                if (val != null && val != DBNull.Value)
                {
                    certDT[0].SMARTID = Convert.ToInt16(val);
                }
                else
                {
                    certDT[0].SMARTID = 0;
                }
            }

            // The whole one-row table is passed to the registry save, so every column of the
            // copied row is sent, including those not set above.
            ObjHelper.GetCert.SaveCertReqReestr(certDT);
        }


        /// <summary>
        /// Метод перевірки вмісту реквізиту "Службова інформація"
        /// </summary>
        /// <param name="vDoc">Заявка на сертифікат відкритого ключа</param>
        public static bool IsMemoValNull(VisualDocument vDoc)
        {
            // Null and any value whose ToString is empty both count as empty;
            // DBNull.Value.ToString() returns an empty string, so DBNull is treated as empty too,
            // while whitespace-only text is not.
            object val = vDoc.GetValue("Mem");
            return (val == null || val.ToString() == string.Empty);
        }

        /// <summary>
        /// Метод генерування нового DT_FILL та збереження заявки
        /// пзломає імпортування, та зв"язок між зaявкою на сертифікат та довіреністю,якщо в не заявці буде змінений DT_FILL
        /// 
        /// </summary>
        /// <param name="docData">Документ</param>
        public void GenAndSaveNewDTFILL(ZDocumentImplData docData)
        {
            // The new DT_FILL is the Num value, then the request-type symbol, a dash and a
            // twelve-digit yyMMddHHmmss timestamp; a null Num adds nothing to the concatenation,
            // and two calls within the same second produce the same value.
            PropertyInfo pi = docData.GetDocumentInstance().GetPropertyInfoByName("Num");
            if (pi != null)
            {
                string newNum = docData.GetDocumentInstance().GetValue(pi) + CertUtils.GetReqTypeSymbol(_CertReqType) + "-" +
                                DateTime.Now.ToString("yyMMddHHmmss");

                docData.GetDocumentInstance().SetValue("DT_FILL", newNum);
                // The document is saved before the registry row is built, so DOCNUM below reads
                // the regenerated DT_FILL. When the form has no Num property, DT_FILL is not
                // regenerated, but the registry row is still written with the existing value.
                docData.SaveDocument(ObjHelper.GetReps);
            }

            // Unlike SaveCertReq, this path does not set APIID, TELORG, the CONTR_ fields, SERIAL,
            // SERIAL2, ISKEYINDEVICE or SMARTID, so those keep the values copied from _CertReqRow.
            VisualDocument visualdoc = docData.GetDocumentInstance();
            CertDS.CERTREQDataTable certDT = new CertDS.CERTREQDataTable();
            certDT.ImportRow(_CertReqRow);
            certDT[0].NUM = visualdoc.GetStringValue("NUM");
            certDT[0].NAME = visualdoc.GetStringValue("P_PIB");
            certDT[0].EMAIL = visualdoc.GetStringValue("ORG_EMAIL");
            certDT[0].ORGEDRPOU = visualdoc.GetStringValue("ORG_EDRPOU");
            certDT[0].DOCNUM = visualdoc.GetStringValue("DT_FILL");
            // Dates are written only when the property exists; otherwise the dates copied from
            // _CertReqRow are saved as they are.
            PropertyInfo DtStartPi = visualdoc.GetPropertyInfo("DT_START");
            if (DtStartPi != null)
            {
                // An empty date value falls back to DateTime.MinValue, as in SaveCertReq.
                object dtStartVal = visualdoc.GetValue(DtStartPi);
                certDT[0].DT_START = (dtStartVal == null || dtStartVal == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dtStartVal);
            }
            PropertyInfo DtEndPi = visualdoc.GetPropertyInfo("DT_END");
            if (DtEndPi != null)
            {
                object dtEndVal = visualdoc.GetValue(DtEndPi);
                certDT[0].DT_END = (dtEndVal == null || dtEndVal == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(dtEndVal);
            }
            certDT[0].FROM_DOC = 1;
            // The registry row is saved after the document, so an exception here leaves the
            // document already stored with its new DT_FILL.
            ObjHelper.GetCert.SaveCertReqReestr(certDT);
        }

        #endregion
        /// <summary>
        /// Повідомляти про результат
        /// </summary>
        public override bool ShowCheckResMsg
        {
            // The flag is read on every get, so the result follows
            // Client.Globals.IsVALRERELCertReqOffice at the moment of the call.
            get
            {
                //Від бюро, не показувати реєстрацію заяви)
                if (Client.Globals.IsVALRERELCertReqOffice)
                    return false;
                else
                    return true;
            }
        }


        /// <summary>
        /// Метод визначення типу заявки
        /// з 01.01.2015 Вид заяви може змінюватись після відвідування лікаря
        /// </summary>
        /// <param name="vDoc"> заявка</param>
        public static ZvitInterface.CertReqTypes GetCertReqType(VisualDocument vDoc, string exportFileName)
        {
            // The stored REQTYPE gives the starting type, and the export file name may replace it
            // below; without a REQTYPE property the result is always Stamp, because the
            // replacement at the end requires that property.
            CertReqTypes CertReqTypeEq;
            PropertyInfo pi = vDoc.GetPropertyInfoByName("REQTYPE");
            if (pi != null)
            {
                long? tmpLongVal = vDoc.GetLongValue(pi);
                CertReqTypeEq = (CertReqTypes)(int)(tmpLongVal == null ? 0 : tmpLongVal.Value);
                // A stored value above 5 is trusted and returned at once; 0 to 5, a null value
                // read as 0, or a negative number fall through to the file-name check.
                if ((int)CertReqTypeEq > 5)
                    return CertReqTypeEq; // Знайшли тип заявки рахуємо що він визначений правильно
            }
            else
            {
                CertReqTypeEq = CertReqTypes.Stamp;
            }

            // зміна типу заявки після проходження лікаря
            if (!string.IsNullOrEmpty(exportFileName))
            {
                // This filter is case-sensitive and runs on the full string, directory included,
                // before the extension and folder are stripped, so letters in the folder path can
                // let a name through.
                if (exportFileName.Contains("TS") || exportFileName.Contains("D") || exportFileName.Contains("B") || exportFileName.Contains("S") || exportFileName.Contains("C"))
                {
                    try
                    {
                        // If GetFileNameWithoutExtension throws, the empty catch keeps the
                        // original string and the checks below run on it.
                        exportFileName = Path.GetFileNameWithoutExtension(exportFileName);
                    }
                    catch { }
                    // The candidate starts as Stamp, and the first matching test wins. For
                    // example, a stem "REQ_FC1" matches "FC" and gives EncipherFiz, while a stem
                    // containing both "D" and "BC" gives Dir, because the "D" test comes before
                    // "BC".
                    CertReqTypes checkReqTypeEq = CertReqTypes.Stamp;
                    if (exportFileName.Contains("TSS") || exportFileName.Contains("TSC"))
                    {
                        checkReqTypeEq = CertReqTypes.Processing;
                    }
                    else if (exportFileName.Contains("FC"))
                    {
                        checkReqTypeEq = CertReqTypes.EncipherFiz;
                    }
                    else if (exportFileName.Contains("DC"))
                    {
                        checkReqTypeEq = CertReqTypes.EncipherDir;
                    }
                    else if (exportFileName.Contains("DS") || exportFileName.Contains("D"))
                    {
                        checkReqTypeEq = CertReqTypes.Dir;
                    }
                    else if (exportFileName.Contains("BC"))
                    {
                        checkReqTypeEq = CertReqTypes.EncipherBuh;
                    }
                    else if (exportFileName.Contains("BS") || exportFileName.Contains("B"))
                    {
                        checkReqTypeEq = CertReqTypes.Buh;
                    }
                    else if (exportFileName.Contains("SC"))
                    {
                        checkReqTypeEq = CertReqTypes.EncipherEmp;
                    }
                    else if (exportFileName.Contains("FS"))
                    {
                        checkReqTypeEq = CertReqTypes.Fiz;
                    }
                    else if (exportFileName.Contains("SS"))
                    {
                        checkReqTypeEq = CertReqTypes.Empl;
                    }
                    else if ( exportFileName.Split(new char[] { '_' }).Length == 2)
                    {   // свого часу помилково побудували назву файлу для виробників, роблю коректне визначення
                        //     TOVARIDSTAMPC_Z00813020250512101302UNBvT0Us.zip
                        if (exportFileName.Contains("C"))
                        {
                            checkReqTypeEq = CertReqTypes.EncipherStamp;
                        }
                        else
                        {
                            checkReqTypeEq = CertReqTypes.Stamp;
                        }
                    }
                    else if (exportFileName.Contains("F"))
                    {
                        checkReqTypeEq = CertReqTypes.Fiz;
                    }
                    else if (exportFileName.Contains("S"))
                    {
                        checkReqTypeEq = CertReqTypes.Empl;
                    }

                    // When no test matched, the candidate is still Stamp, so a name that passed
                    // the filter but matched nothing replaces a different stored type from 0 to 5
                    // with Stamp.
                    if (checkReqTypeEq != CertReqTypeEq)
                    {   // зафіксована зміна типу заявки 
                        if(vDoc.GetPropertyInfoByName("REQTYPE") != null)
                        { 
                            CertReqTypeEq = checkReqTypeEq;
                        }
                    }
                }
            }
            return CertReqTypeEq;
        }

        #endregion

        #region Функції, які може використовувати тільки браузер заяв на сертифікат

        /// <summary>
        /// Конвертування типу заявки в рядок
        /// </summary>
        /// <param name="CertReqTypeEq"></param>
        /// <returns></returns>
        public static string ReqTypeToStr(CertReqTypes CertReqTypeEq)
        {
            // The signature types use GalsaRix names here, unlike ToString, and AdmReg is not
            // mapped.
            switch (CertReqTypeEq)
            {
                // Being static, it maps the type passed in rather than the instance's _CertReqType
                // that ToString reads.
                case CertReqTypes.Processing:
                    return AdmResource.ReqTypeProcessingName;
                case CertReqTypes.Stamp:
                    return AdmResource.ReqTypeStampName;
                case CertReqTypes.Buh:
                    return GalsaRix.SignBuh;
                case CertReqTypes.Dir:
                    return GalsaRix.SignDir;
                case CertReqTypes.Empl:
                    return GalsaRix.SignEmp;
                case CertReqTypes.Fiz:
                    return GalsaRix.FizName;

                case CertReqTypes.EncipherBuh:
                    return AdmResource.EncipherCertReqBuh;
                case CertReqTypes.EncipherDir:
                    return AdmResource.EncipherCertReqDir;
                case CertReqTypes.EncipherStamp:
                    return AdmResource.EncipherCertReqStamp;
                case CertReqTypes.EncipherEmp:
                    return AdmResource.EncipherCertReqEmp;
                case CertReqTypes.EncipherFiz:
                    return AdmResource.EncipherCertReqFiz;

                case CertReqTypes.PairKeyBuh:
                    return AdmResource.PairKeyCertReqBuh;
                case CertReqTypes.PairKeyDir:
                    return AdmResource.PairKeyCertReqDir;
                case CertReqTypes.PairKeyStamp:
                    return AdmResource.PairKeyCertReqStamp;
                case CertReqTypes.PairKeyEmp:
                    return AdmResource.PairKeyCertReqEmp;
                case CertReqTypes.PairKeyFiz:
                    return AdmResource.PairKeyCertReqFiz;
                case CertReqTypes.PairKeyPRROStamp:
                    return AdmResource.PairKeyCertReqPRROStamp;
                case CertReqTypes.PairKeyPRROSenCashier:
                    return AdmResource.PairKeyCertReqPRROSenCashier;
                case CertReqTypes.PairKeyPRROCashier:
                    return AdmResource.PairKeyCertReqPRROCashier;
                default:
                    return string.Empty;
            }
        }



        #endregion

        /// <summary>
        /// Метод контролю даних в документі
        /// </summary>
        /// <param name="ucDocEdit">UC редагування документу</param>
        /// <param name="e">Параметри події оновлення меню</param>

        public override void OnUpdateMenu(IUCDocEdit ucDocEdit, EventArgs e)
        {
            ButtonTool btn;
            IMainWindow mainForm = Client.Globals.MainWindow;
            // These fifteen tools are hidden on every menu update for documents edited with these
            // parameters; a tool that the main window does not return is skipped.
            foreach (string menunTools in new string[] { "add", "refresh_sysfld", "recalc_doc", "sign_reestr", "sign_reestr2",
            "autocalc_doc", "save_crypt_doc", "saveall", 
            "filter_on", "add_rec", "edit_rec", "del_rec", "copy_rec", "sort_rec", "import" })
            {
                btn = mainForm.GetButtonToolByName(menunTools);
                if (btn != null)
                    btn.SharedProps.Visible = false;
            }
            // Extension-request forms also hide del, copy, edit and move, and keep export visible
            // but disabled.
            if (CertReqFunction.IsCertExtensionReqForm(ucDocEdit.Doc.FormCode))
            {
                foreach (string menunTools in new string[] { "del", "copy", "edit", "move" })
                {
                    btn = mainForm.GetButtonToolByName(menunTools);
                    if (btn != null)
                        btn.SharedProps.Visible = false;
                }

                btn = mainForm.GetButtonToolByName("export");
                btn.SharedProps.Enabled = false;
            }
            // The extension check is negated here, so at most one of the two blocks runs; plain
            // certificate-request forms hide edit and get the captions "Створити" and "Видалити"
            // on add and del.
            if (!CertReqFunction.IsCertExtensionReqForm(ucDocEdit.Doc.FormCode) && 
                CertReqFunction.IsCertReqForm(ucDocEdit.Doc.FormCode))
            {
                btn = mainForm.GetButtonToolByName("edit");
                btn.SharedProps.Visible = false;
                mainForm.SetMenuItemCaption("add", "Створити");
                mainForm.SetMenuItemCaption("del", "Видалити");
            }
        }

        /// <summary>
        /// Метод розширення контролю прав доступу для користувача
        /// </summary>
        /// <param name="ucDocEdit">UC редагування документу</param>
        /// <param name="e">Параметри події перевірки права доступу</param>
        public override void OnAccessSettingCheck(IUCDocEdit ucDocEdit, AccessSettingsEventArgs e)
        {
            // Only extension-request forms are restricted: a request to edit document values or
            // report values is denied, while other settings types, or a null SettingsType, leave
            // e.CanAccess as it was.
            if (CertReqFunction.IsCertExtensionReqForm(ucDocEdit.Doc.FormCode))
            {
                if (e.SettingsType != null && ((e.SettingsType.Value == SettingsType.EditDocValues) ||
                    e.SettingsType.Value == SettingsType.EditReportValues)) e.CanAccess = false;
            }
        }
    }
}
