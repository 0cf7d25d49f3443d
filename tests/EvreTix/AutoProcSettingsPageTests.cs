using System;
using System.Collections.Generic;
using System.IO;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using EvreTix.CorrespondenceJournal.Settings;
using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace Tests.EvreTix
{
	/// <summary>
	/// The settings of a job of the automatic processing as the journal handles them: the settings make their page,
	/// the page shows them and writes back what the user types, and the settings are kept in the user's folder and
	/// read back by the next run.
	/// </summary>
	public class AutoProcSettingsPageTests : IDisposable
	{
		private readonly string _SavedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		private readonly string _ConfigHome = Path.Combine(Path.GetTempPath(), "s3apsett-config");

		public AutoProcSettingsPageTests()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _ConfigHome);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _SavedConfigHome);
			if (Directory.Exists(_ConfigHome))
				Directory.Delete(_ConfigHome, true);
		}

		[Fact]
		public void SamsungImportFoldersTypedOnItsPageAreKeptAndReadBack()
		{
			AutoImportFromSamsungSetting sett = new AutoImportFromSamsungSetting
			{
				PartnerDir = "/data/samsung/partners",
				ActivationDays = new List<int> { 1, 15 }
			};

			using (UCAutoImportSamsung page = Assert.IsType<UCAutoImportSamsung>(sett.CreateControl(null)))
			{
				page.DataBind();
				Assert.Equal("/data/samsung/partners", ((UltraTextEditor)page.Controls.Find("utPartners", true)[0]).Text);
				((UltraTextEditor)page.Controls.Find("utBills", true)[0]).Text = "/data/samsung/bills";
			}
			Assert.False(sett.IsInInitialState);
			sett.SaveSettings();

			AutoImportFromSamsungSetting read = new AutoImportFromSamsungSetting();
			read.LoadSettings();
			Assert.Equal("/data/samsung/partners", read.PartnerDir);
			Assert.Equal("/data/samsung/bills", read.BillsDir);
			Assert.Equal(new List<int> { 1, 15 }, read.ActivationDays);
		}

		/// <summary>The common settings bound again (as the journal rebinds them) keep receiving mail with all the encryption
		/// certificates: the choice was saved as off.</summary>
		[Fact]
		public void ReceivingWithAllCertificatesOutlivesTheCommonPageBoundAgain()
		{
			var sett = new global::ZvitShared.AutomaticProcessing.Settings.CommonSettings();
			using (new Tests.ZvitCorpGUI.ServedObjects().Serve<global::ZvitInterface.RTFDoc.IRTFs>("GetAutoprocThrdCnt", a => 1))
			using (UCCommon page = Assert.IsType<UCCommon>(sett.CreateControl(null)))
			{
				page.DataBind();
				sett.ReceiveEmail = true;
				sett.ReceiveEmailCertAll = true;
				page.DataBind();
			}
			Assert.True(sett.ReceiveEmailCertAll);
		}

		/// <summary>A click at the right edge of a row of the launch calendar ticks that row's last day: it ticked the next
		/// row's first.</summary>
		[Fact]
		public void AClickAtTheRightEdgeOfTheCalendarTicksThatRowsLastDay()
		{
			using (var plan = new UCActivationPlan())
			{
				plan.SelectedDays = new List<int> { 1 };
				var days = ((Infragistics.Win.Misc.UltraPanel)plan.Controls.Find("uPanelDays", true)[0]).ClientArea;
				typeof(System.Windows.Forms.Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(days, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, days.Width - 1, 1, 0) });
				Assert.Equal(new List<int> { 1, 6 }, plan.SelectedDays);
			}
		}

		/// <summary>A job's Календар запуску (Автоматична обробка) drops down its calendar of days and hours: it dropped down an empty box
		/// (the calendar hidden, then outside the box, where its page placed it).</summary>
		[Fact]
		public void TheLaunchCalendarDropsDownItsDaysAndHours()
		{
			using (var form = new System.Windows.Forms.Form())
			{
				var placement = new UCActivationPlacement();
				form.Controls.Add(placement);
				form.Show();
				placement.ButtonOpenCalendar.PerformClick();
				Assert.True(placement.Calendar.Visible);
				Assert.True(placement.Calendar.Parent.ClientRectangle.Contains(placement.Calendar.Bounds));
			}
		}

		/// <summary>A rule's tax-ID mapping changed where it stands (as Редагувати changes a field of the same tables) leaves
		/// the next rule's required mapping as it was.</summary>
		[Fact]
		public void AnEditedTaxIdMappingLeavesTheNextRulesMappingAsItWas()
		{
			using (new Tests.ZvitCorpGUI.ServedObjects().Serve<global::ZvitInterface.RTFDoc.IRTFs>("get_StatusNames", a => new Dictionary<int, global::ZvitInterface.RTFDoc.RDStatusDescr>()))
			{
				var first = new global::ZvitInterface.AutoIncomingQUAVOTRARule();
				new global::EvreTix.CorrespondenceJournal.Settings.IncomingQUAVOTRA.FormIncomingQUAVOTRARule(first).Dispose();
				first.Items[0].Fields[0].OutFieldName = "SIDE_EDRPOU_P";
				var next = new global::ZvitInterface.AutoIncomingQUAVOTRARule();
				new global::EvreTix.CorrespondenceJournal.Settings.IncomingQUAVOTRA.FormIncomingQUAVOTRARule(next).Dispose();
				Assert.Equal("SIDE_EDRPOU_K", next.Items[0].Fields[0].OutFieldName);
			}
		}
	}
}
