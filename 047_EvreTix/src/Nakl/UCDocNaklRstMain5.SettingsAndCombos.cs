/*
 * Keeps the toolbar combos of a register tab (portion, register type, state, period, department)
 * in step with the shared _DocNaklRst object, and saves the user's choices between sessions.
 * LoadSettings reads the per-class user config into _DocNaklRst and the combos, and SaveSettings
 * writes it back; the *_SelectedIndexChanged handlers carry user selections the other way. Most
 * combos exist twice, as a local tool and as a same-named ComboBoxTool on the main window, and the
 * code sets both to the same index. The counters _LockRstTypeChanged and _LockRstStateChanged make
 * the type and state handlers return early during programmatic selection.
 * LockRefresh/UnlockRefresh pairs let code that checks GetIsRefreshLocked tell programmatic
 * changes from user ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinTabControl;
using ZvitShared.Resource;
using Common;
using Infragistics.Shared;
using Infragistics.Win;
using MELVILIA.Common;
using MELVILIA.Config;
using System.Linq;
using Microsoft.Win32.SafeHandles;
using Common.UI;
using ZvitInterface;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter, IDocNaklRstTab, FiscalAcc.IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
    {
        #region  Event Handlers

        /// <summary>
        /// Rebuilds the main-window portion combo from _DocNaklRst.PortionCount, selects the entry
        /// matching CurPortion, updates the active grid footer and may refresh the registration
        /// check tab. It returns at once while refresh is locked, so it does nothing when called
        /// from inside a LockRefresh block. Example: PortionCount 3 yields the items "Всі" (All,
        /// 0), "1", "2" and "3"; a count of 1 or less hides the combo and its label instead.
        /// </summary>
        private void DocNaklPortionHandler()
        {
            if (_DocNaklRst.GetIsRefreshLocked())
                return;

            // The combo is found by the literal name "tsPortion". If it is absent, only the footer
            // update and the registration check further down run.
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName("tsPortion");
            if (cmb != null)
            {

                cmb.SharedProps.Visible = true;
                var tsLabl = ZvitClientInterface.Client.Globals.MainWindow.GetLabelToolByName("tsLblPortion");
                if (tsLabl != null)
                    tsLabl.SharedProps.Visible = true;

                // The list is cleared on every call so that repeated calls do not pile up
                // duplicate entries.
                cmb.ValueList.ValueListItems.Clear();
                if (_DocNaklRst.PortionCount > 1)
                {
                    // The All entry uses PortionNum 0, which cannot collide with real portions,
                    // because those are numbered from 1.
                    cmb.ValueList.ValueListItems.Add(new RnnPortionItem()
                    {
                        Val = new RNNPortionVal()
                        {
                            Type = RNNPortionType.All,
                            PortionNum = 0
                        },

                        Text = "Всі"
                    });

                    for (int i = 1; i <= _DocNaklRst.PortionCount; i++)
                    {
                        RNNPortionVal val = new RNNPortionVal()
                        {
                            Type = RNNPortionType.Portion,
                            PortionNum = i,
                        };

                        RnnPortionItem item = new RnnPortionItem()
                        {
                            Val = val,
                            Text = ((int)i).ToString()
                        };

                        cmb.ValueList.ValueListItems.Add(item);
                    }

                    // The entry must match both Type and PortionNum of CurPortion; entries whose
                    // DataValue is not an RnnPortionItem are skipped. The selection is made
                    // between LockRefresh and UnlockRefresh so that code checking
                    // GetIsRefreshLocked sees it as programmatic.
                    for (int i = 0; i < cmb.ValueList.ValueListItems.Count; i++)
                    {
                        RnnPortionItem rnnItem = cmb.ValueList.ValueListItems[i].DataValue as RnnPortionItem;
                        if (rnnItem != null)
                        {
                            if (rnnItem.Val.Type == _DocNaklRst.CurPortion.Type && rnnItem.Val.PortionNum == _DocNaklRst.CurPortion.PortionNum)
                            {
                                _DocNaklRst.LockRefresh();
                                cmb.SelectedIndex = i;
                                _DocNaklRst.UnlockRefresh();
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (tsLabl != null)
                        tsLabl.SharedProps.Visible = false;
                    cmb.SharedProps.Visible = false;

                }

            }

            // Only the two register views have a footer to update; in the Select view this step
            // does nothing.
            if (CurrentView == CurrentViewKind.RST1)
                _DocNaklRst1.UpdateGridFooter(_DocNaklRst1.FGrid);
            else if (CurrentView == CurrentViewKind.RST2)
                _DocNaklRst2.UpdateGridFooter(_DocNaklRst2.FGrid);

            // The registration state is queried for the current card code on every call that gets
            // this far.
            var portion = ObjHelper.GetNakl.GetRegStateNakl(_DocNaklRst.CurrentCARDCODE, MAX_SUM_PDV, true);
            if (_DocNaklRst.CurPortion is not null)
            {
                // The check tab is refreshed only when the whole document is shown (the All entry,
                // or exactly one portion) and the state is anything other than Unregistered.
                // Example: with 2 portions and portion 1 selected, nothing is refreshed.
                if (_DocNaklRst.CurPortion.Type == RNNPortionType.All || _DocNaklRst.PortionCount == 1)
                {
                    if (portion.regNaklState != RegNaklState.Unregistered)
                    {
                        RefreshCheckNaklRegTab(false);
                        return;
                    }
                }
            }
        }

        private void DocNaklRstSaveHandler()
        {
        }

        /// <summary>
        /// Selects in tsTypeRst the item whose ID equals the effective register type that
        /// NaklFunction.GetTrueRstType derives from PerDate, the stored RstType and IsCurrFirmJur.
        /// It then copies that index to the main-window combo. The counter is raised so that
        /// tsTypeRst_SelectedIndexChanged returns early, and the finally block lowers it even if a
        /// lookup throws.
        /// </summary>
        private void DocNaklRstTypeHandler()
        {
            _LockRstTypeChanged++;
            try
            {
                for (int i = 0; i < tsTypeRst.Items.Count; i++)
                {
                    NaklRstTypeItem item = tsTypeRst.Items[i] as NaklRstTypeItem;
                    if (item is not null)
                    {
                        NaklGalsaRixType curType = NaklFunction.GetTrueRstType(_DocNaklRst.PerDate, _DocNaklRst.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur).RstType;
                        if (item.ID == curType)
                        {
                            tsTypeRst.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // If no item matched, the main-window combo receives whatever index tsTypeRst
                // already had.
                var cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsTypeRst.Name);
                if (cmb is not null)
                {
                    cmb.SelectedIndex = tsTypeRst.SelectedIndex;
                }
            }
            finally
            {
                _LockRstTypeChanged--;
            }
        }

        /// <summary>
        /// Maps _DocNaklRst.State onto the main-window state combo: New goes to index 0 and NewZvit
        /// to index 1. Any other state leaves the selection as it is. Only the main-window combo is
        /// set, and the counter keeps tsState_SelectedIndexChanged from writing the state back.
        /// </summary>
        private void DocNaklStateHandler()
        {
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsState.Name);
            if (cmb is not null)
            {
                _LockRstStateChanged++;
                try
                {
                    switch (_DocNaklRst.State)
                    {
                        case DocNaklRst.StateRNN.New:
                            cmb.SelectedIndex = 0;
                            break;
                        case DocNaklRst.StateRNN.NewZvit:
                            cmb.SelectedIndex = 1;
                            break;
                    }
                }
                finally
                {
                    _LockRstStateChanged--;
                }
            }
        }
        #endregion

        #region Procedures

        /// <summary>
        /// Loads the config dictionary stored under this class's name. Documents with IsRVODDoc use
        /// the *_RD keys, so the two kinds keep separate settings. Period type and date are applied
        /// first because GetLastRstType below depends on PerDate. Any exception jumps to the empty
        /// catch, which skips all remaining settings, but UpdateMenu still runs.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                //................................................ Load.Parameters Begin
                Dictionary<string, string> cfg = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

                string perTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_PERTYPE_RD : SETK_PERTYPE;

                if (ZvitClientInterface.UserConfig.GetParam(cfg, perTypeSetKey, out string perTypeStr))
                {
                    // Enum.Parse throws on text that names no EPeriodType member, and that ends
                    // loading at the catch.
                    _DocNaklRst.PerType = ((EPeriodType)Enum.Parse(typeof(EPeriodType), perTypeStr));
                }

                string perDateSetKey = _DocNaklRst.IsRVODDoc ? SETK_PERDATE_RD : SETK_PERDATE;

                if (ZvitClientInterface.UserConfig.GetParam(cfg, perDateSetKey, out string perDateStr))
                {
                    // The invariant culture matches the format SaveSettings writes, so the date
                    // round-trips whatever the machine locale is.
                    _DocNaklRst.PerDate = DateTime.Parse(perDateStr, System.Globalization.CultureInfo.InvariantCulture);
                }

                // This warning appears on every load while the saved period type is PlusKv.
                if (_DocNaklRst.PerType == EPeriodType.PlusKv)
                {
                    ZvitClientInterface.MsgBox.Show(NaklResource.RNNKvWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Runs after the period is loaded and before the saved type index is applied to
                // the combos.
                ExplicitRstTypeRefreshHandler();

                // A saved index that is missing, non-numeric or negative becomes 0. For example,
                // "abc" and "-3" both give 0, while "2" is kept and then bounds-checked below.
                int typeRstInd;
                string rstTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_RSTTYPE_RD : SETK_RSTTYPE;
                if (ZvitClientInterface.UserConfig.GetParam(cfg, rstTypeSetKey, out string rstTypeStr))
                {
                    if (!int.TryParse(rstTypeStr, out typeRstInd))
                    {
                        typeRstInd = 0;
                    }
                    else if (typeRstInd < 0)
                        typeRstInd = 0;
                }
                else
                    typeRstInd = 0;

                // The export path is read straight from the dictionary; without the key,
                // exportPath keeps its current value.
                if (cfg.ContainsKey(SET_EXPORTPATH))
                {
                    this.exportPath = cfg[SET_EXPORTPATH];
                }

                // With the counter raised, the type handler does not react to these selections;
                // RstType is computed here directly instead.
                _LockRstTypeChanged += 1;
                try
                {
                    // An index past the end falls back to 0; for example, a saved 5 with 3 items
                    // becomes 0. With an empty list, the next check fails and nothing is selected.
                    if (typeRstInd >= tsTypeRst.Items.Count)
                        typeRstInd = 0;

                    if (typeRstInd < tsTypeRst.Items.Count)
                    {
                        Infragistics.Win.UltraWinToolbars.ComboBoxTool cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsTypeRst.Name);
                        if (cmb is not null)
                        {
                            cmb.SelectedIndex = typeRstInd;
                            // The casts expect the selected item to be a ValueListItem carrying a
                            // NaklRstTypeItem; anything else throws into the catch. GetLastRstType
                            // turns the chosen ID, PerDate and the firm flag into the stored
                            // RstType.
                            NaklGalsaRixType selType = ((NaklRstTypeItem)((ValueListItem)cmb.SelectedItem).DataValue).ID;
                            _DocNaklRst.RstType = NaklFunction.GetLastRstType(selType, _DocNaklRst.PerDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur).RstType;
                        }

                        tsTypeRst.SelectedIndex = typeRstInd;
                    }
                }
                finally
                {
                    _LockRstTypeChanged -= 1;
                }

                // typeRstInd is reused for the state index. A missing or non-numeric value becomes
                // 0, and an index not below tsState.Items.Count leaves both state combos
                // unchanged.
                string docTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_DOCTYPE_RD : SETK_DOCTYPE;

                if (ZvitClientInterface.UserConfig.GetParam(cfg, docTypeSetKey, out string typeDocStr))
                {
                    if (!int.TryParse(typeDocStr, out typeRstInd))
                    {
                        typeRstInd = 0;
                    }
                }
                else
                    typeRstInd = 0;

                // _LockRstStateChanged is not raised here. If setting SelectedIndex raises
                // tsState_SelectedIndexChanged, that handler writes the state into _DocNaklRst.
                if (typeRstInd < tsState.Items.Count)
                {
                    Infragistics.Win.UltraWinToolbars.ComboBoxTool cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsState.Name);
                    if (cmb is not null)
                    {
                        cmb.SelectedIndex = typeRstInd;
                    }
                    tsState.SelectedIndex = typeRstInd;
                }

                string refBookName;
                string recName;
                string recNumStr;
                string recCode;
                string recUnbound;

                // The Boolean results are ignored; only the out strings are used. An empty code
                // becomes -1 and an empty unbound flag becomes false, which matches the empty
                // strings SaveSettings writes when there is no department.
                ZvitClientInterface.UserConfig.GetParam(cfg, SETK_REF_BOOK_NAME, out refBookName);
                ZvitClientInterface.UserConfig.GetParam(cfg, SETK_REF_BOOK_REC_NAME, out recName);
                ZvitClientInterface.UserConfig.GetParam(cfg, SETK_REF_BOOK_REC_NUM, out recNumStr);
                ZvitClientInterface.UserConfig.GetParam(cfg, SETK_REF_BOOK_REC_CODE, out recCode);
                ZvitClientInterface.UserConfig.GetParam(cfg, SETK_REF_BOOK_REC_UNBOUND, out recUnbound);

                // The "TAB2_ABLDEPT" literal is the same one FillDeptsCombo uses for its items, so
                // the saved record can be compared against them with Equals.
                var tmpRec = new ZvitRefBookRecord("TAB2_ABLDEPT", refBookName, (recCode.Length == 0 ? (int)-1 : Convert.ToInt32(recCode)), recNumStr, recName, (recUnbound.Length == 0 ? false : Convert.ToBoolean(recUnbound)));
                FillDeptsCombo(tmpRec);

                //................................................ Load.Parameters End
            }
            catch
            {
            }
            // Sits outside the try, so the menu is updated even when loading failed partway.
            UpdateMenu();
        }

        /// <summary>
        /// First calls CloseQuery on each child view that exists. It then writes the period, the
        /// selected indexes of the type and state combos, the department and the export path, and
        /// saves everything under the class name. Indexes are stored rather than item IDs, so
        /// reordering combo items changes what a saved value means at the next load. Any exception
        /// is swallowed and nothing is saved.
        /// </summary>
        private void SaveSettings()
        {
            if (_DocNaklRst1 != null)
                _DocNaklRst1.CloseQuery();
            if (_DocNaklRst2 != null)
                _DocNaklRst2.CloseQuery();
            if (_DocNaklSelect != null)
                _DocNaklSelect.CloseQuery();

            try
            {
                //................................................ Save.Parameters Begin
                Dictionary<string, string> cfg = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

                string perDateSetKey = _DocNaklRst.IsRVODDoc ? SETK_PERDATE_RD : SETK_PERDATE;
                string perTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_PERTYPE_RD : SETK_PERTYPE;
                string rstTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_RSTTYPE_RD : SETK_RSTTYPE;
                string docTypeSetKey = _DocNaklRst.IsRVODDoc ? SETK_DOCTYPE_RD : SETK_DOCTYPE;

                // The invariant culture makes this string readable by the invariant DateTime.Parse
                // in LoadSettings.
                ZvitClientInterface.UserConfig.SetParam(cfg, perDateSetKey, _DocNaklRst.PerDate.ToString(System.Globalization.CultureInfo.InvariantCulture));
                ZvitClientInterface.UserConfig.SetParam(cfg, perTypeSetKey, _DocNaklRst.PerType);
                ZvitClientInterface.UserConfig.SetParam(cfg, rstTypeSetKey, tsTypeRst.SelectedIndex);
                ZvitClientInterface.UserConfig.SetParam(cfg, docTypeSetKey, tsState.SelectedIndex);

                // With no department, all five keys are written as empty strings, which
                // LoadSettings reads back as code -1 and unbound false.
                if (_DocNaklRst.Dept is not null)
                {
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_NAME, _DocNaklRst.Dept.RefBookName);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_NUM, _DocNaklRst.Dept.Num);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_NAME, _DocNaklRst.Dept.Name);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_CODE, _DocNaklRst.Dept.Code);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_UNBOUND, _DocNaklRst.Dept.IsUnbind);
                }
                else
                {
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_NAME, string.Empty);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_NUM, string.Empty);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_NAME, string.Empty);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_CODE, string.Empty);
                    ZvitClientInterface.UserConfig.SetParam(cfg, SETK_REF_BOOK_REC_UNBOUND, string.Empty);
                }

                // если пусто инициализируем дефолтным путем
                if (!cfg.ContainsKey(SET_EXPORTPATH))
                {
                    cfg.Add(SET_EXPORTPATH, this.exportPath);
                }   // если существовал уже то переустанавливаем путь на тот что был ранее
                else
                {
                    cfg[SET_EXPORTPATH] = this.exportPath;
                }


                // Saved under the same class-name key that GetConfig reads in LoadSettings.
                ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, cfg);
                //................................................ Save.Parameters End
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing unless firstRun is true. It first adds two fixed entries, both with code
        /// -1: "Всі" with unbound false and "Головна" with unbound true. It then adds one entry per
        /// department from the current firm's "DEPTS" reference values. Finally it selects the
        /// entry equal to savedRecord, or index 0 if there is none.
        /// </summary>
        private void FillDeptsCombo(ZvitInterface.ZvitRefBookRecord savedRecord)
        {
            if (firstRun)
            {
                Dictionary<int, string> depts = MELVILIAEnvironment.GetObject<ZvitInterface.DocFlow.IDFDocParams>().GetSprValues("DEPTS", (int)ZvitClientInterface.Client.Globals.CurrentFirm);

                var cmb = tscbDeptCode.ComboBox;

                var all = new ZvitInterface.ZvitRefBookRecord("TAB2_ABLDEPT", "DEPTS", -1, string.Empty, "Всі", false);
                cmb.Items.Add(all);
                cmb.Items.Add(new ZvitInterface.ZvitRefBookRecord("TAB2_ABLDEPT", "DEPTS", -1, string.Empty, "Головна", true));

                foreach (KeyValuePair<int, string> kvp in depts)
                {
                    // Negative keys are skipped. The display name is the text before the first
                    // '~', for example "Sales~12" gives "Sales", and entries whose name comes out
                    // empty are dropped.
                    if (kvp.Key >= 0)
                    {
                        var name = kvp.Value.Split('~')[0];

                        if (!string.IsNullOrEmpty(name))
                        {
                            // The name is passed both as the record number and as the record name.
                            cmb.Items.Add(new ZvitInterface.ZvitRefBookRecord("TAB2_ABLDEPT", "DEPTS", kvp.Key, name, name, false));
                        }
                    }
                }
                bool needSelectAll = true;

                if (savedRecord is not null)
                {
                    // ZvitRefBookRecord.Equals decides the match, and the first equal item wins.
                    // This selection is made without the refresh lock, unlike the fallback below.
                    foreach (ZvitInterface.ZvitRefBookRecord rec in cmb.Items)
                    {
                        if (rec.Equals(savedRecord))
                        {
                            tscbDeptCode.SelectedItem = rec;
                            needSelectAll = false;
                            break;
                        }
                    }
                }
                // The fallback selects "Всі" under the refresh lock. The try/finally releases the
                // lock even if the selection throws.
                if (needSelectAll)
                {
                    try
                    {
                        _DocNaklRst.LockRefresh();
                        cmb.SelectedIndex = 0;
                    }
                    finally
                    {
                        _DocNaklRst.UnlockRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Turns on tmBlink, whose Tick handler alternates the reload icon, and enables the
        /// main-window reload tool found through GetMenuItemByName.
        /// </summary>
        private void StartBlink()
        {
            _BlinkOn = true;
            tmBlink.Enabled = true;

            Infragistics.Win.UltraWinToolbars.ToolBase button = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(tsReload.Name);
            if (button is not null)
                button.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Stops the timer and disables the reload button. It restores all three normal icons so
        /// that the button is not left on the empty image of a blink phase.
        /// </summary>
        private void StopBlink()
        {
            _BlinkOn = true;
            tmBlink.Enabled = false;

            Infragistics.Win.UltraWinToolbars.ButtonTool button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(tsReload.Name);
            if (button is not null)
            {
                button.SharedProps.Enabled = false;
                button.SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload", 36);
                button.SharedProps.AppearancesSmall.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload_Fill", 36);
                button.SharedProps.AppearancesSmall.PressedAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload_Fill", 36);

            }
        }

        /// <summary>
        /// The shorter overloads default withQuestion to true and moveType to null, and all of them
        /// end in the four-argument version.
        /// </summary>
        private void RefreshDS()
        {
            RefreshDS(true);
        }

        private void RefreshDS(bool withQuestion)
        {
            RefreshDS(withQuestion, null);
        }

        private void RefreshDS(NaklMoveType? moveType)
        {
            RefreshDS(true, moveType);
        }

        /// <summary>
        /// Under the refresh lock, either copies a pending _VATFilter into _DocNaklRst or clears
        /// the VAT amount fields. After releasing the lock it calls _DocNaklRst.RefreshDS exactly
        /// once, so the reload sees the final state. The else branch clears only the field name and
        /// the doc card code, leaving VATAmountTable and VATAmountLine as they were.
        /// </summary>
        private void RefreshDS(bool withQuestion, NaklMoveType? moveType)
        {
            _DocNaklRst.LockRefresh();
            try
            {
                if (_VATFilter is not null)
                {
                    // The period combos are rebuilt only when the filter's date part or period
                    // type differs from the current one. The main-window period and year combos
                    // are then set to the local indexes, and the type, portion and state handlers
                    // are rerun. Because the refresh lock is held here, DocNaklPortionHandler
                    // returns at its first check.
                    if (_PerCombos.PerDate.Date != _VATFilter.PerDate.Date || _PerCombos.PerType != _VATFilter.PerType)
                    {
                        _PerCombos.ReInitCombos(_VATFilter.PerDate, _VATFilter.PerType);
                        var cmbPeriod = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsComboPeriod.Name);
                        if (cmbPeriod is not null)
                        {
                            cmbPeriod.SelectedIndex = tsComboPeriod.SelectedIndex;
                        }
                        var cmbYear = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsComboYear.Name);
                        if (cmbYear is not null)
                        {
                            cmbYear.SelectedIndex = tsComboYear.SelectedIndex;
                        }

                        DocNaklRstTypeHandler();
                        DocNaklPortionHandler();
                        DocNaklStateHandler();
                    }

                    _DocNaklRst.RstType = _VATFilter.RstType;
                    _DocNaklRst.PerType = _VATFilter.PerType;
                    _DocNaklRst.PerDate = _VATFilter.PerDate;

                    _DocNaklRst.VATAmountFieldName = _VATFilter.FieldName;
                    _DocNaklRst.VATAmountTable = _VATFilter.Table;
                    _DocNaklRst.VATAmountLine = _VATFilter.Line;
                    _DocNaklRst.VATAmountDocCardCode = _VATFilter.DocCardCode;

                    ShowVATFilterPanel();
                }
                else
                {
                    _DocNaklRst.VATAmountFieldName = null;
                    _DocNaklRst.VATAmountDocCardCode = 0;
                    HideVATFilterPanel();
                }
            }
            finally
            {
                _DocNaklRst.UnlockRefresh();
            }
            // The third argument is always false from this method.
            _DocNaklRst.RefreshDS(withQuestion, moveType, false);
        }

        /// <summary>
        /// The caption comes from the active filter, or is blank when there is none.
        /// </summary>
        private void ShowVATFilterPanel()
        {
            pnlVATFilter.Visible = true;
            lblVATPad.Visible = true;
            if (_VATFilter is not null)
                lblVATCaption.Text = _VATFilter.FieldCaption;
            else
                lblVATCaption.Text = string.Empty;
        }

        private void HideVATFilterPanel()
        {
            lblVATPad.Visible = false;
            pnlVATFilter.Visible = false;
        }

        /// <summary>
        /// Drops the filter and zeroes all four VAT fields under the lock, then hides the panel. It
        /// does not reload data itself.
        /// </summary>
        private void ResetVATFilter()
        {
            _DocNaklRst.LockRefresh();
            try
            {
                _VATFilter = null;
                _DocNaklRst.VATAmountFieldName = null;
                _DocNaklRst.VATAmountTable = 0;
                _DocNaklRst.VATAmountLine = 0;
                _DocNaklRst.VATAmountDocCardCode = 0;
                HideVATFilterPanel();
            }
            finally
            {
                _DocNaklRst.UnlockRefresh();
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// A change made while the refresh lock is free, as a user change would be, drops the VAT
        /// filter; changes made under the lock, such as ReInitCombos in RefreshDS, keep it. If the
        /// period year is after 2016, only the first register type is allowed, so both type combos
        /// are reset to 0 with the counter raised. The new period is then copied into _DocNaklRst,
        /// and the Select view or the menu is refreshed.
        /// </summary>
        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_DocNaklRst.GetIsRefreshLocked())
            {
                ResetVATFilter();
            }

            if (tsTypeRst.SelectedIndex > 0)
            {
                if (_PerCombos.PerDate.Year > 2016)
                {
                    _LockRstTypeChanged++;

                    tsTypeRst.SelectedIndex = 0;
                    var cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsTypeRst.Name);
                    if (cmb is not null)
                    {
                        cmb.SelectedIndex = tsTypeRst.SelectedIndex;
                    }

                    _LockRstTypeChanged--;
                }
            }

            _DocNaklRst.PerType = _PerCombos.PerType;
            _DocNaklRst.PerDate = _PerCombos.PerDate;

            if (CurrentView == CurrentViewKind.Select && _DocNaklSelect is not null)
            {
                _DocNaklSelect.RefreshView();
                _DocNaklSelect.UpdateMenu();
            }
            else if (tcView.ActiveTab is not null)
                UpdateMenu();
        }

        /// <summary>
        /// Except on the first run, updates the menu and refreshes the newly active view; in the
        /// Select view, menu group 3 is enabled only when the document is neither blocked nor
        /// read-only. Next, the registration check tab is enabled or disabled for the view,
        /// gridController updates its filter state, and UpdateMenu runs again.
        /// </summary>
        private void tcView_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (!firstRun)
            {
                UpdateMenu();
                switch (CurrentView)
                {
                    case CurrentViewKind.RST1:
                        _DocNaklRst1.CustomRefreshView();
                        break;
                    case CurrentViewKind.RST2:
                        _DocNaklRst2.CustomRefreshView();
                        break;
                    case CurrentViewKind.Select:
                        _DocNaklSelect.RefreshView();
                        _DocNaklRst.EnableMenuItems(!_DocNaklRst.IsBlocked && !_DocNaklRst.IsReadonly, 3);
                        break;
                }
            }

            var tab = _DocNaklRst._PropsTabViewer?.FindCustomTab(_DocNaklRst.checkNaklRegName);
            if (tab is not null)
            {
                switch (CurrentView)
                {
                    case CurrentViewKind.RST1:
                    case CurrentViewKind.RST2:
                        {
                            bool shouldEnable = false;
                            if (_DocNaklRst.CurPortion is not null)
                            {
                                // Examples: 3 portions with portion 2 current gives false, All
                                // gives true, a single portion gives true, and a null CurPortion
                                // stays false.
                                shouldEnable = _DocNaklRst.CurPortion.Type == RNNPortionType.All || _DocNaklRst.PortionCount == 1;
                            }
                            tab.Enabled = shouldEnable;
                            _DocNaklRst._PropsTabViewer.DisableTab = !shouldEnable;
                        }
                        break;
                    case CurrentViewKind.Select:
                        // In the Select view the check tab is always disabled, and the "props"
                        // tab, if found, is activated in its place.
                        UltraTab tab2 = _DocNaklRst._PropsTabViewer.FindCustomTab("props");
                        tab.Enabled = false;
                        _DocNaklRst._PropsTabViewer.DisableTab = !tab.Enabled;
                        if (tab2 is not null)
                        {
                            tab2.TabControl.ActiveTab = tab2;
                            tab2.Selected = true;
                        }
                        break;
                }
            }

            gridController?.ActualizeFilterState();
            UpdateMenu();
        }

        /// <summary>
        /// Each tick flips _BlinkOn. When it is on, the normal reload images are set. When it is
        /// off, only the normal appearance switches to an empty image, so hovering or pressing
        /// still shows the filled icon.
        /// </summary>
        private void tmBlink_Tick(object sender, EventArgs e)
        {
            _BlinkOn = !_BlinkOn;

            Infragistics.Win.UltraWinToolbars.ButtonTool button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(tsReload.Name);
            if (button is not null)
            {
                if (_BlinkOn)
                {
                    button.SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload", 36);
                    button.SharedProps.AppearancesSmall.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload_Fill", 36);
                    button.SharedProps.AppearancesSmall.PressedAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "reload_Fill", 36);
                }
                else
                {
                    button.SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.empty16x161;
                }
            }
        }

        private void tsReload_Click(object sender, EventArgs e)
        {
            LoadAbsentDocs();
        }

        /// <summary>
        /// Returns when the counter is raised or nothing is selected. If the period year is after
        /// 2016, any index above 0 is reset to 0 on both combos and the method stops. Otherwise it
        /// applies the chosen type to both register grids under the refresh lock, then refreshes
        /// the type and grid captions after unlocking.
        /// </summary>
        private void tsTypeRst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRstTypeChanged != 0)
                return;
            if (tsTypeRst.SelectedIndex < 0)
                return;

            if (tsTypeRst.SelectedIndex > 0)
            {
                if (_PerCombos.PerDate.Year > 2016)
                {
                    _LockRstTypeChanged++;

                    tsTypeRst.SelectedIndex = 0;
                    var cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName(tsTypeRst.Name);
                    if (cmb is not null)
                    {
                        cmb.SelectedIndex = tsTypeRst.SelectedIndex;
                    }

                    _LockRstTypeChanged--;
                    return;
                }
            }


            // Captured before LockRefresh so that the VAT filter is reset only when the caller did
            // not already hold the lock.
            bool wasRefreshLock = _DocNaklRst.GetIsRefreshLocked();
            var tsItem = tsTypeRst.Items[tsTypeRst.SelectedIndex] as NaklRstTypeItem;
            if (tsItem is null)
                return;
            _DocNaklRst.LockRefresh();
            try
            {
                if (!wasRefreshLock)
                {
                    ResetVATFilter();
                }
                _DocNaklRst1.ChangeRstType(tsItem.ID);
                _DocNaklRst2.ChangeRstType(tsItem.ID);
            }
            finally
            {
                _DocNaklRst.UnlockRefresh();
            }

            _DocNaklRst.RefreshRstType();
            _DocNaklRst1.SetGridCaptions(_DocNaklRst1.FGrid);
            _DocNaklRst2.SetGridCaptions(_DocNaklRst2.FGrid);

            if (CurrentView == CurrentViewKind.Select)
            {
                _DocNaklSelect.UpdateMenu();
                _DocNaklSelect.RefreshView();
            }
        }

        /// <summary>
        /// Delegates to the active register view; the Select view and any other view return false.
        /// </summary>
        public bool AddRecDoc()
        {
            switch (CurrentView)
            {
                case CurrentViewKind.RST1:
                    return _DocNaklRst1.AddRecDoc();
                case CurrentViewKind.RST2:
                    return _DocNaklRst2.AddRecDoc();
                default:
                    return false;
            }
        }

        /// <summary>
        /// These three commands always return false here.
        /// </summary>
        public bool AddRecRst()
        {
            return false;
        }

        public bool EditRec()
        {
            return false;
        }

        public bool DelRec()
        {
            return false;
        }

        /// <summary>
        /// Drops the VAT filter and sets needRefresh before calling RefreshView, so the view
        /// reloads without the filter.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            _VATFilter = null;
            needRefresh = true;
            RefreshView();
        }

        public bool IsVATDoc
        {
            get
            {
                return _DocNaklRst.FakeMode;
            }
        }

        /// <summary>
        /// These read-only members pass values through from _DocNaklRst; FormCode widens the form
        /// code to long.
        /// </summary>
        public long FormCode
        {
            get { return (long)_DocNaklRst.GetNaklRstFormCode(); }
        }

        public EPeriodType PerType
        {
            get { return _DocNaklRst.PerType; }
        }

        public DateTime PerDate
        {
            get { return _DocNaklRst.PerDate; }
        }

        public long CardCode
        {
            get { return _DocNaklRst.CurrentCARDCODE; }
        }

        /// <summary>
        /// Both arguments are ignored; the view is simply refreshed.
        /// </summary>
        public void ReopenDoc(EPeriodType perType, DateTime perDate)
        {
            RefreshView();
        }
        /// <summary>
        /// askBeforeSave is ignored, and SaveExecute is always called.
        /// </summary>
        public void SaveCurDoc(bool askBeforeSave)
        {
            _DocNaklRst.SaveExecute();
        }
        #endregion

        /// <summary>
        /// Saves the document with SaveExecute(true) before the tab control switches views.
        /// </summary>
        private void tcView_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            _DocNaklRst.SaveExecute(true);
        }

        /// <summary>
        /// Marks every key as handled, so the tab control gets no keyboard input through this
        /// event.
        /// </summary>
        private void tcView_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Returns when the counter is raised, which happens while DocNaklStateHandler is setting
        /// the combo. Index 0 maps to New and 1 to NewZvit; any other index returns without change.
        /// The state is assigned only when it differs, and the Select view is then refreshed.
        /// </summary>
        private void tsState_SelectedIndexChanged(object sender, EventArgs e)
        {
            DocNaklRst.StateRNN newState = _DocNaklRst.State;
            if (_LockRstStateChanged != 0)
                    return;

            switch (tsState.SelectedIndex)
            {
                case 0:
                    newState = DocNaklRst.StateRNN.New;
                    break;
                case 1:
                    newState = DocNaklRst.StateRNN.NewZvit;
                    break;
                default:
                    return;
            }

            if (newState != _DocNaklRst.State)
                _DocNaklRst.State = newState;

            if (CurrentView == CurrentViewKind.Select)
            {
                _DocNaklSelect.UpdateMenu();
                _DocNaklSelect.RefreshView();
            }
        }

        /// <summary>
        /// Requires WriteDataAndReports access to the subsystem. Even with access, the 1C load runs
        /// only for an active register view of a document that is neither blocked nor read-only;
        /// the Select view does nothing.
        /// </summary>
        private void btLoad1C_Click(object sender, EventArgs e)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.WriteDataAndReports, false))
                return;

            if (!_DocNaklRst.IsBlocked && !_DocNaklRst.IsReadonly)
                switch (CurrentView)
                {
                    case CurrentViewKind.RST1:
                        _DocNaklRst1.load_from_1c_Execute(null);
                        break;
                    case CurrentViewKind.RST2:
                        _DocNaklRst2.load_from_1c_Execute(null);
                        break;
                }
        }

        /// <summary>
        /// Sets the captions of five main-window menu items, addressed by name, to this tab's
        /// resource strings.
        /// </summary>
        public void ChangeToolsCaption()
        {
            var mw = ZvitClientInterface.Client.Globals.MainWindow;
            mw.SetMenuItemCaption("add", Properties.Resources.CreateDoc);
            mw.SetMenuItemCaption("add_rec", Properties.Resources.AddRow);
            mw.SetMenuItemCaption("edit_rec", Properties.Resources.EditRow);
            mw.SetMenuItemCaption("del_rec", Properties.Resources.DelRow);
            mw.SetMenuItemCaption("del", Properties.Resources.Del);
        }

        /// <summary>
        /// Reads the selection from the main-window "tsPortion" combo. A Portion or All entry
        /// becomes CurPortion, an Add entry calls AddPortion instead, and any other type changes
        /// nothing. In every case where a portion value is present, the active register grid's
        /// footer is updated.
        /// </summary>
        private void tsPortion_SelectedIndexChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmb = ZvitClientInterface.Client.Globals.MainWindow.GetComboBoxToolByName("tsPortion");
            if (cmb is not null)
            {
                var item = cmb.SelectedItem as ValueListItem;
                if (item is not null)
                {
                    RnnPortionItem pItem = item.DataValue as RnnPortionItem;
                    if (pItem is not null)
                    {
                        RNNPortionVal selectedPortion = pItem.Val;
                        if (selectedPortion is not null)
                        {
                            switch (selectedPortion.Type)
                            {
                                case RNNPortionType.Portion:
                                case RNNPortionType.All:
                                    _DocNaklRst.CurPortion = selectedPortion;
                                    break;
                                case RNNPortionType.Add:
                                    AddPortion();
                                    break;
                            }

                            if (CurrentView == CurrentViewKind.RST1)
                                _DocNaklRst1.UpdateGridFooter(_DocNaklRst1.FGrid);
                            else if (CurrentView == CurrentViewKind.RST2)
                                _DocNaklRst2.UpdateGridFooter(_DocNaklRst2.FGrid);
                        }
                    }
                }
            }
        }
    }
}
