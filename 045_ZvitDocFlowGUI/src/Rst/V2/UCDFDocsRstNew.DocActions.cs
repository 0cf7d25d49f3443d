/*
 * Toolbar command handlers that act on the documents returned by GetDocInfoList. They filter that
 * list by SDocType, Route or the archived flag, then call document services to create linked
 * documents, set or clear notations and tags, or group and ungroup documents. Most creation
 * handlers follow one path. They check template access, create through RTFDocLinks or the
 * ObjHelper services, and attach the new card to its main linked document with
 * SetIdParentByCardCode. They then open the card and either set _DelayUpdating or call ShowDocs.
 * Grouping works on two relations, the parent id stored per card and the rdcard links, which
 * degroupdocs_Execute clears in that order. GetLinkedDocCharCode supplies the template for two
 * creation handlers, from static correspondence tables or a selection dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Config;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowGUI.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.HelperForm;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.RTFDoc;
using ZvitShared.Client;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter,
        IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        /// <summary>
        /// Creates a nakl on every listed document whose SDocType is 10105. Because created is
        /// overwritten on each pass, only the card code from the last matching document is opened.
        /// If that last call returns zero or less, nothing is opened even when an earlier call
        /// succeeded.
        /// </summary>
        private void addnaklonvn_Execute(ToolBase tool)
        {
            // The access option combines NaklOpt.on with the jur or phys flag picked by
            // Client.Globals.IsCurrFirmJur. The check runs before any document is touched, so a
            // read-only template ends the whole command with an error box.
            var opt = NaklOpt.on | (Client.Globals.IsCurrFirmJur ? NaklOpt.BuhPControl3V2_JurFirm : NaklOpt.BuhPControl3V2_PhysFirm);
            if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var manager = new RTFDocLinks();
            var docs = GetDocInfoList();
            long created = -1;
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10105)
                {
                    created = manager.CreateNaklOnRtfDoc(item.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU, PDRstUtils.IsAutocalcEnabled(null, false));
                }
            }
            if (created > 0)
            {
                // Looks up the main linked document for the new card among MainAndChildOrgCodes. A
                // result of zero or less leaves the parent link unset.
                var main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() {created}, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created, main);
                // Opens the new card with the fixed "J1201008" argument and the LetterToRepair
                // route, then sets _DelayUpdating instead of calling ShowDocs as the later
                // handlers do.
                OpenDocView(created, true, true, "J1201008", RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Same flow as addnaklonvn_Execute, but for documents whose SDocType is 10104.
        /// </summary>
        private void addnaklonact_Execute(ToolBase tool)
        {
            var opt = NaklOpt.on | (ZvitClientInterface.Client.Globals.IsCurrFirmJur ? NaklOpt.BuhPControl3V2_JurFirm : NaklOpt.BuhPControl3V2_PhysFirm);
            if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var manager = new RTFDocLinks();
            var docs = GetDocInfoList();
            long created = -1;
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10104)
                {
                    created = manager.CreateNaklOnRtfDoc(item.CardCode, _InitUser, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, PDRstUtils.IsAutocalcEnabled(null, false));
                }
            }
            if(created > 0)
            {
                var main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { created }, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created, main);
                OpenDocView(created, true, true, "J1201008", RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// For each SDocType 10103 document it first creates a linked document from the template
        /// that GetLinkedDocCharCode returns for type 10104. When that succeeds, it creates a nakl
        /// on the same source card. Only the last result of each kind is opened.
        /// </summary>
        private void addactnnoninvoice_Execute(ToolBase tool)
        {
            var opt = NaklOpt.on | (ZvitClientInterface.Client.Globals.IsCurrFirmJur ? NaklOpt.BuhPControl3V2_JurFirm : NaklOpt.BuhPControl3V2_PhysFirm);
            if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK , MessageBoxIcon.Error);
                return;
            }
            var manager = new RTFDocLinks();
            var docs = GetDocInfoList();
            long created = -1;
            long created2 = -1;
            string partnerEDRPOU = null;
            string charCode = null;
            string prevCharCode = null;
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10103)
                {
                    // Caches the template lookup per CharCode, so the dialog or access check in
                    // GetLinkedDocCharCode runs once per run of equal codes. For example,
                    // CharCodes A, A, B cause two lookups, while A, B, A cause three.
                    if (prevCharCode != item.CharCode)
                    {
                        string[] doc_charcode_org =  GetLinkedDocCharCode(item.CharCode, (SDoc)10104);
                        // A cancelled dialog or denied access ends the whole command here.
                        // Documents already created on earlier passes stay created and are not
                        // opened.
                        if(doc_charcode_org == null)
                            return;
                        partnerEDRPOU = doc_charcode_org[0];
                        charCode = doc_charcode_org[1];
                        prevCharCode = item.CharCode;
                    }
                    // Autocalc is queried for the partner with true as the second argument, while
                    // the nakl call below queries it with null and false.
                    created = manager.CreateRtfDocOnRtfDoc(item.CardCode, _InitUser, partnerEDRPOU, charCode, PDRstUtils.IsAutocalcEnabled(partnerEDRPOU, true));
                    if (created > 0)
                    {
                        // The nakl is created only when the linked document was created, so a
                        // failed first step skips the second step for that source card.
                        created2 = manager.CreateNaklOnRtfDoc(item.CardCode, _InitUser, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, PDRstUtils.IsAutocalcEnabled(null, false));
                    }
                }
            }
            if (created > 0)
            { 
                var main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { created }, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created, main);
                // The linked document is opened with false as the second argument and the partner
                // EDRPOU in place of "J1201008", unlike the nakl opened below.
                OpenDocView(created, false, true, partnerEDRPOU, RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
            if (created2 > 0)
            {
                var main2 = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { created2 }, Client.Globals.MainAndChildOrgCodes);
                if (main2 > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created2, main2);
                OpenDocView(created2, true, true, "J1201008", RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Same as addactnnoninvoice_Execute, except the template is looked up for type 10105
        /// instead of 10104.
        /// </summary>
        private void addvnnnoninvoice_Execute(ToolBase tool)
        {
            var opt = NaklOpt.on | (Client.Globals.IsCurrFirmJur ? NaklOpt.BuhPControl3V2_JurFirm : NaklOpt.BuhPControl3V2_PhysFirm);
            if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, opt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var manager = new RTFDocLinks();
            var docs = GetDocInfoList();
            long created = -1;
            long created2 = -1;
            string partnerEDRPOU = null;
            string charCode = null;
            string prevCharCode = null;
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10103)
                {
                    if (prevCharCode != item.CharCode)
                    {
                        string[] doc_charcode_org = GetLinkedDocCharCode(item.CharCode, (SDoc)10105);
                        if (doc_charcode_org == null)
                            return;
                        partnerEDRPOU = doc_charcode_org[0];
                        charCode = doc_charcode_org[1];
                        prevCharCode = item.CharCode;
                    }
                    created = manager.CreateRtfDocOnRtfDoc(item.CardCode, _InitUser, partnerEDRPOU, charCode, PDRstUtils.IsAutocalcEnabled(partnerEDRPOU, true));
                    if (created > 0)
                    {
                        created2 = manager.CreateNaklOnRtfDoc(item.CardCode, _InitUser, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, PDRstUtils.IsAutocalcEnabled(null, false));
                    }
                }
            }
            if (created > 0)
            {
                var main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { created }, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created, main);
                OpenDocView(created, false, true, partnerEDRPOU, RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
            if (created2 > 0)
            {
                var main2 = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { created2 }, Client.Globals.MainAndChildOrgCodes);
                if (main2 > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(created2, main2);
                OpenDocView(created2, true, true, "J1201008", RTFDocRoute.LetterToRepair, Client.Globals.CurrentFirmResolved);
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Passes straight to PDRstUtils.CreateNotificationLetter; no document list is read.
        /// </summary>
        private void addnotifletter_Execute(ToolBase tool)
        {
            PDRstUtils.CreateNotificationLetter();
        }

        /// <summary>
        /// Builds one merged nakl from every listed SDocType 10103 document with Route 2. Each
        /// one's card code, date, partner EDRPOU, name, number and char code is copied into a
        /// PrimaryDocInfo.
        /// </summary>
        private void add_merged_nakl_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            var rtfDocList = new List<PrimaryDocInfo>();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10103 && item.Route == 2)
                {
                    rtfDocList.Add(new PrimaryDocInfo() { Code = item.CardCode, DocDate = item.DocDate, Edrpou = item.PartnerEDRPOU, DocName = item.DocName, DocNum = item.DocNum, CharCode = item.CharCode });
                }
            }
            var linkManager = new RTFDocLinks();
            // The actual nakl form is chosen for the first day of the current month. For example,
            // on any day in March the date passed is March 1 of the same year.
            var actualFormInfo = ObjHelper.GetNakl.GetActualNaklForm(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), false, Client.Globals.IsCurrFirmJur);
            List<string> blockedDocs = null;
            long ret = -1L;
            // The realization flag is read before the worker starts, and the lambda uses it to
            // choose between the network client and the local RTF service.
            bool isNetVersion = ResourceLifeTimeManager.IsNetRealization;

            // The lambda writes ret and blockedDocs through the closure. The lines after
            // RunInThread read both values, so the work must have completed by the time it
            // returns.
            Utils.RunInThread(() =>
            {
                if (isNetVersion)
                {
                    ret = ZvitShared.NetClient.ThreadWorker.RTFDocsAndOtherDocsManager.CreateMergedNaklnetclient(rtfDocList, linkManager, Client.Globals.UserLogin, Client.Globals.CurrentFirmResolved, actualFormInfo, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU, out blockedDocs);
                }
                else
                {
                    ret = ObjHelper.GetRTFs.CreateMergedNaklocal(rtfDocList, linkManager, Client.Globals.UserLogin, Client.Globals.CurrentFirmResolved, actualFormInfo, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU, out blockedDocs);
                }
            });

            // Blocked documents are listed one per line in an error box before any result is
            // opened.
            if (blockedDocs.Count > 0)
            {
                StringBuilder builder = new StringBuilder("Дані документи були заблоковані, і не використовувалися для створення ПН:\r\n");
                foreach (var item in blockedDocs)
                {
                    builder.AppendLine(item);
                }

                MsgBox.Show(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (ret > 0)
            {
                long main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { ret }, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(ret, main);
                // Stores the new card in _PrevOpenedCardCode before ShowDocs reloads the register.
                _PrevOpenedCardCode = ret;
                PDRstUtils.OpenDocView(ret, true, false, Client.Globals.CurrentFirmResolved, false);
                ShowDocs();
            }
        }

        /// <summary>
        /// Returns the IDORG condition from ParamsControl when it holds a List&lt;int&gt;. A
        /// missing key, a null result or a value of another type gives a one-item list with the
        /// current resolved firm code.
        /// </summary>
        private List<int> GetOrgList()
        {
            var conds = ParamsControl.GetConditionValues("IDORG");
            if (conds != null && conds.ContainsKey("IDORG") && conds["IDORG"] is List<int>)
                return conds["IDORG"] as List<int>;
            else return new List<int>() { (int)Client.Globals.CurrentFirmResolved };
        }

        /// <summary>
        /// Builds a procuratory from SDocType 10108 documents with Route 1. Unlike the merged nakl,
        /// it also copies PartnerName and passes no link manager or form info.
        /// </summary>
        private void add_procuratory_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            var rtfDocList = new List<PrimaryDocInfo>();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.SDocType == 10108 && item.Route == 1)
                {
                    rtfDocList.Add(new PrimaryDocInfo() { Code = item.CardCode, DocDate = item.DocDate, Edrpou = item.PartnerEDRPOU, DocPtnName = item.PartnerName, DocName = item.DocName, DocNum = item.DocNum, CharCode = item.CharCode });
                }
            }
            List<string> blockedDocs = null;
            long ret = -1L;
            bool isNetVersion = ResourceLifeTimeManager.IsNetRealization;

            Utils.RunInThread(() =>
            {
                if (isNetVersion)
                {
                    ret = ZvitShared.NetClient.ThreadWorker.RTFDocsAndOtherDocsManager.CreateProcuratoryNetClient(rtfDocList, Client.Globals.UserLogin, Client.Globals.CurrentFirmResolved, out blockedDocs);
                }
                else
                {
                    ret = ObjHelper.GetRTFs.CreateProcuratory(rtfDocList, Client.Globals.UserLogin, Client.Globals.CurrentFirmResolved, out blockedDocs);
                }
            });

            if (blockedDocs.Count > 0)
            {
                StringBuilder builder = new StringBuilder("Дані документи були заблоковані:\r\n");
                foreach (var item in blockedDocs)
                {
                    builder.AppendLine(item);
                }

                MsgBox.Show(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (ret > 0)
            {
                long main = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { ret }, Client.Globals.MainAndChildOrgCodes);
                if (main > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(ret, main);
                _PrevOpenedCardCode = ret;
                // Opened with false as the second argument, where the merged nakl passes true.
                PDRstUtils.OpenDocView(ret, false, false, Client.Globals.CurrentFirmResolved, false);
                ShowDocs();
            }
        }

        /// <summary>
        /// Record 2037 from FormZvitSpr supplies the notation text through its NAME field. A null
        /// or empty record ends the command with nothing changed.
        /// </summary>
        private void add_notation_Execute(ToolBase tool)
        {
            var rec = FormZvitSpr.GetRecord(2037);
            if (rec == null || rec.Count == 0) return;
            var notation = rec["NAME"].ToString();
            var docs = GetDocInfoList();
            List<long> ordinary = new List<long>();
            List<long> archived = new List<long>();
            // The list is split because notations are stored by two services: ordinary cards
            // through GetReps and archived cards through IRDHistory.
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (item.IsArchivedDoc)
                {
                    archived.Add(item.CardCode);
                }
                else
                {
                    ordinary.Add(item.CardCode);
                }
            }
            string retX = null;
            if (ordinary.Count > 0)
            {
                // Only the GetReps call returns text. A non-empty result lists the documents left
                // out and is shown in a text form; the archived call reports nothing here.
                retX = ObjHelper.GetReps.SetNotationFromUser(notation, ordinary, Client.Globals.UserLogin);
            }
            if (archived.Count > 0)
            {
                MELVILIAEnvironment.GetObject<IRDHistory>().SetNotation(archived, notation, Client.Globals.UserLogin);
            }
            if (string.IsNullOrEmpty(retX))
                MsgBox.Show("Примітку збережено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else FormTextPrm.CallFormTextPrm(DateTime.Today.Year, "Примітку збережено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + retX, "Збереження примітки");
            ShowDocs();
        }

        /// <summary>
        /// Clears notations by writing string.Empty through the same two services as
        /// add_notation_Execute.
        /// </summary>
        private void del_notation_execute(ToolBase tool)
        {
            string notation = string.Empty;
            var docs = GetDocInfoList();
            List<long> ordinary = new List<long>();
            List<long> archived = new List<long>();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                // Only cards that currently have a non-empty notation are collected, at the cost
                // of one GetDocNotation call per listed document. Cards without a notation cause
                // no write.
                if (!string.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(item.CardCode)))
                {
                    if (item.IsArchivedDoc)
                    {
                        archived.Add(item.CardCode);
                    }
                    else
                    {
                        ordinary.Add(item.CardCode);
                    }
                }
            }
            string retX = null;
            if (ordinary.Count > 0)
            {
                retX = ObjHelper.GetReps.SetNotationFromUser(notation, ordinary, Client.Globals.UserLogin);
            }
            if (archived.Count > 0)
            {
                MELVILIAEnvironment.GetObject<IRDHistory>().SetNotation(archived, notation, Client.Globals.UserLogin);
            }
            if (string.IsNullOrEmpty(retX))
                MsgBox.Show("Примітку видалено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else FormTextPrm.CallFormTextPrm(DateTime.Today.Year, "Примітку видалено для документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + retX, "Видалення примітки");
            ShowDocs();

            ShowDocs();
        }

        /// <summary>
        /// Lets the user pick a tag in FormHbTag and assigns it to the non-archived documents in
        /// the list; archived ones are skipped. An empty or null list returns before any dialog
        /// opens.
        /// </summary>
        private void add_tag_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            if (docs == null || docs.Count == 0)
                return;

            object watIndex = null;
            using (var frmHbTagChoose = new FormHbTag())
            {
                try
                {
                    // DoEvents processes pending UI messages before the wait screen appears. The
                    // finally block hides the wait screen on every exit from the try, including
                    // the early return on cancel or when no row is selected.
                    Application.DoEvents();
                    watIndex = Client.Globals.MainWindow.ShowWaitScreen();
                    if (frmHbTagChoose.ShowDialog(this) != DialogResult.OK || frmHbTagChoose.SelectedRow == null)
                        return;
                }
                finally
                {
                    if (watIndex != null)
                        Client.Globals.MainWindow.HideWait(watIndex);
                }

                IDFDocsV2 DocImpl = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                List<long> card_codes = new List<long>();
                foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
                {
                    if (!item.IsArchivedDoc)
                    {
                        card_codes.Add(item.CardCode);
                    }
                }
                // The joined string of tag value and description, user login and time in
                // dd.MM.yyyy HH:mm is used only for the length check below. SetDocHBTag receives
                // the selected tag id, not this text.
                string hbTagDescription = string.Format("{0}/{1}/{2}", ObjHelper.GetReps.LoadHBTagValueAndDescription(frmHbTagChoose.SelectedRow.Item1), Client.Globals.UserLogin, DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
                if (hbTagDescription == null || hbTagDescription.Length>500)
                {
                    MsgBox.Show("Назва та опис ярлика перевищують допустиму довжину", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Restarting re-reads the document list and shows the tag dialog again, so a
                    // shorter tag can be chosen. Each overlong choice adds one level of recursion.
                    add_tag_Execute(null);
                    return;
                }
                DocImpl.SetDocHBTag(frmHbTagChoose.SelectedRow.Item1, card_codes, Client.Globals.UserLogin);
                ShowDocs();
            }
        }

        /// <summary>
        /// Clears tags by passing null to SetDocHBTag for non-archived cards whose GetDocTag result
        /// is not -1.
        /// </summary>
        private void del_tag_Execute(ToolBase tool)
        {
            var docs = GetDocInfoList();
            if (docs == null || docs.Count == 0)
                return;
            IDFDocsV2 DocImpl = MELVILIAEnvironment.GetObject<IDFDocsV2>();
            List<long> card_codes = new List<long>();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (!item.IsArchivedDoc && DocImpl.GetDocTag(item.CardCode) !=-1 )
                {
                    card_codes.Add(item.CardCode);
                }
            }
            DocImpl.SetDocHBTag(null, card_codes, Client.Globals.UserLogin);
            ShowDocs();
        }

        /// <summary>
        /// For target type 10104 it looks the source CharCode up in ActCreatingCorr, and for 10105
        /// in VNCreatingCorr; any other type skips both tables. With no entry, the user picks a
        /// template in FormSelectRTFTmpl and gets {frm.CharCode, frm.OwnerEDRPOU}. With an entry,
        /// that entry is returned after an access check on its first element. Null means cancel or
        /// denied access, which both callers treat as an abort.
        /// </summary>
        private string[] GetLinkedDocCharCode(string charCode, SDoc sDocTypeTar)
        {
            string[] ret = null;
            if ((int)sDocTypeTar == 10104)
            {
                RTFDocLinks.ActCreatingCorr.TryGetValue(charCode, out ret);
            }
            else if ((int)sDocTypeTar == 10105)
            {
                RTFDocLinks.VNCreatingCorr.TryGetValue(charCode, out ret);
            }
            if (ret == null)
            {
                using (FormSelectRTFTmpl frm = new FormSelectRTFTmpl(sDocTypeTar))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return null;
                    return new string[] { frm.CharCode, frm.OwnerEDRPOU };
                }
            }
            else
            {
                // Only the table branch checks template access here; a template chosen in the
                // dialog is returned without this check.
                if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, ret[0]))
                {
                    MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                return ret;
            }
        }

        /// <summary>
        /// Does nothing with fewer than two listed documents. It collects non-archived cards: an
        /// ungrouped document adds itself. For the first document seen with a given GrpId, every
        /// card from GetAllDocsLinkedTo is added, or the card itself when that list is empty.
        /// </summary>
        private void groupdocs_Execute(ToolBase tool)
        {
            var manager = new RTFDocLinks();
            var docs = GetDocInfoList();
            if (docs.Count < 2) return;
            var sr = ObjHelper.GetRTFs;
            var cards = new List<long>();
            var dids = new Dictionary<string, bool>();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (!item.IsArchivedDoc)
                {
                    if (string.IsNullOrEmpty(item.GrpId))
                    {
                        cards.Add(item.CardCode);
                    }
                    else
                    {
                        // dids records each handled GrpId so that later members of the same group
                        // add nothing. For example, with three documents of which two share group
                        // G, only the first G member adds G's linked cards.
                        if (!dids.ContainsKey(item.GrpId))
                        {
                            var others = sr.GetAllDocsLinkedTo(item.CardCode);
                            if (others.Count == 0) cards.Add(item.CardCode);
                            else cards.AddRange(others);
                            dids.Add(item.GrpId, true);
                        }
                    }
                }
            }
            if (cards.Count == 0)
                return;


            // Collects the distinct nonzero parent ids of the collected cards.
            var mains = new List<long>();
            foreach (var card in cards)
            {
                var main = ObjHelper.GetReps.GetIDParentByCardCode(card);
                if (!mains.Contains(main) && main != 0)
                    mains.Add(main);
            }
            // More than one distinct parent stops grouping with no change and no message. Exactly
            // one parent is then set on every collected card except the parent itself.
            if (mains.Count() > 1)
                return;
            if (mains.Count() == 1)
            {
                foreach (var card in cards)
                    if (card != mains.First())
                        ObjHelper.GetReps.SetIdParentByCardCode(card, mains.First());
            }

            // The first collected card becomes the link anchor and every other card is linked to
            // it. For example, cards [5, 8, 9] produce the links 5-8 and 5-9.
            long main0 = cards[0];
            for (var ac = 1; ac < cards.Count; ac++)
                sr.AddRdcardLink(main0, cards[ac]);
            ShowDocs();
        }

        /// <summary>
        /// Works in two passes over the same list, including archived documents in the first pass.
        /// A document whose parent id is 0 has the parent cleared on every row GetLinkedDocsRst
        /// returns for it; any other document has only its own parent cleared.
        /// </summary>
        private void degroupdocs_Execute(ToolBase tool)
        {
            var sr = ObjHelper.GetRTFs;
            var catalog = ObjHelper.GetReps;
            var docs = GetDocInfoList();
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (catalog.GetIDParentByCardCode(item.CardCode) == 0)
                {
                    var sr1 = ObjHelper.GetRTFs;
                    List<long> l2 = new List<long>();
                    l2.Add(item.CardCode);
                    var others1 = sr1.GetLinkedDocsRst(l2, Client.Globals.MainAndChildOrgCodes);
                    foreach (RTFDocDS.RDLINKSRSTRow main in others1)
                        catalog.SetIdParentByCardCode(main.CODE, null);
                    continue;
                }
                catalog.SetIdParentByCardCode(item.CardCode, null);
            }
            // All parent clearing finishes before any link is broken, so GetLinkedDocsRst is
            // queried before BreakRdcardLink changes anything. Links are broken only for
            // non-archived documents.
            foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo item in docs)
            {
                if (!item.IsArchivedDoc)
                    sr.BreakRdcardLink(item.CardCode);
            }
            ShowDocs();
        }
    }
}
