/*
 * Shows a modal dialog that gathers export options: a target folder, PDF and/or XML output, and
 * one or more signature packaging choices. The constructor restores the last choices from per-user
 * config keyed by the class name, then attaches change handlers. On every close, whether OK or
 * Cancel, the current choices are saved back. Every checkbox or path change recomputes whether OK
 * is enabled. Callers read the result through the read-only properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc
{
  public class FormExportSigned : FormZBase
  {
    /// <summary>
    /// Keys under which each choice is stored in the per-user config; the load and save code must
    /// use the same key for each control.
    /// </summary>
    public const string CHK_DOCONLY   = "DOCONLY";
    public const string CHK_CADES     = "CADES";
    public const string CHK_P7S       = "P7S";
    public const string CHK_ASiC      = "ASiC";

    public const string CHK_PDF       = "PDF";
    public const string CHK_XML       = "XML";

    public const string PATH          = "PATH";

    public string Path
    {
      // Returns the trimmed text, while the folder check in utePath_TextChanged tests the text as
      // typed.
      get { return utePath.Text.Trim(); }
    }

    public bool TypePdf
    {
      get { return this.cbTypePdf.Checked; }
    }

    public bool TypeXml
    {
      get { return this.cbTypeXml.Checked; }
    }

    public bool UseDocOnly
    {
      get { return this.uceDocOnly.Checked; }
    }

    public bool UseCades
    {
      get { return this.uceCades.Checked; }
    }

    public bool UseP7S
    {
      get { return this.ucep7s.Checked; }
    }

    public bool UseASiC
    {
      get { return this.uceASiC.Checked; }
    }

    /// <summary>
    /// Cached result of Directory.Exists for the current path text; EnableOk reads it instead of
    /// touching the file system on every checkbox change.
    /// </summary>
    bool _PathIsValid;

    public FormExportSigned(bool regularAttachment = false, bool bWithoutDocOnlyControl = false)
    {
      InitializeComponent();
      if (Globals.InteropMode != ZvitInterface.PrgInteropMode.StandAlone)
        Common.UI.CustomControls.SetButtonsStyle(ubCancel);

      if (!regularAttachment)
        this.Text = EvreTix.Properties.Resources.ExportDocument;

      CenterToScreen();

      // Default used only when the config has no CADES entry.
      uceCades.Checked = true;

      Dictionary<string, string> cfg = UserConfig.GetConfig(GetType().Name);
      string val;

      // bool.Parse throws a FormatException unless the stored value is "True" or "False"
      // (case-insensitive), matching what bool.ToString writes on close.
      if (cfg.TryGetValue(CHK_PDF, out val))
        cbTypePdf.Checked = bool.Parse(val);

      if (cfg.TryGetValue(CHK_XML, out val))
        cbTypeXml.Checked = bool.Parse(val);

      // When the doc-only option is hidden, its stored value is not restored, but closing still
      // writes its current state over the stored one.
      if (cfg.TryGetValue(CHK_DOCONLY, out val) && !bWithoutDocOnlyControl)
        uceDocOnly.Checked = bool.Parse(val);

      if (cfg.TryGetValue(CHK_CADES, out val))
        uceCades.Checked = bool.Parse(val);

      if (cfg.TryGetValue(CHK_P7S, out val))
        ucep7s.Checked = bool.Parse(val);

      if (cfg.TryGetValue(CHK_ASiC, out val))
        uceASiC.Checked = bool.Parse(val);

      if (cfg.TryGetValue(PATH, out val))
        utePath.Text = val;

      if (bWithoutDocOnlyControl)
        uceDocOnly.Visible = false;

      // Handlers are attached after restoring, so restoring these values does not trigger
      // EnableOk.
      uceDocOnly.CheckedChanged += uceCades_CheckedChanged;
      uceCades.CheckedChanged += uceCades_CheckedChanged;
      ucep7s.CheckedChanged += ucep7s_CheckedChanged;
      uceASiC.CheckedChanged += uceASiC_CheckedChanged;
      utePath.TextChanged += utePath_TextChanged;
      this.FormClosing += FormExportSigned_FormClosing;
      
      // Computes path validity and the initial OK state once, after every value has been restored.
      utePath_TextChanged(null, null);
    }

    void utePath_TextChanged(object sender, EventArgs e)
    {
      _PathIsValid = Directory.Exists(utePath.Text);
      EnableOk();
    }

    void FormExportSigned_FormClosing(object sender, FormClosingEventArgs e)
    {
      Dictionary<string, string> par = new Dictionary<string, string>();

      par[CHK_PDF]        = cbTypePdf.Checked.ToString();
      par[CHK_XML]        = cbTypeXml.Checked.ToString();
      par[CHK_DOCONLY]    = uceDocOnly.Checked.ToString();
      par[CHK_CADES]      = uceCades.Checked.ToString();
      par[CHK_P7S]        = ucep7s.Checked.ToString();
      par[CHK_ASiC]       = uceASiC.Checked.ToString();
      par[PATH]           = utePath.Text;

      UserConfig.SaveConfig(GetType().Name, par);
    }

    void ucep7s_CheckedChanged(object sender, EventArgs e)
    {
      EnableOk();
    }

    void uceASiC_CheckedChanged(object sender, EventArgs e)
    {
      EnableOk();
    }

    void uceCades_CheckedChanged(object sender, EventArgs e)
    {
      EnableOk();
    }

    void EnableOk()
    {
      // OK needs at least one file type, at least one packaging option and an existing folder. For
      // example, PDF plus P7S with an existing folder enables it; clearing both PDF and XML
      // disables it.
      ubOk.Enabled = (cbTypePdf.Checked || cbTypeXml.Checked) && (uceCades.Checked || ucep7s.Checked || uceDocOnly.Checked || uceASiC.Checked) && _PathIsValid;
    }

    void utePath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
      using (var dlg = new FolderBrowserDialog())
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Cancelling the folder dialog leaves the path unchanged.
          utePath.Text = dlg.SelectedPath;
          utePath_TextChanged(null, null);
        }
      }
    }

    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      this.ubOk = new DevExpress.XtraEditors.SimpleButton();
      this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
      this.utePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.uceCades = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ucep7s = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uceDocOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.cbTypePdf = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbTypeXml = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.uceASiC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      ((ISupportInitialize)(this.utePath)).BeginInit();
      ((ISupportInitialize)(this.uceCades)).BeginInit();
      ((ISupportInitialize)(this.ucep7s)).BeginInit();
      ((ISupportInitialize)(this.uceDocOnly)).BeginInit();
      ((ISupportInitialize)(this.cbTypePdf)).BeginInit();
      ((ISupportInitialize)(this.cbTypeXml)).BeginInit();
      ((ISupportInitialize)(this.uceASiC)).BeginInit();
      this.SuspendLayout();
      // 
      // ubOk
      // 
      this.ubOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubOk.Appearance.Options.UseFont = true;
      this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubOk.DialogResult = DialogResult.OK;
      this.ubOk.Location = new System.Drawing.Point(132, 280);
      this.ubOk.Name = "ubOk";
      this.ubOk.Size = new System.Drawing.Size(75, 23);
      this.ubOk.TabIndex = 0;
      this.ubOk.Text = "OK";
      // 
      // ubCancel
      // 
      this.ubCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubCancel.Appearance.Options.UseFont = true;
      this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubCancel.DialogResult = DialogResult.Cancel;
      this.ubCancel.Location = new System.Drawing.Point(222, 280);
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.Size = new System.Drawing.Size(75, 23);
      this.ubCancel.TabIndex = 1;
      this.ubCancel.Text = "Скасувати";
      // 
      // utePath
      // 
      this.utePath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      editorButton1.Text = "...";
      this.utePath.ButtonsRight.Add(editorButton1);
      this.utePath.Location = new System.Drawing.Point(8, 40);
      this.utePath.Name = "utePath";
      this.utePath.Size = new System.Drawing.Size(292, 21);
      this.utePath.TabIndex = 2;
      this.utePath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePath_EditorButtonClick);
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
      this.uceCades.Location = new System.Drawing.Point(24, 200);
      this.uceCades.Name = "uceCades";
      this.uceCades.Size = new System.Drawing.Size(225, 17);
      this.uceCades.TabIndex = 4;
      this.uceCades.Text = "Документ з підписами в одному файлі";
      // 
      // ucep7s
      // 
      this.ucep7s.AutoSize = true;
      this.ucep7s.Location = new System.Drawing.Point(24, 224);
      this.ucep7s.Name = "ucep7s";
      this.ucep7s.Size = new System.Drawing.Size(240, 17);
      this.ucep7s.TabIndex = 5;
      this.ucep7s.Text = "Документ та підписи окремими файлами";
      // 
      // uceDocOnly
      // 
      this.uceDocOnly.AutoSize = true;
      this.uceDocOnly.Location = new System.Drawing.Point(24, 176);
      this.uceDocOnly.Name = "uceDocOnly";
      this.uceDocOnly.Size = new System.Drawing.Size(140, 17);
      this.uceDocOnly.TabIndex = 6;
      this.uceDocOnly.Text = "Документ без підписів";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(8, 152);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(69, 14);
      this.ultraLabel2.TabIndex = 7;
      this.ultraLabel2.Text = "Тип підпису:";
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(8, 72);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(64, 14);
      this.ultraLabel3.TabIndex = 10;
      this.ultraLabel3.Text = "Тип файлу:";
      // 
      // cbTypePdf
      // 
      this.cbTypePdf.AutoSize = true;
      this.cbTypePdf.Location = new System.Drawing.Point(24, 96);
      this.cbTypePdf.Name = "cbTypePdf";
      this.cbTypePdf.Size = new System.Drawing.Size(44, 17);
      this.cbTypePdf.TabIndex = 9;
      this.cbTypePdf.Text = "PDF";
      this.cbTypePdf.CheckedChanged += new EventHandler(this.ucep7s_CheckedChanged);
      // 
      // cbTypeXml
      // 
      this.cbTypeXml.AutoSize = true;
      this.cbTypeXml.Location = new System.Drawing.Point(24, 120);
      this.cbTypeXml.Name = "cbTypeXml";
      this.cbTypeXml.Size = new System.Drawing.Size(44, 17);
      this.cbTypeXml.TabIndex = 8;
      this.cbTypeXml.Text = "XML";
      this.cbTypeXml.CheckedChanged += new EventHandler(this.ucep7s_CheckedChanged);
      // 
      // uceASiC
      // 
      this.uceASiC.AutoSize = true;
      this.uceASiC.Location = new System.Drawing.Point(24, 247);
      this.uceASiC.Name = "uceASiC";
      this.uceASiC.Size = new System.Drawing.Size(265, 17);
      this.uceASiC.TabIndex = 11;
      this.uceASiC.Text = "Документ та підписи в архіві (формат ASiC-E)";
      // 
      // FormExportSigned
      // 
      this.AcceptButton = this.ubOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSize = true;
      this.CancelButton = this.ubCancel;
      this.ClientSize = new System.Drawing.Size(309, 315);
      this.Controls.Add(this.uceASiC);
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.cbTypePdf);
      this.Controls.Add(this.cbTypeXml);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.uceDocOnly);
      this.Controls.Add(this.ucep7s);
      this.Controls.Add(this.uceCades);
      this.Controls.Add(this.ultraLabel1);
      this.Controls.Add(this.utePath);
      this.Controls.Add(this.ubCancel);
      this.Controls.Add(this.ubOk);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormExportSigned";
      this.Text = "Формат експорту";
      ((ISupportInitialize)(this.utePath)).EndInit();
      ((ISupportInitialize)(this.uceCades)).EndInit();
      ((ISupportInitialize)(this.ucep7s)).EndInit();
      ((ISupportInitialize)(this.uceDocOnly)).EndInit();
      ((ISupportInitialize)(this.cbTypePdf)).EndInit();
      ((ISupportInitialize)(this.cbTypeXml)).EndInit();
      ((ISupportInitialize)(this.uceASiC)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraEditors.SimpleButton ubOk;
    private DevExpress.XtraEditors.SimpleButton ubCancel;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utePath;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCades;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucep7s;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDocOnly;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    /// <summary>
    /// The PDF and XML checkboxes are wired in InitializeComponent to ucep7s_CheckedChanged, so
    /// they also recompute the OK state, including while the constructor restores them.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbTypePdf;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbTypeXml;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceASiC;
  }
}
