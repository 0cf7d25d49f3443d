/*
 * Tests the monitor's mail on a lost service connection. The client config is rewritten to enable
 * error mail, and the mailbox organisation's EDRPOU is served as resolving to code 11, whose mail
 * settings point at a local SMTP sink. The monitor's mail settings are reloaded and its private
 * ConnectionLost is invoked. The sink must then receive a message to the configured address naming
 * the service. The original config text is written back in the finally block.
 */
using System;
using System.IO;
using System.Reflection;
using Tests.ZvitCorpGUI;
using Tests.ZvitShared;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// A monitor set to inform about errors (config/APMonitor.client.config) mails the loss of the service to the
    /// address it names, through the mail server of the mailbox organisation's settings.
    /// </summary>
    [Collection("CurrentConfig")]
    public class MailSenderTests
    {
        [Fact]
        public void TheLostServiceIsMailedThroughTheMailboxOrganisationsServer()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "APMonitor.client.config");
            // The original text is kept so that the finally block can restore the config file for
            // other tests.
            string oldConfig = File.ReadAllText(config);
            using (var sink = new SmtpSink())
            {
                // The mail server settings point at the sink's local port, so the message goes to
                // the test and not to a real server.
                var settings = new MailAddrBookDS.MAILSERVERSDataTable();
                var row = settings.NewMAILSERVERSRow();
                row.EMAIL = "firm@localhost";
                row.SMTP_SERVER = "127.0.0.1";
                row.SMTP_PORT = sink.Port;
                settings.AddMAILSERVERSRow(row);
                using (new ServedObjects()
                    .Serve<IOrg>("GetOrgCode", args => (string)args[0] == "12345678" ? 11L : -1L)
                    .Serve<IZMail>("GetMailSettings", args => (long)args[0] == 11 ? settings : null))
                {
                    try
                    {
                        // Each Replace changes the text only if the config holds that exact
                        // attribute text; otherwise that setting stays as it was.
                        File.WriteAllText(config, oldConfig.Replace("informAboutErrors=\"False\"", "informAboutErrors=\"True\"")
                            .Replace("mailboxOrgEDRPOU=\"\"", "mailboxOrgEDRPOU=\"12345678\"").Replace("rcvEMail=\"\"", "rcvEMail=\"admin@localhost\""));
                        Assembly monitor = typeof(global::APMonitor.FormChooseFewOrg).Assembly;
                        Type mailSender = monitor.GetType("APMonitor.MailSender");
                        // The settings are loaded only after the config is rewritten, so
                        // MailSender reads the new values.
                        mailSender.GetMethod("LoadSettings").Invoke(null, null);
                        Type program = monitor.GetType("APMonitor.Program");
                        // The service name set here must appear in the received message.
                        program.GetField("ServiceName").SetValue(null, "APService-test");

                        Assert.True((bool)program.GetMethod("ConnectionLost", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                        // The message is waited for for up to ten seconds, and Result is read only
                        // after the wait succeeds.
                        Assert.True(sink.Received.Wait(10000));
                        Assert.Contains("To:  <admin@localhost>", sink.Received.Result);
                        Assert.Contains("APService-test", sink.Received.Result);
                    }
                    finally
                    {
                        File.WriteAllText(config, oldConfig);
                    }
                }
            }
        }
    }
}
