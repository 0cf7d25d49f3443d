/*
 * Checks the static configuration. One test loads the shipped interface configuration and reads
 * from it a value, a node list and a client channel parameter. The other writes a global value
 * twice into a fresh temporary folder and reads it back. The class is in the "CurrentConfig"
 * collection, so xUnit never runs it alongside other classes that load the same static
 * configuration.
 */
using System;
using System.IO;
using MELVILIA.Config;
using Xunit;

namespace Tests.MELVILIAConfig
{
    [Collection("CurrentConfig")]
    public class CurrentConfigTests
    {
        [Fact]
        public void SettingsComeFromTheShippedFiles()
        {
            CurrentConfig.LoadConfig(AppConfig.IFacesConfigFile);
            Assert.True(CurrentConfig.Configured);
            Assert.Equal("1024", CurrentConfig.Config.GetValue("Server/Config/Zip", "zip_limit_size"));
            // A key that is absent from an existing section reads as an empty string, not as null.
            Assert.Equal("", CurrentConfig.Config.GetValue("Server/Config/Zip", "missing"));
            Assert.Equal(1, CurrentConfig.Config.GetNode("ObjectProvider").Count);

            var port = CurrentConfig.MELVILIAClientConfig.GetNode("Server/Channel/Params/Param", "name", "port");
            Assert.Equal("9996", port[0].Attributes["value"].Value);

            Assert.NotNull(ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(), "ConnectionType"));
            Assert.False(MELVILIAEnvironment.CheckIsLocalVersion());
        }

        [Fact]
        public void GlobalValueIsWrittenAndReadBack()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zvitcfg" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Null(ZvitConfig.GetGblConfig(dir));
                ZvitConfig.SetGblValue(dir, "VERSION", "1.2.3");
                // Writing the same key a second time replaces its value rather than adding another
                // VERSION element, as the Single check below shows.
                ZvitConfig.SetGblValue(dir, "VERSION", "1.2.4");
                var doc = ZvitConfig.GetGblConfig(dir);
                Assert.Equal("1.2.4", ZvitConfig.GetGblValue(doc, "VERSION"));
                Assert.Single(doc.SelectNodes("//items/VERSION"));
                Assert.Null(ZvitConfig.GetGblValue(doc, "MODE"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
