using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Config;
using Xunit;
using ZvitInterface.Archive;
using ZvitInterface.Backup;
using ZvitInterface.planner;
using EvreTix.Planner;
using EvreTix.Planner.TaskEditors;

namespace Tests.EvreTix
{
	/// <summary>
	/// A task added in the planner: the task form (FmWork) offers the kinds of tasks of the server's planner
	/// (ZvitPublishedObjects.Server.Planner, as ifaces.config publishes it), asks PlannerHelper for the editor of the
	/// chosen kind, hands it the task, and before saving lets it write its settings into the task.
	/// </summary>
	public class PlannerTests
	{
		static PlannerTests()
		{
			MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
			MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IPlanner), "ZvitPublishedObjects.Server.Planner, ZvitPublishedObjects", null, null, false);
		}

		private static PlannerItem NewTask(TaskType kind, System.Collections.ICollection settings)
		{
			return new PlannerItem(kind, 1, WorkState.ACTIVE, Repeat.DAILY, true, DateTime.Today.AddDays(1).AddHours(6),
				false, true, false, settings);
		}

		[Fact]
		public void ArchiveTaskKeepsItsFolderAndHowManyArchivesStay()
		{
			string folder = Path.Combine(Path.GetTempPath(), "s3mail-planner-arc");
			Directory.CreateDirectory(folder);
			PlannerItem task = NewTask(TaskType.ARH, new ArchiveTaskSettings { ArchivePath = folder, ArchiveCount = 3 });

			IPlannerTaskEditor editor = PlannerHelper.GetTaskEditor(task);
			Assert.IsType<TaskEditorArchive>(editor);
			Assert.Same(task, editor.Item);

			// The editor shows the task's folder and count and writes them back, with the base check it shows.
			editor.RefreshPlannerItem();
			ArchiveTaskSettings saved = Assert.IsType<ArchiveTaskSettings>(task.TaskSettings);
			Assert.Equal(folder, saved.ArchivePath);
			Assert.Equal(3, saved.ArchiveCount);
			Assert.True(task.CheckBase);

			// A kind without an editor of its own (the report task) gets none.
			Assert.Null(PlannerHelper.GetTaskEditor(NewTask(TaskType.RST, null)));
		}

		/// <summary>
		/// A task added in the task form (FmWork, a new task) of the kinds the server's planner (IPlanner) offers:
		/// repeated daily at an hour already passed today, it comes due at that hour tomorrow; repeated weekly from a day
		/// ten days back, it comes due on that weekday two weeks later.
		/// </summary>
		[Fact]
		public void ATaskAddedComesDueAtItsNextRepeat()
		{
			Func<int, DateTime, PlannerItem> add = (repeat, wait) =>
			{
				using (var form = new FmWork())
				{
					Assert.Equal(TaskType.RST, (TaskType)Get<UltraComboEditor>(form, "uCb_NAME_OPER").Value);
					Get<UltraComboEditor>(form, "uCb_NAME_REPEAT").SelectedIndex = repeat;
					Get<UltraDateTimeEditor>(form, "uDT_WAIT").DateTime = wait;
					Ok(form);
					return form.PlannerItem;
				}
			};
			DateTime passed = DateTime.Now.AddHours(-1);
			PlannerItem daily = add(1, passed);
			Assert.Equal(Repeat.DAILY, daily.RepeatType);
			Assert.Equal(passed.AddDays(1), daily.DateWait);

			DateTime tenDaysBack = DateTime.Now.AddDays(-10);
			PlannerItem weekly = add(2, tenDaysBack);
			Assert.Equal(Repeat.WEEKLY, weekly.RepeatType);
			Assert.Equal(tenDaysBack.AddDays(14), weekly.DateWait);
		}

		/// <summary>
		/// A backup task added in the task form: its editor opens on the backups' folder the server keeps (IPlanner's
		/// backup settings, config/global.xml) with the user's organisation ticked, and the OK, another folder chosen, has
		/// the server check that it can write there and keep that folder for the backups.
		/// </summary>
		[Fact]
		public void ABackupTaskKeepsItsFolderAsTheServersFolderOfBackups()
		{
			System.Transactions.Transaction.Current = null;
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			string globalXml = Path.Combine(bin, "config", "global.xml");
			string oldGlobal = File.ReadAllText(globalXml);
			string kept = Path.Combine(Path.GetTempPath(), "s3mail-planner-bak1");
			string chosen = Path.Combine(Path.GetTempPath(), "s3mail-planner-bak2");
			Directory.CreateDirectory(kept);
			Directory.CreateDirectory(chosen);
			long user = global::ZvitClientInterface.Client.Globals.UserID;
			const long firm = 920001;
			ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '92000192', 'ТОВ Планувальник')", "code", firm);
			ZvData.DB.ExecuteNC("INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@usr, 1, @org)", "usr", user, "org", firm);
			try
			{
				IPlanner planner = new ZvitPublishedObjects.Server.Planner();
				planner.SaveConfigParam("BackupPath", kept);
				using (var form = new FmWork())
				{
					Get<UltraComboEditor>(form, "uCb_NAME_OPER").Value = TaskType.BACK;
					TaskEditorBackup editor = Assert.IsType<TaskEditorBackup>(form.TaskView);
					Assert.Equal(kept, editor.GetBackupPath);

					Get<UltraTextEditor>(editor, "utePathToBackUps").Text = chosen;
					Ok(form);
					BakFirms firms = Assert.IsType<BakFirms>(form.PlannerItem.TaskSettings);
					Assert.Equal(chosen, firms.BackupDir);
					Assert.Contains(firms, f => f.ORGCODE == firm);
				}
				string path;
				int count;
				planner.GetBackupSett(out path, out count);
				Assert.Equal(chosen, path);
			}
			finally
			{
				File.WriteAllText(globalXml, oldGlobal);
				Directory.Delete(kept);
				Directory.Delete(chosen);
				ZvData.DB.ExecuteNC("DELETE FROM REL_USER_ROLE_ORG WHERE IDORG = @org", "org", firm);
				ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", firm);
			}
		}

		/// <summary>
		/// A full backup task added in the task form while the server keeps two backups (a count below the 3..45 its
		/// editor's spinner takes): the editor opens, its spinner at the nearest count it takes.
		/// </summary>
		[Fact]
		public void AFullBackupTaskOpensWithTwoBackupsKept()
		{
			string globalXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "global.xml");
			string oldGlobal = File.ReadAllText(globalXml);
			try
			{
				new ZvitPublishedObjects.Server.Planner().SaveConfigParam("BackupCount", "2");
				using (var form = new FmWork())
				{
					Get<UltraComboEditor>(form, "uCb_NAME_OPER").Value = TaskType.BACK_FULL;
					TaskEditorFullBackup editor = Assert.IsType<TaskEditorFullBackup>(form.TaskView);
					Assert.Equal(3m, Get<System.Windows.Forms.NumericUpDown>(editor, "uneCountStor").Value);
				}
			}
			finally
			{
				File.WriteAllText(globalXml, oldGlobal);
			}
		}

		private static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Ok(FmWork form)
		{
			typeof(FmWork).GetMethod("btOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
		}
	}
}
