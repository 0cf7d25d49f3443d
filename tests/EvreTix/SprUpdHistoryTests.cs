using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvreTix.Spr;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// The update histories, past the licence check, as the main window's menu items run them: the program's (UCUpdHistory) lists the versions without
    /// their descriptions and fetches a version's description when its row is first activated, and keeps it; the
    /// forms' (UCUpdTmplHistory) tells when the forms were last updated.
    /// </summary>
    public class SprUpdHistoryTests
    {
        [Fact]
        public void AVersionsDescriptionIsFetchedOnceWhenItsRowIsActivated()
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
                services.Add<IProtect>((method, args) =>
                {
                    if (method != "CanRunModule")
                        args[5] = null;
                    return false;
                });
                var fetched = new List<long>();
                services.Add<IManageUsersData>((method, args) =>
                {
                    if (method == "GetUpdHistoryBlob")
                    {
                        fetched.Add((long)args[0]);
                        return Encoding.ASCII.GetBytes(@"{\rtf1\ansi Version " + args[0] + @"\par}");
                    }
                    var table = new DataTable();
                    table.Columns.Add("CODE", typeof(long));
                    table.Columns.Add("ENDVER", typeof(string));
                    table.Columns.Add("COMM", typeof(object));
                    table.Rows.Add(1L, "9.1.1", null);
                    table.Rows.Add(2L, "9.1.2", null);
                    return table;
                });

                using (var main = new FormMain())
                {
                    // What mnuUpdHistory's handler runs once CanRunModule allows HELP_SUBSYS.
                    UCUpdHistory.Run(main);
                    var view = Assert.IsType<UCUpdHistory>(main.TabUserControls.Single());
                    var grid = (UltraGrid)typeof(UCUpdHistory).GetField("uGridUpdHist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    var viewer = (RichTextBox)typeof(UCUpdHistory).GetField("uteCOMMENT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    var versions = (BindingSource)typeof(UCUpdHistory).GetField("bsUpdHistory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal(2, grid.Rows.Count);

                    // A click on a row: the list's position and the grid's active row move together.
                    Click(versions, grid, 1);
                    Assert.Equal(new[] { 2L }, fetched.Skip(fetched.Count - 1));
                    Assert.Equal("Version 2", viewer.Text.Trim());

                    Click(versions, grid, 0);
                    Click(versions, grid, 1);
                    Assert.Equal(1, fetched.Count(c => c == 2L));
                    Assert.Equal("Version 2", viewer.Text.Trim());
                }
            }
        }

        [Fact]
        public void TheFormsUpdateJournalTellsWhenTheFormsWereLastUpdated()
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
                services.Add<IProtect>((method, args) =>
                {
                    if (method != "CanRunModule")
                        args[5] = null;
                    return false;
                });
                services.Add<IManageUsersData>((method, args) =>
                {
                    var table = new DataTable();
                    if (method == "GetFormver")
                    {
                        table.Columns.Add("GETUPD", typeof(int));
                        table.Columns.Add("GETUPDDATE", typeof(DateTime));
                        table.Rows.Add(1, new DateTime(2026, 12, 14, 9, 30, 0));
                        return table;
                    }
                    table.Columns.Add("CODE", typeof(long));
                    table.Columns.Add("RELEASEFORM", typeof(object));
                    return table;
                });

                using (var main = new FormMain())
                {
                    // What mnuUpdTmplHistory's handler runs once CanRunModule allows HELP_SUBSYS.
                    UCUpdTmplHistory.Run(main);
                    var view = Assert.IsType<UCUpdTmplHistory>(main.TabUserControls.Single());
                    var status = (Control)typeof(UCUpdTmplHistory).GetField("ultraLabel3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal("Бланки оновлено станом на: 14.12.2026 09:30", status.Text);
                }
            }
        }

        private static void Click(BindingSource list, UltraGrid grid, int index)
        {
            list.Position = index;
            grid.ActiveRow = grid.Rows[index];
        }
    }
}
