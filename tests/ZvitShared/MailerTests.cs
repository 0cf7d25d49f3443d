using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MELVILIA.Config;
using MimeKit;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitShared.Mechanics;
using ZvitShared.MessageParsing;

namespace Tests.ZvitShared
{
    /// <summary>A mail server on loopback that takes one message by SMTP and keeps what it was sent.</summary>
    public class SmtpSink : IDisposable
    {
        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly Task<string> Received;

        public SmtpSink()
        {
            _Listener.Start();
            Received = Task.Run(() =>
            {
                using (TcpClient client = _Listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    StringBuilder data = new StringBuilder();
                    writer.WriteLine("220 localhost");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        string command = line.ToUpperInvariant();
                        if (command.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            for (string body; (body = reader.ReadLine()) != null && body != ".";)
                                data.Append(body.StartsWith("..") ? body.Substring(1) : body).Append("\r\n");
                        }
                        if (command.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        writer.WriteLine(command.StartsWith("DATA") ? "250 queued" : "250 ok");
                    }
                    return data.ToString();
                }
            });
        }

        public int Port => ((IPEndPoint)_Listener.LocalEndpoint).Port;

        public void Dispose()
        {
            _Listener.Stop();
        }
    }

    [Collection("CurrentConfig")]
    public class MailerTests
    {
        [Fact]
        public void SignedDocumentGoesToThePickedAddressThroughTheFirmsMailServerAndIsJournaledAsSent()
        {
            byte[] signFile = Encoding.GetEncoding(1251).GetBytes("<DECLAR>звіт</DECLAR>");
            using (SmtpSink sink = new SmtpSink())
            {
                var settings = new MailAddrBookDS.MAILSERVERSDataTable();
                var settingsRow = settings.NewMAILSERVERSRow();
                settingsRow.EMAIL = "firm@localhost";
                settingsRow.SMTP_SERVER = "127.0.0.1";
                settingsRow.SMTP_PORT = sink.Port;
                settings.AddMAILSERVERSRow(settingsRow);
                var signs = new RepDS.DOCSIGNDataTable();
                var sign = signs.NewDOCSIGNRow();
                sign.CODE = 11;
                sign.CARDCODE = 22;
                sign.FILENAME = "J1201.XML";
                sign.SIGNFILE = signFile;
                signs.AddDOCSIGNRow(sign);
                var addr = new MailAddrBookDS.ADDRBOOKDataTable().NewADDRBOOKRow();
                addr.RCVEMAIL = "inspection@localhost";
                addr.CERTSERIAL = "12345678";

                var server = new ServerObjects();
                var reps = new ServerCalls(typeof(IReps), (name, args) => name == "GetDocumentSigningData" ? signs : null);
                server.Objects[typeof(IReps)] = reps;
                server.Objects[typeof(IZMail)] = new ServerCalls(typeof(IZMail), (name, args) => name == "GetMailSettings" ? settings : null);
                var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
                try
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = server;
                    var ctx = new AutoProcCtx { FirmCode = 3, IdUser = 4, FirmEDRPOU = "87654321", UserLogin = "Admin" };
                    ctx.ShowSelAddrHandler3 = (addrType, part, isCertReq) => addrType == MailAddrType.Gov && part == 2 ? addr : null;

                    Mailer.SendResultList results = new Mailer(ctx).Send(new SendParams(new Mailer.SendRecipientList { new Mailer.SendRecipient(11) },
                        MailAddrType.Gov) { RcvId = "2", HideMsgBoxes = true });

                    Assert.Equal(Mailer.SendResult.Sended, results[11]);
                    Assert.True(sink.Received.Wait(10000));
                    MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(sink.Received.Result)));
                    Assert.Equal("inspection@localhost", message.To.Mailboxes.Single().Address);
                    MimePart attachment = (MimePart)message.Attachments.Single();
                    Assert.Equal("J1201.XML", attachment.FileName);
                    var block = new MemoryStream();
                    attachment.Content.DecodeTo(block);
                    // The block is the transport header and the packed file, as the receiving side reads it back.
                    byte[] body = DocOpParser.ParseOpBlock(block.ToArray(), false, out OpInfo opInfo, true);
                    Assert.Equal(signFile, body);
                    Assert.Equal("J1201.XML", opInfo.TransHeader.GetValue(MailHeader.HeaderKeys.FileName));
                    Assert.Equal("87654321", opInfo.TransHeader.GetValue(MailHeader.HeaderKeys.SndrEDRPOU));
                    Assert.Contains(reps.Calls, call => call.StartsWith("AddCardJournalOperWithSendStt(22,J1201.XML,Sent,Sended,"));
                    Assert.Contains("SaveDocSTT(22," + (int)DocSendStt.Sended + ")", reps.Calls);
                }
                finally
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
                }
            }
        }
    }
}
