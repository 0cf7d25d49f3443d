using System.Reflection;
using System.Windows.Forms;
using EvreTix.UniImport;
using Xunit;

namespace Tests.EvreTix
{
    /// <summary>
    /// Універсальний імпорт документів → Додати (a new template): its card opens over the server's objects on PostgreSQL with
    /// the new template's row, its files' tables bound under it.
    /// </summary>
    public class UniImportTemplateCardTests
    {
        [Fact]
        public void ANewTemplatesCardOpens()
        {
            using (OrgWizardTests.ServerObjects())
            using (var card = new FormUniImpTemplate())
            {
                // what CallFormUniImpTemplate(0) shows (modal there)
                card.Show();
                var template = (BindingSource)typeof(FormUniImpTemplate).GetField("bSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                var tables = (BindingSource)typeof(FormUniImpTemplate).GetField("bSourceSubTab", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                Assert.Equal(1, template.Count);
                Assert.Equal("relTMPL", tables.DataMember);
                card.Close();
            }
        }
    }
}
