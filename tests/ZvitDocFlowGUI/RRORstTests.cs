using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The register of the cash registers' (RRO/PRRO) documents: its menu item is refused by the licence stand-in; past the
    /// check (what the item runs once the licence allows its module) it lists the documents the server gives for its type.
    /// </summary>
    public class RRORstTests
    {
        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    services.Add<IReps>((method, args) =>
                    {
                        if (method == "GetCardSttNames")
                            return new DocJournalDS.CARDSENDSTTDataTable();
                        if (method != "GetRROGrp")
                            return null;
                        // the groups of the cash registers' forms, for the panel's list
                        var groups = new DataTable();
                        groups.Columns.Add("CODE", typeof(int));
                        groups.Columns.Add("NAME");
                        groups.Rows.Add(1, "J13 Звіти РРО");
                        return groups;
                    });
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null);
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetMinGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        asked = prms.RstType;
                        var ds = new DataSet();
                        DataTable query = ds.Tables.Add("query");
                        query.Columns.Add("CODE", typeof(long));
                        query.Columns.Add("DOCNUM");
                        query.Columns.Add("STATUS", typeof(int));
                        query.Columns.Add("SENDSTT", typeof(int));
                        query.Columns.Add("CHARCODE");
                        query.Columns.Add("FCODE", typeof(long)); // the card's form, which the menu reads of the current row
                        query.Rows.Add(801L, "Z-12", 0, 0, "J1312001", 5L);
                        ds.Tables.Add("EXTRACTION").Columns.Add("IDPARENT", typeof(long));
                        return (new LightweightSerializableDS<DataSet>(ds), prms);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        Assert.False(main.RunCommand("mnuRRORst"));
                        // what mnuRRORst's handler runs once CanRunModule allows LinkedDocument1
                        UCRRORst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCRRORst>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(GalsaRixTypes.ZRIPAZV, asked);
                        Assert.Equal(new[] { "Z-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                        ExciseLicenseRstTests.StopDelayTimer(rst);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                // the register's kept settings (named after the firm and the user)
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                foreach (string file in System.IO.Directory.GetFiles(settings, "UCRRORst*.xml"))
                    System.IO.File.Delete(file);
            }
        }
    }
}
