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
    /// refreshed, it lists the addresses of that kind the server's IZMail keeps for the firm (ZMail over the PostgreSQL test
    /// database).
    /// </summary>
    public class MailAddrBookTests
    {
        // The firm's and its address's codes, far above what the sequences hand out.
        private const long Firm = 920000851, Addr = 920000851;

        [Fact]
        public void TheMenuItemListsTheFirmsOwnAddresses()
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE CODE = @code", "code", Addr);
            global::ZvData.DB.ExecuteNC("INSERT INTO ADDRBOOK (CODE, RCVEMAIL, RCVORG, RCVTYPE) VALUES (@code, 'office@svitanok.ua', @org, @type)",
                "code", Addr, "org", Firm, "type", (int)MailAddrType.AddrLocal);
            var server = new global::ZvitPublishedObjects.Server.ZMail();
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
                        return server.GetAddrListByType((MailAddrType)a[0], (long)a[1], (string)a[2], (bool)a[3], (string)a[4]);
                    }))
                {
                    Globals.CurrentFirm = Firm;
                    Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
                    SubSystemAccess.ResetCache();
                    Assert.True(main.RunCommand("mnuAddrBook"));
                    var book = Assert.IsType<global::EvreTix.Mail.UCAddrBook>(Assert.Single(main.TabUserControls));
                    book.RefreshView();

                    Assert.Equal(MailAddrType.AddrLocal, asked[asked.Count - 1]);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Mail.UCAddrBook)
                        .GetField("ultraGrid1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
                    Assert.Contains(grid.Rows, r => (string)r.Cells["RCVEMAIL"].Value == "office@svitanok.ua");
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
