/*
 * Lets a user pick or clear the import folder stored in AutoImportFromOptimaSetting.ImpDirName.
 * DataBind copies the stored folder into the read-only DirPath box and the SelectionPath cache,
 * then restores the activation plan into ucActivationPlacement. The two editor buttons either open
 * a folder dialog or clear the path, and each click writes the result to both the text box and the
 * setting at once. The constructor builds the controls, so this must happen before DataBind uses
 * them.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
  public class UCImportFromOptima : UCAutoProcSettBase
  {
    /// <summary>
    /// The last accepted folder, kept so that a cancelled dialog writes the previous path back
    /// instead of an empty one.
    /// </summary>
    private string SelectionPath;

    public UCImportFromOptima(ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase sett)
      : base(sett)
    {
      this.InitializeComponent();
    }

    public override void DataBind()
    {
      this.DirPath.Text = this.SelectionPath = this.GetSett<AutoImportFromOptimaSetting>().ImpDirName;

      this.RestoreActivationPlan(this.ucActivationPlacement);
    }

    private void DirPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (e.Button.Key == "add")
      {
        using(FolderBrowserDialog folderSelection = new FolderBrowserDialog())
        {
          // On Cancel SelectionPath is unchanged, so the next line writes back the same folder.
          if (folderSelection.ShowDialog() == DialogResult.OK)
            this.SelectionPath = folderSelection.SelectedPath;

          this.GetSett<AutoImportFromOptimaSetting>().ImpDirName = this.DirPath.Text = this.SelectionPath;
        }
      }
      else
      {
        // Any key other than "add" (the " X " button, keyed "clean") clears the folder in both the
        // box and the setting.
        this.SelectionPath = string.Empty;
        this.GetSett<AutoImportFromOptimaSetting>().ImpDirName = this.DirPath.Text = this.SelectionPath;
      }
    }

    #region Додатково

      #region Елементи UI
        #region ActivationPlacement
            UCActivationPlacement ucActivationPlacement;
        #endregion //ActivationPlacement
        #region DirPath
            Infragistics.Win.Misc.UltraLabel ultraLabel12;
            Infragistics.Win.UltraWinEditors.UltraTextEditor DirPath;
        #endregion //DirPath
      #endregion //Елементи UI

      #region Component Designer generated code

        private IContainer components = null;

    protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
        EditorButton _AddButn = new EditorButton("add");
        EditorButton _DelBtn = new EditorButton("clean");

        this.ucActivationPlacement = new UCActivationPlacement();

        this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
        this.DirPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();

        ((System.ComponentModel.ISupportInitialize)(this.DirPath)).BeginInit();
        this.SuspendLayout();
        // 
        // ucActivationPlacement
        // 
        this.ucActivationPlacement.AutoSizeButton = false;
        this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
        this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
        this.ucActivationPlacement.Name = "ucActivationPlacement";
        this.ucActivationPlacement.Size = new System.Drawing.Size(609, 30);
        this.ucActivationPlacement.TabIndex = 60;
        // 
        // ultraLabel12
        // 
        this.ultraLabel12.AutoSize = true;
        this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.ultraLabel12.Location = new System.Drawing.Point(15, 79);
        this.ultraLabel12.Name = "ultraLabel12";
        this.ultraLabel12.Size = new System.Drawing.Size(197, 14);
        this.ultraLabel12.TabIndex = 61;
        this.ultraLabel12.Text = "Каталог з Видатковими накладними";
        // 
        // DirPath
        // 
        this.DirPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
                    
        _AddButn.Key = "add";
        _AddButn.Text = "...";
        _DelBtn.Key = "clean";
        _DelBtn.Text = " X ";
        this.DirPath.ButtonsRight.Add(_AddButn);
        this.DirPath.ButtonsRight.Add(_DelBtn);
        
        this.DirPath.Location = new System.Drawing.Point(306, 74);
        this.DirPath.Name = "DirPath";
        this.DirPath.ReadOnly = true;
        this.DirPath.Size = new System.Drawing.Size(291, 21);
        this.DirPath.TabIndex = 62;
        this.DirPath.Tag = "import";
        this.DirPath.EditorButtonClick += this.DirPath_EditorButtonClick;
        // 
        // UCImportFromOptima
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.ultraLabel12);
        this.Controls.Add(this.DirPath);
        this.Controls.Add(this.ucActivationPlacement);
        this.Name = "UCImportFromOptima";
        this.Size = new System.Drawing.Size(609, 164);
        ((System.ComponentModel.ISupportInitialize)(this.DirPath)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

      }

      #endregion //Component Designer generated code

    #endregion //Додатково
  }
}
