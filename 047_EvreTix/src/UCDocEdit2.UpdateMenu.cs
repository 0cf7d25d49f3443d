/*
 * Recomputes the Visible, Enabled, Checked and Caption state of the main window's named menu items
 * and toolbar buttons for the document open in this editor. It starts from general defaults for
 * save, recalculation, record editing, filtering and 1C items, then applies form-specific
 * overrides for invoice, excise, waybill, licence, RRO and government-query forms. Permission
 * checks go through _EditParams.OnAccessSettingCheck with a fresh AccessSettingsEventArgs each
 * time, and CanAccess decides the outcome. The method reads shared editor state (FDocData, Doc,
 * ReadOnly, _templateReadOnly, IsEFormMode, _SubSystem) and never changes it. Later blocks
 * overwrite what earlier ones set, so the order of the blocks decides each tool's final state.
 */
using System;
using MELVILIA.Config;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix;
public partial class UCDocEdit2
{
    #region IMenuProc роботи
    #region UpdateMenu
    /// <summary>
    /// Each tool is looked up by name on the main window every time this runs. Most blocks skip a
    /// name the window does not return, but several later lookups are used without a null test, so
    /// those tools must exist whenever their block runs. The state of a tool that appears in
    /// several blocks is whatever the last matching block assigns.
    /// </summary>
    public void UpdateMenu()
    {
        // Runs before anything else, so whatever it sets on the operation buttons can still be
        // overridden by the blocks that follow.
        ApplyOperationButtonsVisible();

        // Reads FDocData.FCardData with no null test, so the card data must already be loaded when
        // this is called. PERTYPE is cast to EPeriodType to choose the period name format.
        Client.Globals.MainWindow.SetPerName("Період: " + ZvitInterface.PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true));
        IMainWindow mw = Client.Globals.MainWindow;
        // trSaveMI and trSaveTB are looked up once here and reused at the end, in the list of
        // tools hidden for a read-only template.
        ToolBase trSaveMI = mw.GetMenuItemByName("save");
        ToolBase trRecalcMI = mw.GetMenuItemByName("recalc_doc");
        ToolBase trEFormMI = mw.GetMenuItemByName("eform");
        ToolBase trAutoCalcMI = mw.GetMenuItemByName("autocalc_doc");
        ToolBase trRefereshSysFldMI = mw.GetMenuItemByName("refresh_sysfld");
        ButtonTool trSaveTB = mw.GetButtonToolByName("save");
        ToolBase cmCheckNDS = mw.GetMenuItemByName("check_NDS");

        // This is a first value only. The invoice-form test just below forces check_NDS visible,
        // and the second invoice block can hide it again when both of its access checks fail.
        if (cmCheckNDS != null && FDocData != null) cmCheckNDS.SharedProps.Visible = RepManagerObject.HasCheckAccountNDSSettings(FDocData.FormCode);


        // The caption is reset on every call. The item is then hidden and disabled when the card
        // has a parent (IDPARENT is not null), when the subsystem denies DeleteOwnDoc, or when the
        // editor is read-only. Otherwise the item keeps its earlier state, because this block
        // never turns it on.
        mw.SetMenuItemCaption("del", "Видалити звіт");
        var cmdDelDoc = mw.GetMenuItemByName("del");
        if (
                (cmdDelDoc != null) &&
                (
                    (FDocData != null && FDocData.FCardData != null && !FDocData.FCardData.IsIDPARENTNull()) ||
                    (
                        !ZvitClientInterface.SubSystemAccess.IsAccess(_SubSystem, SettingsType.DeleteOwnDoc) ||
                        ReadOnly
                    )
                )
            ) cmdDelDoc.SharedProps.Visible = cmdDelDoc.SharedProps.Enabled = false;

        // For invoice forms this overrides the RepManagerObject result, so check_NDS is shown
        // whatever the NDS settings say.
        if (Doc != null && NaklFunction.IsNaklForm(Doc.FormCode)) cmCheckNDS.SharedProps.Visible = true;


        var cmcEmulateISPRO = Client.Globals.MainWindow.GetMenuItemByName("emulateISPRO");
        if (cmcEmulateISPRO != null)
        {
            // Both properties get the same value. The item is shown and usable only inside InZvit,
            // for an invoice form whose send state is dsNone3.
            cmcEmulateISPRO.SharedProps.Visible =
            cmcEmulateISPRO.SharedProps.Enabled =
                Client.Globals.InZvit && Doc.FDocSendStt == DocSendStt.dsNone3 &&
                NaklFunction.IsNaklForm(Doc.FormCode);
        }

        var cmCopy = mw.GetMenuItemByName("copy");
        if (cmCopy != null)
        {
            if (FDocData is not null)
            {
                // Copy is disabled for an invoice whose NAKL_TYPE long value is 0 and whose send
                // state is dsSelectedOnlyAC, or for a card whose CHARCODE matches
                // NaklFunction.isKvtDocByGrp. This block only ever disables the item and never
                // re-enables it.
                if ((NaklFunction.IsNaklForm(FDocData.FormCode) && ((MELVILIA.Document.Data.AbstractDocumentRow)FDocData.GetDocumentInstance()).GetLongValue("NAKL_TYPE") == 0 && 
                    FDocData.FDocSendStt == DocSendStt.dsSelectedOnlyAC) || NaklFunction.isKvtDocByGrp(FDocData.FCardData.CHARCODE))
                {
                    cmCopy.SharedProps.Enabled = false;
                }
            }

            // A template flagged NOTUSED == 1 also disables copy, independently of the form checks
            // above.
            if (FDocData.FTmpl.FTmplData.NOTUSED == 1) cmCopy.SharedProps.Enabled = false;
        }

        //ТОР форма- чорновик
        if (eForm != null)
        {
            // The eform item is made visible in both branches. When it is a StateButtonTool, its
            // Checked flag mirrors whether an eForm instance exists.
            if (trEFormMI != null)
            {
                trEFormMI.SharedProps.Visible = true;
                if (trEFormMI is StateButtonTool) (trEFormMI as StateButtonTool).Checked = true;
            }
        }
        else
        {
            if (trEFormMI != null)
            {
                trEFormMI.SharedProps.Visible = true;
                if (trEFormMI is StateButtonTool) (trEFormMI as StateButtonTool).Checked = false;
            }
        }

        if (trSaveMI != null)
        {
            trSaveMI.SharedProps.Visible = true;
            // Save always stays visible. It is disabled for read-only document data unless partial
            // edit mode is active. When that condition is false, Enabled is left as it was and is
            // not set to true.
            if (FDocData.ReadOnly && !isDocInPartialEditMode) trSaveMI.SharedProps.Enabled = false;
        }

        if (trRecalcMI != null)
        {
            trRecalcMI.SharedProps.Visible = true;
        }

        if (trAutoCalcMI != null)
        {
            trAutoCalcMI.SharedProps.Visible = true;
            // Autocalc is enabled for every FormPart except 7, 52, 64, 66, 67 and 49. For example,
            // FormPart 52 disables it and FormPart 1 enables it.
            if (FDocData.FTmpl.FormPart != 7
                && FDocData.FTmpl.FormPart != 52
                && FDocData.FTmpl.FormPart != 64
                && FDocData.FTmpl.FormPart != 66
                && FDocData.FTmpl.FormPart != 67
                && FDocData.FTmpl.FormPart != 49
                ) trAutoCalcMI.SharedProps.Enabled = true;
            else
                trAutoCalcMI.SharedProps.Enabled = false;

        }

        if (trRefereshSysFldMI != null)
        {
            trRefereshSysFldMI.SharedProps.Visible = true;
        }

        if (trSaveTB != null)
        {
            trSaveTB.SharedProps.Visible = true;
        }

        ToolBase trAddRecMI = mw.GetMenuItemByName("add_rec");
        ToolBase trEditRecMI = mw.GetMenuItemByName("edit_rec");
        ToolBase trDelRecMI = mw.GetMenuItemByName("del_rec");
        ToolBase trsortRecMI = mw.GetMenuItemByName("sort_rec");
        ToolBase trCopyMI = mw.GetMenuItemByName("copy_rec");

        ButtonTool trAddRecTB = mw.GetButtonToolByName("add_rec");
        ButtonTool trDelRecTB = mw.GetButtonToolByName("del_rec");
        ButtonTool trsortRecTB = mw.GetButtonToolByName("sort_rec");
        ButtonTool trCopyTB = mw.GetButtonToolByName("copy_rec");

        ToolBase checkDocMI = mw.GetButtonToolByName("check_doc");

        // The record-level items (add, edit, delete, copy) are set to disabled here as a baseline.
        // Nothing further down in this method enables them.
        if (trAddRecMI != null)
        {
            trAddRecMI.SharedProps.Visible = true;
            trAddRecMI.SharedProps.Enabled = false;
        }

        if (trEditRecMI != null)
        {
            trEditRecMI.SharedProps.Enabled = false;
        }

        if (trDelRecMI != null)
        {
            trDelRecMI.SharedProps.Visible = true;
            trDelRecMI.SharedProps.Enabled = false;
        }

        // Sorting is hidden and disabled in both the menu and the toolbar. For the ESV appendix
        // forms, the separate savesorttable item is handled further down.
        if (trsortRecMI != null)
        {
            trsortRecMI.SharedProps.Visible = false;
            trsortRecMI.SharedProps.Enabled = false;
        }

        if (trCopyMI != null)
        {
            // copy_rec is visible only outside e-form mode, but it stays disabled in both modes.
            trCopyMI.SharedProps.Visible = !IsEFormMode;
            trCopyMI.SharedProps.Enabled = false;
        }

        if (trAddRecTB != null)
        {
            trAddRecTB.SharedProps.Visible = true;
            trAddRecTB.SharedProps.Enabled = false;
        }

        if (trDelRecTB != null)
        {
            trDelRecTB.SharedProps.Visible = true;
            trDelRecTB.SharedProps.Enabled = false;
        }

        if (trsortRecTB != null)
        {
            trsortRecTB.SharedProps.Visible = false;
            trsortRecTB.SharedProps.Enabled = false;
        }

        if (trCopyTB != null)
        {
            // The toolbar button follows the same rule as the "copy_rec" menu item.
            trCopyTB.SharedProps.Visible = !IsEFormMode;
            trCopyTB.SharedProps.Enabled = false;
        }

        if (checkDocMI != null)
        {
            // check_doc is hidden in e-form mode, or when there is no USDOCMAIN and _isUCVAT is
            // false. When USDOCMAIN exists, Enabled comes from USDOCMAIN.IsCheckActionEnabled. In
            // the remaining case (_isUCVAT with no USDOCMAIN) the tool is left unchanged. The
            // second invoice block can still hide it.
            if (IsEFormMode || (USDOCMAIN == null && !_isUCVAT))
                checkDocMI.SharedProps.Visible = false;
            else if (USDOCMAIN != null)
                checkDocMI.SharedProps.Enabled = USDOCMAIN.IsCheckActionEnabled();
        }

        // Outside e-form mode both filter buttons are disabled and the grid's filter operation is
        // switched off. IsEFormMode is false inside this block, so find ends up enabled.
        if (!IsEFormMode)
        {
            ButtonTool mtFilterOn = mw.GetButtonToolByName("filter_on");
            ButtonTool tsmFilterOff = mw.GetButtonToolByName("filter_off");
            ButtonTool btnFind = mw.GetButtonToolByName("find");

            if (mtFilterOn != null) mtFilterOn.SharedProps.Enabled = false;
            if (tsmFilterOff != null) tsmFilterOff.SharedProps.Enabled = false;

            GridController.SetActiveFilterOperation(false);

            if (btnFind != null) btnFind.SharedProps.Enabled = !IsEFormMode;
        }
        // The EditParams handler runs after the generic defaults but before the form-specific
        // blocks below, which can overwrite anything it sets.
        if (EditParams != null) EditParams.OnUpdateMenu(this, null);
        
        ButtonTool autoFillFromPersons = mw.GetButtonToolByName("autoFillFromPersons");
        if (autoFillFromPersons != null)
        {
            autoFillFromPersons.SharedProps.Visible = false;
            autoFillFromPersons.SharedProps.Enabled = false;
        }

        if (IsEFormMode)
        {
            // In e-form mode the e-form adjusts the menu itself. This assumes eForm is non-null
            // whenever IsEFormMode is true.
            eForm.UpdateMenu();
        }

        // Whether 1C interop is available is read once and drives both 1C buttons.
        var actvity1C = Client.Globals.MainWindow.Interop1C.Available;
        ButtonTool act1C = mw.GetButtonToolByName("doc_1cdetails");
        if (act1C != null) act1C.SharedProps.Visible = actvity1C;

        act1C = mw.GetButtonToolByName("load_from_1c");
        if (act1C != null)
        {
            // Load-from-1C is also shown when isPayExists is true, even without 1C interop. It is
            // enabled only when the editor is not read-only.
            act1C.SharedProps.Visible = actvity1C || isPayExists;
            act1C.SharedProps.Enabled = !ReadOnly;
        }

        act1C = mw.GetButtonToolByName("clear_doc");
        if (act1C != null)
        {
            act1C.SharedProps.Visible = true;
            act1C.SharedProps.Enabled = !ReadOnly;

            // For certificate request forms, only the first registry row is checked. A null ISGEN
            // counts as 0, so clear_doc stays visible until ISGEN holds a non-zero value.
            if (CertReqFunction.IsCertReqForm(FDocData.FormCode))
            {
                var reqData = MELVILIAEnvironment.GetObject<ZvitInterface.ICert>().GetCertReqReestrByCardCode(FDocData.FCardCode);
                if (reqData.Count > 0)
                {
                    //скрыть кнопку, если запрос сгенерирован
                    if ((reqData[0].IsISGENNull() ? 0 : (int)reqData[0].ISGEN) != 0)
                        act1C.SharedProps.Visible = false;
                }
            }
        }

        if (!Client.Globals.InZvit)
        {
            // Outside InZvit the script editor item is always hidden. Inside InZvit its state is
            // left untouched.
            ToolBase trBlanksMI1 = mw.GetMenuItemByName("vbscript_edit");
            if (trBlanksMI1 != null)
                trBlanksMI1.SharedProps.Visible = false;

        }
        // Outside InZvit, show_blank is hidden in both the menu and the toolbar, except for
        // covering, RRO and Esv1Df forms, which keep their earlier state.
        if (!Client.Globals.InZvit && !NaklFunction.IsCoveringForm(this.Doc.FormCode) && !NaklFunction.IsRRO(this.Doc.FormCode) && !Esv1DfFunctions.IsEsv1DfForm(Doc.FormCode))
        {
            ToolBase trBlanksMI2 = mw.GetMenuItemByName("show_blank");
            if (trBlanksMI2 != null)
                trBlanksMI2.SharedProps.Visible = false;
            ButtonTool trBlanksTI2 = mw.GetButtonToolByName("show_blank");
            if (trBlanksTI2 != null)
                trBlanksTI2.SharedProps.Visible = false;
        }

        UpdateStatusCombo();

        ToolBase cmCheckAlcoSendStatuses = mw.GetMenuItemByName("NaklOp_5");
        // NaklOp_5 is hidden first whenever FDocData and VisualDoc exist. Only an invoice whose
        // NAKL_TYPE converts to 1 reaches the exchange checks. Convert.ToInt32 turns a null value
        // into 0, so a missing type goes no further.
        if (cmCheckAlcoSendStatuses != null && FDocData != null && VisualDoc != null)
        {
            cmCheckAlcoSendStatuses.SharedProps.Visible = false;
            if (NaklFunction.IsNaklForm(FDocData.FormCode))
            {
                MELVILIA.Document.MetaInfo.PropertyInfo alcoPType = VisualDoc.GetPropertyInfo("NAKL_TYPE");
                if (alcoPType != null && Convert.ToInt32(VisualDoc.GetValue(alcoPType)) == 1)
                {
                    if (Client.Globals.NewPDocXchg)
                    {
                        // Looks up the current exchange code for the card's output route of
                        // document type stDoc10100 in the current firm.
                        var tmpExchg = MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>().GetCurXchgCode(Client.Globals.CurrentFirm,
                            FDocData.FCardCode, ZvitInterface.SDoc.stDoc10100, ZvitInterface.RTFDoc.RTFDocRoute.Output);

                        // Starts as true. It is cleared when there is no exchange code, when the
                        // code is not dfXchgSimple, or when the last state from
                        // GetNaklSendStatuses is 6, 9, 10 or 11.
                        bool canVisibleSendStatuses = true;
                        if (!tmpExchg.HasValue || tmpExchg.Value != ZvitInterface.DocFlow.DFXchgCode.dfXchgSimple) canVisibleSendStatuses = false;
                        else
                        {
                            int lastState;
                            int lastSentState;

                            ZvitInterface.ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, null, out lastState, out lastSentState);

                            if (lastState == 9 || lastState == 10 ||
                                lastState == 6 || lastState == 11)
                            {
                                canVisibleSendStatuses = false;
                            }
                        }
                        canVisibleSendStatuses = false;
                        cmCheckAlcoSendStatuses.SharedProps.Visible = canVisibleSendStatuses;
                    }
                    else
                    {
                        cmCheckAlcoSendStatuses.SharedProps.Visible = false;
                    }
                }

            }

        }


        if (Doc != null && NaklFunction.IsNaklForm(Doc.FormCode))
        {
            // For invoice forms the record-editing and add buttons are hidden. Only toolbar
            // buttons are searched here, so menu items with the same names keep their state.
            foreach (var item in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add", "addpr", "addeverydoc" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }

            ToolBase trAddPrMI = mw.GetMenuItemByName("addprimarydoc");
            ToolBase trAddPrTI1 = mw.GetButtonToolByName("addprnakl");
            ToolBase trAddPrTI2 = mw.GetButtonToolByName("addprdodnakl");
            ToolBase trAddPrTI3 = mw.GetButtonToolByName("addprnakl22");
            ToolBase trAddPrTI4 = mw.GetButtonToolByName("addprdodnakl22");
            ToolBase copy = mw.GetButtonToolByName("copy");
            // ShowMsg is false here and in every later access check in this method.
            AccessSettingsEventArgs e = new AccessSettingsEventArgs() { SettingsType = SettingsType.DisableCreatePrimaryNAKL_22ViaRadioButtons, ShowMsg = false };
            _EditParams.OnAccessSettingCheck(this, e);//21.10.2015. Задача 10594. Запрет на создание ПН и Д.ПН в формате Додатка 22
            bool access = e.CanAccess;
            // The six primary-document tools, including the toolbar copy button, are all
            // dereferenced without null tests, so each must exist when an invoice form is open.
            // For example, CanAccess false hides and disables all six.
            trAddPrMI.SharedProps.Visible = trAddPrMI.SharedProps.Enabled = access;
            trAddPrTI1.SharedProps.Visible = trAddPrTI1.SharedProps.Enabled = access;
            trAddPrTI2.SharedProps.Visible = trAddPrTI2.SharedProps.Enabled = access;
            trAddPrTI3.SharedProps.Visible = trAddPrTI3.SharedProps.Enabled = access;
            trAddPrTI4.SharedProps.Visible = trAddPrTI4.SharedProps.Enabled = access;
            copy.SharedProps.Visible = copy.SharedProps.Enabled = access;
        }
        // The Doc null test covers all three form checks, and the "addexcise" item is used
        // without a null test.
        if (Doc != null && (NaklFunction.IsFuelExciseForm(Doc.FormCode)
            || NaklFunction.IsOldExciseInvoice(Doc.FormCode)
            || NaklFunction.IsOldExciseUpdate(Doc.FormCode)))
        {

            // The fuel and old excise forms hide the same record buttons, except addeverydoc and
            // addpr. They use the same access setting as invoices to show or hide addexcise, then
            // pass excise_new_doc to UpdateMenuItemsState with true, true.
            foreach (var item in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }

            {
                var e = new AccessSettingsEventArgs() { SettingsType = SettingsType.DisableCreatePrimaryNAKL_22ViaRadioButtons, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);//21.10.2015. Задача 10594. Запрет на создание ПН и Д.ПН в формате Додатка 22
                var access = e.CanAccess;
                {
                    var item = Client.Globals.MainWindow.GetMenuItemByName("addexcise");
                    item.SharedProps.Enabled = item.SharedProps.Visible = access;
                    UpdateMenuItemsState(true, true, "excise_new_doc");
                }
            }
        }


        if (Doc != null && NaklFunction.IsAlcoExciseForm(Doc.FormCode))
        {

            // Alcohol excise forms repeat the excise handling above: the same hidden buttons, the
            // same access setting and the same addexcise and excise_new_doc calls.
            foreach (var item in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }

            {
                var e = new AccessSettingsEventArgs() { SettingsType = SettingsType.DisableCreatePrimaryNAKL_22ViaRadioButtons, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);//21.10.2015. Задача 10594. Запрет на создание ПН и Д.ПН в формате Додатка 22
                var access = e.CanAccess;
                {
                    var item = Client.Globals.MainWindow.GetMenuItemByName("addexcise");
                    item.SharedProps.Enabled = item.SharedProps.Visible = access;
                    UpdateMenuItemsState(true, true, "excise_new_doc");
                }
            }
        }

        if (Doc != null && IsWaybillForm)
        {
            foreach (var item in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }

            {
                // Waybills use BlockCreatingTTN instead of the invoice setting. Its result drives
                // addttn, which must exist because no null test is made, and the sub-items
                // addttnsp and addttnal are then passed to UpdateMenuItemsState.
                var e = new AccessSettingsEventArgs() { SettingsType = SettingsType.BlockCreatingTTN, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);
                var access = e.CanAccess;
                {
                    var item = Client.Globals.MainWindow.GetMenuItemByName("addttn");
                    item.SharedProps.Enabled = item.SharedProps.Visible = access;
                    UpdateMenuItemsState(true, true, "addttnsp", "addttnal");
                }
            }
        }

        if (Doc != null && (NaklFunction.IsExicseLicenseForm(Doc.FormCode) || NaklFunction.IsExciseLicenseFuelRequestForm(Doc.FormCode)))
        {
            // Licence and fuel licence request forms show and enable addexcise without any access
            // check, unlike the excise blocks above.
            ToolBase item = Client.Globals.MainWindow.GetMenuItemByName("addexcise");
            if (item != null)
            {
                item.SharedProps.Visible = true;
                item.SharedProps.Enabled = true;
            }
            foreach (var titem in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(titem);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }
        }

        // The RRO add item is turned on only in the Buh subsystem. rro_free_Form is hidden as a
        // toolbar button together with the record buttons.
        if (Doc != null && NaklFunction.IsRRO(Doc.FormCode) && _SubSystem == SubSystems.Buh)
        {
            ToolBase item = Client.Globals.MainWindow.GetMenuItemByName("addrro");
            if (item != null)
            {
                item.SharedProps.Visible = true;
                item.SharedProps.Enabled = true;
            }
            foreach (var titem in new string[] {"rro_free_Form", "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(titem);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }
        }

        ToolBase trViewDocDSMI = mw.GetMenuItemByName("view_doc_datasets");
        if (trViewDocDSMI != null)
        {
            // The dataset viewer is visible only inside InZvit.
            trViewDocDSMI.SharedProps.Visible = Client.Globals.InZvit;
        }

        ToolBase trExportDBFMI = mw.GetMenuItemByName("exportDBF");
        // Short-circuiting keeps Doc.FormCode from being read when Doc is null. The item is shown
        // only for a non-contribution, non-Esv1Df document whose template has a file extension and
        // whose FormPart is not 1.
        if (trExportDBFMI != null)
            trExportDBFMI.SharedProps.Visible = Doc != null && !IsContribution && !Esv1DfFunctions.IsEsv1DfForm(Doc.FormCode) && Doc.FTmpl.ExistsFileExt && !(Doc.FTmpl.FormPart == 1);

        // A null CHARCODE skips the block, because all four government-query tests need it.
        if (Doc != null && !Doc.FCardData.IsCHARCODENull() && (
                                                    NaklFunction.IsAnswerGovQryMainTypes(Doc.FormCode, Doc.FCardData.CHARCODE) ||
                                                    NaklFunction.isRequestGovQryMainTypes(Doc.FormCode, Doc.FCardData.CHARCODE) ||
                                                    NaklFunction.isRequestGovQry(GovQryType.otReqGNAUEmpl, Doc.FormCode, Doc.FCardData.CHARCODE) ||
                                                    NaklFunction.isAnswerGovQry(GovQryType.otReqGNAUEmpl, Doc.FormCode, Doc.FCardData.CHARCODE)
                        ))
        {
            foreach (var item in new string[] { "add_rec", "edit_rec", "del_rec", "move", "add" })
            {
                ToolBase tbItem = Client.Globals.MainWindow.GetButtonToolByName(item);
                if (tbItem != null)
                    tbItem.SharedProps.Visible = false;
            }

            {
                var e = new AccessSettingsEventArgs() { SettingsType = SettingsType.DisableCreatePrimaryNAKL_22ViaRadioButtons, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);//21.10.2015. Задача 10594. Запрет на создание ПН и Д.ПН в формате Додатка 22
                var access = e.CanAccess;
                {
                    // The popup is gated by the invoice access setting. Then each request type
                    // from GetGovQryReqTypes(false) maps to a menu item named AddGovQry plus its
                    // key, and the dictionary value becomes its caption. For example, a key of 3
                    // updates AddGovQry3. Keys with no matching item are skipped.
                    PopupMenuTool item = Client.Globals.MainWindow.GetPopupMenuToolByName("addgovqry");
                    if (item != null)
                        item.SharedProps.Enabled = item.SharedProps.Visible = access;
                    {
                        foreach (var itemReqGov in ObjHelper.GetGovQry.GetGovQryReqTypes(false))
                        {
                            ToolBase tb = Client.Globals.MainWindow.GetMenuItemByName(string.Format("AddGovQry{0}", itemReqGov.Key));
                            if (tb != null)
                            {
                                tb.SharedProps.Caption = itemReqGov.Value;
                                tb.SharedProps.Enabled = tb.SharedProps.Visible = access;
                            }
                        }

                    }
                }
            }
        }

        if (Doc != null && NaklFunction.IsNaklForm(Doc.FormCode))
        {
            AccessSettingsEventArgs e = new AccessSettingsEventArgs() { SettingsType = SettingsType.DisableCreatePrimaryNAKL_22ViaRadioButtons, ShowMsg = false };
            // This second invoice block runs after the defaults that made recalc_doc and
            // refresh_sysfld visible. A failed access check now hides and disables both.
            _EditParams.OnAccessSettingCheck(this, e);//21.10.2015. Задача 10594. Запрет на создание ПН и Д.ПН в формате Додатка 22

            ToolBase trAddPrMI = mw.GetMenuItemByName("recalc_doc");
            if (trAddPrMI != null && !e.CanAccess)
            {
                trAddPrMI.SharedProps.Enabled = false;
                trAddPrMI.SharedProps.Visible = false;
            }
            trAddPrMI = mw.GetMenuItemByName("refresh_sysfld");
            if (trAddPrMI != null && !e.CanAccess)
            {
                trAddPrMI.SharedProps.Enabled = false;
                trAddPrMI.SharedProps.Visible = false;
            }

            // accessFormatting becomes true if either of two settings grants access. The second
            // setting is asked only when the first is denied. When both deny, check_NDS is hidden
            // without a null test, and check_doc and set_sign_reestr below are hidden and
            // disabled.
            e = new AccessSettingsEventArgs() { SettingsType = SettingsType.SaveCorrectInfoOutNaklCreatedInAnotherSubSystemAndFirm, ShowMsg = false };
            _EditParams.OnAccessSettingCheck(this, e);//12.10.2015. Задача 10594. Запретить сохранение корректирующей информации в  исходящем неговом
            bool accessFormatting = false;
            if (e.CanAccess)
                accessFormatting = true;
            else
            {
                e = new AccessSettingsEventArgs() { SettingsType = SettingsType.WorkingInSubSystemWithoutPermitionAbilityToCheckNaklAndReestr, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);
                if (e.CanAccess)
                    accessFormatting = true;
                else
                    mw.GetMenuItemByName("check_NDS").SharedProps.Visible = false;
            }
            trAddPrMI = mw.GetMenuItemByName("check_doc");
            if (trAddPrMI != null && !accessFormatting)
            {
                trAddPrMI.SharedProps.Enabled = false;
                trAddPrMI.SharedProps.Visible = false;
            }

            trAddPrMI = mw.GetMenuItemByName("set_sign_reestr");
            if (trAddPrMI != null && !accessFormatting)
            {
                trAddPrMI.SharedProps.Enabled = false;
                trAddPrMI.SharedProps.Visible = false;
            }

        }


        // A null Doc, or one of the six listed form codes, disables add, del and copy. Visible is
        // left alone, so these items stay shown but unusable.
        if (Doc == null ||
            (Doc.FormCode == 7313 || Doc.FormCode == 7315 || Doc.FormCode == 7319
                || Doc.FormCode == 7320 || Doc.FormCode == 8567 || Doc.FormCode == 8577))
        {
            {
                var item = mw.GetMenuItemByName("add");
                if (item != null) item.SharedProps.Enabled = false;
                item = mw.GetMenuItemByName("del");
                if (item != null) item.SharedProps.Enabled = false;
            }
            {
                var item = mw.GetMenuItemByName("copy");
                if (item != null) item.SharedProps.Enabled = false;
            }
        }

        if (Doc != null && Doc.FormCode == 8576)
        {
            var item = mw.GetMenuItemByName("del");
            if (item != null)
                item.SharedProps.Enabled =  !ReadOnly  || FDocData.FDocSendStt == DocSendStt.dsExtras9;
        }

        ToolBase trSortTableMI = mw.GetMenuItemByName("savesorttable");
        if (trSortTableMI != null)
        {
            // savesorttable is shown and enabled together only for contribution appendices 5, 6
            // and 7 and Esv1Df appendices 1 and 5. Every other form gets it hidden and disabled.
            if (IsContribution5 || IsContribution6 || IsContribution7 || IsEsv1DfDod1 || IsEsv1DfDod5)
                trSortTableMI.SharedProps.Visible = trSortTableMI.SharedProps.Enabled = true;
            else
                trSortTableMI.SharedProps.Visible = trSortTableMI.SharedProps.Enabled = false;
        }

        if (_templateReadOnly)
        {
            // A read-only template hides save, copy, export, print, send, NaklOp_5 and del. Null
            // entries from failed lookups are skipped. Only Visible changes, and the "copy" item
            // appears twice (by name and as cmCopy) without harm.
            foreach (var item in new ToolBase[] {  trSaveMI, trSaveTB, mw.GetMenuItemByName("save_crypt_doc"), 
                mw.GetMenuItemByName("copy")
                , mw.GetMenuItemByName("exportPDF"), mw.GetMenuItemByName("exportAll"), mw.GetMenuItemByName("export")
                , mw.GetMenuItemByName("print"), mw.GetMenuItemByName("print_doc"), mw.GetMenuItemByName("sendDPA")
                , mw.GetMenuItemByName("NaklOp_5"), mw.GetMenuItemByName("del"), cmCopy })
            {
                if (item != null)
                    item.SharedProps.Visible = false;
            }
        }

        // The send items and the helpers below run after the template read-only block, so any
        // state they set is not hidden by it.
        EnableSendMenuItems();
        // Задача 13553. + Задача 16058 Первоисточник. Скрывается/отображается кнопка расщитать пеню
        SetCalculatePdfoEnabled();

        SetChange1DF_A5_A31Enabled();

        // Задача 16058. Загрузить данные на А5 на основе Дод.1 ДФ. Показать/скрыть меню в зависимости
        // от типа и состояния документа
        SetExportDataFromDod1Enabled();
        ToolBase trSaveCasMI = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
        if (Doc != null && trSaveCasMI != null)
        {
            // accessSaveCas defaults to true and becomes the StandardEVDocs result only when
            // _EditParams is set.
            bool accessSaveCas = true;
            if (_EditParams != null)//29.09.2014. Задача 6665
            {
                AccessSettingsEventArgs e = new AccessSettingsEventArgs() { SettingsType = SettingsType.StandardEVDocs, ShowMsg = false };
                _EditParams.OnAccessSettingCheck(this, e);
                accessSaveCas = e.CanAccess;
            }

            bool disableCheck = false;
            // A null CHARCODE leaves disableCheck false. Codes starting with J14905 or F14905 set
            // it to true.
            if (!Doc.FCardData.IsCHARCODENull())
            {
                //если дод1 или вкнулись в ДФ
                if (Doc.FCardData.CHARCODE.StartsWith("J14905") || Doc.FCardData.CHARCODE.StartsWith("F14905"))
                    disableCheck = true;
            }
            bool disableNakl = false;//спец. усл. для нал1, если редакт. по выгузке
            // Applies only to document info with a positive CardCode and Route 1. The flag is true
            // unless NaklProcSpec is IsNaklExport1 or IsNaklExport21. For example, Route 1 with
            // IsNaklExport21 gives false.
            if (_DocInfo != null && _DocInfo.CardCode > 0 && _DocInfo.Route == 1)
            {
                disableNakl = _DocInfo.NaklProcSpec != NaklProcSpeciality.IsNaklExport1 &&
                    !(_DocInfo.NaklProcSpec == NaklProcSpeciality.IsNaklExport21);
            }
            trSaveCasMI.SharedProps.Visible = true;
            // Any one of these conditions disables the item, which always stays visible. The
            // foreign-firm case needs all three parts together: the card's IDORG is not the
            // current firm, the send state is dsNone3, and MergedRstRestrictions is on.
            if (
                !accessSaveCas /*нет доступа*/||
                disableNakl/*блочит - Задача 6765*/ ||
                NaklFunction.isGnauKvtDoc(Doc.FormCode) ||
                (Doc.FCardData.IDORG != Client.Globals.CurrentFirm && Doc.FDocSendStt == DocSendStt.dsNone3 && Client.Globals.MergedRstRestrictions)/*Задача 13324*/ ||
                Doc.IsBlocked ||
                NaklFunction.isAnswerGovQry(GovQryType.otReqGNAUDoc, Doc.FormCode, null) ||
                (ReadOnly && _templateReadOnly) ||
                Doc.FStatus == DocStatus.dsNaklDel ||
                disableCheck
                )
            {
                trSaveCasMI.SharedProps.Enabled = false;
            }
            else
                trSaveCasMI.SharedProps.Enabled = true;
        }
        // Runs before the print and export access block, so that block can still re-show or
        // re-enable the items it touches.
        DocDisabledMenuItemsList();
        if (_EditParams != null)//29.09.2014. Задача 6665
        {
            // CanPrintPDF sets exportPDF's Visible and Enabled to the same value. StandardEVDocs
            // does the same for exportAll and export. This block runs only when _EditParams is
            // set.
            AccessSettingsEventArgs e = new AccessSettingsEventArgs() { SettingsType = SettingsType.CanPrintPDF, ShowMsg = false };
            _EditParams.OnAccessSettingCheck(this, e);
            bool access0 = e.CanAccess;

            var trPdfPreviewMI = mw.GetMenuItemByName("exportPDF");
            if (trPdfPreviewMI != null)
                trPdfPreviewMI.SharedProps.Visible = trPdfPreviewMI.SharedProps.Enabled = access0;

            e = new AccessSettingsEventArgs() { SettingsType = SettingsType.StandardEVDocs, ShowMsg = false };
            _EditParams.OnAccessSettingCheck(this, e);
            bool access1 = e.CanAccess;

            var trPrintMI = mw.GetMenuItemByName("print");
            if (trPrintMI != null)
                trPrintMI.SharedProps.Visible = trPrintMI.SharedProps.Enabled = access0;

            var trExportAllMI = mw.GetMenuItemByName("exportAll");
            if (trExportAllMI != null)
                trExportAllMI.SharedProps.Visible = trExportAllMI.SharedProps.Enabled = access1;

            var trExportMI = mw.GetMenuItemByName("export");
            if (trExportMI != null)
                trExportMI.SharedProps.Visible = trExportMI.SharedProps.Enabled = access1;
            //Закрытие шаблона, Сведения о документе: Кнопку "Сохранить в фалiд" скрывать, если электронная форма в режиме просмотра (Задача 11752).
            if (_templateReadOnly)
            {
                // Overrides the access result for a read-only template. Both tools are
                // dereferenced without null tests inside this branch.
                trExportMI.SharedProps.Visible = trExportAllMI.SharedProps.Visible = false;
            }
        }

        //+18.07.2014 Задача 7998 (Fixed)
        ToolBase tbMI = Client.Globals.MainWindow.GetMenuItemByName("export");
        // When export is both visible and enabled, exportAll is forced on as well, even if the
        // access or template checks above hid it. The export lookup has no null test, so that tool
        // must exist.
        if (tbMI.SharedProps.Visible && tbMI.SharedProps.Enabled)
        {
            ToolBase cmProPDF = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            cmProPDF.SharedProps.Enabled = true;
            cmProPDF.SharedProps.Visible = true;
        }


        /*Задание №5949, 
          некоторые кнопки в модуле ДФ надо заблокировать*/
        if (_SubSystem == SubSystems.DocFlow)
        {
            // In the DocFlow subsystem these toolbar buttons are hidden. Enabled is not touched,
            // and menu items with the same names are not searched.
            IMainWindow mw1 = Client.Globals.MainWindow;

            string[] arrButtons = { "add", "edit", "filter_on", "recalc_doc", "autocalc_doc", 
                                      "refresh_sysfld", "set_sign_reestr"};
            foreach (var item in arrButtons)
            {

                ButtonTool tbTool = mw1.GetButtonToolByName(item);
                if (tbTool != null)
                    tbTool.SharedProps.Visible = false;
            }
        }

        // For the four listed CHARCODE values a wider set of toolbar buttons is hidden. A null
        // CHARCODE skips the block, but FDocData itself must be non-null.
        if (!FDocData.FCardData.IsCHARCODENull() && (FDocData.FCardData.CHARCODE == "Z0200103" || FDocData.FCardData.CHARCODE == "Z0200201" ||
            FDocData.FCardData.CHARCODE == "Z0200106" || FDocData.FCardData.CHARCODE == "Z0200108"))
        {
            IMainWindow mw1 = Client.Globals.MainWindow;

            string[] arrButtons = { "add", "edit", "add_rec", "del_rec", "edit_rec", "copy_rec", "sort_rec",
                                      "filter_on", "recalc_doc", "refresh_sysfld", "set_sign_reestr",
                                      "autocalc_doc"};
            foreach (var item in arrButtons)
            {

                ButtonTool tbTool = mw1.GetButtonToolByName(item);
                if (tbTool != null)
                    tbTool.SharedProps.Visible = false;
            }
        }

        /*Задание №2271, 
          некоторые кнопки в модуле БУХ надо заблокировать (режим только для чтения)*/
        if (ReadOnly)
        {
            // In read-only mode these toolbar buttons stay visible but are disabled, which
            // overrides any earlier enabling.
            string[] arrButtons = { "set_sign_reestr", "refresh_sysfld", 
                                      "recalc_doc",  "autocalc_doc", "del"};

            foreach (var item in arrButtons)
            {

                ButtonTool tbTool = mw.GetButtonToolByName(item);
                if (tbTool != null)
                    tbTool.SharedProps.Enabled = false;
            }

        }

        //request 31444
        if (_SubSystem == SubSystems.DopusknewPodpis)
        {
            // These subsystem-specific calls come last, so whatever UpdateMenuItemsState sets for
            // the named items has the final say over every earlier block.
            UpdateMenuItemsState(false, false, "addPachkaDoc", "add");
        }
        if (_SubSystem == SubSystems.ZvitPidpr952Full)
        {
            UpdateMenuItemsState(false, true, "copy", "del_rec");
        }
    }
    #endregion UpdateMenu
    #endregion
}
