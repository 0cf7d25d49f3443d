/*
 * Checks the Firebird parameters form and ConfFile over configuration files in temporary places:
 * the form reads its port from the file, OK writes port and cache pages back, and a value is read
 * without a trailing comment.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ConnectionSetup;
using Xunit;

namespace Tests.ConnectionSetup
{
    public class FormFBParamsTests
    {
        [Fact]
        public void OkWritesTheFirebirdServerParametersIntoItsConfigFile()
        {
            // The "N" format gives a GUID of digits only, so each run has its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "fb" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string conf = Path.Combine(dir, FormFBParams.FB_CFGNAME);
            // The port line starts with '#', yet the form shows 3050 from it rather than the 3051
            // passed in.
            File.WriteAllText(conf, "#RemoteServicePort = 3050\nDefaultDbCachePages = 2K\n");
            try
            {
                using (var form = new FormFBParams(dir, 3051))
                {
                    // The file's value wins over the one the settings window passes.
                    var port = (NumericUpDown)typeof(FormFBParams).GetField("nud_Port", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal(3050, port.Value);
                    port.Value = 3052;
                    typeof(FormFBParams).GetMethod("btOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal(3052, form.PortNum);
                }
                Assert.Equal("3052", ConfFile.GetValue(conf, "RemoteServicePort"));
                // "2K" comes back as "2048", so the save writes the cache pages expanded.
                Assert.Equal("2048", ConfFile.GetValue(conf, "DefaultDbCachePages"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AValueIsReadWithoutTheCommentAfterIt()
        {
            string conf = Path.GetTempFileName();
            // A tab and a '#' comment follow the value on the same line.
            File.WriteAllText(conf, "DefaultDbCachePages = 2048\t# pages\n");
            try
            {
                Assert.Equal("2048", ConfFile.GetValue(conf, "DefaultDbCachePages"));
            }
            finally
            {
                File.Delete(conf);
            }
        }
    }
}
