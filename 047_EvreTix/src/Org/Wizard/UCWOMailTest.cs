/*
 * Wizard page that can send test mail messages for an organization's form parts and then opens the
 * final page. CreateSheetSink stores the organization and previous page, Activate docks this
 * control into the host form in place of the current page, and NextSheet runs SendTest
 * synchronously when the checkbox is ticked. While sending, the host form cannot close and its
 * buttons are disabled. SendTest collects part codes from template data, sends them through
 * MailTestMessage and gets progress through a callback that is moved to the UI thread. The cancel
 * button pauses sending and asks before requesting a stop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using Infragistics.Win.Misc;

using Common.UI;
using MELVILIA.Config;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Mail;

namespace EvreTix.Org.Wizard
{
  public class UCWOMailTest : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink
  {
    #region Fields

    private ManageOrgInstance _OrgInstance;
    private ISheetSink _PrevSheet;

    /// <summary>
    /// Wraps the static UpdateProgressInternal so Invoke can run it on the UI thread.
    /// </summary>
    private UpdateProgressHandler _UpdateProgress = new UpdateProgressHandler(UpdateProgressInternal);
    /// <summary>
    /// Each constructor overwrites this static, so progress updates always reach the most recently
    /// created instance.
    /// </summary>
    private static UCWOMailTest _UCMailTestInstance;

    /// <summary>
    /// Non-null only while SendTest is sending; ubCancel_Click does nothing when it is null.
    /// </summary>
    private MailTestMessage _TestMessage = null;


    #endregion

    public UCWOMailTest()
    {

      InitializeComponent();

      if (Globals.InteropMode != PrgInteropMode.NIS)
      {
        CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubCancel });
      }

      _UCMailTestInstance = this;
    }

    #region ISheetSinkProvider Members

    /// <summary>
    /// Must be called before Activate or NextSheet, since both rely on the organization instance
    /// stored here.
    /// </summary>
    public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
    {
      _PrevSheet = prev_sheet;
      _OrgInstance = org_instance;
      return this;
    }

    #endregion

    #region ISheetSink Members

    public ISheetSink PreviousSheet
    {
      get { return _PrevSheet; }
    }

    /// <summary>
    /// References are cleared before the control disposes itself.
    /// </summary>
    public void ReleaseResource()
    {
      _PrevSheet = null;
      _OrgInstance = null;

      Dispose();
    }

    /// <summary>
    /// The finally block re-enables closing, the checkbox and the host buttons even if SendTest
    /// throws, but the exception still propagates, so the next page is not opened in that case.
    /// </summary>
    public void NextSheet()
    {
      if (cbSend.Checked)
      {
        FormSheetMain fParent = Parent as FormSheetMain;
        try
        {
          pnlProgress.Visible = true;
          fParent.CanClose = false;
          cbSend.Enabled = false;

          fParent.SetEnableOperation(false, false);
          SendTest();
        }
        finally
        {
          (Parent as FormSheetMain).CanClose = true;
          cbSend.Enabled = true;

          fParent.SetEnableOperation(true, true);
        }
      }

      // next view
      UCWOFinal new_sheet = new UCWOFinal();
      // This page is passed as the previous sheet, so the final page can navigate back here.
      ISheetSink nextSheet = new_sheet.CreateSheetSink(_OrgInstance, this);
      nextSheet.Activate(Parent as FormSheetMain);
    }

    void ISheetSink.PreviousSheet()
    {
      if (_PrevSheet == null)
        return;

      _PrevSheet.Activate(Parent as FormSheetMain);
    }

    /// <summary>
    /// Detaches the first non-UltraPanel child that is a sheet, which is the page being replaced,
    /// before attaching itself; progress is reset and hidden on every activation.
    /// </summary>
    public void Activate(FormSheetMain parent_form)
    {
      foreach (Control control in parent_form.Controls)
        if (!(control is UltraPanel) && control is ISheetSink)
        {
          control.Parent = null;
          break;
        }

      Parent = parent_form;
      Dock = DockStyle.Fill;
      parent_form.SetEnableOperation(true, true);
      parent_form.NextButtonText = "Далі >>";

      uProgressSending.Value = 0;
      lblReceiver.Text = string.Empty;

      pnlProgress.Visible = false;

      Show();
    }
    #endregion

    private void SendTest()
    {

      uProgressSending.Value = 0;

      MailTestMessage.PartList partList = new MailTestMessage.PartList();

      TmplDS ds = new TmplDS();
      IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

      ds.PART.Clear();
      ds.FORMPRTJOIN.Clear();

      // Used when the organization has no package rows; otherwise the table of every package row
      // is fetched and merged into ds.
      string tblName = "FORMPRT";
      if (_OrgInstance.FormPackageTable.Count > 0)
      {
        foreach (ZvitData.TmplDS.FORMPACKAGERow row in _OrgInstance.FormPackageTable)
        {
          tblName = row.TBLNAME;
          ds.Merge(reps.GetFullFormPRT(null, tblName, Globals.EditForm));
        }
      }
      else
      {
        ds.Merge(reps.GetFullFormPRT(null, tblName, Globals.EditForm));
      }

      // формуємо список частин для відправлення
      foreach (TmplDS.PARTRow partRow in ds.PART)
      {
        int partCode = partRow.CODE;
        // A part is sent only if a join row references it; for example, part 5 is added only when
        // some FORMPRTJOIN row has PARTCODE=5.
        if (ds.FORMPRTJOIN.Select(string.Format("PARTCODE={0}", partCode)).Length > 0)
          partList.Add(partCode);
      }
      try
      {
        // Reads the first row of both the organization table and the mail table, so both must be
        // non-empty.
        _TestMessage = new MailTestMessage(_OrgInstance.OrgDataTable.Rows[0]["EDRPOU"].ToString(), _OrgInstance.MailTable.Rows[0] as MailAddrBookDS.MAILSERVERSRow);

        string failedCaption;

        _TestMessage.Send(partList, OnUpdateProgress, out failedCaption);
        // A non-empty failedCaption is shown to the user in a text form.
        if (failedCaption.Length > 0)
        {
          FormTextPrm.CallFormTextPrm(DateTime.Today.Year, failedCaption, "Результат відправки тестових повідомлень");
        }
      }
      finally
      {
        // Disposing and nulling in finally turns Cancel into a no-op once sending ends, whether it
        // succeeded or failed.
        if (_TestMessage != null)
          _TestMessage.Dispose();
        _TestMessage = null;
      }
      // Sets Maximum before Value so the bar can show full regardless of the last reported total.
      uProgressSending.Maximum = 100;
      uProgressSending.Value = 100;
      lblReceiver.Text = "-";
    }

    private void OnUpdateProgress(int all, int cur, string curReceiver)
    {
      // Send may report from a worker thread, and controls may only be touched on the thread that
      // created them.
      if (this.InvokeRequired)
        Invoke(_UpdateProgress, new object[] { all, cur, curReceiver });
      else
        UpdateProgressInternal(all, cur, curReceiver);
    }

    private static void UpdateProgressInternal(int all, int cur, string curReceiver)
    {
      // A total of zero is skipped so Maximum is never set to zero; a call such as (10, 3, "x")
      // shows 3 of 10.
      if (_UCMailTestInstance != null && all > 0)
      {
        _UCMailTestInstance.uProgressSending.Maximum = all;
        _UCMailTestInstance.uProgressSending.Value = cur;
        _UCMailTestInstance.lblReceiver.Text = curReceiver;
      }
    }
    private void ubCancel_Click(object sender, EventArgs e)
    {
      if (_TestMessage == null)
        return;

      //Відмінити надсилання повідомлень
      _TestMessage.PauseState = true;
      if (MsgBox.Show(WORes.StopTestMessagesSending, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
      {
        _TestMessage.PauseState = false;
        return;
      }
      _TestMessage.NeedStopSending = true;
      _TestMessage.PauseState = false;

    }

    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSend;
    private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressSending;
    private DevExpress.XtraEditors.SimpleButton ubCancel;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel lblReceiver;
    private Infragistics.Win.Misc.UltraPanel pnlProgress;
    private Infragistics.Win.Misc.UltraPanel pnlOpt;
    private Infragistics.Win.Misc.UltraPanel ultraPanel4;

    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOMailTest));
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.cbSend = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uProgressSending = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
      this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.lblReceiver = new Infragistics.Win.Misc.UltraLabel();
      this.pnlProgress = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
      this.pnlOpt = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbSend)).BeginInit();
      this.pnlProgress.ClientArea.SuspendLayout();
      this.pnlProgress.SuspendLayout();
      this.ultraPanel4.ClientArea.SuspendLayout();
      this.ultraPanel4.SuspendLayout();
      this.pnlOpt.ClientArea.SuspendLayout();
      this.pnlOpt.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraPanel1
      // 
      appearance1.BackColor = System.Drawing.Color.White;
      this.ultraPanel1.Appearance = appearance1;
      // 
      // ultraPanel1.ClientArea
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
      resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
      this.ultraPanel1.Name = "ultraPanel1";
      // 
      // ultraLabel10
      // 
      appearance2.BackColor = System.Drawing.Color.White;
      appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.ultraLabel10.Appearance = appearance2;
      resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
      this.ultraLabel10.Name = "ultraLabel10";
      // 
      // ultraLabel9
      // 
      resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
      this.ultraLabel9.Name = "ultraLabel9";
      // 
      // cbSend
      // 
      this.cbSend.Checked = true;
      this.cbSend.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.cbSend, "cbSend");
      this.cbSend.Name = "cbSend";
      // 
      // uProgressSending
      // 
      resources.ApplyResources(this.uProgressSending, "uProgressSending");
      this.uProgressSending.Name = "uProgressSending";
      // 
      // ubCancel
      // 
      resources.ApplyResources(this.ubCancel, "ubCancel");
      this.ubCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubCancel.Appearance.Font")));
      this.ubCancel.Appearance.Options.UseFont = true;
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubCancel.Click += new System.EventHandler(this.ubCancel_Click);
      // 
      // ultraLabel1
      // 
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // lblReceiver
      // 
      resources.ApplyResources(this.lblReceiver, "lblReceiver");
      this.lblReceiver.Name = "lblReceiver";
      // 
      // pnlProgress
      // 
      this.pnlProgress.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      // 
      // pnlProgress.ClientArea
      // 
      this.pnlProgress.ClientArea.Controls.Add(this.ultraPanel4);
      this.pnlProgress.ClientArea.Controls.Add(this.uProgressSending);
      resources.ApplyResources(this.pnlProgress, "pnlProgress");
      this.pnlProgress.Name = "pnlProgress";
      // 
      // ultraPanel4
      // 
      // 
      // ultraPanel4.ClientArea
      // 
      this.ultraPanel4.ClientArea.Controls.Add(this.ultraLabel1);
      this.ultraPanel4.ClientArea.Controls.Add(this.lblReceiver);
      this.ultraPanel4.ClientArea.Controls.Add(this.ubCancel);
      resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
      this.ultraPanel4.Name = "ultraPanel4";
      // 
      // pnlOpt
      // 
      this.pnlOpt.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      // 
      // pnlOpt.ClientArea
      // 
      this.pnlOpt.ClientArea.Controls.Add(this.cbSend);
      this.pnlOpt.ClientArea.Controls.Add(this.ultraLabel9);
      resources.ApplyResources(this.pnlOpt, "pnlOpt");
      this.pnlOpt.Name = "pnlOpt";
      // 
      // UCWOMailTest
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlProgress);
      this.Controls.Add(this.pnlOpt);
      this.Controls.Add(this.ultraPanel1);
      this.Name = "UCWOMailTest";
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ClientArea.PerformLayout();
      this.ultraPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cbSend)).EndInit();
      this.pnlProgress.ClientArea.ResumeLayout(false);
      this.pnlProgress.ResumeLayout(false);
      this.ultraPanel4.ClientArea.ResumeLayout(false);
      this.ultraPanel4.ResumeLayout(false);
      this.pnlOpt.ClientArea.ResumeLayout(false);
      this.pnlOpt.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

  }
}
