/*
 * A WinForms settings panel that edits an AutoComparisonERPN settings object obtained through
 * GetSett. DataBind copies the stored settings into the controls, filling in default dates and an
 * address book entry, while _UpdateSettingsLock is set. After that, control events call
 * UpdateAutoprocSett, which writes the whole control state back into the settings object, and most
 * handlers also change which controls are enabled. ValidateControls checks the two day counts
 * against MIN_CNT_DAYSBEFORE..MAX_CNT_DAYSBEFORE. The date editor handlers clamp their values and
 * unsubscribe themselves while doing so, so their own corrective assignments do not re-enter them.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// Налаштування автоматичної звірки з ЄРПН
	/// </summary>
	public class UCAutoComparisonERPN : UCAutoProcSettBase
	{
	    /// <summary>
	    /// Set to true for the whole of DataBind so that events raised while controls are being
	    /// filled do not write half-loaded control state into the settings. UpdateAutoprocSett
	    /// returns at once while this is set.
	    /// </summary>
	    private bool _UpdateSettingsLock;

        /// <summary>Мінімальна кількість днів для запиту декларацій</summary>
        private const int MIN_CNT_DAYSBEFORE = 2;

        /// <summary>Максимальна кількість днів для запиту декларацій</summary>
        private const int MAX_CNT_DAYSBEFORE = 30;

        /// <summary>
        /// At the control level both numeric editors accept 1..MAX_CNT_DAYSBEFORE. ValidateControls
        /// enforces the narrower 2..30 range only when the "daysBefore" option is chosen.
        /// </summary>
        public UCAutoComparisonERPN(AutoProcItemSettBase sett) : base(sett)
        {
            InitializeComponent();

            this.unEByDate.MinValue = 1;
            this.unEByDate.MaxValue = MAX_CNT_DAYSBEFORE;

            this.unEByList.MinValue = 1;
            this.unEByList.MaxValue = MAX_CNT_DAYSBEFORE;
            
            // The same 455-day lower bound is applied again in udteDateBegSMKOR_ValueChanged.
            // DateTime.Today is read here only once, so this MinDate is relative to when the
            // control was created.
            this.udteDateBegSMKOR.MinDate = DateTime.Today.AddDays(-455);

        }

        #region UPDATE SETTINGS

        private void uChEByDate_CheckedChanged(object sender, EventArgs e)
        {
            this.uGrpBoxbydate.Enabled = uChEByDate.Checked;
            UpdateAutoprocSett();
        }

        private void uChEByList_CheckedChanged(object sender, EventArgs e)
        {
            this.uGrpBoxbylist.Enabled = uChEByList.Checked;
            UpdateAutoprocSett();
        }

        /// <summary>
        /// Rewrites every setting from the current control state rather than only the changed one,
        /// so any handler can call it after any change.
        /// </summary>
        private void UpdateAutoprocSett()
        {
            if (this._UpdateSettingsLock)
            {
                return;
            }

            this.GetSett<AutoComparisonERPN>().SendReqForDate = uChEByDate.Checked;            

            // The option sets carry the data values "yesterday" and "daysBefore". "yesterday"
            // stores a count of 1; otherwise the numeric editor's value is stored, or its MinValue
            // (1) when the editor is empty (DBNull). Example: "daysBefore" with 7 in the editor
            // stores CntSendForDate = 7.
            if (uOptSByDate.CheckedItem.DataValue.ToString().Equals("yesterday"))
                this.GetSett<AutoComparisonERPN>().CntSendForDate = 1;
            else
                this.GetSett<AutoComparisonERPN>().CntSendForDate = this.unEByDate.Value != DBNull.Value ? Convert.ToInt32(this.unEByDate.Value) : Convert.ToInt32(this.unEByDate.MinValue);

            this.GetSett<AutoComparisonERPN>().SendReqForList = uChEByList.Checked;            

            if (uOptSByList.CheckedItem.DataValue.ToString().Equals("yesterday"))
                this.GetSett<AutoComparisonERPN>().CntSendForList = 1;
            else
                this.GetSett<AutoComparisonERPN>().CntSendForList = this.unEByList.Value != DBNull.Value ? Convert.ToInt32(this.unEByList.Value) : Convert.ToInt32(this.unEByList.MinValue);

            // запит не даних немає документів
            this.GetSett<AutoComparisonERPN>().SendReqByAnsw = uceCreateReq.Checked;

            // Each date bound counts only when uceCreateReq is also checked. Unchecking
            // uceCreateReq therefore clears both bounds in the settings, even though the bound
            // checkboxes keep their state.
            bool useDateBeg = uceDateBeg.Checked && uceCreateReq.Checked;
            bool useDateEnd = uceDateEnd.Checked && uceCreateReq.Checked;

            this.GetSett<AutoComparisonERPN>().UseDateBeg = useDateBeg;
            this.GetSett<AutoComparisonERPN>().UseDateEnd = useDateEnd;

            // An unused start bound is stored as DateTime.MinValue and an unused end bound as
            // DateTime.MaxValue. DataBind treats either sentinel as "no date" and puts a default
            // in the editor instead.
            if (useDateBeg)
                this.GetSett<AutoComparisonERPN>().RstStartDate = this.uDTEditorFromDate.DateTime;
            else
                this.GetSett<AutoComparisonERPN>().RstStartDate = DateTime.MinValue;

            if (useDateEnd)
                this.GetSett<AutoComparisonERPN>().RstEndDate = this.uDTEditorToDate.DateTime;
            else
                this.GetSett<AutoComparisonERPN>().RstEndDate = DateTime.MaxValue;

            // Рішення до ЄРПН
            this.GetSett<AutoComparisonERPN>().SendReqSMKOR = uceCreateReqSMKOR.Checked;
            // When the request is off, the start date is stored as the DateTime.MinValue sentinel.
            // DataBind replaces that sentinel with yesterday's date on the next load.
            if (uceCreateReqSMKOR.Checked)
                this.GetSett<AutoComparisonERPN>().RstStartDateSMKOR = this.udteDateBegSMKOR.DateTime;
            else
                this.GetSett<AutoComparisonERPN>().RstStartDateSMKOR = DateTime.MinValue;

            this.GetSett<AutoComparisonERPN>().SendAgainReq = this.uChEAgain.Checked;
            int interval;
            // The combo is a DropDown, so the user can type into it. The value is parsed from its
            // string form, and text that is not an integer leaves the stored interval unchanged.
            if (int.TryParse(Convert.ToString(this.uCEditorInterval.Value), out interval))
                this.GetSett<AutoComparisonERPN>().SendAgainTimeInterval = interval;
            
        }

        #endregion UPDATE SETTINGS

        #region DATA BIND

        /// <summary>Заповнити дані</summary>
        public override void DataBind()
        {
            // Released only at the very end, after every control and the activation plan have been
            // restored.
            this._UpdateSettingsLock = true;

            AutoComparisonERPN sett = this.GetSett<AutoComparisonERPN>();
            
            this.uChEByDate.Checked = sett.SendReqForDate;
            this.uChEByList.Checked = sett.SendReqForList;
            this.uChEAgain.Checked = sett.SendAgainReq;

            this.uceCreateReq.Checked = sett.SendReqByAnsw;
            this.uceCreateReqSMKOR.Checked = sett.SendReqSMKOR;

            // A stored count above 1 selects option index 1 ("daysBefore") and shows that count. A
            // count of 1 or less selects "yesterday" and resets the editor to MIN_CNT_DAYSBEFORE.
            // Example: 5 gives index 1 with 5 in the editor; 1 gives index 0 with 2 in the editor.
            int cnt = sett.CntSendForDate;
            if (cnt > 1)
            {
                this.uOptSByDate.CheckedIndex = 1;
                this.unEByDate.Value = cnt;
            }
            else
            {
                this.uOptSByDate.CheckedIndex = 0;
                this.unEByDate.Value = MIN_CNT_DAYSBEFORE;
            }

            cnt = sett.CntSendForList;
            if (cnt > 1)
            {
                this.uOptSByList.CheckedIndex = 1;
                this.unEByList.Value = cnt;
            }
            else
            {
                this.uOptSByList.CheckedIndex = 0;
                this.unEByList.Value = MIN_CNT_DAYSBEFORE;
            }


            // If the start bound is unused or holds a sentinel, the editor shows the date 15 days
            // before today. That date is also written into RstStartDate, even though UseDateBeg
            // stays false.
            DateTime val = sett.RstStartDate.Date;
            if (!sett.UseDateBeg || val == DateTime.MinValue.Date || val == DateTime.MaxValue.Date)
            {
                val = DateTime.Today.AddDays(-15);
                sett.RstStartDate = val;
            }
            this.uDTEditorFromDate.Value = val;

            val = sett.RstEndDate.Date;
            // Same rule as the start bound, but the default end date is today.
            if(!sett.UseDateEnd || val == DateTime.MinValue.Date || val == DateTime.MaxValue.Date)
            {
                val = DateTime.Today;
                sett.RstEndDate = val;
            }
            this.uDTEditorToDate.Value = val;

            // The Enabled states are taken from the stored flags. The date editors' Enabled values
            // are assigned after the Checked assignments, so this combined condition overrides
            // whatever the CheckedChanged handlers set when they run.
            bool useDateBeg = sett.UseDateBeg;
            bool useDateEnd = sett.UseDateEnd;
            bool useCReq = sett.SendReqByAnsw;

            this.uceDateBeg.Enabled = useCReq;
            this.uceDateEnd.Enabled = useCReq;

            this.uceDateBeg.Checked = useDateBeg;
            this.uceDateEnd.Checked = useDateEnd;

            this.uDTEditorFromDate.Enabled = useDateBeg && useCReq;
            this.uDTEditorToDate.Enabled = useDateEnd && useCReq;

            // The period editors get their ValueChanged handlers only here, after their values are
            // set above, so loading does not run the clamping logic on them.
            this.uDTEditorFromDate.ValueChanged += new EventHandler(this.uDTEditorFromDate_ValueChanged);
            this.uDTEditorToDate.ValueChanged += new EventHandler(this.uDTEditorToDate_ValueChanged);

            // Рішення до ЄРПН
            val = sett.RstStartDateSMKOR.Date;
            // This default to yesterday applies whenever the stored date is a sentinel, whether or
            // not SendReqSMKOR is on.
            if (val == DateTime.MinValue.Date || val == DateTime.MaxValue.Date)
            {
                val = DateTime.Today.AddDays(-1);
                sett.RstStartDateSMKOR = val;
            }
            // This editor's ValueChanged handler is wired in InitializeComponent, so this
            // assignment runs its clamp. A stored date older than 455 days is raised to that
            // limit, and the handler's call to UpdateAutoprocSett returns because the lock is set.
            this.udteDateBegSMKOR.Value = val;

            this.udteDateBegSMKOR.Enabled = sett.SendReqSMKOR;


            // If no list item has the stored interval as its data value, the combo keeps the value
            // it already had.
            Infragistics.Win.ValueListItem item = this.uCEditorInterval.ValueList.FindByDataValue(sett.SendAgainTimeInterval);
            if (item != null)
                this.uCEditorInterval.Value = item.DataValue;

            // Runs after all values are loaded, so the group boxes and editors match the loaded
            // options.
            this.EnableComponents();

            // The address is looked up by CODE when the stored id is positive. If there is no id
            // or no matching row, the first row whose RCVPARENT is 0 is used instead.
            long? govID = sett.GovAddrBookId;
            var dt = ZvitInterface.ObjHelper.GetIMail.GetAddrListByType(ZvitInterface.MailAddrType.FromHABToSiasd, Client.Globals.CurrentFirm);
            System.Data.DataRow[] rr = null;
            //Шукаємо
            if (govID != null && govID > 0)
            {
                rr = dt.Select(string.Format("CODE = {0}", govID.Value));
            }
            if (rr == null || rr.Length == 0)
                rr = dt.Select(string.Format("RCVPARENT = '{0}'", 0));
            // The first matching row is shown as "name (email)" and its CODE is written into
            // GovAddrBookId. A missing or unmatched id is replaced by the fallback row's code.
            // When no row matches at all, nothing changes.
            if (rr.Length != 0)
            {
                this.utxtAdrBook.Text = rr[0]["RCVNAME"].ToString() + " (" + rr[0]["RCVEMAIL"]?.ToString() + ")";
                sett.GovAddrBookId = Convert.ToInt64(rr[0]["CODE"]);
            }

            // The address editor and its label are hidden whatever the lookup found, yet the
            // lookup above still sets GovAddrBookId.
            this.utxtAdrBook.Visible = false;
            this.ultraLabel5.Visible = false;


            this.RestoreActivationPlan(this.ucActivationPlacement1);

            this._UpdateSettingsLock = false;
        }

        #endregion DATA BIND

        #region VALIDATE DATA

        /// <summary>Перевірити установлені дані на коректність</summary>
        /// <returns>Чи вдала провірка данних</returns>
        public override bool ValidateControls(bool showMessage)
        {
            // Only option index 1 ("daysBefore") is checked, and an empty editor passes. The list
            // count is checked only when the date count has passed, so a single message covers
            // either failure. Example: 1 with index 1 fails, because it is below 2, even though
            // the editor itself allows 1.
            bool hasErrors = false;
            if (this.uOptSByDate.CheckedIndex == 1 && this.unEByDate.Value != null && this.unEByDate.Value != DBNull.Value)
            {
                int val = Convert.ToInt32(this.unEByDate.Value);
                if (val < MIN_CNT_DAYSBEFORE || val > MAX_CNT_DAYSBEFORE)
                {
                    hasErrors = true;
                }
            }

            if (!hasErrors && this.uOptSByList.CheckedIndex == 1 && this.unEByList.Value != null && this.unEByList.Value != DBNull.Value)
            {
                int val = Convert.ToInt32(this.unEByList.Value);
                if (val < MIN_CNT_DAYSBEFORE || val > MAX_CNT_DAYSBEFORE)
                {
                    hasErrors = true;
                }
            }

            // Returns true when both counts pass. The message is shown only when showMessage is
            // set.
            if (hasErrors && showMessage)
            {
                MsgBox.Show(String.Format("Кількість днів повинна бути в межах від {0} до {1}. ",
                             MIN_CNT_DAYSBEFORE, MAX_CNT_DAYSBEFORE), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return !hasErrors;
        }

        #endregion VALIDATE DATA

        /// <summary>вибір адреси податкової служби</summary>
        private void utxtAdrBook_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {            
            // When the returned row is null, the text and GovAddrBookId are left as they are.
            ZvitData.MailAddrBookDS.ADDRBOOKRow row = EvreTix.Mail.FormSelAddr.ShowSelAddr(ZvitInterface.MailAddrType.FromHABToSiasd, 0, false);
            if (row != null)
            {
                this.utxtAdrBook.Text = row["RCVNAME"].ToString() + " (" + row["RCVEMAIL"]?.ToString() + ")";
                this.GetSett<AutoComparisonERPN>().GovAddrBookId = (long)row.CODE;
            }
        }

        #region ComponentEventHandlers

        /// <summary>
        /// Shared by both enable checkboxes, both option sets and both numeric editors. It stores
        /// the settings first and then refreshes which controls are enabled.
        /// </summary>
        private void Some_ValueChanged(object sender, EventArgs e)
        {
            UpdateAutoprocSett();
            EnableComponents();
        }

        /// <summary>
        /// Each numeric day editor is enabled only while its option set is on index 1
        /// ("daysBefore"). The interval combo follows the repeat checkbox.
        /// </summary>
        private void EnableComponents()
        {
            this.uGrpBoxbylist.Enabled = uChEByList.Checked;
            this.uGrpBoxbydate.Enabled = uChEByDate.Checked;
            this.unEByDate.Enabled = this.uOptSByDate.CheckedIndex == 1;
            this.unEByList.Enabled = this.uOptSByList.CheckedIndex == 1;

            this.uCEditorInterval.Enabled = this.uChEAgain.Checked;
        }

        private void uChEAgain_CheckedChanged(object sender, EventArgs e)
        {
            this.uCEditorInterval.Enabled = this.uChEAgain.Checked;
            UpdateAutoprocSett();
        }

        private void uCEditorInterval_ValueChanged(object sender, EventArgs e)
        {
            UpdateAutoprocSett();
        }

        /// <summary>
        /// Enables the start editor from this checkbox alone. uceCreateReq_CheckedChanged and
        /// DataBind combine it with uceCreateReq.
        /// </summary>
        private void uceDateBeg_CheckedChanged(object sender, EventArgs e)
        {
            this.uDTEditorFromDate.Enabled = this.uceDateBeg.Checked;
            UpdateAutoprocSett();
        }

        private void uceDateEnd_CheckedChanged(object sender, EventArgs e)
        {
            this.uDTEditorToDate.Enabled = this.uceDateEnd.Checked;
            UpdateAutoprocSett();
        }
        
        /// <summary>
        /// Unsubscribes itself so that the corrective assignments below do not re-enter it, then
        /// resubscribes before storing. A date after today becomes today. If the date is later than
        /// the end date and UseDateEnd was last stored as true, it is set equal to the end date.
        /// Example: from the 10th with to the 5th gives from the 5th.
        /// </summary>
        private void uDTEditorFromDate_ValueChanged(object sender, System.EventArgs e)
        {
            this.uDTEditorFromDate.ValueChanged -= new EventHandler(this.uDTEditorFromDate_ValueChanged);
            if (this.uDTEditorFromDate.DateTime > DateTime.Today)
            {
                this.uDTEditorFromDate.Value = DateTime.Today;
            }
            if (this.uDTEditorFromDate.DateTime > this.uDTEditorToDate.DateTime && this.GetSett<AutoComparisonERPN>().UseDateEnd)
            {
                this.uDTEditorFromDate.Value = this.uDTEditorToDate.Value;
            }
            this.uDTEditorFromDate.ValueChanged += new EventHandler(this.uDTEditorFromDate_ValueChanged);
            UpdateAutoprocSett();
        }

        /// <summary>
        /// Mirror of the start handler: an end date after today becomes today. If the start is
        /// later than the end and UseDateBeg is stored as true, the end is raised to equal the
        /// start.
        /// </summary>
        private void uDTEditorToDate_ValueChanged(object sender, System.EventArgs e)
        {
            this.uDTEditorToDate.ValueChanged -= new EventHandler(this.uDTEditorToDate_ValueChanged);
            if (this.uDTEditorToDate.DateTime > DateTime.Today)
            {
                this.uDTEditorToDate.Value = DateTime.Today;
            }
            if (this.uDTEditorFromDate.DateTime > this.uDTEditorToDate.DateTime && this.GetSett<AutoComparisonERPN>().UseDateBeg)
            {
                this.uDTEditorToDate.Value = this.uDTEditorFromDate.Value;
            }
            this.uDTEditorToDate.ValueChanged += new EventHandler(this.uDTEditorToDate_ValueChanged);
            UpdateAutoprocSett();
        }

        /// <summary>
        /// The date editors need both this checkbox and their own bound checkbox, the same
        /// condition UpdateAutoprocSett uses for UseDateBeg/UseDateEnd.
        /// </summary>
        private void uceCreateReq_CheckedChanged(object sender, EventArgs e)
        {
            this.uceDateBeg.Enabled = this.uceCreateReq.Checked;
            this.uceDateEnd.Enabled = this.uceCreateReq.Checked;
            
            this.uDTEditorFromDate.Enabled = this.uceCreateReq.Checked && uceDateBeg.Checked;
            this.uDTEditorToDate.Enabled = this.uceCreateReq.Checked && uceDateEnd.Checked;
            UpdateAutoprocSett();
        }

        private void uceCreateReqSMKOR_CheckedChanged(object sender, EventArgs e)
        {
            this.udteDateBegSMKOR.Enabled = this.uceCreateReqSMKOR.Checked;
            UpdateAutoprocSett();
        }
        
        // валідатор мінімально можливої дати
        private void udteDateBegSMKOR_ValueChanged(object sender, EventArgs e)
        {
            // Unsubscribes itself while it clamps. A date of today or later becomes yesterday, and
            // a date earlier than 455 days ago is raised to that limit. Example: choosing today
            // stores yesterday.
            this.udteDateBegSMKOR.ValueChanged -= new EventHandler(this.udteDateBegSMKOR_ValueChanged);

            if (this.udteDateBegSMKOR.DateTime >= DateTime.Today)
                this.udteDateBegSMKOR.Value = DateTime.Today.AddDays(-1);

            if (this.udteDateBegSMKOR.DateTime < DateTime.Today.AddDays(-455))
                this.udteDateBegSMKOR.Value = DateTime.Today.AddDays(-455);

            this.udteDateBegSMKOR.ValueChanged += new EventHandler(this.udteDateBegSMKOR_ValueChanged);
            UpdateAutoprocSett();
        }
        #endregion ComponentEventHandlers

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires the controls. The checkboxes are checked, the option sets
        /// start on "yesterday" and the numeric editors hold 2. The two period editors get their
        /// handlers only in DataBind.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            this.uChEByDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEByList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtAdrBook = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.unEByDate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uOptSByDate = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.unEByList = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uOptSByList = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uGrpBoxbydate = new Infragistics.Win.Misc.UltraGroupBox();
            this.uGrpBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uGrpBoxbylist = new Infragistics.Win.Misc.UltraGroupBox();
            this.uGrpBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uChEAgain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEditorInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucActivationPlacement1 = new UCActivationPlacement();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPeriod = new Infragistics.Win.Misc.UltraPanel();
            this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uDTEditorToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uDTEditorFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uceCreateReq = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.udteDateBegSMKOR = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uceCreateReqSMKOR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uChEByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEByList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSByDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEByList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSByList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxbydate)).BeginInit();
            this.uGrpBoxbydate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBox1)).BeginInit();
            this.uGrpBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxbylist)).BeginInit();
            this.uGrpBoxbylist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBox2)).BeginInit();
            this.uGrpBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEAgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlPeriod.ClientArea.SuspendLayout();
            this.pnlPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBegSMKOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReqSMKOR)).BeginInit();
            this.SuspendLayout();
            // 
            // uChEByDate
            // 
            this.uChEByDate.AutoSize = true;
            this.uChEByDate.Checked = true;
            this.uChEByDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uChEByDate.Location = new System.Drawing.Point(16, 7);
            this.uChEByDate.Margin = new System.Windows.Forms.Padding(4);
            this.uChEByDate.Name = "uChEByDate";
            this.uChEByDate.Size = new System.Drawing.Size(191, 20);
            this.uChEByDate.TabIndex = 0;
            this.uChEByDate.Text = "відправка запиту \"На дату\"";
            this.uChEByDate.CheckedChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // uChEByList
            // 
            this.uChEByList.AutoSize = true;
            this.uChEByList.Checked = true;
            this.uChEByList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uChEByList.Location = new System.Drawing.Point(17, 7);
            this.uChEByList.Margin = new System.Windows.Forms.Padding(4);
            this.uChEByList.Name = "uChEByList";
            this.uChEByList.Size = new System.Drawing.Size(213, 20);
            this.uChEByList.TabIndex = 1;
            this.uChEByList.Text = "відправка запиту \"За списком\"";
            this.uChEByList.CheckedChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(25, 384);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(182, 17);
            this.ultraLabel5.TabIndex = 41;
            this.ultraLabel5.Text = "Адреса податкової інспекції:";
            // 
            // utxtAdrBook
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.utxtAdrBook.Appearance = appearance1;
            this.utxtAdrBook.BackColor = System.Drawing.Color.White;
            editorButton1.Text = "...";
            this.utxtAdrBook.ButtonsRight.Add(editorButton1);
            this.utxtAdrBook.Location = new System.Drawing.Point(327, 378);
            this.utxtAdrBook.Margin = new System.Windows.Forms.Padding(4);
            this.utxtAdrBook.Name = "utxtAdrBook";
            this.utxtAdrBook.ReadOnly = true;
            this.utxtAdrBook.Size = new System.Drawing.Size(408, 24);
            this.utxtAdrBook.TabIndex = 42;
            this.utxtAdrBook.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtAdrBook_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(236, 47);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(47, 17);
            this.ultraLabel1.TabIndex = 42;
            this.ultraLabel1.Text = "дні(-в).";
            // 
            // unEByDate
            // 
            this.unEByDate.Location = new System.Drawing.Point(132, 41);
            this.unEByDate.Margin = new System.Windows.Forms.Padding(4);
            this.unEByDate.MaskInput = "nnn";
            this.unEByDate.MaxValue = 30;
            this.unEByDate.Name = "unEByDate";
            this.unEByDate.PromptChar = ' ';
            this.unEByDate.Size = new System.Drawing.Size(89, 24);
            this.unEByDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.unEByDate.TabIndex = 33;
            this.unEByDate.Value = 2;
            this.unEByDate.ValueChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // uOptSByDate
            // 
            this.uOptSByDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptSByDate.CheckedIndex = 0;
            valueListItem1.DataValue = "yesterday";
            valueListItem1.DisplayText = "за минулу дату";
            valueListItem2.DataValue = "daysBefore";
            valueListItem2.DisplayText = "за останні";
            this.uOptSByDate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uOptSByDate.ItemSpacingVertical = 10;
            this.uOptSByDate.Location = new System.Drawing.Point(13, 10);
            this.uOptSByDate.Margin = new System.Windows.Forms.Padding(4);
            this.uOptSByDate.Name = "uOptSByDate";
            this.uOptSByDate.Size = new System.Drawing.Size(295, 58);
            this.uOptSByDate.TabIndex = 1;
            this.uOptSByDate.Text = "за минулу дату";
            this.uOptSByDate.ValueChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(236, 47);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(47, 17);
            this.ultraLabel2.TabIndex = 43;
            this.ultraLabel2.Text = "дні(-в).";
            // 
            // unEByList
            // 
            this.unEByList.Location = new System.Drawing.Point(132, 41);
            this.unEByList.Margin = new System.Windows.Forms.Padding(4);
            this.unEByList.MaskInput = "nnn";
            this.unEByList.MaxValue = 30;
            this.unEByList.Name = "unEByList";
            this.unEByList.PromptChar = ' ';
            this.unEByList.Size = new System.Drawing.Size(89, 24);
            this.unEByList.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.unEByList.TabIndex = 34;
            this.unEByList.Value = 2;
            this.unEByList.ValueChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // uOptSByList
            // 
            this.uOptSByList.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptSByList.CheckedIndex = 0;
            valueListItem3.DataValue = "yesterday";
            valueListItem3.DisplayText = "за минулу дату";
            valueListItem4.DataValue = "daysBefore";
            valueListItem4.DisplayText = "за останні";
            this.uOptSByList.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.uOptSByList.ItemSpacingVertical = 10;
            this.uOptSByList.Location = new System.Drawing.Point(13, 10);
            this.uOptSByList.Margin = new System.Windows.Forms.Padding(4);
            this.uOptSByList.Name = "uOptSByList";
            this.uOptSByList.Size = new System.Drawing.Size(295, 58);
            this.uOptSByList.TabIndex = 2;
            this.uOptSByList.Text = "за минулу дату";
            this.uOptSByList.ValueChanged += new System.EventHandler(this.Some_ValueChanged);
            // 
            // uGrpBoxbydate
            // 
            this.uGrpBoxbydate.Controls.Add(this.ultraLabel1);
            this.uGrpBoxbydate.Controls.Add(this.unEByDate);
            this.uGrpBoxbydate.Controls.Add(this.uOptSByDate);
            this.uGrpBoxbydate.Location = new System.Drawing.Point(43, 28);
            this.uGrpBoxbydate.Margin = new System.Windows.Forms.Padding(4);
            this.uGrpBoxbydate.Name = "uGrpBoxbydate";
            this.uGrpBoxbydate.Size = new System.Drawing.Size(336, 75);
            this.uGrpBoxbydate.TabIndex = 45;
            // 
            // uGrpBox1
            // 
            this.uGrpBox1.Controls.Add(this.uGrpBoxbydate);
            this.uGrpBox1.Controls.Add(this.uChEByDate);
            this.uGrpBox1.Location = new System.Drawing.Point(9, 46);
            this.uGrpBox1.Margin = new System.Windows.Forms.Padding(4);
            this.uGrpBox1.Name = "uGrpBox1";
            this.uGrpBox1.Size = new System.Drawing.Size(405, 110);
            this.uGrpBox1.TabIndex = 45;
            // 
            // uGrpBoxbylist
            // 
            this.uGrpBoxbylist.Controls.Add(this.ultraLabel2);
            this.uGrpBoxbylist.Controls.Add(this.unEByList);
            this.uGrpBoxbylist.Controls.Add(this.uOptSByList);
            this.uGrpBoxbylist.Location = new System.Drawing.Point(42, 28);
            this.uGrpBoxbylist.Margin = new System.Windows.Forms.Padding(4);
            this.uGrpBoxbylist.Name = "uGrpBoxbylist";
            this.uGrpBoxbylist.Size = new System.Drawing.Size(336, 75);
            this.uGrpBoxbylist.TabIndex = 46;
            // 
            // uGrpBox2
            // 
            this.uGrpBox2.Controls.Add(this.uChEByList);
            this.uGrpBox2.Controls.Add(this.uGrpBoxbylist);
            this.uGrpBox2.Location = new System.Drawing.Point(423, 46);
            this.uGrpBox2.Margin = new System.Windows.Forms.Padding(4);
            this.uGrpBox2.Name = "uGrpBox2";
            this.uGrpBox2.Size = new System.Drawing.Size(405, 110);
            this.uGrpBox2.TabIndex = 47;
            // 
            // uChEAgain
            // 
            this.uChEAgain.AutoSize = true;
            this.uChEAgain.Location = new System.Drawing.Point(27, 337);
            this.uChEAgain.Margin = new System.Windows.Forms.Padding(4);
            this.uChEAgain.Name = "uChEAgain";
            this.uChEAgain.Size = new System.Drawing.Size(541, 20);
            this.uChEAgain.TabIndex = 48;
            this.uChEAgain.Text = "повторно формувати та відправляти запит по причині відсутності документів кожні";
            this.uChEAgain.CheckedChanged += new System.EventHandler(this.uChEAgain_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(904, 338);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(40, 17);
            this.ultraLabel3.TabIndex = 49;
            this.ultraLabel3.Text = "годин";
            // 
            // uCEditorInterval
            // 
            this.uCEditorInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = 2;
            valueListItem5.DisplayText = "2";
            valueListItem6.DataValue = 4;
            valueListItem6.DisplayText = "4";
            valueListItem7.DataValue = 6;
            valueListItem7.DisplayText = "6";
            valueListItem8.DataValue = 8;
            valueListItem8.DisplayText = "8";
            valueListItem9.DataValue = 10;
            valueListItem9.DisplayText = "10";
            valueListItem10.DataValue = 20;
            valueListItem10.DisplayText = "20";
            this.uCEditorInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.uCEditorInterval.Location = new System.Drawing.Point(791, 335);
            this.uCEditorInterval.Margin = new System.Windows.Forms.Padding(4);
            this.uCEditorInterval.Name = "uCEditorInterval";
            this.uCEditorInterval.Size = new System.Drawing.Size(99, 24);
            this.uCEditorInterval.TabIndex = 57;
            this.uCEditorInterval.ValueChanged += new System.EventHandler(this.uCEditorInterval_ValueChanged);
            // 
            // ucActivationPlacement1
            // 
            this.ucActivationPlacement1.AutoSizeButton = false;
            this.ucActivationPlacement1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement1.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement1.Margin = new System.Windows.Forms.Padding(5);
            this.ucActivationPlacement1.Name = "ucActivationPlacement1";
            this.ucActivationPlacement1.Size = new System.Drawing.Size(1003, 37);
            this.ucActivationPlacement1.TabIndex = 58;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.pnlPeriod);
            this.ultraGroupBox1.Controls.Add(this.uceCreateReq);
            this.ultraGroupBox1.Location = new System.Drawing.Point(9, 164);
            this.ultraGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(819, 79);
            this.ultraGroupBox1.TabIndex = 59;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(19, 39);
            this.ultraLabel6.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(51, 17);
            this.ultraLabel6.TabIndex = 61;
            this.ultraLabel6.Text = "Період:";
            // 
            // pnlPeriod
            // 
            this.pnlPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // pnlPeriod.ClientArea
            // 
            this.pnlPeriod.ClientArea.Controls.Add(this.uceDateEnd);
            this.pnlPeriod.ClientArea.Controls.Add(this.uceDateBeg);
            this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorToDate);
            this.pnlPeriod.ClientArea.Controls.Add(this.ultraLabel4);
            this.pnlPeriod.ClientArea.Controls.Add(this.uDTEditorFromDate);
            this.pnlPeriod.Location = new System.Drawing.Point(175, 35);
            this.pnlPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPeriod.Name = "pnlPeriod";
            this.pnlPeriod.Size = new System.Drawing.Size(551, 37);
            this.pnlPeriod.TabIndex = 60;
            // 
            // uceDateEnd
            // 
            this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateEnd.Location = new System.Drawing.Point(349, 4);
            this.uceDateEnd.Margin = new System.Windows.Forms.Padding(4);
            this.uceDateEnd.Name = "uceDateEnd";
            this.uceDateEnd.Size = new System.Drawing.Size(24, 25);
            this.uceDateEnd.TabIndex = 30;
            this.uceDateEnd.CheckedChanged += new System.EventHandler(this.uceDateEnd_CheckedChanged);
            // 
            // uceDateBeg
            // 
            this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateBeg.Location = new System.Drawing.Point(4, 4);
            this.uceDateBeg.Margin = new System.Windows.Forms.Padding(4);
            this.uceDateBeg.Name = "uceDateBeg";
            this.uceDateBeg.Size = new System.Drawing.Size(24, 25);
            this.uceDateBeg.TabIndex = 29;
            this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
            // 
            // uDTEditorToDate
            // 
            this.uDTEditorToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uDTEditorToDate.FormatString = "dd.MM.yyyy";
            this.uDTEditorToDate.Location = new System.Drawing.Point(381, 4);
            this.uDTEditorToDate.Margin = new System.Windows.Forms.Padding(4);
            this.uDTEditorToDate.Name = "uDTEditorToDate";
            this.uDTEditorToDate.Size = new System.Drawing.Size(167, 24);
            this.uDTEditorToDate.TabIndex = 28;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(317, 7);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(20, 17);
            this.ultraLabel4.TabIndex = 26;
            this.ultraLabel4.Text = "до";
            // 
            // uDTEditorFromDate
            // 
            this.uDTEditorFromDate.FormatString = "dd.MM.yyyy";
            this.uDTEditorFromDate.Location = new System.Drawing.Point(33, 4);
            this.uDTEditorFromDate.Margin = new System.Windows.Forms.Padding(4);
            this.uDTEditorFromDate.Name = "uDTEditorFromDate";
            this.uDTEditorFromDate.Size = new System.Drawing.Size(167, 24);
            this.uDTEditorFromDate.TabIndex = 27;
            // 
            // uceCreateReq
            // 
            this.uceCreateReq.AutoSize = true;
            this.uceCreateReq.Checked = true;
            this.uceCreateReq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceCreateReq.Location = new System.Drawing.Point(18, 7);
            this.uceCreateReq.Margin = new System.Windows.Forms.Padding(4);
            this.uceCreateReq.Name = "uceCreateReq";
            this.uceCreateReq.Size = new System.Drawing.Size(390, 20);
            this.uceCreateReq.TabIndex = 0;
            this.uceCreateReq.Text = "відправка запиту на основі Рішень про реєстрацію в ЄРПН";
            this.uceCreateReq.CheckedChanged += new System.EventHandler(this.uceCreateReq_CheckedChanged);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox2.Controls.Add(this.uceCreateReqSMKOR);
            this.ultraGroupBox2.Location = new System.Drawing.Point(9, 251);
            this.ultraGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(819, 79);
            this.ultraGroupBox2.TabIndex = 62;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(19, 39);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(93, 17);
            this.ultraLabel7.TabIndex = 61;
            this.ultraLabel7.Text = "Дата початку:";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.udteDateBegSMKOR);
            this.ultraPanel1.Location = new System.Drawing.Point(175, 35);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(548, 37);
            this.ultraPanel1.TabIndex = 60;
            // 
            // udteDateBegSMKOR
            // 
            this.udteDateBegSMKOR.FormatString = "dd.MM.yyyy";
            this.udteDateBegSMKOR.Location = new System.Drawing.Point(33, 4);
            this.udteDateBegSMKOR.Margin = new System.Windows.Forms.Padding(4);
            this.udteDateBegSMKOR.Name = "udteDateBegSMKOR";
            this.udteDateBegSMKOR.Size = new System.Drawing.Size(167, 24);
            this.udteDateBegSMKOR.TabIndex = 27;
            this.udteDateBegSMKOR.ValueChanged += new System.EventHandler(this.udteDateBegSMKOR_ValueChanged);
            // 
            // uceCreateReqSMKOR
            // 
            this.uceCreateReqSMKOR.AutoSize = true;
            this.uceCreateReqSMKOR.Checked = true;
            this.uceCreateReqSMKOR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceCreateReqSMKOR.Location = new System.Drawing.Point(18, 7);
            this.uceCreateReqSMKOR.Margin = new System.Windows.Forms.Padding(4);
            this.uceCreateReqSMKOR.Name = "uceCreateReqSMKOR";
            this.uceCreateReqSMKOR.Size = new System.Drawing.Size(547, 20);
            this.uceCreateReqSMKOR.TabIndex = 0;
            this.uceCreateReqSMKOR.Text = "відправка запиту СМКОР в ЄРПН, перевірити стан зупинених у реєстрації ПН та РК";
            this.uceCreateReqSMKOR.CheckedChanged += new System.EventHandler(this.uceCreateReqSMKOR_CheckedChanged);
            // 
            // UCAutoComparisonERPN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ucActivationPlacement1);
            this.Controls.Add(this.uCEditorInterval);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uChEAgain);
            this.Controls.Add(this.uGrpBox2);
            this.Controls.Add(this.uGrpBox1);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.utxtAdrBook);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCAutoComparisonERPN";
            this.Size = new System.Drawing.Size(1003, 423);
            ((System.ComponentModel.ISupportInitialize)(this.uChEByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEByList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSByDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEByList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uOptSByList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxbydate)).EndInit();
            this.uGrpBoxbydate.ResumeLayout(false);
            this.uGrpBoxbydate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBox1)).EndInit();
            this.uGrpBox1.ResumeLayout(false);
            this.uGrpBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBoxbylist)).EndInit();
            this.uGrpBoxbylist.ResumeLayout(false);
            this.uGrpBoxbylist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGrpBox2)).EndInit();
            this.uGrpBox2.ResumeLayout(false);
            this.uGrpBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEAgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.pnlPeriod.ClientArea.ResumeLayout(false);
            this.pnlPeriod.ClientArea.PerformLayout();
            this.pnlPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBegSMKOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReqSMKOR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEByDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEByList;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtAdrBook;
        /// <summary>
        /// Items: "yesterday" at index 0 and "daysBefore" at index 1. The code relies on both the
        /// data values and the indexes.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptSByDate;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uOptSByList;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unEByDate;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unEByList;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox uGrpBoxbydate;
        private Infragistics.Win.Misc.UltraGroupBox uGrpBox1;
        private Infragistics.Win.Misc.UltraGroupBox uGrpBoxbylist;
        private Infragistics.Win.Misc.UltraGroupBox uGrpBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEAgain;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Hour choices 2, 4, 6, 8, 10 and 20 are supplied, but because the combo is a DropDown,
        /// typed integers are accepted too.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEditorInterval;
        private UCActivationPlacement ucActivationPlacement1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCreateReq;
        private Infragistics.Win.Misc.UltraPanel pnlPeriod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorToDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorFromDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDateBegSMKOR;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCreateReqSMKOR;

        #endregion
    }
}
