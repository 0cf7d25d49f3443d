/*
 * Shows a modal dialog for choosing which event codes are journaled and how many days the journal
 * is kept, with a second tab that hosts the journal viewer. On Load it builds two UCAdmLogs lists
 * for enabled and disabled codes plus the viewer, and snapshots the enabled codes and the day
 * count. The four arrow buttons move rows between the lists. OK checks change rights and writes
 * only the values that differ from the snapshot. A user who is neither an administrator nor
 * granted execute rights sees only the journal tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.UI;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitInterface.ObjHelper;

namespace EvreTix.Adm
{
  public class FormLogs : FormZBase
  {
    private IMainWindow _mainWindow;
    /// <summary>
    /// Enabled codes as loaded, compared against the list on OK.
    /// </summary>
    private List<string> _codeLogs;
    /// <summary>
    /// Day count as loaded, so OK writes it only if it changed.
    /// </summary>
    private Int32 _daySaveJournal;
    private UCAdmLogs _ucLogOn;
    private UCAdmLogs _ucLogOff;
    private UCAdmJuornalLogs _ucJournalLog;

    private System.ComponentModel.IContainer components = null;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl utcLogs;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcRole;
    private Infragistics.Win.Misc.UltraButton ubtnDelete;
    private Infragistics.Win.Misc.UltraButton ubtnAddAll;
    private Infragistics.Win.Misc.UltraButton ubtnDeleteAll;
    private Infragistics.Win.Misc.UltraButton ubtnAdd;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.Misc.UltraPanel upnLogOff;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraPanel upnLogOn;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcJournalLog;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor edLogDays;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    private DevExpress.XtraEditors.SimpleButton ubtnOk;

    private FormLogs(IMainWindow w)
    {
      _mainWindow = w;
      this.InitializeComponent();
      // In EDK mode the Cancel button keeps its default style.
      if(Globals.InteropMode != PrgInteropMode.EDK)
        //Без цього на кнопках у тьмі напис темно-сірий (складно бачити)
        //А так - напис білий, як і підписи на первгих вкладках других
        CustomControls.SetButtonsStyle(ubtnCancel);
    }

    /// <summary>
    /// Shown with w's window as owner and disposed when closed.
    /// </summary>
    public static void Run(IMainWindow w)
    {
      using (FormLogs f = new FormLogs(w))
        f.ShowDialog(w.Win32Window);
    }

    private void FormLogs_Load(object sender, EventArgs e)
    {
      // The instance built with false goes into the enabled panel and the one with true into the
      // disabled panel; GetCodes is read only from the enabled one.
      _ucLogOn = new UCAdmLogs(false) 
      { 
        Dock = DockStyle.Fill 
      };
      upnLogOn.ClientArea.Controls.Add(_ucLogOn);
      _ucLogOff = new UCAdmLogs(true) 
      { 
        Dock = DockStyle.Fill 
      };
      upnLogOff.ClientArea.Controls.Add(_ucLogOff);

      _ucJournalLog = new UCAdmJuornalLogs()
      {
        Dock = DockStyle.Fill
      };
      utpcJournalLog.Controls.Add(_ucJournalLog);

      _codeLogs = _ucLogOn.GetCodes();

      //error  0252750: Доступность действий журнала событий
      edLogDays.Value = _daySaveJournal = GetJournalEvents.GetDaysSaveJournal();
      
      // Post  0253816: Доступность действий журнала событий для пользователей-не-админов. -- перевіряємо права
      // В принципі, достатньо перевірки лише прав, призначених окремо, без адміна. Якщо зробити лише таку перевірку,
      // і не дозволити налаштовувати записи, які журналюються, то адмін все одно це може - у випадку, коли йому призначені такі права
      if ( !GetUser.CheckUserAdministrator(Globals.UserID) && (!SubSystemAccess.IsAccess(SubSystems.SubSysJournalActions, SettingsType.Exec, false)))
      {
        // Tabs[0] is the settings tab (ultraTab2), so only the journal viewer stays reachable, and
        // Cancel becomes a Close button.
        utcLogs.Tabs[0].Visible = false;
        ubtnOk.Visible = false;
        ubtnCancel.Text = AdmResource.Close;
      }
    }

    private void ubtnDelete_Click(object sender, EventArgs e)
    {
      // Delete moves the selected row from the enabled (left) list to the disabled (right) list;
      // Add does the reverse.
      MoveRowBet2GridUC.RowFromLeftToRight(_ucLogOn, _ucLogOff);
    }

    private void ubtnAdd_Click(object sender, EventArgs e)
    {
      MoveRowBet2GridUC.RowFromRightToLeft(_ucLogOn, _ucLogOff);
    }

    private void ubtnAddAll_Click(object sender, EventArgs e)
    {
      MoveRowBet2GridUC.AllFromRightToLeft(_ucLogOn, _ucLogOff);
    }

    private void ubtnDeleteAll_Click(object sender, EventArgs e)
    {
      MoveRowBet2GridUC.AllFromLeftToRight(_ucLogOn, _ucLogOff);
    }

    private void ubtnOk_Click(object sender, EventArgs e)
    {
      //Лог установок
      if (!SubSystemAccess.IsAccess(SubSystems.SubSysJournalActions, SettingsType.Change, true))
        return;

      List<string> codeLogs = _ucLogOn.GetCodes();
      // The comparison ignores order, so rows moved out and back again do not trigger a write.
      if (!AdmHelper.UnorderedEqual(_codeLogs, codeLogs))
      {
        GetJournalEvents.SetLogsOn(codeLogs);
      }
      // edLogDays has MinValue 0, so the stored count is never negative.
      if (_daySaveJournal != (Int32)edLogDays.Value)
      {
        GetJournalEvents.SetDaysSaveJournal((Int32)edLogDays.Value);
      }

      // Set only after both writes, which closes the dialog; a failed rights check above leaves it
      // open.
      this.DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogs));
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      this.utpcRole = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.edLogDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ubtnDelete = new Infragistics.Win.Misc.UltraButton();
      this.ubtnAddAll = new Infragistics.Win.Misc.UltraButton();
      this.ubtnDeleteAll = new Infragistics.Win.Misc.UltraButton();
      this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.upnLogOff = new Infragistics.Win.Misc.UltraPanel();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.upnLogOn = new Infragistics.Win.Misc.UltraPanel();
      this.utpcJournalLog = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.utcLogs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.panel1 = new System.Windows.Forms.Panel();
      this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
      this.utpcRole.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edLogDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      this.upnLogOff.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      this.upnLogOn.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.utcLogs)).BeginInit();
      this.utcLogs.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // utpcRole
      // 
      this.utpcRole.Controls.Add(this.edLogDays);
      this.utpcRole.Controls.Add(this.ultraLabel2);
      this.utpcRole.Controls.Add(this.ubtnDelete);
      this.utpcRole.Controls.Add(this.ubtnAddAll);
      this.utpcRole.Controls.Add(this.ubtnDeleteAll);
      this.utpcRole.Controls.Add(this.ubtnAdd);
      this.utpcRole.Controls.Add(this.ultraGroupBox3);
      this.utpcRole.Controls.Add(this.ultraGroupBox2);
      resources.ApplyResources(this.utpcRole, "utpcRole");
      this.utpcRole.Name = "utpcRole";
      // 
      // edLogDays
      // 
      this.edLogDays.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
      resources.ApplyResources(this.edLogDays, "edLogDays");
      this.edLogDays.MinValue = 0;
      this.edLogDays.Name = "edLogDays";
      this.edLogDays.PromptChar = ' ';
      this.edLogDays.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
      // 
      // ultraLabel2
      // 
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // ubtnDelete
      // 
      resources.ApplyResources(this.ubtnDelete, "ubtnDelete");
      this.ubtnDelete.Name = "ubtnDelete";
      this.ubtnDelete.Click += new System.EventHandler(this.ubtnDelete_Click);
      // 
      // ubtnAddAll
      // 
      resources.ApplyResources(this.ubtnAddAll, "ubtnAddAll");
      this.ubtnAddAll.Name = "ubtnAddAll";
      this.ubtnAddAll.Click += new System.EventHandler(this.ubtnAddAll_Click);
      // 
      // ubtnDeleteAll
      // 
      resources.ApplyResources(this.ubtnDeleteAll, "ubtnDeleteAll");
      this.ubtnDeleteAll.Name = "ubtnDeleteAll";
      this.ubtnDeleteAll.Click += new System.EventHandler(this.ubtnDeleteAll_Click);
      // 
      // ubtnAdd
      // 
      resources.ApplyResources(this.ubtnAdd, "ubtnAdd");
      this.ubtnAdd.Name = "ubtnAdd";
      this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
      // 
      // ultraGroupBox3
      // 
      this.ultraGroupBox3.Controls.Add(this.upnLogOff);
      resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      // 
      // upnLogOff
      // 
      resources.ApplyResources(this.upnLogOff, "upnLogOff");
      this.upnLogOff.Name = "upnLogOff";
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add(this.upnLogOn);
      resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      // 
      // upnLogOn
      // 
      resources.ApplyResources(this.upnLogOn, "upnLogOn");
      this.upnLogOn.Name = "upnLogOn";
      // 
      // utpcJournalLog
      // 
      resources.ApplyResources(this.utpcJournalLog, "utpcJournalLog");
      this.utpcJournalLog.Name = "utpcJournalLog";
      // 
      // utcLogs
      // 
      this.utcLogs.Controls.Add(this.ultraTabSharedControlsPage1);
      this.utcLogs.Controls.Add(this.utpcRole);
      this.utcLogs.Controls.Add(this.utpcJournalLog);
      resources.ApplyResources(this.utcLogs, "utcLogs");
      this.utcLogs.Name = "utcLogs";
      this.utcLogs.SharedControlsPage = this.ultraTabSharedControlsPage1;
      ultraTab2.TabPage = this.utpcRole;
      resources.ApplyResources(ultraTab2, "ultraTab2");
      ultraTab2.ForceApplyResources = "";
      ultraTab3.TabPage = this.utpcJournalLog;
      resources.ApplyResources(ultraTab3, "ultraTab3");
      ultraTab3.ForceApplyResources = "";
      this.utcLogs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
      // 
      // ultraTabSharedControlsPage1
      // 
      resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ubtnCancel);
      this.panel1.Controls.Add(this.ubtnOk);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // ubtnCancel
      // 
      resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
      this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
      this.ubtnCancel.Appearance.Options.UseFont = true;
      this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubtnCancel.Name = "ubtnCancel";
      this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      // 
      // ubtnOk
      // 
      resources.ApplyResources(this.ubtnOk, "ubtnOk");
      this.ubtnOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnOk.Appearance.Font")));
      this.ubtnOk.Appearance.Options.UseFont = true;
      this.ubtnOk.Name = "ubtnOk";
      this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
      // 
      // FormLogs
      // 
      this.Appearance.BackColor = System.Drawing.Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.utcLogs);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormLogs.IconOptions.Icon")));
      this.Name = "FormLogs";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.FormLogs_Load);
      this.utpcRole.ResumeLayout(false);
      this.utpcRole.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edLogDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.upnLogOff.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.upnLogOn.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.utcLogs)).EndInit();
      this.utcLogs.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
