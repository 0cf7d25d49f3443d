/*
 * Runs the administrator's console against the server's AdmConsole registered in-process, over
 * SysLog tables seeded by SQL. The SysLog tree's ticks are checked against the seeded rows, two
 * are changed, and the save button's click is checked by reading the tables back through a new
 * AdmConsole. All and Nodes walk controls and nodes depth-first so items can be found at any
 * level.
 */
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
    /// <summary>The administrator's console (EvreTix.Adm.UcAdmConsole) over the server's AdmConsole on the PostgreSQL test database: the
    /// SysLog page shows the stored settings and saves what is ticked.</summary>
    [Collection("CurrentConfig")]
    public class AdmConsoleTests
    {
        [Fact]
        public void SysLogPageShowsTheStoredSettingsAndSavesTheTickedLogs()
        {
            // Registers the server's AdmConsole as IAdmConsole with the environment's provider, so
            // the console's calls reach it in-process.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IAdmConsole), typeof(global::ZvitPublishedObjects.Server.AdmConsole).AssemblyQualifiedName, null, null, false);
            // Clearing the ambient transaction lets the statements below run outside any
            // transaction left on this thread.
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM SYSLOG_SETTINGS");
            ZvData.DB.ExecuteNC("DELETE FROM ADMCONSLOGSETTING");
            // One settings row with logging off and interval 30; Client ticked, Mail not.
            ZvData.DB.ExecuteNC("INSERT INTO SYSLOG_SETTINGS (CHECK_INTERVAL, DATEBEG, ENABLE_LOG) VALUES (30, '2026-01-01', 0)");
            ZvData.DB.ExecuteNC("INSERT INTO ADMCONSLOGSETTING (LOGNAME, ENABLE) VALUES ('Client', 1), ('Mail', 0)");
            using (var console = new global::EvreTix.Adm.UcAdmConsole())
            {
                console.RefreshView();
                var tree = All(console).OfType<TreeList>().Single();
                // Finds a node by its Tag at any depth; Single throws when none or several match.
                TreeListNode Node(string tag) => (TreeListNode)Nodes(tree.Nodes).Single(n => (string)n.Tag == tag);
                Assert.True(Node("Client").Checked);
                Assert.False(Node("Mail").Checked);
                Assert.False(Node("EnableEventLog").Checked);
                var save = All(console).OfType<SimpleButton>().Single(b => b.Name == "saveSettingSysLog");
                // Nothing changed yet: save is off and CloseQuery lets the console close.
                Assert.False(save.Enabled);
                Assert.True(console.CloseQuery());

                Node("Mail").Checked = true;
                Node("EnableEventLog").Checked = true;
                Assert.True(save.Enabled);
                save.PerformClick();

                var saved = new global::ZvitPublishedObjects.Server.AdmConsole().FillData(new AdmConsoleDS(), new[] { "SYSLOG_SETTINGS", "ADMCONSLOGSETTING" });
                Assert.Equal(1, saved.SYSLOG_SETTINGS[0].ENABLE_LOG);
                Assert.Equal(30, saved.SYSLOG_SETTINGS[0].CHECK_INTERVAL);
                Assert.Equal(1, saved.ADMCONSLOGSETTING.Single(r => r.LOGNAME == "Mail").ENABLE);
                // Update had no seeded row, yet one with 0 is there after the save.
                Assert.Equal(0, saved.ADMCONSLOGSETTING.Single(r => r.LOGNAME == "Update").ENABLE);
                // Saving turns the button off again.
                Assert.False(save.Enabled);
            }
        }

        /// <summary>
        /// Pre-order: a control comes before its children.
        /// </summary>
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
