/*
 * Hosts a tab that lists backup files through an embedded selector and runs the create, restore
 * and delete commands from main-window toolbar buttons. Run reuses a UCBackup already among the
 * tab controls, or links a new one, and then activates it. Creating collects the firms, stops when
 * connected users are reported, builds a default file name, writes the backup and then prunes
 * older files using the selector's settings. Restoring picks Backup or ZvbRestore by file type and
 * runs RestoreThProc on a worker thread. Meanwhile the UI thread polls progress from the shared
 * ThRestoreParams and, afterwards, either opens a wizard or switches user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Backup;
using static ZvitInterface.ObjHelper;
using MELVILIA.Config;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Backup;

using EvreTix.Org.Wizard;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Backup
{
  using Backup = ZvitClientInterface.Backup.Backup;

  /// <summary>
  /// Kept out of the designer toolbox and design-time view; instances are created in code by Run.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
  public class UCBackup : UserControl, ITabUserControl2, ICustomToolCaption
  {
    /// <summary>
    /// Window given to the constructor; used for toolbar lookups, progress display and closing the
    /// other tabs.
    /// </summary>
    private IMainWindow _MainWindow;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Embedded backup list; supplies the current directory and file, the selected files, and the
    /// SaveOnly and StorCount settings used for pruning.
    /// </summary>
    private UCWOBackRestSelect ucwoBackRestSelect1;
    private ZvitColorLabel zvitColorLabel1;

    private bool UsePayModule
    {
      get { return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBackup)) as IBackup).PayOrgExists(Globals.CurrentFirm); }
    }

    /// <summary>
    /// Colours the header label with the backup subsystem colour and hides the selector's own
    /// toolbar, so the commands run from the main window's tools.
    /// </summary>
    public UCBackup(IMainWindow w)
      :base()
    {
      _MainWindow = w;
      InitializeComponent();

      zvitColorLabel1.Appearance.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(SubSystems.SubBackup);
      ucwoBackRestSelect1.ToolBarVisible = false;
    }
    /// <summary>
    /// Walks each tab control and its parent chain, looking for a UCBackup among them. A new
    /// control is created and linked only when none is found, so repeated calls reuse the found
    /// instance.
    /// </summary>
    public static void Run(IMainWindow w)
    {
      UCBackup uc = null;
      foreach (UserControl user_control in w.TabUserControls)
      {
        Control c = user_control;
        do
        {
          if (c is UCBackup)
          {
            uc = c as UCBackup;
            break;
          }
          c = c.Parent;
        }
        while (c != null);

        // The inner break only leaves the parent walk; this stops the outer scan at the first
        // match.
        if (uc != null)
          break;
      }

      if (uc == null)
      {
        uc = new UCBackup(w);
        w.LinkControl(uc);
      }

      w.ActivateControl(uc);
    }
    /// <summary>
    /// The setter ignores assignments; the caption always comes from the resource.
    /// </summary>
    public string Caption { get { return BackupRes.BakCaption; } set { } }

    #region ITabUserControl
    public void UpdateMenu()
    {
      // Hides the main window's edit button; restore is offered through the restore_backup button
      // instead.
      ButtonTool button_tool = _MainWindow.GetButtonToolByName("edit");
      if (button_tool != null)
        button_tool.SharedProps.Visible = false;
    }
    /// <summary>
    /// Saves the selector's view state and never vetoes closing.
    /// </summary>
    public bool CloseQuery()
    {
      ucwoBackRestSelect1.SaveView();
      return true;
    }
    #endregion
    /// <summary>
    /// Rescans the backup directory, then reapplies access rights to the buttons.
    /// </summary>
    public void RefreshView()
    {
      ucwoBackRestSelect1.ScanDir(true);
      UpdateAccessButtonTool();
    }
    internal class ThParams
    {
      public Backup Bk { get; set; }
      public string FileName { get; set; }
      public BakFirms Firms { get; set; }
      public string Error { get; set; }
      public IProgressParam Progress { get; set; }
    } // ThParams
    /// <summary>
    /// Runs on the worker thread started by restore_backup_Execute. Pools are cleared before and
    /// after. ZvbBk, when set, is used in preference to Bk, and the Bk path stores the version that
    /// the caller reads afterwards. Exceptions become param.Error text for the UI thread to show.
    /// Finally the database id is reset and rechecked, and failures there are swallowed.
    /// </summary>
    void RestoreThProc(object p)
    {
      IBackup ibackup = MELVILIAEnvironment.GetObject<IBackup>();
      ibackup.ClearAllPools();
      Backup.ThRestoreParams param = (Backup.ThRestoreParams)p;
      param.Error = string.Empty;
      try
      {
        if (param.ZvbBk != null)
        {
          param.ZvbBk.Restore(param);
        }
        else if (param.Bk != null)
        {
          param.Version = param.Bk.RestoreAll(param);
        }
      }
      catch (Exception e)
      {
        param.Error = e.Message;
      }
      ibackup.ClearAllPools();
      // On the ZVB path Bk is null, so null is passed as the version.
      ibackup.LogConvert(param.Bk?.BackupVersion);
      ISpecOp dbop = MELVILIAEnvironment.GetObject<ISpecOp>();
      try
      {
        dbop.ResetDbId();
        dbop.CheckDbId(ZvitClientInterface.Client.Globals.UserID, Globals.SDOAddr);
      }
      catch { }
    } // RestoreThProc

    /// <summary>
    /// Enables restore and delete only while a file name is selected, then reapplies access rights
    /// to all three buttons.
    /// </summary>
    void ucwoBackRestSelect1_BackRecordChanged(object sender, string fileName)
    {
      bool e = !string.IsNullOrEmpty(fileName);
      ButtonTool edit = _MainWindow.GetButtonToolByName("restore_backup");
      if (edit != null)
        edit.SharedProps.Enabled = e;
      ButtonTool del = _MainWindow.GetButtonToolByName("del");
      if (del != null)
        del.SharedProps.Enabled = e;
      UpdateAccessButtonTool();
    }
    /// <summary>
    /// Creates a backup after the rights check and a choice between partial and full. Cancelling
    /// any dialog, or choosing no firms, ends the method without writing anything.
    /// </summary>
    void add_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.Backup, true))
        return;

      FormSelBackUpType.SelBackUpType create_type = FormSelBackUpType.Run();
      if (create_type == FormSelBackUpType.SelBackUpType.None)
        return;

      BakFirms firms;
      // Partial backups use the firms picked in the dialog. A full backup starts from an empty
      // BakFirms flagged FullBackup, which is then passed to CheckLoadFirms.
      if (create_type == FormSelBackUpType.SelBackUpType.Partial)
      {
        FormSelFirms dlg = new FormSelFirms(FormSelFirms.SelectKind.ForBackup);
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
          return;

        firms = dlg.Firms;
        if (firms.Count == 0)
          return;
      }
      else
      {
        firms = new BakFirms();
        firms.FullBackup = true;
        Backup.CheckLoadFirms(firms);
      }
      String requestorsNames;
      // Creation stops only when the check fails and also names requestors; a failed check with no
      // names continues.
      if (!Backup.CheckConnectedOrg(firms, out requestorsNames))
      {
        if (!string.IsNullOrEmpty(requestorsNames))
        {
          MsgBox.Show(string.Format(WORes.CreateBackOrgConnected, requestorsNames), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
      }

      SaveFileDialog dlg1 = new SaveFileDialog();
      DateTime dt = DateTime.Now;
      dlg1.AddExtension = true;
      // Partial backups use the .ZBK extension and full ones .ZBF; the same split picks the
      // default name's extension below and the pruning patterns later.
      if (create_type == FormSelBackUpType.SelBackUpType.Partial)
      {
        dlg1.Filter = "ZBAK files (*.ZBK)|*.ZBK";
      }
      else
      {
        dlg1.Filter = "ZBAK files (*.ZBF)|*.ZBF";
      }

      dlg1.InitialDirectory = ucwoBackRestSelect1.CurrentDir;

      // With no current directory the user picks a folder, and the free-space check runs only on
      // that picked folder.
      if (string.IsNullOrEmpty(dlg1.InitialDirectory))
      {
        using (FolderBrowserDialog d = new FolderBrowserDialog())
        {
          if (d.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            return;
          if (!Backup.CheckFreeSpace(d.SelectedPath, firms.FullBackup, false))
          {
            MsgBox.Show(Properties.Resources.FreeSpaceWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }
          dlg1.InitialDirectory = d.SelectedPath;
        }
      }
      // The default name is the zero-padded year-month-day-hour-minute followed by the trimmed
      // program version. A single firm also adds its EDRPOU and, when present, its Dept.
      dlg1.FileName = string.Format("{0:D4}-{1:D2}-{2:D2}-{3:D2}-{4:D2}_{5}",
        dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, Globals.PrgVersion.Trim());

      if (firms.Count == 1)
        dlg1.FileName += "_" + firms[0].EDRPOU + (string.IsNullOrEmpty(firms[0].Dept) ? "" : ("_" + firms[0].Dept));
      if (create_type == FormSelBackUpType.SelBackUpType.Partial)
      {
        dlg1.FileName += ".ZBK";
      }
      else
      {
        dlg1.FileName += ".ZBF";
      }
      // Creates the initial directory if needed before the save dialog opens.
      if (!System.IO.Directory.Exists(dlg1.InitialDirectory))
        System.IO.Directory.CreateDirectory(dlg1.InitialDirectory);
      if (dlg1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        return;

      Backup bk = new Backup();
      // The selector's periodic scan is off while the backup is written and old files are pruned;
      // it is re-enabled after the rescan.
      ucwoBackRestSelect1.EnableScanTimer = false;
      
      string s = dlg1.FileName;
      // s is passed by ref, but pruning uses the directory of the dialog's file name.
      bk.CreateInThread(firms, ref s, false, false);
      DeletePreviousBackupFiles(Path.GetDirectoryName(dlg1.FileName));

      ucwoBackRestSelect1.ScanDir(true);
      ucwoBackRestSelect1.EnableScanTimer = true;
    } // add_Execute
    private void UnBlockOrg(List<Guid> blockedOrg)
    {
      if (global::ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
      {
        foreach (Guid g in blockedOrg)
          global::ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(g);
      }
    }//ublockedOrg
    private List <Guid> BlockOrg(BakFirms firms)
    {
      List<Guid> blockedOrg = new List<Guid>();
      if (global::ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
      {
        foreach (BakFirm bf in firms)
        {
          Guid g = GetOrg.CreateOrgResource(bf.EDRPOU, bf.Dept, OrgMode.Edit);
          global::ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(g);
          blockedOrg.Add(g);
        }//foreach
      }
      return blockedOrg;
    }//BlockOrg

    /// <summary>
    /// Restores the selected file after checking rights, the file type and free space. The restore
    /// itself runs on a separate thread.
    /// </summary>
    private void restore_backup_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.BackupRestoreDB, true))
        return;

      if (string.IsNullOrEmpty(ucwoBackRestSelect1.CurrentFile))
        return;
      
      string fileToRestore = ucwoBackRestSelect1.CurrentFile;

      BackupFileType backupType;
      try
      {
        // Any exception while reading the type from the file name is shown and cancels the
        // restore.
        backupType = BakFileExt.GetTypeByFileName(fileToRestore);
      }
      catch (Exception ex)
      {
        MsgBox.Show(ex.Message);
        return;
      }
      //проверка объема свободной памяти
      string checkFreeSpaceString = Backup.CheckFreeSpaceForRestore(fileToRestore);
      if (!string.IsNullOrEmpty(checkFreeSpaceString))
      {
        MsgBox.Show(checkFreeSpaceString, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      Backup.ThRestoreParams p = new Backup.ThRestoreParams();
      if (backupType == BackupFileType.BAK || backupType == BackupFileType.BAKF)
      {
        Header hd;
        BakFirms firms;
        Backup.GetBakInfo(fileToRestore, out hd, out firms);

        // The confirmation, connected-user and tab-closing steps run only when the file lists no
        // firms or is a BAKF file; otherwise the restore goes straight to the worker.
        if (firms.Count == 0 || backupType == BackupFileType.BAKF)
        {
          // The overwrite question is asked only when the login already sees at least one
          // organisation.
          if (GetOrg.GetOrgListForLogin().OrgShortList.Rows.Count > 0)
            if (MsgBox.Show(WORes.BackUpRestQry, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
              System.Windows.Forms.DialogResult.Yes)
                return;

          string requestorsNames;
          // Within this branch the same condition always holds, so null is passed.
          if (!Backup.CheckConnectedOrg(firms.Count == 0 || backupType == BackupFileType.BAKF ? null : firms, out requestorsNames))
          {
            if (!string.IsNullOrEmpty(requestorsNames))
            {
              MsgBox.Show("До підприємств поточної бази даних підключено користувачі: " + requestorsNames +
                "Перед початком відновлення резервної копії треба завершити всі вище перераховані сеанси.", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }
          }
          
          // Shows the firms in the backup for confirmation; cancelling aborts.
          if (firms.Count > 0)
          {
            using (FormShowBkFirms dlg = new FormShowBkFirms(firms))
            {
              if (dlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;
            }
          }
          
          // Every other tab must close before restoring; if closing fails, the restore is aborted.
          if (!_MainWindow.CloseAllExceptMainMenu())
            return;

        }
        p.Bk = new Backup();
      }
      else if (backupType == BackupFileType.ZVB)
      {
        // ZVB files go to ZvbRestore, which RestoreThProc uses before Bk.
        p.ZvbBk = new ZvitClientInterface.BakZvb.ZvbRestore(fileToRestore);
      }
      else
      {
        MsgBox.Show(string.Format("Невідомий формат файла {0}", fileToRestore));
        return;
      }

      p.FileName = fileToRestore;
      p.showMsgBox = true;
      
      // Progress opens with a maximum of 100; the polling loop then reports against p.ProgressMax.
      object prog = _MainWindow.ShowProgress(BackupRes.RestoreBackup, 100);
      Stopwatch watch = new Stopwatch();
      try
      {
        // The UI thread waits in two-second Join slices. Under a lock on p it forwards progress
        // only when the value changed and does not exceed the maximum, then calls DoEvents so the
        // window keeps responding. For example, ProgressCur 40 of 100 is sent once and not again
        // until it changes.
        System.Threading.Thread th = new System.Threading.Thread(RestoreThProc);
        // The stopwatch runs only when InZvit is set; its elapsed time is shown after the restore.
        if (ZvitClientInterface.Client.Globals.InZvit)
          watch.Start();
        th.Start(p);
        int _progress = -1;
        while (!th.Join(2000))
        {
          lock (p)
          {
            if (_progress != p.ProgressCur && p.ProgressCur <= p.ProgressMax)
            {
              ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(prog, p.ProgressMax, p.ProgressCur);
              _progress = p.ProgressCur;
            }
          }
          System.Windows.Forms.Application.DoEvents();
        }
        // Errors captured by the worker are shown here, once the thread has finished.
        if (!string.IsNullOrEmpty(p.Error))
          MsgBox.Show(p.Error);
      }
      catch (Exception ex)
      {
        // Exceptions on this thread are logged rather than shown, and the progress display is
        // hidden in either case.
        Logger.LogException(ex);
      }
      finally
      {
        _MainWindow.HideProgress(prog);
      }

      if (ZvitClientInterface.Client.Globals.InZvit)
      {
        watch.Stop();
        var ts = watch.Elapsed;
        MsgBox.Show("TimeSpan: " + ts.ToString(), MessageBoxIcon.Information);
      }

      // Version 2 continues in the restore wizard; otherwise the user is changed, and the main
      // window exits when ChangeCurUser returns false.
      if (p.Version == 2)
      {
        FormSheetMain.ShowWizardRestoreBackup(fileToRestore);
      }
      else
      {
        if (!ZvitClientInterface.Client.Globals.MainWindow.ChangeCurUser())
          ZvitClientInterface.Client.Globals.MainWindow.ExitMain(false);
      }
    } // restore_backup_Execute

    /// <summary>
    /// Deletes the selected files after one confirmation, worded for one or several files. Files
    /// that no longer exist are skipped. When a delete fails the user chooses to continue or stop,
    /// and the list is rescanned either way.
    /// </summary>
    void del_Execute(ToolBase tool)
    {
      if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.DeleteBackup, true))
        return;

      string[] command = ucwoBackRestSelect1.SelectedBackUpFiles;

      if (command == null)
        return;
      if (MsgBox.Show(command.GetLength(0) > 1 ? BackupRes.DelQrys : BackupRes.DelQry, 
        Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
              System.Windows.Forms.DialogResult.Yes)
        return;

      foreach (string z in command)
      {
        if (System.IO.File.Exists(z))
        {
          try
          {
            System.IO.File.Delete(z);
          }
          catch
          {
            if (MsgBox.Show(string.Format(BackupRes.DelFailed, z), Globals.PrgName,
              MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
              break;
          }
        }
      }

      ucwoBackRestSelect1.ScanDir(true);
    } // del_Execute

    private void ucwoBackRestSelect1_Load(object sender, EventArgs e)
    {

    }

    #region ICustomToolCaption Members

    /// <summary>
    /// Relabels the add, edit and del menu items with backup-specific captions.
    /// </summary>
    public void ChangeToolsCaption()
    {
      IMainWindow window = ZvitClientInterface.Client.Globals.MainWindow;
      window.SetMenuItemCaption("add", BackupRes.CreateBackup);
      window.SetMenuItemCaption("edit", BackupRes.RestoreBackup);
      window.SetMenuItemCaption("del", BackupRes.DeleteBackup);
    }

    /// <summary>
    /// Shows and enables each of add, restore_backup and del exactly when the user holds the
    /// matching backup right; missing buttons are skipped.
    /// </summary>
    private void UpdateAccessButtonTool()
    {
      ButtonTool button_tool = null;

      button_tool = _MainWindow.GetButtonToolByName("add");
      if (button_tool != null)
        button_tool.SharedProps.Enabled = button_tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.Backup, false);

      button_tool = _MainWindow.GetButtonToolByName("restore_backup");
      if (button_tool != null)
        button_tool.SharedProps.Enabled = button_tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.BackupRestoreDB, false);

      button_tool = _MainWindow.GetButtonToolByName("del");
      if (button_tool != null)
        button_tool.SharedProps.Enabled = button_tool.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubBackup, SettingsType.DeleteBackup, false);
    }
    #endregion

    //Реализация транспортно-логического процесса в части создания резервных копий в определённом каталоге.
    //При создании каждой новой резервной копии автоматически удаляются все устаревшие - в соответствии с параметрами.
    private void DeletePreviousBackupFiles(string dirName)
    {
      // Pruning needs the selector's SaveOnly option and an existing directory. ZBK and ZBF files
      // are pruned separately, and each group is kept to StorCount files.
      if (!ucwoBackRestSelect1.SaveOnly || !Directory.Exists(dirName))
        return;

      int storCount = ucwoBackRestSelect1.StorCount;

      DirectoryInfo di = new DirectoryInfo(dirName);
      DeleteBackupFiles(dirName, di.GetFiles("*.ZBK", SearchOption.TopDirectoryOnly), storCount);
      DeleteBackupFiles(dirName, di.GetFiles("*.ZBF", SearchOption.TopDirectoryOnly), storCount);
    }

    private void DeleteBackupFiles(string dirName, FileInfo[] files_info, int storCount)
    {
      // Orders files by creation time, oldest first; a file whose creation time equals one already
      // listed is left out and so is never deleted.
      SortedList<DateTime, string> list = new SortedList<DateTime, string>();
      foreach (FileInfo file in files_info)
      {
        string f = Path.Combine(dirName, file.Name);
        if (!list.ContainsKey(file.CreationTime))
          list.Add(file.CreationTime, f);
      }

      int count = list.Count;

      if (count == 0)
        return;

      // Deletes the oldest count minus storCount entries; for example, 7 files with storCount 5
      // lose the two oldest. A storCount of zero or less keeps everything, and delete failures are
      // ignored.
      if (storCount > 0 && count > storCount)
      {
        for (int i = 0; i < count - storCount; i++)
        {
          try
          {
            File.Delete(list.Values[i]);
          }
          catch { }
        }
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBackup));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.ucwoBackRestSelect1 = new EvreTix.Org.Wizard.UCWOBackRestSelect(true);
      this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
      this.SuspendLayout();
      // 
      // ucwoBackRestSelect1
      // 
      resources.ApplyResources(this.ucwoBackRestSelect1, "ucwoBackRestSelect1");
      this.ucwoBackRestSelect1.EnableScanTimer = true;
      this.ucwoBackRestSelect1.Name = "ucwoBackRestSelect1";
      this.ucwoBackRestSelect1.ToolBarVisible = true;
      this.ucwoBackRestSelect1.BackRecordChanged += new EvreTix.Org.Wizard.BackRecordChangedHandler(this.ucwoBackRestSelect1_BackRecordChanged);
      this.ucwoBackRestSelect1.Load += new System.EventHandler(this.ucwoBackRestSelect1_Load);
      // 
      // appearance1
      // 
      resources.ApplyResources(appearance1, "appearance1");
      this.zvitColorLabel1.Appearance = appearance1;
      resources.ApplyResources(this.zvitColorLabel1, "zvitColorLabel1");
      this.zvitColorLabel1.Name = "zvitColorLabel1";
      // 
      // UCBackup
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ucwoBackRestSelect1);
      this.Controls.Add(this.zvitColorLabel1);
      this.Name = "UCBackup";
      this.ResumeLayout(false);
    }
    #endregion
  } // UCBackup
}
