/*
 * Shows and edits a CommonSettings object for automatic processing: the run interval, the thread
 * multiplier, the ERPN flag, partner checks, mail receiving and which encryption certificates to
 * use. DataBind copies the settings into the controls while _SettingsLoading is set, so the change
 * handlers skip their work. After that, each user edit is written straight back into the settings
 * object, and ERPN or mail edits also raise events. SetState enables or disables controls per item
 * and can remember that state so UpdateControlStates can apply it again. The import and export
 * buttons only raise LoadSettings and SaveSettings, and the loaded-configuration label is kept per
 * firm in Globals.config.
 */
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
	public class UCCommon : UCAutoProcSettBase
	{
        /// <summary>
        /// Converts between the milliseconds stored in AutoProcInterval and the minutes shown in
        /// the interval combo, e.g. 10 minutes is 600000.
        /// </summary>
        private const int MILLISECONDS_IN_MINUTE = 60000;

        public event EventHandler ERPNPropChanged;
        public event EventHandler ReceiveMailChanged;
        public event MethodInvoker LoadSettings;
        public event MethodInvoker SaveSettings;

        private CommonSettings _Settings;
        /// <summary>
        /// Set only inside DataBind, so that control changes made while binding are not written
        /// back into the settings or raised as events.
        /// </summary>
        private bool _SettingsLoading = false;
        /// <summary>
        /// Last enabled state for each item set with saveState true; UpdateControlStates applies
        /// these entries again.
        /// </summary>
        private Dictionary<CommonSettingsEnum, bool> _SettingsItemStates = new Dictionary<CommonSettingsEnum, bool>();

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceReplaceWithEDKData;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendEDKCheckedOnly;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceReceiveMail;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneThrdCnt;
        private Infragistics.Win.Misc.UltraLabel lblThrd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSetInERPN;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEditorInterval;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ugbExportImport;
        private Infragistics.Win.Misc.UltraLabel cfgPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ugbRcvMail;
        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opMailEncCertType;
        private Infragistics.Win.Misc.UltraLabel lblMailEncCertType;
        private DevExpress.XtraEditors.SimpleButton ubSettImport;
        private DevExpress.XtraEditors.SimpleButton ubSettExport;

        public UCCommon(AutoProcItemSettBase sett)
			: base(sett)
		{
            // A direct cast, so passing any other AutoProcItemSettBase type throws
            // InvalidCastException before the controls are built.
            _Settings = (CommonSettings)sett;
            InitializeComponent();

            // Must run after InitializeComponent and before DataBind, which looks up the stored
            // minutes among these items.
            InitIntervalCombo();

            // In Docs interop mode the buttons keep their designer look.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Docs)
            {
                CustomControls.SetButtonsStyle(ubSettImport, ubSettExport);
            }

            string path;
            // If no value is stored, or it is empty, the label keeps its designer default text.
            if (
                ZvitClientInterface.UserConfig.GetConfigValue("Globals.config",
                    @"auto-proc-sett-path-" + Client.Globals.CurrentFirm.ToString(), out path))
            {
                if (!string.IsNullOrEmpty(path))
                {
                    cfgPath.Text = path;
                }
            }

            // switch automatic spin action with shown checking
            uneThrdCnt.EditorSpinButtonClick += new SpinButtonClickEventHandler(uneThrdCnt_EditorSpinButtonClick);
        }

        public CommonSettings Settings
        {
            get { return _Settings; }
        }

        public string SettPath
        {
            // Null is stored as an empty string. The label falls back to the same default text the
            // designer sets.
            set
            {
                UserConfig.SetConfigValue("Globals.config",
                    @"auto-proc-sett-path-" + Client.Globals.CurrentFirm.ToString(), value ?? string.Empty);
                
                if (!String.IsNullOrEmpty(value))
                {
                    cfgPath.Text = value;
                }
                else
                {
                    cfgPath.Text = @"користувача";
                }
            }
        }

        /// <summary>
        /// Goes through SettPath, so it clears the stored path for the current firm as well as the
        /// label.
        /// </summary>
        public void ResetSettTypeLbl()
        {
            SettPath = null;
        }

        public void SetState(CommonSettingsEnum item, bool enabled)
        {
            SetState(item, enabled, true);
        }

        /// <summary>
        /// With saveState false the dictionary is left unchanged. For ReceiveMail this also changes
        /// how the dependent controls behave. When saving, they follow only the checkbox. When
        /// replaying, they also need enabled. For example, with the box checked,
        /// SetState(ReceiveMail, false) disables only the checkbox, and a later replay of false
        /// disables the placement and certificate options too.
        /// </summary>
        public void SetState(CommonSettingsEnum item, bool enabled, bool saveState)
        {
            if (saveState)
            {
                _SettingsItemStates[item] = enabled;
            }

            // Items without a case here are still stored when saveState is true, but they change
            // no control.
            switch (item)
            {
                case CommonSettingsEnum.Interval:
                {
                    uCEditorInterval.Enabled = enabled;
                    break;
                }

                case CommonSettingsEnum.ReceiveMail:
                {
                    uceReceiveMail.Enabled = enabled;
                    ucActivationPlacement.Enabled = uceReceiveMail.Checked && (saveState || enabled);
                    opMailEncCertType.Enabled = uceReceiveMail.Checked && (saveState || enabled);
                    lblMailEncCertType.Enabled = uceReceiveMail.Checked && (saveState || enabled);
                    break;
                }

                case CommonSettingsEnum.ReplacePartnerData:
                {
                    uceReplaceWithEDKData.Enabled = enabled;
                    break;
                }

                case CommonSettingsEnum.SendOnlyWithCorrectPartners:
                {
                    uceSendEDKCheckedOnly.Enabled = enabled;
                    break;
                }

                case CommonSettingsEnum.SetInERPN:
                {
                    uceSetInERPN.Enabled = enabled;
                    break;
                }

                case CommonSettingsEnum.ThreadCnt:
                {
                    uneThrdCnt.Enabled = enabled;
                    break;
                }
            }
        }

        /// <summary>
        /// Interval and ThreadCnt are not checkboxes, so they fall to the default and return false.
        /// </summary>
        public bool GetStateForBoolItems(CommonSettingsEnum item)
        {
            switch (item)
            {
                case CommonSettingsEnum.ReceiveMail:
                    return uceReceiveMail.Checked;
                
                case CommonSettingsEnum.ReplacePartnerData:
                    return uceReplaceWithEDKData.Checked;

                case CommonSettingsEnum.SendOnlyWithCorrectPartners:
                    return uceSendEDKCheckedOnly.Checked;

                case CommonSettingsEnum.SetInERPN:
                    return uceSetInERPN.Checked;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Passes saveState false so the dictionary is not written while it is being enumerated.
        /// </summary>
        public void UpdateControlStates()
        {
            foreach (var item in _SettingsItemStates)
            {
                SetState(item.Key, item.Value, false);
            }
        }

		public override void DataBind()
		{
            // GetSett comes from the base class; the handlers below use the same call to reach the
            // settings object they edit.
            var sett = GetSett<CommonSettings>();

            try
            {
                this._SettingsLoading = true;

                #region bind data

                // get minutes from the settings
                int minutes = sett.AutoProcInterval / MILLISECONDS_IN_MINUTE;

                // normalize minutes
                minutes = AutoProcIntervalPolicy.Normalize(minutes);

                // set value to setting to be sure that there will be no problem with the saving of the value
                sett.AutoProcInterval = minutes * MILLISECONDS_IN_MINUTE;

                // set value to the combobox
                var item = uCEditorInterval.ValueList.FindByDataValue(minutes);
                // At this point minutes comes from integer division of the stored milliseconds. It
                // has been normalized and written back as whole minutes. For example, 330000 ms
                // gives 5 minutes, which shows the warning text if Normalize keeps 5.
                SetLabelTextFor5MinInterval(minutes);
                // If the normalized value has no item in the combo, the combo keeps whatever it
                // showed before.
                if (item != null)
                {
                    uCEditorInterval.Value = item.DataValue;
                }

                uceReceiveMail.Checked = sett.ReceiveEmail;
                bool certAll = sett.ReceiveEmailCertAll;
                // The certificate choice only matters when receiving mail, so its label and
                // options follow the checkbox.
                if (uceReceiveMail.Checked)
                {
                    lblMailEncCertType.Enabled = true;
                    opMailEncCertType.Enabled = true;
                }
                else
                {
                    opMailEncCertType.Enabled = false;
                    lblMailEncCertType.Enabled = false;
                }
                // 1 and 0 are the DataValues of the two option items defined in
                // InitializeComponent.
                opMailEncCertType.Value = certAll ? 1 : 0;

                ucActivationPlacement.Enabled = sett.ReceiveEmail;

                uceSetInERPN.Checked = sett.SetERPNProp;

                uceSendEDKCheckedOnly.Checked = sett.SendOnlyWithCorrectPartners;

                uceReplaceWithEDKData.Checked = sett.ReplacePartnerData;
                
                // The thread count is read from ObjHelper.GetRTFs, not from the settings, and
                // overwrites sett.ThrdCnt before it is shown.
                sett.ThrdCnt = ObjHelper.GetRTFs.GetAutoprocThrdCnt();
                uneThrdCnt.Value = sett.ThrdCnt;

                base.RestoreActivationPlan(ucActivationPlacement);
                #endregion bind data
            }
            finally 
            {
                // In finally so the handlers work again even if binding throws part way.
                this._SettingsLoading = false;
            }
        }


        #region Common

        private void uCEditorInterval_ValueChanged(object sender, System.EventArgs e)
        {
            if (this._SettingsLoading)
            {
                return;
            }

            // Null when no item is selected, and then the stored interval is left as it was.
            if (uCEditorInterval.Value == null)
            {
                return;
            }

            int minutes = Convert.ToInt32(uCEditorInterval.Value);

            minutes = AutoProcIntervalPolicy.Normalize(minutes);

            SetLabelTextFor5MinInterval(minutes);
            // For example, choosing 15 stores 900000.
            GetSett<CommonSettings>().AutoProcInterval = minutes * MILLISECONDS_IN_MINUTE;
        }


        private void uneThrdCnt_ValueChanged(object sender, EventArgs e)
        {
            if (this._SettingsLoading)
            {
                return;
            }

            // The editor is Nullable, so clearing it gives null or DBNull and nothing is stored.
            if (uneThrdCnt.Value != null && uneThrdCnt.Value != DBNull.Value)
            {
                var v = Convert.ToInt32(this.uneThrdCnt.Value);
                // Written both to the GetRTFs store, which DataBind reads from, and to the
                // settings object.
                ObjHelper.GetRTFs.SetAutoprocThrdCnt(v);
                GetSett<CommonSettings>().ThrdCnt = v;
            }
        }


        private void uceSetInERPN_CheckedChanged(object sender, EventArgs e)
        {
            if (_SettingsLoading)
            {
                return;
            }

            GetSett<CommonSettings>().SetERPNProp = uceSetInERPN.Checked;
            if (ERPNPropChanged != null)
            {
                // Subscribers get null for both sender and arguments.
                ERPNPropChanged(null, null);
            }
        }


        private void uceReceiveMail_CheckedChanged(object sender, EventArgs e)
        {
            if (_SettingsLoading)
            {
                return;
            }

            GetSett<CommonSettings>().ReceiveEmail = uceReceiveMail.Checked;
            
            ucActivationPlacement.Enabled = uceReceiveMail.Checked;

            if (uceReceiveMail.Checked)
            {
                lblMailEncCertType.Enabled = true;
                opMailEncCertType.Enabled = true;
            }
            else
            {
                opMailEncCertType.Enabled = false;
                lblMailEncCertType.Enabled = false;
            }
            // Recomputed here because disabling the options makes ReceiveEmailCertAll false even
            // if the second option stays selected.
            GetSett<CommonSettings>().ReceiveEmailCertAll = opMailEncCertType.Enabled && (int?)opMailEncCertType.Value == 1;

            if (ReceiveMailChanged != null)
            {
                ReceiveMailChanged(null, null);
            }
        }


        private void uceSendEDKCheckedOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (_SettingsLoading)
            {
                return;
            }

            GetSett<CommonSettings>().SendOnlyWithCorrectPartners = uceSendEDKCheckedOnly.Checked;
        }


        private void uceReplaceWithEDKData_CheckedChanged(object sender, EventArgs e)
        {
            if (_SettingsLoading)
            {
                return;
            }

            GetSett<CommonSettings>().ReplacePartnerData = uceReplaceWithEDKData.Checked;
        }


        /// <summary>
        /// Cancels the editor's own spin, which would step by SpinIncrement 2, and steps by 1
        /// within 1..4 instead. For example, 3 then Next gives 4, and 4 or any typed value up to 8
        /// then Next gives 4. 1 then Previous stays 1, and an empty editor becomes 4.
        /// </summary>
        private void uneThrdCnt_EditorSpinButtonClick(object sender, SpinButtonClickEventArgs e)
        {
            e.Cancel = true;
            if (this.uneThrdCnt.Value == DBNull.Value)
            {
                this.uneThrdCnt.Value = 4;
            }
            else if (e.ButtonType == SpinButtonItem.NextItem)
            {
                if (Convert.ToInt32(this.uneThrdCnt.Value) > 3)
                {
                    this.uneThrdCnt.Value = 4;
                }
                else
                {
                    this.uneThrdCnt.Value = Convert.ToInt32(this.uneThrdCnt.Value) + 1;
                }
            }
            else if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.PreviousItem)
            {
                if (Convert.ToInt32(this.uneThrdCnt.Value) > 1)
                {
                    this.uneThrdCnt.Value = Convert.ToInt32(this.uneThrdCnt.Value) - 1;
                }
            }
        }

        private void ubSettExport_Click(object sender, System.EventArgs e)
        {
            if (this.SaveSettings != null)
            {
                this.SaveSettings();
            }
        }

        private void ubSettImport_Click(object sender, System.EventArgs e)
        {
            if (this.LoadSettings != null)
            {
                this.LoadSettings();
            }
        }

        /// <summary>
        /// Text that is not a number becomes 1. A number above 8 (MaxValue) becomes 8. Any other
        /// rejected number, such as 0 or a negative, becomes 1 (MinValue).
        /// </summary>
        private void uneThrdCnt_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            int errVal;
            if (!int.TryParse(e.InvalidText, out errVal))
            {
                uneThrdCnt.Value = 1;
            }
            else
            {
                if (errVal > 8)
                {
                    uneThrdCnt.Value = 8;
                }
                else
                {
                    uneThrdCnt.Value = 1;
                }
            }
        }

        private void opMailEncCertType_ValueChanged(object sender, EventArgs e)
        {
            // This handler has no _SettingsLoading check, so a value change made during DataBind
            // also writes this setting and raises ReceiveMailChanged.
            GetSett<CommonSettings>().ReceiveEmailCertAll = opMailEncCertType.Enabled && (int?)opMailEncCertType.Value == 1;

            if (ReceiveMailChanged != null)
            {
                ReceiveMailChanged(null, null);
            }
        }

        #endregion Common

        /// <summary>
        /// Items carry int DataValues so that FindByDataValue(minutes) in DataBind can match them.
        /// </summary>
        private void InitIntervalCombo()
        {
            uCEditorInterval.Items.Clear();

            foreach (int minutes in AutoProcIntervalPolicy.GetAllowed())
            {
                uCEditorInterval.Items.Add(
                    new ValueListItem(minutes, minutes.ToString()));
            }
        }

        /// <summary>
        /// Only exactly 5 minutes adds the warning text to the unit label.
        /// </summary>
        private void SetLabelTextFor5MinInterval(int minutes)
        {
            if (minutes == 5)
                ultraLabel5.Text = @"хвилин. Інтервал роботи 5 хвилин не рекомендований розробником.";
            else
                ultraLabel5.Text = @"хвилин";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires every change handler except the spin handler, which the
        /// constructor adds. It sets the thread editor's range to 1..8 and gives the certificate
        /// options the DataValues 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.uceReplaceWithEDKData = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSendEDKCheckedOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceReceiveMail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneThrdCnt = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblThrd = new Infragistics.Win.Misc.UltraLabel();
            this.uceSetInERPN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCEditorInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbExportImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubSettImport = new DevExpress.XtraEditors.SimpleButton();
            this.ubSettExport = new DevExpress.XtraEditors.SimpleButton();
            this.cfgPath = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbRcvMail = new Infragistics.Win.Misc.UltraGroupBox();
            this.opMailEncCertType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblMailEncCertType = new Infragistics.Win.Misc.UltraLabel();
            this.ucActivationPlacement = new UCActivationPlacement();
            ((System.ComponentModel.ISupportInitialize)(this.uceReplaceWithEDKData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendEDKCheckedOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceReceiveMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneThrdCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSetInERPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbExportImport)).BeginInit();
            this.ugbExportImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRcvMail)).BeginInit();
            this.ugbRcvMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opMailEncCertType)).BeginInit();
            this.SuspendLayout();
            // 
            // uceReplaceWithEDKData
            // 
            this.uceReplaceWithEDKData.AutoSize = true;
            this.uceReplaceWithEDKData.Location = new System.Drawing.Point(15, 138);
            this.uceReplaceWithEDKData.Margin = new System.Windows.Forms.Padding(2);
            this.uceReplaceWithEDKData.Name = "uceReplaceWithEDKData";
            this.uceReplaceWithEDKData.Size = new System.Drawing.Size(239, 17);
            this.uceReplaceWithEDKData.TabIndex = 63;
            this.uceReplaceWithEDKData.Text = "Заміна даних контрагента даними з ЄДК";
            this.uceReplaceWithEDKData.CheckedChanged += new System.EventHandler(this.uceReplaceWithEDKData_CheckedChanged);
            // 
            // uceSendEDKCheckedOnly
            // 
            this.uceSendEDKCheckedOnly.AutoSize = true;
            this.uceSendEDKCheckedOnly.Location = new System.Drawing.Point(15, 107);
            this.uceSendEDKCheckedOnly.Margin = new System.Windows.Forms.Padding(2);
            this.uceSendEDKCheckedOnly.Name = "uceSendEDKCheckedOnly";
            this.uceSendEDKCheckedOnly.Size = new System.Drawing.Size(253, 17);
            this.uceSendEDKCheckedOnly.TabIndex = 62;
            this.uceSendEDKCheckedOnly.Text = "Не відправляти не звірені з ЄДК документи";
            this.uceSendEDKCheckedOnly.CheckedChanged += new System.EventHandler(this.uceSendEDKCheckedOnly_CheckedChanged);
            // 
            // uceReceiveMail
            // 
            this.uceReceiveMail.AutoSize = true;
            this.uceReceiveMail.Location = new System.Drawing.Point(16, 27);
            this.uceReceiveMail.Margin = new System.Windows.Forms.Padding(2);
            this.uceReceiveMail.Name = "uceReceiveMail";
            this.uceReceiveMail.Size = new System.Drawing.Size(196, 17);
            this.uceReceiveMail.TabIndex = 61;
            this.uceReceiveMail.Text = "Виконувати прийом повідомлень";
            this.uceReceiveMail.CheckedChanged += new System.EventHandler(this.uceReceiveMail_CheckedChanged);
            // 
            // uneThrdCnt
            // 
            spinEditorButton1.Interval = 100;
            this.uneThrdCnt.ButtonsRight.Add(spinEditorButton1);
            this.uneThrdCnt.Location = new System.Drawing.Point(273, 42);
            this.uneThrdCnt.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneThrdCnt.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneThrdCnt.MaxValue = 8;
            this.uneThrdCnt.MinValue = 1;
            this.uneThrdCnt.Name = "uneThrdCnt";
            this.uneThrdCnt.Nullable = true;
            this.uneThrdCnt.PromptChar = ' ';
            this.uneThrdCnt.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.uneThrdCnt.Size = new System.Drawing.Size(74, 21);
            this.uneThrdCnt.SpinIncrement = 2;
            this.uneThrdCnt.TabIndex = 60;
            this.uneThrdCnt.ValueChanged += new System.EventHandler(this.uneThrdCnt_ValueChanged);
            this.uneThrdCnt.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.uneThrdCnt_ValidationError);
            // 
            // lblThrd
            // 
            this.lblThrd.AutoSize = true;
            this.lblThrd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblThrd.Location = new System.Drawing.Point(15, 46);
            this.lblThrd.Name = "lblThrd";
            this.lblThrd.Size = new System.Drawing.Size(204, 14);
            this.lblThrd.TabIndex = 59;
            this.lblThrd.Text = "Множник потоків обробки на ядро ЦП";
            // 
            // uceSetInERPN
            // 
            this.uceSetInERPN.AutoSize = true;
            this.uceSetInERPN.Location = new System.Drawing.Point(15, 76);
            this.uceSetInERPN.Margin = new System.Windows.Forms.Padding(2);
            this.uceSetInERPN.Name = "uceSetInERPN";
            this.uceSetInERPN.Size = new System.Drawing.Size(248, 17);
            this.uceSetInERPN.TabIndex = 58;
            this.uceSetInERPN.Text = "Проставляти ознаку «Включено до ЄРПН»";
            this.uceSetInERPN.CheckedChanged += new System.EventHandler(this.uceSetInERPN_CheckedChanged);
            // 
            // uCEditorInterval
            // 
            this.uCEditorInterval.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Center;
            this.uCEditorInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCEditorInterval.Location = new System.Drawing.Point(273, 10);
            this.uCEditorInterval.Name = "uCEditorInterval";
            this.uCEditorInterval.Size = new System.Drawing.Size(74, 21);
            this.uCEditorInterval.TabIndex = 56;
            this.uCEditorInterval.ValueChanged += new System.EventHandler(this.uCEditorInterval_ValueChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(15, 14);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(153, 14);
            this.ultraLabel4.TabIndex = 55;
            this.ultraLabel4.Text = "Автоматична обробка кожні";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(353, 14);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel5.TabIndex = 57;
            this.ultraLabel5.Text = "хвилин";
            // 
            // ugbExportImport
            // 
            this.ugbExportImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ugbExportImport.Controls.Add(this.ubSettImport);
            this.ugbExportImport.Controls.Add(this.ubSettExport);
            this.ugbExportImport.Controls.Add(this.cfgPath);
            this.ugbExportImport.Controls.Add(this.ultraLabel1);
            this.ugbExportImport.Location = new System.Drawing.Point(705, 3);
            this.ugbExportImport.Name = "ugbExportImport";
            this.ugbExportImport.Size = new System.Drawing.Size(288, 98);
            this.ugbExportImport.TabIndex = 67;
            this.ugbExportImport.Text = "Налаштування автоматичної обробки";
            // 
            // ubSettImport
            // 
            this.ubSettImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubSettImport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubSettImport.Appearance.Options.UseFont = true;
            this.ubSettImport.Location = new System.Drawing.Point(142, 24);
            this.ubSettImport.Name = "ubSettImport";
            this.ubSettImport.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubSettImport.Size = new System.Drawing.Size(75, 23);
            this.ubSettImport.TabIndex = 66;
            this.ubSettImport.Text = "Імпорт";
            this.ubSettImport.Click += new System.EventHandler(this.ubSettImport_Click);
            // 
            // ubSettExport
            // 
            this.ubSettExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubSettExport.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubSettExport.Appearance.Options.UseFont = true;
            this.ubSettExport.Location = new System.Drawing.Point(22, 24);
            this.ubSettExport.Name = "ubSettExport";
            this.ubSettExport.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubSettExport.Size = new System.Drawing.Size(75, 23);
            this.ubSettExport.TabIndex = 65;
            this.ubSettExport.Text = "Експорт";
            this.ubSettExport.Click += new System.EventHandler(this.ubSettExport_Click);
            // 
            // cfgPath
            // 
            this.cfgPath.AutoSize = true;
            this.cfgPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cfgPath.Location = new System.Drawing.Point(6, 73);
            this.cfgPath.Name = "cfgPath";
            this.cfgPath.Size = new System.Drawing.Size(70, 14);
            this.cfgPath.TabIndex = 69;
            this.cfgPath.Text = "користувача";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 53);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(146, 14);
            this.ultraLabel1.TabIndex = 68;
            this.ultraLabel1.Text = "Завантажена конфігурація";
            // 
            // ugbRcvMail
            // 
            this.ugbRcvMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugbRcvMail.Controls.Add(this.opMailEncCertType);
            this.ugbRcvMail.Controls.Add(this.lblMailEncCertType);
            this.ugbRcvMail.Controls.Add(this.ucActivationPlacement);
            this.ugbRcvMail.Controls.Add(this.uceReceiveMail);
            this.ugbRcvMail.Location = new System.Drawing.Point(7, 163);
            this.ugbRcvMail.Name = "ugbRcvMail";
            this.ugbRcvMail.Size = new System.Drawing.Size(986, 173);
            this.ugbRcvMail.TabIndex = 70;
            this.ugbRcvMail.Text = "Прийом повідомлень";
            // 
            // opMailEncCertType
            // 
            this.opMailEncCertType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Сертифікати з поточного комплекту підписів";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Всі наявні сертифікати шифрування";
            this.opMailEncCertType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.opMailEncCertType.ItemSpacingVertical = 8;
            this.opMailEncCertType.Location = new System.Drawing.Point(32, 80);
            this.opMailEncCertType.Name = "opMailEncCertType";
            this.opMailEncCertType.Size = new System.Drawing.Size(464, 48);
            this.opMailEncCertType.TabIndex = 64;
            this.opMailEncCertType.ValueChanged += new System.EventHandler(this.opMailEncCertType_ValueChanged);
            // 
            // lblMailEncCertType
            // 
            this.lblMailEncCertType.AutoSize = true;
            this.lblMailEncCertType.Location = new System.Drawing.Point(32, 56);
            this.lblMailEncCertType.Name = "lblMailEncCertType";
            this.lblMailEncCertType.Size = new System.Drawing.Size(240, 14);
            this.lblMailEncCertType.TabIndex = 63;
            this.lblMailEncCertType.Text = "Для прийому повідомлень використовувати:";
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 136);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(822, 28);
            this.ucActivationPlacement.TabIndex = 62;
            // 
            // UCCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugbRcvMail);
            this.Controls.Add(this.ugbExportImport);
            this.Controls.Add(this.uceReplaceWithEDKData);
            this.Controls.Add(this.uceSendEDKCheckedOnly);
            this.Controls.Add(this.uneThrdCnt);
            this.Controls.Add(this.lblThrd);
            this.Controls.Add(this.uceSetInERPN);
            this.Controls.Add(this.uCEditorInterval);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel5);
            this.Name = "UCCommon";
            this.Size = new System.Drawing.Size(996, 416);
            ((System.ComponentModel.ISupportInitialize)(this.uceReplaceWithEDKData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendEDKCheckedOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceReceiveMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneThrdCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSetInERPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbExportImport)).EndInit();
            this.ugbExportImport.ResumeLayout(false);
            this.ugbExportImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRcvMail)).EndInit();
            this.ugbRcvMail.ResumeLayout(false);
            this.ugbRcvMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opMailEncCertType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
