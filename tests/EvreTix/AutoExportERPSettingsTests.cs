using System;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using EvreTix.CorrespondenceJournal.Settings;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.AutomaticProcessing.Settings;

namespace Tests.EvreTix
{
	/// <summary>
	/// The journal's page of the automatic export to the accounting program: started from the program's add-in, the page
	/// takes its database as the export's target; started on its own, the saved target is dropped and the page locked.
	/// </summary>
	public class AutoExportERPSettingsTests
	{
		[Fact]
		public void ThePageTakesTheAccountingDatabaseTheClientWasStartedFrom()
		{
			Guid startup = ERPHelper.StartupGuid;
			string firmName = Globals.CurrentFirmName;
			Guid factory = Guid.NewGuid();
			try
			{
				using (new Tests.ZvitCorpGUI.ServedObjects().Serve<global::ZvitInterface.RTFDoc.IRTFTmpl>("GetHBSDOCSpr", args => new global::ZvitData.RTFTmplDS.HBSDOCDataTable()))
				{
					ERPHelper.StartupGuid = factory;
					Globals.CurrentFirmName = "ТОВ Облік";
					AutoExportERPDocSett sett = new AutoExportERPDocSett { ERPGuid = "" };
					using (UCAutoExportERPDocSett page = Assert.IsType<UCAutoExportERPDocSett>(sett.CreateControl(null)))
					{
						page.DataBind();
						Assert.Equal("ТОВ Облік", ((UltraTextEditor)page.Controls.Find("utxtERPConnections", true)[0]).Text);
						Assert.True(((UltraPanel)page.Controls.Find("upSettings", true)[0]).Enabled);
					}
					Assert.Equal(factory.ToString("N"), sett.ERPGuid);

					ERPHelper.StartupGuid = Guid.Empty;
					using (UCAutoExportERPDocSett page = Assert.IsType<UCAutoExportERPDocSett>(sett.CreateControl(null)))
					{
						page.DataBind();
						Assert.Equal("Оберіть облікову систему", ((UltraTextEditor)page.Controls.Find("utxtERPConnections", true)[0]).Text);
						Assert.False(((UltraPanel)page.Controls.Find("upSettings", true)[0]).Enabled);
					}
					Assert.Equal(string.Empty, sett.ERPGuid);
				}
			}
			finally
			{
				ERPHelper.StartupGuid = startup;
				Globals.CurrentFirmName = firmName;
			}
		}
	}
}
