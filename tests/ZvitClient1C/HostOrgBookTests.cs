using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitClient1C
{
    /// <summary>
    /// The add-in started by its host (the 1C host's stand-in, stubs/Host1C): the add-in registers with the host's
    /// object, and the host sends its organisations book; the add-in merges it into the server's organisations
    /// (IOrg.UpdateRawOrg): the host's organisation added with its name, one the host no longer has removed.
    /// </summary>
    public class HostOrgBookTests
    {
        [Fact]
        public void TheHostsOrganisationsReplaceTheServers()
        {
            var host = new global::Host1C.AddinHost();
            var book = new DataSet();
            DataTable hostOrgs = book.Tables.Add("ORG");
            hostOrgs.Columns.Add("EDRPOU");
            hostOrgs.Columns.Add("NAME");
            hostOrgs.Columns.Add("JUR", typeof(int));
            hostOrgs.Rows.Add("34554362", "ТОВ «Світанок»", 1);
            host.Books["ORG"] = book;

            var server = new DataSet();
            DataTable orgs = server.Tables.Add("ORG");
            orgs.Columns.Add("CODE", typeof(long));
            orgs.Columns.Add("EDRPOU");
            orgs.Columns.Add("NAME");
            orgs.Columns.Add("JUR", typeof(short));
            orgs.Rows.Add(1L, "11111111", "Старе", (short)1);
            foreach (string child in new[] { "ORGADR", "ORGFND", "ORGBNK" })
                server.Tables.Add(child).Columns.Add("ORG", typeof(long));
            DataTable phones = server.Tables.Add("ORGADRTEL");
            phones.Columns.Add("ORGADR", typeof(long));
            server.Tables["ORGADR"].Columns.Add("CODE", typeof(long));
            server.AcceptChanges();
            DataSet updated = null;

            using (new ServedObjects()
                .Serve<ILinckNunber>("AddComStatistics", a => null)
                .Serve<IOrg>("GetRawOrgDataSet", a => server)
                .Serve<IOrg>("UpdateRawOrg", a => { updated = (DataSet)a[0]; return null; }))
            {
                // the add-in registers with the host's object, as Interop1CParams.RegisterAddin does with the one COM gives
                typeof(global::ZvitClient1C.Zvit1C).GetMethod("RegisterZvit", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { host });

                Assert.True(host.SendBook("ORG"));
            }

            DataRow org = updated.Tables["ORG"].Rows.Cast<DataRow>().Single(r => r.RowState != DataRowState.Deleted);
            Assert.Equal("34554362", org["EDRPOU"]);
            Assert.Equal("ТОВ «Світанок»", org["NAME"]);
            Assert.Equal((short)1, org["JUR"]);
        }
    }
}
