// A stand-in for the organisation's mail server, the servers of its mail settings that the application server's ZMail
// reaches (CheckMailSettings tries both, SendEmail hands a letter to the outgoing one): a POP3 server with an empty
// mailbox that takes any log-in, and an SMTP server without log-in that keeps each letter it takes as a file of the folder
// mail beside it (<n>.eml). No encryption.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MailServer
{
    public static class MailServer
    {
        /// <summary>Serves POP3 and SMTP on the ports given (110 and 25 where none are) until exit is typed.</summary>
        public static void Main(string[] args)
        {
            int pop3 = args.Length > 0 ? int.Parse(args[0]) : 110, smtp = args.Length > 1 ? int.Parse(args[1]) : 25;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail");
            Directory.CreateDirectory(folder);
            Listen(pop3, Pop3);
            Listen(smtp, (reader, writer) => Smtp(reader, writer, folder));
            Console.WriteLine("Поштовий сервер: POP3 " + pop3 + ", SMTP " + smtp + ", листи " + folder);
            string line;
            while ((line = Console.ReadLine()) != "exit")
                if (line == null)
                    Thread.Sleep(Timeout.Infinite);
        }

        private static void Listen(int port, Action<StreamReader, StreamWriter> session)
        {
            var listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        using (client)
                        using (NetworkStream stream = client.GetStream())
                        using (var reader = new StreamReader(stream, Encoding.ASCII))
                        using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                            try { session(reader, writer); } catch (IOException) { }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Pop3(StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("+OK POP3 ready");
            for (string line; (line = reader.ReadLine()) != null;)
            {
                string command = line.Split(' ')[0].ToUpperInvariant();
                if (command == "CAPA")
                    writer.WriteLine("+OK\r\nUSER\r\n.");
                else if (command == "STAT")
                    writer.WriteLine("+OK 0 0");
                else if (command == "LIST" || command == "UIDL")
                    writer.WriteLine("+OK\r\n.");
                else
                    writer.WriteLine("+OK");
                if (command == "QUIT")
                    return;
            }
        }

        private static void Smtp(StreamReader reader, StreamWriter writer, string folder)
        {
            writer.WriteLine("220 SMTP ready");
            for (string line; (line = reader.ReadLine()) != null;)
            {
                string command = line.ToUpperInvariant();
                if (command.StartsWith("DATA"))
                {
                    writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var letter = new StringBuilder();
                    for (string body; (body = reader.ReadLine()) != null && body != ".";)
                        letter.Append(body.StartsWith("..") ? body.Substring(1) : body).Append("\r\n");
                    File.WriteAllText(Path.Combine(folder, Directory.GetFiles(folder, "*.eml").Length + 1 + ".eml"), letter.ToString());
                    writer.WriteLine("250 queued");
                }
                else if (command.StartsWith("QUIT"))
                {
                    writer.WriteLine("221 bye");
                    return;
                }
                else
                    writer.WriteLine("250 ok");
            }
        }
    }
}
