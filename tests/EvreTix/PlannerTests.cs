using System;
using System.IO;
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
	}
}
