/*
 * Asks for an Excel file and imports it through the IImpSenseBank service, then shows the returned
 * protocol text. Run shows the dialog and, only on OK, saves the chosen file name and calls
 * Import. Import reads the whole file into memory and runs ImportExcel on a worker thread.
 * Meanwhile the UI thread polls every 100 ms, updating the main window's progress indicator and
 * pumping messages. A worker exception is rethrown on the UI thread. The progress window and
 * progress parameter are released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc 
{
  public class FormImportSenseBank : FormZBase
  {
    #region Constructor

    public FormImportSenseBank()
    {
      InitializeComponent();
      if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Interactive)
      {
        CustomControls.SetButtonsStyle(this.ubCancel);
      }

      LoadConfig();
    }

    #endregion

    #region Static

    public static void Run(DateTime perDate)
    {
      using (var f = new FormImportSenseBank())
      {
        // On Cancel the file name is not saved and nothing is imported.
        if (f.ShowDialog(Globals.MainForm) != DialogResult.OK)
          return;

        f.SaveConfig();
        Import(f.FileName, perDate);
      }
    }

    private void utePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      using (var f = new OpenFileDialog())
      {
        f.Title = "Файл для імпорту";
        f.Filter = "Файли Excel(*.XLS;*.XLSX)|*.XLS;*.XLSX|Всі файли (*.*)|*.*";
        f.CheckFileExists = true;
        f.Multiselect = false;

        if (f.ShowDialog(this) != DialogResult.OK)
          return;

        this.FileName = f.FileName;
      }
    }

    private static void Import(string fileName, DateTime perDate)
    {
      // The progress service is fetched before the try so that the finally block can use it to
      // delete the progress parameter.
      var progress = MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();

      // Stays Guid.Empty until a progress parameter is obtained, so if reading the file fails
      // first, the finally block skips DelProgressParam.
      var prgsId = Guid.Empty;
      var formProgress = Globals.MainWindow.ShowProgress($"Зачекайте, триває імпорт...", 100);

      string proto = String.Empty;
      try
      {
        byte[] data;
        // ReadWrite sharing lets the file be read while another program, such as Excel, still has
        // it open. Reads repeat until the buffer is full or the stream ends.
        using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
        {
          // The buffer is sized from the stream length. An empty FileName makes the FileStream
          // constructor throw ArgumentException before this point.
          data = new byte[fs.Length];
          int read = 0, n;
          while (read < data.Length && (n = fs.Read(data, read, data.Length - read)) > 0)
            read += n;
        }
        var impSense = MELVILIAEnvironment.GetObject<ZvitInterface.IImpSenseBank>();
        var prgsPrm = progress.GetProgressParam();
        prgsId = prgsPrm.Id;

        var par = new ZvitInterface.DocCrtParam();
        // The form code is looked up from a fixed char code. The remaining fields describe an
        // incoming document for the current firm and user, dated perDate, with a daily period.
        par.FormCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCHARCODE("J1309901");
        par.PerDate = perDate;
        par.PerType = ZvitInterface.EPeriodType.Day;
        par.MoveType = ZvitInterface.DocMoveType.In;
        par.IDOrg = Globals.CurrentFirm;
        par.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
        par.CrtUserId = Globals.UserID;

        // The worker stores any exception here instead of letting it escape the thread. Both proto
        // and importError are read only after Join succeeds.
        Exception importError = null;
        var myThreadDelegate = new System.Threading.ThreadStart(() =>
        {
          try
          {
            proto = impSense.ImportExcel(prgsId, data, par, fileName);
          }
          catch (Exception ex)
          {
            importError = ex;
          }
        });

        System.Threading.Thread myThread = new System.Threading.Thread(myThreadDelegate);
        myThread.Start();
        // Join with a 100 ms timeout, combined with DoEvents, keeps the main window repainting
        // while the worker runs. Each pass shows the current ProgressMax and ProgressCur of
        // prgsPrm.
        while (!myThread.Join(100))
        {
          Globals.MainWindow.UpdateProgress(formProgress, prgsPrm.ProgressMax, prgsPrm.ProgressCur);
          System.Windows.Forms.Application.DoEvents();
        }
        // One last update shows the final progress values after the worker ends.
        Globals.MainWindow.UpdateProgress(formProgress, prgsPrm.ProgressMax, prgsPrm.ProgressCur);
        if (importError != null)
          System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(importError).Throw();
      }
      finally
      {
        if ((formProgress != null) && (Globals.MainWindow != null))
          Globals.MainWindow.HideProgress(formProgress);
        if (prgsId != Guid.Empty)
          progress.DelProgressParam(prgsId);
      }

      // Reached only when the import did not throw.
      FormTextPrm.CallFormTextPrm(DateTime.Now.Year, proto, "Протокол імпорту даних");
    }

    #endregion

    /// <summary>
    /// Ключ параметра с путём к файлу для импорта
    /// </summary>
    private const string SETK_FOLDER_PATH = "folder-path";

    /// <summary>
    /// Raw editor text with no trimming or existence check. The dialog does not validate it before
    /// OK.
    /// </summary>
    public string FileName
    {
      get
      {
        return this.utePath.Text;
      }
      set
      {
        this.utePath.Text = value;
      }
    }

    private void LoadConfig()
    {
      Dictionary<string, string> d = UserConfig.GetConfig(GetType().Name);
      string z;
      // The stored value is a full file path, despite the key name, and an empty value leaves the
      // editor unchanged.
      UserConfig.GetParam(d, SETK_FOLDER_PATH, out z);
      if (!String.IsNullOrEmpty(z))
      {
        FileName = z;
      }
    }

    private void SaveConfig()
    {
      // Starts from the stored dictionary, so only the file name entry changes and the other
      // stored entries are written back as read.
      Dictionary<string, string> d = UserConfig.GetConfig(GetType().Name);
      UserConfig.SetParam(d, SETK_FOLDER_PATH, FileName);

      UserConfig.SaveConfig(GetType().Name, d);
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
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.utePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ubOK = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(210, 12);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(149, 14);
      this.ultraLabel6.TabIndex = 23;
      this.ultraLabel6.Text = "Оберіть файли для імпорту";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(15, 49);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(235, 14);
      this.ultraLabel1.TabIndex = 10;
      this.ultraLabel1.Text = "Повідомлення про завершення розрахунків";
      // 
      // utePath
      // 
      this.utePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.utePath.ButtonsRight.Add(new Infragistics.Win.UltraWinEditors.EditorButton("..."));
      this.utePath.Location = new System.Drawing.Point(328, 44);
      this.utePath.Name = "utePath";
      this.utePath.Size = new System.Drawing.Size(246, 21);
      this.utePath.TabIndex = 14;
      this.utePath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePath_EditorButtonClick);
      // 
      // ubCancel
      // 
      this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubCancel.Appearance.Options.UseFont = true;
      this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubCancel.Location = new System.Drawing.Point(497, 86);
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.Size = new System.Drawing.Size(75, 23);
      this.ubCancel.TabIndex = 18;
      this.ubCancel.Text = "Скасувати";
      // 
      // ubOK
      // 
      this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubOK.Appearance.Options.UseFont = true;
      this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubOK.Location = new System.Drawing.Point(409, 86);
      this.ubOK.Name = "ubOK";
      this.ubOK.Size = new System.Drawing.Size(75, 23);
      this.ubOK.TabIndex = 19;
      this.ubOK.Text = "OK";
      // 
      // FormImportSenseBank
      // 
      this.AcceptButton = this.ubOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ubCancel;
      this.ClientSize = new System.Drawing.Size(584, 122);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.ubOK);
      this.Controls.Add(this.ubCancel);
      this.Controls.Add(this.utePath);
      this.Controls.Add(this.ultraLabel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(600, 161);
      this.Name = "FormImportSenseBank";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Імпорт";
      ((System.ComponentModel.ISupportInitialize)(this.utePath)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utePath;
    private DevExpress.XtraEditors.SimpleButton ubCancel;
    private DevExpress.XtraEditors.SimpleButton ubOK;

    #endregion Windows Form Designer generated code
  }
}
