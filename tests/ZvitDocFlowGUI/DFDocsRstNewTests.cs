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
    /// The document flow register UCDFDocsRstNew (a V2 register over UCRstBase): past the licence check (what the main
    /// window's item mnuDFDocsRstNew runs once the licence allows its module), it lists the documents the server gives for
    /// its type, each with the name of its state.
    /// </summary>
    public class DFDocsRstNewTests
    {
        // The service's answer, or the empty value of the member's type where the answer gives none (the register's menu
        // asks many flags and counts of the selected document).
        private static Func<string, object[], object> OrEmpty<T>(Func<string, object[], object> answer)
        {
            return (method, args) =>
            {
                Type type = typeof(T).GetMethods().First(m => m.Name == method).ReturnType;
                return answer(method, args) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            };
        }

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
                    services.Add<IReps>(OrEmpty<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable()
                        : method == "GetMinCardJournal" ? new DocJournalDS.CARDJOURNALOPERDataTable() : null));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the client's connection: none named, no Firebird database of its own
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    services.Add<IRTFTmpl>((method, args) => method == "GetHBSDOCSpr" ? new RTFTmplDS.HBSDOCDataTable() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<IRTFs>(OrEmpty<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null));
                    // an administrator: the tax invoices' templates are not asked
                    services.Add<IUser>((method, args) => method == "CheckUserAdministrator" ? true : (object)null);
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>(OrEmpty<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        asked = prms.RstType;
                        var ds = new DFDocsDS();
                        DFDocsDS.GALSARIXRow row = ds.GALSARIX.NewGALSARIXRow();
                        row.CODE = 701;
                        row.DOCNUM = "АКТ-12";
                        row.DOCDATE = new DateTime(2024, 4, 2);
                        row.SENDSTT = (int)DocSendStt.NotSend;
                        row.ROUTE = 0;
                        row.INTRASH = 0;
                        row.READONLYTMPL = 0;
                        row.IDORG = 11;
                        row.ROUTEEND = 0;
                        row.ISARCHIVE = 0;
                        row.ISCARD = 0;
                        row.PROCSPEC = 0;
                        row.SDOCTYPE = 10103;
                        row.CHARCODE = "ACT";
                        ds.GALSARIX.AddGALSARIXRow(row);
                        // the server gives the rows in the parameters it returns
                        prms.PrimaryGalsaRixDS = new LightweightSerializableDS<DFDocsDS>(ds);
                        prms.StatusNav = new Dictionary<long, RDStatusGroup>
                        {
                            { 11, new RDStatusGroup(11, new Dictionary<int, RDStatusDescr> { { (int)DocSendStt.NotSend, new RDStatusDescr { Name = "Не відправлено" } } }) }
                        };
                        return (new LightweightSerializableDS<DataSet>(ds), prms);
                    }));

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuDFDocsRstNew's handler runs once CanRunModule allows SubSysDFDocs.
                        UCDFDocsRstNew.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRstNew>());
                        try
                        {
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                            Assert.Equal(GalsaRixTypes.Reestr, asked);
                            Assert.Equal(new[] { "АКТ-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                            Assert.Equal("Не відправлено", grid.Rows[0].Cells["SENDSTTNAME"].Value);
                        }
                        finally
                        {
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                            rst.Dispose();
                        }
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
