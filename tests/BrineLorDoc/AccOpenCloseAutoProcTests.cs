using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using BrineLorDoc.AccOpenClose;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using Journal = EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal;

namespace Tests.BrineLorDoc
{
	/// <summary>
	/// The automatic processing of the account notices: the journal the main menu opens (AutoProcJrn) runs the import from
	/// the settings' folder when AutoSendSett asks it and the signing and sending always; the import takes the folder's
	/// bank notices, moves an imported one to the imported files' folder and a refused one to the errors' folder.
	/// </summary>
	public class AccOpenCloseAutoProcTests
	{
		/// <summary>
		/// Every IMainWindow call reaches Invoke, which answers the listed members and returns
		/// NotSupportedException for any other, so an unexpected call fails the test.
		/// </summary>
		private sealed class MainWindow : RealProxy
		{
			/// <summary>
			/// The controls linked through LinkControl, in order; get_TabUserControls hands them
			/// out as a fresh array.
			/// </summary>
			public readonly List<UserControl> Tabs = new List<UserControl>();

			public MainWindow() : base(typeof(IMainWindow)) { }

			public override IMessage Invoke(IMessage msg)
			{
				var call = (IMethodCallMessage)msg;
				object result = null;
				switch (call.MethodName)
				{
					// Property getters arrive as get_ method names.
					case "get_TabUserControls": result = Tabs.ToArray(); break;
					case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
					case "ActivateControl": case "ApplySubSysSubColor": break;
					case "GetSubSysColor": result = System.Drawing.Color.White; break;
					default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
				}
				// Void calls return null as well; no out arguments are passed back.
				return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
			}
		}

		[Fact]
		public void TheMenusJournalRunsTheImportWhenTheSettingsAskItAndTheSendingAlwaysAndOpensOnce()
		{
			IMainWindow mainWindow = Globals.MainWindow;
			var savedCtx = Globals.Ctx;
			var window = new MainWindow();
			var sett = new AutoSendSett { AutoImport = true, RunInterval = 5 };
			// The file path is a non-public property, read by reflection so the test can restore
			// the file afterwards.
			string file = (string)typeof(AutoProcItemSettBase).GetProperty("SettingsFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sett);
			// null stands for "no file before", so finally deletes instead of rewriting.
			string kept = File.Exists(file) ? File.ReadAllText(file) : null;
			Journal journal = null;
			try
			{
				sett.SaveSettings();
				Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
				Globals.Ctx = new global::EvreTix.CtxProvider();
				var server = new global::ZvitPublishedObjects.Server.JournalEvents(); // the server's journal of events
				using (new ServedObjects().Serve<IJournalEvents>("GetLogInfo", a => server.GetLogInfo())
					.Serve<IJournalEvents>("GetAutoHandlerParams", a => server.GetAutoHandlerParams((long)a[0])))
				{
					// Run twice: the single tab asserted below shows only one journal was linked.
					AutoProcJrn.Run(Globals.MainWindow, new Dictionary<string, object>());
					AutoProcJrn.Run(Globals.MainWindow, new Dictionary<string, object>());

					journal = (Journal)Assert.Single(window.Tabs);
					// Import comes first because AutoImport is true; sending is always there.
					Assert.Equal(new[] { LogEnum.Automatic_Import, LogEnum.Automated_Sending }, journal.AutoProcRunner.AutoItemProcList.AllProcEnumList.ToArray());
					// RunInterval 5 is taken as minutes: 5 × 60 × 1000 = 300000 ms in the runner.
					Assert.Equal(5 * 60 * 1000, ((AutoProcRunner)journal.AutoProcRunner).Interval);
					// shown, the list's first row is the common settings by the view's own name (the server's log table names it too)
					journal.Preload();
					var items = (System.Data.DataTable)typeof(Journal).GetField("_DTItems", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal);
					Assert.Equal("Загальні налаштування", items.Select("CODE = " + (short)LogEnum.MOD_COMMON)[0]["NAME"]);
				}
			}
			finally
			{
				// journal stays null if the test failed before opening it.
				if (journal != null)
				{
					((Timer)typeof(Journal).GetField("_ClientTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(journal))?.Stop();
					(journal.AutoProcRunner as IRcvMailProcessorPresenter)?.DisposeUC();
					journal.Dispose();
				}
				if (kept == null)
					File.Delete(file);
				else
					File.WriteAllText(file, kept);
				Globals.MainWindow = mainWindow;
				Globals.Ctx = savedCtx;
			}
		}

		[Fact]
		public void TheImportMovesAnImportedNoticeToTheImportedFolderARefusedOneToTheErrorsAndLeavesOtherFiles()
		{
			// A GUID keeps each run's folder apart.
			string dir = Path.Combine(Path.GetTempPath(), "accoc-imp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// Each file holds its own name; the @F and @P files are notices, other.txt is not.
			foreach (string name in new[] { "@F0001.txt", "@P0002.xml", "other.txt" })
				File.WriteAllText(Path.Combine(dir, name), name);
			var item = new ImportFromDirProcItemMT { BankSubSys = true };
			item.InitAfterCreate(null, new AutoImportFromDiskSettMT { ImpDirName = dir, ImpErrorDirName = Path.Combine(dir, "err"),
				SaveImportedDocs = true, ImportedDocsDirName = Path.Combine(dir, "done") }, new global::EvreTix.CtxProvider());
			var asked = new List<string>();
			try
			{
				// The served import records each name it is asked for, throws for @P names and
				// returns a card for the rest.
				using (new ServedObjects().Serve<IReps>("ImportNBU2GNAUDoc", a =>
				{
					asked.Add((string)a[0]);
					if (((string)a[0]).StartsWith("@P"))
						throw new InvalidOperationException("refused");
					return new ZDocImpItem { pImpFilesCardCode = 7 };
				}))
					item.Run(null, null);

				// Sorted ordinally, so the order in which the item asks does not matter; other.txt
				// must never be asked for.
				Assert.Equal(new[] { "@F0001.txt", "@P0002.xml" }, asked.OrderBy(name => name, StringComparer.Ordinal).ToArray());
				Assert.True(File.Exists(Path.Combine(dir, "done", "@F0001.txt")));
				Assert.True(File.Exists(Path.Combine(dir, "err", "@P0002.xml")));
				// GetFiles lists files at the top level only, so the done and err folders don't
				// count: only other.txt is left.
				Assert.Equal(new[] { Path.Combine(dir, "other.txt") }, Directory.GetFiles(dir));
			}
			finally
			{
				// Recursive, so the done and err folders go too.
				Directory.Delete(dir, true);
			}
		}
	}
}
