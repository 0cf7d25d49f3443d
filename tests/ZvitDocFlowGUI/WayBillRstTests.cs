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
using ZvitInterface.ExeCryptor;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The waybill register (a V2 register over UCRstBase): past the licence check (what the main window's item runs once
    /// the licence allows its module), it lists the waybills the server gives for the register's type, each with the name of its state.
    /// </summary>
    public class WayBillRstTests
    {
        [Fact]
        public void TheRegisterOpensWithTheServersWaybills()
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
                    services.Add<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable() : null);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null);
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        asked = prms.RstType;
                        var ds = new DFDocsDS();
                        DFDocsDS.GALSARIXRow row = ds.GALSARIX.NewGALSARIXRow();
                        row.CODE = 501;
                        row.DOCNUM = "ТТН-7";
                        row.DOCDATE = new DateTime(2024, 3, 5);
                        row.SENDSTT = (int)DocSendStt.NotSend;
                        row.SDOCTYPE = (int)SDoc.TONRegSingle;
                        row.ROUTE = 0;
                        row.INTRASH = 0;
                        row.READONLYTMPL = 0;
                        ds.GALSARIX.AddGALSARIXRow(row);
                        // the organisation's state names come with the rows
                        prms.StatusNav = new Dictionary<long, RDStatusGroup>
                        {
                            { 11, new RDStatusGroup(11, new Dictionary<int, RDStatusDescr> { { (int)DocSendStt.NotSend, new RDStatusDescr { Name = "Не відправлено" } } }) }
                        };
                        return (new LightweightSerializableDS<DataSet>(ds), prms);
                    });

                    using (var main = new FormMain())
                    {
                        // shown, as the program shows it, so that the register's tab loads
                        main.Show();
                        // What mnuWayBillRst's handler runs once CanRunModule allows GalsaRixWayBill.
                        UCWayBillRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCWayBillRst>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(GalsaRixTypes.WayBill, asked);
                        Assert.Equal(new[] { "ТТН-7" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                        Assert.Equal("Не відправлено", grid.Rows[0].Cells["SENDSTTNAME"].Value);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
        }
    }
}
