/*
 * Fills a certificate request form without user input and then saves it. The method gets the
 * document's visual instance, writes A2_1, and for some request types switches selected fields to
 * formula-driven editing. When the document status is defined, it loads the organisation from the
 * card's org code and fills organisation, address, signer and number fields according to the
 * request type, form code and the card's character code. It then applies the _FillFieldDict
 * overrides, builds the DT_FILL identifier and blanks fields that do not apply when IsFirmJur is
 * false. The document is saved first and the request record after it.
 */
namespace EvreTix.Adm.Cert
{
    using MELVILIA.Document;
    using MELVILIA.Document.MetaInfo;
    using MELVILIA.Report.Info;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitData;
    using EvreTix.Doc;
    using ZvitInterface;

    internal partial class CertReqDocEditParams : DocEditParams
    {
        /// <summary>
        /// Expects _CertReqRow to be set and Doc to yield a document instance. While Doc.FStatus is
        /// Undefine, only A2_1 and the editability flags change and nothing is saved. Every field
        /// write checks for a null PropertyInfo, because a field missing from the form is skipped
        /// rather than treated as an error.
        /// </summary>
        public void SilentReqExtInit(ZDocumentImplData Doc)
        {
            MELVILIA.Document.VisualDocument visualDocument = Doc.GetDocumentInstance();
            IsMemoValNull(visualDocument);
            // A2_1 gets this object's own ToString result. The write is skipped when the form has
            // no such field.
            PropertyInfo p = visualDocument.GetPropertyInfoByName("A2_1");
            if (p != null)
            {
                visualDocument.SetValue(p, (object)ToString());
            }

            // isFiz becomes true only inside the three request types tested below. For any other
            // type it stays false even for a Fiz row, so the later Fiz-specific clearing and
            // skipping depend on both the row type and the request type.
            CertReqACSKType certReqAcskType = (CertReqACSKType)_CertReqRow.ACSKTYPE;
            bool isFiz = false;
            if (CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg || CertReqTypeEq == CertReqTypes.SertAlgorithmChange || CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlgPos)
            {
                // Collects the fields to switch to EEditableValue.Formula. Lookups may return null
                // for fields absent on this form, which is why the loop below checks each entry.
                // Example: a Fiz row on form 12537 gives seven entries, four Fiz fields plus three
                // CONTR_* fields.
                List<PropertyInfo> _p = new List<PropertyInfo>();
                if (certReqAcskType == CertReqACSKType.Fiz)
                {
                    isFiz = true;
                    _p.AddRange(new[]
                    {
                visualDocument.GetPropertyInfoByName("Pos"),
                visualDocument.GetPropertyInfoByName("ORG_NAME"),
                visualDocument.GetPropertyInfoByName("ORG_EDRPOU_VIS"),
                visualDocument.GetPropertyInfoByName("ORG_DEPT"),
                    });
                }
                // Form code 12537 adds the three CONTR_* fields regardless of isFiz.
                if (Doc.FormCode == 12537)
                {
                    _p.AddRange(new[]
                    {
                visualDocument.GetPropertyInfoByName("CONTR_ADR"),
                visualDocument.GetPropertyInfoByName("CONTR_IPN"),
                visualDocument.GetPropertyInfoByName("CONTR_TEL")
                    });
                }
                for (int index = 0; index < _p.Count; ++index)
                {
                    if (_p[index] != null)
                        _p[index].IsEditable = EEditableValue.Formula;
                }
            }
            // Everything from here down, including both saves, runs only for a document whose
            // status is not Undefine.
            if (Doc.FStatus != DocStatus.Undefine)
            {
                p = visualDocument.GetPropertyInfoByName("ORG_NAME");
                // The organisation comes from the card's IDORG. The code below reads firm.ORG[0],
                // so it relies on at least one ORG row.
                OrgDS firm = ObjHelper.GetOrg.GetOrgByCode(Doc.FCardData.IDORG);
                // strVal stays empty when the form has no ORG_NAME or when _FillFieldDict already
                // supplies ORG_NAME. The override loop at the end writes the dictionary value
                // anyway, and the empty check before the ORG_NAME write skips the computed name.
                string strVal = string.Empty;
                if ((p != null) && (!_FillFieldDict.ContainsKey("ORG_NAME")))
                {
                    // Prefers NAME, then SHORTNAME, then an empty string.
                    strVal = firm.ORG[0].IsNAMENull() ? (firm.ORG[0].IsSHORTNAMENull() ? string.Empty : firm.ORG[0].SHORTNAME) : firm.ORG[0].NAME;
                    // If the full name exceeds the field's MaxLength and a short name exists, the
                    // short name replaces it. Example: MaxLength 50, NAME of 70 characters,
                    // SHORTNAME of 30 gives SHORTNAME with no message.
                    if ((strVal.ToString().Length > p.MaxLength) && (!firm.ORG[0].IsSHORTNAMENull()))
                        strVal = firm.ORG[0].SHORTNAME;
                    // A name that is still too long, such as a 70-character NAME with no
                    // SHORTNAME, triggers the warning and is cut to MaxLength characters (50 in
                    // that example).
                    if (strVal.ToString().Length > p.MaxLength)
                    {
                        MsgBox.Show(CertReqRes.FirmNameLong, MessageBoxIcon.Exclamation);
                        strVal = strVal.ToString().Substring(0, (int)p.MaxLength);
                    }
                }

                // Any other character code takes this main branch. Cards with this exact code go
                // to the else branch, which fills DOG1 and Num from the director INN and blanks
                // most FIRM_* fields.
                if (Doc.FCardData.CHARCODE != "Z0100102")
                {
                    // For Fiz requests the organisation department and name are blanked. Otherwise
                    // ORG_EDRPOU is copied from the document's current FIRM_EDRPOU value.
                    if (isFiz)
                    {
                        p = visualDocument.GetPropertyInfoByName("ORG_DEPT");
                        if (p != null)
                            visualDocument.SetValue(p, (object)null);
                        p = visualDocument.GetPropertyInfoByName("ORG_NAME");
                        if (p != null)
                            visualDocument.SetValue(p, (object)null);
                    }
                    else
                    {
                        p = visualDocument.GetPropertyInfoByName("ORG_EDRPOU");
                        if (p != null)
                            visualDocument.SetValue(p, visualDocument.GetValue("FIRM_EDRPOU"));
                    }

                    // Assigning null for Fiz keeps the ORG_NAME blanked just above. The computed
                    // name is written only when IsFirmJur holds and the name is not empty.
                    p = isFiz ? null : visualDocument.GetPropertyInfoByName("ORG_NAME");
                    if (p != null && IsFirmJur(visualDocument) && !string.IsNullOrEmpty(strVal))
                        visualDocument.SetValue(p, (object)strVal);

                    // Each FIRM_* value is read before the matching ORG_* field is written, so
                    // ORG_OBL, ORG_CITY and ORG_ZIP take the document's current values, null
                    // included.
                    object firmObl = visualDocument.GetValue("FIRM_OBL");
                    p = visualDocument.GetPropertyInfoByName("ORG_OBL");
                    if (p != null)
                        visualDocument.SetValue(p, firmObl);

                    object firmCity = visualDocument.GetValue("FIRM_CITY");
                    p = visualDocument.GetPropertyInfoByName("ORG_CITY");
                    if (p != null)
                        visualDocument.SetValue(p, firmCity);

                    object firmZip = visualDocument.GetValue("FIRM_ZIP");
                    p = visualDocument.GetPropertyInfoByName("ORG_ZIP");
                    if (p != null)
                        visualDocument.SetValue(p, firmZip);

                    p = visualDocument.GetPropertyInfoByName("ORG_ADR");
                    if (p != null)
                    {
                        // Picks the first address row with JUR=1, otherwise the first with JUR=0.
                        // When neither exists, ORG_ADR and the city prefixing below are left
                        // untouched.
                        OrgDS.ORGADRRow[] orgadrRowArray1 = ((DataTable)firm.ORGADR).Select("JUR=1") as OrgDS.ORGADRRow[];
                        OrgDS.ORGADRRow[] orgadrRowArray2 = ((DataTable)firm.ORGADR).Select("JUR=0") as OrgDS.ORGADRRow[];
                        OrgDS.ORGADRRow orgadrRow = orgadrRowArray1.Length == 0 ? (OrgDS.ORGADRRow)null : orgadrRowArray1[0];
                        if (orgadrRow == null && orgadrRowArray2.Length != 0)
                            orgadrRow = orgadrRowArray2[0];
                        if (orgadrRow != null)
                        {
                            // Builds the address from the non-empty parts. Example: STREETCATNAME
                            // "вул.", STREETNAME "Lisova", BUILDNUM "5", BUILDLETTER "А", APARTNUM
                            // "12" with no APARTTYPE gives "вул. Lisova, буд. 5/А, офіс 12".
                            string str = string.Empty;
                            // Each part is tested through the untyped indexer with ToString, so
                            // DBNull reads as empty. The typed accessor, which throws on DBNull in
                            // a typed DataSet, is only reached after that test.
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["STREETCATNAME"].ToString()))
                                str += orgadrRow.STREETCATNAME;
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["STREETNAME"].ToString()))
                                str = str + " " + orgadrRow.STREETNAME;
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["BUILDNUM"].ToString()))
                                str = str + ", буд. " + orgadrRow.BUILDNUM;
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["BUILDLETTER"].ToString()))
                                str = str + "/" + orgadrRow.BUILDLETTER;
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["CORPSNUM"].ToString()))
                                str = str + ", корпус " + orgadrRow.CORPSNUM;
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["APARTNUM"].ToString()))
                            {
                                // The unit label defaults to "офіс". It is replaced by the
                                // non-empty SHORTNAME that the HBDMAINO_KVTYPE reference book
                                // returns for NUM equal to APARTTYPE.
                                string surface = "офіс";
                                if (!orgadrRow.IsAPARTTYPENull())
                                {
                                    Dictionary<string, object> recordDirect = ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NUM", ((DataRow)orgadrRow)["APARTTYPE"].ToString());
                                    if (recordDirect.ContainsKey("SHORTNAME"))
                                    {
                                        string shortName = recordDirect["SHORTNAME"].ToString();
                                        if (!string.IsNullOrEmpty(shortName))
                                            surface = shortName;
                                    }
                                }
                                str = str + ", " + surface + " " + orgadrRow.APARTNUM;
                            }
                            // ORG_ADR is written before the city prefixing, so the address string
                            // never contains the city type.
                            visualDocument.SetValue(p, str);
                            // Prefixes the city type to FIRM_CITY and ORG_CITY. ORG_CITY was
                            // already copied from the unprefixed FIRM_CITY above, so each gets the
                            // prefix once. Example: "Київ" with type "м." becomes "м. Київ" in
                            // both; copying after this step would give "м. м. Київ".
                            if (!string.IsNullOrEmpty(((DataRow)orgadrRow)["CITYTYPENAME"].ToString()))
                            {
                                string cityType = ((DataRow)orgadrRow)["CITYTYPENAME"].ToString();
                                if (!string.IsNullOrEmpty(visualDocument.GetStringValue("FIRM_CITY") ?? string.Empty))
                                {
                                    visualDocument.SetValue("FIRM_CITY", (object)(cityType + " " + visualDocument.GetStringValue("FIRM_CITY")));
                                }
                                else
                                {
                                    // The fallback uses LOCALITYNAME of the first ORGADR row,
                                    // which need not be the row chosen for the address. Any
                                    // exception is swallowed and FIRM_CITY is left as it was.
                                    try
                                    {
                                        if (visualDocument.GetPropertyInfoByName("FIRM_CITY") != null)
                                            visualDocument.SetValue("FIRM_CITY", (object)(cityType + " " + ((DataTable)firm.ORGADR).Rows[0]["LOCALITYNAME"].ToString()));
                                    }
                                    catch { }
                                }
                                if (!string.IsNullOrEmpty(visualDocument.GetStringValue("ORG_CITY") ?? string.Empty))
                                {
                                    visualDocument.SetValue("ORG_CITY", (object)(cityType + " " + visualDocument.GetStringValue("ORG_CITY")));
                                }
                                else
                                {
                                    // Same fallback for ORG_CITY, written by name. A failure, for
                                    // example an empty address table, leaves the field unchanged.
                                    try
                                    {
                                        visualDocument.SetValue("ORG_CITY", (object)(cityType + " " + ((DataTable)firm.ORGADR).Rows[0]["LOCALITYNAME"].ToString()));
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    // The email comes from the first address row, or null when the firm has no
                    // address rows.
                    p = visualDocument.GetPropertyInfoByName("ORG_EMAIL");
                    if (p != null)
                        visualDocument.SetValue(p, (object)(firm.ORGADR.Count > 0 ? ((DataTable)firm.ORGADR).Rows[0]["EMAIL"].ToString() : (string)null));
                    // Fixed literals written whenever the field exists on the form.
                    p = visualDocument.GetPropertyInfoByName("A3_1");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"Так");
                    p = visualDocument.GetPropertyInfoByName("A3_2");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"1 рік");
                    p = visualDocument.GetPropertyInfoByName("A3_11");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"X");

                    // In this condition && binds tighter than ||, so the last clause admits
                    // SertCertificateByUserAndAlg only for non-Fiz rows. Any other request type
                    // leaves FIO_POS and Pos untouched.
                    p = visualDocument.GetPropertyInfoByName("FIO_POS");
                    if (CertReqTypeEq == CertReqTypes.SertACSKCertificate || CertReqTypeEq == CertReqTypes.SertKEPCertificate ||
                        CertReqTypeEq == CertReqTypes.AddContCSP || CertReqTypeEq == CertReqTypes.SertACSKCertificatePos ||
                        CertReqTypeEq == CertReqTypes.SertKEPCertificatePos || CertReqTypeEq == CertReqTypes.AddContCSPPos ||
                        CertReqTypeEq == CertReqTypes.RevokedACSKCertificate || CertReqTypeEq == CertReqTypes.RevokedKEPCertificate ||
                        CertReqTypeEq == CertReqTypes.RenewalKEPCertificate ||
                        CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg && certReqAcskType != CertReqACSKType.Fiz)
                    {
                        if (p != null)
                        {
                            // The names are read for Client.Globals.CurrentFirm, not for the
                            // card's IDORG. Index 0 holds LEADFIO and index 1 holds CHIEFACCFIO.
                            object[] orgFields = ObjHelper.GetOrg.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new string[] { "o.LEADFIO", "o.CHIEFACCFIO" });
                            // KEP requests take the leader's name, and ACSK requests take the
                            // chief accountant's name. SertCertificateByUserAndAlg takes the
                            // current ORG_NAME when InZvit is set, otherwise the leader's name.
                            // Request types matching no branch, such as AddContCSP, keep FIO_POS
                            // as it is.
                            if (CertReqTypeEq == CertReqTypes.SertKEPCertificate || CertReqTypeEq == CertReqTypes.SertKEPCertificatePos ||
                                CertReqTypeEq == CertReqTypes.RevokedKEPCertificate)
                            {
                                visualDocument.SetValue(p, (object)orgFields[0].ToString());
                            }
                            else if (CertReqTypeEq == CertReqTypes.SertACSKCertificate || CertReqTypeEq == CertReqTypes.SertACSKCertificatePos ||
                                     CertReqTypeEq == CertReqTypes.RevokedACSKCertificate)
                            {
                                visualDocument.SetValue(p, (object)orgFields[1].ToString());
                            }
                            else if (CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg || (CertReqTypeEq == CertReqTypes.SertCertificateByUser
                                                                                                                && Client.Globals.InZvit
                                                                                                    || CertReqTypeEq == CertReqTypes.SertCertificateByAlg && Client.Globals.InZvit))
                            {
                                visualDocument.SetValue(p, (object)(Client.Globals.InZvit ? visualDocument.GetStringValue("ORG_NAME") : orgFields[0].ToString()));
                            }
                        }
                        p = visualDocument.GetPropertyInfoByName("Pos");
                        if (p != null)
                        {
                            // For KEP requests Pos is set only when IsFirmJur holds. It uses the
                            // organisation's LEADPOS when that is present, otherwise a default
                            // chosen by Client.Globals.IsCurrFirmJur.
                            if (CertReqTypeEq == CertReqTypes.SertKEPCertificate || CertReqTypeEq == CertReqTypes.SertKEPCertificatePos ||
                                CertReqTypeEq == CertReqTypes.RevokedKEPCertificate)
                            {
                                if (IsFirmJur(visualDocument))
                                {
                                    if (string.IsNullOrEmpty(((DataRow)firm.ORG[0])["LEADPOS"].ToString()))
                                    {
                                        if (Client.Globals.IsCurrFirmJur)
                                            visualDocument.SetValue(p, (object)GalsaRix.SignDir);
                                        else
                                            visualDocument.SetValue(p, (object)CertReqRes.FizDirName);
                                    }
                                    else
                                    {
                                        visualDocument.SetValue(p, (object)firm.ORG[0].LEADPOS);
                                    }
                                }
                            }
                            else if (CertReqTypeEq == CertReqTypes.SertACSKCertificate || CertReqTypeEq == CertReqTypes.SertACSKCertificatePos ||
                                     CertReqTypeEq == CertReqTypes.RevokedACSKCertificate)
                            {
                                // For ACSK requests an empty CHIEFACCPOS falls back to
                                // GalsaRix.SignBuh, except for Fiz rows and form 12537, where Pos
                                // is left unchanged.
                                if (string.IsNullOrEmpty(((DataRow)firm.ORG[0])["CHIEFACCPOS"].ToString()))
                                {
                                    if (certReqAcskType != CertReqACSKType.Fiz && Doc.FormCode != 12537)
                                        visualDocument.SetValue(p, (object)GalsaRix.SignBuh);
                                }
                                else
                                {
                                    visualDocument.SetValue(p, (object)firm.ORG[0].CHIEFACCPOS);
                                }
                            }
                            else if (CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg)
                            {
                                visualDocument.SetValue(p, (object)GalsaRix.FizName);
                            }
                        }
                    }
                    // Num is never written here for Fiz requests. KEP requests and
                    // SertCertificateByUserAndAlg get the director INN, and ACSK requests get the
                    // accountant INN.
                    p = isFiz ? null : visualDocument.GetPropertyInfoByName("Num");
                    if (p != null)
                    {
                        if (CertReqTypeEq == CertReqTypes.SertKEPCertificate || CertReqTypeEq == CertReqTypes.SertKEPCertificatePos ||
                            CertReqTypeEq == CertReqTypes.RevokedKEPCertificate)
                        {
                            visualDocument.SetValue(p, (object)Client.Globals.GetDirINN);
                        }
                        else if (CertReqTypeEq == CertReqTypes.SertACSKCertificate || CertReqTypeEq == CertReqTypes.SertACSKCertificatePos ||
                                 CertReqTypeEq == CertReqTypes.RevokedACSKCertificate)
                        {
                            visualDocument.SetValue(p, (object)Client.Globals.GetBuhINN);
                        }
                        else if (CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg)
                        {
                            visualDocument.SetValue(p, (object)Client.Globals.GetDirINN);
                        }
                    }
                    // Builds P_PIB from the dictionary's NUM, FIO_POS_SN and FIO_POS_GN, adding
                    // each name part with a leading space only when it is non-empty. Example:
                    // "123", "A", "" gives "123 A". The result reaches the document through the
                    // override loop below.
                    if (CertReqTypeEq == CertReqTypes.RenewalWithRevokedKEPCertificate)
                    {
                        if (!_FillFieldDict.TryGetValue("NUM", out string NUM))
                            NUM = string.Empty;
                        if (!_FillFieldDict.TryGetValue("FIO_POS_SN", out string FIO_POS_SN))
                            FIO_POS_SN = string.Empty;
                        if (!_FillFieldDict.TryGetValue("FIO_POS_GN", out string FIO_POS_GN))
                            FIO_POS_GN = string.Empty;
                        NUM += string.IsNullOrEmpty(FIO_POS_SN) ? string.Empty : " " + FIO_POS_SN;
                        NUM += string.IsNullOrEmpty(FIO_POS_GN) ? string.Empty : " " + FIO_POS_GN;
                        _FillFieldDict["P_PIB"] = NUM;
                    }
                    else if (Doc.FormCode == 12537)
                    {
                        if (CertReqTypeEq == CertReqTypes.SertCertificateByAlg || CertReqTypeEq == CertReqTypes.SertCertificateByUser ||
                            CertReqTypeEq == CertReqTypes.SertCertificateByUserPos || CertReqTypeEq == CertReqTypes.SertAlgorithmChangePos)
                        {
                            // p still holds the Num lookup from the step above, which is null for
                            // Fiz requests. After this write, Num is set from FIRM_EDRPOU.
                            if (p != null)
                                visualDocument.SetValue(p, (object)strVal);

                            p = visualDocument.GetPropertyInfoByName("Num");
                            if (p != null)
                                visualDocument.SetValue(p, visualDocument.GetValue("FIRM_EDRPOU"));
                        }
                    }

                    // Runs after all defaults, so any non-null dictionary value overrides what was
                    // computed earlier. Keys without a matching field are ignored, and null values
                    // keep the earlier result.
                    foreach (KeyValuePair<string, string> KV in _FillFieldDict)
                    {
                        if (KV.Value != null)
                        {
                            p = visualDocument.GetPropertyInfoByName(KV.Key);
                            if (p != null)
                                visualDocument.SetValue(p, (object)KV.Value);
                        }
                    }

                    // Runs after the overrides so that a Num from the dictionary is included.
                    // DT_FILL is Num, then the request-type symbol, "-", and a 12-digit
                    // yyMMddHHmmss stamp taken from DTFILL or the current time. Example: Num "123"
                    // and symbol "S" give "123S-" followed by the 12 digits.
                    p = visualDocument.GetPropertyInfoByName("Num");
                    if (p != null)
                    {
                        string dt_fill = $"{visualDocument.GetValue(p)?.ToString()}{CertUtils.GetReqTypeSymbol(_CertReqType)}-{((_CertReqRow.IsDTFILLNull() ? DateTime.Now.ToString("yyMMddHHmmss") : _CertReqRow.DTFILL.ToString("yyMMddHHmmss")))}";
                        visualDocument.SetValue("DT_FILL", (object)dt_fill);
                    }

                    // On form 12537, DOG1 takes the director INN and FIRM_EDRPOU is blanked. The
                    // blanking happens only after FIRM_EDRPOU has been copied into ORG_EDRPOU and
                    // Num.
                    if (Doc.FormCode == 12537)
                    {
                        p = visualDocument.GetPropertyInfoByName("DOG1");
                        if (p != null)
                            visualDocument.SetValue(p, (object)Client.Globals.GetDirINN);
                        p = visualDocument.GetPropertyInfoByName("FIRM_EDRPOU");
                        if (p != null)
                            visualDocument.SetValue(p, (object)null);
                    }

                    // Blanks the contractor fields that were switched to formula editing at the
                    // start, but only for SertCertificateByUserAndAlg.
                    if (Doc.FormCode == 12537 && CertReqTypeEq == CertReqTypes.SertCertificateByUserAndAlg)
                    {
                        foreach (string propertyName in new string[] { "CONTR_ADR", "CONTR_IPN", "CONTR_TEL" })
                        {
                            p = visualDocument.GetPropertyInfoByName(propertyName);
                            if (p != null)
                                visualDocument.SetValue(p, (object)null);
                        }
                    }
                }
                else
                {
                    // In this branch DOG1 and Num both take the director INN, and the FIRM_*
                    // address, contact and tax fields are blanked. ORG_NAME and ORG_ADR are not
                    // written here.
                    p = visualDocument.GetPropertyInfoByName("DOG1");
                    if (p != null)
                        visualDocument.SetValue(p, (object)Client.Globals.GetDirINN);
                    p = visualDocument.GetPropertyInfoByName("Num");
                    if (p != null)
                        visualDocument.SetValue(p, (object)Client.Globals.GetDirINN);
                    p = visualDocument.GetPropertyInfoByName("FIRM_ADR");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_CITY");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);

                    // Written by name without a field check. A missing first address row or field
                    // is swallowed and leaves ORG_CITY unchanged.
                    try
                    {
                        visualDocument.SetValue("ORG_CITY", (object)(((DataTable)firm.ORGADR).Rows[0]["CITYTYPENAME"].ToString() + " " + ((DataTable)firm.ORGADR).Rows[0]["LOCALITYNAME"].ToString()));
                    }
                    catch { }
                    p = visualDocument.GetPropertyInfoByName("FIRM_EDRPOU");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("ORG_EMAIL");
                    if (p != null)
                        visualDocument.SetValue(p, (object)(firm.ORGADR.Count > 0 ? ((DataTable)firm.ORGADR).Rows[0]["EMAIL"].ToString() : (string)null));
                    p = visualDocument.GetPropertyInfoByName("FIRM_EMAILORG");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_INN");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_NAME");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_OBL");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_RUK");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_SRPNDS");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_TELEFON");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_TELORG");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_WWWORG");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("FIRM_ZIP");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);
                    p = visualDocument.GetPropertyInfoByName("Pos");
                    if (p != null)
                        visualDocument.SetValue(p, (object)GalsaRix.FizName);
                    p = visualDocument.GetPropertyInfoByName("A3_1");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"Так");
                    p = visualDocument.GetPropertyInfoByName("A3_2");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"1 рік");
                    p = visualDocument.GetPropertyInfoByName("A3_11");
                    if (p != null)
                        visualDocument.SetValue(p, (object)"X");
                    p = visualDocument.GetPropertyInfoByName("Num");
                    if (p != null)
                    {
                        // Unlike the main branch, the stamp always uses the current time and
                        // ignores DTFILL. The _FillFieldDict overrides are not applied in this
                        // branch.
                        string dt_fill = $"{visualDocument.GetValue(p)?.ToString()}{CertUtils.GetReqTypeSymbol(_CertReqType)}-{DateTime.Now.ToString("yyMMddHHmmss")}";
                        visualDocument.SetValue("DT_FILL", (object)dt_fill);
                    }
                    p = visualDocument.GetPropertyInfoByName("FIO_POS");
                    object[] orgFields = ObjHelper.GetOrg.GetOrgFieldsByCode(Client.Globals.CurrentFirm, new string[] { "o.LEADFIO", "o.CHIEFACCFIO" });
                    if (p != null)
                        visualDocument.SetValue(p, (object)orgFields[0].ToString());
                    p = visualDocument.GetPropertyInfoByName("Pos");
                    if (p != null)
                        visualDocument.SetValue(p, (object)GalsaRix.FizName);

                    // P_PIB copies FIO_POS, filled just above from CurrentFirm's LEADFIO, only
                    // when Client.Globals.InZvit is false.
                    p = visualDocument.GetPropertyInfoByName("P_PIB");
                    if (p != null && !Client.Globals.InZvit)
                        visualDocument.SetValue(p, (object)visualDocument.GetValue("FIO_POS"));
                }

                // Runs after both branches, so on form 12537 with IsFirmJur true, DOG1 ends up
                // with ORG_EDRPOU instead of the director INN written earlier.
                if (Doc.FormCode == 12537 && IsFirmJur(visualDocument))
                {
                    p = visualDocument.GetPropertyInfoByName("DOG1");
                    if (p != null)
                        visualDocument.SetValue(p, visualDocument.GetValue("ORG_EDRPOU"));
                }
                // When IsFirmJur is false, the POS, ORG_NAME and ORG_DEPT fields are blanked
                // whatever the earlier steps or the dictionary wrote. ORG_EDRPOU_VIS is also
                // blanked for the listed request types.
                if (!IsFirmJur(visualDocument))
                {
                    p = visualDocument.GetPropertyInfoByName("POS");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);

                    p = visualDocument.GetPropertyInfoByName("ORG_NAME");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);

                    p = visualDocument.GetPropertyInfoByName("ORG_DEPT");
                    if (p != null)
                        visualDocument.SetValue(p, (object)null);

                    if (CertReqTypeEq == CertReqTypes.SertKEPCertificate || CertReqTypeEq == CertReqTypes.SertKEPCertificatePos ||
                        CertReqTypeEq == CertReqTypes.RevokedKEPCertificate || CertReqTypeEq == CertReqTypes.SertCertificateByUser ||
                        CertReqTypeEq == CertReqTypes.SertCertificateByUserPos || CertReqTypeEq == CertReqTypes.SertAlgorithmChangePos)
                    {
                        p = visualDocument.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                        if (p != null)
                            visualDocument.SetValue(p, (object)null);
                    }
                }

                // The document is saved through the repository before SaveCertReq runs, so the
                // request is saved after the final field values are in the document.
                Doc.SaveDocument(ObjHelper.GetReps);
                SaveCertReq(Doc);
            }
        }

    }
}
