/*
 * Shows, hides, enables and disables the main window's toolbar and menu tools for the register
 * document, and fills its header and runs line searches. EnableMenuItems reads the subsystem
 * permissions, the read-only and blocked state, the current portion, the register type, the active
 * view and tab, and the row counts of the FDS tables. It applies these to tools that are looked up
 * by name, each time the method is called. Most visibility checks only narrow: a tool that is
 * already hidden stays hidden, so the result depends on what earlier calls and other code set.
 * RefreshSysFields copies system fields into the header row, and Search packs the register's
 * period and portion into a parameter object for the line search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using TXTextControl;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using EvreTix.Org;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;

namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        #region Свойства для работы

        /// <summary>
        /// Recomputes the Visible and Enabled flags of every tool this register uses; isEnable is
        /// the caller's edit state and TabNum selects tab-specific rules, with 0 as the default.
        /// Later steps override earlier ones for the same tool: copyRNN is first shown by register
        /// kind and then narrowed by HasUpdate, and the client-mode block at the end rewrites ts
        /// and tsState. Moving a block can therefore change the final state.
        /// </summary>
        internal void EnableMenuItems(bool isEnable, int TabNum = 0)
        {
            // When the document is opened from code or runs in the background, the shared main
            // window's menus are left exactly as they are.
            if (_openByCodeMode || _IsBackGroundMode)
                return;
            Infragistics.Win.UltraWinToolbars.ToolBase tbase;

            // Each permission is read once for this document's subsystem, and the false argument
            // is passed on every check. All tool rules below use these local flags.
            bool HasAddPrg = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.AddPrg, false);
            bool HasUpdate = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.Update, false);
            bool HasExport = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.Export, false);
            bool HasDelete = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.DeleteRow, false);
            bool HasSigning = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.Signing, false);
            // Signing and the NDS e-mail check are turned off for RVOD documents whatever the
            // permission says, so every tool gated on HasSigning or HasCheckNDS is hidden for
            // them.
            if (IsRVODDoc) HasSigning = false;
            bool HasCheckNDS = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.CheckNDSEMAIL, false);
            if (IsRVODDoc) HasCheckNDS = false;
            bool HasDocActions = ZvitClientInterface.SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.DocsNdsFuncs, false);

            bool IsClientMode = Client.Globals.InteropMode == PrgInteropMode.Client;

            // isEnabled also lets a read-only document use the export, export-menu and send_reestr
            // tools. For example, isEnable=false with IsReadonly=true gives isEnabled=true, so the
            // exports stay enabled while save, check_NDS and the other isEnable tools are
            // disabled.
            bool isEnabled = isEnable;
            if (!isEnable && IsReadonly)
            {
                isEnabled = true;
            }

            // Only RVOD documents get the plain "add" item, and only other documents with AddPrg
            // permission in edit mode get the addnakl family.
            ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add").SharedProps.Visible = IsRVODDoc;
            // The lookups in this block have no null checks, so all five addnakl tools must exist
            // in the main window or this call throws.
            if (!IsRVODDoc && HasAddPrg && isEnable)
            {
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl").SharedProps.Visible = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl1").SharedProps.Visible = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl1").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl2").SharedProps.Visible = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl2").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl3").SharedProps.Visible = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl3").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl4").SharedProps.Visible = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl4").SharedProps.Enabled = true;
            }
            else
            {
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl").SharedProps.Visible = false;
            }
            // Runs after the branch, so addnakl ends with Enabled equal to isEnable on both paths.
            // Inside the branch isEnable is true, so the Enabled=true set there is kept.
            ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addnakl").SharedProps.Enabled = isEnable;




            // The generic edit button is never used by this document and is always hidden.
            ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Visible = false;

            // This first pass at copyRNN hides it for RVOD documents. The later copyRNN step can
            // then only hide it further, when HasUpdate is false, and enables it only when rows
            // exist.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copyRNN");
            if (tbase != null)
                tbase.SharedProps.Visible = !IsRVODDoc;

            // Export visibility is reset from HasExport on every call, for any tab. Enabling the
            // export tools happens only in the TabNum==0 block below.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export_GU");
            // The _GU variant of the main export is shown only when CONSFROMABLINKS is set, and
            // the same condition is applied to its Enabled flag on tab 0.
            if (tbase != null) tbase.SharedProps.Visible = HasExport && this.CONSFROMABLINKS;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1_GU");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2_GU");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по текуній

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7_GU");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по текуній

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по всіх

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3_GU");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по всіх

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по всіх з нарахуваннями

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4_GU");
            if (tbase != null) tbase.SharedProps.Visible = HasExport;    //Збірне по всіх з нарахуваннями


            // From here on, tools are narrowed only when they are already visible. A missing
            // permission hides them, but a granted one never re-shows a tool that was hidden
            // elsewhere.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tbase != null && tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Add1");
            if (tbase != null && tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasAddPrg;

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_ConsFromAblinks");
            // The consolidate-from-ablinks tool is set directly, not narrowed, so it can become
            // visible again when CONSFROMABLINKS and HasUpdate both hold.
            if (tbase != null) tbase.SharedProps.Visible = CONSFROMABLINKS && HasUpdate;

            // Tools specific to tab 0 are enabled only here. On other tabs they keep whatever
            // Enabled state they had from a previous call.
            if (TabNum == 0)
            {
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled && this.CONSFROMABLINKS;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4_GU");
                if (tbase != null) tbase.SharedProps.Enabled = isEnabled;

                // exportSAP and save_crypt_doc are only narrowed here, by HasExport and RVOD and
                // by HasSigning, and are never enabled in this block. save_crypt_doc is enabled
                // later from the row count.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportSAP");
                if (tbase != null && tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasExport && !IsRVODDoc;
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
                if (tbase != null && tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasSigning;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_ImpRstFromTxtDbf");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    // Importing from TXT/DBF stays enabled for a consolidated portion even when
                    // editing is off, and the same applies to importXML, importPCKZVB and
                    // importXMLPCKZVBZDI.
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable || (CurPortion != null && CurPortion.Type == RNNPortionType.Consolidate);
                }

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_NDS");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasCheckNDS;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_SortByDate");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }

                // Each of these edit tools follows the same two steps: it is hidden without Update
                // permission, and if it is still visible it is enabled only in edit mode.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_ExAccIn"); // Проставить рег. номер налоговой накладной
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_FormatINN");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }

                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_doc").SharedProps.Enabled = isEnable;

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_autonum");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDate");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }


                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_FillDept");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    // Filling the department additionally needs a non-empty current firm
                    // department, so a firm without one leaves the tool disabled even in edit
                    // mode.
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable && !string.IsNullOrEmpty(ZvitClientInterface.Client.Globals.CurrentFirmDept);
                }

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("save");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }
                // These import items are looked up without null checks and their Enabled flag is
                // set directly, whether or not they are visible. importXML and importPCKZVB need
                // Update permission and either edit mode or a consolidated portion.
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importXML").SharedProps.Enabled = ((isEnable || (CurPortion != null && CurPortion.Type == RNNPortionType.Consolidate))) && HasUpdate;

                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importPCKZVB").SharedProps.Enabled = ((isEnable || (CurPortion != null && CurPortion.Type == RNNPortionType.Consolidate)) && HasUpdate);
                // The ISPRO import, unlike the other two imports, has no exception for
                // consolidated portions.
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importISPRO").SharedProps.Enabled = (isEnable && HasUpdate);

                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_ConsFromAblinks");
                if (tbase != null)
                {
                    // Only Enabled is changed here. Visibility was already decided from
                    // CONSFROMABLINKS and HasUpdate before the tab check.
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }
            }

            // Renumbering is enabled only when editing and the tab is not 3, and it is disabled on
            // tab 3 whatever the edit state.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_ReNum");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                if (tbase.SharedProps.Visible)
                {
                    if (TabNum != 3 && isEnable)
                        tbase.SharedProps.Enabled = isEnable;
                    else
                        tbase.SharedProps.Enabled = false;
                }
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("change_wmdtype_str");
            // Changing the row type is offered only outside the select view, and only for register
            // types from Rst2010 on. This relies on the enum ordering of NaklGalsaRixType, so new
            // older types must sort below Rst2010.
            if (tbase != null) tbase.SharedProps.Visible = isEnable && HasUpdate && (CurrentView != CurrentViewKind.AblinkSelect) && ((int)RstType >= (int)NaklGalsaRixType.Rst2010);

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("change_naklSelect");
            // This is the counterpart of change_wmdtype_str: it is shown only in the ablink select
            // view, and the other only outside it.
            if (tbase != null) tbase.SharedProps.Visible = isEnable && HasUpdate && (CurrentView == CurrentViewKind.AblinkSelect);

            // The export menu uses isEnabled, so a read-only document can still export, as long as
            // the tab is not 3.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasExport;
                if (tbase.SharedProps.Visible)
                {
                    if (TabNum != 3 && isEnabled)
                        tbase.SharedProps.Enabled = isEnabled;
                    else
                        tbase.SharedProps.Enabled = false;
                }
            }

            if (TabNum == 0)
            {
                // exportISPRO is enabled on tab 0 only, needs edit mode and HasExport, and its
                // visibility is not touched.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportISPRO");
                if (tbase != null)
                {
                    tbase.SharedProps.Enabled = isEnable && HasExport;
                }
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("load_from_1c");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                if (tbase.SharedProps.Visible)
                {
                    // CurPortion is dereferenced here without a null check, unlike the checks
                    // elsewhere (a register with no period chosen has none). It is also read this
                    // way in the client-mode block.
                    if (_InteropAvailable && isEnable && (CurPortion.Type != RNNPortionType.Consolidate))
                        tbase.SharedProps.Enabled = true;
                    else tbase.SharedProps.Enabled = false;
                }
            }

            // Sending the register needs signing rights, which are already false for RVOD
            // documents. Like export it uses isEnabled and is disabled on tab 3.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasSigning;
                if (tbase.SharedProps.Visible)
                {
                    if (TabNum != 3 && isEnabled)
                        tbase.SharedProps.Enabled = isEnabled;
                    else
                        tbase.SharedProps.Enabled = false;
                }
            }

            // The plain send tool is always hidden and disabled for this document.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("send");
            if (tbase != null)
                tbase.SharedProps.Visible = tbase.SharedProps.Enabled = false;

            // The per-invoice check is enabled on any tab except 3, independent of the edit state,
            // once HasCheckNDS keeps it visible.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_Nakl");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasCheckNDS;
                if (tbase.SharedProps.Visible)
                {
                    if (TabNum != 3)
                        tbase.SharedProps.Enabled = true;
                    else
                        tbase.SharedProps.Enabled = false;
                }
            }

            // Outside Zvit the whole-period check is always hidden. Inside Zvit it also needs the
            // subsystem licence.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("check_Nakl_All_Period");
            if (tbase != null)
            {
                if (ZvitClientInterface.Client.Globals.InZvit)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasCheckNDS && SubSysLicensed;
                    if (tbase.SharedProps.Visible)
                    {
                        // The whole-period check is enabled only for a consolidated portion, or
                        // when the register has exactly one portion, and not on tab 3. For
                        // example, with three portions and a non-consolidated one selected, it is
                        // disabled.
                        if ((CurPortion != null &&
                            (CurPortion.Type == RNNPortionType.Consolidate || PortionCount == 1) &&
                            TabNum != 3) && HasCheckNDS)
                            tbase.SharedProps.Enabled = true;
                        else
                            tbase.SharedProps.Enabled = false;
                    }
                }
                else
                {
                    tbase.SharedProps.Visible = false;
                }
            }

            // select_all and deselect are enabled on every tab, while select is enabled only on
            // tab 3 in edit mode.
            if (TabNum == 3)
            {
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("select").SharedProps.Enabled = isEnable;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("deselect").SharedProps.Enabled = true;
            }
            else
            {
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("select").SharedProps.Enabled = false;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Enabled = true;
                ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("deselect").SharedProps.Enabled = true;
            }

            if (TabNum == 0)
            {
                // Refreshing the system fields from the card is offered on tab 0 to users with
                // Update permission in edit mode; the tool triggers RefreshSysFields below.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("refresh_sysfld");
                if (tbase != null)
                {
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                    if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = isEnable;
                }
            }

            // The state combo is editable only when the document is neither read-only nor blocked
            // and Update is granted, and it is hidden for consolidated portions.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("tsState");
            if (tbase != null)
            {
                tbase.SharedProps.Enabled = !IsReadonly && !IsBlocked && HasUpdate;
                if (this.CurPortion != null && (this.CurPortion.Type == RNNPortionType.Consolidate))
                    tbase.SharedProps.Visible = false;
                else
                    tbase.SharedProps.Visible = true;
                // The label beside the state combo follows the combo's visibility rule, so the two
                // always appear or disappear together.
                Infragistics.Win.UltraWinToolbars.ToolBase tslbl = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("tslblState");
                if (tslbl != null)
                {
                    if (this.CurPortion != null && (this.CurPortion.Type == RNNPortionType.Consolidate))
                        tslbl.SharedProps.Visible = false;
                    else
                        tslbl.SharedProps.Visible = true;

                }

            }
            // ts hosts a check editor control, and only that control is enabled or disabled. The
            // tool is hidden for consolidated portions and for register types ordered below
            // Rst2010.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("ts");
            if (tbase != null)
            {
                if (tbase.Control != null)
                {
                    Infragistics.Win.UltraWinEditors.UltraCheckEditor chk = tbase.Control as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
                    if (chk != null)
                        chk.Enabled = !IsReadonly && !IsBlocked && HasUpdate;
                }
                if ((this.CurPortion != null && (this.CurPortion.Type == RNNPortionType.Consolidate))
                    || (int)RstType < (int)NaklGalsaRixType.Rst2010)
                    tbase.SharedProps.Visible = false;
                else
                    tbase.SharedProps.Visible = true;
            }

            // importXMLPCKZVBZDI is still enabled for a consolidated portion when editing is off,
            // but unlike importXML it is not made to depend on HasUpdate a second time.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (isEnable || (CurPortion != null && CurPortion.Type == RNNPortionType.Consolidate));
            }

            // In client mode, adding a portion is always shown and enabled. Otherwise it needs a
            // saved card (CurrCardCode > 0) and AddPrg, and its Enabled flag is left unchanged.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addportion");
            if (tbase != null)
            {
                if (IsClientMode)
                {
                    tbase.SharedProps.Enabled = tbase.SharedProps.Visible = true;
                }
                else
                {
                    tbase.SharedProps.Visible = CurrCardCode > 0 && HasAddPrg;
                }
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("delportion");
            if (tbase != null)
            {
                // Deleting a portion needs more than one portion, so the last remaining portion
                // cannot be removed from this menu. It also needs edit mode, a saved card, Update
                // and document-action rights.
                tbase.SharedProps.Visible = (isEnable && CurrCardCode > 0 && HasUpdate && PortionCount > 1 && HasDocActions);
            }

            // NotExistRows is true only when both line tables are empty. One row in either table
            // enables copy, print, exportAll and save_crypt_doc.
            bool NotExistRows = (FDS.FJ1201501_TAB1.Rows.Count == 0 && FDS.FJ1201501_TAB2.Rows.Count == 0);
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("copyRNN");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (!NotExistRows);
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("show");
            // With no current portion, the null-conditional comparison is true, so show depends
            // only on a header row with a card code above zero.
            if (tbase != null) tbase.SharedProps.Enabled = (this.CurPortion?.Type != RNNPortionType.Consolidate &&
                (FDS.FJ1201501_MAIN.Rows.Count > 0 && FDS.FJ1201501_MAIN[0].CARDCODE > 0));

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("print");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasDelete;
                // Printing the whole register is disabled for consolidated portions and when both
                // line tables are empty.
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (this.CurPortion?.Type != RNNPortionType.Consolidate && !NotExistRows);

            }
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if (tbase != null) tbase.SharedProps.Enabled = (!NotExistRows);

            // save_crypt_doc is enabled on any tab whenever rows exist. Its visibility was
            // narrowed by HasSigning only in the tab-0 block.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if (tbase != null) tbase.SharedProps.Enabled = (!NotExistRows);

            // RowCountGt0 checks only the table behind the active view: NaklList uses TAB1,
            // RstRows uses TAB2, and AblinkSelect uses the select grid's row count. For example,
            // in RstRows with 5 rows in TAB1 and none in TAB2 the result is false.
            bool RowCountGt0;
            if (CurrentView != CurrentViewKind.NaklList || FDS.FJ1201501_TAB1.Rows.Count <= 0)
            {
                if (CurrentView != CurrentViewKind.RstRows || FDS.FJ1201501_TAB2.Rows.Count <= 0)
                    RowCountGt0 = (CurrentView == CurrentViewKind.AblinkSelect && UCNaklSelect.GridRowCnt > 0);
                else
                    RowCountGt0 = true;
            }
            else
                RowCountGt0 = true;

            // Printing selected rows, find, and the row edit tools all depend on whether the
            // active view has rows, not on whether the whole document has rows.
            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("print_selected_rows");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasDelete;
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (RowCountGt0);
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
            if (tbase != null) tbase.SharedProps.Enabled = (RowCountGt0);


            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add_rec");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                // A read-only document never allows adding rows. Otherwise add_rec takes the value
                // of RowCountGt0, and in AblinkSelect with no rows that value is already false.
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (IsReadonly || (CurrentView == CurrentViewKind.AblinkSelect && !RowCountGt0) ? false : RowCountGt0);
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                // edit_rec and del_rec take the value of RowCountGt0 unless the document is
                // read-only. Edit mode and Update permission are not checked again here beyond
                // visibility.
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (IsReadonly == true ? false : RowCountGt0);
            }

            tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del_rec");
            if (tbase != null)
            {
                if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasUpdate;
                if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = (IsReadonly == true ? false : RowCountGt0);
            }

            // Client mode applies its own rules last, so they override the ts and tsState settings
            // above. Here only IsReadonly is checked, not IsBlocked or HasUpdate.
            if (IsClientMode)
            {
                // The check editor is found here as a control container tool. Its visibility rule
                // matches the one for ts above, but the control is enabled from the read-only flag
                // alone.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetControlContainerToolByName("ts");
                if (tbase != null)
                {
                    if (CurPortion.Type == RNNPortionType.Consolidate ||
                        (int)RstType < (int)NaklGalsaRixType.Rst2010)
                        tbase.SharedProps.Visible = false;
                    else
                        tbase.SharedProps.Visible = true;
                    (tbase.Control as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Enabled = (!IsReadonly);
                }

                // The state combo is looked up as a combo box tool, and its Enabled flag is set
                // from the read-only flag alone.
                tbase = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName("tsState");
                if (tbase != null)
                    tbase.SharedProps.Enabled = !IsReadonly;

                //Если это консолидированная накладная 
                //блокируем меню "Загрузка из учетной сист 1С", "Изменение накладной", "Отправить реестр"
                if (CurPortion.Type == RNNPortionType.Consolidate)
                {
                    //Загрузка из учетной сист 1С
                    tbase = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("btLoad1C");
                    // For a consolidated portion, the 1C load button is disabled outright.
                    if (tbase != null)
                        tbase.SharedProps.Enabled = false;

                    //Изменение накладной
                    tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("change_doc");
                    // Editing the invoice is blocked for consolidated portions.
                    if (tbase != null)
                        tbase.SharedProps.Enabled = false;

                    //Отправить реестр
                    tbase = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
                    // send_reestr may already have been enabled by the tab rule above. For a
                    // consolidated portion in client mode it is forced off, and it is still hidden
                    // when signing is not allowed.
                    if (tbase != null)
                    {
                        if (tbase.SharedProps.Visible) tbase.SharedProps.Visible = HasSigning;
                        if (tbase.SharedProps.Visible) tbase.SharedProps.Enabled = false;
                    }
                }
                else
                {
                    //Загрузка из 1С
                    tbase = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("btLoad1C");
                    // For a normal portion the 1C load button follows only the read-only flag.
                    if (tbase != null)
                        tbase.SharedProps.Enabled = !IsReadonly;
                }
            }


        }

        /// <summary>
        /// Copies the system fields returned for the header's card code into the first header row.
        /// It does nothing when there is no header row or the card code is not above zero.
        /// </summary>
        internal void RefreshSysFields()
        {
            if (FDS.FJ1201501_MAIN.Rows.Count > 0 &&
                FDS.FJ1201501_MAIN[0].CARDCODE > 0)
            {
                // Only the first table of the returned set is used, and values are read from its
                // first row.
                DataTable SysFields = RepsIntf.GetSysFields(FDS.FJ1201501_MAIN[0].CARDCODE).Tables[0];
                // Only columns that also exist in the header table are copied. Extra columns in
                // the result are skipped, and header columns missing from the result keep their
                // values.
                foreach (DataColumn col in SysFields.Columns)
                {
                    if (FDS.FJ1201501_MAIN.Columns.Contains(col.ColumnName))
                    {
                        // The column name is compared in upper case, so any casing of FIRM_NAME
                        // takes this path.
                        if (col.ColumnName.ToUpper() == "FIRM_NAME")
                        {
                            // A non-empty department invoice name replaces the firm name. If it is
                            // empty, the loop falls through and the system value is copied as for
                            // any other column.
                            string s = EvreTix.Org.OrgFunc.GetDeptNaklName();
                            if (!string.IsNullOrEmpty(s))
                            {
                                FDS.FJ1201501_MAIN.Rows[0][col.ColumnName] = s;
                                continue;
                            }
                        }
                        FDS.FJ1201501_MAIN.Rows[0][col.ColumnName] = SysFields.Rows[0][col];
                    }
                }
            }
        }



        /// <summary>
        /// Searches the register's lines through the invoice interface. The parameter object
        /// carries the current firm, period, register type, portion and legal-entity flag, and p
        /// and _SearchWhat are passed on unchanged.
        /// </summary>
        internal int Search(int p, string _SearchWhat, out string colName)
        {
            ZvitInterface.DocNaklRstParam NR_Param = new ZvitInterface.DocNaklRstParam();
            NR_Param.IDOrg = Client.Globals.CurrentFirm;
            NR_Param.PerType = this.FPerType;
            NR_Param.PerDate = this.FPerDate;
            NR_Param.RstType = this.FRstType;
            NR_Param.PortionRNN = this.CurPortion;
            NR_Param.IsJur = ZvitClientInterface.Client.Globals.IsCurrFirmJur;
            // Without a header row, CardCode is sent as null rather than zero.
            if (this.FDS.FJ1201501_MAIN.Count > 0)
                NR_Param.CardCode = this.FDS.FJ1201501_MAIN[0].CARDCODE;
            else
                NR_Param.CardCode = null;

            // The refresh-fill event is raised with the filled parameter object before the search
            // is called.
            this._RefreshFillParamEvent(null, NR_Param);

            // Returns the service's integer result unchanged, and colName is set by the service
            // call.
            return this.NaklIntf.SearchDocNaklRstLine(NR_Param, p, _SearchWhat, out colName);
        }
        #endregion

    }
}
