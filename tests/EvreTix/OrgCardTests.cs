using System.Linq;
using System.Reflection;
using ezvit;
using EvreTix.Org;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The current organisation's card (EvreTix.Org.UCOrg), past the licence check, as the main window's menu item runs it: it opens (its history's grid
    /// has the columns the card reads) with the organisation the server gives in the ORG row its general page's
    /// editors are bound to.
    /// </summary>
    public class OrgCardTests
    {
        [Fact]
        public void TheCardOpensWithTheOrganisationOnItsGeneralPage()
        {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    var orgs = new OrgDS();
                    if (method == "GetOrgListForLogin")
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "ТОВ Перша", "Перша");
                    else if (method == "GetOrgByCode")
                    {
                        var row = orgs.ORG.NewORGRow();
                        row.CODE = 11;
                        row.NAME = "ТОВ Перша";
                        row.SHORTNAME = "Перша";
                        row.EDRPOU = "12345678";
                        orgs.ORG.AddORGRow(row);
                        orgs.AcceptChanges();
                    }
                    else if (method == "CheckNewSentOrgHistory")
                        return false;
                    else
                        return null;
                    return orgs;
                });
                // the licence stand-in: no module enabled, every module refused
                services.Add<IProtect>((method, args) => method == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                services.Add<IReps>((method, args) => null);
                services.Add<global::ZvitInterface.RTFDoc.IRTFs>((method, args) => new RTFDocDS.RDSYSVALSDataTable());
                services.Add<IRefBook>((method, args) => null);

                using (var main = new FormMain())
                {
                    // What mnuOrg's handler runs once CanRunModule allows Org.
                    UCOrg.Run(main);
                    var card = (UCOrg)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCOrg>());
                    card.RefreshView();

                    System.Windows.Forms.Control Editor(string field) =>
                        (System.Windows.Forms.Control)typeof(UCOrg).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                    var org = (System.Windows.Forms.BindingSource)Editor("utxtShortName").DataBindings["Text"].DataSource;
                    var row = (System.Data.DataRowView)org.Current;
                    Assert.Equal("Перша", row[Editor("utxtShortName").DataBindings["Text"].BindingMemberInfo.BindingField]);
                    Assert.Equal("ТОВ Перша", row[Editor("utxtFullName").DataBindings["Text"].BindingMemberInfo.BindingField]);
                    Assert.Equal("12345678", row[Editor("utxtEdprou").DataBindings["Text"].BindingMemberInfo.BindingField]);
                }
            }
        }
    }
}
