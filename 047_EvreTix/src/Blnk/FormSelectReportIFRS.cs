/*
 * Lets the user pick a report form, and optionally a reporting period, fund code and partner, in a
 * modal dialog. Callers use either the instance Run, after filling the grid through AddTableRow,
 * or the static Run/RunAddForm, which show the period panel and fill the grid from the form
 * catalog. Load sets up the period combos and then calls RefreshUG. RefreshUG rebuilds mTable
 * through RefreshRows or GetDataAddForm, binds it to ugRep3 and restores the saved grid view.
 * Changing the period or fund combo updates PerDate, PerType or PIF. The chosen row's CODE becomes
 * FormCode when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ZvitData;
using System.Data;
using DevExpress.XtraEditors;
using Common.UI;

namespace EvreTix.Blnk
{
  [ToolboxItem(false), DesignTimeVisible(false)]
  public class FormSelectReportIFRS : FormZBase
  {
    /// <summary>
    /// Restores the grid view in RefreshUG and saves it in FormClosed.
    /// </summary>
    private GridController gridController;
    /// <summary>
    /// Backing table for the grid, with columns CODE, CHARCODE and NAME. It stays null until
    /// AddTableRow or RefreshUG creates it.
    /// </summary>
    private DataTable mTable;
    private bool _AuditorCreate;
    /// <summary>
    /// When true, RefreshUG fills rows from GetDataAddForm instead of RefreshRows. Only RunAddForm
    /// sets it.
    /// </summary>
    private bool AddForm;

    public long FormCode
    {
      // Returns 0 when no row is active. Otherwise it reads the hidden CODE column of the active
      // row.
      get
      {
        long result = 0;
        if (ugRep3.ActiveRow != null)
        {
          result = Convert.ToInt64(ugRep3.ActiveRow.Cells["CODE"].Value);
        }
        return result;
      }
    }

    public DateTime PerDate { get; private set; }

    public EPeriodType PerType { get; private set; }

    public string PIF { get; private set; }

    public ZvitInterface.PartnerIfrsInfo Info { get; private set; }

    /// <summary>
    /// Group codes checked in this order by RefreshRows, so matching forms appear in the grid in
    /// the same order.
    /// </summary>
    private List<string> YarlGrpCharCodes = new List<string>() { "I00010", "X00010", "R00010", "Y00010", "B00010", "Q10410" }; //Таксономії для финансових звітів та Звіту аудитора

    private bool AuditorCreate
    {
      get // нужно для отображения и скрытия информационных контролов для ввода дополнительной информации при создании
      {
        return _AuditorCreate;
      }
      set
      {
        // The partner panel is shown only while this is true, and FormClosing then requires a
        // partner.
        _AuditorCreate = value;
        pnlAuditorCreate.Visible = _AuditorCreate;
      }
    }

    public FormSelectReportIFRS()
    {
      mTable = null;
      InitializeComponent();

      // The fund combo is filled only when the license has corporate keys. Otherwise the label and
      // the combo are hidden and PIF stays null.
      if (Client.Globals.InteropMode != PrgInteropMode.ModeV)
      {
        CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });
      }
      if (Client.Globals.MainWindow?.LicenseInfo is ZvitInterface.ExeCryptor.LicInfo licInfo && licInfo.CorpKeys != null && licInfo.CorpKeys.Count > 0)
      {
        if (MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Client.Globals.CurrentFirm, SubSystems.NdOUA))
        {
          ultraLabelPIF.Text = "КУА/Адміністратор";
        }
        else
        {
          ucePIF.Items.Add("-власна установа-");
        }

        // Only keys with ID 0 are listed. PIF is set directly here because PIF_ValueChanged is not
        // yet subscribed. It takes the first listed code only when the combo was empty, that is,
        // when the "-власна установа-" entry was not added.
        foreach (ZvitInterface.ExeCryptor.LicInfo.CorpKey item in licInfo.CorpKeys)
        {
          if (item.ID == 0)
          {
            if (ucePIF.Items.Count == 0)
              PIF = item.EDRPOU;
            ucePIF.Items.Add(item.EDRPOU);
          }
        }
        // The first item is the default, and PIF_ValueChanged treats the "-власна установа-" entry
        // as "no PIF" by setting PIF to null.
        ucePIF.Value = ucePIF.Items[0]?.ToString();
      }
      else
      {
        ultraLabelPIF.Visible = false;
        ucePIF.Visible = false;
      }
      // Must come after InitializeComponent, since ugRep3 is created there.
      gridController = new GridController(ugRep3);
    }

    /// <summary>
    /// With the period panel hidden, RefreshUG builds no new table and RefreshRows adds nothing.
    /// The grid therefore shows whatever rows were added through AddTableRow before this call.
    /// Returns false and leaves formCode at 0 unless the dialog closes with OK.
    /// </summary>
    public bool Run(out long formCode)
    {
      object window = null;
      ShowPanelPeriod(false);
      formCode = 0;
      PerDate = DateTime.Now;
      PerType = EPeriodType.None;
      try
      {
        System.Windows.Forms.Application.DoEvents();
        // The wait screen is hidden once the dialog is shown, or in finally if ShowDialog throws
        // before that.
        window = Client.Globals.MainWindow.ShowWaitScreen();
        // The handler sets window to null after hiding it, so the finally block does not hide it a
        // second time.
        Shown += delegate
        {
          if (window != null)
          {
            Client.Globals.MainWindow.HideWait(window);
            window = null;
          }
        };

        if (ShowDialog(Client.Globals.MainWindow.Win32Window) != System.Windows.Forms.DialogResult.OK)
        {
          return false;
        }
        formCode = FormCode;
      }
      finally
      {
        if (window != null)
        {
          Client.Globals.MainWindow.HideWait(window);
        }
      }
      return true;
    }

    /// <summary>
    /// perType and perDate seed the period combos in Load and are written back only on OK. On
    /// cancel, the out values stay 0 or null and the ref values are left unchanged.
    /// </summary>
    public static bool Run(bool auditorCreate, out long formCode, ref EPeriodType perType, ref DateTime perDate, out string pif, out ZvitInterface.PartnerIfrsInfo ifrsInfo)
    {
      formCode = 0;
      pif = null;
      ifrsInfo = null;
      object wait = null;
      using (var frm = new FormSelectReportIFRS())
      {
        frm.PerDate = perDate;
        frm.PerType = perType;
        frm.AuditorCreate = auditorCreate;
        try
        {
          System.Windows.Forms.Application.DoEvents();
          wait = Client.Globals.MainWindow.ShowWaitScreen();
          // Same wait-screen handling as the instance Run: hidden once on Shown, or in finally if
          // the dialog never appears.
          frm.Shown += delegate
          {
            if (wait != null)
            {
              Client.Globals.MainWindow.HideWait(wait);
              wait = null;
            }
          };
          if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != System.Windows.Forms.DialogResult.OK)
          {
            return false;
          }
          formCode = frm.FormCode;
          perDate = frm.PerDate;
          perType = frm.PerType;
          pif = frm.PIF;
          ifrsInfo = frm.Info;
        }
        finally
        {
          if (wait != null)
          {
            Client.Globals.MainWindow.HideWait(wait);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Differs from Run only in setting AddForm, so the grid is filled from GetDataAddForm.
    /// </summary>
    public static bool RunAddForm(bool auditorCreate, out long formCode, ref EPeriodType perType, ref DateTime perDate, out string pif, out ZvitInterface.PartnerIfrsInfo ifrsInfo)
    {
      formCode = 0;
      pif = null;
      ifrsInfo = null;
      object wait = null;
      using (var frm = new FormSelectReportIFRS())
      {
        frm.PerDate = perDate;
        frm.PerType = perType;
        frm.AuditorCreate = auditorCreate;
        frm.AddForm = true;
        try
        {
          System.Windows.Forms.Application.DoEvents();
          wait = Client.Globals.MainWindow.ShowWaitScreen();
          frm.Shown += delegate
          {
            if (wait != null)
            {
              Client.Globals.MainWindow.HideWait(wait);
              wait = null;
            }
          };
          if (frm.ShowDialog(Client.Globals.MainWindow.Win32Window) != System.Windows.Forms.DialogResult.OK)
          {
            return false;
          }
          formCode = frm.FormCode;
          perDate = frm.PerDate;
          perType = frm.PerType;
          pif = frm.PIF;
          ifrsInfo = frm.Info;
        }
        finally
        {
          if (wait != null)
          {
            Client.Globals.MainWindow.HideWait(wait);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Keeps the columns and removes only the rows. It does nothing if no table has been created
    /// yet.
    /// </summary>
    public void ClearTableRows()
    {
      if (mTable != null)
      {
        mTable.Clear();
      }
    }

    public void ShowPanelPeriod(bool show)
    {
      panelPeriod.Visible = show;
    }

    /// <summary>
    /// Creates the table with its three columns on first use, so callers may add rows before the
    /// grid is bound.
    /// </summary>
    public void AddTableRow(long code, string charCode, string name)
    {
      if (mTable == null)
      {
        mTable = new DataTable();
        mTable.Columns.Add("CODE", typeof(Int64));
        mTable.Columns.Add("CHARCODE");
        mTable.Columns.Add("NAME");
      }
      DataRow row = mTable.NewRow();
      row["CODE"] = code;
      row["CHARCODE"] = charCode;
      row["NAME"] = name;
      mTable.Rows.Add(row);
    }

    private void RefreshUG()
    {
      // создаем таблицу структуры
      if (panelPeriod.Visible)
      {
        mTable = new DataTable();
        mTable.Columns.Add("CODE", typeof(Int64));
        mTable.Columns.Add("CHARCODE");
        mTable.Columns.Add("NAME");
      }

      if (AddForm)
      {
        GetDataAddForm();
      }
      else
      {
        RefreshRows();
      }

      // CODE is hidden but kept in the binding because FormCode reads it from the active row.
      ugRep3.DataSource = mTable;
      int count = 0;

      ugRep3.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;

      UltraGridColumn column = ugRep3.DisplayLayout.Bands[0].Columns["CHARCODE"];
      column.Header.Caption = "Код";
      // count++ gives Код position 0 and Найменування position 1.
      column.Header.VisiblePosition = count++;
      column.MinWidth = 80;

      column = ugRep3.DisplayLayout.Bands[0].Columns["NAME"];
      column.Header.Caption = "Найменування";
      column.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
      column.Header.VisiblePosition = count++;
      column.Width = 150;

      ugRep3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
      // Runs after the column setup so that the saved view is applied on top of these defaults.
      gridController.LoadView(false, false);
    }


    private void RefreshRows()
    {
      if (panelPeriod.Visible)
      {
        PeriodInfo pi = cmbPeriod.Value as PeriodInfo;
        int year = Convert.ToInt32(cmbYear.Value);
        if (mTable != null)
        {
          mTable.Clear();
        }
        // Role restrictions for the current user and firm, keyed by the first six characters of a
        // form code.
        var forms = ObjHelper.GetCachedRolesManager.GetFormsRestriction(Client.Globals.UserID, Client.Globals.CurrentFirm);
        foreach (string grpCode in YarlGrpCharCodes)
        {
          // A result below 1 means no form exists for this group and date, and the group is
          // skipped.
          long formCode = ObjHelper.GetReps.GetFormCodeByGrpCode(grpCode, false, Client.Globals.EditForm, pi.GetPerDate(year));
          if (formCode >= 1)
          {
            RDRestrictionKind restriction; // проверяем, назначена ли форме трансформации
            // A form is listed when it has no restriction entry or its restriction is None. For
            // these six-character codes, Substring(0, 6) is the whole code.
            if (!forms.TryGetValue(grpCode.Substring(0, 6), out restriction) || restriction == RDRestrictionKind.None)
            {
              // Takes the first row of the lookup result to get the code, char code and name for
              // the grid.
              TmplDS.FORMRow row = (TmplDS.FORMRow)ObjHelper.GetReps.GetFormByCODE((int)formCode).Rows[0];
              AddTableRow(row.CODE, row.CHARCODE, row.NAME);
            }
          }
        }
      }
    }

    private void AddRow(bool isNew = true)
    {
      if (isNew)
      {
        AddTableRow(20140, "I0001002", "Загальна таксономія 210_310");
        AddTableRow(20142, "X0001002", "Загальна таксономія 220_320");
        AddTableRow(20141, "R0001002", "Таксономія для страховиків 210_310");
        AddTableRow(20143, "Y0001002", "Таксономія для страховиків 220_320");
        AddTableRow(20061, "B0001002", "Таксономія для банків");
      }
      else
      {
        AddTableRow(17705, "I0001001", "Загальна таксономія 210_310");
        AddTableRow(17965, "X0001001", "Загальна таксономія 220_320");
        AddTableRow(18284, "R0001001", "Таксономія для страховиків 210_310");
        AddTableRow(19158, "Y0001001", "Таксономія для страховиків 220_320");
        AddTableRow(18675, "B0001001", "Таксономія для банків");
        AddTableRow(17881, "Q1041001", "Звіт аудитора");
      }
    }

    private void FormSelectReportIFRS_Load(object sender, System.EventArgs e)
    {
      if (DesignMode)
        return;
      // The period kinds offered in cmbPeriod. The same list drives the removal below.
      List<EPeriodType> spinEPeriod = new List<EPeriodType> { EPeriodType.HalfYear, EPeriodType.Year, EPeriodType.YearAudited, EPeriodType.SetInCode };
      try
      {

        PerCombo.InitYearCombo(PerDate, cmbYear);
        PerCombo.InitMonthCombo(PerDate, PerType, cmbPeriod, spinEPeriod);

        //выбираем по умолчанию первый вариант
        if (string.IsNullOrEmpty(cmbPeriod.Text))
        {
          // Falls back to the first entry when InitMonthCombo left no selection for the incoming
          // PerType and PerDate.
          cmbPeriod.SelectedIndex = 0;
        }

        if (spinEPeriod.Contains(EPeriodType.HalfYear) && spinEPeriod.Contains(EPeriodType.Year) && spinEPeriod.Contains(EPeriodType.YearAudited) && spinEPeriod.Contains(EPeriodType.SetInCode))
        {
          // Removes from the highest index to the lowest so that each removal does not shift the
          // positions still to be removed. It needs at least seven entries.
          cmbPeriod.Items.RemoveAt(6);
          cmbPeriod.Items.RemoveAt(5);
          cmbPeriod.Items.RemoveAt(3);
          cmbPeriod.Items.RemoveAt(1);
        }

        // Subscribed only after the combos are initialized, so setting them up does not trigger
        // RefreshUG. RefreshUG is then called once explicitly.
        cmbYear.ValueChanged += Period_ValueChanged;
        cmbPeriod.ValueChanged += Period_ValueChanged;
        ucePIF.ValueChanged += PIF_ValueChanged;
        RefreshUG();
      }
      catch (Exception ex)
      {
        // Any failure during setup or the first grid fill is shown to the user instead of
        // propagating out of Load.
        MsgBox.Show(ex.Message, System.Windows.Forms.MessageBoxIcon.Hand);
      }
    }

    private void GetDataAddForm()
    {
      ClearTableRows();
      // Uses PerType and PerDate, which Period_ValueChanged updates before it calls RefreshUG.
      var tblist = ObjHelper.GetReps.Gethbifrsaddforms(PerType, PerDate, false);
      var forms = ObjHelper.GetCachedRolesManager.GetFormsRestriction(Client.Globals.UserID, Client.Globals.CurrentFirm);
      foreach (System.Data.DataRow mainRow in tblist.Rows)
      {
        RDRestrictionKind restriction; // проверяем, назначена ли форме трансформации
        // Applies the same restriction filter as RefreshRows. A CHARCODE shorter than six
        // characters would make Substring throw.
        if (!forms.TryGetValue(mainRow["CHARCODE"].ToString().Substring(0, 6), out restriction) || restriction == RDRestrictionKind.None)
        {
          AddTableRow(Convert.ToInt64(mainRow["FORMCODE"]), mainRow["CHARCODE"].ToString(), mainRow["NAME"].ToString());
        }
      }
    }

    private void PIF_ValueChanged(object sender, EventArgs e)
    {
      // The "-власна установа-" entry maps to null, and any other entry maps to its code. A null
      // value also gives null.
      if (ucePIF.Value?.ToString() == "-власна установа-")
        PIF = null;
      else
        PIF = ucePIF.Value?.ToString();
    }

    private void Period_ValueChanged(object sender, EventArgs e)
    {
      PeriodInfo pi = cmbPeriod.Value as PeriodInfo;
      int year = Convert.ToInt32(cmbYear.Value);
      PerType = pi.PerType;
      // PerDate is always the first day of the selected month in the selected year. For example,
      // PerMonth 6 gives day 1 of month 6.
      PerDate = new DateTime(year, (int)pi.PerMonth, 1);
      RefreshUG();
    }

    private void ugRep3_DoubleClick(object sender, EventArgs e)
    {
      // Setting DialogResult closes the modal dialog. The close still passes through FormClosing,
      // so the partner check applies here as well.
      this.DialogResult = DialogResult.OK;
    }

    private void FormSelectReportIFRS_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Saves the grid layout that RefreshUG later restores with LoadView.
      gridController.SaveView(false, false, false);
    }

    private void edPtn_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (FormSelectIfrsPtn ptnFrm = new FormSelectIfrsPtn(Client.Globals.CurrentFirm))
      {
        if (ptnFrm.ShowDialog(this) != DialogResult.OK)
        {
          return;
        }
        // Only an OK result replaces Info, and the read-only edPtn then shows the partner's code
        // and name.
        this.Info = ptnFrm.Info;
        edPtn.Text = this.Info?.PtnEdrpou + " " + this.Info?.PtnName;
      }
    }

    private void FormSelectReportIFRS_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only an OK close is checked, so Cancel always closes.
      if (this.DialogResult != DialogResult.OK)
      {
        return;
      }
      if (AuditorCreate && Info == null)
      {
        // Keeps the dialog open when a partner is required but none has been chosen.
        e.Cancel = true;
        MsgBox.Show("Оберіть контрагента!", System.Windows.Forms.MessageBoxIcon.Hand);
      }
    }

    private System.ComponentModel.IContainer components = null;
    private Infragistics.Win.Misc.UltraPanel upUCDoc;
    public Infragistics.Win.UltraWinGrid.UltraGrid ugRep3;
    private System.Windows.Forms.Panel panelPeriod;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPeriod;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear;
    private Infragistics.Win.Misc.UltraLabel ultraLabelPIF;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ucePIF;
    private System.Windows.Forms.Panel pnlAuditorCreate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edPtn;
    private DevExpress.XtraEditors.SimpleButton ubtnCreate;
    private DevExpress.XtraEditors.SimpleButton ubtnCancel;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// ubtnCreate is the accept button with result OK, and ubtnCancel is the cancel button with
    /// result Cancel. pnlAuditorCreate starts hidden until AuditorCreate is set.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
      this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
      this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ugRep3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.panelPeriod = new System.Windows.Forms.Panel();
      this.ultraLabelPIF = new Infragistics.Win.Misc.UltraLabel();
      this.ucePIF = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.cmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.pnlAuditorCreate = new System.Windows.Forms.Panel();
      this.edPtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.upUCDoc.ClientArea.SuspendLayout();
      this.upUCDoc.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).BeginInit();
      this.panelPeriod.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ucePIF)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
      this.pnlAuditorCreate.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edPtn)).BeginInit();
      this.SuspendLayout();
      // 
      // upUCDoc
      // 
      // 
      // upUCDoc.ClientArea
      // 
      this.upUCDoc.ClientArea.Controls.Add(this.ubtnCreate);
      this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
      this.upUCDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.upUCDoc.Location = new System.Drawing.Point(0, 316);
      this.upUCDoc.Name = "upUCDoc";
      this.upUCDoc.Size = new System.Drawing.Size(641, 39);
      this.upUCDoc.TabIndex = 10;
      // 
      // ubtnCreate
      // 
      this.ubtnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnCreate.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubtnCreate.Appearance.Options.UseFont = true;
      this.ubtnCreate.AutoWidthInLayoutControl = true;
      this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubtnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ubtnCreate.Location = new System.Drawing.Point(453, 8);
      this.ubtnCreate.Name = "ubtnCreate";
      this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubtnCreate.Size = new System.Drawing.Size(85, 23);
      this.ubtnCreate.TabIndex = 13;
      this.ubtnCreate.Text = "Створити";
      // 
      // ubtnCancel
      // 
      this.ubtnCancel.AllowFocus = false;
      this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubtnCancel.Appearance.Options.UseFont = true;
      this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ubtnCancel.Location = new System.Drawing.Point(544, 8);
      this.ubtnCancel.Name = "ubtnCancel";
      this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubtnCancel.Size = new System.Drawing.Size(85, 23);
      this.ubtnCancel.TabIndex = 14;
      this.ubtnCancel.Text = "Скасувати";
      // 
      // ugRep3
      // 
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ugRep3.DisplayLayout.Appearance = appearance1;
      this.ugRep3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ugRep3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.ugRep3.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ugRep3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.ugRep3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ugRep3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ugRep3.DisplayLayout.MaxColScrollRegions = 1;
      this.ugRep3.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ugRep3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ugRep3.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.ugRep3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ugRep3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ugRep3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.ugRep3.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ugRep3.DisplayLayout.Override.CellAppearance = appearance8;
      this.ugRep3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.ugRep3.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.ugRep3.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.ugRep3.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.ugRep3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ugRep3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.ugRep3.DisplayLayout.Override.RowAppearance = appearance11;
      this.ugRep3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ugRep3.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.ugRep3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ugRep3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ugRep3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugRep3.Location = new System.Drawing.Point(0, 76);
      this.ugRep3.Name = "ugRep3";
      this.ugRep3.Size = new System.Drawing.Size(641, 240);
      this.ugRep3.TabIndex = 42;
      this.ugRep3.DoubleClick += new System.EventHandler(this.ugRep3_DoubleClick);
      // 
      // panelPeriod
      // 
      this.panelPeriod.Controls.Add(this.ultraLabelPIF);
      this.panelPeriod.Controls.Add(this.ucePIF);
      this.panelPeriod.Controls.Add(this.ultraLabel1);
      this.panelPeriod.Controls.Add(this.cmbPeriod);
      this.panelPeriod.Controls.Add(this.cmbYear);
      this.panelPeriod.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelPeriod.Location = new System.Drawing.Point(0, 0);
      this.panelPeriod.Name = "panelPeriod";
      this.panelPeriod.Size = new System.Drawing.Size(641, 40);
      this.panelPeriod.TabIndex = 43;
      // 
      // ultraLabelPIF
      // 
      this.ultraLabelPIF.Location = new System.Drawing.Point(316, 12);
      this.ultraLabelPIF.Name = "ultraLabelPIF";
      this.ultraLabelPIF.Size = new System.Drawing.Size(141, 23);
      this.ultraLabelPIF.TabIndex = 10;
      this.ultraLabelPIF.Text = "ПІФ";
      // 
      // ucePIF
      // 
      this.ucePIF.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.ucePIF.Location = new System.Drawing.Point(463, 12);
      this.ucePIF.Name = "ucePIF";
      this.ucePIF.Size = new System.Drawing.Size(168, 21);
      this.ucePIF.TabIndex = 9;
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(8, 12);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(56, 23);
      this.ultraLabel1.TabIndex = 8;
      this.ultraLabel1.Text = "Період";
      // 
      // cmbPeriod
      // 
      this.cmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbPeriod.Location = new System.Drawing.Point(74, 12);
      this.cmbPeriod.Name = "cmbPeriod";
      this.cmbPeriod.Size = new System.Drawing.Size(100, 21);
      this.cmbPeriod.TabIndex = 6;
      // 
      // cmbYear
      // 
      this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cmbYear.Location = new System.Drawing.Point(180, 12);
      this.cmbYear.Name = "cmbYear";
      this.cmbYear.Size = new System.Drawing.Size(100, 21);
      this.cmbYear.TabIndex = 7;
      // 
      // pnlAuditorCreate
      // 
      this.pnlAuditorCreate.Controls.Add(this.edPtn);
      this.pnlAuditorCreate.Controls.Add(this.ultraLabel2);
      this.pnlAuditorCreate.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlAuditorCreate.Location = new System.Drawing.Point(0, 40);
      this.pnlAuditorCreate.Name = "pnlAuditorCreate";
      this.pnlAuditorCreate.Size = new System.Drawing.Size(641, 36);
      this.pnlAuditorCreate.TabIndex = 44;
      this.pnlAuditorCreate.Visible = false;
      // 
      // edPtn
      // 
      this.edPtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      appearance13.BackColor = System.Drawing.Color.White;
      this.edPtn.Appearance = appearance13;
      this.edPtn.BackColor = System.Drawing.Color.White;
      editorButton1.Text = "...";
      this.edPtn.ButtonsRight.Add(editorButton1);
      this.edPtn.Location = new System.Drawing.Point(180, 4);
      this.edPtn.Name = "edPtn";
      this.edPtn.ReadOnly = true;
      this.edPtn.Size = new System.Drawing.Size(452, 21);
      this.edPtn.TabIndex = 3;
      this.edPtn.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edPtn_EditorButtonClick);
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(8, 4);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(64, 14);
      this.ultraLabel2.TabIndex = 0;
      this.ultraLabel2.Text = "Контрагент";
      // 
      // FormSelectReportIFRS
      // 
      this.AcceptButton = this.ubtnCreate;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ubtnCancel;
      this.ClientSize = new System.Drawing.Size(641, 355);
      this.Controls.Add(this.ugRep3);
      this.Controls.Add(this.pnlAuditorCreate);
      this.Controls.Add(this.panelPeriod);
      this.Controls.Add(this.upUCDoc);
      this.MinimumSize = new System.Drawing.Size(585, 330);
      this.Name = "FormSelectReportIFRS";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Створення звіту";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectReportIFRS_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectReportIFRS_FormClosed);
      this.Load += new System.EventHandler(this.FormSelectReportIFRS_Load);
      this.upUCDoc.ClientArea.ResumeLayout(false);
      this.upUCDoc.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).EndInit();
      this.panelPeriod.ResumeLayout(false);
      this.panelPeriod.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ucePIF)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
      this.pnlAuditorCreate.ResumeLayout(false);
      this.pnlAuditorCreate.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edPtn)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
