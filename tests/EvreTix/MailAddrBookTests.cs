using System;
using System.Collections.Generic;
using System.Reflection;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The mail's address book (Mail.UCAddrBook) as the main window's item mnuAddrBook opens it on the firm's own addresses:
    /// refreshed, it lists the addresses of that kind the server's IZMail keeps for the firm.
    /// </summary>
    public class MailAddrBookTests
    {
        [Fact]
        public void TheMenuItemListsTheFirmsOwnAddresses()
        {
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
            var asked = new List<MailAddrType>();
            try
            {
                using (var main = new ezvit.FormMain())
                using (new ServedObjects()
                    .Serve<IProtect>("GetEnabledModules", a => new List<int>())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IZMail>("GetAddrListByType", a =>
                    {
                        asked.Add((MailAddrType)a[0]);
                        var addresses = new MailAddrBookDS.ADDRBOOKDataTable();
                        MailAddrBookDS.ADDRBOOKRow row = addresses.NewADDRBOOKRow();
                        row.RCVEMAIL = "office@svitanok.ua";
                        addresses.AddADDRBOOKRow(row);
                        return addresses;
                    }))
                {
                    Globals.CurrentFirm = 2;
                    Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 2 };
                    SubSystemAccess.ResetCache();
                    Assert.True(main.RunCommand("mnuAddrBook"));
                    var book = Assert.IsType<global::EvreTix.Mail.UCAddrBook>(Assert.Single(main.TabUserControls));
                    book.RefreshView();

                    Assert.Equal(MailAddrType.AddrLocal, asked[asked.Count - 1]);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Mail.UCAddrBook)
                        .GetField("ultraGrid1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
                    Assert.Equal("office@svitanok.ua", grid.Rows[0].Cells["RCVEMAIL"].Value);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
