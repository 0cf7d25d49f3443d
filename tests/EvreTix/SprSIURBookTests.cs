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
    /// the firm's tank gauge readings the server keeps (HBTANKSTATE), then, on the second group, the flow meters'.
    /// </summary>
    public class SprSIURBookTests
    {
        [Fact]
        public void TheGroupsShowTheFirmsTankAndPumpReadings()
        {
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = 7;
            var asked = new List<string>();
            try
            {
                using (new ServedObjects()
                    .Serve<IProtect>("CanRunModule", a => false)
                    .Serve<IRefBook>("GetSprTable", a =>
                    {
                        asked.Add(a[0] + " " + a[1] + " " + a[2]);
                        var table = new DataTable((string)a[0]);
                        table.Columns.Add("SERIAL", typeof(string));
                        table.Rows.Add((string)a[0] == "HBTANKSTATE" ? "T-1" : "P-1");
                        return table;
                    }))
                using (var view = new UCSIURSpr())
                {
                    Assert.Equal(new[] { "HBTANKSTATE IDORG 7" }, asked);
                    Assert.Equal("T-1", view.GetSprRecord()["SERIAL"]);
                    var groups = (UltraListView)typeof(UCSIURSpr).GetField("ulvGrp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    groups.Items[1].Activate();
                    Assert.Equal("HBPUMPSTATE IDORG 7", asked[1]);
                    Assert.Equal("P-1", view.GetSprRecord()["SERIAL"]);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
            }
        }
    }
}
