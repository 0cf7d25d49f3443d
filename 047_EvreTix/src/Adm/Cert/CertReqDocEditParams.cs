/*
 * Adapts the generic document editor to certificate request documents by handling its events
 * (action text, actions, post-check, post-save, post-init, field changes, export and print) and
 * passing work to request helpers such as CreateRequest, SignRequest, SendRequest, SaveCertReq and
 * InnerInitDocument, defined elsewhere in this partial class. The request type and data row passed
 * to the constructor choose which field rules apply and which type symbol goes into DT_FILL. Each
 * handled field change sets the _NeedDocCheck flag, and the sign and create actions read it to
 * decide whether to re-run the document check first. Many branches depend on IsMemoValNull for the
 * current document instance: while it is true, print and PDF export are blocked and send or sign
 * first go through request creation; otherwise they work on the request that already exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Common;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using MELVILIA.Report.Info;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitInterface;
using ZvitInterface.Cert;
using EvreTix.Doc;
using ZvitClientInterface;
using ZvitInterface.Doc;
using ZvitData;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix.Adm.Cert
{
    partial class CertReqDocEditParams : DocEditParams
    {
        protected const string SETK_SKDIR = "reqskdir";

        /// <summary>
        /// Request type fixed at construction; it picks the type symbol that
        /// CertUtils.GetReqTypeSymbol inserts into every generated DT_FILL value.
        /// </summary>
        protected CertReqTypes _CertReqType;
        protected CertDS.CERTREQRow _CertReqRow;
        /// <summary>
        /// Becomes true after each field change handled in OnPostDocValueChanged, including a
        /// rejected name; ForSign and CreateRequest read it to decide whether CheckDocument must
        /// run before they continue.
        /// </summary>
        protected bool _NeedDocCheck;
        /// <summary>
        /// Captured from the card data on every post-check, before CheckDocument runs, so the check
        /// can read the current character code.
        /// </summary>
        protected string _DocCharCode;

        /// <summary>
        /// Created empty and never replaced in this part; callers read and change the dictionary's
        /// contents through FillFieldDict.
        /// </summary>
        private Dictionary<string, string> _FillFieldDict = new Dictionary<string, string>();
        public Dictionary<string, string> FillFieldDict { get { return _FillFieldDict; } }

        /// <summary>
        /// Only stores the request type and row; no document is read or changed until editor events
        /// arrive.
        /// </summary>
        public CertReqDocEditParams(CertReqTypes сertReqType, CertDS.CERTREQRow certReqRow)
        {
            _CertReqType = сertReqType;
            _CertReqRow = certReqRow;
        }

        void discFormatData_Update([MarshalAs(UnmanagedType.IDispatch), In] object sender, [MarshalAs(UnmanagedType.IDispatch), In] object progress)
        {

        }

        public override bool ShowAttachmentsTab { get { return true; } }

        /// <summary>
        /// Turns the "print" and "exportPDF" toolbar items on only when IsMemoValNull is false for
        /// the current document, and off otherwise; an item the main window cannot find by name is
        /// skipped.
        /// </summary>
        public override void OnGetActionText(ZDocumentImplData docData, EvreTix.Doc.GetActionTextEventArgs e)
        {
            ToolBase tlmen_print = Client.Globals.MainWindow.GetMenuItemByName("print"); //пункг меню панели инструментов "Печать"
            if (tlmen_print != null)
            {
                if (IsMemoValNull(docData.GetDocumentInstance()))
                    tlmen_print.SharedProps.Enabled = false;
                else
                    tlmen_print.SharedProps.Enabled = true;
            }
            ToolBase tlmen_exportPDF = Client.Globals.MainWindow.GetMenuItemByName("exportPDF"); //пункг меню панели инструментов "Завантажити в Pdf"
            if (tlmen_exportPDF != null)
            {
                if (IsMemoValNull(docData.GetDocumentInstance()))
                    tlmen_exportPDF.SharedProps.Enabled = false;
                else
                    tlmen_exportPDF.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// The base handler runs first, and if it marks the action performed nothing here runs;
        /// otherwise the action name selects one of the cases below, and unknown names are left to
        /// other handlers.
        /// </summary>
        public override void OnAction(ZvitInterface.ZDocumentImplData doc, ActionEventArgs e)
        {
            base.OnAction(doc, e);

            if (e.Performed) return;

            switch (e.Name)
            {
                // Edit does not set e.Performed, so the action stays open to further handling
                // after this case.
                case "Edit":
                    {
                        VisualDocument doc4Edt = doc.GetDocumentInstance();

                        // An imported document only calls SetEditMode with true; its number,
                        // DT_FILL and Mem values stay as they are.
                        if (Imported)
                        {
                            SetEditMode(doc4Edt, true);
                        }
                        else
                        {
                            PropertyInfo pi = ((AbstractDocumentRow)doc.GetDocumentInstance()).GetPropertyInfoByName("Num");
                            if (pi != null)
                            {
                                // A missing Num value becomes an empty string, so DT_FILL then
                                // starts with the type symbol; for Num "123" the result is "123",
                                // the type symbol, "-" and twelve digits of the current time from
                                // year down to seconds.
                                string num = (((AbstractDocumentRow)doc.GetDocumentInstance()).GetValue(pi) != null ? ((AbstractDocumentRow)doc.GetDocumentInstance()).GetValue(pi).ToString() : "");
                                string docType = CertUtils.GetReqTypeSymbol(_CertReqType);
                                string delimiter = "-";
                                string val = num + docType + delimiter + DateTime.Now.ToString(@"yyMMddHHmmss");
                                ((AbstractDocumentRow)doc.GetDocumentInstance()).SetValue("DT_FILL", val);
                            }

                            ((AbstractDocumentRow)doc4Edt).SetValue("Mem", null);
                            // Mem is cleared and the mode switched before SaveCertReq, so the
                            // request data is saved with the memo already empty.
                            SetEditMode(doc4Edt, false);
                            SaveCertReq(doc);
                        }
                    }
                    break;
                case "Copy": //копирование
                    CopyRequest(doc);
                    e.Performed = true;
                    break;
                // The status query is sent only for a positive card code, but the action is marked
                // performed either way, so a card code of zero quietly does nothing.
                case "QueryCert": //запросить статус сертификата
                    if (doc.FCardCode > 0)
                        SendCrtRequest(doc.FCardCode);
                    e.Performed = true;
                    break;
                // Send and SendAgain share one path: with IsMemoValNull true the request is first
                // created with the SendByMail operation; otherwise the existing request goes
                // through SendNewApiCertRequest.
                case "Send":       //отправка документа абоненту
                case "SendAgain":  //отправка документа абоненту 
                    {
                        bool retCode = false;
                        bool saved = false;
                        if (IsMemoValNull(doc.GetDocumentInstance()))
                        {
                            CertReqOper reqOper = CertReqOper.SendByMail;
                            bool alreadyHaveKey = false;
                            SmartIdMoneyCheckResult chkMoneyResult = SmartIdMoneyCheckResult.NotChecked;
                            bool isChangeCheck = false;
                            bool updateCertReq = false;
                            CertCounts certCounts = new CertCounts();
                            // Counts are calculated for this request's type only, as the
                            // single-element array passed to CalcCounts shows.
                            certCounts.CalcCounts(new CertReqTypes[] { CertReqType });
                            bool isSendCRT = false;
                            CreateRequest(doc, out retCode, ref reqOper, out saved, null, ref alreadyHaveKey, 0, 0, ref chkMoneyResult, ref isChangeCheck, certCounts, out isSendCRT, ref updateCertReq, null, null, false, null);

                            if (saved)
                            {
                                // After a save, a send status of Exctn makes the editor read-only;
                                // if a memo now exists, the editor switches mode and reloads so
                                // the created request shows.
                                if (doc.FDocSendStt == DocSendStt.Exctn)
                                {
                                    e.SetReadOnly = true;
                                }
                                else if (!IsMemoValNull(doc.GetDocumentInstance()))
                                {
                                    SetEditMode(e.UCDocEditInterface.VisualDoc, true);
                                    e.UCDocEditInterface.DocOperationInterface.RefreshDocument();
                                }
                            }

                            // A failed or unsaved creation ends the action here and asks for focus
                            // back, which also skips the automatic tab close further down.
                            if (!retCode || !saved)
                            {
                                e.NeedReSetFocus = true;
                                e.Performed = true;
                                return;
                            }
                        }
                        else
                        {
                            int resRet = -1;
                            bool sndRes = false;
                            string outErr = "";
                            try
                            {
                                // A return value of 0 is the only result that shows the success
                                // message; other values are logged and nothing else is shown.
                                resRet = SendNewApiCertRequest(doc, null, false, out outErr);
                                Logger.LogInfo("OnAction.SendNewApiCertRequest", "ret: " + resRet.ToString());

                                if (resRet == 0)
                                    MsgBox.Show("Заявку відправлено", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                sndRes = true;
                            }
                            catch (Exception exc)
                            {
                                Logger.LogException("OnAction.SendNewApiCertRequest", exc);
                                MsgBox.Show("При відправці заявки сталася помилка", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                sndRes = false;
                            }
                            finally
                            {
                                // The finally block marks the action performed whether sending
                                // succeeded or threw, so no later handler repeats the send.
                                retCode = false;
                                e.Performed = true;
                            }
                        }

                        //автоматическое закрытие вкладки, если марка основного ПЦСК
                        if (Client.Globals.IsVALRERELCertReqOffice)
                        {
                            // The send status is re-read from the repository by card code rather
                            // than taken from the in-memory document; the tab closes only for
                            // Sended or VDR, and the return stops any further handling.
                            var ss = (DocSendStt)(ObjHelper.GetReps.GetDocSendStt(doc.FCardCode));
                            if (ss == DocSendStt.Sended || ss == DocSendStt.VDR)
                            {
                                Client.Globals.MainWindow.CloseControl(e.UCDocEditInterface as UserControl);
                                return;
                            }
                        }
                    }
                    break;
                // Focus goes to the editor first so the confirmation dialog and the signing steps
                // act on the active document.
                case "ForSign":  //подписать
                    {
                        e.UCDocEditInterface.SetFocus();

                        if (IsMemoValNull(doc.GetDocumentInstance()))
                        {
                            // Whatever the answer, execution continues to the signing steps below;
                            // only an attempted creation that did not save stops early.
                            if (MsgBox.Show(Properties.Resources.CertReqMsg2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                bool retCode;
                                bool saved;
                                CertReqOper reqOper = CertReqOper.None;
                                SmartIdMoneyCheckResult chkMoneyResult = SmartIdMoneyCheckResult.NotChecked;
                                bool isChangeCheck = false;
                                bool updateCertReq = false;
                                CertCounts certCounts = new CertCounts();
                                certCounts.CalcCounts(new CertReqTypes[] { CertReqType });
                                // The SendByMail operation is chosen only when
                                // IsVALRERELCertReqOffice is set; otherwise the request is created
                                // with the None operation.
                                if (Client.Globals.IsVALRERELCertReqOffice)
                                    reqOper = CertReqOper.SendByMail;
                                bool alreadyHaveKey = false;
                                bool isSendCRT;
                                CreateRequest(doc, out retCode, ref reqOper, out saved, null, ref alreadyHaveKey, 0, 0, ref chkMoneyResult, ref isChangeCheck, certCounts, out isSendCRT, ref updateCertReq, null, null, false, null);
                                e.Performed = true;
                                e.NeedReSetFocus = true;
                                // Leaving here keeps Performed and NeedReSetFocus as just set, so
                                // an unsaved creation skips signing.
                                if (!saved)
                                    break;

                                if (doc.FDocSendStt == DocSendStt.Exctn)
                                {
                                    e.SetReadOnly = true;
                                    e.NeedReSetFocus = false;
                                }
                                else if (!IsMemoValNull(doc.GetDocumentInstance()))
                                {
                                    SetEditMode(e.UCDocEditInterface.VisualDoc, true);
                                    e.UCDocEditInterface.DocOperationInterface.RefreshDocument();
                                    // These flags are cleared after a successful creation, but the
                                    // signing steps below run next and set both to true again
                                    // before the case ends.
                                    e.Performed = false;
                                    e.NeedReSetFocus = false;
                                }
                            }
                        }
                        else if (_NeedDocCheck)
                        {
                            // The check runs only when a field changed since the last one; signing
                            // stops unless the check leaves _NeedDocCheck cleared and the status
                            // Checked.
                            e.UCDocEditInterface.DocOperationInterface.CheckDocument(true);
                            if (_NeedDocCheck || doc.FStatus != DocStatus.Checked)
                            {
                                e.Performed = true;
                                e.NeedReSetFocus = true;
                                break;
                            }
                        }

                        // A document without sign data is saved and registered for signing first,
                        // so SignRequest has a registry entry to work on.
                        if (doc.FDocSignData == null)
                        {
                            doc.SaveDocument(ObjHelper.GetReps);
                            SetDocToSignReestr(doc);
                        }
                        // SignRequest runs only while some signature required for the EvreTix
                        // subsystem is still missing, so repeating ForSign on a fully signed
                        // document does not sign it again.
                        if (!DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, SubSystems.EvreTix))
                            SignRequest(doc);

                        e.Performed = true;
                        e.NeedReSetFocus = true;
                    }
                    break;
                case "CreateRequest": //создать заявку
                    {
                        // Pending field changes are saved and checked before any request is made;
                        // an Incorrect status ends the action and the request is not created.
                        if (_NeedDocCheck)
                        {
                            e.UCDocEditInterface.DocOperationInterface.SaveDocument(false);
                            e.UCDocEditInterface.DocOperationInterface.CheckDocument(true);
                            if (doc.FStatus == DocStatus.Incorrect)
                            {
                                e.Performed = true;
                                e.NeedReSetFocus = true;
                                break;
                            }
                        }

                        bool retCode = false;
                        bool saved = false;
                        CertReqOper reqOper = CertReqOper.None;
                        // Extension request forms, like the IsVALRERELCertReqOffice case, are
                        // created with the SendByMail operation; all other forms use None.
                        if (Client.Globals.IsVALRERELCertReqOffice || CertReqFunction.IsCertExtensionReqForm(doc.FormCode))
                            reqOper = CertReqOper.SendByMail;
                        SmartIdMoneyCheckResult chkMoneyResult = SmartIdMoneyCheckResult.NotChecked;
                        bool alreadyHaveKey = false;
                        bool isChangeCheck = false;
                        CertCounts certCounts = new CertCounts();
                        certCounts.CalcCounts(new CertReqTypes[] { CertReqType });
                        bool isSendCRT = false;
                        bool updateCertReq = false;
                        CreateRequest(doc, out retCode, ref reqOper, out saved, null, ref alreadyHaveKey, 0, 0, ref chkMoneyResult, ref isChangeCheck, certCounts, out isSendCRT, ref updateCertReq, null, null, false, null);
                        e.Performed = true;

                        if (saved)
                        {
                            if (doc.FDocSendStt == DocSendStt.Exctn)
                            {
                                e.SetReadOnly = true;
                            }
                            else if (!IsMemoValNull(e.UCDocEditInterface.VisualDoc))
                            {
                                SetEditMode(e.UCDocEditInterface.VisualDoc, true);
                                e.UCDocEditInterface.DocOperationInterface.RefreshDocument();
                            }
                        }
                        else
                        {
                            // An unsaved creation stops here only when retCode is false; with
                            // retCode true the flow goes on to signing and sending even though
                            // nothing was saved.
                            if (!retCode)
                            {
                                e.NeedReSetFocus = true;
                                break;
                            }
                        }

                        if (saved)
                        {
                            // The card is marked as having a generated request only after a
                            // successful save.
                            ObjHelper.GetCert.UpdateIsGenCertReq(doc.FCardCode);
                        }

                        if (retCode)
                        {
                            // Unless the send status is Exctn, the document is saved, registered
                            // for signing and made read-only before signing, so it cannot change
                            // between signing and sending.
                            if (doc.FDocSendStt != DocSendStt.Exctn)
                            {
                                doc.SaveDocument(ObjHelper.GetReps);
                                SetDocToSignReestr(doc);
                                e.SetReadOnly = true;
                            }
                            if (!DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, SubSystems.EvreTix))
                                SignRequest(doc);

                            // SendRequest receives a null address book row by reference; any row
                            // it chooses comes back through that argument.
                            MailAddrBookDS.ADDRBOOKRow addrBookRow = null;
                            SendRequest(doc, ref addrBookRow);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The card's character code is recorded before CheckDocument so the request-specific
        /// checks see the current value; the base check runs first.
        /// </summary>
        public override void OnPostCheckDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostCheckDocument(ucDocEdit, e);

            VisualDocument doc = ucDocEdit.VisualDoc;
            bool isFirstTimeOpen = ucDocEdit.IsFirstTimeOpen;
            _DocCharCode = ucDocEdit.Doc.FCardData.CHARCODE;
            CheckDocument(doc);
        }

        /// <summary>
        /// After the base save, SaveCertReq stores the request-specific data for the same document,
        /// so the two saves happen in that order on every save.
        /// </summary>
        public override void OnPostSaveDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostSaveDocument(ucDocEdit, e);
            SaveCertReq(ucDocEdit.Doc);
        }

        public override void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
            base.OnProto(doc, e);
        }

        /// <summary>
        /// Request-specific setup in InnerInitDocument runs only after the base class has set up
        /// the document.
        /// </summary>
        public override void OnPostInitDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostInitDocument(ucDocEdit, e);
            InnerInitDocument(ucDocEdit);
        }

        /// <summary>
        /// Only DocFieldChangedEventArgs are handled; any other event args leave the document
        /// unchanged after the base call and do not set _NeedDocCheck.
        /// </summary>
        public override void OnPostDocValueChanged(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostDocValueChanged(ucDocEdit, e);

            VisualDocument doc = ucDocEdit.Doc.GetDocumentInstance();

            DocFieldChangedEventArgs docPropField = e as DocFieldChangedEventArgs;
            if (docPropField != null)
            {
                // A new NUM rebuilds DT_FILL from the value just entered plus the type symbol, a
                // hyphen and a fresh twelve-digit timestamp, so each edit of NUM gives a new
                // DT_FILL.
                if (docPropField.DocFieldName == "NUM")
                {
                    string num = docPropField.DocFieldVal + CertUtils.GetReqTypeSymbol(_CertReqType) + "-" + DateTime.Now.ToString(@"yyMMddHHmmss");
                    ((AbstractDocumentRow)doc).SetValue("DT_FILL", num);
                }

                // For the legal-entity types NUM is always copied into ORG_EDRPOU, and into the
                // visible ORG_EDRPOU_VIS field only when IsFirmJur is true.
                switch (CertReqTypeEq)
                {
                    case CertReqTypes.PublicLawyer:
                    case CertReqTypes.EmployeeOfLegalEntity:
                    case CertReqTypes.AttorneyForFunctioningLegalEntity:
                        if (docPropField.DocFieldName == "NUM")
                        {
                            if (IsFirmJur(doc))
                            {
                                ((AbstractDocumentRow)doc).SetValue("ORG_EDRPOU_VIS", docPropField.DocFieldVal);
                            }
                            ((AbstractDocumentRow)doc).SetValue("ORG_EDRPOU", docPropField.DocFieldVal);
                        }
                        break;
                    case CertReqTypes.ObligatoryAgent:
                        if (docPropField.DocFieldName == "NUM")
                        {
                            if (IsFirmJur(doc))
                            {
                                ((AbstractDocumentRow)doc).SetValue("ORG_EDRPOU_VIS", docPropField.DocFieldVal);
                            }
                            ((AbstractDocumentRow)doc).SetValue("ORG_EDRPOU", docPropField.DocFieldVal);
                        }
                        break;
                    case CertReqTypes.Person:
                    case CertReqTypes.OrganizationPublicServant:
                    case CertReqTypes.PatentAttorney:
                    case CertReqTypes.NotaryPublic:
                    case CertReqTypes.ManagerOfBankInstitution:
                    case CertReqTypes.ManagerOfTheStatePropertyManagementBody:
                    case CertReqTypes.ManagerOfTheMunicipalPropertyManagementBody:
                    case CertReqTypes.ManagerOfMunicipalEnterprise:
                    case CertReqTypes.ManagerOfStateEnterprise:
                    case CertReqTypes.ManagerApoStatePropToGosp:
                    case CertReqTypes.ManagerApoKomToKom:
                    case CertReqTypes.ManagerApoKomToGosp:
                        // For person-like types a change to FIO_POS or P_PIB is checked letter by
                        // letter; for example "Іван2" fails on the digit 2.
                        if (docPropField.DocFieldName == "FIO_POS" || docPropField.DocFieldName == "P_PIB")
                        {
                            if (!string.IsNullOrEmpty(docPropField.DocFieldVal))
                            {
                                bool wrongSymbol = false;
                                foreach (char ch in docPropField.DocFieldVal)
                                {
                                    // The allowed characters for a name are letters, whitespace,
                                    // hyphen, the ASCII apostrophe, backtick, the left single
                                    // quote, dot, comma and the right single quote.
                                    if (!Char.IsLetter(ch) && !Char.IsWhiteSpace(ch) && ch != '-' && ch != '\'' && ch != '`' && ch != '‘' && ch != '.' && ch != ',' && ch != '\u2019')
                                    {
                                        wrongSymbol = true;
                                        break;
                                    }
                                }

                                if (wrongSymbol)
                                {
                                    // A rejected name sets the check flag and returns at once, so
                                    // trimming, line-break replacement and the DT_FILL rebuild are
                                    // skipped for this change.
                                    _NeedDocCheck = true;
                                    return;
                                }
                            }
                            // An accepted or empty name rebuilds DT_FILL from the current NUM
                            // value, which refreshes its timestamp; a missing NUM value gives an
                            // empty prefix.
                            PropertyInfo pi = ((AbstractDocumentRow)doc).GetPropertyInfoByName("NUM");
                            if (pi != null)
                            {
                                string num = (((AbstractDocumentRow)doc).GetValue(pi) != null ? ((AbstractDocumentRow)doc).GetValue(pi).ToString() : "") + CertUtils.GetReqTypeSymbol(_CertReqType) + "-" + DateTime.Now.ToString(@"yyMMddHHmmss");
                                ((AbstractDocumentRow)doc).SetValue("DT_FILL", num);
                            }
                        }
                        break;
                }

                if (docPropField.DocFieldName == "NUM" || docPropField.DocFieldName == "ORG_EDRPOU")
                {
                    // POS is made editable for these three types only when IsFirmJur is true; this
                    // handler never makes it read-only again.
                    if (CertReqTypeEq == CertReqTypes.Person || CertReqTypeEq == CertReqTypes.ManagerOfBankInstitution || CertReqTypeEq == CertReqTypes.ManagerOfStateEnterprise)
                    {
                        PropertyInfo pi = ((AbstractDocumentRow)doc).GetPropertyInfoByName("POS");
                        if (pi != null)
                        {
                            if (IsFirmJur(doc))
                                pi.IsEditable = EEditableValue.Editable;
                        }
                    }
                }

                if (docPropField.DocFieldName == "ORG_EDRPOU_VIS")
                {
                    // ORG_EDRPOU_VIS is copied into ORG_EDRPOU when IsFirmJur is true, or whenever
                    // the type is none of the six listed, whatever IsFirmJur returns.
                    if (IsFirmJur(doc) || (CertReqTypeEq != CertReqTypes.EmployeeOfLegalEntity && CertReqTypeEq != CertReqTypes.AttorneyForFunctioningLegalEntity && CertReqTypeEq != CertReqTypes.ObligatoryAgent &&
                        CertReqTypeEq != CertReqTypes.Person && CertReqTypeEq != CertReqTypes.ManagerOfBankInstitution && CertReqTypeEq != CertReqTypes.ManagerOfStateEnterprise))
                    {
                        PropertyInfo pi = ((AbstractDocumentRow)doc).GetPropertyInfoByName("ORG_EDRPOU");
                        if (pi != null)
                        {
                            ((AbstractDocumentRow)doc).SetValue(pi, docPropField.DocFieldVal);
                        }
                    }
                }

                if (docPropField.DocFieldName == "ORG_CITY")
                {
                    PropertyInfo pi = ((AbstractDocumentRow)doc).GetPropertyInfoByName("ORG_OBL");
                    // An empty city changes nothing, so ORG_OBL keeps its current value and
                    // editability.
                    if (!string.IsNullOrEmpty(docPropField.DocFieldVal))
                    {
                        // A city that does not match any of the main cities always unlocks ORG_OBL
                        // for editing.
                        if (IsMainCities(null, docPropField.DocFieldVal) == false)
                        {
                            if (pi != null)
                            {
                                pi.IsEditable = EEditableValue.Editable;
                            }
                        }
                        else
                        {
                            if (pi != null)
                            {
                                string orgKoatu = ((AbstractDocumentRow)doc).GetStringValue("ORG_KOATU");
                                string oblVal = ((AbstractDocumentRow)doc).GetStringValue(pi);
                                // For a main city, ORG_OBL is cleared and locked when ORG_KOATU
                                // equals this fixed code, or when the city is exactly "КИЇВ" in
                                // any letter case and a non-empty oblast other than "МИКОЛАЇВСЬКА"
                                // is set; for example city "Київ" with oblast "Київська" clears
                                // and locks the field, while "Київ" with no oblast leaves it
                                // editable.
                                if ((!string.IsNullOrEmpty(orgKoatu) && orgKoatu == "8000000000") || 
                                    (docPropField.DocFieldVal.ToUpper() == "КИЇВ" && !string.IsNullOrEmpty(oblVal) && oblVal.ToUpper() != "МИКОЛАЇВСЬКА"))
                                {
                                    ((AbstractDocumentRow)doc).SetValue(pi, string.Empty);
                                    pi.IsEditable = EEditableValue.NotEditable;
                                }
                                else
                                {
                                    pi.IsEditable = EEditableValue.Editable;
                                }
                            }
                        }
                    }
                }

                // The new P_PIB value is written back trimmed, so leading and trailing spaces
                // never stay in the stored name.
                if (docPropField.DocFieldName == "P_PIB")
                {
                    PropertyInfo pi = ((AbstractDocumentRow)doc).GetPropertyInfoByName("P_PIB");
                    if (pi != null)
                    {
                        ((AbstractDocumentRow)doc).SetValue(pi, docPropField.DocFieldVal != null ? docPropField.DocFieldVal.Trim() : null);
                    }
                }

                if (docPropField.DocFieldVal != null)
                {
                    string subValue = null;
                    // Only the first separator form found is replaced: "\r\n" is tested first so a
                    // Windows line break becomes one space, and a lone "\r" or "\n" is replaced
                    // only when no "\r\n" is present.
                    if (docPropField.DocFieldVal.Contains("\r\n"))
                    {
                        subValue = docPropField.DocFieldVal.Replace("\r\n", " ");
                    }
                    else if (docPropField.DocFieldVal.Contains("\r"))
                    {
                        subValue = docPropField.DocFieldVal.Replace("\r", " ");
                    }
                    else if (docPropField.DocFieldVal.Contains("\n"))
                    {
                        subValue = docPropField.DocFieldVal.Replace("\n", " ");
                    }
                    if (subValue != null)
                    {
                        // Fields of the MAIN table are written straight to the document; any other
                        // field is written to the row at DocFieldRowIndex of its named table.
                        if (docPropField.DocFieldTable == "MAIN")
                        {
                            ((AbstractDocumentRow)doc).SetValue(docPropField.DocFieldName, subValue);
                        }
                        else
                        {
                            ((AbstractDocumentRow)doc).GetTable(docPropField.DocFieldTable).GetRow(docPropField.DocFieldRowIndex).SetValue(docPropField.DocFieldName, subValue);
                        }
                    }
                }

                // Each accepted change sets the flag, so the next ForSign or CreateRequest
                // re-checks the document before going on.
                _NeedDocCheck = true;
            }
        }

        /// <summary>
        /// The base export runs first; if it does not handle the export and IsMemoValNull is true,
        /// the export is blocked with a warning.
        /// </summary>
        public override void OnExportDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
        {
            ZDocumentImplData doc = ucDocEdit.Doc;

            base.OnExportDocument(ucDocEdit, e);

            if (e.Performed == false)
            {
                e.Performed = IsMemoValNull(doc.GetDocumentInstance());
                if (e.Performed == true)
                {
                    MsgBox.Show(CertReqRes.ExpWOP10, MessageBoxIcon.Warning);
                }
            }

            // Extension request forms, outside the IsVALRERELCertReqOffice case, are exported here
            // as the signed file instead of by the base export, and Performed is set first so the
            // base export is never used for them.
            if (e.Performed == false && CertReqFunction.IsCertExtensionReqForm(doc.FormCode) && Client.Globals.IsVALRERELCertReqOffice == false)
            {
                e.Performed = true;
                if (doc.FDocSignData == null)
                {
                    SetDocToSignReestr(doc);
                }
                if (!DocSigner.IsAllSignMake(doc.FDocSignData, doc.SubSystemType, SubSystems.EvreTix))
                {
                    // A failed signing ends the export before any save or file dialog; a
                    // successful one saves the document so the new signature data is stored.
                    if (SignRequest(doc) == false)
                        return;

                    var reps = MELVILIAEnvironment.GetObject<IReps>();
                    doc.SaveDocument(reps);
                }

                using (FormExportParams formExpPar = new FormExportParams())
                {
                    formExpPar.MultiFile = false;
                    formExpPar.CharCodeFileName = doc.FDocSignData.FILENAME;
                    formExpPar.FileName = doc.FDocSignData.FILENAME;

                    // Cancelling the dialog returns with Performed still true, so no file is
                    // written and no other export runs.
                    if (formExpPar.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    {
                        return;
                    }

                    string file = Path.Combine(formExpPar.Dir, doc.FDocSignData.FILENAME);
                    // FileMode.Create replaces any existing file of the same name in the chosen
                    // folder with the signed bytes.
                    using (FileStream fs = new FileStream(file, FileMode.Create))
                    {
                        fs.Write(doc.FDocSignData.SIGNFILE, 0, doc.FDocSignData.SIGNFILE.Length);
                    }
                    MsgBox.Show("Заявку збережено " + file);
                }
            }
        }

        /// <summary>
        /// The base print runs first; if it does not handle printing and IsMemoValNull is true,
        /// printing is blocked with a stop message.
        /// </summary>
        public override void OnPrintDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
        {
            base.OnPrintDocument(ucDocEdit, e);

            if (e.Performed == false)
            {
                e.Performed = IsMemoValNull(ucDocEdit.Doc.GetDocumentInstance());
                if (e.Performed == true)
                {
                    MsgBox.Show(CertReqRes.NoPrintDoc, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }


        public override void OnBackFieldPaint(IUCDocEdit ucDocEdit, DocumentReportFieldPaintEventArgs e)
        {

        }


        protected StringBuilder GetActionSign(ZDocumentImplData docData, bool readOnly, ref StringBuilder caption)
        {
            StringBuilder AllowAction = new StringBuilder();
            var eo = docData.EnableOp;

            return AllowAction;
        }
        protected StringBuilder GetActionSigned(EnableOperations eo, bool readOnly, ref StringBuilder caption)
        {
            StringBuilder AllowAction = new StringBuilder();

            return AllowAction;
        }

        /// <summary>
        /// Returns true when the city text contains one of the listed city names as a whole word; a
        /// null val reads ORG_CITY from vDoc instead, so vDoc may be null only when val is given.
        /// </summary>
        private bool IsMainCities(VisualDocument vDoc, string val)
        {
            bool retCode = false;
            string[] mainCities = { "КИЇВ", "КИЕВ", "СЕВАСТОПОЛЬ" };
            string txt = "";
            if (val == null)
            {
                txt = ((((AbstractDocumentRow)vDoc).GetStringValue("ORG_CITY") ?? string.Empty).ToUpper()).Trim();
            }
            else
            {
                txt = val.ToUpper().Trim();
            }

            foreach (string city in mainCities)
            {
                // The lookarounds reject a match next to a Cyrillic letter from А to я or a
                // hyphen: "М. КИЇВ" matches, while "КИЇВСЬКА" and "КИЇВ-СВЯТОШИН" do not.
                string pattern = string.Format(@"(?<![А-Яа-я-]){0}(?![А-Яа-я-])", city);
                if (System.Text.RegularExpressions.Regex.IsMatch(txt, pattern))
                {
                    retCode = true;
                    break;
                }
            }

            return retCode;
        }
    }
}
