using System.IO;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using Xunit;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The import from the other payroll program's database through the server's object (IPayImport, as ifaces.config
    /// publishes it): a file that opens as no such database is refused before anything is read or written.
    /// </summary>
    public class PayImportTests
    {
        static PayImportTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IPayImport), "PayPublishedObjects.Server.PayImport, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AFileThatIsNoDatabaseIsRefusedAndGivesNoOrganisations()
        {
            string file = Path.GetTempFileName();
            IPayImport import = MELVILIAEnvironment.GetObject<IPayImport>();

            Assert.NotEqual(1, import.CheckImportBZ(file));
            Assert.Null(import.BuildOrgTable(file));
            Assert.Equal("", import.getProtocol());
            File.Delete(file);
        }
    }
}
