/*
 * Wizard page with three choices for the organization's images: print a blank, load images, or
 * remove them. Printing creates a temporary document through the IReps service, prints it, deletes
 * it, and then opens a UCImgLoad page, as the load choice does. Removal clears three image columns
 * on the org row and sets WizardFinished without opening another page. CreateSheetSink must run
 * first to supply the org instance and the previous page. Activate swaps this control into the
 * host form.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using MELVILIA.Config;

#endregion
namespace EvreTix.Org.Wizard;

[ToolboxItem(false)]
[DesignTimeVisible(false)]
public class UCImgWay : UserControl, ISheetSinkProvider, ISheetSink
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The page that created this one; when it is null, going back does nothing.
    /// </summary>
    private ISheetSink previousSheet;
    private ManageOrgInstance orgInstance;
    private UltraLabel ultraLabel6;
    private RadioButton rbRemoveImg;
    private UltraPanel ultraPanel1;
    private UltraLabel ultraLabel1;
    private PictureBox pictureBox1;
    private UltraLabel ultraLabel5;
    private RadioButton rbLoadImg;
    private RadioButton rbPrintBlank;
    private UltraLabel ultraLabel3;
    private UltraLabel ultraLabel2;
    private UltraLabel ultraLabel4;

    public UCImgWay()
    {
        InitializeComponent();

    }

    ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet) {
      this.previousSheet = prev_sheet;
      this.orgInstance = org_instance;
      return this;
    }

    void ISheetSink.NextSheet() {
      if (this.orgInstance == null)
        return;

      var next_sheet = (ISheetSink)null;

      if (rbPrintBlank.Checked)
      {
        // The report service is fetched from the current environment on each print. The document
        // is filled from a fixed form code, period and period type plus the current firm and user
        // globals.
        IReps r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
        DocCrtParam p = new DocCrtParam();
        p.FormCode = 6090;
        p.PerDate = new DateTime(2010,1,1);
        p.PerType = EPeriodType.Year;
        p.IDOrg = Globals.CurrentFirm;
        p.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
        p.CrtUserId = Globals.UserID;
        // The new document's id is kept for printing and for deleting it afterwards.
        long id_doc = r.CreateDocument(p);
        try
        {
          DocManager.PrintDocumentList(new List<long>{id_doc}, SubSystems.SB_ACC);
        }
        finally
        {
          // The finally block deletes the temporary document even when printing throws; the
          // exception then still leaves this method before the next page is opened.
          r.DeleteDocument(id_doc);
        }

        next_sheet = ((ISheetSinkProvider)new UCImgLoad())
          .CreateSheetSink(this.orgInstance, (ISheetSink)this);
      }else
      if (this.rbLoadImg.Checked) {

        next_sheet = ((ISheetSinkProvider) new UCImgLoad())
          .CreateSheetSink(this.orgInstance, (ISheetSink) this);
      }
      else if (this.rbRemoveImg.Checked) {
        // Three image columns are set to null. The method returns without activating a page, so
        // the host learns of the change only through WizardFinished.
        this.orgInstance.OrgRow["IMGBUHSIGN"] = null;
        this.orgInstance.OrgRow["IMGDIRSIGN"] = null;
        this.orgInstance.OrgRow["IMGPREDSTAMP"] = null;
        this.orgInstance.WizardFinished = true;
        return;
      }

      next_sheet.Activate(this.Parent as FormSheetMain);
    }

    void ISheetSink.PreviousSheet() {
      if (this.previousSheet == null) {
        return;
      }

      this.previousSheet.Activate(this.Parent as FormSheetMain);
    }

    void ISheetSink.Activate(FormSheetMain parent_form) {
      foreach (Control ctrl in parent_form.Controls) {
        if (ctrl is UltraPanel)
          continue;

        if (ctrl is ISheetSink) {
          parent_form.Controls.Remove(ctrl);
          break;
        }
      }

      this.Parent = parent_form;
      this.Dock = DockStyle.Fill;
      // The second flag is false here, unlike UCImgLoad, and NextButtonText is not set on this
      // page.
      parent_form.SetEnableOperation(true, false);
      parent_form.ShowHideCancelOperation(true);
      this.Show();
    }

    ISheetSink ISheetSinkProvider.PreviousSheet {
      get {
        return previousSheet;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    public void ReleaseResource() {
        // Both references are dropped before Dispose, so the released control no longer holds the
        // wizard chain.
        this.orgInstance = null;
        this.previousSheet = null;
        Dispose(); 
    }

    protected override void Dispose( bool disposing ) {
        if( disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::EvreTix.Org.Wizard.UCImgWay));
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.rbRemoveImg = new System.Windows.Forms.RadioButton();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.rbLoadImg = new System.Windows.Forms.RadioButton();
      this.rbPrintBlank = new System.Windows.Forms.RadioButton();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraLabel6
      // 
      resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
      this.ultraLabel6.Name = "ultraLabel6";
      // 
      // rbRemoveImg
      // 
      resources.ApplyResources(this.rbRemoveImg, "rbRemoveImg");
      this.rbRemoveImg.Name = "rbRemoveImg";
      this.rbRemoveImg.TabStop = true;
      this.rbRemoveImg.UseVisualStyleBackColor = true;
      // 
      // ultraPanel1
      // 
      appearance3.BackColor = System.Drawing.Color.White;
      this.ultraPanel1.Appearance = appearance3;
      // 
      // ultraPanel1.ClientArea
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
      resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
      this.ultraPanel1.Name = "ultraPanel1";
      // 
      // ultraLabel1
      // 
      appearance30.BackColor = System.Drawing.Color.White;
      appearance30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.ultraLabel1.Appearance = appearance30;
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // ultraLabel5
      // 
      resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
      this.ultraLabel5.Name = "ultraLabel5";
      // 
      // rbLoadImg
      // 
      resources.ApplyResources(this.rbLoadImg, "rbLoadImg");
      this.rbLoadImg.Name = "rbLoadImg";
      this.rbLoadImg.TabStop = true;
      this.rbLoadImg.UseVisualStyleBackColor = true;
      // 
      // rbPrintBlank
      // 
      resources.ApplyResources(this.rbPrintBlank, "rbPrintBlank");
      this.rbPrintBlank.Checked = true;
      this.rbPrintBlank.Name = "rbPrintBlank";
      this.rbPrintBlank.TabStop = true;
      this.rbPrintBlank.UseVisualStyleBackColor = true;
      // 
      // ultraLabel3
      // 
      resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
      this.ultraLabel3.Name = "ultraLabel3";
      // 
      // ultraLabel2
      // 
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // ultraLabel4
      // 
      resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
      this.ultraLabel4.Name = "ultraLabel4";
      // 
      // UCImgWay
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraLabel4);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.rbRemoveImg);
      this.Controls.Add(this.ultraPanel1);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.ultraLabel5);
      this.Controls.Add(this.rbLoadImg);
      this.Controls.Add(this.rbPrintBlank);
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.ultraLabel2);
      this.Name = "UCImgWay";
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ClientArea.PerformLayout();
      this.ultraPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
}
