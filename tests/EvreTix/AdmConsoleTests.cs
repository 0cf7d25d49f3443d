using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface.Adm;

namespace Tests.EvreTix
{
    /// <summary>The server's side of the console's two calls: the SysLog settings it hands out and the ones it is given.</summary>
    public class AdmConsoleServerSide : IAdmConsole
    {
        public static AdmConsoleDS Saved;

        public AdmConsoleDS FillData(AdmConsoleDS ds, string[] tables)
        {
            ds.SYSLOG_SETTINGS.AddSYSLOG_SETTINGSRow(30, new DateTime(2026, 1, 1), 0);
            ds.ADMCONSLOGSETTING.AddADMCONSLOGSETTINGRow(1, "Client");
            ds.ADMCONSLOGSETTING.AddADMCONSLOGSETTINGRow(0, "Mail");
            ds.AcceptChanges();
            return ds;
        }

        public void SaveChanges(object ds, string[] tables)
        {
            Saved = (AdmConsoleDS)((AdmConsoleDS)ds).Copy();
        }
    }

    /// <summary>The administrator's console (EvreTix.Adm.UcAdmConsole): the SysLog page shows the stored settings and saves what is ticked.</summary>
    [Collection("CurrentConfig")]
    public class AdmConsoleTests
    {
        [Fact]
        public void SysLogPageShowsTheStoredSettingsAndSavesTheTickedLogs()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IAdmConsole), typeof(AdmConsoleServerSide).AssemblyQualifiedName, null, null, false);
            AdmConsoleServerSide.Saved = null;
            using (var console = new global::EvreTix.Adm.UcAdmConsole())
            {
                console.RefreshView();
                var tree = All(console).OfType<TreeList>().Single();
                TreeListNode Node(string tag) => (TreeListNode)Nodes(tree.Nodes).Single(n => (string)n.Tag == tag);
                Assert.True(Node("Client").Checked);
                Assert.False(Node("Mail").Checked);
                Assert.False(Node("EnableEventLog").Checked);
                var save = All(console).OfType<SimpleButton>().Single(b => b.Name == "saveSettingSysLog");
                Assert.False(save.Enabled);
                Assert.True(console.CloseQuery());

                Node("Mail").Checked = true;
                Node("EnableEventLog").Checked = true;
                Assert.True(save.Enabled);
                save.PerformClick();

                var saved = AdmConsoleServerSide.Saved;
                Assert.Equal(1, saved.SYSLOG_SETTINGS[0].ENABLE_LOG);
                Assert.Equal(30, saved.SYSLOG_SETTINGS[0].CHECK_INTERVAL);
                Assert.Equal(1, saved.ADMCONSLOGSETTING.Single(r => r.LOGNAME == "Mail").ENABLE);
                Assert.Equal(0, saved.ADMCONSLOGSETTING.Single(r => r.LOGNAME == "Update").ENABLE);
                Assert.False(save.Enabled);
            }
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                    yield return inner;
            }
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode inner in Nodes(n.Nodes))
                    yield return inner;
            }
        }
    }
}
