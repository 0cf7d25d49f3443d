/*
 * Turns the checked rows of the bound document table into PDF statements, emails them, and builds
 * calculation items from grid rows for the PayDoc control. CreatePDF and SendPDF both push pending
 * grid edits into the DataTable, take the rows whose CHECK is true, and hide their progress window
 * in a finally block. CreatePDF stores PDF bytes and a record CODE on each row, and SendPDF later
 * reads the same PDF, CODE and DATE_SEND columns. BuildItem turns a row into a LicVoItem, which
 * CalcDoc or CalcExplan run through the calculation environment before getCalcSum folds the
 * per-period results back into the item. The rest wires menu and toolbar events, row selection,
 * Excel export, refresh after accruals change, and opening a PDF from the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;

using PayData;

using ZvitInterface;
using MELVILIA.Config;

using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayReports = PayInterface.IPayReports;

using PayGUI.PayEnv;
using PayGUI.PayTools;
using PayGUI.PayTools.ReportSet;
using PayGUI.Wizards;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Common.UI;

using EvreTix;

namespace PayGUI.PayDoc
{
    public partial class PayDoc : UserControl, ITabUserControl2, ITabUserControl
    {
        #region CreatePDF - Creating pdf

        /// <summary>
        /// Builds a PDF for each checked row that has no DATE_SEND yet and saves it both on the row
        /// and in the database. Rows that already carry a send date are skipped, so a statement
        /// that was already sent is never overwritten here.
        /// </summary>
        private void CreatePDF()
        {
            ugDocEnter.PerformAction((UltraGridAction)PayDoc.VONUM_LICCHILD);
            // EndEdit pushes any value still being edited in the grid into the DataTable, so the
            // CHECK flags read next match what the user sees.
            Env.Instance().Unit.BindSrcDoc.EndEdit();
            System.Data.DataTable docTable = Env.Instance().Unit.BindSrcDoc.DataSource as System.Data.DataTable;
            
            // An empty selection shows a message that no record was chosen and returns before any
            // progress window is opened.
            List<DataRow> lstCheck = getCheckList(docTable);
            if (lstCheck.Count == 0)
            {
                MsgBox.Show("Не обрано жодного запису");
                return;
            }
            
            // The progress window is sized to the number of checked rows and is hidden in the
            // finally block, on normal exit, on an early return and on an exception.
            object curProgr = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress("Формування PDF", lstCheck.Count);
            int cprog = 1;
            try
            {
                //frx
                PayReports repNakl = (PayReports)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayReports));
                PayInterface.IPayLicSchets licSchets = (PayInterface.IPayLicSchets)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets));

                // A report id of 0 means no report template was found; the method then returns
                // from inside the try, and the finally still closes the progress window.
                long fileid = repNakl.GetReportCD(-1, "RL1"); if (fileid == 0) return;
                    
                foreach (System.Data.DataRow drv in lstCheck)
                {
                    // cprog starts at 1 and is increased after use, so the first row reports step
                    // 1 of Count and the last row reports Count of Count.
                    ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(curProgr, lstCheck.Count, cprog++);

                    if (drv["DATE_SEND"] == DBNull.Value)
                    {
                        Dictionary<string, object> parms = new Dictionary<string, object>();
                        parms.Add("FIRM", ZvitClientInterface.Client.Globals.CurrentFirm);
                        parms.Add("DATEPARAM", _ShowPeriod);
                        parms.Add("SPERIOD", Env.Instance().Utils.GetPeriodName(_ShowPeriod));
                        parms.Add("PHYSCODE", Convert.ToInt64(drv["IDPERS"]));

                        // The report takes the current firm, the shown period, the period's
                        // display name and the person id taken from IDPERS.
                        byte[] fileArray = ReportExec.ExecExportPDF(fileid, parms).ToArray();

                        // ISPDF and PDF are cleared before the result is checked, so an empty or
                        // null export leaves the row with no PDF. That row is also not accepted,
                        // so it stays marked as modified.
                        drv["ISPDF"] = false;
                        drv["PDF"] = DBNull.Value;

                        string email = drv["EMAIL"].ToString();
                        if (fileArray != null && fileArray.Length != 0)
                        {
                            drv["PDF"] = fileArray;
                            drv["ISPDF"] = true;

                            long _licschet = Convert.ToInt64(drv["IDPERS"]);
                            // A null or zero CODE means there is no stored record for this row
                            // yet. The new record's code is written back to the row, so the next
                            // run updates that record instead of adding another one.
                            if (drv["CODE"] == DBNull.Value || Convert.ToInt32(drv["CODE"]) == 0)
                            {
                                // DateTime.MinValue is passed as the send date. SendPDF treats a
                                // MinValue DATE_SEND as not yet sent and updates this same record
                                // when it sends.
                                drv["CODE"] = licSchets.AddCalcPaperPDF(_licschet, _ShowPeriod, DateTime.MinValue, fileArray, email);
                            }
                            else
                            {
                                // апдейтимо в бд
                                int code = Convert.ToInt32(drv["CODE"]);
                                licSchets.UpdateCalcPaperPDF(code, _licschet, _ShowPeriod, DateTime.MinValue, fileArray, email);
                            }
                            // AcceptChanges commits the new PDF, ISPDF and CODE values on the row,
                            // so they no longer count as pending changes in the table.
                            drv.AcceptChanges();
                        }
                    }
                }
            }
            finally { ZvitClientInterface.Client.Globals.MainWindow.HideProgress(curProgr); }
        }
        #endregion

        #region SendPDF
        /// <summary>
        /// Emails the stored PDF of each checked row and records the send date. The send date
        /// decides whether the existing database record is updated or a new record and a new grid
        /// row are added.
        /// </summary>
        private void SendPDF()
        {
            ugDocEnter.PerformAction((UltraGridAction)PayDoc.VONUM_LICCHILD);
            Env.Instance().Unit.BindSrcDoc.EndEdit();
            System.Data.DataTable docTable = Env.Instance().Unit.BindSrcDoc.DataSource as System.Data.DataTable;
            
            List<DataRow> lstCheck = getCheckList(docTable);
            if (lstCheck.Count == 0)
            {
                MsgBox.Show("Не обрано жодного запису");
                return;
            }
            
            // The payroll-account service is fetched once, before the loop, and is reused for
            // every row.
            PayInterface.IPayLicSchets licSchets = (PayInterface.IPayLicSchets)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets));

            object curProgr = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress("Відправка PDF", lstCheck.Count);
            int cprog = 1;
            try
            {
                foreach (System.Data.DataRow drv in lstCheck)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(curProgr, lstCheck.Count, cprog++);

                    // A row with no PDF shows a prompt to build the PDF first and is skipped. Each
                    // such row shows its own message, and the loop goes on with the other rows.
                    if (drv["PDF"] == DBNull.Value)
                    {
                        MsgBox.Show("Сформуйте PDF перед відправкою");
                        continue;
                    }

                    byte[] bytePDF = (byte[])drv["PDF"];
                    string email = drv["EMAIL"].ToString();
                    // One timestamp per row is used both for the row's DATE_SEND and for the value
                    // saved to the database, so the two match exactly.
                    DateTime datesend = DateTime.Now;

                    // A row that has a PDF but a null EMAIL is skipped without any message.
                    if (bytePDF != null && bytePDF.Length != 0 && drv["EMAIL"] != DBNull.Value)
                    {
                        try
                        {
                            
                            // The PDF goes out as a single attachment with a fixed file name. The
                            // subject and body are null, and the message is tied to the current
                            // firm and user.
                            MELVILIAEnvironment.GetObject<IZMail>().SendEmail(new EmailSendOptions()
                            {
                                IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm,
                                Recipient = email,
                                Subject = null,
                                Text = null,
                                IsHtml = false,
                                Attachments = new List<(string, byte[])> { ("Розрахунковий лист.pdf", bytePDF) },
                                AttachFiles = null,
                                UserId = Client.Globals.UserID
                            });
                            
                            // First case: no stored record exists, so a new record is added with
                            // the send date and its code is written to the row.
                            if (drv["CODE"] == DBNull.Value || Convert.ToInt32(drv["CODE"]) == 0)
                            {
                                drv["DATE_SEND"] = datesend;
                                drv["CODE"] = licSchets.AddCalcPaperPDF(Convert.ToInt64(drv["IDPERS"]), _ShowPeriod, datesend, bytePDF, email);
                                drv.AcceptChanges();
                            }
                            else if (drv["DATE_SEND"] == DBNull.Value || Convert.ToDateTime(drv["DATE_SEND"]) == DateTime.MinValue)
                            {
                                drv["DATE_SEND"] = datesend;
                                licSchets.UpdateCalcPaperPDF(Convert.ToInt32(drv["CODE"]), Convert.ToInt64(drv["IDPERS"]), _ShowPeriod, datesend, bytePDF, email);
                                drv.AcceptChanges();
                            }
                            else
                            {
                                // Third case: the statement was already sent once. The row is
                                // copied column by column into a new row, which gets the new send
                                // date and a newly added record code. The original row keeps its
                                // earlier send history.
                                DataRow newRow = drv.Table.NewRow();
                                foreach (DataColumn dc in drv.Table.Columns)
                                {
                                    newRow[dc.ColumnName] = drv[dc.ColumnName];
                                }

                                newRow["DATE_SEND"] = datesend;
                                newRow["CODE"] = licSchets.AddCalcPaperPDF(Convert.ToInt64(newRow["IDPERS"]), _ShowPeriod, datesend, bytePDF, email);

                                drv.Table.Rows.Add(newRow);
                                // AcceptChanges on the whole table commits the added row and its
                                // values, so neither counts as a pending change.
                                drv.Table.AcceptChanges();
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure in sending the email or writing to the database is
                            // caught for this row only. The user gets a mail error message and the
                            // loop moves on to the next row.
                            MsgBox.Show("Помилка відправки пошти");
                        }
                    }
                }
            }
            finally { ZvitClientInterface.Client.Globals.MainWindow.HideProgress(curProgr); }
        }
        #endregion

        /// <summary>
        /// Returns true for both a .NET null and a database DBNull cell value.
        /// </summary>
        private bool IsCellNull(UltraGridCell cell)
        {
            if (cell.Value == null || cell.Value == DBNull.Value)
                return true;
            return false;
        }

        /// <summary>
        /// Collects the distinct non-zero CODE values of the checked rows, leaving out code_active.
        /// For example, checked rows with codes 5, 5, null and 7 and code_active 7 give [5]: null
        /// counts as 0 and is dropped, and the second 5 is a duplicate.
        /// </summary>
        private List<long> getCheckList(DataTable tab, long code_active)
        {
            long codeDoc;
            List<long> lstCode = new List<long>();

            foreach (DataRow dtRow in tab.Rows)
            {
                // bool.Parse on the string form of CHECK throws if the value is not "True" or
                // "False", so CHECK must hold a boolean.
                if ((dtRow["CHECK"] != DBNull.Value) && bool.Parse(dtRow["CHECK"].ToString()))
                {
                    codeDoc = dtRow["CODE"] == DBNull.Value ? 0 : long.Parse(dtRow["CODE"].ToString());

                    if (codeDoc != 0 && codeDoc != code_active)
                        if (!lstCode.Contains(codeDoc))
                            lstCode.Add(codeDoc);
                }
            }

            return lstCode;
        }

        /// <summary>
        /// Returns the checked rows themselves, in table order. A DBNull CHECK counts as unchecked,
        /// and Convert.ToBoolean reads the rest.
        /// </summary>
        private List<DataRow> getCheckList(DataTable tab)
        {
            return tab.AsEnumerable().Where(row => row["CHECK"] != DBNull.Value && Convert.ToBoolean(row["CHECK"])).ToList();
        }

        /// <summary>
        /// Deletes the checked rows whose CODE is null or 0, meaning they were never stored. If no
        /// such row was found and code_active is 0, it deletes the row currently selected in the
        /// binding source instead.
        /// </summary>
        private void deleteCheckListCodeNull(DataTable tab, long code_active)
        {
            bool is_null = false;
            long codeDoc;

            // The loop walks backwards, so deleting a row never moves a row that has not been
            // visited yet.
            for (int i = tab.Rows.Count - 1; i >= 0; i--)
            {
                if ((tab.Rows[i]["CHECK"] != DBNull.Value) && bool.Parse(tab.Rows[i]["CHECK"].ToString()))
                {
                    codeDoc = tab.Rows[i]["CODE"] == DBNull.Value ? 0 : long.Parse(tab.Rows[i]["CODE"].ToString());

                    if (codeDoc == 0)
                    {
                        tab.Rows[i].Delete();
                        is_null = true;
                    }
                }
            }

            if (!is_null && code_active == 0)
            {
                (Env.Instance().Unit.BindSrcDoc.Current as DataRowView).Row.Delete();
            }

            // AcceptChanges makes the deletions final, so the deleted rows leave the table.
            tab.AcceptChanges();
        }

        /// <summary>
        /// Runs only the explanation calculation for lvi and copies the result back into it. Unlike
        /// CalcDoc, it does not recalculate the unit or refresh the CP and register views.
        /// </summary>
        private void CalcExplan(PayData.LicSchet.LICSCHETRow person, ref PayInterface.Units.LicVoItem lvi)
        {
            Dictionary<int, LicVoItem> calc_firm = new Dictionary<int, LicVoItem>();
            // The calculator works on a dictionary keyed by accrual code. Only lvi is put in, and
            // the result is read back under the same key.
            calc_firm.Add(lvi.Cdvo, lvi);

            // Item2 of the returned tuple replaces the dictionary, so the values read below are
            // the calculator's output, not the item that was passed in.
            calc_firm = Env.Instance().EnvCalc.CalculateExplan(person, _ShowPeriod, ref calc_firm).Item2;

            foreach (KeyValuePair<int, LicVoItem> kvp in calc_firm)
            {
                if (kvp.Key == lvi.Cdvo)
                {
                    lvi.CodeRec = kvp.Value.CodeRec;

                    // A null TabVo means there is no per-period breakdown, so the single Result
                    // becomes the sum. Otherwise days, hours and sum are totalled across the
                    // periods.
                    if (kvp.Value.TabVo == null)
                    {
                        lvi.Rsum = kvp.Value.Result;
                    }
                    else
                    {
                        int dcalc = 0;
                        double hcalc = 0;
                        double scalc = 0;

                        getCalcSum(kvp.Value.TabVo, out dcalc, out hcalc, out scalc);
                        lvi.Days = (short)dcalc;
                        lvi.Hours = hcalc;
                        lvi.Rsum = scalc;
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates one accrual for a person and then refreshes the dependent data. The order
        /// is accrual calculation, period boards for periodical accruals, whole-unit calculation,
        /// then CP and register refreshes. The progress window reports five steps and is closed in
        /// a finally block.
        /// </summary>
        private void CalcDoc(PayData.LicSchet.LICSCHETRow person, ref LicVoItem lvi)
        {
            int nprog = 1;
            Progress2 wprog = new Progress2();

            wprog.ShowProgress();
            try
            {

            // The continuation flag is worked out only for a person that already has a stored
            // CODE.
            if (person["CODE"] != DBNull.Value)
            {
                lvi.GroupContinue = Env.Instance().Unit.IsContinueVo(person.CODE, lvi.Cdvo, lvi.Dt_beg);
            }

            Dictionary<int, LicVoItem> calc_firm = new Dictionary<int, LicVoItem>();
            calc_firm.Add(lvi.Cdvo, lvi);

            calc_firm = Env.Instance().EnvCalc.CalculateVo(person, _ShowPeriod, ref calc_firm).Item2;

            // nprog is increased after each step, so the five SetProgress calls report steps 1 to
            // 5 of 5.
            wprog.SetProgress(5, nprog++);

            // Person boards for the 30-day type are loaded only when the accrual is periodical.
            if (Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical(lvi.Cdvo))
            {
                PayInterface.IPayEnvr envr = ((PayInterface.IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)));
                envr.GetPersonBoards(new LicSchetItem(person), _ShowPeriod, RB_TYPE.RB_TYPE_FOR30DAYS);
            }

            wprog.SetProgress(5, nprog++);

            Env.Instance().EnvCalc.CalculateUnit(person, _ShowPeriod);
            wprog.SetProgress(5, nprog++);
            Env.Instance().Unit.RefreshCP(_MainWindow, person, _ShowPeriod);
            wprog.SetProgress(5, nprog++);
            Env.Instance().Unit.RefreshReestr(_MainWindow, person, _ShowPeriod);
            wprog.SetProgress(5, nprog++);

            // The results are copied back only after the refreshes have run, and only for the
            // entry whose key is lvi.Cdvo. Because the keys are unique, at most one entry matches.
            foreach (KeyValuePair<int, LicVoItem> kvp in calc_firm)
            {
                if (kvp.Key == lvi.Cdvo)
                {
                    lvi.CodeRec = kvp.Value.CodeRec;

                    if (kvp.Value.TabVo == null)
                    {
                        lvi.Rsum = kvp.Value.Result;
                    }
                    else
                    {
                        int dcalc = 0;
                        double hcalc = 0;
                        double scalc = 0;

                        getCalcSum(kvp.Value.TabVo, out dcalc, out hcalc, out scalc);

                        lvi.Days = (short)dcalc;
                        lvi.Hours = hcalc;
                        lvi.Rsum = scalc;
                    }
                }
            }

            }
            finally { wprog.CloseProgress(); }
        }

        /// <summary>
        /// Builds a LicVoItem from a grid row. Each field is read only when its column exists in
        /// the row's table, and a DBNull value maps to 0, an empty string or DateTime.MinValue.
        /// Returns null when no accrual is found or when the view is the PDF-sending view.
        /// </summary>
        private PayInterface.Units.LicVoItem BuildItem(bool ispay, DataRow row, double startsum)
        {
            VoItem vo = null;

            if (ispay)
            {
                // For a payment, the accrual comes from the document editor; otherwise it is
                // looked up by the view's cdvo in the current firm's setup.
                vo = _docEdit.GetVoPayment(VO_NUM.VONUM_PAY);
            }
            else
            {
                vo = ((IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr))).GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetVo(_ScView.cdvo);
            }

            if (vo == null || _ScView.name == SENDPDF) return null;

            PayInterface.Units.LicVoItem item = new PayInterface.Units.LicVoItem();

            item.Cdvo = vo.Code;

            if (row.Table.Columns.Contains("CODE"))
            {
                item.CodeRec = row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString());
            }

            if (row.Table.Columns.Contains("DT_BEG"))
            {
                item.Dt_beg = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
            }

            if (row.Table.Columns.Contains("DT_END"))
            {
                item.Dt_end = row["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_END"].ToString());
            }

            // DT_BEGNEXT and DT_ENDNEXT are read after DT_BEG and DT_END, so when those columns
            // exist they replace the dates set just above.
            if (row.Table.Columns.Contains("DT_BEGNEXT"))
            {
                item.Dt_beg = row["DT_BEGNEXT"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEGNEXT"].ToString());
            }

            if (row.Table.Columns.Contains("DT_ENDNEXT"))
            {
                item.Dt_end = row["DT_ENDNEXT"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_ENDNEXT"].ToString());
            }

            if (row.Table.Columns.Contains("DT_UP"))
            {
                item.Dt_up = row["DT_UP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_UP"].ToString());
            }

            if (row.Table.Columns.Contains("DAYS"))
            {
                item.Days = row["DAYS"] == DBNull.Value ? (short)0 : (short)int.Parse(row["DAYS"].ToString());
            }

            if (row.Table.Columns.Contains("HOURS"))
            {
                item.Hours = row["HOURS"] == DBNull.Value ? 0 : double.Parse(row["HOURS"].ToString());
            }

            // A missing DT_UP, whether the column is absent or the value is DBNull, falls back to
            // the shown period.
            if (item.Dt_up == DateTime.MinValue)
            {
                item.Dt_up = this._ShowPeriod;
            }

            item.Class_vo = (short)vo.Useclass8;
            item.Vo_const = false;
            item.Vo_type = vo.Vo_type;
            item.Iscalcall = true;

            if (row.Table.Columns.Contains("RPERCENT"))
            {
                item.Percent = row["RPERCENT"] == DBNull.Value ? 0 : double.Parse(row["RPERCENT"].ToString());
            }

            if (row.Table.Columns.Contains("RSUM"))
            {
                item.Rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
            }

			// startsum from the caller is the default. For accruals in group 4 or 5 it is replaced
			// by RSUM1 when that column exists, and a DBNull RSUM1 gives 0.
			item.Startsum = startsum;

            if((int)vo.Cd_group == 4 || (int)vo.Cd_group == 5)
            {
                if (row.Table.Columns.Contains("RSUM1"))
                {
                    item.Startsum = row["RSUM1"] == DBNull.Value ? 0 : double.Parse(row["RSUM1"].ToString());
                }
            }
           

            if (row.Table.Columns.Contains("NUMMEDCERTIF"))
            {
                item.Account = row["NUMMEDCERTIF"] == DBNull.Value ? string.Empty : row["NUMMEDCERTIF"].ToString();
            }

            if (row.Table.Columns.Contains("PRIVILAGE"))
            {
                // A stored non-zero PRIVILAGE wins. Otherwise a default is picked from the view's
                // vo_num, and any vo_num not listed leaves Privilage unset.
                if (row["PRIVILAGE"] != DBNull.Value && Convert.ToInt32(row["PRIVILAGE"]) != 0)
                {
                    item.Privilage = Convert.ToInt32(row["PRIVILAGE"]);
                }
                else
                {
                    switch (_ScView.vo_num)
                    {
                        case (int)VO_NUM.VONUM_LICCHILD:
                            //ВЕ.10. Матеріальна допомога по догляду за дитиною 2018г
                            item.Privilage = 10;
                            break;
                        case (int)VO_NUM.VONUM_LIC_SCHOOL:
                            //ВЕ.8. Матеріальна допомога після відпустки 2018г
                            item.Privilage = 8;
                            break;
                        case (int)VO_NUM.VONUM_LIC:
                            //ВЕ.1. Матеріальна допомога на похорон
                            item.Privilage = 1;
                            break;
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Totals DAYS, HOURS and RSUM over all period rows, counting DBNull as 0. For example,
        /// rows with DAYS 3 and null and RSUM 100.5 and 20 give 3 days and a sum of 120.5. A null
        /// table gives three zeros.
        /// </summary>
        private void getCalcSum(PayData.Calculate.CALCPERIODDataTable tab, out int days, out double hours, out double calcsum)
        {
            days = 0;
            hours = 0;
            calcsum = 0;

            if (tab != null)
            {
                foreach (PayData.Calculate.CALCPERIODRow rowp in tab.Rows)
                {
                    days = days + (rowp[tab.DAYSColumn.ColumnName] != DBNull.Value ? rowp.DAYS : 0);
                    hours = hours + (rowp[tab.HOURSColumn.ColumnName] == DBNull.Value ? 0 : rowp.HOURS);
                    calcsum = calcsum + (rowp[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : rowp.RSUM);
                }
            }
        }

        /// <summary>
        /// Builds two lists of accrual codes and asks the unit service for the division table of
        /// the given code. The lists depend on the view accrual's VOPARAM_FIN_DDELAY parameter.
        /// </summary>
        private PayData.Calculate.LICDIVDataTable getLicDiv(long code)
        {
            PayInterface.Envr.VoItem voItem = null;
            PayInterface.IPayEnvr envr = (PayInterface.IPayEnvr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr));

            List<int> lstvo_licdiv = new List<int>();
            List<int> lstvo_main = new List<int>();

            // When the parameter equals 2, the VIP accrual goes into the division list and the
            // DELAY accrual into the main list. Either list stays empty if that accrual is not set
            // up. Otherwise only the view's own cdvo is used as the main list.
            if (envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetParamAsInt(_ScView.cdvo, (short)VO_PARAM.VOPARAM_FIN_DDELAY) == 2)
            {
                voItem = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetVoByNum((int)VO_NUM.VONUM_VIP);
                if (voItem != null)
                    lstvo_licdiv.Add(voItem.Code);
                voItem = envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetVoByNum((int)VO_NUM.VONUM_DELAY);
                if (voItem != null)
                    lstvo_main.Add(voItem.Code);    
            }
            else
            {
                lstvo_main.Add(_ScView.cdvo);
            }

            
            return ((IPayUni)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni))).GetLicDiv(ZvitClientInterface.Client.Globals.CurrentFirm, code, lstvo_licdiv, lstvo_main);
        }

        /// <summary>
        /// Returns true when cdvo is the VIP accrual or belongs to group 4 or 5, the same groups
        /// for which BuildItem reads RSUM1.
        /// </summary>
        private bool IsNeedCalc(int cdvo)
        {
            IPayEnvr _Envr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as PayInterface.IPayEnvr);
            bool isVipVo = _Envr.IsVo(ZvitClientInterface.Client.Globals.CurrentFirm, cdvo, VO_NUM.VONUM_VIP);
            // voDoc is dereferenced without a null check, so cdvo must exist in the current firm's
            // accrual list.
            PayInterface.Envr.VoItem voDoc = _Envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetVo(cdvo);

            if (isVipVo || voDoc.Cd_group == 4 || voDoc.Cd_group == 5)
                return true;

            return false;
        }

        #region Events

        /// <summary>
        /// Both the menu item and the toolbar button add a new row and open it as a new document
        /// with code 0.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddDoc(0, AddRow());
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddDoc(0, AddRow());
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DelDoc();
        }

        private void tsbViewExplan_Click(object sender, EventArgs e)
        {
            ViewExplan();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DelDoc();
        }

        /// <summary>
        /// Application.Exit closes the whole application, not only this tab.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #region Buttons events 

        /// <summary>
        /// The toolbar Execute handlers pass null sender and args to the matching click handlers,
        /// so those handlers must not rely on either argument.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }

        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        private void zrp_viewexplan_Execute(ToolBase tool)
        {
            tsbViewExplan_Click(null, null);
        }

        public void find_Execute(ToolBase tool)
        {
            // Search runs over the document binding source and matches people on the IDPERS
            // column.
            PayGUI.PayTools.Finder.Find.FindPerson(Env.Instance().Unit.BindSrcDoc, "IDPERS");
        }

        public void zrp_viewbydepart_Execute(ToolBase tool)
        {
            ViewDepart();
        }

        /// <summary>
        /// select, select_all and deselect share the same shape and differ only in the two flags
        /// passed to SelectAll.
        /// </summary>
        public void select_Execute(ToolBase tool)
        {
            ugDocEnter.PerformAction((UltraGridAction)PayDoc.VONUM_LICCHILD);
            Env.Instance().Unit.BindSrcDoc.EndEdit();

            // BeginUpdate stops the grid from redrawing for every changed row while the marks are
            // set. EndUpdate runs in finally, so the grid redraws again even if SelectAll throws.
            ugDocEnter.BeginUpdate();
            try
            {
                Env.Instance().Unit.SelectAll(Env.Instance().Unit.BindSrcDoc, true, false);
            }
            finally { ugDocEnter.EndUpdate(); }
        }

        public void select_all_Execute(ToolBase tool)
        {
            ugDocEnter.PerformAction((UltraGridAction)PayDoc.VONUM_LICCHILD);
            Env.Instance().Unit.BindSrcDoc.EndEdit();

            ugDocEnter.BeginUpdate();
            try { Env.Instance().Unit.SelectAll(Env.Instance().Unit.BindSrcDoc, false, true); }
            finally { ugDocEnter.EndUpdate(); }
        }

        void tsbSelectAll_Click(object sender, System.EventArgs e)
        {
            select_all_Execute(null);
        }
        
        public void deselect_Execute(ToolBase tool)
        {
            ugDocEnter.PerformAction((UltraGridAction)PayDoc.VONUM_LICCHILD);
            Env.Instance().Unit.BindSrcDoc.EndEdit();

            ugDocEnter.BeginUpdate();
            try
            {
                Env.Instance().Unit.SelectAll(Env.Instance().Unit.BindSrcDoc, false, false);
            }
            finally { ugDocEnter.EndUpdate(); }
        }

        void tsbDeSelectAll_Click(object sender, System.EventArgs e)
        {
            deselect_Execute(null);
        }

        public void export_Execute(ToolBase tool)
        {
            //перевіряємо чи доступна ця функція користувачу
            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.Pay_Doc, ZvitInterface.Adm.SettingsType.UserSetting, true))
            {
                return;
            }

            ExportUltraGridToExcel export = new ExportUltraGridToExcel(ugDocEnter);
            export.Export();
        }

        private void cmExportExcel_Click(object sender, System.EventArgs e)
        {
            export_Execute(null);
        }

        #endregion

        /// <summary>
        /// Builds the context menu. It always has four items (export, mark all, clear marks,
        /// explanation), plus add and delete when they are visible. Example: with both visible the
        /// array holds 6 items and add comes first.
        /// </summary>
        private ContextMenuStrip GetContextMenu()
        {
            ContextMenuStrip cm = Env.Instance().EnvView.CreateContextMenu();
            int num = 4;

            if (isVisibleAdd)
                num++;
            if (isVisibleDel)
                num++;

            ToolStripItem[] arr = new ToolStripItem[num];
            // num is reused as the write index after sizing the array, so every slot is filled in
            // order and none is left null.
            num = 0;

            if (isVisibleAdd)
                arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Створити запис", ImageHelper.GetBitmapFromSvg("ToolBar", "add_item", 36), new EventHandler(this.tsbAdd_Click), Keys.Alt | Keys.I), num++);
            if (isVisibleDel)
                arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Видалити запис", ImageHelper.GetBitmapFromSvg("ToolBar", "delete_item", 36), new EventHandler(this.tsbDelete_Click), Keys.Alt | Keys.Y), num++);

            arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Експорт в Excel", null, new EventHandler(this.cmExportExcel_Click), Keys.Alt | Keys.E), num++);
            arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Відмітит все", null, new EventHandler(tsbSelectAll_Click)), num++);
            arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Зняти відмітки", null, new EventHandler(tsbDeSelectAll_Click)), num++);
            arr.SetValue(Env.Instance().EnvView.InitContextMenuItem("Роз'яснення розрахунку", ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_viewexplan", 36), new EventHandler(tsbViewExplan_Click), Keys.F3), num++);

            cm.Items.AddRange(arr);

            return cm;
        }

        #region RefreshDoc - Обновление где изменились начисления в ячейке

        /// <summary>
        /// Reloads the period when accruals changed for the shown period. A non-zero cdvo that
        /// differs from the view's own accrual causes a reload only if the view's accrual is the
        /// VIP one and cdvo appears in the division map, either as a key or inside a value list.
        /// </summary>
        public void RefreshDoc(DateTime dt_rp, int cdvo)
        {
            if (cdvo != 0)
            {
                IPayEnvr _Envr = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as PayInterface.IPayEnvr);

                if (_ScView.cdvo != cdvo)
                {
                    if (_Envr.IsVo(ZvitClientInterface.Client.Globals.CurrentFirm, _ScView.cdvo, VO_NUM.VONUM_VIP))
                    {
                        bool b_ret = false;

                        foreach (KeyValuePair<int, List<int>> kvp in _Envr.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Vo.GetLicDivCD())
                        {
                            if (kvp.Key == cdvo || kvp.Value.Contains(cdvo))
                            {
                                b_ret = true;
                                break;
                            }
                        }

                        if (!b_ret && _ScView.cdvo != cdvo)
                            return;
                    }
                    else
                        return;
                }
            }

            // A change dated DateTime.MinValue, or dated in a period other than the shown one, is
            // ignored.
            if (dt_rp == DateTime.MinValue || dt_rp != _ShowPeriod)
                return;

            SetPeriod(true);
        }

        #endregion

        /// <summary>
        /// Writes the PDF bytes to the ZRPDOC subfolder of the temp directory and opens the file
        /// with the system's default handler.
        /// </summary>
        public void ShowPDF(byte[] fileArray)
        {
            string strOutputDir = ZTemp.TempDirectory;
            int fileNum = 0;
            
            if (!Directory.Exists(Path.Combine(strOutputDir, "ZRPDOC")))
            {
                Directory.CreateDirectory(Path.Combine(strOutputDir, "ZRPDOC"));
            }
            
            // The first free number is used as the file name. For example, if 0.pdf and 1.pdf
            // already exist, the file becomes 2.pdf, so earlier PDFs that are still open are not
            // overwritten.
            while (File.Exists(Path.Combine(strOutputDir, "ZRPDOC", fileNum.ToString() + ".pdf")))
            {
                fileNum++;
            }

            string FilePath = Path.Combine(strOutputDir, "ZRPDOC", fileNum.ToString() + ".pdf");
            // The using block closes the stream before Process.Start, so the viewer opens a file
            // that has been fully written.
            using (FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                fs.Write(fileArray, 0, fileArray.Length);
                fs.Flush();
            }

            System.Diagnostics.Process.Start(FilePath);
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components only on an explicit Dispose, not from a finalizer,
        /// and then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
