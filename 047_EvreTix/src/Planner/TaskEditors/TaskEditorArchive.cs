/*
 * Edits the settings of an archive task held by a PlannerItem. Assigning Item loads the archive
 * folder and the number of copies to keep into the controls. RefreshPlannerItem writes them back
 * as a new ArchiveTaskSettings, and CanSaveTask checks the folder before the task is saved.
 * Settings stored on the item take precedence; when the item holds no ArchiveTaskSettings, the
 * UCPlanner values are used. The base-check box is the only control that writes back by itself,
 * through CheckedChanged. The folder and count reach the item only when RefreshPlannerItem runs.
 */
using ZvitInterface.planner;
using System;
using System.Windows.Forms;
using System.IO;

namespace EvreTix.Planner.TaskEditors
{
  public partial class TaskEditorArchive : UserControl, IPlannerTaskEditor
  {
    /// <summary>
    /// Set only through Item; TaskSettings dereferences it, so an item must be assigned before
    /// TaskSettings is used.
    /// </summary>
    PlannerItem _PlannerItem = null;

      public TaskEditorArchive()
      {
          InitializeComponent();
      }

    private void InitParameters()
    {
      // The designer hides the base-check box; it is shown once an item is loaded.
      uCh_CheckBase.Visible = true;
      String sPath = TaskSettings == null ? UCPlanner.GetArchivePath() : TaskSettings.ArchivePath;
      if (String.IsNullOrEmpty(sPath))
      {
          // With no stored folder, the default is ZVIT_ARC under the application-data folder,
          // created if missing; if creation fails the box is left empty, which CanSaveTask then
          // rejects.
          ultraTextEditor1.Text = Path.Combine(ZvitInterface.ObjHelper.GetGlobalConfig.AppData, "ZVIT_ARC");
        try
        {
          if (!Directory.Exists(ultraTextEditor1.Text))
            Directory.CreateDirectory(ultraTextEditor1.Text);
        }
        catch
        {
          ultraTextEditor1.Text = String.Empty;
        }
        ultraTextEditor1.Enabled = true; 
      }
      else
      {
        ultraTextEditor1.Text = sPath;
          ultraTextEditor1.Enabled = true;
      }
        
      string sArchiveCount = TaskSettings == null ? UCPlanner.GetArchiveCount() : TaskSettings.ArchiveCount.ToString();
      // An empty or 0 count leaves the limit unchecked, the same 0 that RefreshPlannerItem writes
      // when the box is unchecked.
      if (String.IsNullOrEmpty(sArchiveCount) || Convert.ToInt32(sArchiveCount) == 0)
        uceSaveOnly.Checked = false;
      else
      {
        uceSaveOnly.Checked = true;
        // Checking the box above enables the spinner through uceSaveOnly_CheckedChanged; the count
        // is then clamped to the spinner's 3 to 45, so 60 becomes 45 and 1 becomes 3.
        if (Convert.ToInt32(sArchiveCount) > 0)
          uneCountStor.Value = Math.Max(uneCountStor.Minimum, Math.Min(uneCountStor.Maximum, Convert.ToInt32(sArchiveCount)));
      }
    }

    private void CheckedChanged(object sender, EventArgs e)
    {
      // Writes every current control value into the item's settings, not only CheckBase.
      RefreshPlannerItem();
    }
    #region IPlannerTaskEditor Members

    public PlannerItem Item
    {
      get
      {
        return _PlannerItem;
      }
      set
      {
        _PlannerItem = value;
        InitParameters();
        
            // InitParameters must fill the controls first, because RefreshEditor may change the
            // base-check box, whose handler writes all controls back into the item and would
            // otherwise store the designer defaults.
            RefreshEditor();
      }
    }

        public void RefreshPlannerItem()
    {
      if (_PlannerItem != null)
      {
               _PlannerItem.CheckBase = uCh_CheckBase.Checked;

        ZvitInterface.Archive.ArchiveTaskSettings ats = new ZvitInterface.Archive.ArchiveTaskSettings();
        // A new settings object replaces the item's each time, and an unchecked limit is stored as
        // 0.
        ats.ArchiveCount = uceSaveOnly.Checked ? Convert.ToInt32(uneCountStor.Value) : 0;
        ats.ArchivePath = ultraTextEditor1.Text;
        TaskSettings = ats;
      }
    }

    public void RefreshEditor()
    {
        uCh_CheckBase.Checked = _PlannerItem.CheckBase;
    }

    public bool CanSaveTask()
    {
        // The folder must exist and pass the planner service's write-access check; each failure
        // shows a message and returns false.
        ZvitInterface.planner.IPlanner iPlanner = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.planner.IPlanner)) as ZvitInterface.planner.IPlanner;
        String sPath = ultraTextEditor1.Text;
        if (String.IsNullOrEmpty(sPath) || !Directory.Exists(sPath))
        {
            ZvitClientInterface.MsgBox.Show(String.Format("Шлях збереження архіву не існує '{0}'.", sPath), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
        if (!iPlanner.CheckPathAccess(sPath))
        {
            ZvitClientInterface.MsgBox.Show(String.Format("Недостатньо прав для запису в каталог:\n'{0}'\nОберіть інший шлях для збереження архіву", sPath), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
      return true;
    }

    #endregion

    private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
    {
      MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.planner.IPlanner));
      // The folder may be changed only where MELVILIA.AppServer.exe sits beside the program and the
      // client is not a station.
      if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELVILIA.AppServer.exe")) && !ZvitClientInterface.Client.Globals.IsStation)
      {
        // The dialog starts from the planner's stored folder, not the text box; with none,
        // ZVIT_ARC under My Documents is used and created if missing.
        String sPath = UCPlanner.GetArchivePath();
        if (string.IsNullOrEmpty(sPath))
        {
          sPath = Path.Combine(ZvitClientInterface.Client.Globals.MyDocuments, "ZVIT_ARC");
          if (!Directory.Exists(sPath))
            Directory.CreateDirectory(sPath);
        }
        using (FolderBrowserDialog dlg = new FolderBrowserDialog())
        {
          dlg.Description = "Виберіть папку для резервної копії";
          dlg.SelectedPath = sPath;
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            // Cancelling the dialog leaves the text box unchanged.
            ultraTextEditor1.Text = dlg.SelectedPath;                     
          }
        }
      }
      else
        ZvitClientInterface.MsgBox.Show("Змінити директорію можливо лише на сервері.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public ZvitInterface.Archive.ArchiveTaskSettings TaskSettings
    {
      get
      {
        // The as cast yields null when the item holds settings of another type, and InitParameters
        // then falls back to the UCPlanner values.
        return _PlannerItem.TaskSettings as ZvitInterface.Archive.ArchiveTaskSettings;
      }
      set
      {
        _PlannerItem.TaskSettings = value;
      }
    }

    private void uceSaveOnly_CheckedChanged(object sender, EventArgs e)
    {
      // Only enables the spinner; the count reaches the item through RefreshPlannerItem.
      uneCountStor.Enabled = uceSaveOnly.Checked;
    }
  }
}
