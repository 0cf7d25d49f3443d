using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Mechanics;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The register's operations that open the documents' views (the primary document's RTF view, the form
    /// documents' editor) and send answers of the documents.
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>
        /// Opens a document: a document of a form (docHaveModalId: a tax invoice, a waybill) in the form editor, whose
        /// editor is returned; a primary document in its RTF view, in a tab of the main window or, when asked, in a
        /// window of its own (then null is returned). The template code names the primary document's template for
        /// a new one; saveEnabled false opens it for reading.
        /// </summary>
        public static IUCDocEdit OpenDocView(long docId, bool docHaveModalId, bool isNew, string docCharcode, long firmName,
            bool openModalId, bool saveEnabled, SubSystems ssLocation = SubSystems.RTFDocs)
        {
            if (docId <= 0)
                return null;
            ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(docId, false);
            if (docHaveModalId)
                return DocManager.OpenDocView(docData, ssLocation);
            docData.IsNew = isNew;
            RTFView.UCDoc view = new RTFView.UCDoc(docId, RTFDocPart.Data, docData, null, null, !saveEnabled, false, false, ssLocation);
            if (openModalId)
            {
                using (FormZBase form = new FormZBase())
                {
                    view.Parent = form;
                    view.Dock = DockStyle.Fill;
                    form.Text = docData.FDocumentName;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog(Client.Globals.MainForm);
                }
                return null;
            }
            Client.Globals.MainWindow.LinkControl(view);
            Client.Globals.MainWindow.ActivateControl(view);
            return null;
        }

        /// <summary>Opens a document whose template the server knows by its card.</summary>
        public static IUCDocEdit OpenDocView(long docId, bool docHaveModalId, bool isNew, long firmName, bool openModalId = false,
            bool saveEnabled = true, SubSystems ssLocation = SubSystems.RTFDocs)
        {
            return OpenDocView(docId, docHaveModalId, isNew, null, firmName, openModalId, saveEnabled, ssLocation);
        }

        /// <summary>
        /// "Add": the user picks a template of the register's part (of the group when given) and may create in the
        /// register; the new document made from it opens in its view. Its card code, 0 when none was made.
        /// </summary>
        public static long add_Execute(RTFDocPart rtfPart, SubSystemSettingsCollection accessSettings, int? idGrp = null,
            SubSystems subSystem = SubSystems.RTFDocs)
        {
            if (!IsUserAccessible(SettingsType.PrimaryDocsCreate, accessSettings, true))
                return 0;
            FormRtfDocTemplate form = FormRtfDocTemplate.GetRtfDocTmplForm(new List<RTFDocPart> { rtfPart }, idGrp, subSystem);
            if (form == null)
                return 0;
            RTFDocCrtParam param = new RTFDocCrtParam
            {
                IsUserTmpl = form.IsUser,
                CharCode = form.CharCodeRtfDocTmpl,
                Guid = form.GuidRtfDocTmpl,
                GlobalEdrpou = form.OwnerEDRPOURtfDocTmpl,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
                _RtfDocPart = rtfPart,
                GenGUID = true,
            };
            long cardCode = ObjHelper.GetRTFs.CreateRTFDocument(param, true);
            if (cardCode > 0)
                OpenDocView(cardCode, false, true, form.CharCodeRtfDocTmpl, Client.Globals.CurrentFirmResolved, false, true, subSystem);
            return cardCode;
        }

        /// <summary>
        /// Adds a waybill of the form group (J12041/F12041, J12042/F12042: of an organisation or a person): the
        /// group's form of the current month, made for the current firm, opens in the form editor. Its card code, 0
        /// when none was made.
        /// </summary>
        public static long AddWayBillDoc(string grpCode)
        {
            DateTime perDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            long formCode = ObjHelper.GetReps.GetFormCodeByGrpCode(grpCode, false, false, perDate);
            if (formCode <= 0)
                return 0;
            long cardCode = ObjHelper.GetReps.CreateDocument(new DocCrtParam
            {
                FormCode = formCode,
                PerDate = perDate,
                PerType = EPeriodType.Month,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
            });
            if (cardCode > 0)
                OpenDocView(cardCode, true, true, Client.Globals.CurrentFirmResolved, false, true, SubSystems.NaklWayBill);
            return cardCode;
        }

        /// <summary>
        /// Revokes documents sent to the partners: asks the reason once and sends each the answer of revocation;
        /// shows the protocol of those that failed. True when at least one went.
        /// </summary>
        public static bool Revoke(DocInfoList infos)
        {
            if (infos == null || infos.Count == 0)
                return false;
            List<long> cards = new List<long>();
            foreach (DocInfo info in infos)
            {
                if (info != null && info.CardCode > 0)
                    cards.Add(info.CardCode);
            }
            if (cards.Count == 0)
                return false;
            string reason = Client.Globals.Ctx.QueryComment(infos[0].DocName, "Причина відкликання", true, infos[0].PartnerEDRPOU);
            if (reason == null)
                return false;
            SendProto proto = new SendProto();
            bool sent = new RtfRpl(Client.Globals.Ctx).SendRTFRpl(cards, DocSendStt.DocRevoked, reason, proto, null, false);
            BuildAndShowProtocol(proto, true);
            return sent;
        }
        /// <summary>
        /// Opens an archived document for reading: a form document in the form editor, a primary document in its RTF
        /// view on the part asked; the tab is made the current one when asked.
        /// </summary>
        public static void OpenDocViewFromArchive(long cardCode, RTFDocPart rtfPart, bool isNakl, string charCode, bool activateControl)
        {
            ZDocumentImplData docData = ObjHelper.GetReps.OpenDocumentFromArchive(cardCode);
            if (docData == null)
                return;
            docData.IsArchivedDoc = true;
            docData.ReadOnly = true;
            if (isNakl)
            {
                DocManager.OpenDocView(docData, null, SubSystems.RTFDocs, false, null, activateControl);
                return;
            }
            RTFView.UCDoc view = new RTFView.UCDoc(cardCode, rtfPart, docData, null, null, true, true, false, SubSystems.RTFDocs);
            Client.Globals.MainWindow.LinkControl(view);
            if (activateControl)
                Client.Globals.MainWindow.ActivateControl(view);
        }

        /// <summary>
        /// Opens a document of the register for editing, when the user may view the register's documents: a
        /// document whose card has a form in the form editor, else (a primary document of the type sDocType) in
        /// its RTF view; the tab is made the current one when asked.
        /// </summary>
        public static void edit_Execute(long cardCode, object sDocType, RTFDocPart rtfPart, SubSystemSettingsCollection accessSettings,
            string charCode, bool activateControl = true)
        {
            if (!IsUserAccessible(SettingsType.PrimaryDocsView, accessSettings, true))
                return;
            long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
            if (formCode > 0)
            {
                DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), null, SubSystems.RTFDocs, false, null, activateControl);
                return;
            }
            ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(cardCode, false);
            RTFView.UCDoc view = new RTFView.UCDoc(cardCode, rtfPart, docData, null, null, false, false, false, SubSystems.RTFDocs);
            Client.Globals.MainWindow.LinkControl(view);
            if (activateControl)
                Client.Globals.MainWindow.ActivateControl(view);
        }
        /// <summary>
        /// "Add a tax invoice": the tax invoice's form of the date's period (with its annex 2 when asked, of the
        /// forms of 2022 when asked, as RTFDocMain picks them), made for the current firm and opened in the form
        /// editor, when the user may create in the register; its card code, 0 when none was made. The period check
        /// kind names how the caller took the date; the form is that of the date given.
        /// </summary>
        private static long AddNakl(bool isDod2, bool is22, PeriodChkType perChkType, DateTime perDate, SubSystemSettingsCollection accessSettings)
        {
            if (!IsUserAccessible(SettingsType.PrimaryDocsCreate, accessSettings, true))
                return 0;
            int formCode = is22 ? RTFView.RTFDocMain.GetNewFormCodeForNakl22(perDate, isDod2) : RTFView.RTFDocMain.GetNewFormCodeForNakl(perDate, isDod2);
            if (formCode <= 0)
                return 0;
            long cardCode = ObjHelper.GetReps.CreateDocument(new DocCrtParam
            {
                FormCode = formCode,
                PerDate = perDate,
                PerType = EPeriodType.Year,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
            });
            if (cardCode > 0)
                OpenDocView(cardCode, true, true, Client.Globals.CurrentFirmResolved, false, true, SubSystems.RTFDocs);
            return cardCode;
        }

        public static long addnakl_Execute(RTFDocPart rtfPart, PeriodChkType perChkType, DateTime perDate, SubSystemSettingsCollection accessSettings)
        {
            return AddNakl(false, false, perChkType, perDate, accessSettings);
        }

        public static long adddodnakl_Execute(RTFDocPart rtfPart, PeriodChkType perChkType, DateTime perDate, SubSystemSettingsCollection accessSettings)
        {
            return AddNakl(true, false, perChkType, perDate, accessSettings);
        }

        public static long addnakl22_Execute(RTFDocPart rtfPart, PeriodChkType perChkType, DateTime perDate, SubSystemSettingsCollection accessSettings)
        {
            return AddNakl(false, true, perChkType, perDate, accessSettings);
        }

        public static long adddodnakl22_Execute(RTFDocPart rtfPart, PeriodChkType perChkType, DateTime perDate, SubSystemSettingsCollection accessSettings)
        {
            return AddNakl(true, true, perChkType, perDate, accessSettings);
        }
    }
}
