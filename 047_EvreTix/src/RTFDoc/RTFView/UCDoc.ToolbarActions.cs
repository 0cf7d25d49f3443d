/*
 * Handles toolbar, status-strip and property-panel actions for an RTF document tab: opening the
 * template designer over the current document and its companion documents, sending, signing,
 * printing, switching between the electronic-form and blank views, highlighting validation errors
 * and building a status caption. Most handlers first run access or license checks, then hand off
 * to RtfOp_N_Execute, Send_internal or the ExecuteAction of each adapter in a navigator's
 * DicDocNavControl. The designer handler copies each document into its template's RtfDocTmpl
 * before the modal dialog and clears those fields afterwards. _PropsTabViewer_Action dispatches
 * named actions by string and reports handling through e.Perfomed, after letting an external
 * _ActionHandler run first.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.Adm;

using MELVILIA.Config;
using MELVILIA.Document;

using ZvitShared.Client;
using ZvitClientInterface;
using Common.UI;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface.RTFDoc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ExeCryptor = ZvitInterface.ExeCryptor;
using ObjHelper = ZvitInterface.ObjHelper;
using RTFTmplDS = ZvitData.RTFTmplDS;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// Контрол документа RTF  
    /// </summary>
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ITabUserPopUp
    {
        #region Interface impementation: ITabUserControl4

        /// <summary>
        /// Does nothing when ParentNavControl.DsgnDocs is empty. The main document's template gets
        /// its own copy of the document, the other documents' templates go into RtfDodTmplList, and
        /// after OK each edited copy replaces the navigator's private vObjectDocument field by
        /// reflection before the adapters reload.
        /// </summary>
        private void DogDsgn_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Keys are the documents opened in the designer; values are their navigators, whose
            // DicDocNavControl adapters are reloaded after OK.
            Dictionary<ZDocumentImplData, RTFDocNav> dicDocNav = ParentNavControl.DsgnDocs;
            if (dicDocNav.Count > 0)
            {
                // The main document is the parent navigator's own document; every other key in
                // dicDocNav is a companion document.
                ZDocumentImplData nav = ParentNavControl.NavDocData;
                // The copy for the designer is made by a binary round trip (ToBinaryString then
                // FromBinaryRTFString), so the dialog edits a separate RTFDocument and the
                // displayed instance is untouched until OK.
                RTFDocument рDocument = nav.GetDocumentInstance() as RTFDocument;
                ((ZRTFTemplateImplData)nav.FTmpl).RtfDocTmpl = RTFDocument.FromBinaryRTFString(рDocument.ToBinaryString());
                ((ZRTFTemplateImplData)nav.FTmpl).DocName = nav.FDocumentName;
                // selTmpl is the same object as nav.FTmpl, which the lines above already cast and
                // filled.
                ZRTFTemplateImplData selTmpl = nav.FTmpl as ZRTFTemplateImplData;
                // A template with both GUID and OwnerEDRPOU set is treated as global and refused;
                // returning here skips the clearing loop at the end, so RtfDocTmpl and DocName
                // stay set on this template.
                if (!string.IsNullOrEmpty(selTmpl.GUID) && !string.IsNullOrEmpty(selTmpl.OwnerEDRPOU))
                {
                    MsgBox.Show("Неможливо редагувати глобальний шаблон", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if ((selTmpl != null))
                {
                    // When the template's dataset has no RDTEMPLATE row yet, it is fetched by
                    // CharCode, current firm and GUID, and only the first returned row is
                    // imported; an empty result leaves the table empty.
                    if (selTmpl.TmplDS.RDTEMPLATE.Count == 0)
                    {
                        RTFTmplDS.RDTEMPLATEDataTable rdt = ObjHelper.GetRTFs.GetRTFTemplate(selTmpl.CharCode, ZvitClientInterface.Client.Globals.CurrentFirm, selTmpl.GUID);
                        if (rdt.Count > 0)
                            selTmpl.TmplDS.RDTEMPLATE.ImportRow(rdt.Rows[0]);
                    }
                }
                // Templates of all other documents are gathered so the designer receives them
                // together with the main template.
                List<ZRTFTemplateImplData> lstData = new List<ZRTFTemplateImplData>();
                foreach (var el in dicDocNav)
                {
                    ZDocumentImplData navEl = el.Key;

                    // Reference comparison, so only the main document's own key is skipped.
                    if (nav != navEl)
                    {

                        // Same binary round-trip copy as for the main document, so each companion
                        // is also edited separately from what is displayed.
                        RTFDocument рDoc = navEl.GetDocumentInstance() as RTFDocument;
                        ((ZRTFTemplateImplData)navEl.FTmpl).RtfDocTmpl = RTFDocument.FromBinaryRTFString(рDoc.ToBinaryString());
                        ((ZRTFTemplateImplData)navEl.FTmpl).DocName = navEl.FDocumentName;
                        lstData.Add((ZRTFTemplateImplData)navEl.FTmpl);
                    }
                }
                ((ZRTFTemplateImplData)nav.FTmpl).RtfDodTmplList = lstData;
                // The dialog is modal; everything below runs only after it closes.
                var frm = new RTFDsgn.FormRTFDsgn((ZRTFTemplateImplData)nav.FTmpl, false, false);

                var dlg = frm.ShowDialog();
                if (dlg == DialogResult.OK)
                {

                    // The field is looked up by name on the runtime type; if it is not found, the
                    // old document is neither disposed nor replaced, but the adapters below still
                    // reload.
                    FieldInfo f = nav.GetType().GetField("vObjectDocument", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetField);
                    if (f != null)
                    {
                        // The displayed instance is disposed before the edited copy takes its
                        // place in the field.
                        рDocument.Dispose();
                        f.SetValue(nav, ((ZRTFTemplateImplData)nav.FTmpl).RtfDocTmpl);
                    }
                    // Every adapter of the parent navigator reloads so that each view shows the
                    // replaced document.
                    foreach (var el in ParentNavControl.DicDocNavControl)
                    {
                        el.Value.ExecuteAction(ExecAction.LoadRtf, tool);
                    }
                    // Each companion document is swapped and reloaded the same way, through its
                    // own navigator taken from the dictionary value.
                    foreach (var el in dicDocNav)
                    {
                        ZDocumentImplData navEl = el.Key;
                        if (nav != navEl)
                        {
                            FieldInfo fl = navEl.GetType().GetField("vObjectDocument", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetField);
                            if (fl != null)
                            {
                                RTFDocument рDoc = navEl.GetDocumentInstance() as RTFDocument;
                                рDoc.Dispose();
                                fl.SetValue(navEl, ((ZRTFTemplateImplData)navEl.FTmpl).RtfDocTmpl);
                            }
                            foreach (var n in el.Value.DicDocNavControl)
                            {
                                n.Value.ExecuteAction(ExecAction.LoadRtf, tool);
                            }
                        }
                    }
                }
                // Runs after both OK and Cancel: the temporary copies, names and companion list
                // are dropped from the templates once the designer is closed.
                foreach (var el in dicDocNav)
                {
                    ((ZRTFTemplateImplData)el.Key.FTmpl).RtfDocTmpl = null;
                    ((ZRTFTemplateImplData)el.Key.FTmpl).DocName = null;
                }
                ((ZRTFTemplateImplData)nav.FTmpl).RtfDodTmplList = null;
            }
        }

        /// <summary>
        /// Stops when Check(true) fails; otherwise sends with the first-sign-to-partner flag as the
        /// second argument to Send_internal.
        /// </summary>
        private void send_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!Check(true))
                return;
            bool isFirstSignToPartner = IsFirstSignatureToPartner();

            Send_internal(null, isFirstSignToPartner, false);
        }

        /// <summary>
        /// Any exception from the lookup is logged with the card code and the result stays false,
        /// so the caller falls back to an ordinary send.
        /// </summary>
        private bool IsFirstSignatureToPartner()
        {
            bool res = false;
            try
            {
                res = ZvitShared.Mechanics.RtfDocManagerShared.IsFirstSignToCounterparty(ParentNavControl.CardCode);
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException($"Sidesign check for {ParentNavControl.CardCode}", ex);
            }
            return res;
        }

        /// <summary>
        /// Signs through RtfOp_3_Execute and then rebuilds the menu, so that items which depend on
        /// the document state are refreshed.
        /// </summary>
        private void signsingledoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RtfOp_3_Execute(null);
            ((ITabUserControl2)this).UpdateMenu();
        }

        /// <summary>
        /// Three gates in order: subsystem print access, user print access, subsystem check; the
        /// first one that fails ends the handler before ParentNavControl.PrintAll runs.
        /// </summary>
        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.Print, true))
                return;
            if (!IsUserAccessible(SettingsType.Print, true))
                return;

            if (!PDRstUtils.CheckSubsystem(_SubSystem))
                return;

            ParentNavControl.PrintAll(tool);
        }

        /// <summary>
        /// Prints only through adapters keyed PrintForm in the current navigator, after subsystem,
        /// user-access and license gates.
        /// </summary>
        private void print_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!PDRstUtils.CheckSubsystem(_SubSystem))
                return;
            if (!IsUserAccessible(SettingsType.Print, true))
                return;

            var cryptor = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            // In 1C interop mode a license check must pass here whatever the document's route,
            // before the route-based check below.
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
            {
                ExeCryptor.KeyChkResult chkRes = cryptor.CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (chkRes != ExeCryptor.KeyChkResult.Ok)
                {
                    ZvitClientInterface.MsgBox.Show(chkRes == ExeCryptor.KeyChkResult.Expired ? EvreTix.Properties.Resources.CmplInvalid :
                        ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            ExeCryptor.KeyChkResult canPrint;
            // When the first RDCARD row has ROUTE equal to 1 the license check is skipped; row 0
            // is read directly, so RDCARD must contain a row.
            if ((_CurrNav.NavDocData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARD[0].ROUTE == 1)
                canPrint = ExeCryptor.KeyChkResult.Ok;
            else
            {
                canPrint = cryptor.CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

                // In 1C mode an Ok result is downgraded to NoRedactorAccessInTrialMode when the
                // module check for the fixed subsystem value fails.
                if (canPrint == ExeCryptor.KeyChkResult.Ok &&
                    this.IsProg1C && !cryptor.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, (SubSystems)2171397))
                {
                    canPrint = ExeCryptor.KeyChkResult.NoRedactorAccessInTrialMode;
                }
            }

            // Printing also proceeds when the license result is not Ok but demo mode allows Print
            // for the main document. Otherwise an Expired result shows CmplInvalid and any other
            // result shows the generic license warning.
            if (canPrint == ExeCryptor.KeyChkResult.Ok ||
                RTFDocMain.CanProcInDemoMode(MainNav.NavDocData, DemoExecAction.Print))
            {
                // Only the PrintForm adapter receives PrintDoc; other views of the navigator are
                // ignored.
                foreach (var el in CurrNavControl.DicDocNavControl)
                {
                    if (el.Key == RTFDocNavEnum.PrintForm)
                        el.Value.ExecuteAction(ExecAction.PrintDoc, tool);
                }
            }
            else
                ZvitClientInterface.MsgBox.Show(canPrint == ExeCryptor.KeyChkResult.Expired ? EvreTix.Properties.Resources.CmplInvalid :
                    ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// System fields are not refreshed for incoming documents; for others the refresh runs in
        /// the current view mode.
        /// </summary>
        private void refresh_sysfld_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (_CurrNav.Route != RTFDocRoute.Income)
                RunAction(ExecAction.RefreshSysFields, _CurrDocViewMode);
        }
        /// <summary>
        /// Both the main-window menu item and the button named rtf_view_mode are relabelled from
        /// PrevNavViewMode, and either may be absent. NextNavViewMode is then activated and stored
        /// as _CurrDocViewMode.
        /// </summary>
        private void rtf_view_mode_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            ToolBase parentTool;
            parentTool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("rtf_view_mode");
            if (parentTool != null)
            {
                parentTool.SharedProps.Caption = GetViewItemName(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.Appearance.Image = GetViewItemImage(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.HotTrackAppearance.Image = GetViewItemImageFill(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.PressedAppearance.Image = GetViewItemImageFill(PrevNavViewMode);
                // The menu item needs its caption on InstanceProps as well as SharedProps; the
                // button gets a tooltip instead.
                parentTool.InstanceProps.Caption = GetViewItemName(PrevNavViewMode);
            }
            parentTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("rtf_view_mode");
            if (parentTool != null)
            {
                parentTool.SharedProps.Caption = GetViewItemName(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.Appearance.Image = GetViewItemImage(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.HotTrackAppearance.Image = GetViewItemImageFill(PrevNavViewMode);
                parentTool.SharedProps.AppearancesSmall.PressedAppearance.Image = GetViewItemImageFill(PrevNavViewMode);
                // Example: with PrevNavViewMode equal to EForm the tooltip is the electronic-form
                // caption followed by " ( ", the shortcut's enum text and " ) ".
                parentTool.SharedProps.ToolTipText = GetViewItemName(PrevNavViewMode) + string.Format(" ( {0} ) ", parentTool.SharedProps.Shortcut);
            }

            ActivateItem(NextNavViewMode);
            _CurrDocViewMode = NextNavViewMode;

            // The designer menu item is hidden after every view switch.
            parentTool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DogDsgn");
            if (parentTool != null)
                parentTool.SharedProps.Visible = false;
            // Only for SEVOVV documents and only on text-control adapters: the EForm view makes
            // them editable, PrintForm makes them read-only, and any other mode leaves them as
            // they are.
            foreach (var el in _CurrNav.DicDocNavControl)
            {
                if (CharCode == "SEVOVV" && el.Value is TxTextControlAdapter)
                {
                    if (_CurrDocViewMode == RTFDocNavEnum.EForm)
                        el.Value.SetReadOnly(false);
                    else if (_CurrDocViewMode == RTFDocNavEnum.PrintForm)
                        el.Value.SetReadOnly(true);
                }
            }
        }

        /// <summary>
        /// Any value other than EForm gets the blank caption.
        /// </summary>
        private string GetViewItemName(RTFDocNavEnum rtfDocEnum)
        {
            if (rtfDocEnum == RTFDocNavEnum.EForm)
                return "Електронна форма";
            else
                return "Бланк";
        }

        /// <summary>
        /// 1C mode uses 16-pixel bitmaps from the ToolBar1C set; otherwise 36-pixel images rendered
        /// from SVG in the ToolBar set. Any non-EForm value gets the blank-view image.
        /// </summary>
        private Image GetViewItemImage(RTFDocNavEnum rtfDocEnum)
        {
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
            {
                if (rtfDocEnum == RTFDocNavEnum.EForm)
                    return ImageHelper.GetBitmap("ToolBar1C", "form_electronic", 16);
                else
                    return ImageHelper.GetBitmap("ToolBar1C", "form_noelectric", 16);
            }
            else
            {

                if (rtfDocEnum == RTFDocNavEnum.EForm)
                    return ImageHelper.GetBitmapFromSvg("ToolBar", "form_electronic", 36);
                else
                    return ImageHelper.GetBitmapFromSvg("ToolBar", "document_view", 36);
            }
        }

        /// <summary>
        /// In 1C mode there is no filled variant, so null goes to the hot-track and pressed images.
        /// </summary>
        private Image GetViewItemImageFill(RTFDocNavEnum rtfDocEnum)
        {
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Prg1C)
                return null;

            if (rtfDocEnum == RTFDocNavEnum.EForm)
                return ImageHelper.GetBitmapFromSvg("ToolBar", "form_electronic_Fill", 36);
            else
                return ImageHelper.GetBitmapFromSvg("ToolBar", "document_view_Fill", 36);
        }

        /// <summary>
        /// Incoming-document edit uses the same operation as the edit button, RtfOp_2_Execute.
        /// </summary>
        private void edit_incoming_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RtfOp_2_Execute(null);
        }

        // Дії's Редагувати: the document's strip button Редагувати
        private void btEdit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RtfOp_2_Execute(null);
        }

        /// <summary>
        /// Shared click handler for the status-strip buttons; the sender is matched by reference,
        /// and a sender that matches no button does nothing.
        /// </summary>
        private void toolStripBtDocState_Click(object sender, EventArgs e)
        {
            if (sender == btEdit)
            {
                RtfOp_2_Execute(null);
            }
            else if (sender == btSign)
            {
                RtfOp_3_Execute(null);
            }
            else if (sender == btSend)
            {
                // btSend does a plain send; btSendFS passes true as the first-sign flag. Both keep
                // the third argument false.
                Send_internal(null, false, false);
            }
            else if (sender == btSendFS)
            {
                Send_internal(null, true, false);
            }
            else if (sender == btAccept)
            {
                RtfOp_5_Execute(null);
            }
            else if (sender == btReject)
            {
                RtfOp_7_Execute(null);
            }
            else if (sender == btSendAgain)
            {
                // Resending uses first-sign mode with the third argument true only in 1C mode when
                // the partner check succeeds; otherwise it falls back to a plain send with both
                // flags false.
                if (IsProg1C && IsFirstSignatureToPartner())

                    Send_internal(null, true, true);

                else
                    Send_internal(null, false, false);
            }
            else if (sender == btAppendix)
            {
                view_docappendix_Execute(null);
            }
        }

        private void HighlightError()
        {
            Dictionary<string, List<int>> dict = new Dictionary<string, List<int>>();
            if (MainNav.NavDocData.ErrorInfo != null)
            {
                // ErrorInfo is cast to List<ErorrInfoImpl>, so it must hold that exact list type.
                foreach (ErorrInfoImpl info in (List<ErorrInfoImpl>)MainNav.NavDocData.ErrorInfo)
                {
                    if (!string.IsNullOrEmpty(info.filedName))
                    {
                        int lineNum = info.line.HasValue ? info.line.Value : 0;
                        if (dict.ContainsKey(info.filedName))
                        {
                            dict[info.filedName].Add(lineNum);
                        }
                        else
                        {
                            dict[info.filedName] = new List<int> { lineNum };
                        }
                    }
                }
                _PropsTabViewer.ShowErrorsTab();
            }
            // The dictionary indexer throws when no PrintForm entry exists; the as cast yields
            // null when that entry is not a text-control adapter.
            TxTextControlAdapter docEditor = MainNav.DicDocNavControl[RTFDocNavEnum.PrintForm] as TxTextControlAdapter;
            // Bank documents, whose EForm entry is a UCBankDocAdapter, get no underline
            // highlighting.
            bool isBank = MainNav.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out var eformControl) && eformControl is UCBankDocAdapter;
            if (docEditor != null && !isBank)
            {
                // When ErrorInfo is null the dictionary is empty, and an empty map is passed.
                docEditor.HighlightUnderlineControl(dict);
            }
            _PropsTabViewer.RefreshErrorTab();
            RefreshDocSendStt();
        }


        /// <summary>
        /// Order: the external handler can claim the action; then the signer check, then a guard
        /// against documents already sent, then the name switch, then print-query actions. Setting
        /// e.Perfomed tells the caller the action was handled.
        /// </summary>
        private void _PropsTabViewer_Action(object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
        {
            if (_ActionHandler != null)
            {
                _ActionHandler(sender, e);
                if (e.Perfomed)
                    return;
            }

            // The signer check applies only to ToSign, Send, SendAgain, Approve and SendAny, and
            // only in Draft, Signed or CtrlPassed state. PostDocumentData runs first so that the
            // check sees current data. HighlightError runs whether the check passes or fails.
            if (RTFSignerChecker != null)
            {
                if (e.Name == "ToSign" || e.Name == DocActions.Send.ToString() || e.Name == DocActions.SendAgain.ToString() || e.Name == DocActions.Approve.ToString()
                   || e.Name == "SendAny")
                {
                    PostDocumentData();//нужно принудительно обновить подпись

                    if (_CurrNav.NavDocData.FDocState == DocState.Draft ||
                        _CurrNav.NavDocData.FDocState == DocState.Signed ||
                        _CurrNav.NavDocData.FDocState == DocState.CtrlPassed)
                    {
                        if (!SignerChecker.CheckRTFSignerName(RTFSignerChecker, MainNav.NavDocData, ZvitClientInterface.Client.Globals.UserID))
                        {
                            e.Perfomed = true;
                            HighlightError();
                            return;
                        }
                    }
                    HighlightError();
                }
            }
            // The send state is read again from the server for the card; if it is already
            // SingleDone, SequencePartDonePartWait or Done, these four actions are refused and a
            // message is shown.
            if (e.Name == "Send" || e.Name == "SendAgain" || e.Name == "Revoke" || e.Name == "SendDocUrl")
            {
                if (new[] { (int)DocSignOpen.State.SingleDone, (int)DocSignOpen.State.SequencePartDonePartWait, (int)DocSignOpen.State.Done }.
                Contains((int)ObjHelper.GetReps.GetCardSendSTT(_CurrNav.CardCode)))
                {
                    e.Perfomed = true;
                    ZvitClientInterface.MsgBox.Show("Операція неможлива. Дані оновлено.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Cases that do not set e.Perfomed (the two SendDocForTheFirstSign message boxes,
            // SetExecuted, SetRevoked, SetTerminated and Check) leave the flag as it came in.
            switch (e.Name)
            {
                //Открывает карточку для редактирования
                case "Edit":
                    RtfOp_2_Execute(null);
                    e.Perfomed = true;
                    ((ITabUserControl2)this).UpdateMenu();
                    break;
                //Подготовка к отправке на подпись 
                case "ToSign":
                    // Each of these calls UpdateToNormalDoc with the action name before running
                    // the operation.
                    RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Name);
                    RtfOp_1_Execute(null);
                    e.Perfomed = true;
                    break;
                //Подпись
                case "Sign":
                    RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Name);
                    RtfOp_3_Execute(null);
                    e.Perfomed = true;
                    ((ITabUserControl2)this).UpdateMenu();

                    break;

                //Согласовать (вихідний/сопроводительный)
                case "Approve":
                    // UpdateToNormalDoc runs only while the document has not been sent.
                    if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.NonSend)
                    {
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    }
                    // The accept path is taken for incoming documents awaiting approval or
                    // re-approval, and for sent documents in ForReApproveSendPrt2; any other state
                    // signs through RtfOp_3_Execute.
                    if ((_CurrNav.Route == RTFDocRoute.Income) && ((_CurrNav.NavDocData.FDocSendStt == DocSendStt.ForApproveIncome)
                        || (_CurrNav.NavDocData.FDocSendStt == DocSendStt.ForReApproveIncome))
                         || (_CurrNav.Route == RTFDocRoute.Send) && _CurrNav.NavDocData.FDocSendStt == DocSendStt.ForReApproveSendPrt2)
                    {
                        this.AcceptIncomingDoc(true);
                    }
                    else
                        RtfOp_3_Execute(null);

                    e.Perfomed = true;
                    break;

                //подписать по ссылке
                case "SignHref":
                    // The link-based variants differ only in the target state passed to
                    // SignHRef_Execute.
                    if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.NonSend)
                    {
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Name);
                    }
                    SignHRef_Execute(null, DocSendStt.ForSignIncomeHref);
                    e.Perfomed = true;
                    break;

                //согласовать по ссылке 
                case "ApproveHref":
                    if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.NonSend)
                    {
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Name);
                    }
                    SignHRef_Execute(null, DocSendStt.ForApproveIncomeHref);
                    e.Perfomed = true;
                    break;

                case "SendDocForTheFirstSign":
                    System.Windows.Forms.MessageBox.Show("SendDocForTheFirstSign");
                    break;
                case "SendDocForTheFirstSignAction":
                    System.Windows.Forms.MessageBox.Show("SendDocForTheFirstSignAction");
                    break;

                // Both names share the first-sign send, with the third argument false.
                case "sendFS":
                case "SendDocForTheFirstSignHref":
                    Send_internal(null, true, false);
                    e.Perfomed = true;
                    break;

                // Side-sign is set to 1 on the current navigator before a plain send.
                case "Send":
                    RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Name);
                    RtfRstManager.SetSideSignInCurrNav(_CurrNav, 1);
                    Send_internal(null, false, false);
                    e.Perfomed = true;
                    break;
                case "SendAgain":
                    // Unlike IsFirstSignatureToPartner, an exception from this lookup is not
                    // caught here.
                    bool isFirstSignToPartner = ZvitShared.Mechanics.RtfDocManagerShared.IsFirstSignToCounterparty(_CurrNav.CardCode);
                    Send_internal(null, isFirstSignToPartner, true);
                    e.Perfomed = true;
                    break;
                // Calls Send directly with the ForSignOutSt target state instead of going through
                // Send_internal.
                case "SendAny":
                    Send(_CurrNav, DocSendStt.ForSignOutSt, true, false);
                    e.Perfomed = true;
                    break;

                case "SetEditForReSent":
                    SetEditForReSend();
                    e.Perfomed = true;
                    break;

                case "Accept":
                    // SEVOVV documents use their own accept handler; all others accept through
                    // AcceptIncomingDoc(false).
                    if (_CurrNav.CharCode == "SEVOVV")
                        accept_sevovv_Execute(null);
                    else
                        AcceptIncomingDoc(false);
                    e.Perfomed = true;
                    break;

                case "Archive":
                    RtfOp_6_Execute(null);
                    e.Perfomed = true;
                    break;

                case "Discuss":
                    // SEVOVV documents use their own reject handler; all others reject through
                    // RtfOp_7_Execute.
                    if (_CurrNav.CharCode == "SEVOVV")
                        reject_sevovv_Execute(null);
                    else
                        RtfOp_7_Execute(null);
                    e.Perfomed = true;
                    break;

                case "Cancel":
                    Cancel_Execute(null);
                    e.Perfomed = true;
                    break;

                case "SetExecuted":
                    this.SetExecuted();
                    break;

                case "SetRevoked":
                    this.SetRevoked();
                    break;

                case "SetTerminated":
                    SetTerminated();
                    break;

                case "CheckMail":
                    ZvitClientInterface.Utils.GetMailer().Receive(false);
                    e.Perfomed = true;
                    break;

                case "MoveToTrash":
                    // The flag is set before the call, so the action counts as handled even if the
                    // operation stops partway.
                    e.Perfomed = true;
                    MoveToTrash();
                    break;

                case "RestoreFromTrash":
                    e.Perfomed = true;
                    RestoreFromTrash();
                    break;

                case "MoveDocToArchive":
                    MoveToArchiveAction();
                    e.Perfomed = true;
                    break;
                case "sendKvtAgain":
                    PDRstUtils.SendKvtAgain(new List<long> { MainNav.CardCode });
                    e.Perfomed = true;
                    break;

                case "Check":
                    Check(false);
                    break;
                case "Revoke":
                    // The revoke request covers one document built from the card code and its
                    // document type. Send state, context menu, journal, images and send-menu
                    // visibility are refreshed only when it succeeds; e.Perfomed is set in both
                    // outcomes.
                    if (PDRstUtils.Revoke(new PDRstUtils.DocInfoList { PDRstUtils.GetDocInfo(_CurrNav.CardCode, ObjHelper.GetRTFs.GetSDocType(_CurrNav.CardCode)) }))
                    {
                        _PossibleActions = _CurrNav.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
                        SetContextMenu();
                        _PropsTabViewer.UpdateCardJournal();
                        UpdateImages();
                        RTFDocMenus.UpdateMenuStatusVisible(false, "send");

                    }
                    e.Perfomed = true;
                    break;
                case "SendDocUrl":
                    EvreTix.Doc.OnlinePublishManager.PublishDocuments(new List<long> { _CurrNav.CardCode });
                    _PropsTabViewer.UpdateCardJournal();
                    UpdateImages();
                    e.Perfomed = true;
                    break;
                case "CreateAnswerSev":
                    createAnswer_Execute(null);
                    e.Perfomed = true;
                    // Returns instead of breaking, so the print-query check below is skipped for
                    // this action.
                    return;
            };

            // Print-query actions are matched against enum names after the switch, and the
            // document's current print-query state is read from the server and passed along.
            if (e.Name == PrintDocQueryAction.PQSnd.ToString() || e.Name == PrintDocQueryAction.PQStt.ToString()
                || e.Name == PrintDocQueryAction.PQSndAgain.ToString())
            {
                e.Perfomed = true;
                PDRstUtils.SendPrintDocQuery(MainNav.CardCode, false, (PrnQryStt)ObjHelper.GetRTFs.GetDocPrnStt(MainNav.CardCode));
                _PropsTabViewer.UpdateCardJournal();
            }
        } //private void _PropsTabViewer_Action( object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e )

        /// <summary>
        /// Maps the document's send state and, for unsent documents, its check status to a resource
        /// caption; the setter ignores its value. The sign states are looked up in a queue built
        /// for the current firm.
        /// </summary>
        public string DocStateText
        {
            get
            {
                ZDocumentImplData nav = ParentNavControl.NavDocData;
                SignInfo[] sings = DocSignHelper.CreateSignQueueList(ZvitClientInterface.Client.Globals.CurrentFirm, ZFormPartSubSys.FormHPart);

                string strStt = string.Empty;
                switch (nav.FDocSendStt)
                {
                    case DocSendStt.NonSend:
                        // Only for unsent documents does the check status decide the caption;
                        // Ready2Send and Ready2Post share one.
                        switch (nav.FStatus)// стан документа(перевірок)
                        {
                            case DocStatus.Ready2Send:
                            case DocStatus.Ready2Post:
                                strStt = GalsaRix.RstNavOne2;
                                break;
                            case DocStatus.CtrlPassedAlien:
                                strStt = GalsaRix.RstNavOne15;
                                break;
                            case DocStatus.CtrlPassed:
                                strStt = GalsaRix.RstNavOne3;
                                break;
                            case DocStatus.Signed:
                                strStt = GalsaRix.RstNavOne4;
                                break;
                            default:
                                break;
                        }
                        break;
                    case DocSendStt.ForSign:
                        // Checked in priority order: RecycledRefuse, then Waited, then Filled; if
                        // none is present the caption stays empty.
                        if (SignInfo.ContainsState(sings, DocSignState.RecycledRefuse))
                            strStt = GalsaRix.RstNavOne6;
                        else if (SignInfo.ContainsState(sings, DocSignState.Waited))
                            strStt = GalsaRix.RstNavOne7;
                        else if (SignInfo.ContainsState(sings, DocSignState.Filled))
                            strStt = GalsaRix.RstNavOne8;
                        break;
                    case DocSendStt.ForSignIncome:
                        // Same order without RecycledRefuse, and the fallback caption is
                        // RstNavOne9 instead of empty.
                        if (SignInfo.ContainsState(sings, DocSignState.Waited))
                            strStt = GalsaRix.RstNavOne7;
                        else if (SignInfo.ContainsState(sings, DocSignState.Filled))
                            strStt = GalsaRix.RstNavOne8;
                        else
                            strStt = GalsaRix.RstNavOne9;
                        break;
                    case DocSendStt.SendCompletePartial:
                        if (SignInfo.ContainsState(sings, DocSignState.Filled))
                            strStt = GalsaRix.RstNavOne8;
                        else
                            strStt = GalsaRix.RstNavOne9;
                        break;
                    case DocSendStt.SendComplete:
                        strStt = GalsaRix.RstNavOne9;
                        break;
                    //Отправлено подписаным             
                    case DocSendStt.Arrived:
                    case DocSendStt.Signed:
                        strStt = GalsaRix.RstNavOne10;
                        break;
                    case DocSendStt.Imported:
                        strStt = GalsaRix.RstNavOne11;
                        break;
                    case DocSendStt.Accepted:
                        strStt = GalsaRix.RstNavOne12;
                        break;
                    case DocSendStt.Executed:
                        strStt = GalsaRix.RstNavOne13;
                        break;
                    case DocSendStt.Revoked:
                        strStt = GalsaRix.RstNavOne14;
                        break;
                    // SignDone, SendProcess and any unlisted state give an empty caption.
                    case DocSendStt.SignDone:
                    case DocSendStt.SendProcess:
                        break;
                    default:
                        break;
                } //switch (nav.DocSendStt)
                return strStt;
            }
            set { }
        }
        #endregion
        /// <summary>
        /// Always reports a single visible page.
        /// </summary>
        public int VisiblePageCount
        {
            get
            {
                return 1;
            }
        }

    }
}
