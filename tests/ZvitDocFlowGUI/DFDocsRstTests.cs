using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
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
        // The export's ask of the server: the file's name, the register's parameters and the columns' headers.
        private static (string file, DFDocSeekRstParams seek, List<RstColumnHeader> headers) _Exported;

        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            GalsaRixTypes asked = GalsaRixTypes.Undefined;
            Opened(prms => asked = prms.RstType, (rst, grid) =>
            {
                Assert.Equal(GalsaRixTypes.DF, asked);
                Assert.Equal(new[] { "РН-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
            });
        }

        /// <summary>
        /// The export to Excel (the register's tool exportExcel): the file chosen in the save dialog is asked of the server
        /// with the register's parameters and its shown columns, the server's temporary file is written to it, and the
        /// user is told the export is done.
        /// </summary>
        [Fact]
        public void TheExportWritesTheServersFileUnderTheChosenName()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dfdocs-export-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "rst.xlsx");
            // the save dialog answered with the file, then the box that tells the export is done
            Timer answer = global::Tests.EvreTix.MailBoxTests.FileDialogAnswer("Save", name => file);
            var done = new Timer { Interval = 200 };
            bool told = false;
            done.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                done.Stop();
                told = true;
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            _Exported = default;
            try
            {
                Opened(prms => { }, (rst, grid) =>
                {
                    answer.Start();
                    done.Start();
                    // what the main window's tool click runs: the view's <key>_Execute
                    typeof(UCDFDocsRst).GetMethod("exportExcel_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rst, new object[] { new ButtonTool("exportExcel") });
                });
                Assert.Equal(file, _Exported.file);
                Assert.Equal(GalsaRixTypes.DF, _Exported.seek.RstType);
                Assert.Contains("DOCNUM", _Exported.headers.SelectMany(h => h.NestedColums).Select(c => c.FieldName));
                Assert.Equal(new byte[] { 0x50, 0x4B, 3, 4 }, System.IO.File.ReadAllBytes(file));
                Assert.True(told);
            }
            finally
            {
                answer.Dispose();
                done.Dispose();
                System.IO.Directory.Delete(folder, true);
            }
        }

        private static void Opened(Action<DFDocSeekRstParams> asked, Action<UCDFDocsRst, UltraGrid> check)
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
                    services.Add<IProgress>((method, args) => method == "ReadTempFileStream" ? new byte[] { 0x50, 0x4B, 3, 4 } : null);
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        var prms = (DFDocSeekRstParams)args[0];
                        // the sums the register asks apart: none
                        if (method == "GetGalsaRix3")
                            return ((DataTable)null, prms);
                        if (method == "GetRstExportedXLS")
                        {
                            _Exported = ((string)args[4], prms, (List<RstColumnHeader>)args[1]);
                            return Guid.NewGuid();
                        }
                        asked(prms);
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
                            try { check(rst, (UltraGrid)rst.Controls.Find("ugDocs", true).Single()); }
                            finally { ExciseLicenseRstTests.StopDelayTimer(rst); }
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
