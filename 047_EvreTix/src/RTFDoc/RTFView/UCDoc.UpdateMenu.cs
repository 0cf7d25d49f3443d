/*
 * Handles the toolbar commands that create a linked document from the one shown, and rebuilds the
 * main window's menu and toolbar state for that document. Each create handler follows one pattern.
 * It checks template rights and stops with an access message if they are denied. It then creates
 * the new card through RTFDocLinks from MainNav.CardCode. If the returned code is positive, it
 * attaches the new card to its main linked document and opens it. UpdateMenu reads the state of
 * _CurrNav and MainNav and applies show, hide, enable and disable steps in sequence. Later steps
 * overwrite earlier ones, so reordering them changes what the user sees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface.Client;
using MELVILIA.Document;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using RDProps = ZvitInterface.RTFDoc.RDProps;
using ZvitShared.Helpers;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;


namespace EvreTix.RTFDoc.RTFView
{
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ITabUserPopUp
    {
        #region Methodss_add

        /// <summary>
        /// Builds the NaklOpt flag set from TOVNakl plus either JurFirmUser or FizFirmUser,
        /// depending on whether the current firm is a legal entity. The check is the same one
        /// IsNaklReadOnly performs, written inline here.
        /// </summary>
        private void addnnoninvoice_Execute(ToolBase tool)
        {
            var nklOpt = NaklOpt.TOVNakl;
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                nklOpt |= NaklOpt.JurFirmUser;
            }
            else
            {
                nklOpt |= NaklOpt.FizFirmUser;
            }
            // The check is made with no char code and the flag set built above. A true result
            // shows the access error and stops before any card is created.
            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(Globals.UserID, null, nklOpt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            RTFDocLinks linked = new RTFDocLinks();
            // The new card is built from the main navigator's card, not from _CurrNav. Autocalc is
            // queried with no char code.
            long newCard_Code = linked.CreateNaklOnRtfDoc(MainNav.CardCode, Globals.UserID, Globals.IsCurrFirmJur, Globals.CurrentFirmEDRPOU
                                                          , IsAutocalcEnabled(null, false)
                                                          );

            // Only a positive code counts as a created card. Zero or a negative value skips parent
            // linking and opening, and gives no message.
            if (newCard_Code > 0)
            {
                // Looks up the main linked document of the new card among the current organisation
                // codes. When the result is positive, it is stored as the new card's parent, so
                // the card is linked before its view opens.
                var list = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { newCard_Code }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                if (list > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(newCard_Code, list);
                // Opens the new card under the fixed char code "J1201008" rather than the source
                // document's code. The same call appears in the two other nakl handlers.
                PDRstUtils.OpenDocView(newCard_Code, true, true, "J1201008", Globals.CurrentFirmResolved, false, true, SubSystems.RSDCS_APM_SUBSYS);
            }

        }

        /// <summary>
        /// Returns a two-element pair whose first element is the target template char code and
        /// whose second is used by callers as the owner EDRPOU, or null when the user cancels or
        /// lacks rights. For RTFAct and VNPRO targets, a fixed correspondence table keyed by the
        /// source char code is tried first. Any other target type, or a source code missing from
        /// the table, leads to the template selection dialog.
        /// </summary>
        private string[] GetLinkedDocCharCode(string charCode, SDoc sDocTypeTar)
        {
            string[] linkedDocCharCode = null;
            if (sDocTypeTar == SDoc.RTFAct)
            {
                RTFDocLinks.ActCreatingCorr.TryGetValue(charCode, out linkedDocCharCode);
            }
            else if (sDocTypeTar == SDoc.VNPRO)
            {
                RTFDocLinks.VNCreatingCorr.TryGetValue(charCode, out linkedDocCharCode);
            }

            // A null result here means no table entry was found. The user's choice in
            // FormSelectRTFTmpl then decides, and Cancel returns null so the caller can abort.
            if (linkedDocCharCode == null)
            {
                FormSelectRTFTmpl dlg = new FormSelectRTFTmpl(sDocTypeTar);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The dialog path skips the read-only check that the table path performs
                    // below.
                    return new string[] { dlg.CharCode, dlg.OwnerEDRPOU };
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Table-derived codes are checked for write rights with NaklOpt.None and the
                // mapped char code. Denial shows the access error and returns null, which callers
                // treat the same as a cancel.
                if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(Globals.UserID, linkedDocCharCode[0],
                                                                            NaklOpt.None))
                {
                    MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                return linkedDocCharCode;
            }
        }

        /// <summary>
        /// SDoc.ZRemark is neither RTFAct nor VNPRO, so GetLinkedDocCharCode goes straight to the
        /// template dialog for this command.
        /// </summary>
        private void addActDif_Execute(ToolBase tool)
        {
            RTFDocLinks linked = new RTFDocLinks();
            string[] selectedCharCode = GetLinkedDocCharCode(CharCode, SDoc.ZRemark);

            // A null pair means the user cancelled or was refused. Nothing is created in that
            // case.
            if (selectedCharCode == null) return;

            // Unlike the nakl handlers, this passes the selected char code and owner to the
            // creator, and asks IsAutocalcEnabled about that specific template with true as its
            // second argument.
            long newCard_Code = linked.CreateRtfDocOnRtfDoc(MainNav.CardCode, Globals.UserID, selectedCharCode[0], selectedCharCode[1],
                                                            IsAutocalcEnabled(selectedCharCode[0], true)
                                                            );

            if (newCard_Code > 0)
            {
                var list = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { newCard_Code }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                if (list > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(newCard_Code, list);
                // Opens the card under the selected char code. The second argument is false here,
                // where the nakl handlers pass true.
                PDRstUtils.OpenDocView(newCard_Code, false, true, selectedCharCode[0], Globals.CurrentFirmResolved, false, true, SubSystems.RSDCS_APM_SUBSYS);
            }
        }

        /// <summary>
        /// Same creation flow as addnnoninvoice_Execute, but the rights check goes through
        /// IsNaklReadOnly, which has already shown the message by the time it returns true.
        /// </summary>
        private void addnaklonvn_Execute(ToolBase tool)
        {
            if (IsNaklReadOnly())
                return;

            RTFDocLinks linked = new RTFDocLinks();
            // Будем брать данные с первоисточника - Видаток накл/Вимога наакладна
            long newCard_Code = linked.CreateNaklOnRtfDoc(MainNav.CardCode, Globals.UserID, Globals.IsCurrFirmJur, Globals.CurrentFirmEDRPOU
                                                          , IsAutocalcEnabled(null, false));
            if (newCard_Code > 0)
            {
                var list = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { newCard_Code }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                if (list > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(newCard_Code, list);
                PDRstUtils.OpenDocView(newCard_Code, true, true, "J1201008", Globals.CurrentFirmResolved, false, true, SubSystems.RSDCS_APM_SUBSYS);
            }
        }

        /// <summary>
        /// Identical to addnaklonvn_Execute apart from the command it is bound to. Both create from
        /// MainNav.CardCode with the same arguments.
        /// </summary>
        private void addnaklonact_Execute(ToolBase tool)
        {
            if (IsNaklReadOnly())
                return;
            RTFDocLinks linked = new RTFDocLinks();

            // Будем брать данные с первоисточника - видаток накл/акт виконаних робіт
            long newCard_Code = linked.CreateNaklOnRtfDoc(MainNav.CardCode, Globals.UserID, Globals.IsCurrFirmJur, Globals.CurrentFirmEDRPOU
                                                          , IsAutocalcEnabled(null, false)
                                                          );

            if (newCard_Code > 0)
            {
                var list = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { newCard_Code }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                if (list > 0)
                    ObjHelper.GetReps.SetIdParentByCardCode(newCard_Code, list);
                PDRstUtils.OpenDocView(newCard_Code, true, true, "J1201008", Globals.CurrentFirmResolved, false, true, SubSystems.RSDCS_APM_SUBSYS);
            }
        }

        /// <summary>
        /// Returns true after showing OperationAccessError when the nakl template set for the
        /// current firm kind is read-only for this user. Callers only need to return on true. The
        /// flag set is TOVNakl plus JurFirmUser for a legal-entity firm, otherwise FizFirmUser.
        /// </summary>
        private bool IsNaklReadOnly()
        {
            var nklOpt = NaklOpt.TOVNakl;
            if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
            {
                nklOpt |= NaklOpt.JurFirmUser;
            }
            else
            {
                nklOpt |= NaklOpt.FizFirmUser;
            }
            if (ZvitInterface.ObjHelper.GetRTFs.CheckIsTemplateReadOnly(Globals.UserID, null, nklOpt))
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
            return false;
        }

        #endregion

        #region Inner Properties
        /// <summary>
        /// Reads from _CurrNav, while SDocType below reads from MainNav, so the two properties can
        /// describe different navigators.
        /// </summary>
        public string CharCode
        {
            get { return _CurrNav.CharCode; }
        }

        /// <summary>
        /// Takes the document type from the first RDCARD row of the main navigator's template data.
        /// The template must be a ZRTFTemplateImplData with at least one row for this to succeed.
        /// Any other template object yields -1 cast to SDoc.
        /// </summary>
        public SDoc SDocType
        {
            get
            {
                ZvitInterface.RTFDoc.ZRTFTemplateImplData fTmpl = MainNav.NavDocData.FTmpl as ZvitInterface.RTFDoc.ZRTFTemplateImplData;
                if (fTmpl != null)
                {
                    return (SDoc)fTmpl.TmplDS.RDCARD[0].SDOCTYPE;
                }
                return (SDoc) (-1);
            }
        }
        #endregion Inner Properties


        #region ITabUserControl2 Members


        /// <summary>
        /// Recomputes every document-related toolbar item for the current tab. It returns early,
        /// leaving the menu untouched, when the control is in show-only mode, has no main
        /// navigator, or the current navigator has no document data. After these guards the method
        /// dereferences MainNav.NavDocData and _CurrNav freely.
        /// </summary>
        void ITabUserControl2.UpdateMenu()
        {
            if (bSetShowOnly)
                return;
            if (MainNav == null)
                return;
            if (_CurrNav.NavDocData == null)
                return;

            //setting the current period
            string strPeriod = ZvitInterface.PeriodInfo.GetPeriodAnsiName(_CurrNav.NavDocData.FCardData.PERDATE,
                (ZvitInterface.EPeriodType)_CurrNav.NavDocData.FCardData.PERTYPE, true);


            ToolBase tb;

            // The three SEVOVV actions are hidden for every other char code. For SEVOVV itself
            // this method leaves their visibility as it was.
            if (CharCode != "SEVOVV")
            {
                tb = Globals.MainWindow.GetMenuItemByName("accept_sevovv");
                if (tb != null)
                {
                    tb.SharedProps.Visible = false;
                }
                tb = Globals.MainWindow.GetMenuItemByName("reject_sevovv");
                if (tb != null)
                {
                    tb.SharedProps.Visible = false;
                }

                tb = Globals.MainWindow.GetMenuItemByName("createAnswer");
                if (tb != null)
                {
                    tb.SharedProps.Visible = false;
                }
            }

            // The period caption is built from the card's PERDATE and PERTYPE through
            // PeriodInfo.GetPeriodAnsiName.
            Globals.MainWindow.SetPerName("Період: " + strPeriod);

            // Possible send actions are recomputed from the props viewer and the operation filter
            // before the context menu is rebuilt.
            _PossibleActions = ParentNavControl.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
            SetContextMenu();
            
            #region Меню типу перегляду
            tb = Globals.MainWindow.GetMenuItemByName("rtf_view_mode");
            tb = Globals.MainWindow.GetMenuItemByName("emulateISPRO");

            // The emulateISPRO item is visible and enabled only while the document is in its
            // prepare stage and the client runs InZvit. Otherwise it is both hidden and disabled.
            if (tb != null)
            {
                tb.SharedProps.Visible =
                    tb.SharedProps.Enabled = MainNav.NavDocData.SendSttPrepare && Globals.InZvit;
            }

            // Coordinate extract documents lose check, system-field refresh, autocalc, copy and
            // the view-mode toggle. The items are disabled through RTFDocMenus and then hidden and
            // disabled directly on each tool found by name.
            if (SDocType == SDoc.ExtractCoord)
            {
                List<string> hideMenuItems = new List<string>()
                    {"check_doc","refresh_sysfld", "autocalc_doc","copy","rtf_view_mode"};
                RTFDocMenus.UpdateMenuStatusEnabled(false, hideMenuItems.ToArray());
                foreach (string mItem in hideMenuItems)
                {
                    tb = Globals.MainWindow.GetMenuItemByName(mItem);
                    if (tb != null)
                    {
                        tb.SharedProps.Visible =
                            tb.SharedProps.Enabled = false;
                    }
                }
            }

            // The protocol toggle is visible only in the IsProg1C layout. Its enabled state is not
            // touched here.
            tb = Globals.MainWindow.GetMenuItemByName("show_hide_protocol");
            if (tb != null)
            {
                tb.SharedProps.Visible = IsProg1C;
            }
            #endregion Меню типу перегляду

            #region Меню створення
            // Documents whose template group equals the waybill group get the transport-document
            // create menu. All others get the primary-document one. The generic "add" item is
            // hidden in both branches.
            if (ObjHelper.GetRTFs.GetGroupId(CharCode, true) == PDRstUtils.GetWayBillRTFGroup())
            {
                // транспортный документ
                bool isWBEditable = IsUserAccessible(SettingsType.SubSystemAccess1, false);
                RTFDocMenus.ShowMenu(new string[] {
                    "addttn", "addttnal", 
                                                    "addttnsp", "addttrtf" });

                // "addttn" is always enabled. The other three waybill items follow
                // SubSystemAccess1.
                RTFDocMenus.EnableMenu(new string[] { "addttn" });
                if (isWBEditable)
                {
                    RTFDocMenus.EnableMenu(new string[] { 
                    "addttnal", "addttnsp", "addttrtf" });
                }
                else
                {
                    RTFDocMenus.DisableMenu(new string[] { 
                    "addttnal", "addttnsp", "addttrtf" });
                }
                RTFDocMenus.HideMenu(new string[] { "add" });
            }
            else
            {
                // первинні документи
                bool isIncomingEditable = IsUserAccessible(SettingsType.SubSystemAccess3, false);
                RTFDocMenus.ShowMenu(new string[] {
                    "addprimarydoc", 
                    "addprnew"
                                                    });

                // "addprnew" is always enabled, and the other three follow SubSystemAccess3.
                // addprnakl and addprdodnakl are hidden right after, so only their enabled state
                // changes, and addprimarydoc is the only rights-dependent item left visible.
                RTFDocMenus.EnableMenu(new string[] { "addprnew" });
                if (isIncomingEditable)
                {
                    RTFDocMenus.EnableMenu(new string[] {
                    "addprimarydoc", 
                    "addprnakl","addprdodnakl"
                    });
                }
                else
                {
                    RTFDocMenus.DisableMenu(new string[] { 
                    "addprimarydoc", 
                    "addprnakl","addprdodnakl"
                    });
                }
                RTFDocMenus.HideMenu(new string[] { "add", "addprnakl", "addprdodnakl", "addpr" });
            }

            // The view toggle shows the caption and images of NextNavViewMode, the mode a click
            // would switch to. The tooltip appends the shortcut in the form "Name ( shortcut ) ".
            tb = Globals.MainWindow.GetButtonToolByName("rtf_view_mode");
            if (tb != null)
            {
                tb.SharedProps.Caption = GetViewItemName(NextNavViewMode);
                tb.SharedProps.AppearancesSmall.Appearance.Image = GetViewItemImage(NextNavViewMode);
                tb.SharedProps.AppearancesSmall.HotTrackAppearance.Image = GetViewItemImageFill(NextNavViewMode);
                tb.SharedProps.AppearancesSmall.PressedAppearance.Image = GetViewItemImageFill(NextNavViewMode);

                tb.SharedProps.ToolTipText = GetViewItemName(NextNavViewMode) + String.Format(" ( {0} ) ", tb.SharedProps.Shortcut);
            }

            // A document counts as in the trash only when its card data exists and INTRASH is
            // non-null and greater than zero.
            bool isOnTrash = _CurrNav != null
                             && _CurrNav.NavDocData.FCardData != null
                             && !_CurrNav.NavDocData.FCardData.IsINTRASHNull()
                             && _CurrNav.NavDocData.FCardData.INTRASH > 0;
            // Send is offered only for an outgoing document outside the trash, in none of the six
            // excluded signing or reject states, and only on its last version. A multi-sided
            // template must also not yet be in State4_SentToReciever, and the user needs
            // SubSystemAccess4.
            if (!isOnTrash
                && _CurrNav != null
                && _CurrNav.Route == RTFDocRoute.Send
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State53_RejectSigningStage2
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State20_SigningStage1
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State16_SigningStage2
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State19_RejectedSigningStage1ToCreator
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State145_SidesLessonFalseSignerEDRPOU
                && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State144_SidesLessonFalseSigner
                && ZvitInterface.ObjHelper.GetRTFs.IsLastVersionDoc(CardCode)
                    && (!rtfTemplate.HasMultiSides || (rtfTemplate.HasMultiSides && _CurrNav.NavDocData.FDocSendStt != DocSendStt.State4_SentToReciever))
                    && IsUserAccessible(SettingsType.SubSystemAccess4)
                    )
            {
                RTFDocMenus.UpdateMenuStatusEnabled(true, new string[] { "send" });
                RTFDocMenus.UpdateMenuStatusVisible(true, new string[] { "send" });
                // In the IsProg1C layout the sendFS pair is enabled and shown only while the
                // document is still in State0_CreatedMainAccountant.
                if (IsProg1C)
                {
                    bool enable = (_CurrNav.NavDocData.FDocSendStt
                                   == DocSendStt.State0_CreatedMainAccountant);
                    RTFDocMenus.UpdateMenuStatusEnabled(enable, new string[] { "btSendFS", "sendFS" });
                    RTFDocMenus.UpdateMenuStatusVisible(enable, new string[] { "btSendFS", "sendFS" });
                }
            }
            else
            {
                RTFDocMenus.HideMenu(new string[] { "send" });
                // When sending is not offered, the 1C layout also hides RtfOp_3, RtfOp_4, sendFS
                // and btCheck. Outside State0 it disables and hides btSendFS, both as a menu item
                // and as the btSendFS control.
                if (IsProg1C)
                {
                    RTFDocMenus.HideMenu(new string[] { "RtfOp_3", "RtfOp_4", "sendFS", "btCheck" });
                    if ((_CurrNav.NavDocData.FDocSendStt != DocSendStt.State0_CreatedMainAccountant))
                    {
                        RTFDocMenus.HideMenu(new string[] { "btSendFS" });
                        RTFDocMenus.UpdateMenuStatusEnabled(false, new string[] { "sendFS", "btSendFS" });
                        RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "sendFS", "btSendFS" });
                        btSendFS.Enabled = false;
                        btSendFS.Visible = false;
                    }
                }
            }

            // Меню с оперциями на ЭЦП
            RTFDocMenus.UpdateMenuStatusEnabled(Globals.InZvit, new string[] { "DogDsgn" });
            // The signature-operations item follows InZvit for both its enabled and visible state.
            RTFDocMenus.UpdateMenuStatusVisible(Globals.InZvit, new string[] { "DogDsgn" });

            // PD010125 documents never show send, whatever the decision above was.
            if (CharCode == "PD010125")
            {
                RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "send" });
            }

            // Revoke is considered only for outgoing documents in State4_SentToReciever or
            // State19. For RengThird documents it is hidden in State4 and shown in State19; all
            // other types show it in both states. The type here comes from GetSDocType(CardCode),
            // not from the SDocType property.
            if (MainNav.NavDocData.FDocSendStt != DocSendStt.State53_RejectSigningStage2
                && MainNav.Route == RTFDocRoute.Send
                && (MainNav.NavDocData.FDocSendStt == DocSendStt.State4_SentToReciever
                    ||
                    MainNav.NavDocData.FDocSendStt == DocSendStt.State19_RejectedSigningStage1ToCreator)
                )
            {
                RTFDocMenus.UpdateMenuStatusVisible(
                    (ZvitInterface.ObjHelper.GetRtfDoc.GetSDocType(CardCode) == SDoc.RengThird) ? 
                    (MainNav.NavDocData.FDocSendStt != DocSendStt.State4_SentToReciever) : true, 
                    new string[] { "revoke" });
            }
            else
            {
                RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "revoke" });
            }

            if (IsProg1C)
            {
                // The appendix items appear only when the props viewer reports at least one
                // appendix.
                bool continueVisible = (_PropsTabViewer.GetAppendixCount() > 0);
                RTFDocMenus.UpdateMenuStatusVisible(continueVisible, new string[] { "view_docappendix" });
                RTFDocMenus.UpdateMenuStatusVisible(continueVisible, new string[] { "btAppendix" });
            }

            // Добавление связанных документов
            RTFDocMenus.UpdateMenuStatusEnabled(false, new string[] { "add_rec", "edit_rec","del_rec", "link_primary_doc","set_pctop_ex" });
            // All five record tools are first disabled through RTFDocMenus. The loop then sets
            // Visible and Enabled to the same value for each tool found. add_rec, edit_rec and
            // del_rec end hidden, copy follows SubSystemAccess3, and link_primary_doc and
            // set_pctop_ex keep whatever visibility they already had.
            List<string> toolList = new List<string> {"add_rec", "edit_rec","del_rec", "link_primary_doc","set_pctop_ex", "copy" };
            foreach (string toolName in toolList)
            {
                tb = Globals.MainWindow.GetButtonToolByName(toolName);
                if (tb != null)
                {
                    bool visible = tb.SharedProps.Visible;
                    switch (toolName)
                    {
                        case "add_rec":
                        case "del_rec":
                        case "edit_rec":
                        case "move":
                            visible = false;
                            break;
                        case "add":
                            visible = IsUserAccessible(SettingsType.SubSystemAccess3) && !RTFDocMain.IsACSKDocs(CharCode);
                            break;
                        case "copy":
                            visible = IsUserAccessible(SettingsType.SubSystemAccess3);
                            break;
                    }
                    tb.SharedProps.Visible = visible;
                    tb.SharedProps.Enabled = visible;
                }
            }
            #endregion  Пункт "Создать"

            #region Меню печати
            // Print, document print and PDF export are shown and enabled together only with
            // SubSystemAccess5.
            foreach (string toolName in new string[] { "print", "print_doc", "exportPDF"})
            {
                tb = Globals.MainWindow.GetMenuItemByName(toolName);
                if (tb != null)
                {
                    tb.SharedProps.Visible = tb.SharedProps.Enabled = IsUserAccessible(SettingsType.SubSystemAccess5);
                }
            }

            // This runs after the copy rule above, so for char codes "16" and "Reg_16" and for
            // RengThird documents copy ends disabled even when SubSystemAccess3 is granted. The
            // same documents also lose exportMetaData.
            if (CharCode == "16"
                || CharCode == "Reg_16"
                || SDocType == SDoc.RengThird)
            {
                RTFDocMenus.DisableMenu(new string[] { "copy" });         // отключить функцию копироать
                RTFDocMenus.HideMenu(new string[] { "exportMetaData" });
            }
            // Sending as PDF by mail is hidden for char codes "16", "Reg_16" and "106".
            if (CharCode == "16"
                || CharCode == "Reg_16"
                || CharCode == "106"
                )
            {
                RTFDocMenus.HideMenu(new string[] { "sendpdfmail" });
            }
            #endregion Меню печати

            // addeverydoc is shown and enabled unconditionally on every refresh.
            tb = Globals.MainWindow.GetMenuItemByName("addeverydoc");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
                tb.SharedProps.Enabled = true;
            }



            #region RTFDocEForm
            // When the tab currently shows the electronic-form view and the document has one, that
            // view's own UpdateMenu runs here. It therefore adjusts the menu after the shared
            // rules above.
            if (_CurrNav != null
                && _CurrDocViewMode == RTFDocNavEnum.EForm
                && RTFDocEForm.HasEFormView(_CurrNav.NavDocData))
            {
                IRTFDocNavVisualControl rtfDocEFormUC = null;
                if (_CurrNav.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out rtfDocEFormUC))
                    if (rtfDocEFormUC != null)
                        rtfDocEFormUC.UpdateMenu();
            }
            #endregion RTFDocEForm

            #region Цифровой подпись
            tb = Globals.MainWindow.GetMenuItemByName("check_doc");
            if (tb != null)
            {
                // Document check is available only without an e-form view, in the prepare stage,
                // on a writable document, and with SubSystemAccess6.
                tb.SharedProps.Visible = tb.SharedProps.Enabled =
                                         !HasEFormView && MainNav.NavDocData.SendSttPrepare && !MainNav.NavDocData.ReadOnly
                                         && IsUserAccessible(SettingsType.SubSystemAccess6);
            }
            // Per-document disabled and invisible lists are applied after the general rules above,
            // so they take precedence over them. Only the later steps of this method can reverse
            // them.
            if (_CurrNav != null)
            {
                if (_CurrNav.NavDocData.DisabledMenuItemsList != null)
                {
                    RTFDocMenus
                        .UpdateMenuStatusEnabled(false, _CurrNav.NavDocData.DisabledMenuItemsList.ToArray());
                }
                if (_CurrNav.NavDocData.InVisibleMenuItemsList != null)
                {
                    RTFDocMenus
                        .UpdateMenuStatusVisible(false, _CurrNav.NavDocData.InVisibleMenuItemsList.ToArray());
                }
                // Archived documents never show CANCEL.
                if (_CurrNav.NavDocData.IsArchivedDoc)
                {
                    RTFDocMenus
                        .UpdateMenuStatusVisible(false, new string[] {"CANCEL"});
                }
            }
            #endregion Цифровой подпись


            tb = Globals.MainWindow.GetMenuItemByName("send");

            // A blocked document loses send and sendFS. Only items that are enabled at this point
            // are touched, so a blocked document never gets an item enabled here.
            if ((tb != null) && (tb.SharedProps.Enabled))
            {
                if (_isDocBlocked)
                    tb.SharedProps.Enabled = false;
            }
            tb = Globals.MainWindow.GetMenuItemByName("sendFS");

            if ((tb != null) && (tb.SharedProps.Enabled))
            {
                if (_isDocBlocked)
                    tb.SharedProps.Enabled = false;
            }
            if (IsProg1C)
            {
                // In the 1C layout a blocked document also disables the send, resend, sign and
                // edit controls directly.
                if (_isDocBlocked)
                {
                    btSend.Enabled = false;
                    btSendFS.Enabled = false;
                    btSendAgain.Enabled = false;
                    btSign.Enabled = false;
                    btEdit.Enabled = false;
                }
                // Incoming multi-sided documents cannot be edited in the 1C layout, so both edit
                // items are hidden and disabled.
                if (rtfTemplate.HasMultiSides && _CurrNav.Route == RTFDocRoute.Receive)
                {
                    RTFDocMenus.HideMenu(new string[] { "btEdit", "edit_incoming" });
                    RTFDocMenus.DisableMenu(new string[] { "btEdit", "edit_incoming" });
                }
                // The document-link button works only in State4_SentToReciever. In every other
                // state it is disabled.
                if (MainNav.NavDocData.FDocSendStt == DocSendStt.State4_SentToReciever)
                {
                    btSendDocUrl.Enabled = true;
                    RTFDocMenus.EnableMenu(new string[] { "btSendDocUrl" });
                }
                else
                {
                    RTFDocMenus.DisableMenu(new string[] { "btSendDocUrl" });
                }
            }

            #region  Отображение цепочки сопровода.
            
            // Demo mode grants signing rights. Otherwise they come from SubSystemAccess4 of the
            // APM subsystem.
            bool canUserSignIStep = Globals.Ctx.DemoMode
                               || ZvitShared.Mechanics.SubSystemAccessShared.IsAccess(ZvitClientInterface.Client.Globals.Ctx, SubSystems.RSDCS_APM_SUBSYS, SettingsType.SubSystemAccess4, false);
            bool isSignerChainEditable = false;
            IList<SignInfo> docSignInfoQueue = null;
            // The signer queue is fetched only for the states listed, from the creator side on the
            // send route and the receiver side otherwise. For every other state the queue stays
            // null, including State132_CreatedInvolved and State54_DraftSigning, which the switch
            // below still handles.
            if ((_CurrNav.NavDocData.FDocSendStt == DocSendStt.State12_CreatedCreator) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State17_RejectedSigningStage1) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State1_SigningStage3) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State2_RejectSigningStage3) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State3_DraftAccountant) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State131_Recieved) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State42_RejectSigningCoord) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State40_SigningCoord) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State41_RejectSigningCoord) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State38_SigningStage1) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State39_RejectSigningStage1) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State151_SigningStage21) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State152_RejectSigningStage21) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State14_DraftCreator) ||
                (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State0_CreatedMainAccountant)
                )
            {
                docSignInfoQueue = ZvitInterface.ObjHelper.GetReps.GetDocSignInfoQueue(_CurrNav.CardCode,
                                                        Globals.CurrentFirm,
                                                        _CurrNav.Route == RTFDocRoute.Send
                                                            ? RTFDocumentSignersSide.Сreator
                                                            : RTFDocumentSignersSide.Reciever);
            }
            bool isTemplateSettingSigners = false;
            RTFTemplate template = ObjHelper.GetRtfDoc.GetRTFTemplateByCode(_CurrNav.CardCode, Globals.UserID);

            // Template-driven signer settings apply only when the user holds SubSystemAccess11 on
            // the send route or SubSystemAccess10 on the receive route. Without that right,
            // isTemplateSettingSigners stays false.
            SettingsType settingAccessNumber = _CurrNav.Route == RTFDocRoute.Send ? SettingsType.SubSystemAccess11 : SettingsType.SubSystemAccess10;
            if (ZvitShared.Mechanics.SubSystemAccessShared.IsAccess(Globals.Ctx, SubSystems.RSDCS_APM_SUBSYS, settingAccessNumber, false))
            {
                SignerChecker rtfSignerChecker =
                   CtxDetached.GetMainOrgInstance(Globals.Ctx).RTFSignerChecker;
                if (template != null)
                {
                    // Bank documents always count as setting their signers. Other templates count
                    // when they have a check script, or when a signer checker exists and the
                    // template lists sign-checker fields, or, for incoming documents, when partner
                    // sign-checker fields exist.
                    if (!NaklFunction.IsBankDoc(template.Charcode))
                    {
                        if (template.HasCheckScript || (
                                                          rtfSignerChecker != null
                                                          && template.SignChekerFields.Count > 0
                                                      )
                            || (_CurrNav.Route == RTFDocRoute.Receive && template.PartnerSignChekerFields.Count > 0)
                            )
                        {
                            isTemplateSettingSigners = true;
                        }
                    }
                    else
                    {
                        isTemplateSettingSigners = true;
                    }
                }
            }
           
            

            // Missing sign data or a null SIGNNUM is treated as signature number 0.
            int signNum = (_CurrNav.NavDocData.FDocSignData == null || _CurrNav.NavDocData.FDocSignData.IsSIGNNUMNull())
                              ? 0
                              : _CurrNav.NavDocData.FDocSignData.SIGNNUM;
            // Trashed documents never allow single-document signing.
            if (isOnTrash)
            {
                isSignerChainEditable = false;
            }
            else
            {
                SignInfo currStepState;
                switch (_CurrNav.NavDocData.FDocSendStt)
                {
                    // For freshly created documents, signing is allowed when the user may sign,
                    // the next step is not already Signed, and either the template does not
                    // dictate signers or the status is State2_SignReceiver.
                    case DocSendStt.State0_CreatedMainAccountant:
                    case DocSendStt.State132_CreatedInvolved:
                        {
                            currStepState = PossibleActionsPreparer.GetNextSign(_CurrNav.NavDocData.FDocSendStt, docSignInfoQueue, signNum);
                            if (canUserSignIStep &&
                                ((!isTemplateSettingSigners) || (_CurrNav.NavDocData.FStatus == DocStatus.State2_SignReceiver))
                                && currStepState.SignState != DocSignState.Signed
                                )
                                   
                            {
                                isSignerChainEditable = true;
                            }
                            break;
                        }

                    // In the signing and reject states, signing requires a non-empty signer queue,
                    // signing rights, and a next step that is not Signed, SignedLastStage or
                    // Unknown.
                    case DocSendStt.State17_RejectedSigningStage1:
                    case DocSendStt.State1_SigningStage3:
                    case DocSendStt.State2_RejectSigningStage3:
                    case DocSendStt.State3_DraftAccountant:
                    case DocSendStt.State131_Recieved:
                    case DocSendStt.State42_RejectSigningCoord:
                    case DocSendStt.State40_SigningCoord:
                    case DocSendStt.State41_RejectSigningCoord:
                    case DocSendStt.State38_SigningStage1:
                    case DocSendStt.State39_RejectSigningStage1:
                    case DocSendStt.State151_SigningStage21:
                    case DocSendStt.State152_RejectSigningStage21:
                    case DocSendStt.State54_DraftSigning:
                    case DocSendStt.State12_CreatedCreator:
                        {
                            currStepState = PossibleActionsPreparer.GetNextSign(_CurrNav.NavDocData.FDocSendStt, docSignInfoQueue, signNum);
                            if (currStepState.SignState != DocSignState.SignedLastStage
                                && docSignInfoQueue != null
                                && docSignInfoQueue.Count > 0
                                && canUserSignIStep && currStepState.SignState != DocSignState.Unknown
                                && currStepState.SignState != DocSignState.Signed)
                            {
                                isSignerChainEditable = true;
                            }
                            // State54_DraftSigning is never in the fetch list above, so its queue
                            // is null and the first test fails. This second test is what can
                            // enable signing for drafts, and it ignores the user's signing right
                            // and the queue.
                            if (_CurrNav.NavDocData.FDocSendStt == DocSendStt.State54_DraftSigning
                                && currStepState.SignState != DocSignState.Signed
                                && currStepState.SignState != DocSignState.SignedLastStage)
                            {
                                isSignerChainEditable = true;
                            }
                            break;
                        }
                }
            }

            // The single-document sign item is enabled and shown together. Any state not handled
            // in the switch leaves it disabled and hidden.
            RTFDocMenus
                .UpdateMenuStatusEnabled(isSignerChainEditable, new string[] {"signSingleDoc"});
            RTFDocMenus
                .UpdateMenuStatusVisible(isSignerChainEditable,new string[] {"signSingleDoc"});
            
            #endregion Отображение цепочки сопровода.
        }

        #endregion ITabUserControl2 Members

    }
}
