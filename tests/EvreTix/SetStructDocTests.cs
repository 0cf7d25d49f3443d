/*
 * Opens FormSetStructDoc on a three-row link table (codes 31, 32, 33), with the provider swapped
 * for one whose IReps is a ServerCalls stub that answers null and keeps its calls. It picks the
 * second grid row, clicks the form's single SimpleButton, checks the OK result and the recorded
 * calls, and restores the old provider.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Tests.ZvitShared;
using Xunit;
using ZvitData;
using ZvitInterface;
using EvreTix.RTFDoc;

namespace Tests.EvreTix
{
    /// <summary>
    /// The structure of a group of linked documents (the document flow register's structdocs): the document picked becomes
    /// the group's main one (no parent) and every other document of the group is put under it.
    /// </summary>
    public class SetStructDocTests
    {
        [Fact]
        public void ThePickedDocumentBecomesTheParentOfTheOthers()
        {
            var docs = new RTFDocDS.RDLINKSRSTDataTable();
            foreach (long code in new long[] { 31, 32, 33 })
            {
                RTFDocDS.RDLINKSRSTRow row = docs.NewRDLINKSRSTRow();
                row.CODE = code;
                docs.AddRDLINKSRSTRow(row);
            }
            var server = new ServerObjects();
            var reps = new ServerCalls(typeof(IReps), (name, args) => null);
            server.Objects[typeof(IReps)] = reps;
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                using (var form = new FormSetStructDoc(docs))
                {
                    form.Show();
                    UltraGrid grid = form.Controls.OfType<UltraGrid>().Single();
                    // The second row added holds code 32, which the expected calls name as the
                    // parent.
                    grid.ActiveRow = grid.Rows[1];
                    form.Controls.OfType<SimpleButton>().Single().PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // Each call gives the card code, then the parent code: the picked card 32 gets an
                // empty parent, and the calls follow the order the rows were added.
                Assert.Equal(new[] { "SetIdParentByCardCode(31,32)", "SetIdParentByCardCode(32,)", "SetIdParentByCardCode(33,32)" }, reps.Calls.ToArray());
            }
            finally
            {
                // This runs even when an assertion throws, so later tests don't run against the
                // stub provider.
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
