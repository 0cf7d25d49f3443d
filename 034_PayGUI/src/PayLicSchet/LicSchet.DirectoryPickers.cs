/*
 * Saves an account card and handles the card's reference-book pickers and date editors. SaveLS1
 * saves one card, or in pack mode copies the edited template row rowLS into every row of tabLS and
 * saves each. The picker handlers write a chosen record's code, number and name into rowLS. For
 * rank, title, qualification, difficulty and profession they also add or remove the linked charge
 * record in LSEdit.ZrpTabCharge, and the payment-type picker updates the system pay of the
 * affected cards. Changing DT_END adjusts seniority through seniorityCutRow and seniorityCutDays,
 * so each change applies only the difference from the previous one.
 */
using MELVILIA.Common;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using PayGUI.PayEnv;
using PayGUI.PayReport;
using PayGUI.PayTools;
using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvreTix;
using ZvitInterface;
// The reference books of an account's fields.
using HB = PayPublishedObjects.Envr.EnvrLicSchetBase.HB;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl
    {
        // Card and number of days by which its seniority was last reduced from the end date.
        private PayData.LicSchet.LICSCHETRow seniorityCutRow;
        /// <summary>
        /// Positive while seniority is currently cut. LS1_ValueChanged passes seniorityCutDays -
        /// mnth, so a value of 11 followed by a new mnth of 0 adds the 11 days back.
        /// </summary>
        private int seniorityCutDays;

        /// <summary>
        /// Returns true only after a full save and also stores the result in the flag field. A
        /// failed CheckData returns false without saving, and an exception is shown in a message
        /// box rather than rethrown, giving false.
        /// </summary>
        private bool SaveLS1()
        {
            // Only warns about missing hire dates and never stops the save.
            NotDateAdd_M();
            try
            {
                // Pushes pending binding edits into rowLS, and forces the salary editor out of
                // edit mode, so CheckData and CompleteData see the values as typed.
                dtbindingSrcLS.EndEdit();
                if (uteSalary.IsInEditMode && uteSalary.Editor != null)
                {
                    uteSalary.Editor.ExitEditMode(false, true);
                }
                // CheckData runs only for a single card; pack editing skips validation and goes
                // straight to CompleteData.
                if (!isEditPack && !CheckData())
                {
                    flag = false;
                    return flag;
                }
                CompleteData();
                if (!isEditPack)
                {
                    // Person is read back from rowLS.CODE after the save, and the tabs and caption
                    // are refreshed from it.
                    Env.Instance().Unit.SaveLicShet(rowLS);
                    Person = rowLS.CODE;
                    LSEdit.SetNewCDTabs(Person);
                    SetCaption(rowLS, true);
                }
                else
                {
                    // Becomes true when any card's CDVO differs from the template's. The values
                    // are compared as text, so 5 against 7 sets it, while equal values or a null
                    // template value leave it false.
                    bool structChanged = false;
                    // Snapshot of every card taken before the template values overwrite them.
                    tabLS_copy = tabLS.Copy() as PayData.LicSchet.LICSCHETDataTable;
                    // Pack mode uses rowLS as a template. Every column not in ExcludeCol and not
                    // null in rowLS is copied to each card, so fields left empty in the template
                    // keep each card's own value.
                    foreach (PayData.LicSchet.LICSCHETRow rw in tabLS)
                    {
                        foreach (DataColumn cl in tabLS.Columns)
                        {
                            if (!ExcludeCol.Contains(cl.ColumnName) && rowLS[cl.ColumnName] != DBNull.Value)
                            {
                                if (cl.ColumnName == "CDVO" && rw[cl.ColumnName].ToString() != rowLS[cl.ColumnName].ToString()) structChanged = true;
                                rw[cl.ColumnName] = rowLS[cl.ColumnName];
                            }
                        }
                        // Fills the schedule, payment type and staff composition of this card
                        // where the copy left them empty or zero.
                        Default_Val(rw);
                        rw.ISCHANGE = (short)2;//всегда переформировывать Свод после сохранения  +++диспетчерские                                                                                  
                        rw.AcceptChanges();
                        Env.Instance().Unit.SaveLicShet(rw);
                    }
                    // Pending average-coefficient rows are applied only when no card's payment
                    // type changed. The table is cleared either way, so a CDVO change discards
                    // them.
                    DataTable leavesCoeff = dtbindLeavesCoeff.DataSource as DataTable;
                    if (leavesCoeff != null)
                    {
                        if (!structChanged)
                        {
                            foreach (DataRow r in leavesCoeff.Rows)
                            {
                                // For each row, the entry for its IDPERS and DT_BEG is deleted
                                // first and then added again with RSUM.
                                DeletePersonMiddleCoeffByPeriod(Convert.ToInt64(r["IDPERS"]), Convert.ToDateTime((r["DT_BEG"])));
                                AddMidleCoeff(Convert.ToDateTime((r["DT_BEG"])), Convert.ToDouble(r["RSUM"]), 0, Convert.ToInt64(r["IDPERS"]));
                            }
                        }
                        leavesCoeff.Clear();
                    }
                }
                flag = true;
                return flag;
            }
            catch (Exception E_)
            {
                // The save error is shown to the user with the exception text, and the method then
                // falls through to return false.
                ZvitClientInterface.MsgBox.Show(ResourceLS.ErrorSaveLS + ":" + "\n" + E_.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return false;
        }

        /// <summary>
        /// True only when tabLS holds more than one card and at least one has CHECK set; with a
        /// single card it is always false.
        /// </summary>
        public bool CheCKed()
        {
            foreach (PayData.LicSchet.LICSCHETRow rw in tabLS)
            {
                if (rw.CHECK && tabLS.Rows.Count > 1) return true;
            }
            return false;
        }

        /// <summary>
        /// Lists cards without a hire date and warns about them. The list is built only when more
        /// than one card is loaded, and the warning is shown only while DT_BEG's text is exactly
        /// "..".
        /// </summary>
        public void NotDateAdd_M()
        {
            List<string> st = new List<string>();
            DateTime dt;
            foreach (PayData.LicSchet.LICSCHETRow rw in tabLS)
            {
                // A DBNull DATEADD is tested before reading the typed property, because the typed
                // accessor throws on DBNull; a null date is treated as DateTime.MinValue.
                dt = rw[tabLS.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : rw.DATEADD;
                if (tabLS.Rows.Count > 1 && dt.Date == DateTime.MinValue)
                {
                    st.Add("Таб. номер: " + rw.TN.ToString() + " - Працівник: " + rw.NAME.ToString() + "\n");
                }
            }

            if (st.Count > 0 && DT_BEG.Text == "..")
            {
                // s starts as null, but string concatenation treats null as empty, so s ends up
                // holding just the joined lines.
                string s = null;
                foreach (string i in st)
                {
                    s += i;
                }
                ZvitClientInterface.MsgBox.Show("Попередження! Не поставлена 'Дата прийняття'!" + "\n" + s, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fills defaults into the given row and returns that same row. These are the schedule
        /// named 'П''ятиденка' with NUM 1, the payment type 'ОКЛ' with NUM 5, and the firm's
        /// composition record with NUM 0 from book 415.
        /// </summary>
        private PayData.LicSchet.LICSCHETRow Default_Val(PayData.LicSchet.LICSCHETRow rowLS)
        {
            // In DataTable.Select the doubled apostrophe escapes a single quote inside the
            // literal. The schedule or payment-type default needs at least one matching row,
            // because element [0] is read.
            DataRow[] drGraph = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics).GetGraphics(ZvitClientInterface.Client.Globals.CurrentFirm).Select("NAME = 'П''ятиденка' and NUM=1");
            DataRow[] drVos = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos).GetVos(ZvitClientInterface.Client.Globals.CurrentFirm).Select("CHARCODE = 'ОКЛ' and NUM=5 AND NAME = 'Оклад'");
            IRefBook iRefBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            Dictionary<string, object> record = new Dictionary<string, object>();
            // The schedule is replaced when its code is 0 or its name or number is null. Values
            // are taken by position: code from column 0, number from column 1 and name from column
            // 2.
            if (Convert.ToInt32(rowLS.GRAPHIC) == 0 || rowLS[tabLS.GRAPHICNAMEColumn.ColumnName] == DBNull.Value || rowLS[tabLS.GRAPHICNUMColumn.ColumnName] == DBNull.Value)
            {
                rowLS.GRAPHIC = Convert.ToInt32(drGraph[0].ItemArray[0]);
                rowLS.GRAPHICNAME = drGraph[0].ItemArray[2].ToString();
                rowLS.GRAPHICNUM = Convert.ToInt32(drGraph[0].ItemArray[1]);
            }
            // The payment type is filled the same way from the positional columns: code 0, char
            // code 2 and name 3.
            if (Convert.ToInt32(rowLS.CDVO) == 0 || rowLS[tabLS.CDVOCHARColumn.ColumnName] == DBNull.Value || rowLS[tabLS.CDVONAMEColumn.ColumnName] == DBNull.Value)
            {
                rowLS.CDVO = Convert.ToInt32(drVos[0].ItemArray[0]);
                rowLS.CDVOCHAR = drVos[0].ItemArray[2].ToString();
                rowLS.CDVONAME = drVos[0].ItemArray[3].ToString();
            }
            // A null SPSOST counts as 0. A record with more than one field counts as found;
            // otherwise the composition is left unset.
            if ((rowLS[tabLS.SPSOSTColumn.ColumnName] == DBNull.Value ? 0 : rowLS.SPSOST) == 0)
            {
                record = iRefBook.GetRecordByFilter(415, $"FIRM = {ZvitClientInterface.Client.Globals.CurrentFirm.ToString()} AND NUM = 0");
                if (record.Count>1)
                {
                    rowLS.SPSOST = int.Parse(record["CODE"].ToString());
                    rowLS.SPSOSTNUM = int.Parse(record["NUM"].ToString());
                    rowLS.SPSOSTNAME = record["NAME"].ToString();
                    rowLS.SPSOSTTYPE = int.Parse(record["SS_TYPE"].ToString());
                }
            }
            return rowLS;
        }

        /// <summary>
        /// Handles any editor's value change. Only DT_BEG and DT_END set the recalculation flags,
        /// and every change marks tab 0 as changed.
        /// </summary>
        private void LS1_ValueChanged(object sender, EventArgs e)
        {
            UltraMaskedEdit mEdit = sender as UltraMaskedEdit;
            if (mEdit != null)
            {
                if (mEdit.Name == this.DT_BEG.Name)
                {
                    isRecalcBoard = true;
                    isRecalcBoardByDay = true;
                }
                else if (mEdit.Name == DT_END.Name)
                {
                    isRecalcBoard = true;
                    isRecalcBoardByDay = true;
                    //сокращается стаж, если период заполнения не совпадает с периодом расчета
                    if (rowLS != null && !isEditPack)
                    {
                        int mnth = 0;
                        // mnth is the number of days from the end date to the month's last day,
                        // assuming CalcPeriod falls on the 1st. For example, with CalcPeriod 1
                        // March and DATEEND 20 March it is 31 - 20 = 11. It stays 0 when the date
                        // is null or falls in another month.
                        if (rowLS["DATEEND"] != DBNull.Value && rowLS["DATEEND"] != null && rowLS.DATEEND.Month == PayTools.Params.Params.Param.CalcPeriod.Month)
                        {
                            mnth = PayTools.Params.Params.Param.CalcPeriod.AddMonths(1).AddDays(-1).Day - rowLS.DATEEND.Day;
                        }
                        // Seniority is reduced by the days after the end date. This runs only
                        // for a single card whose end date falls in the calculation month.
                        // A later change of DT_END applies only the difference from the last reduction,
                        // and an end date cleared or moved out of the month gives the reduction back.
                        if (!ReferenceEquals(seniorityCutRow, rowLS)) { seniorityCutRow = rowLS; seniorityCutDays = 0; }
                        // With the March example, the first call passes 0 - 11 = -11. Moving the
                        // date to 25 March gives mnth 6 and passes 11 - 6 = 5, and clearing it
                        // passes 6 back. The call is skipped when there is nothing to apply.
                        if (mnth != 0 || seniorityCutDays != 0)
                            PayPublishedObjects.Envr.EnvrLicSchet.AddSeniorityDays(rowLS, seniorityCutDays - mnth);
                        seniorityCutDays = mnth;
                    }
                }
            }
            // The null-conditional makes the test false when rowLS is null, so no card is touched
            // then.
            if (this.rowLS?.ISCHANGE == 0) this.rowLS.ISCHANGE = (short)2;//всегда переформировывать Свод после сохранения  +++диспетчерские
            SetChange(0, true);
        }

        /// <summary>
        /// Marks tab 0 as changed without setting the recalculation flags that LS1_ValueChanged
        /// sets.
        /// </summary>
        private void LS2_ValueChanged(object sender, EventArgs e)
        {
            SetChange(0, true);
        }

        private void uteSpSostName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // SetSprValue writes the picked composition's code, number and name into the three
            // named columns.
            SetSprValue(e, (int)HB.SPSOST, tabLS.SPSOSTColumn.ColumnName, tabLS.SPSOSTNUMColumn.ColumnName, tabLS.SPSOSTNAMEColumn.ColumnName);
        }

        /// <summary>
        /// The "show" button picks a department and derives its expense account; any other button
        /// clears both. The expense account comes from the picked record's SCHET field, or from a
        /// re-read of the department record when that field is absent.
        /// </summary>
        private void utxtDepartment_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int rb = (int)HB.DEPART;
            string idCol = tabLS.DEPIDColumn.ColumnName;
            string numCol = tabLS.DEPNUMColumn.ColumnName;
            string nameCol = tabLS.DEPNAMEColumn.ColumnName;
            string Key = "SCHET";

            if (e.Button.Key == "show")
            {
                Int64 id = 0;

                // The current department code preselects the picker; it stays 0 when the card has
                // none.
                if (rowLS[idCol] != DBNull.Value)
                {
                    id = int.Parse(rowLS[idCol].ToString());
                }

                Dictionary<string, object> dict = new Dictionary<string, object>();
                // Limits the picker to records linked to the current firm through IDORG.
                List<Dictionary<string, object>> MyselfLink = new List<Dictionary<string, object>>() { new Dictionary<string, object>() { { "IDORG", ZvitClientInterface.Client.Globals.CurrentFirm } } };
                // The branch is chosen by the numeric value of HB.DEPART; below 400 the picker
                // form is used, otherwise the handbook editor.
                if (rb < 400)
                {
                    dict = FormZvitSpr.GetRecord(rb, id, MyselfLink);
                }
                else
                {
                    dict = HandBookEdit.GetRecord(rb, id);
                }


                // A result with one field or fewer counts as no selection, and the card is then
                // left unchanged.
                if (dict.Count > 1)
                {
                    rowLS[idCol] = int.Parse(dict["CODE"].ToString());
                    rowLS[numCol] = dict["NUM"].ToString();
                    rowLS[nameCol] = dict["NAME"].ToString();

                    if ((dict != null) && (dict.ContainsKey(Key)))
                    {
                        id = int.Parse(dict[Key].ToString());
                    }
                    else
                    {
                        long code = long.Parse(dict["CODE"].ToString());
                        IRefBook iRefBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
                        Dictionary<string, object> record = new Dictionary<string, object>();
                        record = iRefBook.GetRecord(rb, code);
                        if (record.Count > 1)
                        {
                            id = int.Parse(record[Key].ToString());
                        }
                    }

                    // A nonzero id is looked up in the budget book. Only a found record fills
                    // ACCEXPENSES and the two account text boxes.
                    if (id != 0)
                    {
                        ZvitInterface.IRefBook iRefBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
                        Dictionary<string, object> record = new Dictionary<string, object>();
                        record = iRefBook.GetRecord((int)PayPublishedObjects.Envr.EnvrLicSchetBase.HB.BUDGET, id);

                        if (record.Count > 1)
                        {
                            rowLS.ACCEXPENSES = (int)id;
                            rowLS.ACCEXPENSESNUM = record["NUM"].ToString();
                            rowLS.ACCEXPENSESNAME = record["NAME"].ToString();
                            uteSchet.Text = record["NAME"].ToString();
                            uteSchetCD.Text = record["NUM"].ToString();
                        }
                    }

                    ChangeLS(2, 0);
                }
            }
            else
            {
                // Clearing resets the department code and the expense account to 0 and empties
                // their number and name.
                rowLS[idCol] = 0;
                rowLS[numCol] = DBNull.Value;
                rowLS[nameCol] = DBNull.Value;
                rowLS[tabLS.ACCEXPENSESColumn.ColumnName] = 0;
                rowLS[tabLS.ACCEXPENSESNUMColumn.ColumnName] = string.Empty;
                rowLS[tabLS.ACCEXPENSESNAMEColumn.ColumnName] = string.Empty;
                ChangeLS(2, 0);
            }
        }

        /// <summary>
        /// After the rank pick, state 1 adds the PLUS_RANK charge and state 2 removes it. Any other
        /// state changes no charges, and a missing PLUS_RANK type ends the handler.
        /// </summary>
        private void uteRankName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int state = SetSprValue(e, (int)HB.RANK, tabLS.RANKColumn.ColumnName, tabLS.RANKNUMColumn.ColumnName, tabLS.RANKNAMEColumn.ColumnName, tabLS.RANKSUMColumn.ColumnName);
            if (state == 1 || state == 2)
            {
                IPayEnvr iVos = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iVos.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                VoItem voItem = ls.GetVoByNum((int)PayInterface.Envr.VO_NUM.PLUS_RANK);
                if (voItem == null)
                {
                    return;
                }
                List<int> codes = new List<int>() { voItem.Code };
                // Checked first so that state 1 never adds a second record and state 2 removes
                // only an existing one.
                bool flag = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, codes);
                switch (state)
                {
                    case 1:
                        if (flag)
                        {
                            // The charge is already present, so nothing is added and the grid
                            // colouring is not redone.
                            break;
                        }
                        // codes holds a single code, so the loop adds at most one record, for
                        // Person from CalcPeriod.
                        foreach (int code in codes)
                        {
                            VoItem vo = ls.GetVo(code);
                            if (vo != null)
                            {
                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, code, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue,
                                    vo.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, (short)1, true);
                                SetChange(4, true);
                            }
                        }
                        // Recolours the charge grid from the constant and calculate-all columns
                        // after the add.
                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                        break;

                    case 2:
                        if (flag)
                        {
                            // Removal happens only when the charge exists, and only then is tab 4
                            // marked as changed.
                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, codes);
                            SetChange(4, true);
                        }
                        break;
                }

            }
        }

        private void uteTitleName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Same pattern as the rank picker, but for the title columns and the PLUS_GOROD
            // charge.
            int state = SetSprValue(e, (int)HB.TITLE, tabLS.TITLEColumn.ColumnName, tabLS.TITLENUMColumn.ColumnName, tabLS.TITLENAMEColumn.ColumnName, tabLS.TITLESUMColumn.ColumnName);
            if (state == 1 || state == 2)
            {
                
                IPayEnvr iVos = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iVos.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                VoItem voItem = ls.GetVoByNum((int)PayInterface.Envr.VO_NUM.PLUS_GOROD);
                if (voItem == null)
                {
                    return;
                }
                List<int> codes = new List<int>() { voItem.Code };
                // The existence check keeps state 1 from duplicating the charge and state 2 from
                // marking an unchanged tab.
                bool flag = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, codes);
                switch (state)
                {
                    case 1:
                        if (flag)
                        {
                            break;
                        }
                        foreach (int code in codes)
                        {
                            VoItem vo = ls.GetVo(code);
                            if (vo != null)
                            {
                                // Adds the PLUS_GOROD charge for Person from CalcPeriod and marks
                                // tab 4 as changed.
                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, code, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue,
                                    vo.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, (short)1, true);
                                SetChange(4, true);
                            }
                        }
                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                        break;

                    case 2:
                        if (flag)
                        {
                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, codes);
                            SetChange(4, true);
                        }
                        break;
                }

            }
        }

        private void uteQualifName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Same pattern, for the qualification columns and the CATEG charge.
            int state = SetSprValue(e, (int)HB.QUAL, tabLS.QUALIFColumn.ColumnName, tabLS.QUALIFNUMColumn.ColumnName, tabLS.QUALIFNAMEColumn.ColumnName, tabLS.QUALIFSUMColumn.ColumnName);
            if (state == 1 || state == 2)
            {
                IPayEnvr iVos = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iVos.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                VoItem voItem = ls.GetVoByNum((int)PayInterface.Envr.VO_NUM.CATEG);
                if (voItem == null)
                {
                    return;
                }
                List<int> codes = new List<int>() { voItem.Code };
                // The existence check guards the add and the remove, as in the rank picker.
                bool flag = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, codes);
                switch (state)
                {
                    case 1:
                        if (flag)
                        {
                            break;
                        }
                        foreach (int code in codes)
                        {
                            VoItem vo = ls.GetVo(code);
                            if (vo != null)
                            {
                                // Adds the CATEG charge for Person from CalcPeriod and marks tab 4
                                // as changed.
                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, code, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue,
                                    vo.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, (short)1, true);
                                SetChange(4, true);
                            }
                        }
                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                        break;

                    case 2:
                        if (flag)
                        {
                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, codes);
                            SetChange(4, true);
                        }
                        break;
                }

            }
        }

        private void uteDiffName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Same pattern, for the DIFF columns picked from the INTENSE book and the INTENSCE
            // charge.
            int state = SetSprValue(e, (int)HB.INTENSE, tabLS.DIFFColumn.ColumnName, tabLS.DIFFNUMColumn.ColumnName, tabLS.DIFFNAMEColumn.ColumnName, tabLS.DIFFSUMColumn.ColumnName);
            if (state == 1 || state == 2)
            {
                IPayEnvr iVos = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iVos.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                VoItem voItem = ls.GetVoByNum((int)PayInterface.Envr.VO_NUM.INTENSCE);
                if (voItem == null)
                {
                    return;
                }
                List<int> codes = new List<int>() { voItem.Code };
                // The existence check guards the add and the remove, as in the rank picker.
                bool flag = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, codes);
                switch (state)
                {
                    case 1:
                        if (flag)
                        {
                            break;
                        }
                        foreach (int code in codes)
                        {
                            VoItem vo = ls.GetVo(code);
                            if (vo != null)
                            {
                                // Adds the INTENSCE charge for Person from CalcPeriod and marks
                                // tab 4 as changed.
                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, code, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue,
                                    vo.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, (short)1, true);
                                SetChange(4, true);
                            }
                        }
                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                        break;

                    case 2:
                        if (flag)
                        {
                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, codes);
                            SetChange(4, true);
                        }
                        break;
                }

            }
        }

        private void uteProfyName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Same pattern, for the profession columns and the APROF charge.
            int state = SetSprValue(e, (int)HB.PROF, tabLS.PROFYColumn.ColumnName, tabLS.PROFYNUMColumn.ColumnName, tabLS.PROFYNAMEColumn.ColumnName, tabLS.PROFYSUMColumn.ColumnName);
            if (state == 1 || state == 2)
            {
                IPayEnvr iVos = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iVos.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                VoItem voItem = ls.GetVoByNum((int)PayInterface.Envr.VO_NUM.APROF);
                if (voItem == null)
                {
                    return;
                }
                List<int> codes = new List<int>() { voItem.Code };
                // The existence check guards the add and the remove, as in the rank picker.
                bool flag = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, codes);
                switch (state)
                {
                    case 1:
                        if (flag)
                        {
                            break;
                        }
                        foreach (int code in codes)
                        {
                            VoItem vo = ls.GetVo(code);
                            if (vo != null)
                            {
                                // Adds the APROF charge for Person from CalcPeriod and marks tab 4
                                // as changed.
                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, false, code, vo.Charcode, vo.Name, Person, PayTools.Params.Params.Param.CalcPeriod, DateTime.MinValue,
                                    vo.Useclass8, 0, 0.0, 0.0, 0.0, string.Empty, 0, 0, 0, true, (short)1, true);
                                SetChange(4, true);
                            }
                        }
                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                        break;

                    case 2:
                        if (flag)
                        {
                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, codes);
                            SetChange(4, true);
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// The "show" button picks a payment type from book 475 and applies it to the card or, in
        /// pack mode, to every card. Any other button removes the current type.
        /// </summary>
        private void utePaymentName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                long id = 0L;
                if (rowLS[tabLS.CDVOColumn.ColumnName] != DBNull.Value)
                {
                    id = rowLS.CDVO;
                }
                Dictionary<string, Dictionary<string, FLT_LIT>> filter = new Dictionary<string, Dictionary<string, FLT_LIT>>();
                Dictionary<string, FLT_LIT> codeFilter = new Dictionary<string, FLT_LIT>();
                IPayEnvr iPayEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                VoList ls = iPayEnvr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo;
                // Each code whose vpNO_CDVO parameter is false gets a NOT_EQUAL entry, so only
                // codes with that parameter set stay selectable. For example, a code 12 without it
                // adds the entry "12" mapped to NOT_EQUAL.
                foreach (KeyValuePair<int, VoItem> kvp in ls.TabVos)
                {
                    int code = kvp.Key;
                    if (!ls.GetParamAsBool(code, (short)VO_PARM.vpNO_CDVO))
                    {
                        codeFilter.Add(code.ToString(), FLT_LIT.NOT_EQUAL);
                    }
                }
                filter.Add("CODE", codeFilter);
                Dictionary<string, object> record = HandBookEdit.GetRecord(475, id, null, filter);
                // Without a found record the method falls through to its end, and the card is left
                // unchanged.
                if (record.Count > 1)
                {
                    isRecalcBoard = true;
                    rowLS.CDVO = Convert.ToInt32(record["CODE"]);
                    rowLS.CDVOCHAR = record["CHARCODE"].ToString();
                    rowLS.CDVONAME = record["NAME"].ToString();
                    ulSalary.Text = GetSysPayName(Convert.ToInt32(record["CODE"]));
                    long cod = 0L;
                    // Collects the payment-type codes that use the sick-list methods; they are
                    // checked against the new CDVO below.
                    List<int> cods = ls.GetVoByMethod(PayInterface.Envr.VO_NUM.SICKLIST, iPayEnvr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Methods.GetVOMethods(PayInterface.Envr.VO_NUM.SICKLIST));
                    if (!this.isEditPack)
                    {
                        LSEdit.SetSysPay(LSEdit.ZrpTabCharge, Person, rowLS.CDVO, false);
                    }
                    else
                    {
                        // Every card gets its units loaded before SetSysPay is applied with the
                        // template's CDVO. Person's units are then reloaded, so the form ends on
                        // the current card's data.
                        foreach (PayData.LicSchet.LICSCHETRow rw in tabLS)
                        {
                            cod = rw.CODE;
                            LSEdit.LoadUnits(cod, CdvoStart);

                            LSEdit.SetSysPay(LSEdit.ZrpTabCharge, cod, rowLS.CDVO, false);
                        }

                    }
                    if (isEditPack) LSEdit.LoadUnits(Person, CdvoStart);
                    // For a sick-list payment type, the disability choice is reset to 0. The
                    // insurance category from GetCatZO for CalcPeriod with 26 is applied when one
                    // is found.
                    if (cods.Contains(rowLS.CDVO))
                    {
                        if (uteInvalid.SelectedIndex > 0)
                        {
                            rowLS[tabLS.INVALIDColumn.ColumnName] = 0;
                            uteInvalid.SelectedIndex = 0;
                        }
                        ChevItem catInzur = Env.Instance().Handbooks.GetCatZO(PayTools.Params.Params.Param.CalcPeriod, 26);
                        if (catInzur != null)
                        {
                            rowLS.STSTRAX = catInzur.Num;
                            uteCatZO.Text = catInzur.Name;
                            utlCatZOCD.Text = catInzur.Num.ToString();
                            utlCatZOCD.Tag = catInzur.Code;
                        }
                    }
                    ChangeLS(2, 0);
                    return;
                }
            }
            else
            {
                // SetSysPay gets the old CDVO with true before it is zeroed, so it must run before
                // the reset lines below.
                LSEdit.SetSysPay(LSEdit.ZrpTabCharge, Person, rowLS.CDVO, true);
                isRecalcBoard = true;
                rowLS.CDVO = 0;
                rowLS.CDVOCHAR = string.Empty;
                rowLS.CDVONAME = string.Empty;
                ulSalary.Text = GetSysPayName(0);
                ChangeLS(2, 0);
            }
        }
    }
}
