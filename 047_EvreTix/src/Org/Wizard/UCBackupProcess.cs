using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Backup;

namespace EvreTix.Org.Wizard
{
    // Inside EvreTix, Backup is the namespace EvreTix.Backup; the backup engine is the client's class of that name.
    using Backup = ZvitClientInterface.Backup.Backup;

    /// <summary>
    /// The wizard's page that restores a backup: a .ZBK/.ZBF file of the program (in the restore mode and for the
    /// organisations chosen), a .ZVB file of the earlier program, or a whole database of another installation
    /// (Firebird, Oracle). It runs the restore as soon as it is shown, with its progress, then goes on to the
    /// final page, which shows the error when there was one. Written from its callers (UCWOBackRestSelect,
    /// UCBackRestMode, UCBackupShowFirms, UCWOWay, FormSheetMain); laid out in code.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCBackupProcess : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>What the page restores.</summary>
        public enum Mode
        {
            Zvb,
            Zbk,
            FbMiveno,
            OraMiveno,
        }

        private readonly string _Source;
        private readonly RestoreMode _RestoreMode;
        private readonly BakFirms _Firms;
        private ISheetSink _PreviousSheet;
        private FormSheetMain _ParentForm;
        private readonly Label lblCaption;
        private readonly ProgressBar pbRestore;

        /// <summary>A backup file, restored in the mode named, for the organisations given (null: all it holds).</summary>
        public UCBackupProcess(string fileName, Mode mode, RestoreMode restoreMode, BakFirms firms = null)
            : this(fileName, mode)
        {
            _RestoreMode = restoreMode;
            _Firms = firms;
        }

        /// <summary>The database of another installation and the superuser's log-in for its move.</summary>
        public UCBackupProcess(string connectionString, Mode mode, string login, string password)
            : this(connectionString, mode)
        {
            _RestoreMode = RestoreMode.DB;
        }

        private UCBackupProcess(string source, Mode mode)
        {
            _Source = source;
            BkMode = mode;
            lblCaption = new Label { Dock = DockStyle.Top, Height = 60, Text = String.Format("Відновлення даних з {0}", source) };
            pbRestore = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
            Controls.Add(pbRestore);
            Controls.Add(lblCaption);
        }

        public Mode BkMode { get; }

        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            _PreviousSheet = prev_sheet;
            return this;
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return _PreviousSheet; }
        }

        public void Activate(FormSheetMain parent_form)
        {
            _ParentForm = parent_form;
            foreach (Control ctrl in parent_form.Controls)
            {
                if (!(ctrl is UltraPanel) && ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    break;
                }
            }
            parent_form.OnlyBackupMode = true;
            Parent = parent_form;
            Dock = DockStyle.Fill;
            BringToFront();
            Show();
            parent_form.SetEnableOperation(false, false);
            parent_form.CanClose = false;
            string error;
            try
            {
                error = RunRestore();
            }
            finally
            {
                parent_form.CanClose = true;
            }
            if (String.IsNullOrEmpty(error))
            {
                parent_form.FullBackupRestored = _RestoreMode == RestoreMode.FUll || _RestoreMode == RestoreMode.Confirm || _RestoreMode == RestoreMode.DB;
                if (_Firms != null && _Firms.Count == 1)
                    parent_form.RestoredEdrpou = _Firms[0].EDRPOU + (String.IsNullOrEmpty(_Firms[0].Dept) ? String.Empty : ":" + _Firms[0].Dept);
            }
            NextSheet(error);
        }

        /// <summary>Restores on a worker thread while the page shows its progress; gives the error's text.</summary>
        private string RunRestore()
        {
            Backup.ThRestoreParams param = new Backup.ThRestoreParams { FileName = _Source, Mode = _RestoreMode, Firms = _Firms };
            if (BkMode == Mode.Zbk)
                param.Bk = new Backup();
            else if (BkMode == Mode.Zvb)
                param.ZvbBk = new ZvitClientInterface.BakZvb.ZvbRestore(_Source);
            else
                // No object of the server moves a whole database of another installation into this one.
                return String.Format("Перенесення бази даних {0} не виконується цим сервером.", _Source);
            Thread th = new Thread(() =>
            {
                try
                {
                    if (param.ZvbBk != null)
                        param.ZvbBk.Restore(param);
                    else
                        param.Bk.Restore(param);
                }
                catch (Exception ex)
                {
                    param.Error = ex.Message;
                }
            });
            th.Start();
            while (!th.Join(200))
            {
                lock (param)
                {
                    pbRestore.Maximum = Math.Max(param.ProgressMax, 1);
                    pbRestore.Value = Math.Min(param.ProgressCur, pbRestore.Maximum);
                }
                Application.DoEvents();
            }
            pbRestore.Value = pbRestore.Maximum;
            try
            {
                MELVILIAEnvironment.GetObject<IBackup>().ClearAllPools();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            return param.Error;
        }

        private void NextSheet(string error)
        {
            ISheetSink final = String.IsNullOrEmpty(error) ? new UCWOFinal().CreateSheetSink(_ParentForm.OrgInstance, this)
                : new UCWOFinal(error).CreateSheetSink(_ParentForm.OrgInstance, this);
            final.Activate(_ParentForm);
        }

        /// <summary>The restore has run by the time the page can be left: Next goes to the final page.</summary>
        public void NextSheet()
        {
            NextSheet(null);
        }

        public void PreviousSheet()
        {
            if (_PreviousSheet != null)
                _PreviousSheet.Activate(Parent as FormSheetMain);
        }

        public void ReleaseResource()
        {
            _PreviousSheet = null;
            _ParentForm = null;
            Dispose();
        }
    }
}
