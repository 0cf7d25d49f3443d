/*
 * Runs archive creation on a worker thread while the calling UI thread keeps processing window
 * messages and copies the shared progress values onto a progress control. The worker puts its
 * result in archives and any exception in _exception. SaveArchive reads that exception only after
 * the thread has ended, shows its message and clears it, and removes the progress entry by the id
 * it captured before starting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using MELVILIA.Config;

using ZvitInterface;
using ZvitInterface.Archive;

using ZvitClientInterface;

namespace EvreTix.ArchiveMngr
{
	public class ArchiveSaver
	{
		public List<ArchiveItem> archives = new List<ArchiveItem>();
		private Thread ArchTh;
		private Exception _exception;

		public void SaveArchive(ZvitInterface.Archive.ArchiveParams Params, object wait)
		{
			IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
			Guid progressId = Params.Progress.Id;
			try
			{
				ArchTh = new Thread(new ParameterizedThreadStart(CRTArchive));
				ArchTh.Start(Params);
				// Join with a 30 ms timeout returns false while the worker is still running, so
				// this loop polls about every 30 ms and calls DoEvents to keep the form
				// responsive.
				while (!ArchTh.Join(30))
				{
					Application.DoEvents();
					if (Params.Progress.ProgressCur <= Params.Progress.ProgressMax)
					{
						((UCProgress)wait).UpdateProgress((UCProgress)wait, Params.Progress.ProgressMax, Params.Progress.ProgressCur, "");
						if(!String.IsNullOrEmpty(Params.Progress.TextCur)) ((UCProgress)wait).Caption = Params.Progress.TextCur;
					}
				}

				((UCProgress)wait).UpdateProgress((UCProgress)wait, 100, 100, "");
			}
			catch { }
			progress.DelProgressParam(progressId);
			if (_exception != null)
			{
				MsgBox.Show(_exception.Message, MessageBoxIcon.Hand);
				_exception = null;
			}
		}
		void CRTArchive(object data)
		{
			try
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = MELVILIAEnvironment.AppCulture;
				System.Threading.Thread.CurrentThread.CurrentUICulture = MELVILIAEnvironment.AppCulture;

				IRDHistory history = MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>();
				// The cast relies on SaveArchive passing the ArchiveParams as the thread start
				// argument.
				archives = history.CreateArchive((ZvitInterface.Archive.ArchiveParams)data, true);
			}
			catch (Exception exc)
			{
				_exception = exc;
			}

		}
	}
}
