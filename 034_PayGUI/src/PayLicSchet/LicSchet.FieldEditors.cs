/*
 * Editor-button, key and exit-edit handlers for the account card's fields, each writing the chosen
 * or typed value into the current account row rowLS and then reporting the change through ChangeLS
 * or SetChange. Lookups go through dialogs or handbook queries, and a result is applied only when
 * the dialog returns OK or the returned record holds more than one entry; the other button of most
 * editors clears the related columns instead. When isEditPack is set, the schedule and salary
 * handlers act on every row of tabLS rather than on the single current account. For the schedule,
 * each account's charges are loaded into LSEdit.ZrpTabCharge in turn, and the current account's
 * charges are loaded back afterwards. The salary handler compares the new salary with last month's
 * history and keeps a coefficient row for the calculation period in the leave-coefficient table,
 * adding, updating or deleting it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;

using EvreTix;
using EvreTix.Adm.Cert;

using PayData;
using static PayData.HB;
using static PayData.LicSchet;

using PayGUI.PayTools;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;


using PayInterface;
using PayInterface.Envr;
using MELVILIA.Config;
using PayGUI.Properties;

using static PayGUI.PayTools.Params.Params;

namespace PayGUI.PayLicSchet {
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl {
        /// <summary>
        /// Applies a schedule picked through SetSprValue. Result 1 works out which of the two
        /// charge kinds in numberZPV the new schedule's cycle needs, adds any that are missing and
        /// removes any that are no longer needed. Result 2 only removes both kinds. Any other
        /// result changes nothing.
        /// </summary>
        private void uteGraphicName_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            IPayEnvr par = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            // The two charge kinds this handler manages; each one is resolved below into its own
            // set of unit codes.
            List<VO_NUM> numberZPV = new List<VO_NUM>() { VO_NUM._22, VO_NUM._23 };
            VoList vo = par.GetEnvr(Client.Globals.CurrentFirm)._Vo;
            // SetSprValue writes the chosen schedule's code, number and name into the three named
            // rowLS columns, and its return value selects the branch below.
            int resultButton = SetSprValue(e, 471, tabLS.GRAPHICColumn.ColumnName, tabLS.GRAPHICNUMColumn.ColumnName, tabLS.GRAPHICNAMEColumn.ColumnName);
            switch (resultButton) {
                case 1: {//Ok
                        // Flags the board for recalculation, because the set of charges may
                        // change.
                        isRecalcBoard = true;
                        GraphicList gl = par.GetEnvr(Client.Globals.CurrentFirm)._Graphics;
                        List<VO_NUM> ChargeCode = new List<VO_NUM>();
                        // A null schedule column is treated as code 0 and still passed to
                        // GetGraphicCycle; a null cycle table skips the scan, so ChargeCode stays
                        // empty and every existing charge of both kinds is removed below.
                        int scheduleCode = ((rowLS[tabLS.GRAPHICColumn.ColumnName] == DBNull.Value) ? 0 : rowLS.GRAPHIC);
                        PayData.Graphic.CYCLEDataTable graphicСycle = gl.GetGraphicCycle(scheduleCode);
                        if (graphicСycle != null) {
                            // ChargeCode gathers the needed kinds with no duplicates. Any cycle
                            // row with a nonzero EVENING adds _22, and any row with a nonzero
                            // NIGHTBEG or NIGHTEND adds _23. For example, one evening-only row
                            // plus one row with NIGHTEND set yields {_22, _23}.
                            foreach (PayData.Graphic.CYCLERow cycle in graphicСycle) {
                                if (cycle.EVENING != 0) {
                                    if (!ChargeCode.Contains(VO_NUM._22))
                                        ChargeCode.Add(VO_NUM._22);
                                }
                                if (cycle.NIGHTBEG != 0 || cycle.NIGHTEND != 0) {
                                    if (!ChargeCode.Contains(VO_NUM._23))
                                        ChargeCode.Add(VO_NUM._23);
                                }
                            }
                        }
                        // Single-account mode: the charge table already holds the current
                        // account's charges, so it is edited directly.
                        if (!isEditPack) {
                            foreach (VO_NUM i in numberZPV) {
                                // Unit codes for this kind come from the firm's charge list,
                                // filtered by the methods registered for the kind; the same list
                                // drives both the existence test and the add or clear.
                                List<int> unitsCodes = vo.GetVoByMethod(i, par.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(i));
                                // True when the charge table holds at least one of these unit
                                // codes. A kind that is needed but already present is left
                                // untouched, so pressing OK twice adds nothing a second time.
                                bool exist = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                if (ChargeCode.Contains(i)) {
                                    if (!exist) {
                                        // The ssi value sent to AddChargeRec is 20 for _22 and 40
                                        // for the other kind; text is 0 in both cases.
                                        int ssi = 0, text = 0;
                                        if (i == VO_NUM._22) {
                                            ssi = 20;
                                            text = 0;
                                        } else {
                                            ssi = 40;
                                            text = 0;
                                        }

                                        // One charge record goes in per unit code that the firm's
                                        // list can resolve; a code with no VoItem is skipped, and
                                        // no change is flagged for it.
                                        foreach (int j in unitsCodes) {
                                            VoItem voItem = vo.GetVo(j);
                                            if (voItem != null) {
                                                // The record is attached to the current account
                                                // Person for the calculation period, with
                                                // DateTime.MinValue in the date argument.
                                                LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, true, j, voItem.Charcode, voItem.Name, Person,
                                                    Param.CalcPeriod, DateTime.MinValue, voItem.Useclass8, 0, 0, ssi
                                                    , text, string.Empty, 0, 0, 0, true, 1, true);
                                                SetChange(ChangeBoard.Charge, true);
                                            }
                                        }
                                        // The charge grid is recoloured only in single-account
                                        // mode, after rows are added.
                                        SetColorNode(ugCharge, LSEdit.ZrpTabCharge.VO_CONSTColumn.Ordinal, LSEdit.ZrpTabCharge.ISCALCALLColumn.Ordinal);
                                    }
                                } else {
                                    // The schedule no longer needs this kind, so any of its
                                    // charges still present are removed.
                                    if (exist) {
                                        LSEdit.ClearCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                        SetChange(ChangeBoard.Charge, true);
                                    }
                                }
                            }
                        } else {
                            // Pack mode: every account in tabLS gets the same treatment. Each
                            // account's charges are loaded into LSEdit.ZrpTabCharge first, because
                            // ExistInCharge, AddChargeRec and ClearCharge all act on that shared
                            // table.
                            long curr = 0;
                            foreach (LICSCHETRow row in tabLS) {
                                curr = row.CODE;
                                LSEdit.LoadUnits(curr, CdvoStart);
                                foreach (VO_NUM i in numberZPV) {
                                    List<int> unitsCodes = vo.GetVoByMethod(i, par.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(i));
                                    bool exist = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                    if (ChargeCode.Contains(i)) {
                                        if (!exist) {
                                            int ssi = 0, text = 0;
                                            if (i == VO_NUM._22) {
                                                ssi = 20;
                                                text = 0;
                                            } else {
                                                ssi = 40;
                                                text = 0;
                                            }
                                            foreach (int j in unitsCodes) {
                                                VoItem voItem = vo.GetVo(j);
                                                if (voItem != null) {
                                                    // Same record as in single-account mode, but owned
                                                    // by the pack row's code curr instead of Person.
                                                    LSEdit.AddChargeRec(LSEdit.ZrpTabCharge, 0, true, j, voItem.Charcode, voItem.Name, curr,
                                                        Param.CalcPeriod, DateTime.MinValue, voItem.Useclass8, 0, 0, ssi
                                                        , text, string.Empty, 0, 0, 0, true, 1, true);
                                                    SetChange(ChangeBoard.Charge, true);
                                                }
                                            }
                                        }
                                    } else {
                                        if (exist) {
                                            LSEdit.ClearCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                            SetChange(ChangeBoard.Charge, true);
                                        }
                                    }
                                }


                            }
                            // Reloads the current account's charges so the shared table matches
                            // the card again once the pack loop has replaced its contents.
                            LSEdit.LoadUnits(Person, CdvoStart);
                        }
                        break;
                    }
                // Result 2 never reads a schedule cycle: both charge kinds are cleared wherever
                // they exist, for the current account or for every pack account.
                case 2: {
                        isRecalcBoard = true;
                        if (!isEditPack) {
                            foreach (VO_NUM i in numberZPV) {
                                List<int> unitsCodes = vo.GetVoByMethod(i, par.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(i));
                                bool exist = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                if (exist) {
                                    LSEdit.ClearCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                    SetChange(ChangeBoard.Charge, true);
                                }
                            }
                        } else {
                            foreach (LICSCHETRow row in tabLS) {
                                long curr = row.CODE;
                                LSEdit.LoadUnits(curr, CdvoStart);

                                foreach (VO_NUM i in numberZPV) {
                                    List<int> unitsCodes = vo.GetVoByMethod(i, par.GetEnvr(Client.Globals.CurrentFirm)._Methods.GetVOMethods(i));
                                    bool exist = LSEdit.ExistInCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                    if (exist) {
                                        LSEdit.ClearCharge(LSEdit.ZrpTabCharge, unitsCodes);
                                        SetChange(ChangeBoard.Charge, true);
                                    }
                                }
                            }
                            // Restores the current account's charges after the pack loop, as in
                            // result 1.
                            LSEdit.LoadUnits(Person, CdvoStart);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The "show" button opens the post-selection dialog over bindingSourceLicPost; any other
        /// button clears the post and the profession columns. Both paths report a Posts change.
        /// </summary>
        private void utePostName_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if (e.Button.Key == "show") {
                PayLicPost dialog = new PayLicPost();
                dialog.DSBinding = bindingSourceLicPost;
                dialog.PrepareGrid();
                if (dialog.ShowDialog() == DialogResult.OK) {
                    // On OK, six columns are copied from the dialog's selected row. The three
                    // profession columns are set by name, not through typed properties.
                    rowLS.POST = Convert.ToInt32(dialog.RowData["POST"]);
                    rowLS.POSTNUM = Convert.ToString(dialog.RowData["POSTNUM"]);
                    rowLS.POSTNAME = Convert.ToString(dialog.RowData["POSTNAME"]);
                    rowLS["PROFNAME"] = Convert.ToString(dialog.RowData["PROFNAME"]);
                    rowLS["PROFZKPP"] = Convert.ToString(dialog.RowData["PROFZKPP"]);
                    rowLS["PROFKP"] = Convert.ToString(dialog.RowData["PROFKP"]);
                    ChangeLS(ChangeBoardNum.Posts, 0);
                } else {
                    // After a cancelled dialog, edits made inside it to the post table can still
                    // be pending. A change is reported once if any row is Added, Modified or
                    // Deleted, and the loop stops at the first such row.
                    try {
                        IPayLicSchets par = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                        foreach (DataRow row in ((ZRPLICPOSTDataTable)bindingSourceLicPost.DataSource).Rows) {
                            if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted) {
                                ChangeLS(ChangeBoardNum.Posts, 0);
                                break;
                            }
                        }
                    } catch (Exception x) {
                        // An error while checking the rows is shown to the user and then rethrown
                        // to the caller.
                        MsgBox.Show(x.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        throw;
                    }
                }
            } else {
                // The clear path sets POST to 0 but the text columns to DBNull.
                rowLS["POST"] = 0;
                rowLS["POSTNUM"] = DBNull.Value;
                rowLS["POSTNAME"] = DBNull.Value;
                rowLS["PROFNAME"] = DBNull.Value;
                rowLS["PROFZKPP"] = DBNull.Value;
                rowLS["PROFKP"] = DBNull.Value;
                ChangeLS(ChangeBoardNum.Posts, 0);
            }
        }

        /// <summary>
        /// The certificate dialog opens only for the "show" button while NUM has a value. Every
        /// other case, including "show" with a null NUM, takes the clearing branch.
        /// </summary>
        private void edCert_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if (e.Button.Key == "show" && rowLS["NUM"] != DBNull.Value) {
                // The account number is passed twice to the dialog, each time alongside a true
                // flag.
                FormSelectCert dialog = new FormSelectCert(SelectMode.Tree, rowLS.NUM, true, rowLS.NUM, true);
                if (dialog.ShowDialog() == DialogResult.OK) {
                    rowLS.DRFO = dialog.CurRow.DRFO;
                    rowLS.EDRPOU = dialog.CurRow.EDRPOU;
                    // The editor shows the DRFO followed by a space and the ISNAME of the chosen
                    // record.
                    edCert.Text = dialog.CurRow.DRFO + " " + dialog.CurRow.ISNAME;
                    ChangeLS(ChangeBoardNum.Posts, 0);
                }
            } else {
                rowLS[tabLS.DRFOColumn.ColumnName] = DBNull.Value;
                rowLS[tabLS.EDRPOUColumn.ColumnName] = DBNull.Value;
                edCert.Text = string.Empty;
                ChangeLS(ChangeBoardNum.Posts, 0);
            }
            // The menu is refreshed on both paths, after the DRFO and EDRPOU columns have changed.
            UpdateMenu();
        }

        private void uteTaxInsp_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if (e.Button.Key == "show") {
                // An empty NNUM is passed when the account has no tax-inspection number.
                string NNUM = string.Empty;
                if (rowLS[tabLS.TAXINSPNUMColumn.ColumnName] != DBNull.Value) {
                    NNUM = rowLS.TAXINSPNUM;
                }
                // The zvit handbook "hbtaxinsp" is opened on the current number; only a dictionary
                // with more than one entry counts as a chosen record.
                Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbtaxinsp", NNUM);
                if (rec.Count > 1) {
                    // The NUM value is trimmed before it is stored, while NAME goes to the editor
                    // text as it is.
                    rowLS.TAXINSPNUM = rec["NUM"].ToString().Trim();
                    uteTaxInsp.Text = rec["NAME"].ToString();
                    ChangeLS(ChangeBoardNum.Posts, 0);
                }
            } else {
                // Clearing also empties the companion code editor uteTaxInspCD, which the "show"
                // path never sets.
                rowLS[tabLS.TAXINSPNUMColumn.ColumnName] = DBNull.Value;
                uteTaxInspCD.Text = string.Empty;
                uteTaxInsp.Text = string.Empty;
                ChangeLS(ChangeBoardNum.Posts, 0);
            }
        }

        /// <summary>
        /// Every value change is reported; the row itself is updated in AfterCloseUp.
        /// </summary>
        private void uteInvalid_ValueChanged(object sender, EventArgs e) {
            ChangeLS(ChangeBoardNum.Posts, 0);
        }

        /// <summary>
        /// Syncs INVALID with the dropdown when it closes. The stored value, with null taken as 0,
        /// is compared to SelectedIndex, and a move between zero and nonzero also switches the
        /// insurance category STSTRAX.
        /// </summary>
        private void uteInvalid_AfterCloseUp(object sender, EventArgs e) {
            int oldInvalidValue = (rowLS[tabLS.INVALIDColumn.ColumnName] == DBNull.Value) ? 0 : rowLS.INVALID;
            // An unchanged selection returns at once and rewrites nothing.
            if (uteInvalid.SelectedIndex == oldInvalidValue) {
                return;
            }
            // Nonzero to zero: the category goes back to the CATZSDO one for the calculation
            // period. If none is found, only INVALID changes, and it is set to the index 0.
            if (oldInvalidValue > 0 && uteInvalid.SelectedIndex == 0) {
                ChevItem chev = PayEnv.Env.Instance().Handbooks.GetCatZO(Param.CalcPeriod, (int)PayCatZO.CATZSDO);
                if (chev != null) {
                    rowLS.STSTRAX = chev.Num;
                    uteCatZO.Text = chev.Name;
                    utlCatZOCD.Text = chev.Num.ToString();
                    utlCatZOCD.Tag = chev.Code;
                }
                // This branch stores SelectedIndex itself, while the other branches parse the
                // selected item's DataValue.
                rowLS.INVALID = (short)uteInvalid.SelectedIndex;
                return;
            }

            // Nonzero to a different nonzero value: the category is already the INVALIDS one, so
            // only INVALID is updated.
            if (oldInvalidValue > 0 && uteInvalid.SelectedIndex > 0) {
                rowLS.INVALID = short.Parse(uteInvalid.SelectedItem.DataValue.ToString());
                return;
            }
            // Zero to nonzero: the category switches to INVALIDS for the period. The category
            // editors and their Tag are updated only if such a category exists.
            if (oldInvalidValue == 0 && uteInvalid.SelectedIndex > 0) {
                ChevItem chev = PayEnv.Env.Instance().Handbooks.GetCatZO(Param.CalcPeriod, (int)PayCatZO.INVALIDS);
                if (chev != null) {
                    rowLS.STSTRAX = chev.Num;
                    uteCatZO.Text = chev.Name;
                    utlCatZOCD.Text = chev.Num.ToString();
                    utlCatZOCD.Tag = chev.Code;
                }
                rowLS.INVALID = short.Parse(uteInvalid.SelectedItem.DataValue.ToString());
            }
        }

        /// <summary>
        /// Picks an insurance category from the ECHEV handbook, or clears it. The change is
        /// reported with 1 rather than 0 as the second ChangeLS argument.
        /// </summary>
        private void uteCatZO_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if (e.Button.Key == "show") {
                long CDCHEV = 0;
                if (rowLS[tabLS.STSTRAXColumn.ColumnName] != DBNull.Value) {
                    // The stored STSTRAX holds the category number, so it is turned into the
                    // record code that the handbook needs to position on the current entry; code 0
                    // is used when the number has no match.
                    ChevItem chev = LSEdit.GetChevByNum(_Period, rowLS.STSTRAX);//num
                    if (chev != null) {
                        CDCHEV = chev.Code;
                    }
                }
                // формируем структуру выборки из справочника ECHEV
                Dictionary<string, Dictionary<string, FLT_LIT>> flt = new Dictionary<string, Dictionary<string, FLT_LIT>>();
                Dictionary<string, FLT_LIT> f = new Dictionary<string, FLT_LIT>();
                // The filter keeps only entries whose DT_BEG is greater than or equal to the
                // quoted date literal.
                f.Add("'01.01.2018'", FLT_LIT.MORE_EQUAL);
                flt.Add("DT_BEG", f);
                Dictionary<string, object> row = HandBookEdit.GetRecord((int)REFERENCE.HandECHEV, CDCHEV, (List<string>)null, flt, true);
                if (row.Count > 1) {
                    // NUM and CODE are parsed with int.Parse, so a non-numeric value there throws
                    // out of the handler.
                    rowLS.STSTRAX = int.Parse(row["NUM"].ToString());
                    uteCatZO.Text = row["NAME"].ToString();
                    utlCatZOCD.Text = row["NUM"].ToString();
                    // The code editor keeps the number as its text and the record code in its Tag,
                    // matching the form used in uteInvalid_AfterCloseUp.
                    utlCatZOCD.Tag = int.Parse(row["CODE"].ToString());
                    ChangeLS(ChangeBoardNum.Posts, 1);
                }
            } else {
                rowLS[tabLS.STSTRAXColumn.ColumnName] = DBNull.Value;
                uteCatZO.Text = string.Empty;
                utlCatZOCD.Text = string.Empty;
                utlCatZOCD.Tag = null;
                ChangeLS(ChangeBoardNum.Posts, 1);
            }
        }

        /// <summary>
        /// Picks an expense account from handbook 435 and stores its code, number and name in the
        /// row and the two editors; other buttons clear them.
        /// </summary>
        private void uteSchet_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            if (e.Button.Key == "show") {
                long ACCEXPENSES = 0;
                if (rowLS[tabLS.ACCEXPENSESColumn.ColumnName] != DBNull.Value) {
                    ACCEXPENSES = rowLS.ACCEXPENSES;
                }
                // The current code, or 0 when null, positions the handbook; a result counts as
                // chosen only when it has more than one entry.
                Dictionary<string, object> row = HandBookEdit.GetRecord(435, ACCEXPENSES);
                if (row.Count > 1) {
                    rowLS.ACCEXPENSES = Convert.ToInt32(row["CODE"]);
                    rowLS.ACCEXPENSESNUM = row["NUM"].ToString();
                    rowLS.ACCEXPENSESNAME = row["NAME"].ToString();
                    uteSchet.Text = row["NAME"].ToString();
                    uteSchetCD.Text = row["NUM"].ToString();
                    ChangeLS(ChangeBoardNum.Posts, 0);
                }
            } else {
                // Clearing sets the code to 0 and the texts to empty strings, not to DBNull.
                rowLS[tabLS.ACCEXPENSESColumn.ColumnName] = 0;
                rowLS.ACCEXPENSESNUM = string.Empty;
                rowLS.ACCEXPENSESNAME = string.Empty;
                uteSchet.Text = string.Empty;
                uteSchetCD.Text = string.Empty;
                ChangeLS(ChangeBoardNum.Posts, 0);
            }
        }

        /// <summary>
        /// Escape leaves edit mode with the arguments (true, false) and puts focus back on the
        /// editor; letters are swallowed, and every other key passes through.
        /// </summary>
        private void uteSalary_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (int)Keys.Escape) {
                UltraTextEditor txtUsage = sender as UltraTextEditor;
                txtUsage.Editor.ExitEditMode(true, false);
                txtUsage.Focus();
                return;
            }
            if (Char.IsLetter(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates a typed salary and stores it. It then derives a coefficient, the new salary
        /// over last month's, and keeps one leave-coefficient row dated at the calculation period
        /// to match it.
        /// </summary>
        private void uteSalary_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e) {//расчет  
            // The stored salary, trimmed, or an empty string when null; it is used to spot an
            // unchanged value and to restore the text on a forced exit.
            string oldValue = rowLS[tabLS.SALARYColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.SALARY.ToString().Trim();

            double salary = 0;
            double salaryPrev = 0;
            double midCoeff = 0;

            try {
                // Empty text leaves salary at 0. Unparseable text cancels the exit with a message,
                // unless the exit is forced, in which case salary stays 0 and processing goes on.
                if (!string.IsNullOrEmpty((sender as UltraTextEditor).Text))
                    salary = Convert.ToDouble(_ReestrEnv.Utils.FrmSumStr((sender as UltraTextEditor).Text, 2));
            } catch {
                if (!e.IsForcingExit) {
                    MsgBox.Show(Resources.ErrorFormatNumber, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }

            // In pack edit only the salary column is set, and coefficients are rebuilt for every
            // account in the pack; a forced exit sets nothing. The single-account history logic and the validation below are
            // not used.
            if (isEditPack) {
                // A zero salary is not written in pack mode, and the coefficient table is not
                // rebuilt for it.
                if (salary != 0 && !e.IsForcingExit)
                {
                    rowLS["SALARY"] = salary;
                    CalculateMidCoeff(salary, tabLS);
                }
                return;
            }
            // When the start date editor's text is just "..", and CheCKed() is false, the user is
            // asked to fill in the hiring date. The salary text is emptied, but the exit is not
            // cancelled.
            if (DT_BEG.Text == ".." && !CheCKed()) {
                MsgBox.Show("Заповніть поле \"Дата прийняття\" !", Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                uteSalary.Text = "";
                return;
            }
            // Without a bound leave-coefficient table, nothing more is done, and the typed salary
            // is not stored either.
            DataTable dep = dtbindLeavesCoeff.DataSource as DataTable;
            if (dep == null)
                return;
             // A coefficient is worked out only when the start date is on or before the month
             // before the calculation period. For later start dates, midCoeff stays 0.
             if (Convert.ToDateTime(DT_BEG.Value) <= Param.CalcPeriod.AddMonths(-1))
            {
                var par = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                var pac = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                var pash = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
                DateTime localDate = Param.CalcPeriod.AddMonths(-1);
                // The previous salary comes from last month's history row for Person; a missing
                // row or a null SALARY gives 0, and then no coefficient is computed.
                DataRow[] rows = (par.GetLicHistory(Client.Globals.CurrentFirm, localDate, 0, 0) as DataTable).Select("CODE = " + Person);
                if (rows.Any())
                {
                    salaryPrev = rows[0]["SALARY"] == DBNull.Value ? 0 : Convert.ToDouble(rows[0]["SALARY"]);
                }
                if (salaryPrev != 0 && salary != 0)
                {
                    var voItemPrew = pac.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(Convert.ToInt32(rows[0]["CDVO"]));
                    var voItem = pac.GetEnvr(Client.Globals.CurrentFirm)._Vo.GetVo(Convert.ToInt32(rowLS["CDVO"]));
                    // When last month's charge kind and the current one differ, the old salary is
                    // converted with the planned hours of last month's schedule before dividing.
                    if (voItemPrew.Num != voItem.Num)
                    {
                        if (voItemPrew.Num == 5 && voItem.Num == 40)
                        {
                            PayData.Graphic.PLANTIMEDataTable planTimeTableSource = pash.GetPlanTime(Client.Globals.CurrentFirm, Convert.ToInt32(rows[0]["GRAPHIC"]), localDate, false);
                            // Kind 5 to 40 divides the old salary by the hours. For example, 10000
                            // over 160 hours gives 62.5, so a new value of 75 yields 1.2.
                            midCoeff = salary / (salaryPrev / planTimeTableSource[0].HOURS);
                        }
                        else if (voItemPrew.Num == 40 && voItem.Num == 5)
                        {
                            PayData.Graphic.PLANTIMEDataTable planTimeTableSource = pash.GetPlanTime(Client.Globals.CurrentFirm, Convert.ToInt32(rows[0]["GRAPHIC"]), localDate, false);
                            // Kind 40 to 5 multiplies the old value by the hours. For example,
                            // 62.5 times 160 gives 10000, so a new salary of 12000 yields 1.2.
                            midCoeff = salary / (salaryPrev * planTimeTableSource[0].HOURS);
                        }
                        else
                        {
                            // Any other pair of kinds uses the plain ratio, for example 12000 /
                            // 10000 = 1.2.
                            midCoeff = salary / salaryPrev;
                        }
                    }
                    else
                    {
                        midCoeff = salary / salaryPrev;
                    }
                }
            }

            // A forced exit restores the saved salary text and skips the coefficient logic
            // below.
            if (e.IsForcingExit) {
                (sender as UltraTextEditor).Text = oldValue;
                return;
            } else if ((sender as UltraTextEditor).Text != oldValue) {
                // Runs only when the text differs from the stored value. It reformats the text to
                // two decimals, shows it back in the editor and then writes SALARY.
                try {
                    double salaryNew = 0;
                    string salaryStr = string.Empty;
                    try {
                        salaryStr = (sender as UltraTextEditor).Text;
                        // Empty text is stored as 0, formatted with two decimals.
                        if (string.IsNullOrEmpty(salaryStr))
                            salaryStr = string.Format("{0:0.00}", 0);
                        else
                            salaryStr = _ReestrEnv.Utils.FrmSumStr(salaryStr, 2);

                        salaryNew = double.Parse(salaryStr);
                        (sender as UltraTextEditor).Text = salaryStr;

                        // A row whose CODE is null or "0" counts as not yet saved, and no indexing
                        // is added for it.
                        bool HEAD = rowLS[tabLS.CODEColumn.ColumnName] == DBNull.Value || (rowLS[tabLS.CODEColumn.ColumnName].ToString().Trim() == "0");
                        // Indexing for the period is added once, when none exists yet and the
                        // coefficient is at least 1.
                        if (!ExistIndexing(Param.CalcPeriod) && !HEAD && midCoeff != 0 && midCoeff >= 1) {
                            AddIndexing(Param.CalcPeriod, false);
                        }
                    } catch {
                        // A failed parse cancels the exit, so the editor keeps focus and SALARY is
                        // not changed.
                        MsgBox.Show(Resources.ErrorFormatNumber, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                    isRecalcBoard = true;
                    rowLS.SALARY = salaryNew;
                    ChangeLS(ChangeBoardNum.Posts, 0);
                } catch { }
            }
            // A coefficient of 1 or more is reported with 12 as the second ChangeLS argument.
            // Exactly 1 removes the period's coefficient row, and above 1 updates that row or adds
            // one.
            if (midCoeff != 0 && midCoeff >= 1)
            {
                ChangeLS(ChangeBoardNum.Posts, 12);
                if (midCoeff == 1)
                {
                    // Loops run backwards and skip rows already marked Deleted, because Delete and
                    // RowState checks work on rows still held by the table.
                    for (int i = dep.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dep.Rows[i].RowState != DataRowState.Deleted && Convert.ToDateTime(dep.Rows[i]["DT_BEG"]) == Param.CalcPeriod)
                        {
                            dep.Rows[i].Delete();
                        }
                    }
                }
                else
                {
                    bool exist = false;
                    for (int i = dep.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dep.Rows[i].RowState != DataRowState.Deleted && Convert.ToDateTime(dep.Rows[i]["DT_BEG"]) == Param.CalcPeriod)
                        {
                            // Only the first matching row for the period is updated, so one
                            // coefficient per account and period is kept.
                            dep.Rows[i]["RSUM"] = midCoeff;
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {//когда нету для этого месяца
                        // The new row carries the coefficient, the calculation period as DT_BEG
                        // and the account code as IDPERS.
                        DataRow row = dep.NewRow();
                        row["RSUM"] = midCoeff;
                        row["DT_BEG"] = Param.CalcPeriod;
                        row["IDPERS"] = Person;
                        dep.Rows.Add(row);
                    }
                }

                // Rebinding the grid makes it show the edited coefficient table.
                ugLeavesCoeff.DataSource = dtbindLeavesCoeff;
            }
            else if (midCoeff < 1) {
                //подчищаем после себя
                for (int i = dep.Rows.Count - 1; i >= 0; i--)
                {
                    if (dep.Rows[i].RowState != DataRowState.Deleted && Convert.ToDateTime(dep.Rows[i]["DT_BEG"]) == Param.CalcPeriod)
                    {
                        dep.Rows[i].Delete();
                    }
                }
            }
        }
        /// <summary>
        /// Pack-mode counterpart. It starts from an emptied leave-coefficient table and adds one
        /// row per pack account whose ratio of the common new salary to last month's salary is
        /// strictly above 1; accounts with a ratio of exactly 1 or less, or without history, get no
        /// row.
        /// </summary>
        private void CalculateMidCoeff(double salaryNew, LICSCHETDataTable tabLS) {
            var par = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
            DateTime localDate = Param.CalcPeriod.AddMonths(-1);
            DataTable depd = _ReestrEnv.Unit.GetCalcLeavesCoeff(0);
            depd.Clear();
            // History is read once for the month before the calculation period and then searched
            // by CODE for each pack row.
            LICSCHETDataTable ls = par.GetLicHistory(Client.Globals.CurrentFirm, localDate, 0, 0);
            foreach (LICSCHETRow row in tabLS.Rows) {
                DataRow[] rowArray = ((DataTable)ls).Select("CODE = " + row.CODE.ToString());
                double salaryPrev = 0;
                double coeff = 0;
                if (rowArray.Any()) {
                    salaryPrev = rowArray[0]["SALARY"] == DBNull.Value ? 0 : Convert.ToDouble(rowArray[0]["SALARY"]);
                }
                if (salaryPrev != 0 && salaryNew != 0) {
                    // For example, with a new salary of 11000 and a previous one of 10000, coeff
                    // is 1.1, so a row is added; a previous salary of 11000 gives 1.0, and no row
                    // is added.
                    coeff = salaryNew / salaryPrev;
                    if (coeff != 0 && coeff > 1) {
                        DataRow r = depd.NewRow();
                        r["RSUM"] = coeff;
                        r["DT_BEG"] = Param.CalcPeriod;
                        r["IDPERS"] = row.CODE;
                        depd.Rows.Add(r);
                    }
                }
            }
            // The rebuilt table replaces the binding source's data, so rows held from before are
            // dropped.
            dtbindLeavesCoeff.DataSource = depd;
        }

        /// <summary>
        /// Same key filter as the salary editor: Escape leaves edit mode and refocuses, and letters
        /// are blocked.
        /// </summary>
        private void utePayNPP_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (int)Keys.Escape) {
                UltraTextEditor txtUsage = sender as UltraTextEditor;
                txtUsage.Editor.ExitEditMode(true, false);
                txtUsage.Focus();
                return;
            }
            if (Char.IsLetter(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A forced exit restores the stored number. Otherwise, changed text is parsed as an
        /// integer and stored as PAYNPP.
        /// </summary>
        private void utePayNPP_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e) {
            string oldValue = rowLS[tabLS.PAYNPPColumn.ColumnName] == DBNull.Value ? string.Empty : rowLS.PAYNPP.ToString().Trim();
            if (e.IsForcingExit) {
                (sender as UltraTextEditor).Text = oldValue;
                return;
            } else if ((sender as UltraTextEditor).Text != oldValue) {
                try {
                    int npp = 0;
                    try {
                        // Empty text fails int.Parse too, so clearing the field cancels the exit
                        // with the format message.
                        npp = int.Parse((sender as UltraTextEditor).Text);
                    } catch {
                        MsgBox.Show(Resources.ErrorFormatNumber, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                    rowLS.PAYNPP = npp;
                    ChangeLS(ChangeBoardNum.Posts, 0);
                } catch { }
            }
        }
        /// <summary>
        /// The tab-number editor dialog returns a positive number to apply; zero or a negative
        /// number leaves TN unchanged.
        /// </summary>
        private void uteTn_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            int tn = LicShetTn.Edit();
            if (tn > 0) {
                rowLS.TN = tn;
                ChangeLS(ChangeBoardNum.Posts, 0);
            }
        }

        /// <summary>
        /// Accepts a changed tab number only when no other account in ZrpLicSchet has it; a
        /// duplicate puts CurrTN back in the editor.
        /// </summary>
        private void uteTn_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e) {
            UltraNumericEditor edit = sender as UltraNumericEditor;
            if (edit == null)
                return;
            try {
                int valNew = Convert.ToInt32(edit.Value);
                long code = rowLS.CODE;
                // Unchanged values are skipped. A changed value reports a change even when the
                // duplicate check has just reverted the editor.
                if (valNew != CurrTN) {
                    if (PayEnv.Env.Instance().Unit.ZrpLicSchet.Select(" TN = " + valNew.ToString() +
                                                                      " AND CODE <> " + code.ToString()).Length > 0)
                        edit.Value = CurrTN;
                    ChangeLS(ChangeBoardNum.Posts, 0);
                }
            } catch {
                // A value that cannot be converted to an integer also reverts the editor to
                // CurrTN.
                edit.Value = CurrTN;
            }
        }
    }
}
