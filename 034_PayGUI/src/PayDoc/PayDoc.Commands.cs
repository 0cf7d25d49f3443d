using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using EvreTix;
using PayGUI.PayEnv;
using PayGUI.Wizards;
using PayGUI.PayCalcPaper;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Shared;
using Infragistics.Win;
using PayInterface.Envr;
using PayInterface.Units;
using PayGUI.PayLicSchet;
using PayInterface;
using PayGUI.PayTools.Params;
using MELVILIA.Config;
using static PayData.LicSchet;

namespace PayGUI.PayDoc
{
    /// <summary>
    /// PayDoc
    /// </summary>
    public partial class PayDoc : UserControl, ITabUserControl2
    {
        /// <summary>
        /// вибрана новая схема, запоминаем ее
        /// </summary>
        private void SetDocType()
        {
            // GetSchemeView reads the scheme chosen in the cbDocType combo of the first toolbar. A
            // result of 0 counts as no choice and leaves both the stored active scheme and _ScView
            // unchanged.
            Int32 code = Env.Instance().Unit.GetSchemeView(
                utbmDocMain.Toolbars[0].Tools["cbDocType"] as ComboBoxTool);

            if (code != 0)
            {
                Env.Instance().EnvIni.SetActiveScheme(SchemeGroups.Docs, code);
                // _ScView is reloaded from EnvIni rather than built from the code, so the rest of
                // the control sees the scheme as it was stored. SetDocView reads _ScView, so it
                // reflects the new scheme only after this assignment.
                _ScView = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.Docs);

            }

        }
        /// <summary>
        /// настройка доступности кнопок по выбранной схеме
        /// </summary>
        private void SetDocView()
        {

            // Three cases set the tools, and operation number 54 is tested first so it wins even
            // if IsRestNum also accepts it. Number 54 enables period and pay and shows btPayBind.
            // Other numbers accepted by IsRestNum enable the period, disable pay and leave
            // btPayBind's visibility as it was. All remaining schemes enable both and hide
            // btPayBind.
            if (_ScView.vo_num == 54)
            { //для начисления по периоду, VONUM_REST 
                (utbmDocMain.Tools["cbPeriod"] as ComboBoxTool).SharedProps.Enabled = true;
                (utbmDocMain.Tools["btPay"] as PopupMenuTool).SharedProps.Enabled = true;
                (utbmDocMain.Tools["btPayBind"] as ButtonTool).SharedProps.Visible = true;
            }
            else if (Env.Instance().Unit.IsRestNum(_ScView.vo_num))
            {
                (utbmDocMain.Tools["cbPeriod"] as ComboBoxTool).SharedProps.Enabled = true;
                (utbmDocMain.Tools["btPay"] as PopupMenuTool).SharedProps.Enabled = false;
            }
            else
            {
                (utbmDocMain.Tools["cbPeriod"] as ComboBoxTool).SharedProps.Enabled = true;
                (utbmDocMain.Tools["btPay"] as PopupMenuTool).SharedProps.Enabled = true;
                (utbmDocMain.Tools["btPayBind"] as ButtonTool).SharedProps.Visible = false;
            }

            // The send menu is shown only for the scheme whose name equals SENDPDF and is hidden
            // for every other scheme, independently of the branch above.
            if (_ScView.name == SENDPDF)
            {
                (utbmDocMain.Tools["btnSend"] as PopupMenuTool).SharedProps.Visible = true;

            }
            else
            {
                (utbmDocMain.Tools["btnSend"] as PopupMenuTool).SharedProps.Visible = false;
            }
            
        }
        /// <summary>
        /// добавить строки разчетки
        /// </summary>
        /// <param name="code">код физлица или коды с.с.</param>
        /// <param name="row_gr">выбранная строка</param>
        private void AddDoc(long code, UltraGridRow row_gr)
        {
            // periodNow starts at the current time only so that it has a value. Whenever reading
            // CalcPeriod throws, isErrorPeriod stops the method before periodNow is compared.
            DateTime periodNow = DateTime.Now;
            Boolean isErrorPeriod = false;
            try
            {
                // Reading Params.Param.CalcPeriod can throw, for example a NullReferenceException
                // when the parameters object is not set. Both handlers only raise the flag and
                // show nothing.
                periodNow = Params.Param.CalcPeriod;
            }
            catch (NullReferenceException)
            {
                isErrorPeriod = true;
            }

            catch (Exception)
            {
                isErrorPeriod = true;
            }

            // Rows are added only when the period was read and the shown period equals it, except
            // that the SENDPDF scheme also accepts any shown period. For example, showing a past
            // month in an ordinary scheme returns here with nothing added.
            if (isErrorPeriod || (_ShowPeriod != periodNow && _ScView.name != SENDPDF))
            {
                //    /при добавлении только создание посльного списка
                return;
            }

            // PersonChoice turns code into the list of personal-account codes for the shown
            // period. An empty list adds nothing and opens no progress window.
            List<Int64> lics = LicHB.PersonChoice(code, _ShowPeriod);

            // по каждому физлицу выводим на екран, ибо одного/всех -
            // выбор сделан в окне формы
            if (lics.Count > 0)
            {
                LicVoItem item;
                DataRow dr;
                LICSCHETRow lic;

                // pr counts processed accounts from 1 for the progress bar. It advances only for
                // accounts that FindLicSchet finds, so skipped accounts leave gaps between the
                // count and the list size.
                Int32 pr = 1;
                Progress2 fm = new Progress2();
                fm.ShowProgress();
                try
                {
                    foreach (Int64 code_lic in lics)
                    {
                        // An account code that FindLicSchet does not resolve is skipped without
                        // any message.
                        lic = Env.Instance().Unit.FindLicSchet(code_lic);
                        if (lic != null)
                        {
                            fm.SetProgress(lics.Count, pr++, "Таб.№ " + lic.TN.ToString());
                            // Новая запись   -  если строка не выбрана
                            if (row_gr == null)
                            {
                                // With no selected grid row, each account always gets a fresh row
                                // from AddNew.
                                dr = (Env.Instance().Unit.BindSrcDoc.AddNew() as DataRowView).Row;
                            }
                            else if ((Env.Instance().Unit.BindSrcDoc.Count == 1 &&
                                    (Env.Instance().Unit.BindSrcDoc.Current as System.Data.DataRowView).Row["NAME"] == null) ||
                                    ((Env.Instance().Unit.BindSrcDoc.Current as System.Data.DataRowView).Row["NAME"] == DBNull.Value))
                            {
                                // The current row is reused when its NAME is empty, so a blank row
                                // already in the grid is filled instead of being left beside a new
                                // one. Otherwise a new row is added through AddNew.
                                dr = (Env.Instance().Unit.BindSrcDoc.Current as System.Data.DataRowView).Row;
                            }
                            else
                            {
                                dr = (Env.Instance().Unit.BindSrcDoc.AddNew() as System.Data.DataRowView).Row;
                            }

                            // Columns of ZrpDoc are copied from the account row by matching name.
                            // CHECK and CODE are never copied, IDPERS takes the account's CODE,
                            // NAME takes the short name from GetShortName, and any column the
                            // account table lacks keeps its current value.
                            foreach (DataColumn coll in Env.Instance().Unit.ZrpDoc.Columns)
                            {
                                if (coll.ColumnName != "CHECK" && coll.ColumnName != "CODE")
                                {
                                    if (coll.ColumnName == "IDPERS")
                                    {
                                        if (lic.Table.Columns.Contains("CODE"))
                                            dr[coll.ColumnName] = lic["CODE"];
                                    }
                                    else if (coll.ColumnName == "NAME")
                                    {
                                        dr[coll.ColumnName] = Env.Instance().Utils.GetShortName(lic);
                                    }
                                    else
                                    {
                                        if (lic.Table.Columns.Contains(coll.ColumnName))
                                            dr[coll.ColumnName] = lic[coll.ColumnName];
                                    }
                                }
                            }

                            // FillRow first fills the row from the scheme, then BuildItem builds a
                            // LicVoItem from that row with payment off and sum 0. A null item
                            // skips the calculation, attaching and accepting for this account.
                            FillRow(dr, _ScView, lic);
                            item = BuildItem(false, dr, 0);
                            
                            if (item != null)
                            {
                                // подготовка деталей расчетки  (кроме начислений)
                                // Вообще сейчас это не что иное как формирование периода расчетки
                                if (ValidInitRow(dr, ref item))
                                {

                                    // When ValidInitRow accepts the row, IsNeedCalc on the
                                    // operation code picks between two orders. One is CalcExplan
                                    // followed by CalcDoc, writing the row after each with FillRow
                                    // modes 0 and 1. The other is CalcDoc alone followed by
                                    // FillRow mode 0.
                                    if (IsNeedCalc(item.Cdvo))
                                    {
                                        CalcExplan(lic, ref item); // Кроме начислений -  вытягиваем period поля
                                        FillRow(dr, item, 0);

                                        CalcDoc(lic, ref item); //  все - но не сохраняем в БД
                                        FillRow(dr, item, 1);
                                    }
                                    else
                                    {
                                        CalcDoc(lic, ref item); //  все но не сохраняем в БД
                                        FillRow(dr, item, 0);
                                    }
                                }
                                // A row that is not yet in its table is attached only here, after
                                // every calculation step has filled it, and AcceptChanges then marks it
                                // as unchanged so that it does not count as a pending edit.
                                if (dr.RowState == DataRowState.Detached)
                                {
                                    dr.Table.Rows.Add(dr);
                                }
                                dr.Table.AcceptChanges();
                                // DoEvents lets the grid and the progress window repaint between
                                // accounts. It also lets other queued interface events run while
                                // the loop is still in progress.
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure stops the remaining accounts after the message is shown. Rows
                    // already attached stay in the table, and finally still closes the progress
                    // window.
                    MsgBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    fm.CloseProgress();
                }
            }
        }
        /// <summary>
        /// удалить запись/я
        /// </summary>
        private void DelDoc()
        {
            long code, ls;
            long groupPay;
            long fil;
            long dCode = 0;

            // The SENDPDF scheme has its own delete path. It works only on checked rows and
            // returns without the period check or the confirmation prompt used below.
            if (_ScView.name == SENDPDF)
            {
                // The IPayLicSchets service is taken from the environment provider. Its
                // DeleteCalcPaperPDF is called for each deleted row that has a CODE.
                var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
                var pay = provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

                //нажал кнопку ENTER чтобы прошел перевод редактирования ячейки
                ugDocEnter.PerformAction(UltraGridAction.ExitEditMode);

                // закрываю редактирование грида 
                Env.Instance().Unit.BindSrcDoc.EndEdit();

                // моя т-ца
                DataTable tab = Env.Instance().Unit.BindSrcDoc.DataSource as DataTable;

                // проверка и заполнение кода записи     
                var lstCheckedRow = getCheckList(tab);

                // With no checked row the command stops with a message, and the later step that
                // reaches the first checked row is not reached.
                if (lstCheckedRow.Count == 0)
                {
                    MsgBox.Show("Не обрано жодного запису");
                    return;
                }

                // Only checked rows whose DATE_SEND is DBNull are deleted, so rows that were
                // already sent are kept. A row without a CODE is removed from the table only, with
                // no service call.
                for (int index = 0; index < lstCheckedRow.Count; index++)
                {
                    if (lstCheckedRow[index]["DATE_SEND"] == DBNull.Value)
                    {
                        if (lstCheckedRow[index]["CODE"] != DBNull.Value)
                        {
                            pay.DeleteCalcPaperPDF(Convert.ToInt32(lstCheckedRow[index]["CODE"]));
                        }

                        lstCheckedRow[index].Delete();
                    }
                }
                
                // AcceptChanges on the table of the first checked row commits the deletions, so
                // the rows leave the table instead of staying marked Deleted.
                lstCheckedRow[0].Table.AcceptChanges();
                return;
            }

            // Outside the SENDPDF scheme nothing is deleted unless the shown period equals the
            // calculation period.
            if (_ShowPeriod != Params.Param.CalcPeriod)
            {
                //    /при удалении по факту - только глазами - можно смотреть.
                return;
            }

            dCode = 0;
            // dCode keeps the active row's CODE, so the active row is deleted even when its check
            // box is clear.
            if (ugDocEnter.ActiveRow != null)
            {
                dCode = getValueL(ugDocEnter.ActiveRow, "CODE");
            }

            if (MsgBox.Show(PayGUI.Properties.Resources.AskDelDoc, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                IPayCalculate calc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
                IPayEnvr payEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

                if (ugDocEnter.ActiveRow != null)
                {
                    // Update pushes pending cell edits of the active row to the data source before
                    // the table is read.
                    ugDocEnter.ActiveRow.Update();
                }

                // моя т-ца
                DataTable tab = Env.Instance().Unit.BindSrcDoc.DataSource as DataTable;

                // getCheckList collects the CODE values of the checked rows, and
                // deleteCheckListCodeNull is called with the same table and active code before the
                // loop. The active code is then added once if it is not already in the list.
                List<Int64> lstCheckedRow = getCheckList(tab, dCode);
                deleteCheckListCodeNull(tab, dCode);

                if (dCode != 0 && !lstCheckedRow.Contains(dCode))
                {
                    lstCheckedRow.Add(dCode);
                }

                //    /по одной записи - на лицевой счет
                Progress fm = new Progress();
                fm.ShowProgress();
                int pr = 1;
                int groupVo = 0;
                List<Int64> lstGrPay;
                LICSCHETRow lic;

                // groupVo is the code of the payment operation, or 0 when none is configured. With
                // 0, the linked payment records of a group are not removed.
                var grVo = _docEdit.GetVoPayment(VO_NUM.Pay);
                if (grVo != null)
                {
                    groupVo = grVo.Code;
                }
                // Rows are matched to the list by CODE. A selected row with no CODE or no IDPERS
                // is left untouched.
                foreach (DataRow dr in tab.Rows)
                {
                    fm.SetProgress(tab.Rows.Count, pr++);

                    code = dr["CODE"] == DBNull.Value ? 0 : Int64.Parse(dr["CODE"].ToString());

                    if (lstCheckedRow != null && lstCheckedRow.Contains(code))
                    {
                        ls = dr["IDPERS"] == DBNull.Value ? 0 : Int64.Parse(dr["IDPERS"].ToString());

                        if (code != 0 && ls != 0)
                        {
                            groupPay = 0;
                            // The group number comes from the GROUPPAY column when the table has
                            // one, otherwise from _docEdit.GetGroupPayCD for the record code. A
                            // value of 0 means the record is in no group.
                            if (tab.Columns.Contains("GROUPPAY"))
                            {
                                groupPay = dr["GROUPPAY"] == DBNull.Value ? 0 : Int64.Parse(dr["GROUPPAY"].ToString());
                            }
                            else
                            {
                                groupPay = _docEdit.GetGroupPayCD(code);
                            }

                            if (groupPay != 0 && groupVo != 0)
                            {
                                // GetGroupPay lists the records of that group for the payment
                                // operation and shown period. They are passed to DeleteVo before
                                // the record itself.
                                lstGrPay = _docEdit.GetGroupPay(groupPay, groupVo, _ShowPeriod);
                                if (lstGrPay.Count > 0)
                                {
                                    Env.Instance().Unit.DeleteVo(lstGrPay);
                                }
                            }

                            // GetAssociatedCD gives 0 for a plain record, which is passed to
                            // DeleteVo by its own code. A non-zero value is passed together with
                            // the account code to the other DeleteVo overload instead.
                            fil = calc.GetAssociatedCD(code);
                            if (fil == 0)
                            {
                                Env.Instance().Unit.DeleteVo(code);
                            }
                            else
                            {
                                Env.Instance().Unit.DeleteVo(ls, fil, 0);
                            }

                            // If the account can no longer be found, the grid row stays in the
                            // table, although its records were already passed to DeleteVo.
                            lic = Env.Instance().Unit.FindLicSchet(ls);
                            if (lic != null)
                            {
                                // For periodical operations, GetPersonBoards is called for the
                                // account with RB_TYPE.Required before it is recalculated.
                                if (Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical(_ScView.cdvo))
                                {
                                    payEnv.GetPersonBoards(new LicSchetItem(lic), _ShowPeriod, RB_TYPE.Required);
                                }

                                // The account is recalculated for the shown period, and the
                                // calculation-paper and register views of _MainWindow are
                                // refreshed. Only after that is the grid row marked for deletion.
                                Env.Instance().EnvCalc.CalculateUnit(lic, _ShowPeriod);
                                Env.Instance().Unit.RefreshCP(_MainWindow, lic, _ShowPeriod);
                                Env.Instance().Unit.RefreshReestr(_MainWindow, lic, _ShowPeriod);

                                // удалить из таблицы выбранную запись
                                dr.Delete();
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                }

                // Delete on an unchanged row only marks it Deleted while the foreach is still
                // running. AcceptChanges removes those rows from the table after the loop ends.
                tab.AcceptChanges();

                fm.CloseProgress();
                // The position is clamped to the last row so the grid keeps a valid current row
                // after rows disappear. For example, position 5 with three rows left moves to 2.
                if (Env.Instance().Unit.BindSrcDoc.Current != null)
                {
                    int cur_row = Env.Instance().Unit.BindSrcDoc.Position;

                    if (cur_row <= Env.Instance().Unit.BindSrcDoc.Count - 1)
                    {
                        Env.Instance().Unit.BindSrcDoc.Position = cur_row;
                    }
                    else
                    {
                        if (Env.Instance().Unit.BindSrcDoc.Count > 0)
                        {
                            Env.Instance().Unit.BindSrcDoc.Position = Env.Instance().Unit.BindSrcDoc.Count - 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// просмотр детализации расчетки
        /// </summary>
        public  void ViewExplan()
        {

            long codeCh = 0;
            long codeDed = 0;

            long currentCodeRow = 0;

            // currentCodeRow stays 0 when there is no active row, and 0 is then passed to
            // GetAssociatedCD.
            if (ugDocEnter.ActiveRow != null)
            {
                // Активный код
                currentCodeRow = getValueL(ugDocEnter.ActiveRow, "CODE");
            }

            var ls = getValueL(ugDocEnter.ActiveRow, "IDPERS");
            var cdvo = getValueL(ugDocEnter.ActiveRow, "CDVO");

            IPayCalculate calc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;

            // When GetAssociatedCD gives 0, only the row's own operation code is looked up.
            // Otherwise GetAssociated for the current firm and that value supplies the operation
            // codes, and each code is added only once.
            var fil = calc.GetAssociatedCD(currentCodeRow);

            List<Int64> lstCds = new List<Int64>();

            if (fil == 0)
            {
                lstCds.Add(cdvo);
            }
            else
            {
                Dictionary<Int64, Int64> dataAssoc = new Dictionary<Int64, Int64>();
                dataAssoc = calc.GetAssociated(Globals.CurrentFirm, fil, DateTime.MinValue);

                foreach (var item in dataAssoc)
                {
                    if (!lstCds.Contains(item.Value))
                    {
                        lstCds.Add(item.Value);
                    }
                }
            }

            // LoadCalcPaperExt returns the account's calculation detail for the shown period,
            // limited to those operation codes. With no rows, the command returns without opening
            // a window.
            var tabCalcPaperExt = Env.Instance().Unit.LoadCalcPaperExt(ls, _ShowPeriod, lstCds);
            var typeGroup = VO_TYPE.CHARGES;

            if (tabCalcPaperExt.Rows.Count == 0)
            {
                return;
            }

            var tabCharge = new PayData.Calculate.CALCPAPEREXTDataTable();
            var tabDeducate = new PayData.Calculate.CALCPAPEREXTDataTable();

            // Each detail row is copied column by column into the charges table or the deductions
            // table by the type of its CDVO. Rows of any other type are dropped.
            foreach (PayData.Calculate.CALCPAPEREXTRow dr in tabCalcPaperExt.Rows)
            {
                var vo_type = _Vo.GetTypeByCode(dr.CDVO);
                if (vo_type == VO_TYPE.CHARGES)
                {
                    var nr = tabCharge.NewRow() as PayData.Calculate.CALCPAPEREXTRow;

                    foreach (DataColumn column in tabCalcPaperExt.Columns)
                    {
                        nr[column.ColumnName] = dr[column.ColumnName];
                    }

                    nr.Table.Rows.Add(nr);
                    // Each copy is accepted at once, so the tables handed to the window hold no
                    // pending additions.
                    nr.Table.AcceptChanges();
                }
                else if (vo_type == VO_TYPE.DEDUCATE)
                {
                    var nr = tabDeducate.NewRow() as PayData.Calculate.CALCPAPEREXTRow;

                    foreach (DataColumn column in tabCalcPaperExt.Columns)
                    {
                        nr[column.ColumnName] = dr[column.ColumnName];
                    }

                    nr.Table.Rows.Add(nr);
                    nr.Table.AcceptChanges();
                }
            }

            if (tabCharge.Rows.Count > 0)
            {
                // The CODE of the first row in each table becomes the entry the window starts on.
                // 0 is passed when a table is empty.
                codeCh = Convert.ToInt64(tabCharge.Rows[0]["CODE"].ToString());
            }

            if (tabDeducate.Rows.Count > 0)
            {
                codeDed = Convert.ToInt64(tabDeducate.Rows[0]["CODE"].ToString());
            }

            // typeGroup is always CHARGES here, and the person name and tab number are passed as
            // empty strings.
            var fmEx = new ViewExplan()
            {
                _ActiveCh = (Int32)codeCh,
                _ActiveDed = (Int32)codeDed,
                _ActiveGrp = typeGroup,
                _Period = _ShowPeriod.ToShortDateString(),
                _PersonName = "",
                _Tn = "",
                tab_charge = tabCharge,
                tab_deducate = tabDeducate
            };

            // The window is modal and is disposed right after it closes.
            fmEx.ShowDialog();
            fmEx.Dispose();
        }

        /// <summary>
        /// перечислять сумму аванса
        /// </summary>
        private void ExecPay()
        {
            DateTime period;
            try
            {
                // As in AddDoc, a failure while reading the calculation period ends the command,
                // and this path shows no message.
                period = Params.Param.CalcPeriod;
            }
            catch (NullReferenceException)
            {
                //    /здесь ошибку показываем - начали новую сессию - забыли установить параметры
                return;
            }

            catch (Exception)
            {
                return;
            }

            // Payment runs only when the shown period equals the calculation period.
            if (_ShowPeriod != period)
            {
                //    /оплата только текущего периода
                return;
            }

            // act decides whether the confirmation below is asked. It is false for operation
            // number 54 and for medical operations whose parameter 307, read from GetEnvr for the
            // current firm, equals 2.
            bool act = true;
            if (_ScView.vo_num == 54)
            { // для начисления по периоду, VONUM_REST 
                act = false;
            }
            else
            {
                //   /здоровоохранение где условие на еще раз перечислить для группы
                //   /если 2 (всегда для всех документов)

                if (Env.Instance().Handbooks.IsMedVo((int)_ScView.cdvo)
                    && (MELVILIAEnvironment.CurrEnvironment.Provider.
                    GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm).
                    _Vo.GetParamAsInt((int)_ScView.cdvo, 307) == 2)
                {
                    act = false;
                }
            }
            // With PeriodPayment 0 and act true, the user must confirm the extra payment.
            // Answering No ends the command before any row is touched.
            if (Params.Param.PeriodPayment == 0 && act)
            {
                if (MsgBox.Show("Періодом виплати заробітної плати встановлено поточний\n" +
                                "  місяць і введені документи виплачуються автоматично.\n" +
                                "     Ви дійсно бажаєте виконати додаткову виплату?",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            long code, lic, groupPay, fil;
            long currentCodeRow = 0;
            double rSum;

            //    /отдельно выбранная строка
            VoItem voPay = _docEdit.GetVoPayment(VO_NUM.Pay);
            if (ugDocEnter.ActiveRow != null)
            {
                currentCodeRow = getValueL(ugDocEnter.ActiveRow, "CODE");
            }

            // моя т-ца
            DataTable tab = Env.Instance().Unit.BindSrcDoc.DataSource as DataTable;

            // The rows to pay are chosen as in DelDoc: the checked codes from getCheckList plus
            // the active row's code, added once.
            List<Int64> lstCheckedRow = getCheckList(tab, currentCodeRow);
            if (currentCodeRow != 0 && (!lstCheckedRow.Contains(currentCodeRow)))
            {
                lstCheckedRow.Add(currentCodeRow);
            }

            //    /по одной записи - на лицевой счет
            int pr = 1;
            Progress fm = new Progress();
            fm.ShowProgress();
            LicVoItem item;
            LICSCHETRow row;
            foreach (DataRow dr in tab.Rows)
            {
                fm.SetProgress(tab.Rows.Count, pr++);
                //    /код записи
                code = dr["CODE"] == DBNull.Value ? 0 : Int64.Parse(dr["CODE"].ToString());

                if (lstCheckedRow != null && lstCheckedRow.Contains((Int64)code))
                {
                    groupPay = 0;
                    if (tab.Columns.Contains("GROUPPAY"))
                    {
                        groupPay = dr["GROUPPAY"] == DBNull.Value ? 0 : Int64.Parse(dr["GROUPPAY"].ToString());
                    }
                    else
                    {
                        groupPay = _docEdit.GetGroupPayCD(code);
                    }

                    // A row is paid only when it has no group, or no payment operation is
                    // configured, or its group has no payment records in the shown period. This
                    // keeps an already paid record from being paid again.
                    if (groupPay == 0 || voPay == null || _docEdit.GetGroupPay(groupPay, voPay.Code, _ShowPeriod).Count <= 0)
                    {
                        // код лицевого
                        lic = dr["IDPERS"] == DBNull.Value ? 0 : Int64.Parse(dr["IDPERS"].ToString());

                        if (code != 0 && lic != 0)
                        {
                            //    /код записи
                            rSum = 0;
                            // rSum comes from RSUM when the column exists. A zero or missing sum
                            // skips the row entirely.
                            if (tab.Columns.Contains("RSUM"))
                            {
                                rSum = dr["RSUM"] == DBNull.Value ? 0 : Double.Parse(dr["RSUM"].ToString());
                            }

                            if (rSum != 0)
                            {
                                // лицевой
                                row = Env.Instance().Unit.FindLicSchet(lic);
                                if (row != null)
                                {
                                    // подготовить части лицевого
                                    item = BuildItem(true, dr, rSum);
                                    // BuildItem receives the sum with payment on. When the table
                                    // has RSUMPAY_SS, that column's value replaces item.Rsum, with
                                    // DBNull giving 0.
                                    if (tab.Columns.Contains("RSUMPAY_SS"))
                                    {
                                        item.Rsum = dr["RSUMPAY_SS"] == DBNull.Value ? 0 : Double.Parse(dr["RSUMPAY_SS"].ToString());
                                    }

                                    // AddColumnPay and AddCellPay run for each paid row before the
                                    // calculation, on ZrpDoc and on the grid, so the PAYMENT and
                                    // GROUPPAY cells are there to be written.
                                    _docEdit.AddColumnPay(Env.Instance().Unit.ZrpDoc);
                                    _docEdit.AddCellPay(ugDocEnter);

                                    Dictionary<int, LicVoItem> voPayAdv = new Dictionary<int, LicVoItem>();
                                    voPayAdv.Add(item.Cdvo, item);

                                    // The item is put into a dictionary keyed by its operation
                                    // code and passed to CalculateVo. Item2 of the result is the
                                    // dictionary that is read back below.
                                    voPayAdv = Env.Instance().EnvCalc.CalculateVo(row, _ShowPeriod, ref voPayAdv).Item2;

                                    foreach (KeyValuePair<int, LicVoItem> kv in voPayAdv)
                                    {
                                        // Only the entry with the item's code is used. Its Result
                                        // goes to item.Rsum and to the PAYMENT cell. A non-zero
                                        // CodeRec links the charge record and the new payment
                                        // record under one group number, taking the next number
                                        // from GetGroupPayNext when the row had none.
                                        if (kv.Key == item.Cdvo)
                                        {
                                            item.CodeRec = kv.Value.CodeRec;
                                            item.Rsum = kv.Value.Result;
                                            dr["PAYMENT"] = kv.Value.Result;
                                            if (kv.Value.CodeRec != 0)
                                            {
                                                if (groupPay == 0)
                                                {
                                                    groupPay = _docEdit.GetGroupPayNext();
                                                }

                                                _docEdit.SetGroupPayCD(code, groupPay);
                                                _docEdit.SetGroupPayCD(kv.Value.CodeRec, groupPay);

                                                if (tab.Columns.Contains("GROUPPAY"))
                                                {
                                                    dr["GROUPPAY"] = groupPay;
                                                }
                                            }
                                        }
                                    }

                                    // As in DelDoc, each paid account is recalculated and its
                                    // views are refreshed.
                                    Env.Instance().EnvCalc.CalculateUnit(row, _ShowPeriod);
                                    Env.Instance().Unit.RefreshCP(_MainWindow, row, _ShowPeriod);
                                    Env.Instance().Unit.RefreshReestr(_MainWindow, row, _ShowPeriod);
                                }
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                }
            }

            fm.CloseProgress();
        }
        /// <summary>
        /// отменить перечисление суммы
        /// </summary>
        private void CancelPay()
        {
            // Cancelling works only when the shown period equals the calculation period.
            if (_ShowPeriod != Params.Param.CalcPeriod)
            {
                //    /оплата только текущего периода
                return;
            }

            //    /отдельно выбранная строка
            long dCodeCurrentRow = 0;
            if (ugDocEnter.ActiveRow != null)
            {
                dCodeCurrentRow = getValueL(ugDocEnter.ActiveRow, "CODE");
            }

            // grPay marks that the active row already belongs to a payment group. It allows
            // cancelling even when PeriodPayment is 0; otherwise that setting stops the command
            // with a message.
            bool grPay = false;
            if (dCodeCurrentRow != 0 && _docEdit.GetGroupPayCD(dCodeCurrentRow) > 0)
            {
                grPay = true;
            }

            if (Params.Param.PeriodPayment == 0 && !grPay)
            {
                //    /исправление документов имеет смысл только при выплате внутри периода
                MsgBox.Show("Періодом виплати заробітної плати встановлено поточний місяць,\n" +
                            "введені документи виплачуються автоматично і скасувати виплату\n" +
                            "в режимі редагування документів неможливо...\n",
                                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            // моя т-ца
            DataTable tab = Env.Instance().Unit.BindSrcDoc.DataSource as DataTable;

            // The rows to cancel are chosen as in DelDoc: the checked codes plus the active row's
            // code.
            List<Int64> lstCheckedRow = getCheckList(tab, dCodeCurrentRow);
            if (dCodeCurrentRow != 0 && (!lstCheckedRow.Contains(dCodeCurrentRow)))
            {
                lstCheckedRow.Add(dCodeCurrentRow);
            }

            //    /по одной записи - на лицевой счет
            int pr = 1;
            Progress fm = new Progress();
            fm.ShowProgress();
            foreach (DataRow dr in tab.Rows)
            {
                fm.SetProgress(tab.Rows.Count, pr++);
                //    /код записи
                long code = dr["CODE"] == DBNull.Value ? 0 : Int64.Parse(dr["CODE"].ToString());

                if (lstCheckedRow != null && lstCheckedRow.Contains(code))
                {
                    long lc = dr["IDPERS"] == DBNull.Value ? 0 : Int64.Parse(dr["IDPERS"].ToString());

                    if (code != 0 && lc != 0)
                    {
                        long groupPay = 0;
                        if (tab.Columns.Contains("GROUPPAY"))
                        {
                            groupPay = dr["GROUPPAY"] == DBNull.Value ? 0 : Int64.Parse(dr["GROUPPAY"].ToString());
                        }
                        else
                        {
                            groupPay = _docEdit.GetGroupPayCD(code);
                        }

                        // A row with no group skips the deletion but still has its PAYMENT cleared
                        // below.
                        if (groupPay != 0)
                        {
                            // лицевой
                            VoItem voPay = _docEdit.GetVoPayment(VO_NUM.Pay);
                            if (voPay == null)
                            {
                                // When no payment operation is configured, the whole cancel stops
                                // here. Rows still waiting in the loop stay as they are, and the
                                // progress window is closed.
                                fm.CloseProgress();
                                return;
                            }

                            // All records of the group for the payment operation and shown period
                            // are passed to DeleteVo. Then UpdGroupPay is called for the account
                            // with the group and 0, and the GROUPPAY cell is cleared, before the
                            // account is recalculated and its views are refreshed.
                            List<Int64> codes = _docEdit.GetGroupPay(groupPay, voPay.Code, _ShowPeriod);
                            if (codes.Count > 0)
                            {
                                Env.Instance().Unit.DeleteVo(codes);

                                _docEdit.UpdGroupPay(lc, groupPay, 0);
                                if (tab.Columns.Contains("GROUPPAY"))
                                {
                                    dr["GROUPPAY"] = DBNull.Value;
                                }

                                // лицевой
                                LICSCHETRow row = Env.Instance().Unit.FindLicSchet(lc);

                                if (row != null)
                                {
                                    Env.Instance().EnvCalc.CalculateUnit(row, _ShowPeriod);
                                    Env.Instance().Unit.RefreshCP(_MainWindow, row, _ShowPeriod);
                                    Env.Instance().Unit.RefreshReestr(_MainWindow, row, _ShowPeriod);
                                }
                            }
                        }

                        // PAYMENT is cleared for every selected row that has CODE and IDPERS,
                        // whether or not any records were deleted.
                        if (tab.Columns.Contains("PAYMENT"))
                        {
                            dr["PAYMENT"] = DBNull.Value;
                        }

                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            fm.CloseProgress();
        }
        /// <summary>
        /// перечислить только на привязанный счет
        /// </summary>
        private void BindPay()
        {
            // The active row needs a payment date DT_UP, an account and a record code.
            // DateTime.MinValue and 0 count as missing, and a missing value ends the command
            // silently.
            if (ugDocEnter.ActiveRow == null)
            {
                return;
            }

            //    /дата выплаты
            DateTime dt_up = getValueDt(ugDocEnter.ActiveRow, "DT_UP");
            if (dt_up == DateTime.MinValue)
            {
                return;
            }

            //    /код лицевого счета
            long lic = getValueL(ugDocEnter.ActiveRow, "IDPERS");
            if (lic == 0)
            {
                return;
            }

            //    /код записи
            long code = getValueL(ugDocEnter.ActiveRow, "CODE");
            if (code == 0)
            {
                return;
            }

            // пытаемся искать
            long groupPay = 0;
            // A row that already has a group number is left alone, so a charge is bound to at most
            // one payment through this command.
            if (ugDocEnter.ActiveRow.Cells.Exists("GROUPPAY"))
            {
                groupPay = getValueL(ugDocEnter.ActiveRow, "GROUPPAY");
            }
            else
            {
                groupPay = _docEdit.GetGroupPayCD(code);
            }

            if (groupPay != 0)
            {
                return;
            }

            // DocChoice is opened for the account, the payment date and the shown period. Binding
            // happens only on OK with a non-zero sum and a non-zero record code.
            DocChoice fm = new DocChoice(TDocType.PAY, lic, dt_up, _ShowPeriod);
            if (fm.ShowDialog() == DialogResult.OK && fm._RSum != 0 && fm._CodeRec != 0)
            {
                // получаем код для пометки записи
                groupPay = _docEdit.GetGroupPayNext();

                // запись на начислении
                _docEdit.SetGroupPayCD(code, groupPay);

                // запись на выплате
                _docEdit.SetGroupPayCD(fm._CodeRec, groupPay);

                // проставляем на екран - добавлены продопорядковые колонки
                _docEdit.AddColumnPay(Env.Instance().Unit.ZrpDoc);
                _docEdit.AddCellPay(ugDocEnter);

                // The GROUPPAY cell is written only when it exists after AddCellPay, so the screen
                // shows the new group number.
                if (ugDocEnter.ActiveRow.Cells.Exists("GROUPPAY"))
                {
                    ugDocEnter.ActiveRow.Cells["GROUPPAY"].Value = groupPay;
                }
            }
        }
        /// <summary>
        /// Отчеты
        /// </summary>
        private void RunReports()
        {
            //2014-03-12 переводим в режим просмотра ячейку если мы находимся в режиме редактирования 
            //и произошло перемещение в другую точку, падает на ошибке
            //если ячейка требует валидации
            if (ugDocEnter.ActiveCell != null && ugDocEnter.ActiveCell.EditorResolved != null)
            {
                ugDocEnter.ActiveCell.EditorResolved.ExitEditMode(false, true);
            }

            PayDocRep.Run();
        }
        /// <summary>
        /// учитываем выбор представления окна, передавая указатель на это окно
        /// </summary>
        private void RunViewTools()
        {
            // isChangeSch is cleared before and after PayDocViewTools.Run. A true value right
            // after Run means the view changed, and PayDoc_Load is rerun with null arguments to
            // rebuild the control.
            isChangeSch = false;

            PayDocViewTools.Run();

            // если вьюха поменялась, то всеравно все сброс надо
            if (isChangeSch)
            {

                PayDoc_Load(null, null);

            }

            isChangeSch = false;
        }
    }
}
