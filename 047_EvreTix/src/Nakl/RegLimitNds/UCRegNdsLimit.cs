/*
 * Hosts a tab that shows and edits the registration limit figures for the current firm through an
 * embedded UCDetailRegLimit, and connects the main window's save, refresh and export actions to
 * it. The static RunWithEvent entry point checks the license, reuses an existing tab or creates
 * one, and activates it. On Load the data is first refilled on a worker thread, then the model is
 * read into _NdsRegLimit and handed to the detail control. Later RefreshView calls merge fresh
 * values into that same object. Saving persists the object and refreshes the banner singleton, and
 * export writes files into a folder the user picks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared.Client;

namespace EvreTix.Nakl.RegLimitNds
{
    /// <summary>
    /// Контрол перевірки реєстраційного ліміту ПН
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCRegNdsLimit : System.Windows.Forms.UserControl, ITabUserControl2
	{
		/// <summary>
		/// Shared static colour that Load uses to paint the left panel.
		/// </summary>
		public static Color NDSREG_COLOR = Color.FromArgb(182, 221, 232); //#B6DDE8

		/// <summary>
		/// Resolved once per instance when the object is created, and every read of the limit model
		/// goes through it. Save and the refill and export threads call ObjHelper.GetNakl directly
		/// instead.
		/// </summary>
		private INakl _INakl = ZvitInterface.ObjHelper.GetNakl;
		/// <summary>
		/// Null until Load runs; once set, RefreshView updates its fields in place and never
		/// assigns a new object.
		/// </summary>
		private ZvitInterface.NdsRegLimit _NdsRegLimit;

		private UCDetailRegLimit _UCDetailRegLimit;
		private const string MODULE_NAME = "Звірка з реєстраційним лімітом ДПС";

		#region Конструктор
		public UCRegNdsLimit()
		{
			InitializeComponent();
			// Blocks RefreshView until Load has run, so it does nothing before the detail control
			// exists.
			_lockRefresh = true;
		}
		
		private void UCRegNdsLimit_Load(object sender, EventArgs e)
		{
			_lockRefresh = false;

			//Вирівнювання розмірів панелей
			pnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();

			pnlLeft.BackColor = NDSREG_COLOR;

            // The refill runs before the model is read, so the first display uses refilled data.
            // _UCDetailRegLimit is still null here, so the refill skips its UpdateControls step.
            refresh_sysfld_Execute(null);//Додаткове оновлення даних

			_NdsRegLimit = _INakl.GetNdsRegLimit(Client.Globals.CurrentFirm);

			_UCDetailRegLimit = new UCDetailRegLimit(_NdsRegLimit);
			// Each value change re-evaluates the menu, which enables save only while the detail
			// control reports Modified.
			_UCDetailRegLimit.ValueChanged += new EventHandler<EventArgs>(_UCDetailRegLimit_ValueChanged);

			pnlMain.ClientArea.Controls.Add(_UCDetailRegLimit);			
			_UCDetailRegLimit.Dock = DockStyle.Fill;
			_UCDetailRegLimit.UpdateControls(false);
		}
		#endregion

		private void _UCDetailRegLimit_ValueChanged(object sender, EventArgs e)
		{
			UpdateMenu();
		}

		#region Методи ITabUserControl
		/// <summary>
		/// Активувати вкладку розділу
		/// </summary>
		public void ActivateTab()
		{
			// Selects the first navigation entry; RunWithEvent calls this when it reuses an
			// existing tab.
			lvNav.Items["MIVENO"].Activate();
		}

		/// <summary>
		/// В разі переходу між вкладками буде зроблено запит чи зберегти зміни
		/// </summary>
        /// <returns>true - якщо можна закрити таб</returns>
		public bool CloseQuery()
		{
			// Yes saves and allows closing, Cancel keeps the tab open, and No discards the edits
			// and allows closing.
			if (_UCDetailRegLimit.Modified)
			{
				DialogResult res = MsgBox.Show("Показники було змінено. Зберегти зміни?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (res == DialogResult.Yes)
				{
					save_Execute(null);
				}
				else if (res == DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Заголовок вкладки конкретного користувацького контролю
		/// </summary>
		public string Caption
		{
			get { return MODULE_NAME; }
			set { }
		}

		#region Data
		/// <summary>
		/// Метод оновлює всі дані користувачьких контролів
		/// </summary>
		public void RefreshView()
		{
			// Set during construction and while a refill is running. The second case matters
			// because the refill pumps messages, which could otherwise re-enter this method.
			if (_lockRefresh)
				return;

			refresh_sysfld_Execute(null);//Додаткове оновлення даних

			ZvitInterface.NdsRegLimit modelNdsRegLimit = _INakl.GetNdsRegLimit(Client.Globals.CurrentFirm);

			// When no model is held yet, the fresh one is adopted and the comparisons below have
			// nothing to change.
			if (_NdsRegLimit == null)
			{
				_NdsRegLimit = modelNdsRegLimit;
			}

			// DfsRegInfo is taken over only when the fresh copy has one and nothing is held or the
			// Date differs, so a null from the source never clears what is held. For example,
			// equal dates keep the held DfsRegInfo object.
			if (modelNdsRegLimit.DfsRegInfo != null)
			{
				if (_NdsRegLimit.DfsRegInfo == null || _NdsRegLimit.DfsRegInfo.Date != modelNdsRegLimit.DfsRegInfo.Date)
				{
					_NdsRegLimit.DfsRegInfo = modelNdsRegLimit.DfsRegInfo;
				}
			}

			// Only the two sums and ModDate are copied; every other field of the held object stays
			// as it is.
			if (_NdsRegLimit.IncomingNNSumNds != modelNdsRegLimit.IncomingNNSumNds)
			{
				_NdsRegLimit.IncomingNNSumNds = modelNdsRegLimit.IncomingNNSumNds;
			}

			if (_NdsRegLimit.OutgoingNNSumNds != modelNdsRegLimit.OutgoingNNSumNds)
			{
				_NdsRegLimit.OutgoingNNSumNds = modelNdsRegLimit.OutgoingNNSumNds;
			}

			_NdsRegLimit.ModDate = modelNdsRegLimit.ModDate;

			if (_UCDetailRegLimit != null)
				_UCDetailRegLimit.UpdateControls(false);
		}
		#endregion
		#endregion

		#region Методи ITabUserControl2
		/// <summary>
		/// Запуск контролу без реєстрації події
		/// </summary>
		public static void Run()
		{
			RunWithEvent(false);
		}

		/// <summary>
		/// Запуск контролу
		/// Якщо запускаєте з меню чи першоджерела згенерованого робочим місцем - registerEvent=True
		/// Якщо запускаєте по коду як субвкладку - registerEvent=False
		/// </summary>
		/// <param name="registerEvent">Ззначає чи потрібно реєструвати подію запуску</param>
		public static void RunWithEvent(bool registerEvent)
		{
            if (!CanProcess()) return;

            UCRegNdsLimit ucRegNdsLimit = null;

            // Checks each tab control and then its parent chain, so a UCRegNdsLimit hosted inside
            // another container is still found. The first match ends both loops.
            foreach (var userControl in Client.Globals.MainWindow.TabUserControls)
            {
                Control uc = userControl;
                do
                {
                    ucRegNdsLimit = uc as UCRegNdsLimit;
                    if (ucRegNdsLimit != null)
                        break;

                    uc = uc.Parent;
                } while (uc != null);

                if (ucRegNdsLimit != null)
                    break;
            }

            // Only a newly created tab is linked and, when requested, logged; an existing one only
            // has its navigation reset.
            if (ucRegNdsLimit == null)
            {
                ucRegNdsLimit = new UCRegNdsLimit();

                Client.Globals.MainWindow.LinkControl(ucRegNdsLimit);
                if (registerEvent)
                    Client.Globals.CurrentEvent(LogEnum.ModuleExecute, MODULE_NAME);
            }
            else
            {
                ucRegNdsLimit.ActivateTab();
            }

            // Both paths end by bringing the tab to the front and applying the subsystem colour.
            Client.Globals.MainWindow.ActivateControl(ucRegNdsLimit);
            Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.RegLimitNds, ucRegNdsLimit);
        }

        private static bool CanProcess()
        {
            // Any result other than Ok shows the license warning and stops the launch.
            if (MELVILIAEnvironment.GetObject<IProtect>().CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Метод загальний для усіх користувацьких контролів. 
		/// Присутній у тому випадку коли у користувацького контролу може бути окреме меню (у корысн елементів (режим роботи), маніпуляції із документами та деталями, і т.д.
		/// </summary>
		public void UpdateMenu()
		{
            // Save follows the detail control's Modified flag, while export is made visible and
            // enabled whenever this runs.
            var save = Client.Globals.MainWindow.GetMenuItemByName("save");

            if ((save != null) && (_UCDetailRegLimit != null))
            {
                save.SharedProps.Enabled = _UCDetailRegLimit.Modified;
            }

            var exportRst = Client.Globals.MainWindow.GetMenuItemByName("exportRst");

            if (exportRst != null)
            {
                exportRst.SharedProps.Enabled = exportRst.SharedProps.Visible = true; 
            }
		}
		#endregion

		#region Накладні операції з БД

		private void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (_UCDetailRegLimit != null)
			{
				// PrevTotalSum is captured from the current model before UpdateControls, so the
				// detail control receives the total as of this save.
				_UCDetailRegLimit.PrevTotalSum = UCDetailRegLimit.NdsLimitParameterSum(_NdsRegLimit);
				_NdsRegLimit.ModDate = DateTime.Now;
				_UCDetailRegLimit.UpdateControls(false);

				// Persisted only after ModDate is stamped. The banner is refreshed afterwards, so
				// it re-reads the saved values.
				ZvitInterface.ObjHelper.GetNakl.SetNdsRegLimit(Client.Globals.CurrentFirm, _NdsRegLimit);

				UCRegNdsLimitBanner.RegNdsBanner.RefreshSum();

				Client.Globals.CurrentEvent(LogEnum.MenuItem, "Ручне оновлення по збереженню даних користувачем у модулі");
				UpdateMenu();
			}
		}
		#endregion

		#region Оновлення даних

        private bool _lockRefresh;
        private void refresh_sysfld_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            // Locks RefreshView for the whole operation, because the message pump below can
            // dispatch other UI events.
            _lockRefresh = true;
			// дадаємо ще одне оновлення даних по синхронних запитах
			object wait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває оновлення даних...");			
			
				// Lets the wait window paint before the blocking work starts.
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

			try
			{
				Exception fillEx = null;
				// The fill runs on a separate thread. Any exception it throws is stored in fillEx,
				// because an exception cannot propagate across threads by itself.
				System.Threading.Thread trd = new System.Threading.Thread(() =>
				{
					try
					{
						ZvitInterface.ObjHelper.GetNakl.NdsRegLimitFillData(Client.Globals.CurrentFirm);
					}
					catch (Exception ex)
					{
						fillEx = ex;
					}
				});
				trd.Start();

				// Polls every 100 ms and pumps messages between polls, so the window stays
				// responsive while this method still waits for the fill to finish.
				while (!trd.Join(100))				
				{					
					Application.DoEvents();
				}

				// Rethrown on the UI thread after the worker has finished. The finally block still
				// hides the wait window and releases the lock.
				if (fillEx != null)
					throw fillEx;

                if (_UCDetailRegLimit != null)
                {
                    _UCDetailRegLimit.UpdateControls(false);
                }
			}
			finally
			{
				if (wait != null)
					Client.Globals.MainWindow.HideWait(wait);

					Cursor.Current = Cursors.Default;

                _lockRefresh = false;
			}
		}

		/// <summary>
		/// Експорт даних
		/// </summary>
		private void exportExcel_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            string dir;
            using (FolderBrowserDialog fbr = new FolderBrowserDialog())
            {
                // Cancelling the folder dialog ends the export before any thread or wait window is
                // created.
                if (fbr.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                dir = fbr.SelectedPath;
            }

			var wait = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);			
			try
			{
				// One ExpExcelRegLimit object carries the parameters to the worker and brings back
				// its error. It is read only after Join returns true.
				var trd = new System.Threading.Thread(ExportExcelTh);
				var param = new ExpExcelRegLimit() { IdOrg = Client.Globals.CurrentFirm, ExportDir = dir };
				trd.Start(param);

				while (!trd.Join(300))
				{					
					Application.DoEvents();
				}

				// IOException is reported as a locked file. InvalidOperationException whose
				// Message equals "Excel.Application" means Excel is missing, worded by
				// IsNetRealization. Anything else shows its own message. Each branch returns, so
				// the success box appears only when Ex is null.
				if (param.Ex != null)
				{
					if (param.Ex is System.IO.IOException)
					{
						MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;					
					}

					if (param.Ex is InvalidOperationException && param.Ex.Message == ("Excel.Application"))
					{
						if(ResourceLifeTimeManager.IsNetRealization)
						{
							MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						MsgBox.Show("Не встановлено Microsoft Excel.",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					MsgBox.Show("Виникла помилка" + Environment.NewLine + param.Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;

				}

			}
			finally
			{
				if (wait != null)
					Client.Globals.MainWindow.HideWait(wait);
			}

			MsgBox.Show("Експорт в Excel завершено успішно",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		} 
		#endregion

		/// <summary>
		/// Runs on the worker thread and never throws: the first failure stops the loop and is
		/// stored in par.Ex.
		/// </summary>
		private void ExportExcelTh(object param)
		{
			var par = param as ExpExcelRegLimit;

			try
			{
				// Each entry pairs a temp-file Key with a target file name Value. Each file is
				// written to ExportDir combined with that name, and FileMode.Create overwrites an
				// existing file.
				var dd = ZvitInterface.ObjHelper.GetNakl.GetNdsLimitExportedXLS(par.IdOrg);

				ZvitInterface.IProgress iprogress = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
				foreach (var iter in dd)
				{
					try
					{
						using (var fwrite = new System.IO.FileStream(System.IO.Path.Combine(par.ExportDir, iter.Value), System.IO.FileMode.Create, System.IO.FileAccess.Write))
						{
							var fileBytes = iprogress.ReadTempFileStream(iter.Key);
							fwrite.Write(fileBytes, 0, fileBytes.Length);
						}
					}
					finally
					{
						// The temp file is deleted even when writing it failed.
						iprogress.DeleteTempFile(iter.Key);
					}
				}
			}
			catch(Exception ex)
			{
				par.Ex = ex;
			}
		}      
	}

	/// <summary>
	/// Passes the export inputs to the worker thread and brings its exception back.
	/// </summary>
	public class ExpExcelRegLimit
	{
		public long IdOrg { get; set; }
		public System.Exception Ex { get; set; }
		public string ExportDir { get; set; }
	}
}
