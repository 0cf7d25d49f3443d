/*
 * Edits AutoImportFromPelvitixSetting.ImpDirName through the read-only DirPath box. DataBind loads
 * the stored folder into the box and the SelectionPath cache, then restores the activation plan.
 * The "..." button opens a folder dialog and may refuse a folder that cannot be listed. The " X "
 * button clears the path. Both write the result straight into the setting.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using ZvitClientInterface;

using ZvitInterface;

using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
  /// <summary>
  /// Panel for the AutoImportFromPelvitixSetting job. It checks that the chosen folder can be read
  /// and adds a path check to validation.
  /// </summary>
  public class UCImportFromPelvitix : UCAutoProcSettBase
  {
    /// <summary>
    /// The last accepted folder, so that a cancelled or refused choice leaves the earlier path in
    /// place.
    /// </summary>
    private string SelectionPath;

    public UCImportFromPelvitix(ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase sett)
      : base(sett)
    {
      this.InitializeComponent();
    }

    public override void DataBind()
    {
      this.DirPath.Text = this.SelectionPath = this.GetSett<AutoImportFromPelvitixSetting>().ImpDirName;

      this.RestoreActivationPlan(this.ucActivationPlacement);
    }

    private void DirPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (e.Button.Key == "add")
      {
        using(FolderBrowserDialog folderSelection = new FolderBrowserDialog())
        {
          if (folderSelection.ShowDialog() == DialogResult.OK)
          {
            // The read test runs only when the context is local or unified auto-processing is off.
            // In any other case the chosen folder is accepted without a check.
            if (Client.Globals.Ctx.IsUnifiedAutoProc == false || Client.Globals.Ctx.IsLocal)
            {
              if (this.CheckReadAccess(folderSelection.SelectedPath) == false)
              {
                MsgBox.Show($"Відмовлено в доступі до каталогу: {folderSelection.SelectedPath}");
                // Returning here skips the write below, so the box and the setting keep their old
                // value.
                return;
              }
            }

            this.SelectionPath = folderSelection.SelectedPath;
          }

          this.GetSett<AutoImportFromPelvitixSetting>().ImpDirName = this.DirPath.Text = this.SelectionPath;
        }
      }
      else
      {
        // Any key other than "add" clears the folder.
        this.SelectionPath = string.Empty;
        this.GetSett<AutoImportFromPelvitixSetting>().ImpDirName = this.DirPath.Text = this.SelectionPath;
      }
    }

    public override bool ValidateControls(bool showMessage)
    {
      // Because && short-circuits, CheckPath on DirPath runs only when base validation passes.
      // With showMessage false, both run without messages.
      return base.ValidateControls(showMessage) && this.CheckPath(this.DirPath, showMessage);
    }

    /// <summary>
    /// Reads by listing the folder's files. Any exception, such as a missing folder or denied
    /// access, gives false. An empty but readable folder gives true.
    /// </summary>
    private bool CheckReadAccess(string path)
    {
      try
      {
        Directory.GetFiles(path);
      }
      catch
      {
        return false;
      }
      return true;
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
        this.ultraLabel12.Size = new System.Drawing.Size(173, 14);
        this.ultraLabel12.TabIndex = 61;
        this.ultraLabel12.Text = "Каталог з файлами для імпорту";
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
        
        this.DirPath.Location = new System.Drawing.Point(248, 74);
        this.DirPath.Name = "DirPath";
        this.DirPath.ReadOnly = true;
        this.DirPath.Size = new System.Drawing.Size(349, 21);
        this.DirPath.TabIndex = 62;
        this.DirPath.Tag = "import";
        this.DirPath.EditorButtonClick += this.DirPath_EditorButtonClick;
        // 
        // UCImportFromPelvitix
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.ultraLabel12);
        this.Controls.Add(this.DirPath);
        this.Controls.Add(this.ucActivationPlacement);
        this.Name = "UCImportFromPelvitix";
        this.Size = new System.Drawing.Size(609, 164);
        ((System.ComponentModel.ISupportInitialize)(this.DirPath)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

      }

      #endregion //Component Designer generated code

    #endregion //Додатково

  }
}
