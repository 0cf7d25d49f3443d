/*
 * Shows the current firm's organisation pay parameters in a settings tab, tracks edits to them and
 * writes them back through the IPayEnvr service. The constructor fetches the parameters into the
 * static _param and wires change handlers. Params_Load fills the controls from _param and then
 * clears the change flags. Every later edit goes through ValueChanged, which raises the flags and
 * refreshes the main-window buttons. SaveParams copies the controls into _param and sends it back
 * to the service. Because _param and Profil are static, all instances of the tab share them.
 */
namespace PayGUI.PayTools.Params;

using Common.UI;

public class Params : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
{
    /// <summary>
    /// Reset to 0 at the start of each SaveParams and set to the new advance day only when that
    /// value differed.
    /// </summary>
    private short _dayAvans;
    /// <summary>
    /// Gate for SaveParams: set by ValueChanged, cleared at the end of Params_Load and after a
    /// successful save.
    /// </summary>
    private bool _isChangeGrid;
    /// <summary>
    /// Drives the enabled state of every toolbar button in UpdateMenu except save.
    /// </summary>
    private bool isVisibleOther;
    /// <summary>
    /// Set true when the start-date dialog asks to clear and the accounts are reloaded; reset to
    /// false after a successful save.
    /// </summary>
    public bool IsRefreshLs;
    /// <summary>
    /// When null, a profile change only marks the tab as changed and does not write Profil or call
    /// ChangeProfil.
    /// </summary>
    public PayGUI.PayTools.PayTools Pt;
    /// <summary>
    /// Static, so shared by every instance; replaced by each GetParams call and by the wizard.
    /// </summary>
    private static PayInterface.OrgParams _param;
    public static short Profil;
    /// <summary>
    /// Enables the save button in UpdateMenu.
    /// </summary>
    private bool _isChange;
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private Infragistics.Win.Misc.UltraGroupBox ugbRP;
    private System.Windows.Forms.NumericUpDown nudCurrYear;
    private Infragistics.Win.Misc.UltraGroupBox ugbStartExp;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteStartExp;
    private System.Windows.Forms.ComboBox cbCurrMonth;
    private Infragistics.Win.Misc.UltraGroupBox ugbPeriodPayment;
    private Infragistics.Win.Misc.UltraGroupBox ugbRound;
    private System.Windows.Forms.ComboBox cbWorker;
    private System.Windows.Forms.ComboBox cbDismiss;
    private Infragistics.Win.Misc.UltraGroupBox ugbPablic;
    private System.Windows.Forms.CheckBox cbNotShortName;
    private System.Windows.Forms.CheckBox cbExtSumReports;
    private Infragistics.Win.Misc.UltraLabel ulPeriodVo;
    private System.Windows.Forms.NumericUpDown nudPeriodVo;
    private Infragistics.Win.Misc.UltraGroupBox ugbProfil;
    private System.Windows.Forms.ComboBox cbProfil;
    private System.Windows.Forms.RadioButton rbNextMonth;
    private System.Windows.Forms.RadioButton rbCurrMonth;
    private Infragistics.Win.Misc.UltraGroupBox ugbWizard;
    private DevExpress.XtraEditors.SimpleButton ubWizard;
    private Infragistics.Win.Misc.UltraGroupBox ugbAvans;
    private System.Windows.Forms.NumericUpDown nudAvans;
    private System.Windows.Forms.NumericUpDown nudAvansPercent;
    private Infragistics.Win.Misc.UltraLabel ulAvans;
    private Infragistics.Win.Misc.UltraLabel ulAvansPercent;
    private Infragistics.Win.Misc.UltraLabel ulCurrYear;
    private Infragistics.Win.Misc.UltraLabel ulCurrMonth;
    private Infragistics.Win.Misc.UltraLabel ulWorker;
    private Infragistics.Win.Misc.UltraLabel ulDismiss;

    /// <summary>
    /// Each read refetches from the service and overwrites _param, so edits already copied into
    /// _param but not saved are discarded; the setter only stores.
    /// </summary>
    public static PayInterface.OrgParams Param
    {
        get => GetParams();
        set => _param = value;
    }

    public bool IsChange
    {
        get => _isChange;
        set => _isChange = value;
    }

    /// <summary>
    /// Resolves IPayEnvr from the environment provider and asks it for the current firm's
    /// parameters. If the provider returns no IPayEnvr, the as-cast yields null and the call throws
    /// NullReferenceException.
    /// </summary>
    public static PayInterface.OrgParams GetParams()
    {
        _param = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as
            PayInterface.IPayEnvr).GetParams(ZvitClientInterface.Client.Globals.CurrentFirm, true, false);
        return _param;
    }

    /// <summary>
    /// Sends the cached _param as it stands, without reading the controls; it does nothing when
    /// nothing is cached or the service cannot be resolved.
    /// </summary>
    public static void SetParams()
    {
        if (_param == null)
            return;
        var payEnvr =
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as
                PayInterface.IPayEnvr;
        if (payEnvr != null)
            payEnvr.SetParams(ZvitClientInterface.Client.Globals.CurrentFirm, _param);
    }

    /// <summary>
    /// These handlers are wired before Params_Load fills the controls, so filling them raises
    /// ValueChanged; Load clears the flags afterwards.
    /// </summary>
    public Params()
    {
        InitializeComponent();
        // The wizard button gets the common style in every interop mode except Qvant.
        if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Qvant)
            Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubWizard });
        Param = GetParams();
        Profil = _param.Profil;
        cbCurrMonth.SelectedIndexChanged += cb_SelectedIndexChanged;
        cbDismiss.SelectedIndexChanged += cb_SelectedIndexChanged;
        cbWorker.SelectedIndexChanged += cb_SelectedIndexChanged;
        nudCurrYear.ValueChanged += nud_ValueChanged;
        nudPeriodVo.ValueChanged += nud_ValueChanged;
        nudAvans.ValueChanged += nud_ValueChanged;
        nudAvansPercent.ValueChanged += nud_ValueChanged;
        cbNotShortName.CheckedChanged += chk_CheckedChanged;
        cbExtSumReports.CheckedChanged += chk_CheckedChanged;
        rbCurrMonth.CheckedChanged += chk_CheckedChanged;
    }

    public bool CloseQuery() => true;

    /// <summary>
    /// The setter ignores its value; the caption is fixed.
    /// </summary>
    public string Caption
    {
        get => "Параметри";
        set { }
    }

    public void RefreshView()
    {
    }

    /// <summary>
    /// Looks up each tool by name on the main window and skips any that is not found.
    /// </summary>
    public void UpdateMenu()
    {
        var button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
        if (button != null)
            button.SharedProps.Enabled = _isChange;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
        button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
        if (button != null)
            button.SharedProps.Enabled = isVisibleOther;
    }

    /// <summary>
    /// Item order sets the index stored in the parameters: rounding 0–3 for RoundWorker and
    /// RoundDiscard, profile 0–1 for Profil.
    /// </summary>
    private void Translate()
    {
        ugbRP.Text = " Період розрахунковий";
        ulCurrMonth.Text = "Місяць :";
        ulCurrYear.Text = "Рік :";
        ugbStartExp.Text = " Період початку експлуатації";
        ugbPeriodPayment.Text = " Період виплати заробітної плати";
        rbCurrMonth.Text = "В поточному місяці";
        rbNextMonth.Text = "В наступному місяці";
        ugbAvans.Text = " Період розрахунку аванса";
        ulAvans.Text = "На календарний день :";
        ulAvansPercent.Text = "Відсоток :";
        ugbRound.Text = " Округлення виплачуваних сум";
        ulWorker.Text = "Працюючим :";
        ulDismiss.Text = "Звільненим :";
        cbWorker.Items.AddRange(new object[]
        {
            "До гривень",
            "До копійок",
            "До 10 копійок",
            "До 50 копійок"
        });
        cbDismiss.Items.AddRange(new object[]
        {
            "До гривень",
            "До копійок",
            "До 10 копійок",
            "До 50 копійок"
        });
        ugbProfil.Text = " Тип налаштування";
        cbProfil.Items.AddRange(new object[]
        {
            "Стандарт",
            "Експерт"
        });
        ugbPablic.Text = " Загальні параметри";
        cbNotShortName.Text = "Не скорочувати ім'я, по батькові працівників";
        cbExtSumReports.Text = "Виводити в звітах суми з підвищеною точністю";
        ulPeriodVo.Text = "Період введення дати виду оплати (місяців)";
        ugbWizard.Text = " Майстер налаштування";
        ubWizard.Text = "Запустити";
    }

    private void Params_Load(object sender, System.EventArgs e)
    {
        Translate();
        cbCurrMonth.Items.Clear();
        // Combo index is month minus one; for example, CalcMonth 3 selects index 2.
        for (var index = 0; index < PayInterface.Period.MON_PER_NM.Length; ++index)
            cbCurrMonth.Items.Add(PayInterface.Period.MON_PER_NM[index]);
        cbCurrMonth.SelectedIndex = _param.CalcMonth - 1;
        nudCurrYear.Value = _param.CalcYear;
        uteStartExp.Text = _param.StartExp.ToShortDateString();
        if (_param.PeriodPayment == 0)
            rbCurrMonth.Checked = true;
        else
            rbNextMonth.Checked = true;
        // Range checks leave an out-of-range value unshown (the combo stays at -1, the spinner
        // keeps its default). They also match the spinner limits, because a NumericUpDown throws
        // ArgumentOutOfRangeException for a value outside Minimum..Maximum.
        if (_param.RoundWorker >= (short)0 && _param.RoundWorker <= (short)3)
            cbWorker.SelectedIndex = _param.RoundWorker;
        if (_param.RoundDiscard >= (short)0 && _param.RoundDiscard <= (short)3)
            cbDismiss.SelectedIndex = _param.RoundDiscard;
        if (_param.Profil >= (short)0 && _param.Profil <= (short)1)
            cbProfil.SelectedIndex = _param.Profil;
        if (_param.PeriodEnterVo >= (short)1 && _param.PeriodEnterVo <= (short)12)
            nudPeriodVo.Value = _param.PeriodEnterVo;
        if (_param.PeriodAvans >= (short)0 && _param.PeriodAvans <= (short)31)
            nudAvans.Value = _param.PeriodAvans;
        if (_param.PercentAvans >= 0.0 && _param.PercentAvans <= 100.0)
            nudAvansPercent.Value = (decimal)_param.PercentAvans;
        cbNotShortName.Checked = _param.NotShortName;
        cbExtSumReports.Checked = _param.ExtSumReports;
        // Wired only after the initial selection, so loading the saved profile does not call
        // ChangeProfil.
        cbProfil.SelectedIndexChanged += cbProfil_SelectedIndexChanged;
        // Clears the flags raised while the controls were being filled.
        _isChange = false;
        _isChangeGrid = false;
        UpdateMenu();
    }

    private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) => SetPeriodExp();

    /// <summary>
    /// The account reload runs whenever the dialog returns OK with ClearLS set, even if the date
    /// then turns out unchanged. The controls are updated and marked changed only for a new date.
    /// </summary>
    private void SetPeriodExp()
    {
        using BeginExp beginExp = new();
        beginExp.OldStartExp = _param.StartExp;
        if (beginExp.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            return;
        if (beginExp.ClearLS)
        {
            PayGUI.PayEnv.Env.Instance().Unit.LoadLicSchets(0, 0L);
            IsRefreshLs = true;
        }
        if (_param.StartExp == beginExp.OutStartExp)
            return;
        uteStartExp.Text = beginExp.StartExp;
        cbCurrMonth.SelectedIndex = beginExp.Month - 1;
        nudCurrYear.Value = beginExp.Year;
        ValueChanged();
    }

    private void cb_SelectedIndexChanged(object sender, System.EventArgs e) => ValueChanged();

    private void nud_ValueChanged(object sender, System.EventArgs e) => ValueChanged();

    private void chk_CheckedChanged(object sender, System.EventArgs e) => ValueChanged();

    /// <summary>
    /// The change is marked first, so the flags rise even without Pt. With Pt, the index goes into
    /// Profil and _param at once, before any save, and then ChangeProfil runs.
    /// </summary>
    private void cbProfil_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ValueChanged();
        if (Pt == null)
            return;
        Profil = _param.Profil = (short)cbProfil.SelectedIndex;
        Pt.ChangeProfil();
    }

    private void ValueChanged()
    {
        _isChange = true;
        _isChangeGrid = true;
        UpdateMenu();
    }

    /// <summary>
    /// Does nothing unless a change was marked since the last load or save. Each control is copied
    /// into _param only where it differs, and combos with no selection (-1) are skipped. The
    /// service call comes last, so a failure leaves the flags set.
    /// </summary>
    public void SaveParams()
    {
        _dayAvans = 0;
        if (!_isChangeGrid)
            return;
        try
        {
            // Month and year are written together whenever either differs.
            if (cbCurrMonth.SelectedIndex + 1 != _param.CalcMonth || nudCurrYear.Value != _param.CalcYear)
            {
                _param.CalcMonth = cbCurrMonth.SelectedIndex + 1;
                _param.CalcYear = (int)nudCurrYear.Value;
            }

            var result1 = _param.StartExp.ToShortDateString();
            var text = uteStartExp.Text;
            // Parsed with the current culture only when the text differs from the stored date's
            // short form; an unparsable text throws FormatException out of SaveParams.
            if (text != result1)
                _param.StartExp = System.DateTime.Parse(uteStartExp.Text);
            short num;
            // Same encoding as Params_Load: current month is 0, next month is 1.
            if (rbCurrMonth.Checked)
                num = 0;
            else
                num = 1;
            if (_param.PeriodPayment != num)
                _param.PeriodPayment = num;
            if (_param.RoundWorker != cbWorker.SelectedIndex && cbWorker.SelectedIndex >= 0)
                _param.RoundWorker = (short)cbWorker.SelectedIndex;
            if (_param.RoundDiscard != cbDismiss.SelectedIndex && cbDismiss.SelectedIndex >= 0)
                _param.RoundDiscard = (short)cbDismiss.SelectedIndex;
            if (cbProfil.SelectedIndex >= 0)
                _param.Profil = (short)cbProfil.SelectedIndex;
            if (_param.NotShortName != cbNotShortName.Checked)
                _param.NotShortName = cbNotShortName.Checked;
            if (_param.ExtSumReports != cbExtSumReports.Checked)
                _param.ExtSumReports = cbExtSumReports.Checked;
            // The spinner allows only whole values 1–12, so the cast to short loses nothing.
            if (_param.PeriodEnterVo != nudPeriodVo.Value)
                _param.PeriodEnterVo = (short)nudPeriodVo.Value;
            if (_param.PeriodAvans != nudAvans.Value)
            {
                _dayAvans = (short)nudAvans.Value;
                _param.PeriodAvans = (short)nudAvans.Value;
            }
            if (_param.PercentAvans != (double)nudAvansPercent.Value)
                _param.PercentAvans = (double)nudAvansPercent.Value;
            (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as
                PayInterface.IPayEnvr).SetParams(ZvitClientInterface.Client.Globals.CurrentFirm, _param);
            // Reached only after SetParams returned, so the save button turns off only on success.
            IsRefreshLs = false;
            _isChangeGrid = false;
            _isChange = false;
            UpdateMenu();
        }
        catch
        {
            // Rethrows with the original stack. The flags stay raised, so the save button stays
            // enabled.
            throw;
        }
    }

    /// <summary>
    /// Runs the wizard and, only if it reports true, refetches the parameters and replaces _param.
    /// Month and year then come from StartExp, not from CalcMonth/CalcYear. Setting cbProfil can
    /// fire its handler and so ChangeProfil.
    /// </summary>
    private void ubWizard_Click(object sender, System.EventArgs e)
    {
        MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IZrpInit));
        if (!PayGUI.Wizards.WizardInit.ShowWizardUpdate())
            return;
        var updateParams =
            (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as
                PayInterface.IPayEnvr).GetParams(ZvitClientInterface.Client.Globals.CurrentFirm, false, false);
        if (updateParams == null)
            return;
        _param = updateParams;
        uteStartExp.Text = _param.StartExp.ToShortDateString();
        cbCurrMonth.SelectedIndex = _param.StartExp.Month - 1;
        nudCurrYear.Value = _param.StartExp.Year;
        if (_param.Profil >= (short)0 && _param.Profil <= (short)1)
            cbProfil.SelectedIndex = _param.Profil;
        ValueChanged();
    }

    public void SetPeriodAvans(ZvitClientInterface.IMainWindow _MainWindow)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Control limits are set here: year up to 3000, period 1–12, advance day 0–31, percent 0–100
    /// with two decimals. The month and year controls are disabled. The date editor's button leads
    /// to SetPeriodExp. Placeholder texts are replaced by Translate during Load.
    /// </summary>
    private void InitializeComponent()
    {
        var editorButton = new Infragistics.Win.UltraWinEditors.EditorButton();
        ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
        ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
        ugbRP = new Infragistics.Win.Misc.UltraGroupBox();
        cbCurrMonth = new System.Windows.Forms.ComboBox();
        nudCurrYear = new System.Windows.Forms.NumericUpDown();
        ulCurrYear = new Infragistics.Win.Misc.UltraLabel();
        ulCurrMonth = new Infragistics.Win.Misc.UltraLabel();
        ugbStartExp = new Infragistics.Win.Misc.UltraGroupBox();
        uteStartExp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        ugbPeriodPayment = new Infragistics.Win.Misc.UltraGroupBox();
        rbNextMonth = new System.Windows.Forms.RadioButton();
        rbCurrMonth = new System.Windows.Forms.RadioButton();
        ugbRound = new Infragistics.Win.Misc.UltraGroupBox();
        ulDismiss = new Infragistics.Win.Misc.UltraLabel();
        cbDismiss = new System.Windows.Forms.ComboBox();
        cbWorker = new System.Windows.Forms.ComboBox();
        ulWorker = new Infragistics.Win.Misc.UltraLabel();
        ugbPablic = new Infragistics.Win.Misc.UltraGroupBox();
        ulPeriodVo = new Infragistics.Win.Misc.UltraLabel();
        nudPeriodVo = new System.Windows.Forms.NumericUpDown();
        cbExtSumReports = new System.Windows.Forms.CheckBox();
        cbNotShortName = new System.Windows.Forms.CheckBox();
        ugbProfil = new Infragistics.Win.Misc.UltraGroupBox();
        cbProfil = new System.Windows.Forms.ComboBox();
        ugbWizard = new Infragistics.Win.Misc.UltraGroupBox();
        ubWizard = new DevExpress.XtraEditors.SimpleButton();
        ugbAvans = new Infragistics.Win.Misc.UltraGroupBox();
        nudAvans = new System.Windows.Forms.NumericUpDown();
        nudAvansPercent = new System.Windows.Forms.NumericUpDown();
        ulAvans = new Infragistics.Win.Misc.UltraLabel();
        ulAvansPercent = new Infragistics.Win.Misc.UltraLabel();
        ugbRP.BeginInit();
        ugbRP.SuspendLayout();
        nudCurrYear.BeginInit();
        ugbStartExp.BeginInit();
        ugbStartExp.SuspendLayout();
        uteStartExp.BeginInit();
        ugbPeriodPayment.BeginInit();
        ugbPeriodPayment.SuspendLayout();
        ugbRound.BeginInit();
        ugbRound.SuspendLayout();
        ugbPablic.BeginInit();
        ugbPablic.SuspendLayout();
        nudPeriodVo.BeginInit();
        ugbProfil.BeginInit();
        ugbProfil.SuspendLayout();
        ugbWizard.BeginInit();
        ugbWizard.SuspendLayout();
        ugbAvans.BeginInit();
        ugbAvans.SuspendLayout();
        nudAvans.BeginInit();
        nudAvansPercent.BeginInit();
        SuspendLayout();
        ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
        ultraPanel1.Location = new System.Drawing.Point(0, 0);
        ultraPanel1.Name = "ultraPanel1";
        ultraPanel1.Size = new System.Drawing.Size(20, 439);
        ultraPanel1.TabIndex = 1;
        ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
        ultraPanel2.Location = new System.Drawing.Point(20, 0);
        ultraPanel2.Name = "ultraPanel2";
        ultraPanel2.Size = new System.Drawing.Size(761, 16);
        ultraPanel2.TabIndex = 2;
        ugbRP.Controls.Add(cbCurrMonth);
        ugbRP.Controls.Add(nudCurrYear);
        ugbRP.Controls.Add(ulCurrYear);
        ugbRP.Controls.Add(ulCurrMonth);
        ugbRP.Location = new System.Drawing.Point(20, 22);
        ugbRP.Name = "ugbRP";
        ugbRP.Size = new System.Drawing.Size(340, 52);
        ugbRP.TabIndex = 3;
        ugbRP.Text = " Період розрахунковий";
        cbCurrMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbCurrMonth.Enabled = false;
        cbCurrMonth.FormattingEnabled = true;
        cbCurrMonth.Location = new System.Drawing.Point(77, 23);
        cbCurrMonth.Name = "cbCurrMonth";
        cbCurrMonth.Size = new System.Drawing.Size(110, 21);
        cbCurrMonth.TabIndex = 4;
        nudCurrYear.Enabled = false;
        nudCurrYear.Location = new System.Drawing.Point(250, 23);
        nudCurrYear.Maximum = new decimal(new int[4]
        {
            3000,
            0,
            0,
            0
        });
        nudCurrYear.Name = "nudCurrYear";
        nudCurrYear.ReadOnly = true;
        nudCurrYear.Size = new System.Drawing.Size(75, 20);
        nudCurrYear.TabIndex = 3;
        ulCurrYear.Location = new System.Drawing.Point(208, 24);
        ulCurrYear.Name = "ulCurrYear";
        ulCurrYear.Size = new System.Drawing.Size(36, 23);
        ulCurrYear.TabIndex = 1;
        ulCurrYear.Text = "Рік:";
        ulCurrMonth.Location = new System.Drawing.Point(10, 23);
        ulCurrMonth.Name = "ulCurrMonth";
        ulCurrMonth.Size = new System.Drawing.Size(60, 23);
        ulCurrMonth.TabIndex = 0;
        ulCurrMonth.Text = "Місяць:";
        ugbStartExp.Controls.Add(uteStartExp);
        ugbStartExp.Location = new System.Drawing.Point(20, 80);
        ugbStartExp.Name = "ugbStartExp";
        ugbStartExp.Size = new System.Drawing.Size(340, 51);
        ugbStartExp.TabIndex = 4;
        ugbStartExp.Text = " Період початку експлуатації";
        uteStartExp.ButtonsRight.Add(editorButton);
        uteStartExp.Location = new System.Drawing.Point(77, 24);
        uteStartExp.Name = "uteStartExp";
        uteStartExp.ReadOnly = true;
        uteStartExp.Size = new System.Drawing.Size(110, 21);
        uteStartExp.TabIndex = 0;
        BackColor = System.Drawing.Color.White;
        uteStartExp.Text = "ultraTextEditor1";
        uteStartExp.EditorButtonClick += ultraTextEditor1_EditorButtonClick;
        ugbPeriodPayment.Controls.Add(rbNextMonth);
        ugbPeriodPayment.Controls.Add(rbCurrMonth);
        ugbPeriodPayment.Location = new System.Drawing.Point(20, 137);
        ugbPeriodPayment.Name = "ugbPeriodPayment";
        ugbPeriodPayment.Size = new System.Drawing.Size(340, 48);
        ugbPeriodPayment.TabIndex = 5;
        ugbPeriodPayment.Text = " Період виплати заробітної плати";
        rbNextMonth.AutoSize = true;
        rbNextMonth.Location = new System.Drawing.Point(159, 25);
        rbNextMonth.Name = "rbNextMonth";
        rbNextMonth.Size = new System.Drawing.Size(85, 17);
        rbNextMonth.TabIndex = 1;
        rbNextMonth.TabStop = true;
        rbNextMonth.Text = "radioButton2";
        rbNextMonth.UseVisualStyleBackColor = true;
        rbCurrMonth.AutoSize = true;
        rbCurrMonth.Location = new System.Drawing.Point(10, 25);
        rbCurrMonth.Name = "rbCurrMonth";
        rbCurrMonth.Size = new System.Drawing.Size(85, 17);
        rbCurrMonth.TabIndex = 0;
        rbCurrMonth.TabStop = true;
        rbCurrMonth.Text = "radioButton1";
        rbCurrMonth.UseVisualStyleBackColor = true;
        ugbRound.Controls.Add(ulDismiss);
        ugbRound.Controls.Add(cbDismiss);
        ugbRound.Controls.Add(cbWorker);
        ugbRound.Controls.Add(ulWorker);
        ugbRound.Location = new System.Drawing.Point(20, 267);
        ugbRound.Name = "ugbRound";
        ugbRound.Size = new System.Drawing.Size(340, 70);
        ugbRound.TabIndex = 6;
        ugbRound.Text = "Округлення виплачуваних сум";
        ulDismiss.Location = new System.Drawing.Point(10, 45);
        ulDismiss.Name = "ulDismiss";
        ulDismiss.TabIndex = 3;
        ulDismiss.Text = "ultraLabel1";
        cbDismiss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbDismiss.FormattingEnabled = true;
        cbDismiss.Location = new System.Drawing.Point(123, 45);
        cbDismiss.Name = "cbDismiss";
        cbDismiss.Size = new System.Drawing.Size(121, 21);
        cbDismiss.TabIndex = 2;
        cbWorker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbWorker.FormattingEnabled = true;
        cbWorker.Location = new System.Drawing.Point(123, 23);
        cbWorker.Name = "cbWorker";
        cbWorker.Size = new System.Drawing.Size(121, 21);
        cbWorker.TabIndex = 1;
        ulWorker.Location = new System.Drawing.Point(10, 25);
        ulWorker.Name = "ulWorker";
        ulWorker.TabIndex = 0;
        ulWorker.Text = "ultraLabel1";
        ugbPablic.Controls.Add(ulPeriodVo);
        ugbPablic.Controls.Add(nudPeriodVo);
        ugbPablic.Controls.Add(cbExtSumReports);
        ugbPablic.Controls.Add(cbNotShortName);
        ugbPablic.Location = new System.Drawing.Point(384, 22);
        ugbPablic.Name = "ugbPablic";
        ugbPablic.Size = new System.Drawing.Size(381, 245);
        ugbPablic.TabIndex = 7;
        ugbPablic.Text = " Загальні параметри";
        ulPeriodVo.Location = new System.Drawing.Point(72, 73);
        ulPeriodVo.Name = "ulPeriodVo";
        ulPeriodVo.Size = new System.Drawing.Size(294, 23);
        ulPeriodVo.TabIndex = 3;
        ulPeriodVo.Text = "ultraLabel1";
        nudPeriodVo.BackColor = System.Drawing.Color.White;
        nudPeriodVo.Location = new System.Drawing.Point(16, 71);
        nudPeriodVo.Maximum = new decimal(new int[4]
        {
            12,
            0,
            0,
            0
        });
        nudPeriodVo.Minimum = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        nudPeriodVo.Name = "nudPeriodVo";
        nudPeriodVo.ReadOnly = true;
        nudPeriodVo.Size = new System.Drawing.Size(40, 20);
        nudPeriodVo.TabIndex = 2;
        nudPeriodVo.Value = new decimal(new int[4]
        {
            1,
            0,
            0,
            0
        });
        cbExtSumReports.AutoSize = true;
        cbExtSumReports.Location = new System.Drawing.Point(16, 47);
        cbExtSumReports.Name = "cbExtSumReports";
        cbExtSumReports.Size = new System.Drawing.Size(80, 17);
        cbExtSumReports.TabIndex = 1;
        cbExtSumReports.Text = "checkBox1";
        cbExtSumReports.UseVisualStyleBackColor = true;
        cbNotShortName.AutoSize = true;
        cbNotShortName.Location = new System.Drawing.Point(16, 23);
        cbNotShortName.Name = "cbNotShortName";
        cbNotShortName.Size = new System.Drawing.Size(80, 17);
        cbNotShortName.TabIndex = 0;
        cbNotShortName.Text = "checkBox1";
        cbNotShortName.UseVisualStyleBackColor = true;
        ugbProfil.Controls.Add(cbProfil);
        ugbProfil.Location = new System.Drawing.Point(20, 347);
        ugbProfil.Name = "ugbProfil";
        ugbProfil.Size = new System.Drawing.Size(340, 52);
        ugbProfil.TabIndex = 8;
        ugbProfil.Text = "Тип налаштування";
        cbProfil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbProfil.FormattingEnabled = true;
        cbProfil.Location = new System.Drawing.Point(77, 25);
        cbProfil.Name = "cbProfil";
        cbProfil.Size = new System.Drawing.Size(110, 21);
        cbProfil.TabIndex = 0;
        ugbWizard.Controls.Add(ubWizard);
        ugbWizard.Location = new System.Drawing.Point(20, 405);
        ugbWizard.Name = "ugbWizard";
        ugbWizard.Size = new System.Drawing.Size(340, 48);
        ugbWizard.TabIndex = 9;
        ugbWizard.Text = " Майстер налаштування";
        ubWizard.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f);
        ubWizard.Appearance.Options.UseFont = true;
        ubWizard.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
        ubWizard.Location = new System.Drawing.Point(77, 21);
        ubWizard.Name = "ubWizard";
        ubWizard.Size = new System.Drawing.Size(110, 23);
        ubWizard.TabIndex = 0;
        ubWizard.Text = "Запустити";
        ubWizard.Click += ubWizard_Click;
        ugbAvans.Controls.Add(nudAvans);
        ugbAvans.Controls.Add(ulAvans);
        ugbAvans.Controls.Add(ulAvansPercent);
        ugbAvans.Controls.Add(nudAvansPercent);
        ugbAvans.Location = new System.Drawing.Point(20, 191);
        ugbAvans.Name = "ugbAvans";
        ugbAvans.Size = new System.Drawing.Size(340, 70);
        ugbAvans.TabIndex = 10;
        ugbAvans.Text = " Період розрахунку аванса";
        nudAvans.BackColor = System.Drawing.Color.White;
        nudAvans.Location = new System.Drawing.Point(190, 23);
        nudAvans.Maximum = new decimal(new int[4]
        {
            31,
            0,
            0,
            0
        });
        nudAvans.Name = "nudAvans";
        nudAvans.ReadOnly = true;
        nudAvans.Size = new System.Drawing.Size(39, 20);
        nudAvans.TabIndex = 3;
        ulAvans.Location = new System.Drawing.Point(10, 25);
        ulAvans.Name = "ulAvans";
        ulAvans.Size = new System.Drawing.Size(180, 15);
        ulAvans.TabIndex = 1;
        ulAvans.Text = "На календарний день:";
        ulAvansPercent.Location = new System.Drawing.Point(10, 47);
        ulAvansPercent.Name = "ulAvansPercent";
        ulAvansPercent.Size = new System.Drawing.Size(160, 15);
        ulAvansPercent.TabIndex = 1;
        ulAvansPercent.Text = "Відсоток:";
        nudAvansPercent.BackColor = System.Drawing.Color.White;
        nudAvansPercent.Location = new System.Drawing.Point(180, 45);
        nudAvansPercent.ThousandsSeparator = true;
        nudAvansPercent.DecimalPlaces = 2;
        nudAvansPercent.Maximum = new decimal(new int[4]
        {
            100,
            0,
            0,
            0
        });
        nudAvansPercent.Name = "nudAvansPercent";
        nudAvansPercent.Size = new System.Drawing.Size(49, 20);
        nudAvansPercent.TabIndex = 3;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoScroll = true;
        Controls.Add(ugbAvans);
        Controls.Add(ugbProfil);
        Controls.Add(ugbWizard);
        Controls.Add(ugbPablic);
        Controls.Add(ugbRound);
        Controls.Add(ugbPeriodPayment);
        Controls.Add(ugbStartExp);
        Controls.Add(ugbRP);
        Controls.Add(ultraPanel2);
        Controls.Add(ultraPanel1);
        Name = "Params";
        Size = new System.Drawing.Size(781, 439);
        Load += Params_Load;
        ugbRP.EndInit();
        ugbRP.ResumeLayout(false);
        nudCurrYear.EndInit();
        ugbStartExp.EndInit();
        ugbStartExp.ResumeLayout(false);
        ugbStartExp.PerformLayout();
        uteStartExp.EndInit();
        ugbPeriodPayment.EndInit();
        ugbPeriodPayment.ResumeLayout(false);
        ugbPeriodPayment.PerformLayout();
        ugbRound.EndInit();
        ugbRound.ResumeLayout(false);
        ugbPablic.EndInit();
        ugbPablic.ResumeLayout(false);
        ugbPablic.PerformLayout();
        nudPeriodVo.EndInit();
        ugbProfil.EndInit();
        ugbProfil.ResumeLayout(false);
        ugbWizard.EndInit();
        ugbWizard.ResumeLayout(false);
        ugbAvans.EndInit();
        ugbAvans.ResumeLayout(false);
        nudAvans.EndInit();
        nudAvansPercent.EndInit();
        ResumeLayout(false);
    }
}
