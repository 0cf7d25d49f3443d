/*
 * Binds an AutoSendPDFMailSett object, fetched through GetSett, to the panel's controls and writes
 * edits back into that object as they happen. DataBind must run first. It tidies the stored start
 * date and document types, builds the tables behind the direction and sign-type check lists, fills
 * every control, and only then attaches the handlers for the date, direction, sign-type and
 * activation controls. Two RowChanged handlers keep the direction and sign-type tables consistent.
 * Each one detaches itself while it rewrites rows, so its own writes do not call it again. The
 * remaining handlers each copy one control's state into one setting property.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.AutomaticProcessing;
using System.Collections.Generic;
using MELVILIA.Common;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoSendPDFMailSett : UCAutoProcSettBase
    {
        /// <summary>
        /// Backs the direction combo. It has three rows with CODE -1, 1 and 2, and at most one row
        /// is left checked. Its CODE is stored in DocRoutes, with -1 for the "all" row.
        /// </summary>
        private DataTable _DocRoutes;
        /// <summary>
        /// Backs the sign-type combo. Its rows have CODE -1, 0, 1 and 3. The -1 row means "all" and
        /// is stored as an empty SelectedSignsList.
        /// </summary>
        private DataTable _SignTypesTable;

        private List<DocSendStt> SendSttList = new List<DocSendStt> { DocSendStt.ToSign, DocSendStt.ToPrint, DocSendStt.RequestRefused,
                                                                        DocSendStt.RequestExecuted };
        public UCAutoSendPDFMailSett(AutoProcItemSettBase sett) : base(sett)
        {
            InitializeComponent();
        }

        public override void DataBind()
        {
            if (ZvitClientInterface.Client.Globals.UseAutoProcPathsDefinedInAppConfig)
            {
                _Sett.LoadAppSettings(false);
            }

            #region зашитые стандартные типы документов

            // Every GetSett<AutoSendPDFMailSett>() call in this class feeds the same settings
            // object. Changes made through sett here are therefore the ones the handlers edit
            // later.
            AutoSendPDFMailSett sett = GetSett<AutoSendPDFMailSett>();

            DateTime db = sett.RstStartDate.Date;

            // The stored date is replaced by today, and written back, when the date filter is off
            // or the date sits at either DateTime extreme. For example, UseDateBeg false with any
            // stored date leaves RstStartDate equal to today.
            if (!sett.UseDateBeg || db <= DateTime.MinValue.Date || db >= DateTime.MaxValue.Date)
            {
                db = DateTime.Today;
                sett.RstStartDate = db;
            }

            uDTEditorFromDate.Value = db;

            bool useDateBeg = sett.UseDateBeg;
            var SendImmideatly = sett.SendImmideatly;

            uceDateBeg.Checked = useDateBeg;

            uDTEditorFromDate.Enabled = useDateBeg;

            // The handler is attached only after the initial Value is set, so loading the form
            // does not pass through uDTEditorFromDate_ValueChanged.
            uDTEditorFromDate.ValueChanged += uDTEditorFromDate_ValueChanged;

            var DT = AutoProcHelper.GetHBSDOCType(ZvitClientInterface.Client.Globals.CurrentFirm,
                false,
                 new List<SubSystems>
                                {
                                    SubSystems.CorrespondenceJournal
                                });

            // Walks the rows backward so that deleting a row cannot shift the indices still to be
            // visited. Only rows whose CODE is one of the listed DocType values survive, and that
            // filtered table becomes the document-type list.
            for (int i = DT.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = DT.Rows[i];

                if ((int)row["CODE"] != (int)DocType.IncomePayOrder &&
                    (int)row["CODE"] != (int)DocType.OutcomePayOrder &&
                    (int)row["CODE"] != (int)DocType.OutcomePayOrderWithoutTax &&
                    (int)row["CODE"] != (int)DocType.AccountablePersonMoneyIncomePayOrder &&
                    (int)row["CODE"] != (int)DocType.AccountablePersonMoneyOutcomePayOrder &&
                    (int)row["CODE"] != (int)DocType.AccountablePersonMoneyExpenditurePayOrder &&
                    (int)row["CODE"] != (int)DocType.ControlDocument &&
                    (int)row["CODE"] != (int)DocType.IDocument &&
                    (int)row["CODE"] != (int)DocType.ODocument &&
                    (int)row["CODE"] != (int)DocType.InternalDocument &&
                    (int)row["CODE"] != (int)DocType.IRequest &&
                    (int)row["CODE"] != (int)DocType.ORequest &&
                    (int)row["CODE"] != (int)DocType.IncomeProductWaybill &&
                    (int)row["CODE"] != (int)DocType.OutcomeProductWaybill &&
                    (int)row["CODE"] != (int)DocType.ContractWithClient &&
                    (int)row["CODE"] != (int)DocType.BuhDoc)
                {
                    row.Delete();
                }
            }

            uCmbDocTypes.DataSource = DT;

            //тип документу

            var docTypes = sett.DocTypesList;
            if (docTypes != null && docTypes.Count > 0)
            {
                List<object> list = new List<object>();

                for (int i = docTypes.Count - 1; i >= 0; i--)
                {
                    // DataTable.Select skips deleted rows, so a stored type that was filtered out
                    // above is dropped from the settings. For example, stored [X, IDocument] with
                    // X not kept becomes [IDocument]. The surviving codes are collected in reverse
                    // order.
                    if (DT.Select("CODE = " + docTypes[i].ToString()).Length == 0)
                    {
                        docTypes.RemoveAt(i);
                        continue;
                    }

                    list.Add(docTypes[i]);
                }

                sett.DocTypesList = docTypes;

                uCmbDocTypes.Value = list;
            }
            else
            {
                // With nothing stored, IDocument and ODocument are checked by default.
                uCmbDocTypes.Value = new List<object>() { (int)DocType.IDocument, (int)DocType.ODocument };
            }

            uCmbDocTypes.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
            uCmbDocTypes.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);

            var doctype = GetSett<AutoSendPDFMailSett>().DocRoutes;

            // Maps the stored direction to a row position. -1 gives row 0, 1 gives row 1 and 2
            // gives row 2, which matches the order the rows are added below.
            int index = (doctype == -1) ? 0 : doctype;


            _DocRoutes = new DataTable();
            _DocRoutes.Columns.Add("CODE", typeof(int));
            _DocRoutes.Columns.Add("CHECKED", typeof(bool));
            _DocRoutes.Columns.Add("NUM", typeof(string));

            DataRow dr5 = _DocRoutes.NewRow();
            dr5["CODE"] = -1;
            dr5["CHECKED"] = (doctype == -1);
            dr5["NUM"] = "Всі";

            _DocRoutes.Rows.Add(dr5);

            DataRow dr7 = _DocRoutes.NewRow();
            dr7["CODE"] = 1;
            dr7["CHECKED"] = (doctype == 1);
            dr7["NUM"] = "Вхідні";

            _DocRoutes.Rows.Add(dr7);

            DataRow dr9 = _DocRoutes.NewRow();
            dr9["CODE"] = 2;
            dr9["CHECKED"] = (doctype == 2);
            dr9["NUM"] = "Вихідні";

            _DocRoutes.Rows.Add(dr9);

            ucmbRoute.DataSource = _DocRoutes;

            ucmbRoute.SelectedRow = ucmbRoute.Rows[index];

            // Subscribed after the rows are added and selected, so building the table does not
            // write DocRoutes.
            _DocRoutes.RowChanged += _DocRoutes_RowChanged;

            //Sign Types Table
            _SignTypesTable = new DataTable();
            _SignTypesTable.Columns.Add("CODE", typeof(long));
            _SignTypesTable.Columns.Add("NUM", typeof(string));
            _SignTypesTable.Columns.Add("CHECKED", typeof(bool));

            List<int> selectedSigns = GetSett<AutoSendPDFMailSett>().SelectedSignsList;

            DataRow dr0 = _SignTypesTable.NewRow();
            dr0["CODE"] = -1;
            // An empty SelectedSignsList stands for "all", so only then is the -1 row checked. A
            // list of [0, 3] checks the rows with CODE 0 and 3 and leaves -1 clear.
            dr0["CHECKED"] = (selectedSigns.Count == 0);
            dr0["NUM"] = "Всі";

            _SignTypesTable.Rows.Add(dr0);

            DataRow dr1 = _SignTypesTable.NewRow();
            dr1["CODE"] = 0;
            dr1["CHECKED"] = selectedSigns.Contains(0);
            dr1["NUM"] = "Директор";

            _SignTypesTable.Rows.Add(dr1);

            DataRow dr2 = _SignTypesTable.NewRow();
            dr2["CODE"] = 1;
            dr2["CHECKED"] = selectedSigns.Contains(1);
            dr2["NUM"] = "Бухгалтер";

            _SignTypesTable.Rows.Add(dr2);

            DataRow dr3 = _SignTypesTable.NewRow();
            dr3["CODE"] = 3;
            dr3["CHECKED"] = selectedSigns.Contains(3);
            dr3["NUM"] = "Співробітник";

            _SignTypesTable.Rows.Add(dr3);
            ucmbSigns.DataSource = _SignTypesTable;

            if (selectedSigns.Count == 0)
            {
                // Sets the check through the grid cell once the combo is bound, in addition to the
                // DataRow value set above.
                ucmbSigns.Rows[0].Cells["CHECKED"].Value = true;
            }
            // Attached last so the setup writes above do not run the handler.
            _SignTypesTable.RowChanged += _SignTypesTable_RowChanged;
            //Sign Types Table

            ZvitData.DocJournalDS.CARDSENDSTTDataTable CARDSENDSTT_DT = new ZvitData.DocJournalDS.CARDSENDSTTDataTable();
            CARDSENDSTT_DT.Columns.Add("CHECK", typeof(bool)).DefaultValue = false;

            DataRow dr6 = CARDSENDSTT_DT.LoadDataRow(new object[] { -1, "Не використовується" }, false);

            List<int> arr_sends = sett.IncludedDocStatusList;
            bool makecheck = false;

            foreach (DocSendStt item in SendSttList)
            {
                bool chk;
                if (arr_sends != null)
                    chk = arr_sends.Contains(Convert.ToInt32(item));
                else
                    chk = true;

                if (chk)
                    makecheck = chk;

                CARDSENDSTT_DT.LoadDataRow(new object[] { Convert.ToInt32(item), item, chk }, false);
            }

            dr6["CHECK"] = !makecheck;

            CARDSENDSTT_DT.AcceptChanges();

            #endregion

            _activationPlanCtrl = ucActivationPlacement.Calendar;

            // Each later change to the hour selection goes through activationPlacement_Changed.
            // The initial SelectedHours assignment on the next line comes after the subscription.
            ucActivationPlacement.Changed += activationPlacement_Changed;
            ucActivationPlacement.Calendar.SelectedHours = sett.ActivationHoursList;

            uteEmail.Text = GetSett<AutoSendPDFMailSett>().RecieverEmailString;

            ucSendImmideatly.Checked = GetSett<AutoSendPDFMailSett>().SendImmideatly;
            ucPrintSignInfo.Checked = GetSett<AutoSendPDFMailSett>().PrintSignInfo;
        }

        private void _DocRoutes_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The loop below writes CHECKED on every row. Each write would raise RowChanged again,
            // so the handler stays detached until the finally block.
            _DocRoutes.RowChanged -= _DocRoutes_RowChanged;
            try
            {
                ucmbRoute.BeginUpdate();

                int newRow;

                // ItemArray[1] is CHECKED and ItemArray[0] is CODE, in the column order used in
                // DataBind. A row that became checked selects its own code. A row that became
                // unchecked falls back to -1 and selects the first row.
                if ((bool)e.Row.ItemArray[1])
                {
                    newRow = (int)e.Row.ItemArray[0];
                }
                else
                {
                    newRow = -1;
                    ucmbRoute.SelectedRow = ucmbRoute.Rows[0];
                }

                GetSett<AutoSendPDFMailSett>().DocRoutes = newRow;

                // Now reset the other rows                
                foreach (DataRow dr in _DocRoutes.Rows)
                {
                    // Leaves exactly one checked row, the one matching newRow. For example,
                    // checking the row with CODE 2 sets DocRoutes to 2 and clears the -1 and 1
                    // rows. Unchecking the row with CODE 1 instead sets DocRoutes to -1 and checks
                    // the -1 row.
                    if ((int)dr["CODE"] != newRow)
                    {
                        dr["CHECKED"] = false;
                    }
                    else
                    {
                        dr["CHECKED"] = true;
                    }
                }

                ucmbRoute.Refresh();

                ucmbRoute.EndUpdate();
            }
            finally
            {
                _DocRoutes.RowChanged += _DocRoutes_RowChanged;
            }
        }

        private void _SignTypesTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Detached for the same reason as in _DocRoutes_RowChanged, because the branches below
            // rewrite CHECKED on other rows.
            _SignTypesTable.RowChanged -= _SignTypesTable_RowChanged;
            try
            {
                ucmbSigns.BeginUpdate();

                DataRow[] drs_all = _SignTypesTable.Select("CODE = -1");
                DataRow[] drs_signtypes = _SignTypesTable.Select("CODE > -1 AND CHECKED = 'True'");

                // With no specific type checked, the "all" row is forced on and the stored list is
                // emptied.
                if (drs_signtypes.Length == 0)
                {
                    drs_all[0]["CHECKED"] = true;
                    GetSett<AutoSendPDFMailSett>().SelectedSignsList = new List<int>();
                }
                else
                {
                    List<int> arr_sign = new List<int>() { };
                    // The "all" row was itself just checked, so every specific type is cleared.
                    // arr_sign stays empty, which stores "all".
                    if (Convert.ToBoolean(drs_all[0]["CHECKED"]) &&
                        Convert.ToInt64(e.Row["CODE"]) == -1)
                    {
                        foreach (DataRow dr in drs_signtypes)
                        {
                            dr["CHECKED"] = false;
                        }
                    }
                    else
                    {
                        // A specific type changed, so "all" is cleared and the checked codes are
                        // stored. For example, checking code 1 while "all" was on stores [1].
                        // Unchecking it again leaves none, which takes the first branch and stores
                        // [].
                        drs_all[0]["CHECKED"] = false;

                        foreach (DataRow dr in drs_signtypes)
                        {
                            arr_sign.Add(Convert.ToInt32(dr["CODE"]));
                        }
                    }

                    GetSett<AutoSendPDFMailSett>().SelectedSignsList = arr_sign;
                }

                ucmbSigns.EndUpdate();

                bool m = Convert.ToBoolean(drs_all[0]["CHECKED"]);

                // Writes the opposite value and then the real one, so the first grid cell goes
                // through a change even when its value is unchanged. The handler is still detached
                // during both writes.
                ucmbSigns.Rows[0].Cells["CHECKED"].Value = !m;
                ucmbSigns.Rows[0].Cells["CHECKED"].Value = m;
            }
            finally
            {
                _SignTypesTable.RowChanged += _SignTypesTable_RowChanged;
            }
        }

        private void uCmbDocTypes_TextChanged(object sender, EventArgs e)
        {
            if (uCmbDocTypes.Value != null)
            {
                // The combo's value is the checked items, since EditorValueSource is CheckedItems.
                // They are joined with SEP, so codes 3 and 7 become "3,7". A null value stores an
                // empty string.
                List<object> lo = (List<object>)uCmbDocTypes.Value;

                string res = string.Empty;

                foreach (object o in lo)
                {
                    if (!string.IsNullOrEmpty(res))
                    {
                        res += SEP;
                    }

                    res += o.ToString();
                }

                GetSett<AutoSendPDFMailSett>().DocTypesString = res;
            }
            else
            {
                GetSett<AutoSendPDFMailSett>().DocTypesString = string.Empty;
            }
        }

        private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
        {
            uDTEditorFromDate.Enabled = uceDateBeg.Checked;
            // The date editor is enabled only while the start-date filter is on.
            GetSett<AutoSendPDFMailSett>().UseDateBeg = uceDateBeg.Checked;
        }

        private void uceSendImmideatly_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<AutoSendPDFMailSett>().SendImmideatly = ucSendImmideatly.Checked;
        }

        private void uteEmail_TextChanged(object sender, EventArgs e)
        {
            // A null editor value is stored as an empty string rather than null.
            if (uteEmail.Value != null)
            {
                GetSett<AutoSendPDFMailSett>().RecieverEmailString = uteEmail.Text;
            }
            else
            {
                GetSett<AutoSendPDFMailSett>().RecieverEmailString = string.Empty;
            }
        }

        private void uDTEditorFromDate_ValueChanged(object sender, EventArgs e)
        {
            // The chosen date is stored only while the filter is on. Otherwise RstStartDate
            // becomes DateTime.MinValue, and DataBind later replaces that with today.
            if (uceDateBeg.Checked)
            {
                GetSett<AutoSendPDFMailSett>().RstStartDate = uDTEditorFromDate.DateTime;
                return;
            }

            GetSett<AutoSendPDFMailSett>().RstStartDate = DateTime.MinValue;
        }

        private bool CheckWriteAccess(string path)
        {
            try
            {
                FileStream fs = File.Create(Path.Combine(path, Path.GetRandomFileName()),
                    1,
                    FileOptions.DeleteOnClose);

                fs.Close();
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected void ReadPdfActivationPlan(UCActivationSendPDFPlan ctrl)
        {
            GetSett<AutoSendPDFMailSett>().ActivationHoursList = ctrl.SelectedHours;
        }

        public const char SEP = ',';

        private UCActivationSendPDFPlan _activationPlanCtrl;

        private void ctrl_Changed()
        {
            this.ReadPdfActivationPlan(_activationPlanCtrl);
        }

        private void uosExpType_ValueChanged(object sender, EventArgs e)
        {
        }

        private void activationPlacement_Changed()
        {
            this.GetSett<AutoSendPDFMailSett>().ActivationHoursList = this.ucActivationPlacement.Calendar.SelectedHours;

            // Clears NextActivation each time the selected hours change.
            this.GetSett<AutoSendPDFMailSett>().NextActivation = null;
        }

        private void ubExecuteNow_Click(object sender, System.EventArgs e)
        {        }

        private void ucPrintSignInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            this.GetSett<AutoSendPDFMailSett>().PrintSignInfo = ucPrintSignInfo.Checked;
        }
    }
}
