/*
 * Shows and checks the license of a firm, identified by its EDRPOU code and department, for a
 * license key that is typed in, loaded from a text file or downloaded. Any change of the key, a
 * file load or a download runs UpdateInfo. UpdateInfo disables the control, asks IProtect for the
 * license parameters and passes the results to ProcessLicInfo. ProcessLicInfo enables the control
 * again, refills the PRICE table and the single LICINFO row that the bound editors display, sets
 * the status texts and colours, and shows or hides the hardware-key, corporate-keys and owner
 * panels. Callers then read LicValid and Cmpl, and the OK and Cancel buttons raise OkEvent and
 * CancelEvent for the host.
 */
namespace EvreTix.Adm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Common.UI;
    using MELVILIA.Config;
    using DevExpress.XtraEditors;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitInterface.ExeCryptor;
    using ZvitShared.Client;

    public partial class UCLicInfo : UserControl
    {
        #region Events and Event raising

        /// <summary>
        /// Backing delegate for OkEvent, kept in a private field so the event's add and remove can
        /// be written out; BtOkClick invokes it directly.
        /// </summary>
        private EventHandler _okEventHandler;
        public event EventHandler OkEvent
        {
            add { _okEventHandler += value; }
            remove { _okEventHandler -= value; }
        }

        /// <summary>
        /// Backing delegate for CancelEvent; BtCancelClick invokes it only when at least one
        /// handler is attached.
        /// </summary>
        private EventHandler _cancelEventHandler;
        public event EventHandler CancelEvent
        {
            add { _cancelEventHandler += value; }
            remove { _cancelEventHandler -= value; }
        }

        #endregion

        /// <summary>
        /// The properties tab picked for the current interop mode, which is either props_1C or
        /// props_zvit. ProcessLicInfo switches to this tab when the hardware-key or corporate tab
        /// is active.
        /// </summary>
        private UltraTab _tabProps;
        private UltraTab _tabHWKey;
        private UltraTab _tabCorp;

        /// <summary>
        /// Price names by price number, shared by all instances. The constructor fills it from
        /// IProtect only while it is empty, so the lookup normally runs once per process.
        /// ProcessLicInfo falls back to the number itself for any price that is missing here.
        /// </summary>
        private static Dictionary<uint, string> _PriceNames = new Dictionary<uint, string>();


        public UCLicInfo()
        {
            // The license counts as invalid until ProcessLicInfo has run at least once.
            _LicValid = false;

            if (_PriceNames.Count == 0)
            {
                _PriceNames = MELVILIAEnvironment.GetObject<IProtect>().GetAllPrices();
            }

            InitializeComponent();

            // ProcessLicInfo always writes to Rows[0] of LICINFO, so this one row must exist
            // before any lookup runs.
            LICINFODataTable.Rows.Add(LICINFODataTable.NewRow());
            // Mono's BindingSource drops the designer's data member when the data set is set after it: the editors read LICINFO
            bsLicInfo.DataMember = "LICINFO";

            // The tab references are looked up by the keys set in the designer, so renaming a tab
            // key there breaks these lookups.
            tcProps.DrawFilter = new TabDrawFilter();

            _tabHWKey = tcProps.Tabs["hwkey"];
            _tabCorp = tcProps.Tabs["corp"];

            //Для ПК 1С отображаем соответствующие параметры с переходом на вкладку "ПК 1С"
            if (Globals.InteropMode == PrgInteropMode.Dbf)
            {
                // In Dbf mode the props_1C page replaces props_zvit. The key tab stays visible
                // only when Globals.InZvit is set, and the buttons that save the key to a file and
                // load it from one are shown.
                _tabProps = tcProps.Tabs["props_1C"];
                _tabProps.Visible = true;
                tcProps.Tabs["props_zvit"].Visible = false;
                tcProps.Tabs["key"].Visible = Globals.InZvit;
                BackColor = tcProps.Appearance.BackColor;
                btLoadDisc.Visible = btSaveDisc.Visible = true;
            }
            else
            {
                _tabProps = tcProps.Tabs["props_zvit"];
                _tabProps.Visible = true;
                tcProps.Tabs["props_1C"].Visible = false;
            }

            // Without the MaintainDevKey right the key can be viewed but not edited. It can still
            // change through ReceiveLic, the file load or the Key setter.
            if (!SubSystemAccess.IsAccess(SubSystems.Adm, SettingsType.MaintainDevKey, false))
            {
                edKey.ReadOnly = true;
            }
        }

        /// <summary>
        /// Convenience constructor that runs the parameterless setup first and then applies Init.
        /// </summary>
        public UCLicInfo(string edrpou, string dept, bool dialogBtVisible) : this()
        {
            Init(edrpou, dept, dialogBtVisible);
        }

        /// <summary>
        /// Chooses which firm is checked. A non-empty edrpou wins, and a null dept becomes empty.
        /// Otherwise the current firm's EDRPOU and department are used, even if dept was passed.
        /// The dialog buttons are shown only when the control is hosted as a dialog.
        /// </summary>
        internal void Init(string edrpou, string dept, bool dialogBtVisible)
        {
            if (!String.IsNullOrEmpty(edrpou))
            {
                edINN.Text = edrpou;
                edDEPT.Text = dept ?? String.Empty;
            }
            else
            {
                edINN.Text = Globals.CurrentFirmEDRPOU;
                edDEPT.Text = Globals.CurrentFirmDept;
            }

            btOK.Visible = dialogBtVisible;
            btCancel.Visible = dialogBtVisible;

            if (Globals.InteropMode != PrgInteropMode.Dbf)
            {
                CustomControls.SetButtonsStyle(new[] { btCancel, btRecieve });
            }
        }

        /// <summary>
        /// Runs a complete license lookup for the current EDRPOU, department and key. The control
        /// stays disabled until ProcessLicInfo enables it again, or until the catch below does so
        /// when the lookup throws.
        /// </summary>
        internal void UpdateInfo()
        {
            LicInfoThParams param = new LicInfoThParams();
            param.EDRPOU = edINN.Text;
            param.DEPT = edDEPT.Text;
            param.key = edKey.Text;
            param.ecMode = Globals.InteropMode == PrgInteropMode.Dbf;

            // Walks up the parent chain to the nearest Form, so that the wait cursor covers the
            // whole window. If the control has no Form above it, the cursor is set on the control
            // itself.
            Form frm = null;
            Control cnt = this;
            while (cnt != null && cnt.Parent != null && frm == null)
            {
                frm = cnt.Parent as Form;
                cnt = cnt.Parent;
            };

            if (frm != null)
            {
                frm.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }

            this.Enabled = false;

            try
            {
                // This call runs on the calling thread, so by the time it returns ProcessLicInfo
                // has normally already run and restored the cursor and Enabled.
                GetLicInfoThread(param);
            }
            catch
            {
                this.Enabled = true;
            }

            // The cursor is reset here as well, which covers the path where the lookup threw
            // before ProcessLicInfo could run.
            if (frm != null)
            {
                frm.Cursor = Cursors.Default;
            }

            this.Cursor = Cursors.Default;
        }

        private class LicInfoThParams
        {
            public string EDRPOU;
            public string DEPT;
            public string key;
            public bool ecMode;
        }

        /// <summary>
        /// Reads the EDRPOU, department and key from the editors and gets the license parameters.
        /// Any exception is treated as a failed lookup. When called from a non-UI thread, the
        /// results are posted to the UI thread through BeginInvoke; otherwise they are processed at
        /// once.
        /// </summary>
        private void GetLicInfoThread(object p)
        {
            bool isOk = false;
            IProtect iProtect = MELVILIAEnvironment.GetObject<IProtect>();
            ZvitInterface.ExeCryptor.LicInfo licInfo = null;
            ZvitInterface.ExeCryptor.LicInfo priceslicInfo = null;
            ZvitInterface.ExeCryptor.LicInfo keyInfo = null;
            try
            {
                isOk = iProtect.GetLicenseParams(edINN.Text, edDEPT.Text, edKey.Text, Globals.InteropMode == PrgInteropMode.Dbf, ResourceLifeTimeManager.IsNetRealization, out licInfo);
                // The same object feeds both the license and the price arguments of
                // ProcessLicInfo.
                priceslicInfo = licInfo;                
            }
            catch
            {
                isOk = false;
            }

            // When the lookup fails, returns null or is expired (an end date before today), the
            // key alone is queried. The result, keyInfo, lets ProcessLicInfo show which EDRPOU and
            // department the key belongs to. A null keyInfo means the key was not recognised, so
            // the owner panel stays hidden.
            if (!isOk || licInfo == null || licInfo.EndDate < DateTime.Now.Date)
            {
                ZvitInterface.ExeCryptor.LicInfo info;
                if (iProtect.GetLicenseInfo(edKey.Text, Globals.InteropMode == PrgInteropMode.Dbf, out info))
                {
                    keyInfo = info;
                }
                else // DEMO
                {
                    keyInfo = null;
                }
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ProcessLicInfoDelegate(ProcessLicInfo), licInfo, priceslicInfo, isOk, keyInfo);
            }
            else
            {
                ProcessLicInfo(licInfo, priceslicInfo, isOk, keyInfo);
            }
        }

        private delegate void ProcessLicInfoDelegate(ZvitInterface.ExeCryptor.LicInfo licInfo, ZvitInterface.ExeCryptor.LicInfo priceslicInfo, bool valid, ZvitInterface.ExeCryptor.LicInfo keyInfo);

        /// <summary>
        /// Applies a lookup result to the UI. It resets Cmpl and LicValid first, so a result that
        /// is not valid clears the values from any earlier run.
        /// </summary>
        private void ProcessLicInfo(ZvitInterface.ExeCryptor.LicInfo licInfo, ZvitInterface.ExeCryptor.LicInfo priceslicInfo, bool valid, ZvitInterface.ExeCryptor.LicInfo keyInfo)
        {
            Form frm = null;
            Control cnt = this;
            while (cnt != null && this.Parent != null && frm == null)
            {
                frm = this.Parent as Form;
                cnt = cnt.Parent;
            };

            if (frm != null)
            {
                frm.Cursor = Cursors.Default;
            }

            // Restores the cursor and the Enabled state that UpdateInfo changed before the lookup.
            this.Cursor = Cursors.Default;
            this.Enabled = true;

            DataRow row = LICINFODataTable.Rows[0];

            _cmpl = null;
            _LicValid = false;

            // Outside Dbf mode the grid lists the licensed prices, named through _PriceNames. For
            // example, a price number that is not in the dictionary shows as its own digits.
            if (Globals.InteropMode != PrgInteropMode.Dbf)
            {
                PRICEDataTable.Clear();
                if (priceslicInfo != null && priceslicInfo.Prices != null)
                {
                    foreach (ZvitInterface.ExeCryptor.LicInfo.PriceItem pi in priceslicInfo.Prices)
                    {
                        DataRow nrow = PRICEDataTable.NewRow();
                        nrow[CODEColumn] = pi.Num;
                        string pname;
                        if (!_PriceNames.TryGetValue(pi.Num, out pname))
                        {
                            pname = pi.Num.ToString();
                        }
                        nrow[NAMEColumn] = pname;
                        nrow[EXPIRYColumn] = pi.Expiry;
                        PRICEDataTable.Rows.Add(nrow);
                    }
                }
            }
            else
            {
                // In Dbf mode the grid lists licensed modules instead. The code column holds the
                // subsystem as a number, and any subsystem not listed here gets the generic name.
                PRICEDataTable.Clear();
                if (licInfo != null && licInfo.Prices != null)
                {
                    foreach (ZvitInterface.ExeCryptor.LicInfo.ModuleItem pi in licInfo.Modules)
                    {
                        DataRow nrow = PRICEDataTable.NewRow();
                        nrow[CODEColumn] = (uint)pi.SubSystem;
                        string name;
                        if (pi.SubSystem == SubSystems.Zvit)
                        {
                            name = "ZALSARIA Звіт";
                        }
                        else if (pi.SubSystem == SubSystems.DocFlow)
                        {
                            name = "ZALSARIA ДокМен";
                        }
                        else if (pi.SubSystem == SubSystems.SfiStat)
                        {
                            name = "ZALSARIA Звітність до НБУ";
                        }
                        else
                        {
                            name = "ZALSARIA #";
                        }
                        nrow[NAMEColumn] = name;
                        nrow[EXPIRYColumn] = pi.Expiry;
                        PRICEDataTable.Rows.Add(nrow);
                    }
                }
            }

            // The validity rule depends on the mode: outside Dbf mode the license's own
            // IsDateValid decides, while in Dbf mode the end date must be today or later.
            if (valid
                && licInfo != null
                && (Globals.InteropMode != PrgInteropMode.Dbf ? licInfo.IsDateValid : licInfo.EndDate >= DateTime.Now.Date)
                )
            {
                // A network build needs a license with IsNet; a non-network build accepts any
                // license. For example, with IsNetRealization true and IsNet false, lv is false
                // and the status shows the demo mode.
                bool lv = (ResourceLifeTimeManager.IsNetRealization && licInfo.IsNet) || !ResourceLifeTimeManager.IsNetRealization;

                // When called for a corporate branch, the branch check replaces the rule above
                // completely.
                if (_CallForCorp) lv = CheckOrgLicForCorp(_IdOrgForCorp);

                _LicValid = lv;

                row[DATEENDColumn] = licInfo.EndDate;
                // A BegDate of DateTime.MinValue means no start date, so the cell is set to DBNull
                // and the bound editor shows it empty.
                if (licInfo.BegDate == DateTime.MinValue)
                {
                    row[DATEBEGColumn] = DBNull.Value;
                }
                else
                {
                    row[DATEBEGColumn] = licInfo.BegDate;
                }

                edStt.Text = lv ? LicInfo.WorkMode : LicInfo.DemoMode;
                if (lv)
                {
                    edStt.Appearance.ResetForeColor();
                }
                else
                {
                    edStt.Appearance.ForeColor = Color.Red;
                }

                if (Globals.InZvit && licInfo.AcceptFreeSK)
                {
                    edStt.Text += ", безкоштовні сертифікати";
                }

                // The print-and-export and network flags are stored as text in the LICINFO row,
                // and the read-only editors bound to them show that text. Red text marks the flags
                // that are not granted.
                row[PRINTANDEXPColumn] = lv ? LicInfo.LicOk : LicInfo.LicNotOk;
                if (lv) { edPrint.Appearance.ResetForeColor(); } else { edPrint.Appearance.ForeColor = Color.Red; }

                row[ISNETColumn] = licInfo.IsNet ? LicInfo.LicOk : LicInfo.LicNotOk;
                if (licInfo.IsNet)
                {
                    edEMail.Appearance.ResetForeColor();
                }
                else
                {
                    edEMail.Appearance.ForeColor = Color.Red;
                }

                row[CMPLColumn] = ZvitInterface.ObjHelper.GetReps.GetFormTypePackageName(licInfo.Cmpl);

                // Cmpl is exposed only when the editor bound to the CMPL column shows a package
                // name after this row update.
                if (!String.IsNullOrEmpty(edCmpl.Text)) _cmpl = licInfo.Cmpl;

                //іноді тайм на протект не вдається зберегти через активність вкладки (очевидно через конфлікт потоків)у результаті вкладка ключів доступна та відмальовується активною хоча активна завжди перша . Селектимо другу для уникнення перевищення часу очікування
                if (tcProps.ActiveTab == _tabHWKey || tcProps.ActiveTab == _tabCorp)
                {
                    _tabProps.Selected = true;
                    _tabProps.Active = true;
                }

                // Інформація по ключам
                if (licInfo.IsEKey)
                {
                    // For a hardware-key license, the key id is shown padded to eight digits, so
                    // 1234 becomes 00001234, together with every installed key. If the licensed
                    // key is not among them, the status, print and network fields are switched to
                    // their demo and not-granted texts.
                    List<uint> keysList = MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys();
                    _tabHWKey.Visible = true;
                    edHWKeyId.Text = licInfo.EKeyID.ToString("00000000");
                    if (keysList.IndexOf(licInfo.EKeyID) < 0)
                    {
                        edKeyState.Text = LicInfo.KeyStateWrong;
                    }
                    else
                    {
                        edKeyState.Text = LicInfo.KeyStateOK;
                    }
                    StringBuilder sbl = new StringBuilder();
                    bool found = false;
                    foreach (uint k in keysList)
                    {
                        if (licInfo.EKeyID == k)
                        {
                            found = true;
                        }
                        sbl.AppendLine(k.ToString("00000000"));
                    }
                    if (!found)
                    {
                        edStt.Text = LicInfo.DemoMode;
                        edStt.Appearance.ForeColor = Color.Red;
                        row[PRINTANDEXPColumn] = LicInfo.LicNotOk;
                        edPrint.Appearance.ForeColor = Color.Red;
                        row[ISNETColumn] = LicInfo.LicNotOk;
                        edEMail.Appearance.ForeColor = Color.Red;
                    }
                    edKeysList.Text = sbl.ToString();
                }
                else
                {
                    _tabHWKey.Visible = false;
                }

                // The corporate tab appears only when the license lists at least one corporate
                // key.
                _tabCorp.Visible = licInfo.CorpKeys != null && licInfo.CorpKeys.Count > 0;

                pnlLicOwner.Visible = false;

                SetupCorpGrid(licInfo);
            }
            else
            {
                // A license that was returned but failed the date or mode check still shows its
                // dates. When the lookup itself failed, only the end date is cleared.
                if (valid && licInfo != null)
                {
                    row[DATEENDColumn] = licInfo.EndDate;
                    if (licInfo.BegDate == DateTime.MinValue)
                    {
                        row[DATEBEGColumn] = DBNull.Value;
                    }
                    else
                    {
                        row[DATEBEGColumn] = licInfo.BegDate;
                    }
                }
                else
                {
                    row[DATEENDColumn] = DBNull.Value;
                }
                edStt.Text = LicInfo.DemoMode;
                edStt.Appearance.ForeColor = Color.Red;
                if (Globals.InZvit && licInfo != null && licInfo.AcceptFreeSK)
                {
                    edStt.Text += ", безкоштовні сертифікати";
                }
                row[PRINTANDEXPColumn] = LicInfo.LicNotOk;
                edPrint.Appearance.ForeColor = Color.Red;
                row[ISNETColumn] = LicInfo.LicNotOk;
                edEMail.Appearance.ForeColor = Color.Red;
                row[CMPLColumn] = DBNull.Value;

                // Unbinds the corporate grid, since its tab is hidden on this path.
                SetupCorpGrid(null);

                //іноді тайм на протект не вдається зберегти через активність вкладки (очевидно через конфлікт потоків)у результаті вкладка ключів доступна та відмальовується активною хоча активна завжди перша . Селектимо другу для уникнення перевищення часу очікування
                if (tcProps.ActiveTab == _tabHWKey || tcProps.ActiveTab == _tabCorp)
                {
                    _tabProps.Selected = true;
                    _tabProps.Active = true;
                }

                // Інформація по ключам
                if (valid && licInfo != null && licInfo.IsEKey)
                {
                    // Same hardware-key display as on the valid path, except that ids are shown
                    // without zero padding. The status fields here are already set to demo
                    // whatever the key check finds.
                    List<uint> keysList = MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys();
                    _tabHWKey.Visible = true;
                    edHWKeyId.Text = licInfo.EKeyID.ToString();
                    if (keysList.IndexOf(licInfo.EKeyID) < 0)
                    {
                        edKeyState.Text = LicInfo.KeyStateWrong;
                    }
                    else
                    {
                        edKeyState.Text = LicInfo.KeyStateOK;
                    }
                    StringBuilder sbl = new StringBuilder();
                    foreach (uint k in keysList)
                    {
                        sbl.AppendLine(k.ToString());
                    }
                    edKeysList.Text = sbl.ToString();
                }
                else
                {
                    _tabHWKey.Visible = false;
                }

                _tabCorp.Visible = false;

                // Загружены не все данные, замена интерфейса
                if (keyInfo == null)
                {
                    pnlLicOwner.Visible = false;
                }
                else
                {
                    pnlLicOwner.Visible = true;
                    row[EDRPOUColumn] = keyInfo.EDRPOU;
                    row[DEPTColumn] = keyInfo.Dept;
                }
            }
        }

        /// <summary>
        /// Key text used for every lookup. The save-to-file button writes it, and
        /// CheckOrgLicForCorp reads it as the current firm's key.
        /// </summary>
        public string Key
        {
            get { return edKey.Text; }
            set { edKey.Text = value; }
        }

        public string Inn
        {
            get { return edINN.Text; }
            set { edINN.Text = value; }
        }

        public string Dept
        {
            get { return edDEPT.Text; }
            set { edDEPT.Text = value; }
        }

        internal void AnchorButtonHeight() // привести кнопку над кнопками ОК Відміна до однієї висоти з кнопками ОК Відміна напряму
        {
            btRecieve.Location = new Point(btRecieve.Location.X, btOK.Location.Y);
        }

        /// <summary>
        /// Package code of the last valid license, or null; reset at the start of each
        /// ProcessLicInfo.
        /// </summary>
        private int? _cmpl = null;
        public int? Cmpl { get { return _cmpl; } }

        /// <summary>
        /// Result of the last ProcessLicInfo: the date and mode check, the network rule and, when
        /// CallForCorp is set, the branch check.
        /// </summary>
        private bool _LicValid;
        public bool LicValid { get { return _LicValid; } }

        /// <summary>
        /// CallForCorp and IdOrgForCorp must be set before UpdateInfo runs to have any effect on
        /// LicValid.
        /// </summary>
        private bool _CallForCorp;
        public bool CallForCorp { get { return _CallForCorp; } set { _CallForCorp = value; } }

        private long _IdOrgForCorp;
        public long IdOrgForCorp { get { return _IdOrgForCorp; } set { _IdOrgForCorp = value; } }

        /// <summary>
        /// Cache of the current firm's hardware-key id, shared by all instances and keyed by the
        /// firm id stored next to it.
        /// </summary>
        private static long _idOrg = 0;
        private static uint _idKey = 0;

        /// <summary>
        /// Returns the hardware-key id of the current firm's stored key. The cache is rebuilt when
        /// it is empty or when the current firm has changed. A missing key or a failed license
        /// lookup yields 0 and leaves _idOrg unchanged, so the next call tries again.
        /// </summary>
        private uint idKey
        {
            get
            {
                if (_idKey == 0 || _idOrg != Globals.CurrentFirm) // При перезаході в програму для того ж СПД ключ запам'ятається не буде. А навіщо собственно.
                {
                    object[] orgs = ZvitInterface.ObjHelper.GetOrg.GetOrgFieldsByCode(Globals.CurrentFirm, new string[] { "\"KEY\"" });
                    // The KEY field counts as missing when the returned array is null, or when its
                    // first value is null or DBNull.
                    string key = ((orgs != null && orgs[0] != null && orgs[0] != DBNull.Value) ? orgs[0].ToString() : null);
                    if (!String.IsNullOrEmpty(key))
                    {
                        ZvitInterface.ExeCryptor.LicInfo licInfo;
                        if (MELVILIAEnvironment.GetObject<IProtect>().GetLicenseParams(Globals.CurrentFirmEDRPOU, Globals.CurrentFirmDept, key, Globals.InteropMode == PrgInteropMode.Dbf, ResourceLifeTimeManager.IsNetRealization, out licInfo))
                        {
                            _idOrg = Globals.CurrentFirm;
                            _idKey = licInfo.EKeyID;
                        }
                        else
                            _idKey = 0;
                    }
                    else
                        _idKey = 0;
                }
                return _idKey;
            }
        }

        /// <summary>
        /// Decides whether a branch firm may work under the current firm's corporate license. The
        /// current firm itself always passes. Any other firm passes only when the cached license of
        /// the current key lists a corporate key whose ID equals idKey, and when CanProcess then
        /// reports the branch as Ok or Expired.
        /// </summary>
        private bool CheckOrgLicForCorp(long filialIdOrg)
        {
            bool rv = false;

            // Returns before any key or IProtect lookup is made.
            if (filialIdOrg == Globals.CurrentFirm) return true;

            string currentFirmKey = Key;

            ZvitInterface.ExeCryptor.LicInfo licInfo = null;

            IProtect iProtect = MELVILIAEnvironment.GetObject<IProtect>();

            if (!String.IsNullOrEmpty(currentFirmKey))
            {
                licInfo = iProtect.GetLicInfoCache(currentFirmKey);

                if (licInfo != null && idKey != 0)
                {
                    foreach (ZvitInterface.ExeCryptor.LicInfo.CorpKey corpKey in licInfo.CorpKeys)
                    {
                        if (corpKey.ID == idKey)
                        {
                            rv = true;
                            break;
                        }
                    }
                }
            }
            if (rv)
            {
                KeyChkResult res = iProtect.CanProcess(filialIdOrg, false);
                // An expired branch is still accepted; any other result from CanProcess rejects
                // it.
                if (res != KeyChkResult.Ok && res != KeyChkResult.Expired)
                {
                    rv = false;
                }
            }
            return rv;
        }

        /// <summary>
        /// Binds the corporate keys to the grid and shows only the EDRPOU, Name and KEY columns,
        /// with localised captions; ID and every other column are hidden. A null license, or one
        /// with no corporate keys, leaves the grid unbound.
        /// </summary>
        private void SetupCorpGrid(ZvitInterface.ExeCryptor.LicInfo licInfo)
        {
            if (licInfo == null || licInfo.CorpKeys == null || licInfo.CorpKeys.Count == 0)
            {
                ugCorpKeys.DataSource = null;
                return;
            }

            ugCorpKeys.DataSource = licInfo.CorpKeys;
            foreach (UltraGridColumn clm in ugCorpKeys.DisplayLayout.Bands[0].Columns)
            {
                switch (clm.Key)
                {
                    case "EDRPOU":
                        clm.Header.Caption = AdmResource.EDRPOU;
                        clm.Hidden = false;
                        break;
                    case "Name":
                        clm.Header.Caption = AdmResource.Name;
                        clm.Hidden = false;
                        break;
                    case "KEY":
                        clm.Header.Caption = AdmResource.Key;
                        clm.Hidden = false;
                        break;
                    default:
                        clm.Hidden = true;
                        break;
                }
            }

        }
        #region UI event handlers

        /// <summary>
        /// Downloads the licenses for the current EDRPOU and department. If the download is
        /// cancelled, fails or returns an empty list, the user is asked whether to load the key
        /// from a file instead. Otherwise the user picks a license, and its key is put in the
        /// editor and checked.
        /// </summary>
        private void ReceiveLic()
        {
            LicList list;
            bool error;
            using (FormDownloadLicenses frm = new FormDownloadLicenses(edINN.Text, edDEPT.Text))
            {
                // Any result other than OK counts as an error, and the list is then not read from
                // the form.
                error = frm.ShowDialog(this) != DialogResult.OK;
                list = error ? null : frm.LicList;
            };

            if (error || list == null || list.Count == 0)
            {
                if (MsgBox.Show(
                    error ? EvreTix.Properties.Resources.LicErrorMessage1 : EvreTix.Properties.Resources.LicErrorMessage3,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes) btLoadDisc_Click(null, null);
            }
            else
            {
                FormSelOrgLic frm = new FormSelOrgLic(list);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    edKey.Text = frm.Key;
                    UpdateInfo();
                }
            }
        }

        /// <summary>
        /// Every change to the key text, including changes made in code, runs a complete lookup
        /// right away.
        /// </summary>
        void EdKeyValueChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        /// <summary>
        /// Downloading a new key requires the ReceiveNewDevKey right; the true argument is passed
        /// on to the access check.
        /// </summary>
        void BtRecieveClick(object sender, EventArgs e)
        {
            if (SubSystemAccess.IsAccess(SubSystems.Adm, SettingsType.ReceiveNewDevKey, true))
            {
                ReceiveLic();
            }
        }

        /// <summary>
        /// Handlers of OkEvent run before the main window refreshes its certificate and license
        /// display.
        /// </summary>
        void BtOkClick(object sender, EventArgs e)
        {
            if (_okEventHandler != null)
                _okEventHandler(sender, e);

            if (Globals.MainWindow != null)
                Globals.MainWindow.RefreshCertLicInfo();
        }

        void BtCancelClick(object sender, EventArgs e)
        {
            if (_cancelEventHandler != null)
                _cancelEventHandler(sender, e);
        }

        /// <summary>
        /// Ctrl+A selects the whole key text in the multi-line editor.
        /// </summary>
        void EdKeyKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        edKey.SelectAll();
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the KEY cell with the row's ID written as an unsigned decimal number. Rows whose
        /// ID is null, DBNull or cannot be parsed as a uint, and lists without a KEY column, are
        /// left as they are.
        /// </summary>
        void UgCorpKeysInitializeRow(object sender, InitializeRowEventArgs e)
        {
            object v = e.Row.Cells["ID"].Value;
            uint u;
            if (e.Row.Cells.Exists("KEY") && v != null && v != System.DBNull.Value && UInt32.TryParse(v.ToString(), out u))
            {
                e.Row.Cells["KEY"].Value = u.ToString();
            }
        }

        /// <summary>
        /// Saves the key as text in code page 1251. The default file name is built from the current
        /// firm's EDRPOU and department, so EDRPOU 123 and department 1 give 123_1.txt in the
        /// application data folder.
        /// </summary>
        private void btSaveDisc_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog frm = new SaveFileDialog())
            {
                frm.Filter = EvreTix.Properties.Resources.LicFileFilter;
                frm.RestoreDirectory = true;
                frm.InitialDirectory = DataFolders.AppData;
                string fn = Globals.CurrentFirmEDRPOU + "_" + Globals.CurrentFirmDept + ".txt";
                frm.FileName = Path.Combine(DataFolders.AppData, fn);
                frm.DefaultExt = fn;
                frm.OverwritePrompt = true;
                frm.AddExtension = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(frm.FileName, this.Key, Encoding.GetEncoding(1251));
                }
            }
        }

        /// <summary>
        /// Loads a key from a text file using the same code page that the save button writes with,
        /// then runs a lookup. Cancelling the dialog leaves the key unchanged.
        /// </summary>
        private void btLoadDisc_Click(object sender, EventArgs e)
        {
            string key;
            using (OpenFileDialog frm = new OpenFileDialog())
            {
                frm.Filter = EvreTix.Properties.Resources.LicFileFilter;
                frm.Multiselect = false;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                key = File.ReadAllText(frm.FileName, Encoding.GetEncoding(1251));
            }

            edKey.Text = key;
            UpdateInfo();
        }

        #endregion

        /// <summary>
        /// Deleting rows from the price grid is always cancelled without a prompt, because the rows
        /// only mirror the last lookup.
        /// </summary>
        private void ultraGrid1_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
    }
}
