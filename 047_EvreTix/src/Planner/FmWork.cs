/*
 * Shows a modal dialog for creating or editing one planner task. The constructor builds the
 * controls, and Init fills the operation list and loads either a default new item or the given
 * one. RefreshTaskView then hosts an editor for the chosen operation in pnlMain and rebuilds
 * _PlannerItem for that operation; changing the operation combo repeats this. OK runs service,
 * proxy and editor checks, copies the controls into _PlannerItem, computes the next run date from
 * the repeat mode and sets DialogResult. Callers read PlannerItem and TaskView afterwards.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using ZvitClientInterface;
using EvreTix.Planner.TaskEditors;
using ZvitInterface;
using ZvitInterface.planner;
using ZvitShared;
using ZvitShared.Client;
using Common.UI;

#endregion

namespace EvreTix.Planner
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class FmWork : FormZBase
	{
		/// <summary>
		/// True only inside Init, so the ValueChanged events raised while the combos are filled
		/// skip RefreshTaskView; Init then calls it once itself.
		/// </summary>
		private bool refreshLock = false;
		// Головна інтерфейс для завдрання
		private IPlannerTaskEditor _TaskView = null;
		/// <summary>
		/// Editor currently hosted in pnlMain; each RefreshTaskView disposes and replaces it, and
		/// it is null if PlannerHelper returns no editor.
		/// </summary>
		public IPlannerTaskEditor TaskView
		{
			get
			{
				return _TaskView;
			}
		}

		// Сам завдання
		private PlannerItem _PlannerItem = null;
		/// <summary>
		/// Always a new instance built by RefreshTaskView, even in edit mode, so it is not the
		/// object passed to the constructor.
		/// </summary>
		public PlannerItem PlannerItem
		{
			get
			{
				return _PlannerItem;
			}
		}
		/// <summary>
		/// A null item puts the dialog in creation mode.
		/// </summary>
		public FmWork()
			: this(null)
		{

		}

		/// <summary>
		/// Puts the wait time half an hour after dt, or half an hour from now if dt is not in the
		/// future; e.g. dt 10:00 while it is 09:00 gives 10:30.
		/// </summary>
		public FmWork(DateTime dt)
			: this()
		{
			if (dt <= DateTime.Now)
				uDT_WAIT.DateTime = DateTime.Now.AddHours(0.5);
			else
				uDT_WAIT.DateTime = dt.AddHours(0.5);
		}

		public FmWork(PlannerItem item)
		{
			// Завантажуємо інтерфейс
			InitializeComponent();

			if (Client.Globals.InteropMode != PrgInteropMode.NET) // Для FW4
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });

			// Задаем тайтл
			this.Text = item == null ? "Створення завдання" : "Редагування завдання";

			// Настройка елемента дня
			uLweek.Height = uDT_WAIT.Height - 2;
			// The weekday label sits over the date editor, inset by one pixel, so the day name
			// covers its left part.
			uLweek.Width = 80;
			uLweek.Location =
				new Point(uDT_WAIT.Location.X + 1, uDT_WAIT.Location.Y + 1);

			// Here RunEzvit is hidden and ForceShutDown takes its place; btOk stores ForceShutDown
			// only while that box is visible.
			if (ResourceLifeTimeManager.IsNetRealization)
			{
				uCh_RunEzvit.Visible = false;
				uCh_ForceShutDown.Location = uCh_RunEzvit.Location;
				uCh_ForceShutDown.Visible = true;
			}
			Init(item);
		}

		private void Init(PlannerItem item)
		{
			refreshLock = true;
			foreach (KeyValuePair<TaskType, string> kvp in iPlanner.GetPlannerTaskNames())
			{
				// Items are keyed by TaskType, so the combo's Value is later cast or parsed back
				// to TaskType.
				uCb_NAME_OPER.Items.Add(kvp.Key, kvp.Value);
			}

			if (item == null)
			{
				DateTime currentDT = DateTime.Now.AddHours(0.5);
				// Default new item of type RST for the current user, with every WorkState bit set
				// except the four listed, repeating once, due in 30 minutes.
				_PlannerItem =
					new PlannerItem(TaskType.RST, Client.Globals.UserID, (WorkState)~(WorkState.ACTIVE | WorkState.ERROR | WorkState.LOADED | WorkState.STARTED),
						Repeat.ONCE, true, currentDT, true, false, false, null);

				uCh_activate.Checked = true;
				uCb_NAME_OPER.SelectedIndex = 0;
				uCb_NAME_REPEAT.SelectedIndex = 0;
				uDT_WAIT.DateTime = currentDT;
				uCh_RunEzvit.Checked = false;
			}
			else
			{
				_PlannerItem = item;

				uCh_activate.Checked = item.Activate;
				uCb_NAME_OPER.Value = (int)item.OperType;
				// Setting the repeat value fires its handler, which resets the date to now plus 30
				// minutes, so the stored date must be assigned after it.
				uCb_NAME_REPEAT.Value = (int)item.RepeatType;
				uDT_WAIT.DateTime = item.DateWait;
				uCh_RunEzvit.Checked = item.RunEzvit;
				uCh_ForceShutDown.Checked = item.ForceShutDown;
			}
			refreshLock = false;

			// Runs with the lock cleared, so the editor is always built and _PlannerItem replaced
			// here.
			RefreshTaskView(_PlannerItem.OperType);
		}


		private void btOk_Click(object sender, EventArgs e)
		{
			// Проверки не для ЭЗВИТ
			if (ResourceLifeTimeManager.IsNetRealization)
			{
				// Проверка прав dbgroup admin у юзера под которым работает службыа
				if ((TaskType)uCb_NAME_OPER.Value == TaskType.RST ||
					(TaskType)uCb_NAME_OPER.Value == TaskType.OL)
				{
					// RST and OL tasks need the server's service account to be able to stop and
					// start the service; otherwise the dialog stays open.
					if (!iPlanner.CheckService())
					{
						MsgBox.Show(String.Format("Недостатньо прав для зупинки/запуску роботи служби.\r\nЗмініть користувача від імені якого працює служба сервера {0},\r\nабо надайте користувачу права на запуск/зупинку служби", Client.Globals.PrgName), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}

			// Проверка прокси
			if ((TaskType)uCb_NAME_OPER.Value == TaskType.OL &&
				!iPlanner.CheckProxy(Client.Globals.UserID))
			{
				MsgBox.Show("При перевірці з'єднання із сервером оновлення виникла помилка.\r\nПеревірте налаштування проксі-сервера",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Opens company settings on the proxy tab and leaves this dialog open.
				FormCompanyParams.RunWithProxyTabOpen(Client.Globals.MainWindow);
				return;
			}
			if (_TaskView != null)
			{
				// The editor first writes its fields into its item, then validates; a false result
				// keeps the dialog open.
				_TaskView.RefreshPlannerItem();

				if (!_TaskView.CanSaveTask())
					return;
				string backupPath = null;
				// Backup paths are sent to the service separately from the task item.
				if (_TaskView.Item.OperType == TaskType.BACK)
					backupPath = (_TaskView as TaskEditorBackup).GetBackupPath;
				else if (_TaskView.Item.OperType == TaskType.BACK_FULL)
					backupPath = (_TaskView as TaskEditorFullBackup).GetBackupPath;

				if (!String.IsNullOrEmpty(backupPath))
					iPlanner.SetBackupPath(backupPath);
			}

			_PlannerItem.RunEzvit = uCh_RunEzvit.Checked;
			_PlannerItem.Activate = uCh_activate.Checked;
			_PlannerItem.OperType = (TaskType)uCb_NAME_OPER.Value;
			// The repeat items hold boxed long values (1, 2, 3), so the value must be unboxed as
			// long before the enum cast.
			_PlannerItem.RepeatType = (Repeat)(long)uCb_NAME_REPEAT.Value;
			_PlannerItem.ForceShutDown = uCh_ForceShutDown.Visible && uCh_ForceShutDown.Checked;
			if (uCh_ForceShutDown.Visible && !uCh_ForceShutDown.Checked)
				ZvitClientInterface.MsgBox.Show("Увага! Функція \"Примусове завершення роботи\" не ввімкнена. Завдання буде виконано тільки у разі закриття всіх робочий станцій користувачів.");
			if (_PlannerItem.RepeatType == Repeat.ONCE)
			{
				_PlannerItem.DateWait = uDT_WAIT.DateTime;
			}
			else if (_PlannerItem.RepeatType == Repeat.DAILY)
			{
				// Only one day is added: 08:00 today chosen at 09:00 becomes 08:00 tomorrow.
				if (uDT_WAIT.DateTime < DateTime.Now)
					_PlannerItem.DateWait = uDT_WAIT.DateTime.AddDays(1.0);	// Якщо вибрана дата раніше ніж теперішня дата, плануємо завдання на завтра.
				else // Дата більша, плануємо завдання на дату яку обрали.
					_PlannerItem.DateWait = uDT_WAIT.DateTime;
			}
			else if (_PlannerItem.RepeatType == Repeat.WEEKLY)
			{
				if (uDT_WAIT.DateTime < DateTime.Now)
				{
					// Advances by whole weeks to the first date not before now, keeping the
					// weekday: 10 days ago gives ceil(10/7)=2, so +14 days, 4 days ahead.
					double number = (DateTime.Now - uDT_WAIT.DateTime).TotalDays;
					_PlannerItem.DateWait = uDT_WAIT.DateTime.AddDays(Convert.ToInt64(Math.Ceiling(number / 7)) * 7);
				}
				else
				{
						_PlannerItem.DateWait = uDT_WAIT.DateTime;
				}
			}

			// btOk's own DialogResult is None, so only this line closes the dialog; every early
			// return keeps it open.
			DialogResult = DialogResult.OK;
		}

		// Интерфейс для взаимудействия со сервисом
		private IPlanner iPlanner
		{
			get
			{
				// Resolved from the environment provider on every access; the as cast yields null
				// for any other object.
				return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPlanner)) as IPlanner;
			}
		}

		/// <summary>
		/// Index 0 is once (date and time), 1 daily (time only, no calendar), 2 weekly (date, time
		/// and weekday label); each change discards the chosen time and sets now plus 30 minutes.
		/// </summary>
		private void uCb_NAME_REPEAT_ValueChanged(object sender, EventArgs e)
		{
			uLweek.Visible = false;
			if (uCb_NAME_REPEAT.SelectedIndex == 0)
			{
				uDT_WAIT.DateTime = DateTime.Now.AddHours(0.5);
				uDT_WAIT.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
				uDT_WAIT.MaskInput = "{date} {time}";
			}
			else if (uCb_NAME_REPEAT.SelectedIndex == 1)
			{
				uDT_WAIT.DateTime = DateTime.Now.AddHours(0.5);
				uDT_WAIT.DropDownButtonDisplayStyle = ButtonDisplayStyle.Never;
				uDT_WAIT.MaskInput = "{time}";
			}
			else if (uCb_NAME_REPEAT.SelectedIndex == 2)
			{
				uDT_WAIT.DateTime = DateTime.Now.AddHours(0.5);
				uDT_WAIT.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
				uDT_WAIT.MaskInput = "{date} {time}";
				uLweek.Visible = true;
			}
		}

		private void uDTValueChanged()
		{
			if (uCb_NAME_REPEAT.SelectedIndex == 2)
				uLweek.Visible = true;
			else
				uLweek.Visible = false;
			// Full weekday name in Ukrainian, always updated, though shown only in weekly mode.
			uLweek.Text =
				uDT_WAIT.DateTime.ToString("dddd", System.Globalization.CultureInfo.CreateSpecificCulture("uk-UA"));
		}

		private void uDT_WAIT_ValueChanged(object sender, EventArgs e)
		{
			uDTValueChanged();
		}

		private void uLweek_Click(object sender, EventArgs e)
		{
			// The label covers the editor, so a click on it moves the caret into the editor.
			uDT_WAIT.SelectionStart = 1;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			// The designer also gives btCancel DialogResult.Cancel and makes it the form's
			// CancelButton.
			DialogResult = DialogResult.Cancel;
		}

		private bool _LockTypeChange = false;
		/// <summary>
		/// Guards against re-entry when this handler sets uCb_NAME_OPER.Value itself, as in the
		/// rollback below.
		/// </summary>
		private void uCb_NAME_OPER_ValueChanged(object sender, EventArgs e)
		{
			if (_LockTypeChange)
				return;
			_LockTypeChange = true;
			// Parsing via the string works whether Value holds a TaskType or the int set by Init.
			TaskType oper = (TaskType)Enum.Parse(typeof(TaskType), uCb_NAME_OPER.Value.ToString());
			if (oper == TaskType.ARH)
			{
				if (RTFDoc.PDRstUtils.EDKChecksDisabled)
				{
					RTFDoc.PDRstUtils.ShowEDKMessage();
					// Reverts to the type captured when the list was last opened.
					uCb_NAME_OPER.Value = lastTT.ToString();
					_LockTypeChange = false;
					return;
				}
				RefreshTaskView(oper);

				if (_PlannerItem.TaskSettings.Count != 0)
				{
					// Setting the date fires uDT_WAIT_ValueChanged; with settings present the task
					// defaults to 06:00 tomorrow.
					uDT_WAIT.DateTime = DateTime.Today.AddDays(1).AddHours(6);
					_LockTypeChange = false;
					return;
				}
			}
			RefreshTaskView(oper);
			_LockTypeChange = false;
		}

		/// <summary>
		/// Обновляєм интерфейс завдання
		/// </summary>
		/// <param name="oper">параметр типу операції над завданням</param>
		private void RefreshTaskView(TaskType oper)
		{
			// Skipped while Init fills the controls.
			if (refreshLock)
				return;

			// Очищуємо попередній вигляд завдання
			Control control = _TaskView as Control;
			if (_TaskView != null)
			{
				// The old editor is removed and disposed before its replacement is created.
				pnlMain.ClientArea.Controls.Remove(control);
				control.Dispose();
			}

			// Пересоздаем запис для перекометки
			_PlannerItem = new PlannerItem(oper, _PlannerItem.UserID, _PlannerItem.WorkState, _PlannerItem.RepeatType,
				_PlannerItem.Activate, _PlannerItem.DateWait, _PlannerItem.OperType == oper ? _PlannerItem.RunEzvit : false, _PlannerItem.OperType == oper ? _PlannerItem.CheckBase : false,
				_PlannerItem.OperType == oper ? _PlannerItem.ForceShutDown : false,
				_PlannerItem.OperType == oper ? _PlannerItem.TaskSettingRaw : null);

			// ARH tasks are bound to the current firm.
			if (oper == TaskType.ARH)
				_PlannerItem.IdOrg = Client.Globals.CurrentFirm;

			// Создаем новий вид завдрання
			_TaskView = PlannerHelper.GetTaskEditor(_PlannerItem);

			// Добавляем новый вигляд
			if (_TaskView != null)
			{
				// Only a Control editor is docked into the panel; RefreshEditor is called either
				// way.
				if ((control = _TaskView as Control) != null)
				{
					control.Size = pnlMain.ClientSize;
					pnlMain.ClientArea.Controls.Add(control);
					control.Dock = DockStyle.Fill;
				}

				// Инициализируем
				_TaskView.RefreshEditor();
			}
		} 

		private void uCh_RunEzvit_CheckedChanged(object sender, EventArgs e)
		{
			// Written straight to the item so RefreshTaskView keeps it for an unchanged type; btOk
			// copies it again anyway.
			_PlannerItem.RunEzvit = uCh_RunEzvit.Checked;
		}

		private void uCh_ForceShutDown_CheckedChanged(object sender, EventArgs e)
		{
			_PlannerItem.ForceShutDown = uCh_ForceShutDown.Checked;
		}

		private TaskType lastTT;
		private void uCb_NAME_OPER_AfterDropDown(object sender, EventArgs e)
		{
			// Captured when the list opens, before the user picks, so an ARH choice can be rolled
			// back.
			lastTT = (TaskType)Enum.Parse(typeof(TaskType), uCb_NAME_OPER.Value.ToString());
		}

		private void pnlMain_PaintClient(object sender, PaintEventArgs e)
		{

		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout; the repeat items Once, Daily, Weekly sit at indices 0 to 2, matching
		/// the index checks in the handlers.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.uCb_NAME_OPER = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uCb_NAME_REPEAT = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.uCh_activate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uDT_WAIT = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uLweek = new Infragistics.Win.Misc.UltraLabel();
			this.pnlHeader2 = new Infragistics.Win.Misc.UltraPanel();
			this.pnlHeader = new Infragistics.Win.Misc.UltraPanel();
			this.uCh_ForceShutDown = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uCh_RunEzvit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
			this.btOk = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pnlFooter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCb_NAME_OPER)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCb_NAME_REPEAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCh_activate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDT_WAIT)).BeginInit();
			this.pnlHeader2.ClientArea.SuspendLayout();
			this.pnlHeader2.SuspendLayout();
			this.pnlHeader.ClientArea.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCh_ForceShutDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCh_RunEzvit)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFooter
			// 
			this.pnlFooter.Controls.Add(this.btOk);
			this.pnlFooter.Controls.Add(this.btCancel);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(0, 396);
			this.pnlFooter.Name = "pnlFooter";
			this.pnlFooter.Size = new System.Drawing.Size(628, 39);
			this.pnlFooter.TabIndex = 1;
			// 
			// uCb_NAME_OPER
			// 
			this.uCb_NAME_OPER.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.uCb_NAME_OPER.Location = new System.Drawing.Point(225, 6);
			this.uCb_NAME_OPER.Name = "uCb_NAME_OPER";
			this.uCb_NAME_OPER.Size = new System.Drawing.Size(391, 21);
			this.uCb_NAME_OPER.TabIndex = 2;
			this.uCb_NAME_OPER.AfterDropDown += new System.EventHandler(this.uCb_NAME_OPER_AfterDropDown);
			this.uCb_NAME_OPER.ValueChanged += new System.EventHandler(this.uCb_NAME_OPER_ValueChanged);
			// 
			// uCb_NAME_REPEAT
			// 
			this.uCb_NAME_REPEAT.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = ((long)(1));
			valueListItem1.DisplayText = "Один раз";
			valueListItem2.DataValue = ((long)(2));
			valueListItem2.DisplayText = "Щодня";
			valueListItem3.DataValue = ((long)(3));
			valueListItem3.DisplayText = "Щотижня";
			this.uCb_NAME_REPEAT.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.uCb_NAME_REPEAT.Location = new System.Drawing.Point(225, 36);
			this.uCb_NAME_REPEAT.Name = "uCb_NAME_REPEAT";
			this.uCb_NAME_REPEAT.Size = new System.Drawing.Size(391, 21);
			this.uCb_NAME_REPEAT.TabIndex = 3;
			this.uCb_NAME_REPEAT.ValueChanged += new System.EventHandler(this.uCb_NAME_REPEAT_ValueChanged);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(4, 13);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(135, 14);
			this.ultraLabel1.TabIndex = 4;
			this.ultraLabel1.Text = "Найменування завдання";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(4, 40);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(94, 14);
			this.ultraLabel2.TabIndex = 5;
			this.ultraLabel2.Text = "Запуск завдання";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(4, 67);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(129, 14);
			this.ultraLabel3.TabIndex = 6;
			this.ultraLabel3.Text = "Час наступного запуску";
			// 
			// uCh_activate
			// 
			this.uCh_activate.Location = new System.Drawing.Point(4, 4);
			this.uCh_activate.Name = "uCh_activate";
			this.uCh_activate.Size = new System.Drawing.Size(120, 28);
			this.uCh_activate.TabIndex = 8;
			this.uCh_activate.Text = "Активація";
			// 
			// uDT_WAIT
			// 
			this.uDT_WAIT.Location = new System.Drawing.Point(225, 63);
			this.uDT_WAIT.MaskInput = "{date} {time}";
			this.uDT_WAIT.Name = "uDT_WAIT";
			this.uDT_WAIT.Size = new System.Drawing.Size(391, 21);
			this.uDT_WAIT.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.uDT_WAIT.TabIndex = 9;
			this.uDT_WAIT.ValueChanged += new System.EventHandler(this.uDT_WAIT_ValueChanged);
			// 
			// uLweek
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.White;
			appearance1.BackColorDisabled = System.Drawing.Color.White;
			appearance1.BackColorDisabled2 = System.Drawing.Color.White;
			this.uLweek.Appearance = appearance1;
			this.uLweek.AutoSize = true;
			this.uLweek.ImageTransparentColor = System.Drawing.Color.White;
			this.uLweek.Location = new System.Drawing.Point(226, 66);
			this.uLweek.Name = "uLweek";
			this.uLweek.Size = new System.Drawing.Size(0, 0);
			this.uLweek.TabIndex = 3;
			this.uLweek.Visible = false;
			this.uLweek.Click += new System.EventHandler(this.uLweek_Click);
			// 
			// pnlHeader2
			// 
			this.pnlHeader2.ClientArea.Controls.Add(this.uDT_WAIT);
			this.pnlHeader2.ClientArea.Controls.Add(this.uLweek);
			this.pnlHeader2.ClientArea.Controls.Add(this.ultraLabel2);
			this.pnlHeader2.ClientArea.Controls.Add(this.uCb_NAME_OPER);
			this.pnlHeader2.ClientArea.Controls.Add(this.uCb_NAME_REPEAT);
			this.pnlHeader2.ClientArea.Controls.Add(this.ultraLabel3);
			this.pnlHeader2.ClientArea.Controls.Add(this.ultraLabel1);
			this.pnlHeader2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader2.Location = new System.Drawing.Point(0, 64);
			this.pnlHeader2.Name = "pnlHeader2";
			this.pnlHeader2.Size = new System.Drawing.Size(628, 95);
			this.pnlHeader2.TabIndex = 13;
			// 
			// pnlHeader
			// 
			this.pnlHeader.ClientArea.Controls.Add(this.uCh_ForceShutDown);
			this.pnlHeader.ClientArea.Controls.Add(this.uCh_RunEzvit);
			this.pnlHeader.ClientArea.Controls.Add(this.uCh_activate);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(628, 64);
			this.pnlHeader.TabIndex = 14;
			// 
			// uCh_ForceShutDown
			// 
			this.uCh_ForceShutDown.AutoSize = true;
			this.uCh_ForceShutDown.Location = new System.Drawing.Point(227, 38);
			this.uCh_ForceShutDown.Name = "uCh_ForceShutDown";
			this.uCh_ForceShutDown.Size = new System.Drawing.Size(188, 17);
			this.uCh_ForceShutDown.TabIndex = 16;
			this.uCh_ForceShutDown.Text = "Примусове завершення роботи";
			this.uCh_ForceShutDown.Visible = false;
			this.uCh_ForceShutDown.CheckedChanged += new System.EventHandler(this.uCh_ForceShutDown_CheckedChanged);
			// 
			// uCh_RunEzvit
			// 
			this.uCh_RunEzvit.AutoSize = true;
			this.uCh_RunEzvit.Location = new System.Drawing.Point(4, 38);
			this.uCh_RunEzvit.Name = "uCh_RunEzvit";
			this.uCh_RunEzvit.Size = new System.Drawing.Size(217, 17);
			this.uCh_RunEzvit.TabIndex = 15;
			this.uCh_RunEzvit.Text = "Запустити програму після виконання";
			this.uCh_RunEzvit.CheckedChanged += new System.EventHandler(this.uCh_RunEzvit_CheckedChanged);
			// 
			// pnlMain
			// 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 159);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(628, 237);
			this.pnlMain.TabIndex = 15;
			this.pnlMain.PaintClient += new System.Windows.Forms.PaintEventHandler(this.pnlMain_PaintClient);
			// 
			// btOk
			// 
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOk.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.btOk.Appearance.Options.UseFont = true;
			this.btOk.AutoWidthInLayoutControl = true;
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btOk.Location = new System.Drawing.Point(448, 6);
			this.btOk.Name = "btOk";
			this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 9;
			this.btOk.Text = "ОК";
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F);
			this.btCancel.Appearance.Options.UseFont = true;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btCancel.Location = new System.Drawing.Point(538, 7);
			this.btCancel.Name = "btCancel";
			this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 2;
			this.btCancel.Text = "Скасувати";
			// 
			// FmWork
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(628, 435);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlHeader2);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlFooter);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FmWork";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.pnlFooter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCb_NAME_OPER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCb_NAME_REPEAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCh_activate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDT_WAIT)).EndInit();
			this.pnlHeader2.ClientArea.ResumeLayout(false);
			this.pnlHeader2.ClientArea.PerformLayout();
			this.pnlHeader2.ResumeLayout(false);
			this.pnlHeader.ClientArea.ResumeLayout(false);
			this.pnlHeader.ClientArea.PerformLayout();
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCh_ForceShutDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCh_RunEzvit)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlFooter;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uCb_NAME_OPER;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uCb_NAME_REPEAT;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_activate;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDT_WAIT;
		private Infragistics.Win.Misc.UltraLabel uLweek;
		private Infragistics.Win.Misc.UltraPanel pnlHeader2;
		private Infragistics.Win.Misc.UltraPanel pnlHeader;
		private Infragistics.Win.Misc.UltraPanel pnlMain;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_ForceShutDown;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_RunEzvit;
		private DevExpress.XtraEditors.SimpleButton btOk;
		private DevExpress.XtraEditors.SimpleButton btCancel;
	}
}
