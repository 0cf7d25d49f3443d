using System;
using System.Collections.Generic;
using System.IO;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitShared.Mechanics;
using EvreTix.CorrespondenceJournal.Processors;

namespace Tests.EvreTix
{
	/// <summary>
	/// The monitor of the automatic processing uploads each organisation's import folder to the service
	/// (APMonitor's Controller runs SendDocsToServerProcItem): every file goes to the service's import folder of
	/// the organisation and leaves the client's folder, while the organisation's import is held back.
	/// </summary>
	public class SendDocsToServerTests
	{
		static SendDocsToServerTests()
		{
			MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IAPServiceControl), typeof(APServiceControl).AssemblyQualifiedName, null, null, true);
		}

		[Fact]
		public void ImportFolderFilesGoToTheServiceAndLeaveTheClient()
		{
			const long Org = 900000301;
			string local = Path.Combine(Path.GetTempPath(), "s3mail-upload-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(local);
			File.WriteAllText(Path.Combine(local, "a.xml"), "<DECLAR>1</DECLAR>");
			File.WriteAllBytes(Path.Combine(local, "b.pdf"), new byte[3 * 1024 * 1024 + 5]);
			string server = APServiceControl.ImportFolder("90000301", "2");
			if (Directory.Exists(server))
				Directory.Delete(server, true);

			var log = new List<string>();
			bool heldWhileSending = false;
			var item = new SendDocsToServerProcItem(
				new List<LocalPathSettingsItem> { new LocalPathSettingsItem { Code = Org, EDRPOU = "90000301", Dept = "2", Path = local } },
				() => { heldWhileSending |= APServiceControl.IsImportBlocked(Org); return false; });
			item.LoggerEvent += (sender, args) => log.Add(args.Text);
			item.Run();

			Assert.True(heldWhileSending);
			Assert.False(APServiceControl.IsImportBlocked(Org));
			Assert.Empty(Directory.GetFiles(local));
			Assert.Equal("<DECLAR>1</DECLAR>", File.ReadAllText(Path.Combine(server, "a.xml")));
			Assert.Equal(3 * 1024 * 1024 + 5, new FileInfo(Path.Combine(server, "b.pdf")).Length);
			Assert.Equal(2, Directory.GetFiles(server).Length);
			Assert.Contains(log, text => text.EndsWith("Передано документів - 2."));
		}

		/// <summary>An organisation whose import folder is not there (not made yet, or removed) has its import let go.</summary>
		[Fact]
		public void AMissingImportFolderLetsTheImportGo()
		{
			const long Org = 900000302;
			string local = Path.Combine(Path.GetTempPath(), "s3mail-upload-" + Guid.NewGuid().ToString("N"));
			var item = new SendDocsToServerProcItem(
				new List<LocalPathSettingsItem> { new LocalPathSettingsItem { Code = Org, EDRPOU = "90000302", Dept = "", Path = local } }, () => false);
			item.Run();

			Assert.False(APServiceControl.IsImportBlocked(Org));
		}
	}
}
