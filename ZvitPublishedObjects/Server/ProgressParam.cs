using System;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The progress of a long server operation, kept by IProgress under its Id; a server object, so that the client
	/// that holds it (as ArchiveParams.Progress) reads the values the operation writes while it runs.
	/// </summary>
	public class ProgressParam : MarshalByRefObject, IProgressParam
	{
		public string Error { get; set; }
		public int ErrorCount { get; set; }
		public Guid Id { get; set; }
		public int ProgressCur { get; set; }
		public int ProgressMax { get; set; }
		public int Stage { get; set; }
		public bool StopProcess { get; set; }
		public ProgressState State { get; set; }
		public string TextCur { get; set; }
		public object ExtInfo { get; set; }
		public int DocumentsProcessed { get; set; }
		public int ItemsProcessed { get; set; }
	}
}
