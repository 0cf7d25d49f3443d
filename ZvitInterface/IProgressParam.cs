using System;

namespace ZvitInterface
{
	public interface IProgressParam
	{
		string Error { get; set; }
		int ErrorCount { get; set; }
		System.Guid Id { get; set; }
		int ProgressCur { get; set; }
		int ProgressMax { get; set; }
		int Stage { get; set; }
		bool StopProcess { get; set; }
		/// <summary>While StopProcess is set: whether the job waits (Pause) or ends (Stop).</summary>
		ProgressState State { get; set; }
		string TextCur { get; set; }
		object ExtInfo { get; set; }
		int DocumentsProcessed { get; set; }
		int ItemsProcessed { get; set; }
	}
}
