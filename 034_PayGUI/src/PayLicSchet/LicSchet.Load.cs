/*
 * Fills the personal-account editor from the current row in two stages and wires its controls to
 * dtbindingSrcLS. LoadLS1 sets the navigation caption, the sex list, the edit-date label and the
 * main field bindings, then calls SetChangeControl(true). LoadLS2 fills lookup-driven labels from
 * the reference book, rebuilds the disability list and binds the secondary fields. Both switch on
 * isEditPack: when it is set they skip the single-record extras and bind a smaller set of fields
 * by TabLSPack column names. Each stage clears its controls' bindings before adding new ones, so
 * it can run again, and it reports any exception in a message box instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// Зум загрузка - первый уровень - самые главные - те которые всегда нужно подгружать
        /// </summary>
        private void LoadLS1()
        {
            // Any exception below stops the remaining steps and goes to the catch at the end.
            // Controls bound before the failure keep their bindings, and SetChangeControl(true) is
            // not reached.
            try
            {
                // The navigation caption is built from rowLS only in single-record mode; in pack
                // mode it keeps its current text.
                if (!isEditPack)
                    uteWrkNav.Text = PayEnv.Env.Instance().Utils.GetShortName(rowLS);

                // Items are cleared first so that repeated loads do not add the two sex entries
                // again. Their values 0 and 1 match the indices that SelectedIndex uses below.
                uceSex.Items.Clear();
                uceSex.Items.Add(0, ResourceLS.SexMen);
                uceSex.Items.Add(1, ResourceLS.SexWomen);
                // A null SEX is written back into the row as 0, so the row itself changes before
                // the uceSex binding is added, and the combo starts on the first item.
                if (rowLS.IsSEXNull())
                    rowLS.SEX = 0;
                // The stored value is used directly as an index, so SEX has to be 0 or 1 to match
                // the two items.
                uceSex.SelectedIndex = (rowLS.IsSEXNull()) ? 0 : rowLS.SEX;

                if (!isEditPack)
                {
                    // The field is tested through the untyped indexer because reading the typed
                    // DT_EDIT property of a null field throws. When the date equals the fixed date
                    // compared below, the label keeps its previous text.
                    if (rowLS[tabLS.DT_EDITColumn.ColumnName] == DBNull.Value)
                        ulDT_mod.Text = "Дата заповнення відсутня";
                    else
                        if (rowLS.DT_EDIT != new DateTime(1975, 9, 15))
                            ulDT_mod.Text = "Дата заповнення " + rowLS.DT_EDIT.ToShortDateString();
                }

                #region Do Biding
                // Every control is unbound before rebinding because WinForms refuses a second
                // binding to the same property of one control. Without these clears, a second call
                // of LoadLS1 would throw.
                uteTn.DataBindings.Clear();
                uteINN.DataBindings.Clear();
                utxtLName.DataBindings.Clear();
                utxtFName.DataBindings.Clear();
                utxtMName.DataBindings.Clear();
                uteDepCode.DataBindings.Clear();
                utxtDepartment.DataBindings.Clear();
                ucheWOFee.DataBindings.Clear();
                ucheWorkBook.DataBindings.Clear();
                ucheSPFU.DataBindings.Clear();
                ucheSPD.DataBindings.Clear();
                ucheNRC.DataBindings.Clear();
                uceNEWRM.DataBindings.Clear();
                utePost.DataBindings.Clear();
                utePostName.DataBindings.Clear();
                uteGraphic.DataBindings.Clear();
                uteGraphicName.DataBindings.Clear();
                uteSysPayment.DataBindings.Clear();
                utePaymentName.DataBindings.Clear();
                uteSpSost.DataBindings.Clear();
                uteSpSostName.DataBindings.Clear();
                uteREASONSZV.DataBindings.Clear();
                uteRank.DataBindings.Clear();
                uteRankName.DataBindings.Clear();
                uteTitle.DataBindings.Clear();
                uteTitleName.DataBindings.Clear();
                uteQualifNum.DataBindings.Clear();
                uteQualifName.DataBindings.Clear();
                uteDiffNum.DataBindings.Clear();
                uteDiffName.DataBindings.Clear();
                uteProfyNum.DataBindings.Clear();
                uteProfyName.DataBindings.Clear();
                DT_BEG.DataBindings.Clear();
                DT_END.DataBindings.Clear();
                umeBirthdate.DataBindings.Clear();
                uceSex.DataBindings.Clear();
                utProf1.DataBindings.Clear();
                utProf2.DataBindings.Clear();
                utProf3.DataBindings.Clear();
                uteREASONSZV.DataBindings.Clear();
                uteNAKAZPR.DataBindings.Clear();
                uteNAKAZZV.DataBindings.Clear();
                umeDATEPR.DataBindings.Clear();
                umeDATEZV.DataBindings.Clear();

                if (!isEditPack)
                {

                    // formattingEnabled true lets each binding convert between the column type and
                    // the control property. OnPropertyChanged writes every edit into the row at
                    // once, rather than when the control validates.
                    uteTn.DataBindings.Add("Value", dtbindingSrcLS, tabLS.TNColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteINN.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utxtLName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.LASTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utxtFName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.FIRSTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utxtMName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.MIDDLENAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    umeBirthdate.DataBindings.Add("Value", dtbindingSrcLS, tabLS.BIRTHDATEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uceSex.DataBindings.Add("Value", dtbindingSrcLS, tabLS.SEXColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDepCode.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DEPNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utxtDepartment.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DEPNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheWOFee.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.WOFEEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheWorkBook.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.WORKBOOKColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheSPFU.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.SPFUColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    // This binding omits the update mode, so it uses the default OnValidation and
                    // writes the flag back when the control validates, not on every click.
                    ucheSPD.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.SPDColumn.ColumnName, true);
                    ucheNRC.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.NRCColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uceNEWRM.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.NEWRMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePost.DataBindings.Add("Text", dtbindingSrcLS, tabLS.POSTNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePostName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.POSTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteGraphic.DataBindings.Add("Text", dtbindingSrcLS, tabLS.GRAPHICNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteGraphicName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.GRAPHICNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSysPayment.DataBindings.Add("Text", dtbindingSrcLS, tabLS.CDVOCHARColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePaymentName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.CDVONAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSpSost.DataBindings.Add("Text", dtbindingSrcLS, tabLS.SPSOSTNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSpSostName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.SPSOSTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteRank.DataBindings.Add("Text", dtbindingSrcLS, tabLS.RANKNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteRankName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.RANKNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteTitle.DataBindings.Add("Text", dtbindingSrcLS, tabLS.TITLENUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteTitleName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.TITLENAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteQualifNum.DataBindings.Add("Text", dtbindingSrcLS, tabLS.QUALIFNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteQualifName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.QUALIFNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDiffNum.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DIFFNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDiffName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DIFFNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteProfyNum.DataBindings.Add("Text", dtbindingSrcLS, tabLS.PROFYNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteProfyName.DataBindings.Add("Text", dtbindingSrcLS, tabLS.PROFYNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    // DT_BEG is bound through its Text property while DT_END uses Value, so the
                    // begin date passes through the binding's string conversion.
                    DT_BEG.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DATEADDColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    DT_END.DataBindings.Add("Value", dtbindingSrcLS, tabLS.DATEENDColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utProf1.DataBindings.Add("Text", dtbindingSrcLS, tabLS.PROFKPColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utProf2.DataBindings.Add("Text", dtbindingSrcLS, tabLS.PROFZKPPColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utProf3.DataBindings.Add("Text", dtbindingSrcLS, tabLS.PROFNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteREASONSZV.DataBindings.Add("Text", dtbindingSrcLS, tabLS.REASONSZVColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteNAKAZPR.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NAKAZPRColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteNAKAZZV.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NAKAZZVColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    umeDATEPR.DataBindings.Add("Value", dtbindingSrcLS, tabLS.DATEPRColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    umeDATEZV.DataBindings.Add("Value", dtbindingSrcLS, tabLS.DATEZVColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);

                    // обработка недомашненьких 
                    if (rowLS[tabLS.CDVOColumn.ColumnName] != DBNull.Value)
                        ulSalary.Text = GetSysPayName(rowLS.CDVO);
                    // The pay-system label and the salary are set directly rather than bound, so
                    // this code does not write edits in uteSalary back to the row. The salary
                    // shows two decimals: 1234.5 becomes 1234.50, with the current culture's
                    // separator.
                    if (rowLS[tabLS.SALARYColumn.ColumnName] != DBNull.Value)
                        uteSalary.Text = string.Format("{0:0.00}", rowLS.SALARY);
                }
                else
                {
                    // In pack mode only the fields the pack table carries are bound, by TabLSPack
                    // column names. dtbindingSrcLS must expose those columns, since binding to a
                    // missing member fails and falls into the catch.
                    uceSex.DataBindings.Add("Value", dtbindingSrcLS, TabLSPack.SEXColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    DT_BEG.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.DATEADDColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    DT_END.DataBindings.Add("Value", dtbindingSrcLS, TabLSPack.DATEENDColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheWOFee.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.WOFEEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheWorkBook.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.WORKBOOKColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheSPFU.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.SPFUColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    ucheSPD.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.SPDColumn.ColumnName, true);
                    ucheNRC.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.NRCColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uceNEWRM.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.NEWRMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSpSost.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.SPSOSTNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSpSostName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.SPSOSTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDepCode.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.DEPNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utxtDepartment.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.DEPNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePost.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.POSTNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePostName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.POSTNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteGraphic.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.GRAPHICNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteGraphicName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.GRAPHICNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteSysPayment.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.CDVOCHARColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    utePaymentName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.CDVONAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteRank.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.RANKNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteRankName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.RANKNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteTitle.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.TITLENUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteTitleName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.TITLENAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteQualifNum.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.QUALIFNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteQualifName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.QUALIFNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteProfyNum.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.PROFYNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteProfyName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.PROFYNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDiffNum.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.DIFFNUMColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    uteDiffName.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.DIFFNAMEColumn.ColumnName, true, DataSourceUpdateMode.OnPropertyChanged);
                    // обработка недомашненьких 
                    if (rowLSPack[tabLS.CDVOColumn.ColumnName] != DBNull.Value)
                        ulSalary.Text = GetSysPayName(rowLSPack.CDVO);
                    // The pack row is indexed by column names taken from tabLS, so these checks
                    // need its table to have columns of the same names.
                    if (rowLSPack[tabLS.SALARYColumn.ColumnName] != DBNull.Value)
                        uteSalary.Text = string.Format("{0:0.00}", rowLSPack.SALARY);
                }
                #endregion

                SetChangeControl(true);
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the caller cannot tell that loading stopped
                // part way.
                MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // LoadLS1

        /// <summary>
        /// Зум загрузка - второй уровень - дополнительные. Загрузка после полной загрузки окна, 
        /// или с задержкой при открытии окна
        /// </summary>
        private void LoadLS2()
        {
            // This stage runs separately from LoadLS1 and reads rowLS in both modes, not
            // rowLSPack, for its lookups.
            try
            {
                int idCat;
                string taxNum;

                // row starts empty and is replaced by each GetRecord call. The Count > 1 checks
                // treat a record with zero or one field as not found.
                Dictionary<string, object> row = new Dictionary<string, object>();
                // The as cast yields null when the provider returns another type; the first
                // GetRecord call would then throw and end the load through the catch.
                ZvitInterface.IRefBook refbook = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;

                if (!isEditPack)
                    FillRNStrax();

                // A null category becomes 0, and 0 means no lookup at all, which leaves the
                // category controls as they were.
                idCat = (rowLS[tabLS.STSTRAXColumn.ColumnName] == DBNull.Value) ? 0 : rowLS.STSTRAX;
                if (idCat != 0)
                {
                    // The stored number is first mapped through the period's list. If GetChevByNum
                    // finds an item, its Code replaces the number; otherwise the raw number is
                    // used. For example, a stored 5 whose item has Code 12 looks up record 12 in
                    // reference book 448.
                    PayInterface.Envr.ChevItem tmp = LSEdit.GetChevByNum(_Period, idCat);
                    if (tmp != null)
                        idCat = tmp.Code;

                    row = refbook.GetRecord(448, (long)idCat);
                    if (row.Count > 1)
                    {
                        utlCatZOCD.Text = row["NUM"].ToString();
                        uteCatZO.Text = row["NAME"].ToString();
                        // int.Parse throws on a NUM that is not an integer, and that exception
                        // skips every later step of this method, including the bindings.
                        utlCatZOCD.Tag = int.Parse(row["NUM"].ToString());
                    }
                }

                // The account code and name come straight from the row's own columns, not the
                // reference book; a null field shows as empty.
                idCat = (rowLS[tabLS.ACCEXPENSESColumn.ColumnName] == DBNull.Value) ? 0 : rowLS.ACCEXPENSES;
                if (idCat != 0)
                {
                    uteSchetCD.Text = (rowLS[tabLS.ACCEXPENSESNUMColumn.ColumnName] == DBNull.Value) ? string.Empty : rowLS.ACCEXPENSESNUM;
                    uteSchet.Text = (rowLS[tabLS.ACCEXPENSESNAMEColumn.ColumnName] == DBNull.Value) ? string.Empty : rowLS.ACCEXPENSESNAME;
                }

                #region Do visibles - точнее их заполнение - если очищали то нужно опять заполнить
                // The list is rebuilt on every call, so clearing avoids duplicate entries. Item
                // values equal their indices 0..9, which lets the stored INVALID value serve as
                // SelectedIndex.
                uteInvalid.Items.Clear();
                uteInvalid.Items.Add(0, "немає");
                for (int i = 1; i <= 9; i++)
                    uteInvalid.Items.Add(i, i.ToString());
                idCat = (rowLS[tabLS.INVALIDColumn.ColumnName] == DBNull.Value) ? 0 : rowLS.INVALID;
                // The list holds indices 0..9, one "немає" item plus groups 1..9, and the guard
                // admits only those. Only values in that range select an item. A negative or larger
                // value leaves the previous selection in place.
                if (idCat >= 0 && idCat < uteInvalid.Items.Count)
                    uteInvalid.SelectedIndex = idCat;

                row.Clear();
                // An empty or null tax inspection number skips the lookup. Otherwise the record is
                // searched in hbtaxinsp by its NUM column, and when it is not found uteTaxInsp
                // keeps its previous text.
                taxNum = (rowLS[tabLS.TAXINSPNUMColumn.ColumnName] == DBNull.Value) ? string.Empty : rowLS.TAXINSPNUM;
                if (!string.IsNullOrEmpty(taxNum))
                {
                    row = refbook.GetRecord("hbtaxinsp", "NUM", taxNum);

                    if (row.Count > 1)
                        uteTaxInsp.Text = row["NAME"].ToString();
                }

                // The payment field and FillNameDR apply only to a single record. PAYNPP is
                // converted to text and trimmed, and a null value clears the field.
                if (!isEditPack)
                {
                    utePayNPP.Text = (rowLS[tabLS.PAYNPPColumn.ColumnName] == DBNull.Value) ? string.Empty : rowLS.PAYNPP.ToString().Trim();
                    FillNameDR(rowLS, false);
                }
                #endregion

                #region DataBinding
                // The same clear-then-add pattern as in LoadLS1 keeps repeated calls from binding
                // one property twice.
                uteRNStrax.DataBindings.Clear();
                uteTaxInspCD.DataBindings.Clear();
                umePension.DataBindings.Clear();
                uteNameR.DataBindings.Clear();
                uteNameD.DataBindings.Clear();
                umePhone.DataBindings.Clear();
                umeMobTel.DataBindings.Clear();
                utxtEmail.DataBindings.Clear();
                uchUseMobilePhone.DataBindings.Clear();

                if (!isEditPack)
                {
                    // These bindings omit the update mode, so they use the default OnValidation.
                    // Edits reach the row when the control validates, unlike the immediate updates
                    // in LoadLS1.
                    uteRNStrax.DataBindings.Add("Text", dtbindingSrcLS, tabLS.RNSTRAXColumn.ColumnName, true);
                    uteTaxInspCD.DataBindings.Add("Text", dtbindingSrcLS, tabLS.TAXINSPNUMColumn.ColumnName, true);
                    umePension.DataBindings.Add("Text", dtbindingSrcLS, tabLS.DT_PENSColumn.ColumnName, true);
                    uteNameR.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NAMERColumn.ColumnName, true);
                    uteNameD.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NAMEDColumn.ColumnName, true);
                    umePhone.DataBindings.Add("Text", dtbindingSrcLS, tabLS.NUMTELColumn.ColumnName, true);
                    umeMobTel.DataBindings.Add("Text", dtbindingSrcLS, tabLS.MOBTELColumn.ColumnName, true);
                    utxtEmail.DataBindings.Add("Text", dtbindingSrcLS, tabLS.EMAILColumn.ColumnName, true);
                    uchUseMobilePhone.DataBindings.Add("Checked", dtbindingSrcLS, tabLS.USEMOBColumn.ColumnName, true);
                }
                else
                {
                    // Pack mode binds only the tax inspection code and the mobile-phone flag, by
                    // TabLSPack column names; the other contact controls stay unbound.
                    uteTaxInspCD.DataBindings.Add("Text", dtbindingSrcLS, TabLSPack.TAXINSPNUMColumn.ColumnName, true);
                    uchUseMobilePhone.DataBindings.Add("Checked", dtbindingSrcLS, TabLSPack.USEMOBColumn.ColumnName, true);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // An error here is reported the same way and leaves the bindings made by LoadLS1
                // in place.
                MsgBox.Show(ResourceLS.ErrorLoadLS + ":\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
