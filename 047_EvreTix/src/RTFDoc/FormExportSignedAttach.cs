/*
 * Shows a dialog where the user picks a target folder and one or more export formats for signed
 * documents, and remembers those choices between runs. The constructor first applies the saved
 * settings, then any caller overrides, and only then hooks the change handlers and checks the path
 * once. Every checkbox and path change ends in EnableOk, which uses the cached _PathIsValid flag.
 * On every close the current choices are written back under the form's type name, and callers read
 * the result through Path, UseDocOnly, UseCades and UseP7S.
 */
namespace EvreTix.RTFDoc
{
  using Common.UI;
  using MELVILIA.Document;
  using Infragistics.Win;
  using Infragistics.Win.UltraWinEditors;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using ZvitClientInterface;
  using ZvitClientInterface.Client;
  using ZvitInterface;

  /// <summary>
  /// Форма вибору шляху та формату експорту документів з підписами
  /// </summary>
  public class FormExportSignedAttach : FormZBase
  {
    public const string CHK_DOCONLY = "DOCONLY";
    public const string CHK_CADES = "CADES";
    public const string CHK_P7S = "P7S";
    public const string PATH = "PATH";

    /// <summary>
    /// Cached result of Directory.Exists for the current path text; it is refreshed only when the
    /// text changes, so a folder deleted later still counts as valid.
    /// </summary>
    private bool _PathIsValid;

    public FormExportSignedAttach(bool regularAttachment = false, bool bWithoutDocOnlyControl = false, 
      bool onlyDocWithoutSign = false, string savePath = null)
    {
      InitializeComponent();

      if (Globals.InteropMode != PrgInteropMode.Interactive)
      {
        CustomControls.SetButtonsStyle(this.ubCancel);
      }

      if (!regularAttachment)
      {
        Text = EvreTix.Properties.Resources.ExportDocument;
      }
      CenterToScreen();
      // Default choice when no saved value exists; a saved CADES value overrides it below.
      uceCades.Checked = true;
      var dictionary = UserConfig.GetConfig(GetType().Name);
      string val;
      // Saved values come from bool.ToString() ("True"/"False"), so bool.Parse accepts them; any
      // other stored text throws FormatException here. When bWithoutDocOnlyControl is set, the
      // saved DOCONLY value is ignored and the checkbox keeps its current state.
      if (dictionary.TryGetValue(CHK_DOCONLY, out val) && !bWithoutDocOnlyControl)
      {
        uceDocOnly.Checked = bool.Parse(val);
      }
      if (dictionary.TryGetValue(CHK_CADES, out val))
      {
        uceCades.Checked = bool.Parse(val);
      }
      if (dictionary.TryGetValue(CHK_P7S, out val))
      {
        ucep7s.Checked = bool.Parse(val);
      }
      // A non-empty savePath from the caller wins over the remembered folder.
      if (string.IsNullOrEmpty(savePath))
      {
        if (dictionary.TryGetValue(PATH, out val))
        {
          utePath.Text = val;
        }
      }
      else
      {
        utePath.Text = savePath;
      }

      if (bWithoutDocOnlyControl)
        uceDocOnly.Visible = false;

      // Handlers are attached only after the saved state is applied. The onlyDocWithoutSign block
      // below therefore runs through EnableOk when it clears the two signature options.
      uceDocOnly.CheckedChanged += uceCades_CheckedChanged;
      uceCades.CheckedChanged += uceCades_CheckedChanged;
      ucep7s.CheckedChanged += ucep7s_CheckedChanged;
      utePath.TextChanged += utePath_TextChanged;
      FormClosing += FormExportSigned_FormClosing;

      if (onlyDocWithoutSign)
      {
        uceCades.Enabled = false;
        uceCades.Checked = false;
        ucep7s.Enabled = false;
        ucep7s.Checked = false;
      }

      // Sets _PathIsValid and the initial OK state once all settings are in place.
      utePath_TextChanged(null, null);
    }

    private void utePath_TextChanged(object sender, EventArgs e)
    {
      this._PathIsValid = System.IO.Directory.Exists(this.utePath.Text);
      this.EnableOk();
    }

    /// <summary>
    /// Runs on every close, including Cancel, so the last choices are remembered even when nothing
    /// is exported.
    /// </summary>
    private void FormExportSigned_FormClosing(object sender, FormClosingEventArgs e)
    {
      var dictionary = new Dictionary<string, string>();
      dictionary[CHK_DOCONLY] = uceDocOnly.Checked.ToString();
      dictionary[CHK_CADES] = uceCades.Checked.ToString();
      dictionary[CHK_P7S] = ucep7s.Checked.ToString();
      dictionary[PATH] = utePath.Text;

      UserConfig.SaveConfig(GetType().Name, dictionary);
    }

    private void ucep7s_CheckedChanged(object sender, EventArgs e)
    {
      EnableOk();
    }

    private void uceCades_CheckedChanged(object sender, EventArgs e)
    {
      EnableOk();
    }

    private void EnableOk()
    {
      // OK needs at least one format and an existing folder. For example, with only P7S ticked and
      // a path to a missing folder, the button stays disabled.
      ubOk.Enabled = (uceCades.Checked || ucep7s.Checked || this.uceDocOnly.Checked) && this._PathIsValid;
    }

    /// <summary>
    /// Шлях для збереження
    /// </summary>
    public string Path
    {
      // Trims the text, while the validity check uses the untrimmed text.
      get { return utePath.Text.Trim(); }
    }

    /// <summary>
    /// Признак того, что нужно сохранять документ без подписей
    /// </summary>
    public bool UseDocOnly
    {
      get { return uceDocOnly.Checked; }
    }

    /// <summary>
    /// Признак того, что нужно использовать формат документов с Cades-t
    /// </summary>
    public bool UseCades
    {
      get { return uceCades.Checked; }
    }

    /// <summary>
    /// Признак того, что нужно использовать формат документов с P7S
    /// </summary>
    public bool UseP7S
    {
      get { return ucep7s.Checked; }
    }


    private void utePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (var f = new FolderBrowserDialog())
      {
        if (f.ShowDialog() == DialogResult.OK)
        {
          this.utePath.Text = f.SelectedPath;
          // Re-runs the folder check and the OK state for the chosen folder.
          this.utePath_TextChanged(null, null);
        }
      }

    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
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
      this.utePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.uceCades = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ucep7s = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uceDocOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ubOk = new DevExpress.XtraEditors.SimpleButton();
      this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceCades)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucep7s)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceDocOnly)).BeginInit();
      this.SuspendLayout();
      // 
      // utePath
      // 
      this.utePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.utePath.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.EditorButton("..."));
      this.utePath.Location = new System.Drawing.Point(8, 40);
      this.utePath.Name = "utePath";
      this.utePath.Size = new System.Drawing.Size(292, 21);
      this.utePath.TabIndex = 2;
      this.utePath.EditorButtonClick += new EditorButtonEventHandler(this.utePath_EditorButtonClick);
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(102, 14);
      this.ultraLabel1.TabIndex = 3;
      this.ultraLabel1.Text = "Шлях збереження:";
      // 
      // uceCades
      // 
      this.uceCades.AutoSize = true;
      this.uceCades.Location = new System.Drawing.Point(24, 120);
      this.uceCades.Name = "uceCades";
      this.uceCades.Size = new System.Drawing.Size(225, 17);
      this.uceCades.TabIndex = 4;
      this.uceCades.Text = "Документ з підписами в одному файлі";
      // 
      // ucep7s
      // 
      this.ucep7s.AutoSize = true;
      this.ucep7s.Location = new System.Drawing.Point(24, 144);
      this.ucep7s.Name = "ucep7s";
      this.ucep7s.Size = new System.Drawing.Size(240, 17);
      this.ucep7s.TabIndex = 5;
      this.ucep7s.Text = "Документ та підписи окремими файлами";
      // 
      // uceDocOnly
      // 
      this.uceDocOnly.AutoSize = true;
      this.uceDocOnly.Location = new System.Drawing.Point(24, 96);
      this.uceDocOnly.Name = "uceDocOnly";
      this.uceDocOnly.Size = new System.Drawing.Size(140, 17);
      this.uceDocOnly.TabIndex = 6;
      this.uceDocOnly.Text = "Документ без підписів";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(8, 72);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(69, 14);
      this.ultraLabel2.TabIndex = 7;
      this.ultraLabel2.Text = "Тип підпису:";
      // 
      // ubOk
      // 
      this.ubOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.ubOk.Appearance.Options.UseFont = true;
      this.ubOk.AutoWidthInLayoutControl = true;
      this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubOk.Location = new System.Drawing.Point(141, 183);
      this.ubOk.Name = "ubOk";
      this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubOk.Size = new System.Drawing.Size(75, 23);
      this.ubOk.TabIndex = 13;
      this.ubOk.Text = "ОК";
      // 
      // ubCancel
      // 
      this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.ubCancel.Appearance.Options.UseFont = true;
      this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubCancel.Location = new System.Drawing.Point(222, 183);
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubCancel.Size = new System.Drawing.Size(75, 23);
      this.ubCancel.TabIndex = 12;
      this.ubCancel.Text = "Скасувати";
      // 
      // FormExportSignedAttach
      // 
      this.AcceptButton = this.ubOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ubCancel;
      this.ClientSize = new System.Drawing.Size(309, 218);
      this.Controls.Add(this.ubOk);
      this.Controls.Add(this.ubCancel);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.uceDocOnly);
      this.Controls.Add(this.ucep7s);
      this.Controls.Add(this.uceCades);
      this.Controls.Add(this.ultraLabel1);
      this.Controls.Add(this.utePath);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormExportSignedAttach";
      this.Text = "Формат експорту";
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceCades)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucep7s)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceDocOnly)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private Infragistics.Win.UltraWinEditors.UltraTextEditor utePath;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCades;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucep7s;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDocOnly;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private DevExpress.XtraEditors.SimpleButton ubOk;
    private DevExpress.XtraEditors.SimpleButton ubCancel;
  }
}
