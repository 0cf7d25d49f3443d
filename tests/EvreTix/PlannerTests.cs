using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface.Archive;
using ZvitInterface.planner;
using EvreTix.Planner;
using EvreTix.Planner.TaskEditors;

namespace Tests.EvreTix
{
	/// <summary>
	/// A task added in the planner: the task form (FmWork) asks PlannerHelper for the editor of the chosen kind,
	/// hands it the task, and before saving lets it write its settings into the task.
	/// </summary>
	public class PlannerTests
	{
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
		/// A task added in the task form (FmWork, a new task): repeated daily at an hour already passed today, it comes
		/// due at that hour tomorrow; repeated weekly from a day ten days back, it comes due on that weekday two weeks
		/// later. No first-commit file publishes the planner service (IPlanner), so its list of task kinds is served.
		/// </summary>
		[Fact]
		public void ATaskAddedComesDueAtItsNextRepeat()
		{
			using (new ServedObjects().Serve<IPlanner>("GetPlannerTaskNames", a => new Dictionary<TaskType, string> { { TaskType.RST, "Звіт" } }))
			{
				Func<int, DateTime, PlannerItem> add = (repeat, wait) =>
				{
					using (var form = new FmWork())
					{
						BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
						((UltraComboEditor)typeof(FmWork).GetField("uCb_NAME_REPEAT", hidden).GetValue(form)).SelectedIndex = repeat;
						((UltraDateTimeEditor)typeof(FmWork).GetField("uDT_WAIT", hidden).GetValue(form)).DateTime = wait;
						typeof(FmWork).GetMethod("btOk_Click", hidden).Invoke(form, new object[] { null, EventArgs.Empty });
						Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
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
		}
	}
}
