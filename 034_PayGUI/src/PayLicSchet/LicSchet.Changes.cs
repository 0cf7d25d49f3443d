/*
 * Loads one account card, or a pack of cards edited together, into the control. It tracks which
 * menu sections hold unsaved edits, then writes those edits or discards them. SetUnit binds every
 * data table, loads each menu section and only then sets isEdited, which SetChange checks before
 * flagging anything. ChangeLS, ChangeData and ChangeAddr move a row's ISCHANGE marker between 0,
 * 1, 2 and 3; the first two also flag the section through SetChange, which shows the Save button.
 * SaveChange calls the per-section save methods, optionally refreshes boards, and then hands off
 * to Reference_Tab to recalculate and refresh registry views; IgnoreChange reloads the unit tables
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using MELVILIA.Config;

using Infragistics.Shared;
using Infragistics.Win.UltraWinListView;

using static PayData.HB;
using static PayData.LicSchet;

using PayGUI.PayEnv;
using PayGUI.PayTools;
using Params = PayGUI.PayTools.Params.Params;

using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;

using EvreTix;
using ZvitInterface;

namespace PayGUI.PayLicSchet {

    /// <summary>
    ///  Класс описания карты(карточки) лицевого счета
    /// </summary>
    public partial class LicSchet : UserControl, ITabUserControl2 {

        private void SetUnit(LICSCHETDataTable tab) {
            // While isEdited is false, SetChange ignores every call, so change events raised by
            // the bindings below do not flag sections; it becomes true only at the very end, and
            // the early return after the error message leaves it false.
            isEdited = false;
            rowLS = null;
            dtbindingSrcLS.DataSource = tab;
            // Single-card mode reads the person code and schedule from the first row, so tab must
            // hold at least one row or Rows[0] throws.
            if (!isEditPack) {
                Person = (tab.Rows[0] as LICSCHETRow).CODE;
                // A null GRAPHIC is checked through the untyped indexer first because the typed
                // property throws on DBNull; null maps to 0.
                Graphic = tab.Rows[0][tab.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : (tab.Rows[0] as LICSCHETRow).GRAPHIC;
                LSEdit.GetLSAddr(Person);
                dtbindingSrcAddr.DataSource = LSEdit.ZrpLicSchetAddr;
                // Experience and minimum tables for the person come from the provider's person
                // service and are kept in persExp and persMin as well as bound.
                IPersonSpr Pers = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
                persExp = Pers.GetPersonsExp(Person);
                dtbindingSrcExp.DataSource = persExp;
                persMin = Pers.GetPersonsMin(Person);
                dtbindingSrcMin.DataSource = persMin;
            } else {
                // Pack mode builds a combined table from the existing tabLS, leaving out the
                // fields that GetListExcludeFieldPack collects into ExcludeCol, so tabLS must
                // already hold the pack rows; Person and Graphic are zeroed because no single
                // person applies.
                GetListExcludeFieldPack();
                TabLSPack = GetTabLSPack(tabLS, ExcludeCol);
                dtbindingSrcLS.DataSource = TabLSPack;
                rowLSPack = TabLSPack.Rows[0] as LICSCHETRow;
                Person = 0;
                Graphic = 0;
            }
            // With a pack or with no person code, an empty table is bound so the grids show no
            // rows instead of stale data from a previous card.
            if (isEditPack||Person==0) {
                dtbindAcc.DataSource = new ACCOUNTDataTable();
            } else {
                dtbindAcc.DataSource = LSEdit.GetAccounts(Person);
            }
            if (isEditPack || Person == 0) {
                dtbindCatCh.DataSource = new LICCATCHDataTable();
            } else {
                dtbindCatCh.DataSource = LSEdit.GetCatCh(Person);
            }
            CdvoStart = 0;
            // rowViewLS is whatever row the binding source reports as current; in pack mode that
            // is a row of TabLSPack, not of tabLS.
            rowViewLS = dtbindingSrcLS.Current as DataRowView;
            if (!isEditPack && rowViewLS != null) {
                rowLS = rowViewLS.Row as LICSCHETRow;
                tabLS = rowViewLS.Row.Table as LICSCHETDataTable;
                // CdvoStart (0 when CDVO is null) is later passed to LSEdit.LoadUnits together
                // with Person.
                CdvoStart = rowLS[tabLS.CDVOColumn.ColumnName] == DBNull.Value ? 0 : rowLS.CDVO;
                Graphic = rowLS[tabLS.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : rowLS.GRAPHIC;
                LoadAltValue();
            }
            else if (isEditPack) {
                rowLS = rowLSPack;
                // Pack values are read with tabLS column names, which works because TabLSPack
                // keeps the columns not in ExcludeCol.
                CdvoStart = rowLSPack[tabLS.CDVOColumn.ColumnName] == DBNull.Value ? 0 : rowLSPack.CDVO;
                Graphic = rowLSPack[tabLS.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : rowLSPack.GRAPHIC;
            }
            // The post table is loaded by the card's CODE, and a new BindingSource wraps it on
            // every SetUnit call; IgnoreChange later reverts this table through that source.
            ZRPLICPOSTDataTable tab_ = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetLicPost(rowLS.CODE);
            bindingSourceLicPost = new BindingSource();
            bindingSourceLicPost.DataSource = tab_;

            tabLS.RowChanging += rc_handle;
            // LoadUnits fills LSEdit's charge, deduction, fund, index price, benefit, category and
            // seniority tables for this person and CDVO, which are bound right after.
            LSEdit.LoadUnits(Person, CdvoStart);
            dtbindSrcCharge.DataSource = LSEdit.ZrpTabCharge;
            dtbindSrcDeducate.DataSource = LSEdit.ZrpTabDeducate;
            dtbindSrcFund.DataSource = LSEdit.ZrpTabFund;
            dtbindSrcIndPrices.DataSource = LSEdit.ZrpTabIndPrices;
            dtbindSrcPilgi.DataSource = LSEdit.ZrpTabPilgi;
            dtbindCatZO.DataSource = LSEdit.ZrpTabCatZO;
            dtbindSrcSeniority.DataSource = LSEdit.ZrpTabSeniority;

            // The check comes after all tables are bound; on failure an error box is shown and the
            // menu is not built.
            if (rowViewLS == null || (!isEditPack && rowLS == null) || tabLS == null) {
                MsgBox.Show(ResourceLS.ErrorLoadLS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SetViewPack();

            // Each menu item reuses the list view item keyed by its number as text, or adds one;
            // the item matching the stored LSMenuPos becomes active and its page is activated.
            foreach (MenuItem menuItem in LSMenu._MenuList) {
                UltraListViewItem ulvItem = null;
                if (ulvMenu.Items.Exists(menuItem.Key.ToString())) {
                    ulvItem = ulvMenu.Items[menuItem.Key.ToString()];
                } else {
                    ulvItem =
                   ulvMenu.Items.Add(menuItem.Key.ToString(), menuItem.Name);
                }
                if (_ReestrEnv.Unit.LSMenuPos == menuItem.Key) {
                    ulvMenu.ActiveItem = ulvItem;
                    MenuItemActivated(menuItem.Key);
                }

                // Keys load their own controls, and some load several, e.g. LSPerson loads the
                // person page, accounts and ZO categories, PassportData also loads CatCh; a key
                // with no case here loads nothing.
                switch (menuItem.Key) {
                    case (int)MenuIndex.Ls:
                        LoadLS1();
                        break;

                    case (int)MenuIndex.LSPerson:
                        LoadLS2();
                        LoadAccount();
                        LoadCatZo();
                        break;

                    case (int)MenuIndex.Seniority:
                        LoadSeniority();
                        break;

                    case (int)MenuIndex.PayPaper:
                        LoadCalcPaper();
                        break;

                    case (int)MenuIndex.Charging:
                        LoadCharge();
                        break;

                    case (int)MenuIndex.Deducat:
                        LoadDeducate();
                        break;

                    case (int)MenuIndex.VacAndPayDeducat:
                        LoadFund();
                        break;

                    case (int)MenuIndex.Pilgi:
                        LoadPilgi();
                        break;

                    case (int)MenuIndex.Indexing:
                        LoadIndexing();
                        break;

                    case (int)MenuIndex.PassportData:
                        LoadPass();
                        LoadCatCh();
                        break;

                    case (int)MenuIndex.Address:
                        LoadAddress();
                        break;

                    case (int)MenuIndex.Photo:
                        LoadPhoto();
                        break;

                    case (int)MenuIndex.Leaves:
                        LoadLeaves();
                        break;
                }
            }
            // The stored menu position selects which page is shown after all sections are loaded.
            SetPageNav(_ReestrEnv.Unit.LSMenuPos);
            isEdited = true;
        }

        private void SetChange(int pos, bool val) {
            // Calls made during loading or calculation (isEdited false) change nothing.
            if (!isEdited) return;
            // The section's flag is set to val; with val false only the flag is cleared and the
            // Save button is left as it is.
            LSMenu.ChangeItem(pos, val);
            if (val) {
                // A card row with ISCHANGE 1 must be saved before anything that refers to it, so
                // editing any other section of a new card also flags the main Ls section, e.g. a
                // charge edited on a new card makes SaveChange run SaveLS1 too.
                if (rowLS!=null && rowLS.ISCHANGE == 1 && pos != (int)MenuIndex.Ls && !LSMenu.GetChange((int)MenuIndex.Ls)) {
                    LSMenu.ChangeItem((int)MenuIndex.Ls, val);
                }
                isVisibleSave = true;
                UpdateMenu();
                // The label shows today's date as the fill date on each flagged change.
                ulDT_mod.Text = "Дата заповнення " + DateTime.Now.ToShortDateString();
            }
        }

        /// <summary>
        /// Изменения основных данных лицевого счета
        /// </summary>
        /// <param name="type_exec">тип действия</param>
        private void ChangeLS(short type_exec, int pos) {
            // The change always applies to the current card row; nothing happens if that row is
            // not a LICSCHETRow.
            LICSCHETRow Row = rowViewLS.Row as LICSCHETRow;
            if (Row == null) return;

            LICSCHETDataTable tabLs = Row.Table as LICSCHETDataTable;
            if (tabLs == null) return;
            // Insert marks an unchanged row as 1 and gives it the value LicSchetEdit.GetMaxValue
            // returns for the CODE column; AcceptChanges then commits to the DataTable, so the
            // pending action lives in ISCHANGE rather than in RowState.
            if (type_exec == 1) { //INSERT
                if (Row.ISCHANGE == 0) { Row.ISCHANGE = 1; }

                Row.CODE = LicSchetEdit.GetMaxValue(Row.Table, tabLs.CODEColumn.ColumnName, 0);
                Row.Table.AcceptChanges();
                SetChange(pos, true);
            }
            else if (type_exec == 2) { //UPDATE
                // Update turns 0 or 3 into 2, but a row still marked 1 keeps 1 and so stays an
                // insert.
                if (Row.ISCHANGE == 0 || Row.ISCHANGE == 3) { Row.ISCHANGE = 2; } //могла быть пометка на удаление
                Row.Table.AcceptChanges();
                SetChange(pos, true);
            }
            else if (type_exec == 3) { //DELETE
                // Delete removes a row marked 1 from the table outright; a row marked 0 or 2
                // becomes 3, and a row already at 3 is left as is.
                if (Row.ISCHANGE == 1) //если добавлена
                { Row.Delete(); } //то физически уд.
                else if (Row.ISCHANGE == 0 || Row.ISCHANGE == 2) //помечена
                { Row.ISCHANGE = 3; }
                Row.Table.AcceptChanges();
                SetChange(pos, true);
            }
            else {
                // Any other type_exec clears the section flag instead of setting it.
                SetChange(pos, false);
            }
        }

        /// <summary>
        /// Изменения данных в связанных с лицевым таблицах
        /// </summary>
        /// <param name="rowView">Строка</param>
        /// <param name="type_exec">тип действия</param>
        private void ChangeData(DataRowView rowView, short type_exec, int menupos) {
            // Same ISCHANGE rules as ChangeLS, applied to any linked table by column name; there
            // is no else branch, so an unknown type_exec does nothing here.
            if (rowView == null) return;

            string isChange = "ISCHANGE";
            string code = "CODE";
            // Tables without an ISCHANGE column are ignored entirely.
            if (!rowView.Row.Table.Columns.Contains(isChange)) return;

            if (type_exec == 1) { //INSERT
                // The marker is read by parsing its text, so the column may hold any numeric type
                // that prints as a short.
                if (short.Parse(rowView.Row[isChange].ToString()) == 0)
                { rowView.Row[isChange] = (short)1; }
                // A CODE value is assigned only when the table has that column.
                if (rowView.Row.Table.Columns.Contains(code)) {
                    rowView.Row[code] = LicSchetEdit.GetMaxValue(rowView.Row.Table, code, 0);
                }
                rowView.Row.Table.AcceptChanges();
                SetChange(menupos, true);
            }
            else if (type_exec == 2) { //UPDATE
                if (short.Parse(rowView.Row[isChange].ToString()) == 0 || short.Parse(rowView.Row[isChange].ToString()) == 3)
                { rowView.Row[isChange] = (short)2; } //могла быть пометка на удаление
                rowView.Row.Table.AcceptChanges();
                SetChange(menupos, true);
            }
            else if (type_exec == 3) { //DELETE
                if (short.Parse(rowView.Row[isChange].ToString()) == 1) //если добавлена
                { rowView.Row.Delete(); } //то физически уд.
                else if (short.Parse(rowView.Row[isChange].ToString()) == 0 || short.Parse(rowView.Row[isChange].ToString()) == 2) //помечена
                { rowView.Row[isChange] = (short)3; }
                rowView.Row.Table.AcceptChanges();
                SetChange(menupos, true);
            }
        }

        /// <summary>
        /// Address rows follow the same 0/1/2/3 rules, but this method never calls SetChange, so it
        /// sets no menu flag and does not show the Save button.
        /// </summary>
        private void ChangeAddr(DataRowView rowView, short type_exec, short addr) {
            LICSCHETADDRRow row = rowView.Row as LICSCHETADDRRow;
            if (row == null) return;

            if (type_exec == 1) { //INSERT
                if (row.ISCHANGE == 0)
                { row.ISCHANGE = 1; }
                // A new address is tied to the current person and to the address type passed in,
                // and gets a code from GetMaxValue over the whole address table.
                row.IDPERS = (int)Person;
                row.ADDRTYPE = addr;
                row.CODE = LicSchetEdit.GetMaxValue(LSEdit.ZrpLicSchetAddr, 1);
                row.Table.AcceptChanges();
            }
            else if (type_exec == 2) { //UPDATE
                if (row.ISCHANGE == 0 || row.ISCHANGE == 3)
                { row.ISCHANGE = 2; } //могла быть пометка на удаление

                row.Table.AcceptChanges();
            }
            else if (type_exec == 3) { //DELETE
                if (row.ISCHANGE == 1) //если добавлена
                { row.Delete(); } //то физически уд.
                else if (row.ISCHANGE == 0 || row.ISCHANGE == 2)
                { row.ISCHANGE = 3; } //помечена
                row.Table.AcceptChanges();
            }
        }

        private void SaveChange() {
            // The e-mail text is trimmed before saving; the null-conditional operator leaves a
            // null Text as null.
            utxtEmail.Text = utxtEmail.Text?.Trim();
            bool stillChanged = false;
            bool isLS = false;
            bool isCalc = false;
            // Only flagged sections are saved, in _MenuList order.
            foreach (MenuItem menuItem in LSMenu._MenuList) {
                if (menuItem.IsChange) {
                    switch (menuItem.Key) {
                        // The post table is saved only after the card row saves, and the flag is
                        // cleared only then; isCalc and isLS are set even when SaveLS1 fails.
                        case (int)MenuIndex.Ls:
                            if (SaveLS1()) {
                                SaveLicPost();
                                menuItem.SetChange(false);
                            }
                            isCalc = true;
                            isLS = true;
                            break;

                        case (int)MenuIndex.LSPerson:
                            // LSPerson saves the card row only if the Ls case has not already run
                            // in this pass, which relies on Ls coming before LSPerson in
                            // _MenuList.
                            if (!isLS) {
                                if (SaveLS1()) {
                                    SaveLicPost();
                                    menuItem.SetChange(false);
                                    isCalc = true;
                                    isLS = true;
                                }
                            }

                            // Either the account save or the ZO category save succeeding clears
                            // the flag, even if the other one failed.
                            if (SaveAccount()) { menuItem.SetChange(false); }
                            if (SaveCatZO()) { menuItem.SetChange(false); }
                            break;

                        // Every pay-related section requests recalculation whatever its save
                        // result; passport, address, photo and leave sections do not.
                        case (int)MenuIndex.Seniority:
                            if (SaveSeniority()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.Charging:
                            if (SaveCharge()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.Deducat:
                            if (SaveDeducate()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.VacAndPayDeducat:
                            if (SaveFund()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.Pilgi:
                            if (SavePilgi()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.Indexing:
                            if (SaveIndexing()) { menuItem.SetChange(false); }
                            isCalc = true;
                            break;

                        case (int)MenuIndex.PassportData:
                            if (SaveCatCh()) { menuItem.SetChange(false); }
                            break;

                        case (int)MenuIndex.Address:
                            if (SaveAddress()) { menuItem.SetChange(false); }
                            break;

                        case (int)MenuIndex.Photo:
                            if (SavePhoto()) { menuItem.SetChange(false); }
                            break;

                        case (int)MenuIndex.Leaves:
                            if (SaveLeaves()) { menuItem.SetChange(false); }
                            break;
                    }

                    // stillChanged ends up true if any section is still flagged after its save attempt,
                    // so the Save button stays visible.
                    if (!stillChanged) { stillChanged = menuItem.IsChange; }
                }
            }

            // For a single card with no person or a zero code, the method stops after the saves,
            // with no board refresh, recalculation or Save button update; CODE is read only when
            // Person is not 0.
            if (Person == 0 || rowLS.CODE==0) {
                if (!isEditPack)
                    return;
            }
            if (isRecalcBoard) {
                IPayEnvr PayEnv_= MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                if (!isEditPack) {
                    // The seniority table is fetched twice, and the GetSenioritis result is what
                    // ends up in LSEdit and is bound.
                    LSEdit.ZrpTabSeniority = PayEnv_.GetUnits(ZvitClientInterface.Client.Globals.CurrentFirm, Person, 0, UNITITEM.SENIORITY) as LICSENIORITYDataTable;
                    IPayUnits iPayUnit = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
                    LSEdit.ZrpTabSeniority = iPayUnit.GetSenioritis(ZvitClientInterface.Client.Globals.CurrentFirm, 0, (int)Person);
                    dtbindSrcSeniority.DataSource = LSEdit.ZrpTabSeniority;
                    List<BoardItem> lisBoards = null;
                    // With isRecalcBoardByDay all board types are refreshed (RB_TYPE.ALL),
                    // otherwise only calculated ones (RB_TYPE.CALC).
                    if (isRecalcBoardByDay) {
                        lisBoards = PayEnv_.GetPersonBoards(new LicSchetItem(rowLS), Params.Param.CalcPeriod, RB_TYPE.ALL);
                    }
                    else {
                        lisBoards = PayEnv_.GetPersonBoards(new LicSchetItem(rowLS), Params.Param.CalcPeriod, RB_TYPE.CALC);
                    }
                    foreach (BoardItem board in lisBoards) {
                        _ReestrEnv.Unit.RefreshBoardAll(_MainWindow, rowLS, board, Params.Param.CalcPeriod);
                    }
                    // isRecalcBoard is cleared here only in single-card mode.
                    isRecalcBoard = false;
                }
                else {
                    // In pack mode the calculated boards of every row in tabLS are refreshed for
                    // the current calculation period.
                    foreach (LICSCHETRow row in tabLS) {
                        foreach (BoardItem board in PayEnv_.GetPersonBoards(new LicSchetItem(row), Params.Param.CalcPeriod, RB_TYPE.CALC)) {
                            _ReestrEnv.Unit.RefreshBoardAll(_MainWindow, row, board, Params.Param.CalcPeriod);
                        }
                        tabLS_copy = null;
                    }
                }

            }
            // Reference_Tab runs only when flag is set; isCalc decides whether it recalculates
            // first.
            if (flag) {
                 Reference_Tab(isCalc);
            }            
            // The Save button is hidden only when no section remained flagged after its save
            // attempt.
            if (!stillChanged) {
                isVisibleSave = false;
                UpdateMenu();
            }
        }

        private void Reference_Tab(bool isNeedCalc) {
            if (isNeedCalc) {
                // isEdited is saved and set to false around CalculateUnit so SetChange ignores
                // whatever the calculation raises, and it is then put back to its earlier value.
                bool isEdited_ = isEdited;
                if (!isEditPack) {
                    isEdited = false;
                    Env.Instance().EnvCalc.CalculateUnit(rowLS, Params.Param.CalcPeriod);
                    isEdited = isEdited_;
                    // After calculation the registry, the card entry, its calc papers and their
                    // view are refreshed in that order for the single card.
                    _ReestrEnv.Unit.RefreshReestr(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    _ReestrEnv.Unit.SetLicShet(_ReestrEnv.Unit.ZrpLicSchet, rowLS);
                    _ReestrEnv.Unit.RefreshLS(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    _ReestrEnv.Unit.SetCalcPapers(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    _ReestrEnv.Unit.RefreshCP(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    // The board is rebuilt from the card's CDVO and GRAPHIC, each 0 when null,
                    // with the calculated board type, and then all boards are refreshed.
                    Env.Instance().Unit.GetBoard(rowLS, Params.Param.CalcPeriod,
                        rowLS[tabLS.CDVOColumn.ColumnName] == DBNull.Value ? (short)0 : rowLS.CDVO,
                        rowLS[tabLS.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : rowLS.GRAPHIC, RB_TYPE.CALC);
                    _ReestrEnv.Unit.RefreshBoardAll(_MainWindow, Params.Param.CalcPeriod);
                }
                else {
                    // Pack mode calculates and refreshes each row of tabLS in turn, then refreshes
                    // the registry once after the loop.
                    foreach (LICSCHETRow row in tabLS) {
                        isEdited = false;
                        Env.Instance().EnvCalc.CalculateUnit(row, Params.Param.CalcPeriod);
                        isEdited = isEdited_;
                        _ReestrEnv.Unit.SetLicShet(_ReestrEnv.Unit.ZrpLicSchet, row);
                        _ReestrEnv.Unit.RefreshLS(_MainWindow, row, Params.Param.CalcPeriod);
                        _ReestrEnv.Unit.SetCalcPapers(_MainWindow, row, Params.Param.CalcPeriod);
                        _ReestrEnv.Unit.RefreshCP(_MainWindow, row, Params.Param.CalcPeriod);
                    }
                    _ReestrEnv.Unit.RefreshReestr(_MainWindow, Params.Param.CalcPeriod);
                }
            }
            else {
                // Without recalculation only the views are refreshed, per card or per pack row,
                // and the registry refresh at the end runs in both modes.
                if (!isEditPack) {
                    _ReestrEnv.Unit.SetLicShet(_ReestrEnv.Unit.ZrpLicSchet, rowLS);
                    _ReestrEnv.Unit.RefreshLS(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    _ReestrEnv.Unit.SetCalcPapers(_MainWindow, rowLS, Params.Param.CalcPeriod);
                    _ReestrEnv.Unit.RefreshCP(_MainWindow, rowLS, Params.Param.CalcPeriod);
                }
                else {
                    foreach (LICSCHETRow row in tabLS) {
                        _ReestrEnv.Unit.SetLicShet(_ReestrEnv.Unit.ZrpLicSchet, row);
                        _ReestrEnv.Unit.RefreshLS(_MainWindow, row, Params.Param.CalcPeriod);
                        _ReestrEnv.Unit.SetCalcPapers(_MainWindow, row, Params.Param.CalcPeriod); ;
                        _ReestrEnv.Unit.RefreshCP(_MainWindow, row, Params.Param.CalcPeriod);
                    }
                }
                _ReestrEnv.Unit.RefreshReestr(_MainWindow, Params.Param.CalcPeriod);

            }

        }

        /// <summary>
        /// Discards unsaved changes by reloading the changed unit tables from storage with the
        /// card's current CDVO (0 when null). LSPerson, PassportData, Address, Photo and Leaves are only unflagged, with
        /// no reload. Changes to the card row itself are not rolled back here; only the post table
        /// gets RejectChanges.
        /// </summary>
        private void IgnoreChange() {
            bool stillChanged = false;
            // CDVO is read from the card row as it is now, 0 when null, and passed to every unit
            // reload below.
            short oldCDVO = rowLS[tabLS.CDVOColumn.ColumnName] == DBNull.Value ? (short)0 : (short)rowLS.CDVO;
            foreach (MenuItem menuItem in LSMenu._MenuList) {
                if (menuItem.IsChange) {
                    switch (menuItem.Key) {
                        case (int)MenuIndex.Ls:
                            // The post table reverts to its state at the last AcceptChanges.
                            menuItem.SetChange(false);
                            (bindingSourceLicPost.DataSource as DataTable).RejectChanges();
                            break;

                        case (int)MenuIndex.LSPerson:
                            menuItem.SetChange(false);
                            break;

                        case (int)MenuIndex.Seniority:
                            menuItem.SetChange(false);
                            // LoadUnit reloads one unit table of LSEdit from storage for the
                            // person and CDVO.
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.SENIORITY);
                            break;

                        case (int)MenuIndex.Charging:
                            menuItem.SetChange(false);
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.CHARGE);
                            break;

                        case (int)MenuIndex.Deducat:
                            menuItem.SetChange(false);
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.DEDUCATE);
                            break;

                        case (int)MenuIndex.VacAndPayDeducat:
                            menuItem.SetChange(false);
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.PFUND);
                            break;

                        case (int)MenuIndex.Pilgi:
                            menuItem.SetChange(false);
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.PILGA);
                            break;

                        case (int)MenuIndex.Indexing:
                            menuItem.SetChange(false);
                            LSEdit.LoadUnit(Person, oldCDVO, UNITITEM.INDPRICE);
                            break;

                        case (int)MenuIndex.Address:
                            menuItem.SetChange(false);
                            break;

                        case (int)MenuIndex.Photo:
                            menuItem.SetChange(false);
                            break;

                        case (int)MenuIndex.PassportData:
                            menuItem.SetChange(false);
                            break;

                        case (int)MenuIndex.Leaves:
                            menuItem.SetChange(false);
                            break;
                    }
                    // Every listed case clears its flag, so stillChanged becomes true only for a
                    // flagged key with no case here, such as PayPaper, and then the Save button
                    // stays visible.
                    if (!stillChanged) { stillChanged = menuItem.IsChange; }
                }
            }

            if (!stillChanged) {
                isVisibleSave = false;
                UpdateMenu();
            }
        }

        /// <summary>
        /// True from the first flagged change until a save or discard leaves no section flagged.
        /// </summary>
        public bool IsChange() {
            return isVisibleSave;
        }
    }
}
