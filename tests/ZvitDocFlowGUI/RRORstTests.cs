using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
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
using ZvitServerData;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The register of the cash registers' (RRO/PRRO) documents: its menu item is refused by the licence stand-in; past the
    /// check (what the item runs once the licence allows its module) it asks the server's IReps for the RRO forms' groups
    /// (those of the forms of the PRRO part 58) and IDFDocsV2 (DFDocsMgrV2 over the PostgreSQL test database) for its
    /// documents, and lists the organisation's RRO document with its sub-report under it.
    /// </summary>
    public class RRORstTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Form = 920000201, Card = 920000210;
        private const int Group = 920000;

        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN @card AND @card + 1", "card", Card);
                db.Execute(con, "DELETE FROM FORMPRT WHERE FORM BETWEEN @form AND @form + 1", "form", Form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN @form AND @form + 1", "form", Form);
                db.Execute(con, "DELETE FROM GROUPS WHERE CODE = @grp", "grp", Group);
                db.Execute(con, "INSERT INTO GROUPS (CODE, NAME) VALUES (@grp, 'J13 Звітність РРО')", "grp", Group);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, 'J1399901', 'Звіт РРО')", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form + 1, 'J1360101', 'Довільний документ')", "form", Form);
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form, 58, @grp)", "form", Form, "grp", Group);
                db.Execute(con, "INSERT INTO FORMPRT (FORM, PART, GRP) VALUES (@form + 1, 58, @grp)", "form", Form, "grp", Group);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card, 11, @form, 40, @date, 0, 0)",
                    "card", Card, "form", Form, "date", DateTime.Today);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, IDPARENT, PERTYPE, PERDATE, STATUS, SENDSTT) VALUES (@card + 1, 11, @form + 1, @card, 40, @date, 0, 0)",
                    "card", Card, "form", Form, "date", DateTime.Today);
            }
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
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the panel's lists and the documents' states: the server's DFDocParams and RTFs
                    var docParams = new global::ZvitPublishedObjects.Server.DFDocParams();
                    services.Add<IDFDocParams>((method, args) => typeof(IDFDocParams).GetMethod(method).Invoke(docParams, args));
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new global::ZvitPublishedObjects.Server.RTFs().StatusNames : null);
                    // the server's documents, as its TCP channel hands them over (the binary formatter)
                    var config = new global::ZvitPublishedObjects.Server.GlobalConfig();
                    services.Add<IGlobalConfig>((method, args) => config.GetType().GetMethod(method).Invoke(config, args));
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetMinGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        asked = prms.RstType;
                        var stream = new System.IO.MemoryStream();
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Serialize(stream, server.GetMinGalsaRix(ref prms));
                        stream.Position = 0;
                        return formatter.Deserialize(stream);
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
                        Assert.Equal(new[] { "J1399901" }, grid.Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray());
                        Assert.Equal(new[] { "J1360101" }, grid.Rows[0].ChildBands[0].Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray());
                        // Додати документ РРО (addrro, which the register offers) asks the form in its choice: the group of the
                        // RRO forms and the organisation's (J) forms in it; the user cancels
                        string[] offered = null;
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += delegate
                        {
                            var dialog = System.Windows.Forms.Application.OpenForms.OfType<global::EvreTix.Blnk.FormSelectReportRRO>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                                return;
                            timer.Stop();
                            var tree = (Infragistics.Win.UltraWinTree.UltraTree)dialog.Controls.Find("ultraTreeCat", true).Single();
                            tree.ActiveNode = tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single(n => Convert.ToInt32(n.Tag) == Group);
                            offered = ((UltraGrid)dialog.Controls.Find("ugRep3", true).Single()).Rows.Select(r => (string)r.Cells["CHARCODE"].Value).ToArray();
                            dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        };
                        bool jur = Globals.IsCurrFirmJur;
                        Globals.IsCurrFirmJur = true;
                        timer.Start();
                        try { main.GetMenuItemByName("addrro").PerformClick(); }
                        finally { timer.Dispose(); Globals.IsCurrFirmJur = jur; }
                        Assert.Equal(new[] { "J1360101", "J1399901" }, offered);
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
