/*
 * Shows one partner card in a user control and tracks whether it has been edited. Data enters
 * either through the public constructor that takes a partner code or through the one that takes a
 * ready dataset. The code constructor loads the card through the IPartner provider. The dataset
 * constructor builds a read-only card with most tabs hidden. Edits to the editors or to the bound
 * lists reach DataChanged, which compares the editor text and the row versions with the loaded
 * data and sets isModified. isModified and bSource_ListChanged then switch the main window's save,
 * edit and delete buttons, while SetControlsReadOnly locks the fields that are marked as synced
 * with the EDK.
 */
using Common.UI;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using Color = System.Drawing.Color;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCPartner : UserControl, ITabUserControl
    {
        public bool IsNoSpr
        {
            set
            {
                _isNoSpr = value;
            }
            get
            {
                return _isNoSpr;
            }
        }

        public bool IsNew
        {
            set
            {
                _isNew = value;
            }
            get
            {
                return _isNew;
            }
        }

        /// <summary>
        /// Set elsewhere for the auditor tab; it is ORed into the isModified getter, so that tab
        /// alone can report the card as changed.
        /// </summary>
        private bool IsIfrsModified { get; set; }

        /// <summary>
        /// The getter reports true if either the card fields or the auditor tab changed. The setter
        /// stores only the card flag, and only in IsNoSpr mode does it push that flag to the main
        /// window's save button.
        /// </summary>
        public bool isModified
        {
            set
            {
                _isModified = value;
                if (IsNoSpr)
                {
                    // The main window may be null, because the private constructor accepts a null
                    // window, so the lookup is null-conditional.
                    ButtonTool btn = _MainWindow?.GetButtonToolByName("save");
                    if (btn != null)
                        btn.SharedProps.Enabled = _isModified;
                }
            }
            get
            {
                // Because IsIfrsModified is ORed in here, setting isModified to false does not
                // make the getter false while the auditor tab is still dirty.
                return _isModified || IsIfrsModified; 
            }
        }

        /// <summary>
        /// True lets the synced key fields be edited. When the card has an ETALONDATE and ALTERED
        /// is null or not 1, the answer comes from Globals.LowEDKPriority; otherwise it is always
        /// true. It reads row 0 of HBPARTNERONE, so the table must already hold the card.
        /// </summary>
        private bool AllowEditEdkSynced
        {
            get
            {
                var row = PartnerOneDS.HBPARTNERONE[0];
                if (!row.IsETALONDATENull() && (row.IsALTEREDNull() || row.ALTERED != 1))
                    return Globals.LowEDKPriority;
                return true;
            }
        }

        /// <summary>
        /// Returns the NUM editor text only if it is digits, optionally led by exactly two Cyrillic
        /// letters; otherwise it returns null. For example, "АБ123456" and "123456" are returned as
        /// they are, while "12A4", "А123" and "" give null, because at least one digit is required.
        /// </summary>
        public string EDRPOU
        {
            get
            {
                string num = NUM_ultraTextEditor.Text;
                if (!Regex.IsMatch(num, "^([а-яА-Я]{2})?\\d+$"))
                    return null;
                return num;
            }
        }

        /// <summary>
        /// Re-applies the main window's button states, for example after this tab gains focus. Any
        /// exception is swallowed, so a failing lookup leaves the buttons as they were.
        /// </summary>
        public void UpdateMenu()
        {
            try
            {
                if (IsNoSpr)
                {
                    ButtonTool btn = _MainWindow?.GetButtonToolByName("save");
                    if (btn != null)
                        btn.SharedProps.Enabled = _isModified;
                }
                // Passing a null sender skips the DataChanged check and only refreshes the edit
                // and delete buttons for the current tab.
                bSource_ListChanged(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A list of the card (the card itself, its addresses, accounts, history, extra data, phones) changed: the
        /// card is checked for changes, and the record tools serve the list of the open tab while it has rows.
        /// Called with no sender by UpdateMenu, only the tools are set.
        /// </summary>
        private void bSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (sender != null)
                DataChanged(sender, e);
            if (_MainWindow == null || tabPages.SelectedTab == null)
                return;
            BindingSource list = null;
            // Tabs with no mapped list, such as the EDK history tab, the auditor tab or tab 0,
            // leave list null, so the edit and delete buttons are disabled there.
            switch (tabPages.SelectedTab.Index)
            {
                case BANKACC_TAB_KEY: list = Bnk_bSource; break;
                case ADDRESS_TAB_KEY: list = Adr_bSource; break;
                case HISTORY_TAB_KEY: list = History_bSource; break;
                case EXT_DATA_TAB_KEY: list = Ext_bSource; break;
                case CONTACTS_TAB_KEY: list = AdrTel_bSource; break;
            }
            // A list that exists but is empty also disables the buttons, so a record can only be
            // edited or deleted when one is present.
            bool hasRows = list != null && list.Count > 0;
            foreach (string key in new[] { "edit_rec", "del_rec" })
            {
                ButtonTool btn = _MainWindow.GetButtonToolByName(key);
                if (btn != null)
                    btn.SharedProps.Enabled = hasRows;
            }
        }

        /// <summary>
        /// These indexes are used both for tabPages.Tabs and for ulvNav.Items, so the tab order and
        /// the navigation list order must stay aligned.
        /// </summary>
        private const int BANKACC_TAB_KEY = 1;    // Банковские счета
        private const int ADDRESS_TAB_KEY = 2;    // Адреса
        private const int HISTORY_TAB_KEY = 3;    // История
        private const int EXT_DATA_TAB_KEY = 4;   // Дополнительные данные
        private const int EDK_HISTORY_TAB_KEY = 5;// Состояние актуальности данных
        private const int CONTACTS_TAB_KEY = 6;   // Контакты
        private const int IFRS_AUDITOR_TAB_KEY = 7;   // Аудиторы

        private bool isValidated;
        /// <summary>
        /// Holds -1 until it is set; its use is not in this part of the class.
        /// </summary>
        private int _DFDeniedOrig = -1;

        private IMainWindow _MainWindow;
        private long _PartnerCode;
        private string _EDRPOU;
        private bool _isModified;
        private bool _isModifiedChek;
        private bool _isClosed;
        private bool _isNew;
        /// <summary>
        /// Remembers each editor's back color before it is greyed out, so that re-enabling it
        /// restores the original color. Only the first color seen is stored, so locking the same
        /// control again does not replace it with the grey.
        /// </summary>
        private Dictionary<Control, Color> _ControlColors = new Dictionary<Control, Color>();
        private UAExtCertInfo certInfo;
        /// <summary>
        /// Not used in this part of the class.
        /// </summary>
        private object _reservedCellValue;
        private byte[] certBuff;
        /// <summary>
        /// Set only by the dataset constructor. It marks a card built from a supplied dataset,
        /// which is shown read-only except for NUM.
        /// </summary>
        private bool _FakeRecord;
        private bool _isNoSpr;
        /// <summary>
        /// A copy of AllowEditEdkSynced taken in SetControlsReadOnly. c_KeyDown reads it to decide
        /// whether to warn.
        /// </summary>
        private bool _AllowEdit;

        private IContainer components;
        private BindingSource Bnk_bSource;
        private BindingSource Adr_bSource;
        private BindingSource AdrTel_bSource;
        private BindingSource History_bSource;
        public BindingSource HBPARTNER_bSource;
        private PartnerDS PartnerOneDS;
        private SplitContainer splitContainer1;
        private UltraTabControl tabPages;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid ultraGrid1;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGrid ultraGrid2;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGrid ultraGrid3;
        private UltraListView ulvNav;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraTextEditor INDTAXNUM_ultraTextEditor;
        private UltraTextEditor CodeNDS_ultraTextEditor;
        private UltraTextEditor SHORTNAME_ultraTextEditor;
        private UltraTextEditor NAME_ultraTextEditor;
        private UltraTextEditor NUM_ultraTextEditor;
        private UltraLabel ultraLabel8;
        private UltraTextEditor Address_ultraTextEditor;
        private UltraGroupBox Acc_ultraGroupBox;
        private UltraLabel ultraLabel7;
        private UltraTextEditor CurrName_ultraTextEditor;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel6;
        private UltraTextEditor AccTypeName_ultraTextEditor;
        private UltraTextEditor BankName_ultraTextEditor;
        private UltraTextEditor AccNum_ultraTextEditor;
        private UltraLabel ultraLabel11;
        private UltraTextEditor DRAGMET_ultraTextEditor;
        private UltraCheckEditor ultraCheckEditor2;
        private UltraCheckEditor NUM_NREZ_uce;
        private UltraToolbarsManager uToolbarsManager;
        private UltraToolbarsDockArea _UCPartner_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCPartner_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCPartner_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _UCPartner_Toolbars_Dock_Area_Bottom;
        private UltraLabel ultraLabel12;
        private UltraTextEditor utxtDept;
        private ZvitColorLabel ultraLabel13;
        private UltraButton ultrBtnLoadFromInet;
        private UltraTextEditor uteLic;
        private UltraLabel ultraLabel14;
        private UltraTextEditor uteCert;
        private UltraLabel ultraLabel15;
        private UltraCheckEditor uceDFDenied;
        private UltraToolTipManager ultraToolTipManager1;
        private UltraTabPageControl ultraTabPageControl5;
        private BindingSource Ext_bSource;
        private UltraGrid ugPartnerExt;
        private UltraLabel ultraLabel16;
        private UltraTextEditor uteLeadFio;
        private UltraLabel ultraLabel17;
        private UltraTextEditor uteRespPers;
        private ZvitColorPanel zvitColorPanel1;
        private Panel panel1;
        private ZvitColorLabel zvitColorLabel1;
        private UltraTabPageControl ultraTabPageControl6;
        private BindingSource bsEDKHistory;
        private UltraGrid ugPartnerHistory;
        private UltraLabel ultraLabel18;
        private UltraTextEditor uteChkDate;
        private UltraLabel ultraLabel19;
        private UltraTextEditor utePartnerTextID;
        private UltraTabPageControl ultraTabPageControl7;
        private BindingSource Contacts_bSource;
        private BindingSource ContactsTel_bSource;
        private BindingSource ContactsEMail_bSource;
        private UltraGrid ugContacts;
        private UltraPanel ultraPanel2;
        private UltraCheckEditor uceSendDocUrl;
        private UltraLabel ultraLabel20;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel21;
        private UltraTextEditor ultraTextEditor2;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTextEditor edIfrsNameChild;
        private UltraTextEditor edIfrsEdrpouChild;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel22;
        private UltraTextEditor edIfrsOrgType;
        private UltraTextEditor edIfrsLicDate;
        private UltraButton btIfrsLoadLic;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel27;
        private UltraTextEditor uteKB;
        private UltraTextEditor NUM_NREZ_ultraTextEditor;
        private UltraLabel ultraLabel28;

        /// <summary>
        /// The code given to the loading constructor. It stays 0 for a card built from a dataset.
        /// </summary>
        public long GetPartnerCode { get => _PartnerCode; }

        /// <summary>
        /// Walks the control tree recursively. Text and check editors get their state set directly,
        /// and any other control with children is descended into, so editors nested in panels,
        /// groups and tab pages are reached too.
        /// </summary>
        private void SetControlsReadOnlyR(Control.ControlCollection controls, bool enabled)
        {
            foreach (Control c in controls)
            {
                if (c is UltraTextEditor)
                {
                    UltraTextEditor ed = c as UltraTextEditor;
                    // NUM stays editable on a fake record even when everything else is locked, so
                    // the number can still be entered.
                    bool edEnabled = enabled || (c == NUM_ultraTextEditor && _FakeRecord);
                    if (edEnabled)
                    {
                        ed.ReadOnly = false;
                        ed.DrawFilter = null;
                        Color clr;
                        if (_ControlColors.TryGetValue(c, out clr))
                            ed.Appearance.BackColor = clr;
                    }
                    else
                    {
                        if (!_ControlColors.ContainsKey(c))
                            _ControlColors.Add(c, ed.Appearance.BackColor);
                        ed.ReadOnly = true;
                        ed.DrawFilter = new ZvitEditorColor.DrawFilter();
                        // Unsubscribing before subscribing keeps a single handler when the same
                        // editor is locked more than once.
                        c.KeyDown -= new KeyEventHandler(c_KeyDown);
                        c.KeyDown += new KeyEventHandler(c_KeyDown);
                        ed.Appearance.BackColor = ZvitEditorColor.DISABLED;
                    }
                    // The right-side editor buttons, such as pickers, follow the same state as the
                    // text, so a locked field cannot be changed through them.
                    foreach (var b in ed.ButtonsRight)
                    {
                        b.Enabled = edEnabled;
                    }

                }
                else if (c is UltraCheckEditor)
                {
                    UltraCheckEditor ch = c as UltraCheckEditor;
                    // Check editors follow the enabled flag only; the NUM exception does not apply
                    // to them.
                    if (enabled)
                    {
                        ch.Enabled = true;
                        ch.DrawFilter = null;
                        Color clr;
                        if (_ControlColors.TryGetValue(c, out clr))
                            ch.Appearance.BackColor = clr;
                    }
                    else
                    {
                        if (!_ControlColors.ContainsKey(c))
                            _ControlColors.Add(c, ch.Appearance.BackColor);
                        ch.Enabled = false;
                        ch.DrawFilter = new ZvitEditorColor.DrawFilter();
                        ch.Appearance.BackColor = ZvitEditorColor.DISABLED;
                    }
                }
                else if (c.Controls.Count > 0)
                {
                    SetControlsReadOnlyR(c.Controls, enabled);
                }
            }
        }
        /// <summary>
        /// Decides which fields the user may change. A fake record locks the whole tree except NUM.
        /// Otherwise only the five key identity fields are locked or unlocked, according to
        /// AllowEditEdkSynced.
        /// </summary>
        private void SetControlsReadOnly()
        {
            bool treatAsOuter = AllowEditEdkSynced;
            // The check date is drawn white when the fields are editable and black when they are
            // locked.
            uteChkDate.Appearance.ForeColor = treatAsOuter ? Color.White : Color.Black;
            // This must be stored before any locking, because c_KeyDown reads it for every key
            // press on a locked editor.
            _AllowEdit = treatAsOuter;
            if (_FakeRecord)
                SetControlsReadOnlyR(this.Controls, false);
            else
            {
                // Unlike the recursive walk, this loop does not touch the editors' right-side
                // buttons, and there is no NUM exception for this path.
                foreach (var ctrl in new UltraTextEditor[] {
                  NUM_ultraTextEditor,
                  SHORTNAME_ultraTextEditor,
                  NAME_ultraTextEditor,

                  INDTAXNUM_ultraTextEditor,
                  utxtDept
                })
                    if (treatAsOuter)
                    {
                        ctrl.ReadOnly = false;
                        ctrl.DrawFilter = null;
                        Color clr;
                        if (_ControlColors.TryGetValue(ctrl, out clr))
                            ctrl.Appearance.BackColor = clr;
                    }
                    else
                    {
                        if (!_ControlColors.ContainsKey(ctrl))
                            _ControlColors.Add(ctrl, ctrl.Appearance.BackColor);
                        ctrl.ReadOnly = true;
                        ctrl.DrawFilter = new ZvitEditorColor.DrawFilter();
                        ctrl.Appearance.BackColor = ZvitEditorColor.DISABLED;
                        ctrl.KeyDown -= new KeyEventHandler(c_KeyDown);
                        ctrl.KeyDown += new KeyEventHandler(c_KeyDown);
                    }

            }
        }

        /// <summary>
        /// Attached to locked editors. Unless editing is allowed, it shows a warning on most key
        /// presses, explaining why the read-only field ignores typing.
        /// </summary>
        private void c_KeyDown(object sender, KeyEventArgs e)
        {
            if (_AllowEdit)
                return;
            // Keys that do not change text pass silently: Ctrl on its own, anything with Shift,
            // Ctrl+C for copying, and the Left and Right arrows.
            if (e.KeyData == Keys.ControlKey
               || (e.KeyData & Keys.Shift) != Keys.None
               || e.KeyData == (Keys.Control | Keys.C)
               || e.KeyData == Keys.Left
               || e.KeyData == Keys.Right)
                return;
            ZvitClientInterface.MsgBox.Show(this, "Дане поле не може редагуватися, оскільки дані звірено з ЄДК!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Sets isModified by checking, in order, the key editors against row 0 of HBPARTNERONE,
        /// then the pending Proposed values of the card row, then the first bank and address rows,
        /// and finally GetChanges on the whole dataset. The first difference found sets the flag to
        /// true and returns.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // This is false while a constructor is loading data, so binding events raised during
            // the load do not mark the card as edited.
            if (!_isModifiedChek)
                return;

            // The load button is enabled once NUM has at least 8 characters: "12345678" enables
            // it, while "1234567" does not.
            ultrBtnLoadFromInet.Enabled = NUM_ultraTextEditor.Text.Length >= 8;

            // With no card row or a deleted card row there is nothing to save, so the card counts
            // as unmodified.
            if (PartnerOneDS.HBPARTNERONE.Rows.Count < 1)
            {
                isModified = false;
                return;
            }
            var row = PartnerOneDS.HBPARTNERONE.Rows[0];
            if (row.RowState == DataRowState.Deleted)
            {
                isModified = false;
                return;
            }
            // Values are compared as text, so a null cell reads as "" and matches an empty editor.
            if (NUM_ultraTextEditor.Text != row["NUM"].ToString())
            {
                isModified = true;
                return;
            }
            if (NUM_NREZ_ultraTextEditor.Text != row["NUM_NREZ"].ToString())
            {
                isModified = true;
                return;
            }
            if (NAME_ultraTextEditor.Text != row["NAME"].ToString())
            {
                isModified = true;
                return;
            }
            if (SHORTNAME_ultraTextEditor.Text != row["SHORTNAME"].ToString())
            {
                isModified = true;
                return;
            }
            if (CodeNDS_ultraTextEditor.Text != row["CODENDS"].ToString())
            {
                isModified = true;
                return;
            }
            if (INDTAXNUM_ultraTextEditor.Text != row["INDTAXNUM"].ToString())
            {
                isModified = true;
                return;
            }
            if (utxtDept.Text != row["DEPT"].ToString())
            {
                isModified = true;
                return;
            }
            if (uteLeadFio.Text != row["LEADFIO"].ToString())
            {
                isModified = true;
                return;
            }
            if (uteRespPers.Text != row["RESPPERS"].ToString())
            {
                isModified = true;
                return;
            }
            // The loading constructor calls BeginEdit on this row, so bound edits wait in the
            // Proposed version until the edit ends. Comparing Proposed with Current catches
            // changes that no editor above shows.
            if (row.HasVersion(DataRowVersion.Proposed))
            {
                int cnt = row.ItemArray.Length;
                for (int i = 0; i < cnt; ++i)
                    if (row[i, DataRowVersion.Proposed].ToString() != row[i, DataRowVersion.Current].ToString())
                    {
                        isModified = true;
                        return;
                    }
            }
            // Only the first bank row is checked here; changes to the other rows are left to the
            // GetChanges check at the end.
            if (PartnerOneDS.HBPARTNERBNK.Count > 0)
            {
                row = PartnerOneDS.HBPARTNERBNK.Rows[0];
                // A detached first row ends the check with false, and the address and GetChanges
                // checks are skipped.
                if (row.RowState == DataRowState.Detached)
                {
                    isModified = false;
                    return;
                }
                // The account editor is only compared while its group is visible, since a hidden
                // group may not reflect the row.
                if (Acc_ultraGroupBox.Visible && AccNum_ultraTextEditor.Text != row["ACCNUM"].ToString())
                {
                    isModified = true;
                    return;
                }
                if (row.HasVersion(DataRowVersion.Proposed))
                {
                    int cnt = row.ItemArray.Length;
                    for (int i = 0; i < cnt; ++i)
                        if (row[i, DataRowVersion.Proposed].ToString() != row[i, DataRowVersion.Current].ToString())
                        {
                            isModified = true;
                            return;
                        }
                }
            }
            if (PartnerOneDS.HBPARTNERADR.Count > 0)
            {
                row = PartnerOneDS.HBPARTNERADR.Rows[0];
                if (row.RowState == DataRowState.Detached)
                {
                    isModified = false;
                    return;
                }
                // As with the bank row, the address text counts only while its editor is visible.
                if (Address_ultraTextEditor.Visible && Address_ultraTextEditor.Text != row["ADDADDRESS"].ToString())
                {
                    isModified = true;
                    return;
                }
                if (row.HasVersion(DataRowVersion.Proposed))
                {
                    int cnt = row.ItemArray.Length;
                    for (int i = 0; i < cnt; ++i)
                        if (row[i, DataRowVersion.Proposed].ToString() != row[i, DataRowVersion.Current].ToString())
                        {
                            isModified = true;
                            return;
                        }
                }
            }
            try
            {
                // GetChanges returns null when nothing has been added, edited or deleted. If it
                // throws, the card is treated as modified so that unsaved work is not treated as
                // clean.
                isModified = PartnerOneDS.GetChanges() != null;
            }
            catch
            {
                isModified = true;
            }
        }

        /// <summary>
        /// Applies one color to the header panel and its two labels. The private constructor calls
        /// it with the base subsystem color.
        /// </summary>
        private void ColorComponents(Color clr)
        {
            zvitColorPanel1.BackColor = clr;
            ultraLabel13.Appearance.BackColor = clr;
            zvitColorLabel1.Appearance.BackColor = clr;
        }

        /// <summary>
        /// Loads the partner with the given code. If the IPartner provider is missing, the dataset
        /// is left as InitializeComponent created it.
        /// </summary>
        public UCPartner(IMainWindow w, long Code)
            : this(w)
        {
            _isNoSpr = false;
            // Checking stays off until loading ends, so DataChanged ignores the binding events
            // raised by Merge.
            _isModifiedChek = false;
            _isNew = false;
            _isClosed = false;
            _PartnerCode = Code;
            IPartner Par = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
            if (Par != null)
            {
                var merged = Par.GetPartnerDSByCode(Code);
                PartnerOneDS.Clear();
                // Merging with preserveChanges set to true keeps any pending row changes in
                // PartnerOneDS rather than overwriting them with the loaded values.
                PartnerOneDS.Merge(merged, true);
                if (PartnerOneDS.HBPARTNERONE.Rows.Count > 0)
                {
                    // Opening an edit on the card row keeps user edits in its Proposed version,
                    // which DataChanged compares against Current.
                    PartnerOneDS.HBPARTNERONE.Rows[0].BeginEdit();
                    // The number is read through the header binding source's current row.
                    _EDRPOU = ((DataRowView)HBPARTNER_bSource.Current).Row["NUM"].ToString();
                }
            }
            // The load is reported as unmodified, and only then is change checking turned on, so
            // later edits are tracked against this state.
            isModified = false;
            _isModifiedChek = true;
            ultrBtnLoadFromInet.Enabled = NUM_ultraTextEditor.Text.Length >= 8;
        }

        /// <summary>
        /// Shows a supplied dataset as a read-only card. The partner code, change checking and the
        /// other flags keep their field defaults.
        /// </summary>
        public UCPartner(IMainWindow w, PartnerDS partnerDS) : this(w)
        {
            _FakeRecord = true;
            PartnerOneDS.Clear();
            PartnerOneDS.Merge(partnerDS);
            ultrBtnLoadFromInet.Visible = false;
            ultrBtnLoadFromInet.Enabled = false;

            // для такого построения элемента управления доступ будет доступен ТОЛЬКО для чтения и его нельзя мЕнять!
            uToolbarsManager.Toolbars[0].Tools["btnChkContrAgent"].SharedProps.Enabled = false;
            uteLic.Visible = false;
            ultraLabel14.Visible = false;
            // The same index hides both the tab and its navigation entry, which relies on the two
            // lists sharing order. Contacts and the auditor tab are the only numbered tabs left
            // visible.
            foreach (var i in new int[] { EDK_HISTORY_TAB_KEY, BANKACC_TAB_KEY, EXT_DATA_TAB_KEY, HISTORY_TAB_KEY, ADDRESS_TAB_KEY })
            {
                tabPages.Tabs[i].Visible = false;
                ulvNav.Items[i].Visible = false;
            }
        }

        private readonly DateTime MIN_DATETIME = new DateTime(1900, 1, 1);
        /// <summary>
        /// The shared setup for both public constructors. InitializeComponent must run first,
        /// because every later line uses the controls it creates.
        /// </summary>
        private UCPartner(IMainWindow w)
        {
            InitializeComponent();

            _MainWindow = w;
            MenuUtils.ChangeImagesForToolBarOld(uToolbarsManager, false);

            // Изменяем инмедж для тулбара!
            MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes, false);
            ColorComponents(ZvitColors.BaseColor);

            // A null window is accepted here; the window-dependent calls elsewhere check for null
            // as well.
            if (w != null) w.ApplySubSysSubColor(ZvitColors.BaseColor, this);

            isValidated = true;

            // The tab headers are hidden, so tabs are chosen through the ulvNav list, whose item
            // indexes match the tab constants.
            tabPages.CreationFilter = new HideTabHeaders_CS.HideTabHeaders();

            ugPartnerExt.DrawFilter = new GridWithSpecificHighlightingDrawFilter();
            uteCert.DataFilter = new TbDataFilter(uteLic);
            uteLic.DataFilter = new TbDataFilter(uteLic);
            // In DMS interop mode, the licence field, the EDK history entry and the check date are
            // hidden.
            if (Globals.InteropMode == PrgInteropMode.DMS)
            {
                uteLic.Visible = false;
                ultraLabel14.Visible = false;
                ulvNav.Items[EDK_HISTORY_TAB_KEY].Visible = false;
                ultraLabel18.Visible = uteChkDate.Visible = false;
            }
            ugPartnerExt.DisplayLayout.Bands[0].Columns["DOG_DATE"].Editor.DataFilter = new DateFieldEditorDataFilter();

            // The second number field can be edited only while its checkbox is checked, and the
            // field is greyed when it cannot.
            NUM_NREZ_ultraTextEditor.ReadOnly = !NUM_NREZ_uce.Checked;
            NUM_NREZ_ultraTextEditor.Appearance.BackColor = NUM_NREZ_uce.Checked ? Color.White : Color.LightGray;

            SetIfrsAuditorTabVisible();

            // DMS mode uses a 16-pixel raster icon. Otherwise a 28-pixel SVG is drawn, with a
            // second image swapped in on hover.
            if (Globals.InteropMode == PrgInteropMode.DMS)
                ultrBtnLoadFromInet.Appearance.Image = ImageHelper.GetBitmap(@"ToolBar1C", "load_from_internet", 16);
            else
            {
                var imgBtnUp = ImageHelper.GetBitmapFromSvg(@"ToolBar", "load_from_internet", 28);
                var imgBtnHover = ImageHelper.GetBitmapFromSvg(@"ToolBar", "load_from_internet_Fill", 28);
                FitImageToUltraButton(ultrBtnLoadFromInet, imgBtnUp);
                EnableHoverImageSwap(ultrBtnLoadFromInet, imgBtnUp, imgBtnHover);
            }
        }

        /// <summary>
        /// Grows the button, without ever shrinking it, until the image fits, then makes the button
        /// a borderless flat image. For example, a 24x24 button has 20x20 available. A 28x28 image
        /// adds 8+4 to the width, making it 36. It adds 28-20+4=12 to the height, making it 36, and
        /// moves the top up by 6 so the button grows evenly above and below. Nothing is done if the
        /// button or the image is null.
        /// </summary>
        public void FitImageToUltraButton(UltraButton btn, Image img, int rightPadding = 4, int verticalPadding = 4)
        {
            if (btn == null || img == null) return;

            // Получаем размеры кнопки
            int buttonWidth = btn.Width - 4;
            // The 4 subtracted here is a fixed inner margin and does not depend on the padding
            // arguments.
            int buttonHeight = btn.Height - 4;

            // Устанавливаем ширину кнопки, если изображение больше
            if (img.Width > buttonWidth)
            {
                int extraWidth = img.Width - buttonWidth;
                btn.Width += extraWidth + rightPadding;
            }

            // Устанавливаем высоту кнопки, если изображение больше
            if (img.Height > buttonHeight)
            {
                // The vertical padding is part of the growth, so half of the total is taken off
                // Top. With an odd total, integer division leaves the extra pixel below.
                int extraHeight = img.Height - buttonHeight + verticalPadding;
                int halfExtraHeight = extraHeight / 2;

                btn.Height += extraHeight;
                btn.Top -= halfExtraHeight;
            }

            // Устанавливаем размер изображения как у самого объекта
            btn.ImageSize = new Size(img.Width, img.Height);
            btn.Padding = new Size(0, 0);

            // Применяем новое изображение
            btn.UseOsThemes = DefaultableBoolean.False;
            btn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            btn.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            btn.Appearance.BorderColor = Color.Transparent;
            btn.Appearance.Image = img;

        }

    }
}
