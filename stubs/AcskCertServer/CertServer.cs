// A stand-in for the certification centre's certificate server (АЦСК) that the application server's
// ICert.LoadCertFromInternet asks for the certificates of an EDRPOU: the server of global.xml's CMPHost and CMPPort.
// It publishes the certificates it holds, the files of its folder (DER or PEM), each under its owner's EDRPOU or DRFO
// as the signing library reads them; asked over HTTP (?edrpou=<code>), it answers with that owner's certificates in
// PEM, an empty answer where it holds none.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using ZvitInterface.UniCrypt;

namespace AcskCertServer
{
    public sealed class CertServer : IDisposable
    {
        private readonly HttpListener _Listener = new HttpListener();
        private readonly string _Folder;

        public CertServer(int port, string folder)
        {
            _Folder = folder;
            _Listener.Prefixes.Add("http://+:" + port + "/");
            _Listener.Start();
            _Listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult asked)
        {
            HttpListenerContext context;
            try
            {
                context = _Listener.EndGetContext(asked);
            }
            catch (Exception) // the server stopped
            {
                return;
            }
            _Listener.BeginGetContext(Answer, null);
            string code = context.Request.QueryString["edrpou"];
            var pem = new StringBuilder();
            foreach (string file in Directory.Exists(_Folder) ? Directory.GetFiles(_Folder) : new string[0])
            {
                byte[] cert = File.ReadAllBytes(file);
                var info = new UACertInfo();
                if (UniCryptWrapper.UCL_Cert_GetStructB(cert, ref info) != 0 || string.IsNullOrEmpty(code) || (info.EDRPOU != code && info.DRFO != code))
                    continue;
                cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(cert).RawData;
                pem.Append("-----BEGIN CERTIFICATE-----\n").Append(Convert.ToBase64String(cert, Base64FormattingOptions.InsertLineBreaks)).Append("\n-----END CERTIFICATE-----\n");
            }
            byte[] body = Encoding.ASCII.GetBytes(pem.ToString());
            context.Response.ContentType = "application/x-pem-file";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _Listener.Close();
        }

        /// <summary>
        /// Serves the certificates of the folder certs beside it on the port of its folder's config/global.xml (CMPPort)
        /// until exit is typed.
        /// </summary>
        public static void Main()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            var config = new XmlDocument();
            config.Load(Path.Combine(dir, "config", "global.xml"));
            int port = int.Parse(config.SelectSingleNode("/items/CMPPort/@value").Value);
            using (new CertServer(port, Path.Combine(dir, "certs")))
            {
                Console.WriteLine("Сервер сертифікатів АЦСК: порт " + port + ", сертифікати " + Path.Combine(dir, "certs"));
                string line;
                while ((line = Console.ReadLine()) != "exit")
                    if (line == null)
                        Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
