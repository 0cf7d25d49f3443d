using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc;
using EvreTix.RTFDoc;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;
using ZvitShared.Helpers;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// Надіслати PDF поштою (DocManager.SendPdfMail) of a primary document made from the firm's template, over the
    /// server's Reps, RTFs and ZMail on the PostgreSQL test database, to the mail server's stand-in (stubs/MailServer)
    /// that the firm's mail settings name.
    /// </summary>
    public class PDPdfMailTests
    {
        /// <summary>
        /// Maps the startup connection, template, document and mail interfaces to the server
        /// classes by assembly-qualified name, once per test class.
        /// </summary>
        static PDPdfMailTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IZMail), typeof(ZMail).AssemblyQualifiedName, null, null, false);
        }

        /// <summary>
        /// The document with no partner nor number (the card holds none) and then with a partner: each goes as one letter
        /// holding its PDF, the partner's name in its subject (it ended in a NullReferenceException before the letter).
        /// </summary>
        [Fact]
        public void TheDocumentsPdfIsMailedWithAndWithoutAPartner()
        {
            const long firm = 930000981;
            PDOpenTests.TemplateOfTheFirm(firm, 0);
            long card = new RTFs().CreateRTFDocument(new RTFDocCrtParam { CharCode = "AKT931", IDOrg = firm, CrtUserId = 1, _RtfDocPart = RTFDocPart.Primary }, true);
            string folder = Path.Combine(Path.GetTempPath(), "pdmail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MailServer.exe"), Path.Combine(folder, "MailServer.exe"));
            Func<int> freePort = () =>
            {
                var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                listener.Start();
                int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return port;
            };
            int smtp = freePort();
            // The second argument is the SMTP port, the same one saved in the firm's mail settings
            // below.
            var server = Process.Start(new ProcessStartInfo("mono", "MailServer.exe " + freePort() + " " + smtp) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            try
            {
                server.StandardOutput.ReadLine(); // the stand-in listens
                var servers = new MailAddrBookDS.MAILSERVERSDataTable();
                MailAddrBookDS.MAILSERVERSRow row = servers.NewMAILSERVERSRow();
                row.IDORG = firm;
                row.EMAIL = "buh@svitanok.ua";
                row.SMTP_SERVER = "127.0.0.1";
                row.SMTP_PORT = smtp;
                servers.AddMAILSERVERSRow(row);
                // Clears any ambient transaction so the delete and the save below run on their
                // own.
                System.Transactions.Transaction.Current = null;
                // Removes the firm's earlier settings so only the row built above is stored.
                DB.ExecuteNC("DELETE FROM MAILSERVERS WHERE IDORG = @org", "org", firm);
                new ZMail().SaveMailSettings(servers);
                var messages = new List<string>();
                PDMenuTests.InMainWindow(served => served, main =>
                {
                    Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = firm };
                    Globals.CurrentFirm = firm;
                    // This timer ticks on the UI thread while SendPdfMail's modal windows run
                    // their own message loops, every 200 ms.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += delegate
                    {
                        // The last visible modal form is the topmost window waiting for an answer.
                        Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (box is FormSendPdfMailParams)
                        {
                            // The parameters form has exactly one TextBox, the recipient's
                            // address.
                            box.Controls.OfType<TextBox>().Single().Text = "partner@example.com";
                            box.DialogResult = DialogResult.OK;
                        }
                        else if (box != null)
                        {
                            // Takes the box's private message text, or its type name if it has
                            // none, so the assertions below can show what came up.
                            messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? box.GetType().Name);
                            box.Close();
                        }
                    };
                    timer.Start();
                    try
                    {
                        DocManager.SendPdfMail(PDRstUtils.GetDocInfoList(new List<long> { card }));
                        // Sets the partner name on the card and saves it, so the second send has a
                        // partner.
                        var rd = new RTFs().GetRTFTemplate(card);
                        rd[0].PNAME = "ТОВ Світанок-Партнер Плюс";
                        new RTFs().UpdateRTFRDCard(rd);
                        DocManager.SendPdfMail(PDRstUtils.GetDocInfoList(new List<long> { card }));
                    }
                    finally { timer.Dispose(); }
                });
                // Both sends must have ended in the success box for the same address.
                Assert.All(messages, m => Assert.StartsWith("Успішно відправлено на електронну пошту partner@example.com", m));
                Assert.Equal(2, messages.Count);
                // Sorted by file name, which the subject checks below take as the sending order.
                MimeKit.MimeMessage[] letters = Directory.GetFiles(Path.Combine(folder, "mail"), "*.eml").OrderBy(f => f).Select(f => MimeKit.MimeMessage.Load(f)).ToArray();
                Assert.Equal(2, letters.Length);
                Assert.All(letters, l => Assert.Equal("partner@example.com", l.To.ToString()));
                Assert.All(letters, l =>
                {
                    var pdf = new MemoryStream();
                    ((MimeKit.MimePart)Assert.Single(l.Attachments)).Content.DecodeTo(pdf);
                    Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf.ToArray(), 0, 4));
                });
                // With no partner, NUMBER and DATE, the label fields are followed by empty values.
                Assert.StartsWith("NAME_SHORT  NUMBER  DATE ", letters[0].Subject);
                // The partner name shows only as its first 15 characters: "ТОВ Світанок-Па" is 3 +
                // 1 + 8 + 1 + 2 letters of "ТОВ Світанок-Партнер Плюс".
                Assert.StartsWith("NAME_SHORT ТОВ Світанок-Па NUMBER  DATE ", letters[1].Subject);
            }
            finally
            {
                server.StandardInput.WriteLine("exit");
                if (!server.WaitForExit(10000))
                    server.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
