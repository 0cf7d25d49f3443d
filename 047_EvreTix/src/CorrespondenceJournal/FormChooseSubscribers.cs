/*
 * A dialog for choosing which address-book contacts receive the subscription mailing, and which
 * report parts it carries: the list of sent documents, the list of unsent documents, and the
 * detailed reasons. The constructor loads the current firm's subscribers and its address book and
 * binds the subscribers to the grid. InitializeRow then fills each row's contact name and e-mail
 * from the address book. Toolbar clicks add or delete subscriber rows and run filtering and
 * search. HasChanges reads the grid and check boxes and compares them with the originals captured
 * by the Settings setter. Closing saves changed subscribers, and the Settings getter returns the
 * updated table only when something changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitShared;
using ZvitShared.Resource;
using static Common.UI.CustomControls;

namespace EvreTix.CorrespondenceJournal
{
    public partial class FormChooseSubscribers : FormZBase
    {
        /// <summary>
        /// Sets the settings.
        /// </summary>
        /// <value>The subscr setts.</value>
        public JournalEventsDS.JRNSUBSCRSETTDataTable Settings
        {
            // Returns null when nothing changed, so a caller can skip saving. Otherwise it writes
            // the three check boxes into the first row as 1 or 0, creating that row if the table
            // is empty. The getter dereferences _Settings, so Settings must be assigned first.
            get
            {
                if(HasChanges) {
                    if(_Settings.Count == 0)
                        _Settings.AddJRNSUBSCRSETTRow(_Settings.NewJRNSUBSCRSETTRow());
                    JournalEventsDS.JRNSUBSCRSETTRow setts = _Settings[0];
                    setts.SUCCLIST = (short)(_CurrSett.IncludeSuccSent ? 1 : 0);
                    setts.ERRORLIST = (short)(_CurrSett.IncludeErrors ? 1 : 0);
                    setts.ERRLISTEXT = (short)(_CurrSett.IncludeDetailList ? 1 : 0);
                    return _Settings;
                }

                return null;
            }
            set
            {
                _Settings = value;

                if(_Settings.Count > 0) {
                    JournalEventsDS.JRNSUBSCRSETTRow setts = _Settings[0];
                    // Each chained assignment sets both the check box and the original value. Any
                    // positive stored value counts as checked.
                    _OrigSett.IncludeErrors =
                    uceErrors.Checked = (setts.ERRORLIST > 0);
                    _OrigSett.IncludeSuccSent =
                    uceSucc.Checked = (setts.SUCCLIST > 0);
                    _OrigSett.IncludeDetailList =
                    uceErrorsExt.Checked = (setts.ERRLISTEXT > 0);
                }
                else {
                    // With no stored row, the original IncludeSuccSent is set to the opposite of
                    // the current one, so the originals differ from the current settings and the
                    // getter creates and fills a row.
                    _OrigSett.IncludeSuccSent = !_CurrSett.IncludeSuccSent;
                }
            }
        }
        // addresses book
        MailAddrBookDS.ADDRBOOKDataTable _AddrBookDT;
        // subscribers
        JournalEventsDS.JRNSUBSCRDataTable _SubScrDT;
        // subscription report settings
        JournalEventsDS.JRNSUBSCRSETTDataTable _Settings;
        // grid controller
        GridController _GridController;
        // original settings
        SubscrSett _OrigSett = new SubscrSett();
        // current settings
        SubscrSett _CurrSett = new SubscrSett();

        public FormChooseSubscribers()
        {
            InitializeComponent();
            if(Client.Globals.InteropMode != PrgInteropMode.TestsPlatform)
                SetButtonsStyle(ubCancel);
            var mail = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
            _SubScrDT = ObjHelper.GetSubscribe.GetSubscribers(Client.Globals.CurrentFirm);
            _AddrBookDT = mail.GetAddrListByType(MailAddrType.SPECIAL_IN, Client.Globals.CurrentFirm, string.Empty);
            // The primary key on CODE is what lets Rows.Find in ubAdd_Click look addresses up.
            _AddrBookDT.PrimaryKey = new DataColumn[] { _AddrBookDT.CODEColumn };
            this.FormClosing += FormChooseSubscribers_FormClosing;
            // With a seed and step of -1, rows added here get codes -1, -2, -3 in the order they
            // are added.
            _SubScrDT.CODEColumn.AutoIncrement = true;
            _SubScrDT.CODEColumn.AutoIncrementStep = -1;
            _SubScrDT.CODEColumn.AutoIncrementSeed = -1;
            jrnSUBSCRDataTableBindingSource.DataSource = _SubScrDT;
            // ENABLED holds an integer, and this filter shows it to the check-box column as a
            // boolean.
            ugSubscribes.DisplayLayout.Bands[0].Columns["ENABLED"].Editor.DataFilter = new IntAsBoolDataFilter();
            _GridController = new GridController(ugSubscribes);

            // Включить созданные пользоваелем изображения в тулбар
            MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes, false);
        }

        void ugSubscribes_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            // contact name
            DataRow[] drs = _AddrBookDT.Select(string.Format("CODE = {0}", Convert.ToInt32(row.Cells["ADDRBOOKID"].Value)));
            // A subscriber with no matching address-book entry keeps its name and e-mail cells
            // unchanged.
            if(drs.Length == 0)
                return;
            var abRow = drs[0] as MailAddrBookDS.ADDRBOOKRow;
            row.Cells["CONTNAME"].Value = abRow.IsRCVNAMENull() ? string.Empty : abRow.RCVNAME;
            row.Cells["CONTEMAIL"].Value = abRow.IsRCVEMAILNull() ? string.Empty : abRow.RCVEMAIL;
        }

        void FormChooseSubscribers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user is handled. The OK button saves without asking, and
            // any other user close asks first. Answering No closes without saving.
            if(e.CloseReason == CloseReason.UserClosing && HasChanges) {
                if(DialogResult == DialogResult.OK ||
                    MsgBox.Show(SubScrRes.SaveChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // save setts
                    ObjHelper.GetSubscribe.UpdateSubscribers(_SubScrDT);
                    // set to Ok
                    DialogResult = DialogResult.OK;
                }
            }
        }

        public bool HasChanges
        {
            get
            {
                // UpdateData commits a pending grid edit, such as a check box just toggled, so
                // that GetChanges sees it.
                ugSubscribes.UpdateData();
                _CurrSett.IncludeSuccSent = uceSucc.Checked;
                _CurrSett.IncludeErrors = uceErrors.Checked;
                _CurrSett.IncludeDetailList = uceErrorsExt.Checked;
                return !_OrigSett.Equals(_CurrSett) ||
                    _SubScrDT.GetChanges() != null;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            CenterToScreen();
        }

        void ubAdd_Click(object sender, EventArgs e)
        {
            MailAddrBookDS.ADDRBOOKRow row = Mail.FormSelAddr.ShowSelAddr(ZvitInterface.MailAddrType.SPECIAL_IN);
            if(row == null)
                return;
            // Choosing a contact that is already subscribed shows an error and adds no row.
            if(_SubScrDT.Select(string.Format("ADDRBOOKID = {0}", (int)row.CODE)).Length == 0) {
                JournalEventsDS.JRNSUBSCRRow newRow = _SubScrDT.NewJRNSUBSCRRow();
                newRow.BeginEdit();
                newRow.ADDRBOOKID = (int)row.CODE;
                newRow.ORGID = (int)Client.Globals.CurrentFirm;
                newRow.ENABLED = 1;
                newRow.EndEdit();
                _SubScrDT.AddJRNSUBSCRRow(newRow);
            }
            else
                MsgBox.Show(SubScrRes.ErrAddrExists, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The chosen address is copied into the local address book so that InitializeRow's
            // lookup by ADDRBOOKID can find it.
            if(_AddrBookDT.Rows.Find(row.CODE) == null)
                _AddrBookDT.ImportRow(row);
        }

        void ubDel_Click(object sender, EventArgs e)
        {
            // Delete marks a loaded row as deleted and drops a newly added one, and
            // UpdateSubscribers later applies the change.
            if(jrnSUBSCRDataTableBindingSource.Current != null)
                (jrnSUBSCRDataTableBindingSource.Current as DataRowView).Row.Delete();
        }

        void uToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch(e.Tool.Key) {
                // EditItem has no edit of its own and opens the same address selection as AddItem.
                case "EditItem":
                case "AddItem":
                    ubAdd_Click(null, null);
                    break;
                case "DeleteItem":
                    ubDel_Click(null, null);
                    break;
                // The two filter buttons switch each other's Enabled state, so only the action
                // that applies can be clicked.
                case "btnFilterON":
                    _GridController.FilterOn();
                    uToolbarsManager.Tools["btnFilterON"].SharedProps.Enabled = false;
                    uToolbarsManager.Tools["btnFilterOFF"].SharedProps.Enabled = true;
                    break;
                case "btnFilterOFF":
                    _GridController.FilterOff();
                    uToolbarsManager.Tools["btnFilterON"].SharedProps.Enabled = true;
                    uToolbarsManager.Tools["btnFilterOFF"].SharedProps.Enabled = false;
                    break;
                case "btnFind":
                    _GridController.Search();
                    break;
            }
        }
    }
}
