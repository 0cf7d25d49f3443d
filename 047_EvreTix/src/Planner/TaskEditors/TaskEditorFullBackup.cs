/*
 * Edits a full-backup task. Assigning Item shows the backup folder and the number of copies to
 * keep. RefreshPlannerItem stores the folder on the item as a new BakFirms marked as a full
 * backup, and CanSaveTask checks the folder before saving. The count is not kept on the item: the
 * checkbox and spinner handlers send it straight to the planner service through SetBackupCount
 * whenever either changes, including while Item is being loaded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ZvitInterface.planner;

namespace EvreTix.Planner.TaskEditors
{
  public partial class TaskEditorFullBackup : UserControl, IPlannerTaskEditor
  {
    PlannerItem _PlannerItem = null;

    #region Service

    private IPlanner iPlanner
    {
        // Resolved from the environment's provider on every access.
        get { return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPlanner)) as IPlanner; }
    }
    #endregion

    public TaskEditorFullBackup()
    {
      InitializeComponent();
    }

    ZvitInterface.Backup.BakFirms Firms
    {
      get
      {
        // Built fresh on each read from the text box, so it holds the folder as it is when
        // RefreshPlannerItem runs.
        return new ZvitInterface.Backup.BakFirms() { BackupDir = utePathToBackUps.Text, FullBackup = true };
      }
    }

    public PlannerItem Item
    {
      get { return _PlannerItem; }
      set 
      {
        _PlannerItem = value;
        if (value != null)
        {
         
            #region Завантаження каталога з резервними копіями
            string BackupPath;
            int BackupCount;

            // The planner's stored settings give the defaults; a folder saved on the item
            // overrides the path, while the count always comes from the planner.
            iPlanner.GetBackupSett(out BackupPath, out BackupCount);
            if (this.TaskSettings != null)
              BackupPath =  TaskSettings.BackupDir;
            utePathToBackUps.Text = BackupPath;
            // A count of 0 or less leaves the checkbox unchecked. The spinner accepts only 3 to
            // 45, so a count outside that range is brought to the nearest end.
            if (BackupCount > 0)
            {
              // Checking the box fires uceSaveOnly_CheckedChanged and setting the value fires
              // uneCountStor_ValueChanged, so loading sends the count back to the planner; on a
              // fresh editor with a stored count of 10 that is SetBackupCount(3, true), then
              // SetBackupCount(10, true).
              uceSaveOnly.Checked = true;
              uneCountStor.Value = Math.Max(uneCountStor.Minimum, Math.Min(uneCountStor.Maximum, BackupCount));
            }
            #endregion

          // Every loaded full-backup item has CheckBase cleared.
          _PlannerItem.CheckBase = false;
          RefreshEditor();
        }
      }
    }
 

    ZvitInterface.Backup.BakFirms TaskSettings
    {
      get
      {
        return _PlannerItem.TaskSettings as ZvitInterface.Backup.BakFirms;
      }
      set
      {
        _PlannerItem.TaskSettings = value;
      }
    }

    public string
    GetBackupPath
    {
      get
      {
        // Returns the folder as currently typed, which differs from the item's settings until
        // RefreshPlannerItem runs.
        return utePathToBackUps.Text;
      }
    }

    #region IPlannerTaskEditor Members

    public void RefreshPlannerItem()
    {
        TaskSettings = Firms;
    }

    /// <summary>
    /// Nothing to refresh, as every control is filled in the Item setter.
    /// </summary>
    public void RefreshEditor()
    {
    }

    public bool CanSaveTask()
    {
      ZvitInterface.Backup.IBackup objBackup = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.Backup.IBackup)) as ZvitInterface.Backup.IBackup; 
 
      String sPath = utePathToBackUps.Text;
      if (String.IsNullOrEmpty(sPath) || !Directory.Exists(sPath))
      {
        ZvitClientInterface.MsgBox.Show(String.Format("Шлях збереження резервної копії не існує '{0}'.", sPath), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return false;
      }
      // Write access is checked by the backup service here, where the archive editor uses the
      // planner service.
      if (!objBackup.CheckPathAccess(sPath))
      {              
        ZvitClientInterface.MsgBox.Show(String.Format("Недостатньо прав для запису в каталог:\n'{0}'\nОберіть інший шлях для збереження архіву", sPath), MessageBoxButtons.OK, MessageBoxIcon.Hand);                       
        return false;
      }
      
      return true;
    }


    #endregion

    private void utePathToBackUps_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
        using (FolderBrowserDialog dlg = new FolderBrowserDialog())
        {
            dlg.Description = "Вибір директорії розташування резервних копій";
            // The dialog opens at the current folder only if it exists; cancelling leaves the text
            // box unchanged.
            if (Directory.Exists(utePathToBackUps.Text))
                dlg.SelectedPath = utePathToBackUps.Text;
            if (dlg.ShowDialog() != DialogResult.OK)
              return;
            utePathToBackUps.Text = dlg.SelectedPath;
        }
    }

    private void uceSaveOnly_CheckedChanged(object sender, EventArgs e)
    {
        uneCountStor.Enabled = uceSaveOnly.Checked;
            // Unchecking still sends the current count, with false as the second argument.
            iPlanner.SetBackupCount((int)uneCountStor.Value, uneCountStor.Enabled);
    }

        private void uneCountStor_ValueChanged(object sender, EventArgs e)
        {
            // Passes true for the enabled flag, since a user can change the spinner only while the
            // checkbox enables it.
            iPlanner.SetBackupCount((int)uneCountStor.Value, true);
        }



  }
}
