using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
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
    /// The document flow register (UCDFDocsRst, a V2 register over UCRstBase): past the licence check, it lists the
    /// documents the server gives for the register's type (DF); its request of paper copies asks only for those not asked yet.
    /// </summary>
    public class DFDocsRstTests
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
                    services.Add<IReps>(OrDefault<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable()
                        : method == "GetMinCardJournal" ? new DocJournalDS.CARDJOURNALOPERDataTable() : null));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<ISignSettings>((method, args) => null);
                    services.Add<INakl>(OrDefault<INakl>((method, args) => null));
                    services.Add<IStartupConnect>(OrDefault<IStartupConnect>((method, args) => null));
                    services.Add<IRTFTmpl>((method, args) => method == "GetHBSDOCSpr" ? new RTFTmplDS.HBSDOCDataTable() : null);
                    services.Add<IRTFs>(OrDefault<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null));
                    services.Add<IUser>((method, args) => method == "CheckUserAdministrator" ? true : (object)null);
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        var prms = (DFDocSeekRstParams)args[0];
                        // the sums the register asks apart: none
                        if (method == "GetGalsaRix3")
                            return ((DataTable)null, prms);
                        asked = prms.RstType;
                        var ds = new DFDocsDS();
                        DFDocsDS.GALSARIXRow row = ds.GALSARIX.NewGALSARIXRow();
                        row.CODE = 601;
                        row.DOCNUM = "РН-12";
                        row.DOCDATE = new DateTime(2024, 4, 2);
                        row.SENDSTT = (int)DocSendStt.NotSend;
                        row.SDOCTYPE = (int)SDoc.RN;
                        row.ROUTE = 0;
                        row.IDORG = 11;
                        row.ROUTEEND = 0;
                        row.PROCSPEC = 0;
                        row.ISCARD = 1;
                        row.ISARCHIVE = 0;
                        // a received document (its tax office and partner states given): no sending asked of it
                        row.SENDDPA = 0;
                        row.SENDPERSON = 0;
                        row.INTRASH = 0;
                        row.READONLYTMPL = 0;
                        ds.GALSARIX.AddGALSARIXRow(row);
                        return (Serializer2.DataTableCustomFormatter.Serialize(ds.GALSARIX.Copy(), true), prms);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuDFDocsRst's handler runs once CanRunModule allows DocFlowRst.
                        UCDFDocsRst.Run();
                        using (var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRst>()))
                        {
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                            Assert.Equal(GalsaRixTypes.DF, asked);
                            Assert.Equal(new[] { "РН-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
        }

        [Fact]
        public void ThePaperCopiesAreAskedOnlyOfTheDocumentsNotAskedYet()
        {
            var states = new Dictionary<long, PrnQryStt> { { 1, PrnQryStt.Unknown }, { 2, PrnQryStt.Delivered }, { 3, PrnQryStt.Waiting } };
            var host = global::ZvitShared.GUIDispatchers.MsgBox.Host;
            global::ZvitShared.GUIDispatchers.MsgBox.Host = (text, caption, buttons, icon) => DialogResult.OK;
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IRTFs>((method, args) =>
                    {
                        if (method == "GetDocPrnStt")
                            return states[(long)args[0]];
                        if (method == "SaveDocPrnStt")
                            states[(long)args[0]] = (PrnQryStt)args[1];
                        return null;
                    });
                    new PrintQuerySender(new CtxDetached(), new List<long> { 1, 2 }, new List<long> { 3 }).SendQuery(false);
                }
            }
            finally
            {
                global::ZvitShared.GUIDispatchers.MsgBox.Host = host;
            }
            Assert.Equal(new[] { PrnQryStt.Sent, PrnQryStt.Delivered, PrnQryStt.Sent }, states.Values.ToArray());
        }

        // The server's answer, or the empty value of the method's type (false, 0) where the test gives none.
        private static Func<string, object[], object> OrDefault<T>(Func<string, object[], object> answer)
        {
            return (method, args) =>
            {
                Type type = typeof(T).GetMethods().First(m => m.Name == method).ReturnType;
                return answer(method, args) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            };
        }
    }
}
