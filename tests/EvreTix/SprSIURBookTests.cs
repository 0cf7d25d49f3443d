using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Infragistics.Win.UltraWinListView;
using EvreTix.Spr.HBSIURSpr;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The SIUR readings' book (UCSIURSpr): with the licence refusing, nothing is loaded from the service, and it shows
    /// the firm's tank gauge readings the server keeps (HBTANKSTATE), then, on the second group, the flow meters' (the
    /// server's RefBook over the PostgreSQL test database).
    /// </summary>
    public class SprSIURBookTests
    {
        // The firm's and its readings' codes, far above what the sequences hand out.
        private const long Firm = 920000852, Reading = 920000852;

        [Fact]
        public void TheGroupsShowTheFirmsTankAndPumpReadings()
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBTANKSTATE WHERE IDORG = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBPUMPSTATE WHERE IDORG = @org", "org", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBTANKSTATE (CODE, IDORG, TANKUID) VALUES (@code, @org, 'T-1')", "code", Reading, "org", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBPUMPSTATE (CODE, IDORG, PUMPSERIAL) VALUES (@code, @org, 'P-1')", "code", Reading, "org", Firm);
            var server = new global::ZvitPublishedObjects.Server.RefBook();
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            var asked = new List<string>();
            try
            {
                using (new ServedObjects()
                    .Serve<IProtect>("CanRunModule", a => false)
                    .Serve<IRefBook>("GetSprTable", a =>
                    {
                        asked.Add(a[0] + " " + a[1] + " " + a[2]);
                        return server.GetSprTable((string)a[0], (string)a[1], a[2]);
                    }))
                using (var view = new UCSIURSpr())
                {
                    Assert.Equal(new[] { "HBTANKSTATE IDORG " + Firm }, asked);
                    Assert.Equal("T-1", new Dictionary<string, object>(view.GetSprRecord(), System.StringComparer.OrdinalIgnoreCase)["TANKUID"]); // PostgreSQL names the columns in lower case
                    var groups = (UltraListView)typeof(UCSIURSpr).GetField("ulvGrp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    groups.Items[1].Activate();
                    Assert.Equal("HBPUMPSTATE IDORG " + Firm, asked[1]);
                    Assert.Equal("P-1", new Dictionary<string, object>(view.GetSprRecord(), System.StringComparer.OrdinalIgnoreCase)["PUMPSERIAL"]);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
            }
        }
    }
}
