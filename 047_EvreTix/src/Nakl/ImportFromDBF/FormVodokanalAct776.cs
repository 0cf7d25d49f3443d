/*
 * Collects nine DBF files with fixed names through a dialog, copies them into temporary streams,
 * and starts a document import for a chosen month while showing progress. Run drives the sequence:
 * show the dialog, save the paths, check that all files exist, ask for the period, upload on a
 * worker thread, then call ImportVodokanalAct776 on a second thread and poll its IProgressParam. A
 * static cancel flag links the progress window's cancel button, the upload thread and the polling
 * loop. File paths and the last period are kept per user in UserConfig under the form's type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Common;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.Nakl.ImportFromDBF
{
  public class FormVodokanalAct776 : FormZBase
  {
    /// <summary>
    /// Set by the cancel confirmation and by upload errors, and read by the upload loop and the
    /// import polling loop; Run resets it to false before each upload.
    /// </summary>
    static bool _IsProcessCancelled;
    private System.ComponentModel.IContainer components = null;
    private UltraGroupBox ultraGroupBox;
    private UltraTextEditor VZ11;
    private UltraLabel ultraLabel1;
    private UltraTextEditor VZ02;
    private UltraLabel ultraLabel3;
    private UltraTextEditor KVZ01;
    private UltraLabel ultraLabel5;
    private UltraTextEditor PVZ03;
    private UltraLabel ultraLabel2;
    private UltraTextEditor KVZ03;
    private UltraLabel ultraLabel6;
    private UltraTextEditor KVZ02;
    private UltraLabel ultraLabel4;
    private UltraButton ubtnCancel;
    private UltraButton ubtnOk;
    private UltraTextEditor PVZ01;
    private UltraLabel ultraLabel9;
    private UltraTextEditor VZ21;
    private UltraLabel ultraLabel8;
    private UltraTextEditor FVZ04;
    private UltraLabel ultraLabel7;

    /// <summary>
    /// Directory of the most recently chosen file; used as the open dialog's start folder and as
    /// the folder FillEdit searches for the remaining files.
    /// </summary>
    string LastPath = string.Empty;

    public FormVodokanalAct776()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Copies the file in 1 MiB chunks into a temporary stream from IProgress and returns that
    /// stream, which the caller then owns. On any failure the source is disposed, the temporary
    /// stream is handed back through DelTmpFileStream, and the exception is rethrown.
    /// </summary>
    public static FileStream SendFileToServer(string FileName)
    {
      FileStream upldStream = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).GetTmpFileStream();
      FileStream dnldStream = null;
      try
      {
        dnldStream = File.OpenRead(FileName);
        int buffSize = 1024 * 1024;
        byte[] buff = new byte[buffSize];
        int read = dnldStream.Read(buff, 0, buffSize);
        while (read > 0)
        {
          upldStream.Write(buff, 0, read);
          read = dnldStream.Read(buff, 0, buffSize);
        }
        dnldStream.Close();
        dnldStream.Dispose();
      }
      catch
      {
        if (dnldStream != null) dnldStream.Dispose();
        (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress).DelTmpFileStream(upldStream);
        throw;
      }
      // Rewinds the copy so whoever reads it starts at the first byte rather than at the end.
      upldStream.Position = 0;
      return upldStream;
    }

    /// <summary>
    /// Fills one stream slot per file name, so slot i always belongs to FileNames[i]. Null names
    /// and slots after a cancellation stay empty. The first failure shows its message and sets the
    /// cancel flag, so the remaining files are skipped.
    /// </summary>
    private static void ThUploadDBF(object param)
    {
      UploadThParam p = (UploadThParam) param;
      p.UploadStreams = new ServerStreams(p.FileNames.Length);

      for (int i = 0; i < p.FileNames.Length; i++)
      {
        if (_IsProcessCancelled) break;
        if (p.FileNames[i] != null)
        {
          try
          {
            p.UploadStreams.All[i] = SendFileToServer(p.FileNames[i]);
          }
          catch (Exception e)
          {
            MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            _IsProcessCancelled = true;
          }
        }
      }
    }

    /// <summary>
    /// Only a missing or nonexistent file shows the dialog again; every other outcome, including
    /// cancelling the period selection, ends after one attempt.
    /// </summary>
    public static void Run()
    {
      FormVodokanalAct776 form = new FormVodokanalAct776();
      form.LoadSettings();

      using (form)
      while (form.ShowDialog() == DialogResult.OK)
      {
        // Paths are saved before validation, so partial selections survive to the next opening.
        form.SaveSettings();

        List<string> fileList = new List<string>();
        if (!form.FillList(fileList))
        {
          MsgBox.Show("Не визначено всі файли.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          continue;
        }

        DateTime perDate = DateTime.Today;
        // Yields the stored period, or today if none is stored or it cannot be parsed.
        form.LoadSettings(out perDate);

        if (!FormSelectMonPeriod.Run(perDate)) return;
        perDate = FormSelectMonPeriod.PerDate;
        form.SaveSettings(perDate);

        object dialog = Client.Globals.MainWindow.ShowProgressCanceled("Відбувається імпорт даних з DBF файлів.\nЗачекайте декілька хвилин ...",
          100, "P2", ProgressCancelButtonClicked);

        // Lets the progress window paint before the blocking work begins.
        Application.DoEvents();

        IDBFImport idbf = MELVILIAEnvironment.GetObject<IDBFImport>();
        IProgress progressServerObj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
        IProgressParam progressParam = progressServerObj.GetProgressParam();

        // Identifies this run's progress record; the finally block deletes it whatever the
        // outcome.
        Guid _ID = progressParam.Id;

        RTFDocCrtParam par = new RTFDocCrtParam();
        par.IsUserTmpl = false;
        par.GlobalEdrpou = "03327629";
        par.CharCode = "776";
        par.IDOrg = Client.Globals.CurrentFirm;
        par.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
        par.CrtUserId = Client.Globals.UserID;
        par._RtfDocPart = RTFDocPart.INV_SPOJ;
        string importError = null;

        try
        {
          _IsProcessCancelled = false;

          Thread thread = new Thread(ThUploadDBF);
          UploadThParam thParam = new UploadThParam(fileList);
          thread.Start(thParam);

          // Joining with a one-second timeout keeps pumping UI messages, so the cancel button
          // stays responsive during the upload.
          while (!thread.Join(1000))
          {
            Application.DoEvents();
          }

          // After a cancel, the uploaded streams are released and the import is never started.
          if (_IsProcessCancelled)
          {
            thParam.UploadStreams.CloseDeleteFiles(progressServerObj);
          }
          else
          {
            // The import runs on its own thread and its exception is captured into importError,
            // because an unhandled exception on a worker thread would end the process.
            Thread thr = new Thread(() =>
            {
              try
              {
                idbf.ImportVodokanalAct776(perDate, par, _ID, thParam.UploadStreams.All, thParam.FileNames);
              }
              catch (Exception e)
              {
                Logger.LogException(e);
                importError = e.Message;
              }
            });

            thr.Start();

            // Status text is sent only when the stage number changes; between changes only the
            // counters are refreshed.
            int _prevStage = progressParam.Stage;
            while (!thr.Join(1000))
            {
              if (_prevStage != progressParam.Stage)
              {
                Client.Globals.MainWindow.UpdateProgress(dialog, progressParam.ProgressMax, progressParam.ProgressCur, progressParam.TextCur);
                _prevStage = progressParam.Stage;
              }
              else
              {
                Client.Globals.MainWindow.UpdateProgress(dialog, progressParam.ProgressMax, progressParam.ProgressCur);
              }

              // Passes the user's cancellation to the running import through the shared progress
              // parameter.
              if (_IsProcessCancelled)
                progressParam.StopProcess = true;

              Application.DoEvents();
            }

            Client.Globals.MainWindow.UpdateProgress(dialog, progressParam.ProgressMax, progressParam.ProgressCur);
          }
        }
        finally
        {
          Client.Globals.MainWindow.HideProgress(dialog);
          progressServerObj.DelProgressParam(_ID);
        }

        // A local exception is reported before any error recorded in the progress parameter; only
        // when neither exists is the document count shown.
        if (!string.IsNullOrEmpty(importError))
        {
          MsgBox.Show(importError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        if (!string.IsNullOrEmpty(progressParam.Error))
        {
          MsgBox.Show(progressParam.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }

        MsgBox.Show("Імпортовано " + progressParam.DocumentsProcessed.ToString() + " документів",
          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
    }

    /// <summary>
    /// The flag is set only after the user answers Yes; any other answer leaves the import running.
    /// </summary>
    static private void ProgressCancelButtonClicked(object sender, EventArgs e)
    {
      if (MsgBox.Show("Перервати процес імпорту документів з DBF?\nВсі вже імпортовані документи будуть збережені.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

      _IsProcessCancelled = true;
    }

    /// <summary>
    /// Shared browse handler for all nine editors. Each editor's Tag holds the expected file name,
    /// which is offered as the default. A current text of more than two characters is taken as a
    /// path, and its folder becomes the start folder.
    /// </summary>
    private void All_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      UltraTextEditor editor = sender as UltraTextEditor;
      string fName = editor.Tag.ToString();
      if (editor.Text.Length > 2)
        LastPath = Path.GetDirectoryName(editor.Text);

      using (var dlg = new OpenFileDialog())
      {
        dlg.Filter = "Усі підтримувані файли (*.dbf)|*.dbf";
        dlg.InitialDirectory = LastPath;
        dlg.FileName = fName;
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          editor.Text = dlg.FileName;
          LastPath = Path.GetDirectoryName(editor.Text);
          // Once one file is chosen, any still-empty editors are filled from the same folder.
          FillEdit();
        }
      }
    }

    /// <summary>
    /// For each empty editor, checks for its Tag name in LastPath and fills the editor only if that
    /// file exists; editors that already hold text are left as they are. Example: choosing
    /// C:\d\KVZ02.DBF fills VZ11 with C:\d\VZ11.DBF when that file is present.
    /// </summary>
    void FillEdit()
    {
      foreach (var ctrl in ultraGroupBox.Controls)
      {
        if (ctrl is UltraTextEditor editor && editor.Text.Length <= 0)
        {
          // не заповнений рядок
          string fName = Path.Combine(LastPath, editor.Tag.ToString());
          if (File.Exists(fName))
          {
            editor.Text = fName;
          }
        }
      }
    }

    /// <summary>
    /// The fixed order of the nine editors sets the index order of the returned list and so the
    /// order of the files passed to the import. The method returns false at the first empty or
    /// nonexistent path, which can leave the list partly filled.
    /// </summary>
    bool FillList(List<string> fileList)
    {
      fileList.Clear();

      var ctrls = new List<Control>
      { KVZ02,  KVZ03,  PVZ03, KVZ01, PVZ01, FVZ04, VZ02,  VZ11, VZ21 };

      foreach (var ctrl in ctrls)
      {
        if (ctrl is UltraTextEditor editor)
        {
          if (editor.Text.Length == 0) return false;
          if (!File.Exists(editor.Text)) return false;
          fileList.Add(editor.Text);
        }
      }
      if (fileList.Count != ctrls.Count) return false;
      return true;
    }

    /// <summary>
    /// Restores each editor's path from the entry keyed by its Tag. Any config failure is ignored,
    /// so the form simply opens with empty fields.
    /// </summary>
    void LoadSettings()
    {
      try
      {
        Dictionary<string,string> cfg = UserConfig.GetConfig(this.GetType().Name);
        string val;

        foreach (var ctrl in ultraGroupBox.Controls)
        {
          if (ctrl is UltraTextEditor editor && UserConfig.GetParam(cfg, editor.Tag.ToString(), out val))
          {
            editor.Text = val;
          }
        }
      }
      catch
      { }
    }


    /// <summary>
    /// Stores the period with DateTime.ToString in the current culture; LoadSettings(out) reads it
    /// back with TryParse.
    /// </summary>
    void SaveSettings(DateTime perDate)
    {
      try
      {
        Dictionary<string, string> cfg = UserConfig.GetConfig(this.GetType().Name);
        UserConfig.SetParam(cfg, "PERDATE", perDate.ToString());
        UserConfig.SaveConfig(this.GetType().Name, cfg);
      }
      catch { }
    }

    /// <summary>
    /// Only texts of two or more characters are written, so clearing an editor leaves its earlier
    /// saved path in place.
    /// </summary>
    void SaveSettings()
    {
      try
      {
        Dictionary<string,string> cfg = UserConfig.GetConfig(this.GetType().Name);

        foreach (var ctrl in ultraGroupBox.Controls)
        {
          if (ctrl is UltraTextEditor editor && editor.Text.Length >= 2)
          {
            UserConfig.SetParam(cfg, editor.Tag.ToString(), editor.Text);
          }
        }
        UserConfig.SaveConfig(this.GetType().Name, cfg);
      }
      catch { }
    }

    void LoadSettings(out DateTime perDate)
    {
      // Today's date is the fallback when the entry is missing or cannot be parsed.
      perDate = DateTime.Now.Date;
      string val = string.Empty;

      try
      {
        Dictionary<string, string> cfg = UserConfig.GetConfig(this.GetType().Name);

        if (UserConfig.GetParam(cfg, "PERDATE", out val))
        {
          DateTime parsed;
          if (DateTime.TryParse(val, out parsed))
            perDate = parsed;
        }
      }
      catch { }
    }
    #region Windows Form Designer generated code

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
      Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton();
      this.ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
      this.PVZ01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.VZ21 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.FVZ04 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.VZ11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.VZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.KVZ01 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.PVZ03 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.KVZ03 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.KVZ02 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
      this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).BeginInit();
      this.ultraGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PVZ01)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ21)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FVZ04)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ02)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ01)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PVZ03)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ03)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGroupBox
      // 
      this.ultraGroupBox.Controls.Add(this.PVZ01);
      this.ultraGroupBox.Controls.Add(this.ultraLabel9);
      this.ultraGroupBox.Controls.Add(this.VZ21);
      this.ultraGroupBox.Controls.Add(this.ultraLabel8);
      this.ultraGroupBox.Controls.Add(this.FVZ04);
      this.ultraGroupBox.Controls.Add(this.ultraLabel7);
      this.ultraGroupBox.Controls.Add(this.VZ11);
      this.ultraGroupBox.Controls.Add(this.ultraLabel1);
      this.ultraGroupBox.Controls.Add(this.VZ02);
      this.ultraGroupBox.Controls.Add(this.ultraLabel3);
      this.ultraGroupBox.Controls.Add(this.KVZ01);
      this.ultraGroupBox.Controls.Add(this.ultraLabel5);
      this.ultraGroupBox.Controls.Add(this.PVZ03);
      this.ultraGroupBox.Controls.Add(this.ultraLabel2);
      this.ultraGroupBox.Controls.Add(this.KVZ03);
      this.ultraGroupBox.Controls.Add(this.ultraLabel6);
      this.ultraGroupBox.Controls.Add(this.KVZ02);
      this.ultraGroupBox.Controls.Add(this.ultraLabel4);
      this.ultraGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraGroupBox.Location = new System.Drawing.Point(0, 0);
      this.ultraGroupBox.Name = "ultraGroupBox";
      this.ultraGroupBox.Size = new System.Drawing.Size(733, 295);
      this.ultraGroupBox.TabIndex = 15;
      this.ultraGroupBox.Text = "Оберіть файли для імпорту";
      // 
      // PVZ01
      // 
      editorButton7.Text = "...";
      this.PVZ01.ButtonsRight.Add(editorButton7);
      this.PVZ01.Location = new System.Drawing.Point(14, 256);
      this.PVZ01.Name = "PVZ01";
      this.PVZ01.Size = new System.Drawing.Size(326, 21);
      this.PVZ01.TabIndex = 21;
      this.PVZ01.Tag = "PVZ01.DBF";
      this.PVZ01.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.Location = new System.Drawing.Point(14, 235);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel9.TabIndex = 22;
      this.ultraLabel9.Text = "PVZ01.DBF";
      // 
      // VZ21
      // 
      editorButton2.Text = "...";
      this.VZ21.ButtonsRight.Add(editorButton2);
      this.VZ21.Location = new System.Drawing.Point(382, 202);
      this.VZ21.Name = "VZ21";
      this.VZ21.Size = new System.Drawing.Size(326, 21);
      this.VZ21.TabIndex = 19;
      this.VZ21.Tag = "VZ21.DBF";
      this.VZ21.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.Location = new System.Drawing.Point(382, 181);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel8.TabIndex = 20;
      this.ultraLabel8.Text = "VZ21.DBF";
      // 
      // FVZ04
      // 
      editorButton3.Text = "...";
      this.FVZ04.ButtonsRight.Add(editorButton3);
      this.FVZ04.Location = new System.Drawing.Point(382, 46);
      this.FVZ04.Name = "FVZ04";
      this.FVZ04.Size = new System.Drawing.Size(326, 21);
      this.FVZ04.TabIndex = 17;
      this.FVZ04.Tag = "FVZ04.DBF";
      this.FVZ04.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.Location = new System.Drawing.Point(382, 25);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel7.TabIndex = 18;
      this.ultraLabel7.Text = "FVZ04.DBF";
      // 
      // VZ11
      // 
      editorButton5.Text = "...";
      this.VZ11.ButtonsRight.Add(editorButton5);
      this.VZ11.Location = new System.Drawing.Point(382, 150);
      this.VZ11.Name = "VZ11";
      this.VZ11.Size = new System.Drawing.Size(326, 21);
      this.VZ11.TabIndex = 16;
      this.VZ11.Tag = "VZ11.DBF";
      this.VZ11.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(382, 129);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel1.TabIndex = 15;
      this.ultraLabel1.Text = "VZ11.DBF";
      // 
      // VZ02
      // 
      editorButton12.Text = "...";
      this.VZ02.ButtonsRight.Add(editorButton12);
      this.VZ02.Location = new System.Drawing.Point(382, 98);
      this.VZ02.Name = "VZ02";
      this.VZ02.Size = new System.Drawing.Size(326, 21);
      this.VZ02.TabIndex = 13;
      this.VZ02.Tag = "VZ02.DBF";
      this.VZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.Location = new System.Drawing.Point(382, 77);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel3.TabIndex = 14;
      this.ultraLabel3.Text = "VZ02.DBF";
      // 
      // KVZ01
      // 
      editorButton1.Text = "...";
      this.KVZ01.ButtonsRight.Add(editorButton1);
      this.KVZ01.Location = new System.Drawing.Point(14, 202);
      this.KVZ01.Name = "KVZ01";
      this.KVZ01.Size = new System.Drawing.Size(326, 21);
      this.KVZ01.TabIndex = 11;
      this.KVZ01.Tag = "KVZ01.DBF";
      this.KVZ01.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(14, 181);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel5.TabIndex = 12;
      this.ultraLabel5.Text = "KVZ01.DBF";
      // 
      // PVZ03
      // 
      editorButton4.Text = "...";
      this.PVZ03.ButtonsRight.Add(editorButton4);
      this.PVZ03.Location = new System.Drawing.Point(14, 150);
      this.PVZ03.Name = "PVZ03";
      this.PVZ03.Size = new System.Drawing.Size(326, 21);
      this.PVZ03.TabIndex = 10;
      this.PVZ03.Tag = "PVZ03.DBF";
      this.PVZ03.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(14, 129);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel2.TabIndex = 9;
      this.ultraLabel2.Text = "PVZ03.DBF";
      // 
      // KVZ03
      // 
      editorButton6.Text = "...";
      this.KVZ03.ButtonsRight.Add(editorButton6);
      this.KVZ03.Location = new System.Drawing.Point(14, 98);
      this.KVZ03.Name = "KVZ03";
      this.KVZ03.Size = new System.Drawing.Size(326, 21);
      this.KVZ03.TabIndex = 7;
      this.KVZ03.Tag = "KVZ03.DBF";
      this.KVZ03.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.Location = new System.Drawing.Point(14, 77);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel6.TabIndex = 8;
      this.ultraLabel6.Text = "KVZ03.DBF";
      // 
      // KVZ02
      // 
      editorButton8.Text = "...";
      this.KVZ02.ButtonsRight.Add(editorButton8);
      this.KVZ02.Location = new System.Drawing.Point(14, 46);
      this.KVZ02.Name = "KVZ02";
      this.KVZ02.Size = new System.Drawing.Size(326, 21);
      this.KVZ02.TabIndex = 1;
      this.KVZ02.Tag = "KVZ02.DBF";
      this.KVZ02.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.All_EditorButtonClick);
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.Location = new System.Drawing.Point(14, 25);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(308, 15);
      this.ultraLabel4.TabIndex = 6;
      this.ultraLabel4.Text = "KVZ02.DBF";
      // 
      // ubtnCancel
      // 
      this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubtnCancel.Location = new System.Drawing.Point(646, 322);
      this.ubtnCancel.Name = "ubtnCancel";
      this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
      this.ubtnCancel.TabIndex = 14;
      this.ubtnCancel.Text = "Скасувати";
      // 
      // ubtnOk
      // 
      this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubtnOk.Location = new System.Drawing.Point(565, 322);
      this.ubtnOk.Name = "ubtnOk";
      this.ubtnOk.Size = new System.Drawing.Size(75, 23);
      this.ubtnOk.TabIndex = 13;
      this.ubtnOk.Text = "ОК";
      // 
      // FormVodokanalAct776
      // 
      this.AcceptButton = this.ubtnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ubtnCancel;
      this.ClientSize = new System.Drawing.Size(733, 357);
      this.Controls.Add(this.ultraGroupBox);
      this.Controls.Add(this.ubtnCancel);
      this.Controls.Add(this.ubtnOk);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "FormVodokanalAct776";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Імпорт актів про спожиті послуги";
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox)).EndInit();
      this.ultraGroupBox.ResumeLayout(false);
      this.ultraGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PVZ01)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ21)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FVZ04)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.VZ02)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ01)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PVZ03)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ03)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.KVZ02)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
