/*
 * Tests Mailer end to end against in-process mail servers on loopback. SmtpSink takes one SMTP
 * session and keeps the DATA text. Pop3Box serves fixed messages by POP3 and records the numbers
 * given to DELE. Each server listens on a port the system picks and runs its session on a task
 * started in the constructor; the tests wait on that task with a ten-second timeout. The receive
 * test expects an undecipherable attachment to be marked and left undeleted. The send tests read
 * the sink's mail back with MimeKit and DocOpParser to check addressee, file, header fields and
 * journal calls.
 */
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
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;
using ZvitShared.Mechanics;
using ZvitShared.MessageParsing;

namespace Tests.ZvitShared
{
    /// <summary>A mail server on loopback that takes one message by SMTP and keeps what it was sent.</summary>
    public class SmtpSink : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; Port reads the chosen one back.
        /// </summary>
        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Completes with every DATA line received, each ended by CRLF, once the client quits or
        /// closes the connection.
        /// </summary>
        public readonly Task<string> Received;

        public SmtpSink()
        {
            // Started before the task so Port is valid at once and an early connection waits in
            // the backlog.
            _Listener.Start();
            Received = Task.Run(() =>
            {
                // Exactly one client is accepted; a second connection is never served.
                using (TcpClient client = _Listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    StringBuilder data = new StringBuilder();
                    writer.WriteLine("220 localhost");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        // The upper-cased copy is used only to recognise commands.
                        string command = line.ToUpperInvariant();
                        if (command.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            // Reads until a lone "."; a line starting with ".." loses one dot, so
                            // "..x" is kept as ".x".
                            for (string body; (body = reader.ReadLine()) != null && body != ".";)
                                data.Append(body.StartsWith("..") ? body.Substring(1) : body).Append("\r\n");
                        }
                        // After a DATA block this check is skipped and the reply below is "250
                        // queued"; QUIT alone ends the session.
                        if (command.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        // Every other command, EHLO, MAIL and RCPT included, gets one "250 ok"
                        // line, so no extensions are offered.
                        writer.WriteLine(command.StartsWith("DATA") ? "250 queued" : "250 ok");
                    }
                    // Also reached when the client drops the connection without QUIT; the data
                    // gathered so far is returned.
                    return data.ToString();
                }
            });
        }

        public int Port => ((IPEndPoint)_Listener.LocalEndpoint).Port;

        public void Dispose()
        {
            // Stopping the listener does not end a session already accepted. If no client ever
            // came, the pending accept throws and Received faults.
            _Listener.Stop();
        }
    }

    /// <summary>A mail box on loopback that serves its messages by POP3 and keeps what the client deleted.</summary>
    public class Pop3Box : IDisposable
    {
        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Holds the message numbers sent with DELE, each followed by a space; it is empty when
        /// nothing was deleted.
        /// </summary>
        public readonly Task<string> Deleted;

        /// <summary>
        /// Messages are numbered from 1 in the order given.
        /// </summary>
        public Pop3Box(params string[] messages)
        {
            _Listener.Start();
            Deleted = Task.Run(() =>
            {
                StringBuilder deleted = new StringBuilder();
                using (TcpClient client = _Listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("+OK ready");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        // Split on single spaces, so words[1] is the message number argument.
                        string[] words = line.Split(' ');
                        switch (words[0].ToUpperInvariant())
                        {
                            case "STAT":
                                // Sizes are string lengths, summed over all messages.
                                writer.WriteLine("+OK " + messages.Length + " " + messages.Sum(m => m.Length));
                                break;
                            case "RETR":
                                writer.WriteLine("+OK");
                                // Lines are split on CRLF and any line starting with "." gets a
                                // second dot, ended by a lone ".". A number out of range throws
                                // and faults the task.
                                foreach (string body in messages[int.Parse(words[1]) - 1].Split(new[] { "\r\n" }, StringSplitOptions.None))
                                    writer.WriteLine(body.StartsWith(".") ? "." + body : body);
                                writer.WriteLine(".");
                                break;
                            case "DELE":
                                // DELE only records the number; the message is still served and
                                // listed afterwards.
                                deleted.Append(words[1]).Append(' ');
                                writer.WriteLine("+OK");
                                break;
                            case "UIDL":
                            case "LIST":
                                // UIDL and LIST share this code: with an argument one line is
                                // answered, without it a list closed by ".". UIDL ids are "m" plus
                                // the number, so message 2 is "m2".
                                bool uidl = words[0].ToUpperInvariant() == "UIDL";
                                if (words.Length > 1)
                                    writer.WriteLine("+OK " + words[1] + " " + (uidl ? "m" + words[1] : messages[int.Parse(words[1]) - 1].Length.ToString()));
                                else
                                {
                                    writer.WriteLine("+OK");
                                    for (int n = 1; n <= messages.Length; n++)
                                        writer.WriteLine(n + " " + (uidl ? "m" + n : messages[n - 1].Length.ToString()));
                                    writer.WriteLine(".");
                                }
                                break;
                            case "CAPA":
                                // Answering -ERR tells the client no capability list is available.
                                writer.WriteLine("-ERR");
                                break;
                            case "QUIT":
                                writer.WriteLine("+OK bye");
                                return deleted.ToString();
                            // USER, PASS, NOOP and anything else get +OK, so any login is
                            // accepted.
                            default:
                                writer.WriteLine("+OK");
                                break;
                        }
                    }
                    return deleted.ToString();
                }
            });
        }

        public int Port => ((IPEndPoint)_Listener.LocalEndpoint).Port;

        public void Dispose()
        {
            _Listener.Stop();
        }
    }

    /// <summary>The context of a firm whose keys' cache the receiving reads.</summary>
    public class RcvCtx : AutoProcCtx
    {
        /// <summary>
        /// Created with each context and returned on every read of KeysCache.
        /// </summary>
        private readonly SharedKeysCache _KeysCache = new SharedKeysCache();

        public override SharedKeysCache KeysCache { get { return _KeysCache; } }
    }

    /// <summary>
    /// In the shared collection because every test here replaces the environment's provider.
    /// </summary>
    [Collection("CurrentConfig")]
    public class MailerTests
    {
        [Fact]
        public void ReceivedFileThatNoKeyDeciphersIsMarkedInTheProtocolAndLeftInTheBox()
        {
            MailHeader sent = new MailHeader();
            sent.Add(MailHeader.HeaderKeys.FileName, "J1201.XML");
            // An enciphered body (a DER structure): there is no key here to decipher it.
            byte[] block = sent.GetBlock().Concat(new byte[] { 0x30, 0x82, 0x01, 0x00, 0x06, 0x09 }).ToArray();
            var message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse("inspection@localhost"));
            message.To.Add(MailboxAddress.Parse("firm@localhost"));
            var builder = new BodyBuilder { TextBody = "" };
            builder.Attachments.Add("J1201.XML", block);
            message.Body = builder.ToMessageBody();
            // The whole MIME text is served as message 1.
            using (Pop3Box box = new Pop3Box(message.ToString()))
            {
                // The settings row gives only the firm's address, the loopback POP3 server and the
                // box's port.
                var settings = new MailAddrBookDS.MAILSERVERSDataTable();
                var settingsRow = settings.NewMAILSERVERSRow();
                settingsRow.EMAIL = "firm@localhost";
                settingsRow.POP3_SERVER = "127.0.0.1";
                settingsRow.POP3_PORT = box.Port;
                settings.AddMAILSERVERSRow(settingsRow);
                var server = new ServerObjects();
                // Certificate calls all answer null, so the receiver has no certificate to work
                // with.
                server.Objects[typeof(ICert)] = new ServerCalls(typeof(ICert), (name, args) => null);
                server.Objects[typeof(IZMail)] = new ServerCalls(typeof(IZMail), (name, args) => name == "GetMailSettings" ? settings : null);
                // The mail filters are inited for the receipt: the corporate one reads the program's kind and the licence's modules.
                server.Objects[typeof(IGlobalConfig)] = new ServerCalls(typeof(IGlobalConfig), (name, args) => null);
                server.Objects[typeof(global::ZvitInterface.ExeCryptor.IProtect)] = new ServerCalls(typeof(global::ZvitInterface.ExeCryptor.IProtect), (name, args) => new System.Collections.Generic.List<int>());
                var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
                try
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = server;

                    MailRcvPrt prt = new Mailer(new RcvCtx { FirmCode = 3, FirmEDRPOU = "87654321" }).Receive(false);

                    // The general protocol must end up with no entries at all.
                    Assert.Empty(prt.Items.Select(item => item.Text));
                    // Single fails unless exactly one file is found across all certificate
                    // protocol items.
                    ZMailFile file = prt.CertProtoItems.Values.SelectMany(item => item.Files).Single();
                    Assert.Equal("J1201.XML", file.Name);
                    Assert.True(file.NotDecrypted);
                    // The box session must end within ten seconds before Deleted is read; an empty
                    // result means no DELE was sent, so the message stays in the box.
                    Assert.True(box.Deleted.Wait(10000));
                    Assert.Equal("", box.Deleted.Result);
                }
                finally
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
                }
            }
        }

        /// <summary>
        /// Builds a settings row that points SMTP at loopback on the sink's port.
        /// </summary>
        private static MailAddrBookDS.MAILSERVERSDataTable Settings(int smtpPort)
        {
            var settings = new MailAddrBookDS.MAILSERVERSDataTable();
            var settingsRow = settings.NewMAILSERVERSRow();
            settingsRow.EMAIL = "firm@localhost";
            settingsRow.SMTP_SERVER = "127.0.0.1";
            settingsRow.SMTP_PORT = smtpPort;
            settings.AddMAILSERVERSRow(settingsRow);
            return settings;
        }

        /// <summary>
        /// Waits for the sink's session, then parses the DATA text as MIME. It requires one
        /// recipient and one attachment with the given file name. It returns the transport header
        /// and passes the file body out.
        /// </summary>
        private static MailHeader ReceivedBlock(SmtpSink sink, string to, string fileName, out byte[] body)
        {
            Assert.True(sink.Received.Wait(10000));
            MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(sink.Received.Result)));
            Assert.Equal(to, message.To.Mailboxes.Single().Address);
            MimePart attachment = (MimePart)message.Attachments.Single();
            Assert.Equal(fileName, attachment.FileName);
            var block = new MemoryStream();
            // DecodeTo undoes the attachment's transfer encoding, leaving the raw block bytes.
            attachment.Content.DecodeTo(block);
            // The block is the transport header and the packed file, as the receiving side reads it back.
            body = DocOpParser.ParseOpBlock(block.ToArray(), false, out OpInfo opInfo, true);
            return opInfo.TransHeader;
        }

        [Fact]
        public void BlockOfAPrimaryDocumentGoesToItsAddressBookEntryAndIsJournaledAsSent()
        {
            byte[] data = Encoding.UTF8.GetBytes("<ROOT>акт</ROOT>");
            using (SmtpSink sink = new SmtpSink())
            {
                var settings = Settings(sink.Port);
                // Entry 5 holds the partner's address and certificate serial. IZMail returns it
                // only for GetAddrByCode with 5 as a long.
                var addrBook = new MailAddrBookDS.ADDRBOOKDataTable();
                var addr = addrBook.NewADDRBOOKRow();
                addr.CODE = 5;
                addr.RCVEMAIL = "partner@localhost";
                addr.CERTSERIAL = "12345678";
                addrBook.AddADDRBOOKRow(addr);
                var server = new ServerObjects();
                // Every reps call answers null; only the recorded calls matter.
                var reps = new ServerCalls(typeof(IReps), (name, args) => null);
                server.Objects[typeof(IReps)] = reps;
                server.Objects[typeof(ICert)] = new ServerCalls(typeof(ICert), (name, args) => null);
                server.Objects[typeof(IZMail)] = new ServerCalls(typeof(IZMail), (name, args) =>
                    name == "GetMailSettings" ? settings : name == "GetAddrByCode" && (long)args[0] == 5 ? (object)addrBook : null);
                var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
                try
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = server;
                    // Card 22 and address book id 5 tie this block to the journal entry and to the
                    // address entry above.
                    var recipient = new Mailer.SendBlockRecipient("ACT1.XML", data, "12345678") { CardCode = 22, AddrBookId = 5 };

                    // Results are keyed by file name.
                    Mailer.SendBlockResultList results = new Mailer(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "87654321" })
                        .SendBlock(new SendParams(new Mailer.SendBlockRecipientList { recipient }, MailAddrType.eaMail) { HideMsgBoxes = true });

                    Assert.Equal(Mailer.SendResult.SendOk, results["ACT1.XML"]);
                    MailHeader header = ReceivedBlock(sink, "partner@localhost", "ACT1.XML", out byte[] body);
                    // The body must survive packing and unpacking byte for byte; RcvrEDRPOU must
                    // be the recipient's code.
                    Assert.Equal(data, body);
                    Assert.Equal("12345678", header.GetValue(MailHeader.HeaderKeys.RcvrEDRPOU));
                    // Journaled against card 22 with the file name, kind Sent and state Sended.
                    Assert.Contains(reps.Calls, call => call.StartsWith("AddCardJournalOperWithSendStt(22,ACT1.XML,Sent,Sended,"));
                }
                finally
                {
                    MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
                }
            }
        }

        [Fact]
        public void SignedDocumentGoesToThePickedAddressThroughTheFirmsMailServerAndIsJournaledAsSent()
        {
            byte[] signFile = Encoding.GetEncoding(1251).GetBytes("<DECLAR>звіт</DECLAR>");
            using (SmtpSink sink = new SmtpSink())
            {
                var settings = Settings(sink.Port);
                // Signing row 11 on card 22 holds the file. The reps handler returns it for any
                // GetDocumentSigningData call, and the recipient asks for code 11.
                var signs = new RepDS.DOCSIGNDataTable();
                var sign = signs.NewDOCSIGNRow();
                sign.CODE = 11;
                sign.CARDCODE = 22;
                sign.FILENAME = "J1201.XML";
                sign.SIGNFILE = signFile;
                signs.AddDOCSIGNRow(sign);
                // This address row is never added to its table; it reaches the mailer only through
                // the picker below.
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
                    // The picker returns the row only for the Gov type and part 2, and null
                    // otherwise. The send passes RcvId "2", and the address check below shows the
                    // row was used.
                    ctx.ShowSelAddrHandler3 = (addrType, part, isCertReq) => addrType == MailAddrType.Gov && part == 2 ? addr : null;

                    Mailer.SendResultList results = new Mailer(ctx).Send(new SendParams(new Mailer.SendRecipientList { new Mailer.SendRecipient(11) },
                        MailAddrType.Gov) { RcvId = "2", HideMsgBoxes = true });

                    // Results are keyed by the signing row code.
                    Assert.Equal(Mailer.SendResult.Sended, results[11]);
                    MailHeader header = ReceivedBlock(sink, "inspection@localhost", "J1201.XML", out byte[] body);
                    Assert.Equal(signFile, body);
                    Assert.Equal("J1201.XML", header.GetValue(MailHeader.HeaderKeys.FileName));
                    // SndrEDRPOU comes from the context's firm code.
                    Assert.Equal("87654321", header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU));
                    Assert.Contains(reps.Calls, call => call.StartsWith("AddCardJournalOperWithSendStt(22,J1201.XML,Sent,Sended,"));
                    // The send state is saved for card 22 as the integer value of Sended.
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
