/*
 * Prepares a certificate-request form in the editor and fills or locks its fields according to the
 * request kind, the ACSK type, the form code and the card code. The first open of a document that
 * is not in FinalCheck status runs a full prefill. That prefill draws on the card's organisation
 * record, the current firm's fields, Globals and _FillFieldDict, then rebuilds the report, saves
 * the document and calls SaveCertReq. The steps after that run on every call: ORG_OBL editability
 * is adjusted from the city, one card code locks a fixed list of fields, some fields are cleared
 * for a current firm that is not a legal entity, and FinalCheck documents may get ORG_EDRPOU_VIS
 * filled. Later steps read values written by earlier ones, so the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Info;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    partial class CertReqDocEditParams : DocEditParams
    {
        /// <summary>
        /// Requires ucDocEdit.Doc, its FCardData and this._CertReqRow to be set, because they are
        /// dereferenced without checks. Fields are looked up by name on vDoc, and a null
        /// PropertyInfo means the form has no such field, so that step is skipped. Being virtual,
        /// derived parameter classes can replace the whole sequence.
        /// </summary>
        protected virtual void InnerInitDocument(IUCDocEdit ucDocEdit)
        {
            VisualDocument vDoc = ucDocEdit.Doc.GetDocumentInstance();

            // The memo check here reads ucDocEdit.VisualDoc, while the ORG_OBL block near the end
            // checks vDoc. The flag feeds both SetEditMode and the read-only override below.
            bool memoValNotNull = !IsMemoValNull(ucDocEdit.VisualDoc);

            SetEditMode(vDoc, memoValNotNull);

            // A read-only editor is switched to editable only when a memo value exists. Otherwise
            // ReadOnly keeps whatever the caller set.
            if (ucDocEdit.ReadOnly && memoValNotNull)
                ucDocEdit.ReadOnly = false;

            // A2_1 receives the text returned by this object's ToString. Forms without A2_1 are
            // left untouched.
            var propertyInfoA2_1 = vDoc.GetPropertyInfoByName("A2_1");
            if (propertyInfoA2_1 != null)
            {
                vDoc.SetValue(propertyInfoA2_1, this.ToString());
            }
            // ACSKTYPE is cast straight to the enum with no range check. A value that matches no
            // named member simply compares unequal to PROTEC in every test below.
            CertReqACSKType certReqAcskType = (CertReqACSKType)this._CertReqRow.ACSKTYPE;

            // Becomes true only for the update, timestamp and deferred kinds with the PROTEC ACSK
            // type. In the prefill it then clears ORG_DEPT and ORG_NAME instead of copying EDRPOU,
            // stops ORG_NAME being written from the organisation name, and leaves Num unfilled.
            bool isFirm = false;

            if (this.CertReqTypeEq == CertReqTypes.UpdateCertificate || this.CertReqTypeEq == CertReqTypes.SendRequestTimeSign
                || this.CertReqTypeEq == CertReqTypes.CertDefferedAct)
            {
                // Collects the fields to lock. GetPropertyInfoByName may add nulls for fields the
                // form lacks, which the loop below skips.
                List<PropertyInfo> propertyInfos = new List<PropertyInfo>();

                if (certReqAcskType == CertReqACSKType.PROTEC)
                {
                    isFirm = true;
                    
                    propertyInfos.AddRange(new PropertyInfo[]
                    {
                    vDoc.GetPropertyInfoByName("Pos"),
                    vDoc.GetPropertyInfoByName("ORG_NAME"),
                    vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS"),
                    vDoc.GetPropertyInfoByName("ORG_DEPT")
                    });
                }

                // The contract fields are locked only for these three form codes. The same three
                // codes have these fields cleared for UpdateCertificate later in the prefill.
                if (ucDocEdit.Doc.FormCode == 10985 || ucDocEdit.Doc.FormCode == 12537 || ucDocEdit.Doc.FormCode == 12713)
                {
                    propertyInfos.AddRange(new PropertyInfo[]
                    {
                        vDoc.GetPropertyInfoByName("CONTR_ADR"),
                        vDoc.GetPropertyInfoByName("CONTR_IPN"),
                        vDoc.GetPropertyInfoByName("CONTR_TEL")
                    });
                }

                for (int i = 0; i < propertyInfos.Count; i++)
                {
                    if (propertyInfos[i] != null)
                        propertyInfos[i].IsEditable = EEditableValue.DenyEditable;
                }
            }

            // The prefill happens only on the first open and never in FinalCheck status. Reopening
            // a document skips straight to the editability steps, so values a user changed after
            // the first save are not refilled.
            if (ucDocEdit.IsFirstTimeOpen && ucDocEdit.Doc.FStatus != DocStatus.FinalCheck)
            {
                var propInfo = vDoc.GetPropertyInfoByName("ORG_NAME");
                // GetOrgByCode is indexed at ORG[0] without any count check.
                // The branches below therefore assume at least one organisation row.
                OrgDS org = ObjHelper.GetOrg.GetOrgByCode((long)ucDocEdit.Doc.FCardData.IDORG);

                // Stays empty when the form has no ORG_NAME field. In that case P_PIB for the
                // cancellation kinds also ends up empty.
                string orgName = string.Empty;

                if (propInfo != null)
                {
                    // Takes NAME, else SHORTNAME, else an empty string. For example, with
                    // MaxLength 10, a 25-character NAME and an 8-character SHORTNAME, the result
                    // is SHORTNAME. If SHORTNAME were 14 characters, the second check below would
                    // warn and cut it to 10.
                    if (org.ORG[0].IsNAMENull())
                        orgName = org.ORG[0].IsSHORTNAMENull() ? string.Empty : org.ORG[0].SHORTNAME;
                    else
                        orgName = org.ORG[0].NAME;
                    // An over-long NAME is swapped for any non-null SHORTNAME without first
                    // checking that SHORTNAME is shorter. The next check catches a SHORTNAME that
                    // is still too long.
                    if (orgName.ToString().Length > propInfo.MaxLength)
                    {
                        if (!org.ORG[0].IsSHORTNAMENull())
                            orgName = org.ORG[0].SHORTNAME;
                    }

                    if (orgName.ToString().Length > propInfo.MaxLength)
                    {
                        MsgBox.Show(CertReqRes.FirmNameLong, System.Windows.Forms.MessageBoxIcon.Warning);
                        // Keeps the first MaxLength characters after the user has been warned. The
                        // result is what ORG_NAME and, for the cancellation kinds, P_PIB receive.
                        orgName = orgName.ToString().Substring(0, (int)propInfo.MaxLength);
                    }
                }

                // Every card code other than Z0100102 takes this branch. Z0100102 goes to the else
                // branch, which clears the firm fields and uses the director INN for both DOG1 and
                // Num.
                if (ucDocEdit.Doc.FCardData.CHARCODE != "Z0100102")
                {
                    // The PROTEC case clears the organisation name and department. Every other
                    // case copies FIRM_EDRPOU into both ORG_EDRPOU and ORG_EDRPOU_VIS. This copy
                    // must happen before the six-form-code block below clears FIRM_EDRPOU.
                    if (isFirm)
                    {
                        propInfo = vDoc.GetPropertyInfoByName("ORG_DEPT");
                        if (propInfo != null)
                            vDoc.SetValue(propInfo, null);

                        propInfo = vDoc.GetPropertyInfoByName("ORG_NAME");
                        if (propInfo != null)
                            vDoc.SetValue(propInfo, null);
                    }
                    else
                    {
                        propInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU");
                        if (propInfo != null)
                            vDoc.SetValue(propInfo, vDoc.GetValue("FIRM_EDRPOU"));

                        propInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                        if (propInfo != null)
                            vDoc.SetValue(propInfo, vDoc.GetValue("FIRM_EDRPOU"));
                    }

                    // ORG_NAME is overwritten only for non-PROTEC documents that IsFirmJur reports
                    // as legal entities and only when orgName is not empty. Otherwise it keeps its
                    // template or saved value.
                    propInfo = vDoc.GetPropertyInfoByName("ORG_NAME");
                    if (!isFirm && propInfo != null && IsFirmJur(vDoc) && orgName != string.Empty)                  
                        vDoc.SetValue(propInfo, orgName);

                    // Region, city and ZIP are copied from the FIRM_* fields before the
                    // settlement-type prefix is applied below. ORG_CITY therefore starts
                    // unprefixed and receives its own prefix exactly once, as FIRM_CITY does.
                    var firmObl = vDoc.GetValue("FIRM_OBL");
                    propInfo = vDoc.GetPropertyInfoByName("ORG_OBL");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, firmObl);
                    }

                    var firmCity = vDoc.GetValue("FIRM_CITY");
                    propInfo = vDoc.GetPropertyInfoByName("ORG_CITY");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, firmCity);
                    }

                    var firmZip = vDoc.GetValue("FIRM_ZIP");
                    propInfo = vDoc.GetPropertyInfoByName("ORG_ZIP");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, firmZip);
                    }

                    // The legal address row (JUR=1) is preferred, then the actual address row
                    // (JUR=0). When neither exists, ORG_ADR and both city fields are left
                    // untouched.
                    propInfo = vDoc.GetPropertyInfoByName("ORG_ADR");
                    if (propInfo != null)
                    {
                        ZvitData.OrgDS.ORGADRRow[] orgLegalAddress, orgFactAddress;

                        orgLegalAddress = (ZvitData.OrgDS.ORGADRRow[])org.ORGADR.Select("JUR=1");
                        orgFactAddress = (ZvitData.OrgDS.ORGADRRow[])org.ORGADR.Select("JUR=0");

                        ZvitData.OrgDS.ORGADRRow orgAddress;                        

                        orgAddress = orgLegalAddress.Length > 0 ? orgLegalAddress[0] : null;

                        if (orgAddress == null && orgFactAddress.Length > 0)
                            orgAddress = orgFactAddress[0];

                        if (orgAddress != null)
                        {
                            // Each part is tested through the untyped indexer, so DBNull gives an
                            // empty string and is skipped before the typed property is read. For
                            // example, "St", "Main", 5, "A", 2 and 10 with no APARTTYPE give "St
                            // Main, буд. 5/A, корпус 2, офіс 10". A missing street category makes
                            // the text start with a space.
                            string address = string.Empty;

                            if (!string.IsNullOrEmpty(orgAddress["STREETCATNAME"].ToString()))
                                address += orgAddress.STREETCATNAME;
                            if (!string.IsNullOrEmpty(orgAddress["STREETNAME"].ToString()))
                                address += " " + orgAddress.STREETNAME;
                            if (!string.IsNullOrEmpty(orgAddress["BUILDNUM"].ToString()))
                                address += ", буд. " + orgAddress.BUILDNUM;                                                
                            if (!string.IsNullOrEmpty(orgAddress["BUILDLETTER"].ToString()))
                                address += "/" + orgAddress.BUILDLETTER;                            
                            if (!string.IsNullOrEmpty(orgAddress["CORPSNUM"].ToString()))
                                address += ", корпус " + orgAddress.CORPSNUM;
                            if (!string.IsNullOrEmpty(orgAddress["APARTNUM"].ToString()))
                            {
                                // The default unit word is replaced by the SHORTNAME of the
                                // HBDMAINO_KVTYPE record whose NUM equals APARTTYPE. This happens
                                // only when APARTTYPE is not null and that SHORTNAME is present
                                // and non-empty.
                                string kv = "офіс";

                                if(!orgAddress.IsAPARTTYPENull())
                                {
                                    var kvInfo = ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NUM", orgAddress["APARTTYPE"].ToString());
                                
                                    if(kvInfo.ContainsKey("SHORTNAME"))
                                    {
                                        var sn = kvInfo["SHORTNAME"].ToString();

                                        if(!string.IsNullOrEmpty(sn))
                                            kv = sn; 
                                    }                                
                                }

                                address += ", " + kv + " " + orgAddress.APARTNUM;
                            }
                            // The address is written even when every part was empty, which
                            // overwrites ORG_ADR with an empty string.
                            vDoc.SetValue(propInfo, address);

                            // The settlement type is prepended to the city values. Example: "м."
                            // and "Київ" give "м. Київ". When a city is empty, it is built from
                            // LOCALITYNAME of the chosen orgAddress. Any failure there is
                            // swallowed and leaves the field as it was.
                            if (!string.IsNullOrEmpty(orgAddress["CITYTYPENAME"].ToString()))
                            {
                                string city = orgAddress["CITYTYPENAME"].ToString();   


                                // GetStringValue results are coalesced to an empty string, so a
                                // null city takes the LOCALITYNAME path instead of being prefixed.
                                if (!string.IsNullOrEmpty(vDoc.GetStringValue("FIRM_CITY") ?? string.Empty))
                                {                                    
                                    vDoc.SetValue("FIRM_CITY", city + " " + vDoc.GetStringValue("FIRM_CITY"));
                                
                                }else
                                {
                                    try
                                    {
                                        if(vDoc.GetPropertyInfoByName("FIRM_CITY") != null) 
                                            vDoc.SetValue("FIRM_CITY", city + " " + orgAddress["LOCALITYNAME"].ToString());
                                    }catch{
                                    
                                    }
                                }

                                if (!string.IsNullOrEmpty(vDoc.GetStringValue("ORG_CITY") ?? string.Empty))
                                {
                                    vDoc.SetValue("ORG_CITY", city + " " + vDoc.GetStringValue("ORG_CITY"));
                                }else
                                {
                                    try
                                    {
                                        vDoc.SetValue("ORG_CITY", city + " " + orgAddress["LOCALITYNAME"].ToString());
                                    }catch{
                                    
                                    }
                                }
                            }                                                      
                        }
                    }

                    // The e-mail always comes from the first ORGADR row, whatever its JUR value,
                    // not from the address row chosen above.
                    propInfo = vDoc.GetPropertyInfoByName("ORG_EMAIL");
                    if (propInfo != null && org.ORGADR.Rows.Count > 0)
                    {
                        vDoc.SetValue(propInfo, org.ORGADR.Rows[0]["EMAIL"].ToString());
                    }

                    // A3_1, A3_2 and A3_11 get the same fixed literals on every prefill,
                    // overwriting any template value. The else branch writes the same three
                    // values.
                    propInfo = vDoc.GetPropertyInfoByName("A3_1");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, "Так");
                    }

                    propInfo = vDoc.GetPropertyInfoByName("A3_2");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, "1 рік");
                    }

                    propInfo = vDoc.GetPropertyInfoByName("A3_11");
                    if (propInfo != null)
                    {
                        vDoc.SetValue(propInfo, "X");
                    }

                    // FIO_POS and Pos are filled only for the listed person-certificate kinds and
                    // for a non-PROTEC UpdateCertificate. Any other kind keeps both fields as they
                    // are.
                    propInfo = vDoc.GetPropertyInfoByName("FIO_POS");
                    if (this.CertReqTypeEq == CertReqTypes.NewCertFO ||
                        this.CertReqTypeEq == CertReqTypes.NewCertFO_OLD ||
                        this.CertReqTypeEq == CertReqTypes.UpdateCertificateFO ||
                        this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO_OLD ||
                        this.CertReqTypeEq == CertReqTypes.UpdateCertificateFO_OLD ||
                        this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO ||
                        this.CertReqTypeEq == CertReqTypes.NewCertFOIIT ||
                        this.CertReqTypeEq == CertReqTypes.RestoreCertificateFOIIT ||
                        this.CertReqTypeEq == CertReqTypes.UpdateCertificateFOIIT ||
                        (this.CertReqTypeEq == CertReqTypes.UpdateCertificate && certReqAcskType != CertReqACSKType.PROTEC))
                    {
                        if (propInfo != null)                        
                        {
                            // The two fields are fetched for Globals.CurrentFirm, not for the
                            // card's IDORG. array[0] serves NewCertFO, RestoreCertificateFO and
                            // UpdateCertificateFOIIT, and array[1] serves the _OLD kinds and
                            // NewCertFOIIT.
                            var array = ObjHelper.GetOrg.GetOrgFieldsByCode(Globals.CurrentFirm, "o.LEADFIO", "o.CHIEFACCFIO");
                            if (this.CertReqTypeEq == CertReqTypes.NewCertFO || this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO ||
                              this.CertReqTypeEq == CertReqTypes.UpdateCertificateFOIIT)
                            {
                                vDoc.SetValue(propInfo, array[0].ToString());
                            }
                            else if (this.CertReqTypeEq == CertReqTypes.NewCertFO_OLD || this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO_OLD ||
                                this.CertReqTypeEq == CertReqTypes.NewCertFOIIT)
                            {
                                vDoc.SetValue(propInfo, array[1].ToString());
                            }
                            else if (this.CertReqTypeEq == CertReqTypes.UpdateCertificate || (this.CertReqTypeEq == CertReqTypes.CertRestoreDeffer && Globals.InZvit) ||
                                    (this.CertReqTypeEq == CertReqTypes.CancelCert && Globals.InZvit))
                            {
                                // Inside Zvit, FIO_POS copies ORG_NAME's current value, which may
                                // have just been written from orgName above. Outside Zvit it takes
                                // array[0].
                                vDoc.SetValue(propInfo, Globals.InZvit ? vDoc.GetStringValue("ORG_NAME") : array[0].ToString());
                            }
                        }

                        // For the first group, Pos is set only when IsFirmJur holds: LEADPOS if
                        // filled, otherwise SignDir or FizDirName depending on
                        // Globals.IsCurrFirmJur. For the second group it is CHIEFACCPOS if filled,
                        // otherwise SignBuh, except for PROTEC and the four listed form codes,
                        // which leave Pos unchanged. UpdateCertificate gets FizName.
                        propInfo = vDoc.GetPropertyInfoByName("Pos");
                        if (propInfo != null)
                        {
                            if (this.CertReqTypeEq == CertReqTypes.NewCertFO ||
                                this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO ||
                                this.CertReqTypeEq == CertReqTypes.UpdateCertificateFOIIT)
                            {
                                if (IsFirmJur(vDoc))
                                {
                                    if (string.IsNullOrEmpty(org.ORG[0]["LEADPOS"].ToString()))
                                    {
                                        if (Globals.IsCurrFirmJur)
                                            vDoc.SetValue(propInfo, GalsaRix.SignDir);
                                        else
                                            vDoc.SetValue(propInfo, CertReqRes.FizDirName);
                                    }
                                    else
                                        vDoc.SetValue(propInfo, org.ORG[0].LEADPOS);
                                }
                            }

                            else if (this.CertReqTypeEq == CertReqTypes.NewCertFO_OLD ||
                                 this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO_OLD ||
                                 this.CertReqTypeEq == CertReqTypes.NewCertFOIIT)
                            {
                                if (string.IsNullOrEmpty(org.ORG[0]["CHIEFACCPOS"].ToString()))
                                {                                    
                                    if (certReqAcskType != CertReqACSKType.PROTEC &&
                                        ucDocEdit.Doc.FormCode != 10058 && 
                                        ucDocEdit.Doc.FormCode != 10985 && 
                                        ucDocEdit.Doc.FormCode != 12537 && 
                                        ucDocEdit.Doc.FormCode != 12713)
                                        vDoc.SetValue(propInfo, GalsaRix.SignBuh);
                                }
                                else
                                    vDoc.SetValue(propInfo, org.ORG[0].CHIEFACCPOS);
                            }

                            else if (this.CertReqTypeEq == CertReqTypes.UpdateCertificate)
                            {
                                vDoc.SetValue(propInfo, GalsaRix.FizName);
                            }
                        }
                    }

                    // Num uses the same kind grouping as FIO_POS: the director INN for the first
                    // group and UpdateCertificate, the accountant INN for the second group. PROTEC
                    // documents skip Num here.
                    propInfo = isFirm ? null : vDoc.GetPropertyInfoByName("Num");
                    if (propInfo != null)
                    {
                        if (this.CertReqTypeEq == CertReqTypes.NewCertFO ||
                            this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO ||
                            this.CertReqTypeEq == CertReqTypes.UpdateCertificateFOIIT)
                        {
                            vDoc.SetValue(propInfo, Globals.GetDirINN);
                        }

                        else if (this.CertReqTypeEq == CertReqTypes.NewCertFO_OLD ||
                                 this.CertReqTypeEq == CertReqTypes.RestoreCertificateFO_OLD ||
                                 this.CertReqTypeEq == CertReqTypes.NewCertFOIIT)
                        {
                            vDoc.SetValue(propInfo, Globals.GetBuhINN);
                        }

                        else if (this.CertReqTypeEq == CertReqTypes.UpdateCertificate)
                        {
                            vDoc.SetValue(propInfo, Globals.GetDirINN);
                        }
                    }

                    // For the cancellation and deferred-restore kinds, P_PIB takes orgName and Num
                    // is replaced by FIRM_EDRPOU. This replaces the INN written above, and it
                    // happens even for PROTEC documents. The courier security-code kind is
                    // excluded.
                    propInfo = vDoc.GetPropertyInfoByName("P_PIB");
                    if (this.CertReqTypeEq != CertReqTypes.CourierFimSequrityCodeReq)
                    {
                        if (this.CertReqTypeEq == CertReqTypes.CancelCert || this.CertReqTypeEq == CertReqTypes.CertRestoreDeffer
                        || this.CertReqTypeEq == CertReqTypes.CancelCertProd || this.CertReqTypeEq == CertReqTypes.CancelCertIIT)
                        {
                            if (propInfo != null)
                                vDoc.SetValue(propInfo, orgName);

                            propInfo = vDoc.GetPropertyInfoByName("Num");
                            if (propInfo != null)
                                vDoc.SetValue(propInfo, vDoc.GetValue("FIRM_EDRPOU"));
                        }                        
                    }

                    propInfo = vDoc.GetPropertyInfoByName("Num");
                    if (propInfo != null)
                    {
                        // DT_FILL is Num's text, then the request-type symbol, a dash and a
                        // twelve-digit yyMMddHHmmss stamp. For example, Num 1234567890 and symbol
                        // S give 1234567890S- followed by the stamp. Convert.ToString turns a null
                        // Num into an empty string.
                        string dt_fill = Convert.ToString(vDoc.GetValue(propInfo)) + CertUtils.GetReqTypeSymbol(_CertReqType) + "-";
                        // A stored DTFILL on the request row keeps the stamp the same across
                        // refills. Only a row without one uses the current time.
                        if (!(this._CertReqRow.IsDTFILLNull()))
                        {
                            dt_fill += this._CertReqRow.DTFILL.ToString("yyMMddHHmmss");
                        }
                        else
                        {
                            dt_fill += DateTime.Now.ToString("yyMMddHHmmss");
                        }
                        vDoc.SetValue("DT_FILL", dt_fill);
                    }

                    // For these six form codes, DOG1 gets the director INN and FIRM_EDRPOU is
                    // cleared. This runs after ORG_EDRPOU and ORG_EDRPOU_VIS were copied from
                    // FIRM_EDRPOU, so those copies survive.
                    if (ucDocEdit.Doc.FormCode == 8817 || ucDocEdit.Doc.FormCode == 10062 || ucDocEdit.Doc.FormCode == 10058 || ucDocEdit.Doc.FormCode == 10985 || ucDocEdit.Doc.FormCode == 12537 || ucDocEdit.Doc.FormCode == 12713)
                    {
                        propInfo = vDoc.GetPropertyInfoByName("DOG1");
                        if (propInfo != null)                        
                            vDoc.SetValue(propInfo, Globals.GetDirINN);

                        propInfo = vDoc.GetPropertyInfoByName("FIRM_EDRPOU");

                        if(propInfo != null)
                            vDoc.SetValue(propInfo, null);
                    }

                    if(ucDocEdit.Doc.FormCode == 10985 || ucDocEdit.Doc.FormCode == 12537 || ucDocEdit.Doc.FormCode == 12713)
                    {
                        if (this.CertReqTypeEq == CertReqTypes.UpdateCertificate)
                        {
                            string[] certAddrFields = new string[]
                            {
                                "CONTR_ADR",
                                "CONTR_IPN",
                                "CONTR_TEL"
                            };

                            foreach(string fieldName in certAddrFields)
                            {
                                propInfo = vDoc.GetPropertyInfoByName(fieldName);

                                if(propInfo != null)
                                    vDoc.SetValue(propInfo, null);
                            }
                        }
                    }

                    // Applied last in this branch, so any non-null entry overrides every value set
                    // above. Null values leave the field untouched, and keys the form lacks are
                    // ignored.
                    foreach (KeyValuePair<string, string> keyValuePair in this._FillFieldDict)
                    {
                        if (keyValuePair.Value != null)
                        {
                            propInfo = vDoc.GetPropertyInfoByName(keyValuePair.Key);
                            if (propInfo != null)
                                vDoc.SetValue(propInfo, keyValuePair.Value);
                        }
                    }
                }
                else
                {
                    // The Z0100102 card writes the director INN to both DOG1 and Num, and clears
                    // the firm contact and identity fields.
                    propInfo = vDoc.GetPropertyInfoByName("DOG1");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, Globals.GetDirINN);

                    propInfo = vDoc.GetPropertyInfoByName("Num");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, Globals.GetDirINN);

                    propInfo = vDoc.GetPropertyInfoByName("FIRM_ADR");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);

                    propInfo = vDoc.GetPropertyInfoByName("FIRM_CITY");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);

                    // Missing address rows or columns are ignored here. The e-mail line below is
                    // skipped when there are no address rows.
                    try
                    {
                        // Concatenating the raw cell values turns DBNull into empty text, so two
                        // DBNull cells give a single space. That single space counts as a
                        // non-empty city in the ORG_OBL check near the end.
                        vDoc.SetValue("ORG_CITY", org.ORGADR.Rows[0]["CITYTYPENAME"] + " " + org.ORGADR.Rows[0]["LOCALITYNAME"]);
                    }
                    catch { 
                    }

                    propInfo = vDoc.GetPropertyInfoByName("FIRM_EDRPOU");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);

                    propInfo = vDoc.GetPropertyInfoByName("ORG_EMAIL");
                    if (propInfo != null && org.ORGADR.Rows.Count > 0)
                        vDoc.SetValue(propInfo, org.ORGADR.Rows[0]["EMAIL"].ToString());

                    propInfo = vDoc.GetPropertyInfoByName("FIRM_EMAILORG");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_INN");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_NAME");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_OBL");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_RUK");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_SRPNDS");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_TELEFON");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_TELORG");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_WWWORG");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                    propInfo = vDoc.GetPropertyInfoByName("FIRM_ZIP");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);

                    propInfo = vDoc.GetPropertyInfoByName("Pos");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, GalsaRix.FizName);

                    propInfo = vDoc.GetPropertyInfoByName("A3_1");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, "Так");

                    propInfo = vDoc.GetPropertyInfoByName("A3_2");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, "1 рік");

                    propInfo = vDoc.GetPropertyInfoByName("A3_11");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, "X");


                    propInfo = vDoc.GetPropertyInfoByName("Num");
                    if (propInfo != null)
                    {
                        // Unlike the other branch, this stamp always uses the current time and
                        // ignores DTFILL on the request row.
                        string dt_fill = Convert.ToString(vDoc.GetValue(propInfo)) + CertUtils.GetReqTypeSymbol(_CertReqType) + "-" + DateTime.Now.ToString("yyMMddHHmmss");
                        vDoc.SetValue("DT_FILL", dt_fill);
                    }
                    propInfo = vDoc.GetPropertyInfoByName("FIO_POS");
                    // LEADFIO of the current firm is fetched even when the form has no FIO_POS.
                    // P_PIB then copies the FIO_POS value just written, but only outside Zvit.
                    var array2 = ObjHelper.GetOrg.GetOrgFieldsByCode(Globals.CurrentFirm, "o.LEADFIO", "o.CHIEFACCFIO");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, array2[0].ToString());

                    propInfo = vDoc.GetPropertyInfoByName("Pos");
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, GalsaRix.FizName);

                    propInfo = vDoc.GetPropertyInfoByName("P_PIB");
                    if (propInfo != null)
                    {
                        if (!Globals.InZvit)
                            vDoc.SetValue(propInfo, vDoc.GetValue("FIO_POS"));
                    }
                }

                // For a NewCertFO document that IsFirmJur does not report as a legal entity, POS
                // is emptied unless the card code is Z0200107. The uppercase name POS is passed
                // exactly as written.
                if (!IsFirmJur(vDoc) && (this.CertReqTypeEq == CertReqTypes.NewCertFO))
                {
                        if (this.CertReqTypeEq == CertReqTypes.NewCertFO && 
                            ucDocEdit.Doc.FCardData.CHARCODE != "Z0200107")
                            vDoc.SetValue("POS", string.Empty);
                }
                // Runs only after every fill above, so the rebuild, the document save and
                // SaveCertReq all see the final prefilled values. None of the later blocks'
                // changes are part of this save.
                ucDocEdit.DocOperationInterface.RebuildReport();

                ucDocEdit.Doc.SaveDocument(ObjHelper.GetReps);

                this.SaveCertReq(ucDocEdit.Doc);
            }

            // Runs on every call. Only a null memo, a non-empty ORG_CITY and an existing ORG_OBL
            // field enter the block. The cast requires ORG_CITY to hold a string or null, since
            // any other type throws.
            var cityVal = vDoc.GetValue("ORG_CITY");
            var pi = vDoc.GetPropertyInfoByName("ORG_OBL");

            if (IsMemoValNull(vDoc) && !string.IsNullOrEmpty((string)(cityVal)) && pi != null)
            {
                // For a city that IsMainCities rejects, ORG_OBL becomes editable unless the
                // document was imported. An imported document keeps its current editability.
                if (!IsMainCities(null, cityVal.ToString()))
                {                                        
                    if (pi != null)
                    {
                        if (!Imported)
                            pi.IsEditable = EEditableValue.EditableConst;
                    }
                }
                else if (pi != null)
                {
                    var koatu = vDoc.GetStringValue("ORG_KOATU");
                    var oblVal = vDoc.GetStringValue(pi);

                    // ORG_OBL is emptied and locked when ORG_KOATU equals the fixed code, or when
                    // the region is non-empty and differs from the fixed region name after
                    // ToUpper. For example, an empty region with a different KOATU makes the field
                    // editable.
                    if ((!string.IsNullOrEmpty(koatu) && koatu == "8000000000") ||
                        (!string.IsNullOrEmpty(oblVal) && oblVal.ToUpper() != "МИКОЛАЇВСЬКА"))
                    {
                        vDoc.SetValue(pi, string.Empty);

                        pi.IsEditable = EEditableValue.DenyEditable;
                    }
                    else
                        pi.IsEditable = EEditableValue.EditableConst;
                }
            }

            // Runs on every open, not only the first. DOG1 copies ORG_EDRPOU, and every listed
            // field the form has is locked.
            if (ucDocEdit.Doc.FCardData.CHARCODE == "Z0200107")
            {
                PropertyInfo propInfo = vDoc.GetPropertyInfoByName("DOG1");
                if (propInfo != null)
                    vDoc.SetValue(propInfo, vDoc.GetValue("ORG_EDRPOU"));

                foreach (string fieldName in new List<string>()
                    {
                        "P_PIB", //ПІБ керівника
                        "FIO_POS", "FIO_POS_SN", "FIO_POS_GN",
                        "NUM", //ЄДРПОУ / РНОКПП

                        //Дані органу
                        "POS", "ORG_OBL", "ORG_CITY", "ORG_ZIP", "ORG_ADR", "ORG_NAME", "ORG_DEPT",

                        "OLDCERT_DT_END", "DT_START", "DT_END", "D1", "PREV_CERT",

                        //Дані організації
                        "FIRM_INN", "FIRM_EMAILORG", "FIRM_NAME", "FIRM_OBL", "FIRM_RUK",

                        //Дані замовлення
                        "BUNDLE_GUID", "PAYMENT_ID", "EDDRU"
                    })
                {
                    propInfo = vDoc.GetPropertyInfoByName(fieldName);

                    if (propInfo != null)
                        propInfo.IsEditable = EEditableValue.DenyEditable;
                }
            }

            // Runs on every call outside FinalCheck when the current firm is not a legal entity.
            // The kind decides which extra fields are cleared, then POS, ORG_NAME and ORG_DEPT are
            // cleared for every kind.
            if (!Globals.IsCurrFirmJur && ucDocEdit.Doc.FStatus != DocStatus.FinalCheck)
            {
                switch (this.CertReqTypeEq)
                {
                    // The deferred-restore and the two cancellation kinds clear both EDDRU and
                    // ORG_EDRPOU_VIS.
                    case CertReqTypes.CertRestoreDeffer:
                    case CertReqTypes.CancelCertProd:
                    case CertReqTypes.CancelCertIIT:
                        {
                            var propInfo = vDoc.GetPropertyInfoByName("EDDRU");
                            if (propInfo != null)
                                vDoc.SetValue(propInfo, null);

                            propInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");

                            if (propInfo != null)
                                vDoc.SetValue(propInfo, null);
                        }
                        break;
                    // The director-type person kinds clear only ORG_EDRPOU_VIS and keep EDDRU.
                    case CertReqTypes.NewCertFO:
                    case CertReqTypes.RestoreCertificateFO:
                    case CertReqTypes.UpdateCertificateFOIIT:
                        {
                            var propInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");
                            if (propInfo != null)
                                vDoc.SetValue(propInfo, null);
                        }
                        break;
                    // These kinds, and every kind not listed, clear nothing extra and fall through
                    // to the common clearing below.
                    case CertReqTypes.RestoreCertificateFO_OLD:
                        break;
                    case CertReqTypes.SendRequestTimeSign:                        
                        break;
                    case CertReqTypes.UpdateCertificateFO_OLD:
                        break;
                    default:
                        break;
                }

               

                
                List<string> fieldsToNull = new List<string>();
                fieldsToNull.Add("POS");
                fieldsToNull.Add("ORG_NAME");
                fieldsToNull.Add("ORG_DEPT");
                
                foreach (string propName in fieldsToNull)
                {
                    var propInfo = vDoc.GetPropertyInfoByName(propName);
                    if (propInfo != null)
                        vDoc.SetValue(propInfo, null);
                }
            }

            // Only form codes 10985 and 12713 are handled here. ORG_EDRPOU_VIS is filled only when
            // it is empty and ORG_EDRPOU is not.
            if (ucDocEdit.Doc.FStatus == DocStatus.FinalCheck)
            {
                if (ucDocEdit.Doc.FormCode == 10985 || ucDocEdit.Doc.FormCode == 12713)
                {
                    PropertyInfo propInfo = vDoc.GetPropertyInfoByName("ORG_EDRPOU_VIS");

                    if (propInfo != null)                    
                    {                        
                        string num = vDoc.GetStringValue("NUM");
                        string orgEdrpou = vDoc.GetStringValue("ORG_EDRPOU");

                        if (string.IsNullOrEmpty(vDoc.GetStringValue("ORG_EDRPOU_VIS")) && !string.IsNullOrEmpty(orgEdrpou))
                        {
                            var regex = new System.Text.RegularExpressions.Regex(@"^\d{8}$");
                            // The value is copied when NUM differs from ORG_EDRPOU, or when they
                            // are equal and exactly eight digits. For example, "12345678" in both
                            // is copied, "1234567890" in both is not, and NUM "1" with ORG_EDRPOU
                            // "1234567890" is copied.
                            if (num != orgEdrpou || (num == orgEdrpou && regex.IsMatch(orgEdrpou)))
                                vDoc.SetValue(propInfo, vDoc.GetValue("ORG_EDRPOU"));
                        }
                    }
                }               
            }
        }
    }
}
