/*
 * Wizard page where the user either scans an image or picks a JPG/BMP file, then moves to a
 * UCImgChoose page built from that choice. CreateSheetSink stores the org instance and the
 * previous page and returns the control itself. Until it has been called, NextSheet does nothing
 * and PreviousSheet has nowhere to go. Activate puts this control into the host form in place of
 * the page shown there. NextSheet and PreviousSheet move along the wizard by activating the
 * neighbouring page.
 */
#region
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared;
#endregion
namespace EvreTix.Org.Wizard;

[ToolboxItem(false)]
[DesignTimeVisible(false)]
public class UCImgLoad : UserControl, ISheetSinkProvider, ISheetSink
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The page that created this one; when it is null, PreviousSheet does nothing.
    /// </summary>
    private ISheetSink previousSheet;
    private ManageOrgInstance orgInstance;
    private UltraTextEditor utxtFileName;
    private UltraLabel ultraLabel1;
    private RadioButton rbLoadFile;
    private RadioButton rbScan;
    private UltraPanel ultraPanel1;
    private UltraLabel ultraLabel2;
    private UltraLabel ultraLabel3;

    public UCImgLoad()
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

      var next_sheet = ( ISheetSink ) null;

      // Scan mode builds the next page around the parent form; an EScanerError raised while
      // building it is shown in a message box and the wizard stays on this page.
      if (this.rbScan.Checked) {
        try {
          next_sheet = ((ISheetSinkProvider) new UCImgChoose((this.Parent as Form)))
            .CreateSheetSink(this.orgInstance, (ISheetSink) this);
        }
        catch (EScanerError e) {
          MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }
      else if (this.rbLoadFile.Checked) {
        // File mode goes on only if the path names an existing file; an empty or wrong path shows
        // a message and keeps this page.
        if (!File.Exists(this.utxtFileName.Text)) {
          MsgBox.Show("Оберіть імя файлу", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        next_sheet = ((ISheetSinkProvider) new UCImgChoose(this.utxtFileName.Text))
          .CreateSheetSink(this.orgInstance, (ISheetSink) this);
      }

      // This page was passed as prev_sheet, so the next page can come back here.
      next_sheet.Activate(this.Parent as FormSheetMain);
    }

    void ISheetSink.PreviousSheet() {
      if (this.previousSheet == null) {
        return;
      }

      this.previousSheet.Activate(this.Parent as FormSheetMain);
    }

    void ISheetSink.Activate(FormSheetMain parent_form) {
      // UltraPanel controls are skipped and only the first other ISheetSink is removed, which is
      // the page now shown; breaking right after Remove stops the loop from going on over the
      // collection it just changed.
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
        
      // The host's buttons and Next label are set again on each activation, also when the user
      // returns here from the next page.
      parent_form.SetEnableOperation(true, true);
      parent_form.ShowHideCancelOperation(true);
      parent_form.NextButtonText = "Далі >>";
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
        // Both references are cleared before Dispose, so this control no longer keeps the org
        // instance or the earlier page reachable.
        this.orgInstance = null;
        this.previousSheet = null;
        Dispose(); 
    }

    private void utxtFileName_EditorButtonClick(object sender, EditorButtonEventArgs e) {
      var so = new OpenFileDialog();
      // The one filter entry lists .jpg and .bmp files together.
      so.Filter = "*.jpg,*.bmp|*.jpg;*.bmp";
      if (so.ShowDialog() == DialogResult.OK) {
        utxtFileName.Text = so.FileName;
      }
    }

    private void rbLoadFile_CheckedChanged(object sender, EventArgs e) {
      // The two radio handlers switch the path editor, so it can be edited only in file mode.
      this.utxtFileName.Enabled = true;
    }

    private void rbScan_CheckedChanged(object sender, EventArgs e) {
      this.utxtFileName.Enabled = false;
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
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::EvreTix.Org.Wizard.UCImgLoad));
      this.utxtFileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.rbLoadFile = new System.Windows.Forms.RadioButton();
      this.rbScan = new System.Windows.Forms.RadioButton();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.utxtFileName)).BeginInit();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // editorButton1
      // 
      resources.ApplyResources(editorButton1, "editorButton1");
      // 
      // utxtFileName
      // 
      this.utxtFileName.ButtonsRight.Add(editorButton1);
      resources.ApplyResources(this.utxtFileName, "utxtFileName");
      this.utxtFileName.Name = "utxtFileName";
      this.utxtFileName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFileName_EditorButtonClick);
      // 
      // ultraLabel1
      // 
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // rbLoadFile
      // 
      resources.ApplyResources(this.rbLoadFile, "rbLoadFile");
      this.rbLoadFile.Name = "rbLoadFile";
      this.rbLoadFile.TabStop = true;
      this.rbLoadFile.UseVisualStyleBackColor = true;
      this.rbLoadFile.CheckedChanged += new System.EventHandler(this.rbLoadFile_CheckedChanged);
      // 
      // rbScan
      // 
      resources.ApplyResources(this.rbScan, "rbScan");
      this.rbScan.Checked = true;
      this.rbScan.Name = "rbScan";
      this.rbScan.TabStop = true;
      this.rbScan.UseVisualStyleBackColor = true;
      this.rbScan.CheckedChanged += new System.EventHandler(this.rbScan_CheckedChanged);
      // 
      // ultraPanel1
      // 
      appearance5.BackColor = System.Drawing.Color.White;
      this.ultraPanel1.Appearance = appearance5;
      // 
      // ultraPanel1.ClientArea
      // 
      this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
      resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
      this.ultraPanel1.Name = "ultraPanel1";
      // 
      // ultraLabel2
      // 
      appearance30.BackColor = System.Drawing.Color.White;
      appearance30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.ultraLabel2.Appearance = appearance30;
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // ultraLabel3
      // 
      resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
      this.ultraLabel3.Name = "ultraLabel3";
      // 
      // UCImgLoad
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.ultraPanel1);
      this.Controls.Add(this.rbLoadFile);
      this.Controls.Add(this.rbScan);
      this.Controls.Add(this.utxtFileName);
      this.Controls.Add(this.ultraLabel1);
      this.Name = "UCImgLoad";
      ((System.ComponentModel.ISupportInitialize)(this.utxtFileName)).EndInit();
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ClientArea.PerformLayout();
      this.ultraPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
}
