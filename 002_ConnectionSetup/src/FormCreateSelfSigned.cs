/*
 * Collects a server name and a password, then generates a self-signed RSA 2048 TLS server
 * certificate. It writes the certificate to a folder the user picks, as a PEM .crt and a
 * password-protected .pfx. Run fills in the machine name, passes in the bind address, shows the
 * dialog modally and, on OK, returns the .pfx path and the password. btGen_Click checks the input,
 * gathers subject alternative names, then creates and saves the certificate.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using Common.UI;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace ConnectionSetup
{
    public partial class FormCreateSelfSigned : Form
    {
        /// <summary>
        /// Full path of the written .pfx; it is set only after a folder is chosen and is read back
        /// by Run.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// Address or host the server binds to, supplied by Run; it is null when the form is
        /// constructed directly, and the subject alternative name code handles that.
        /// </summary>
        private string _bindTo;
        public FormCreateSelfSigned()
        {
            InitializeComponent();
            // Custom button styling is applied only when Is1CZvit is false, and only to the cancel
            // button.
            if (!Form1.Is1CZvit())
            {
                CustomControls.SetButtonsStyle(
                    btCancel);
            }
        }

        private void btGen_Click(object sender, EventArgs e)
        {
            string serverName = uteServerName.Text;
            if (string.IsNullOrEmpty(serverName))
            {
                MsgBox.Show("Будь ласка, вкажіть ім'я сервера", "Повідомлення",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                uteServerName.Focus();
                return;
            }
            // The server name becomes the output file name, so characters Windows forbids in file
            // names are rejected; for example "srv:1" stops here.
            if (Regex.IsMatch(serverName, @"[/\\|:\*\?""<>]+"))
            {
                MsgBox.Show("Службові символи /\\|:*?\"<> не можливі для використання. Будь ласка, змініть ім'я сервера", "Повідомлення",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                uteServerName.Focus();
                return;
            }
            // Reserved device names match only as the whole name and ignore case: "com3" is
            // rejected, while "COM10" or "CONSOLE" pass.
            if (Regex.IsMatch(serverName, @"^(CON|PRN|AUX|NUL|COM[1-9]|LPT[1-9])$", RegexOptions.IgnoreCase))
            {
                MsgBox.Show("Вказане ім'я зарезервовано системою. Будь ласка, змініть ім'я сервера", "Повідомлення",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                uteServerName.Focus();
                return;
            }
            string sslPasword = utSslPwd.Text;
            // Accepted lengths are 6 to 32 characters, matching the editor's MaxLength and
            // tooltip; a 5-character password stops here.
            if (string.IsNullOrEmpty(sslPasword) || (sslPasword.Length < 6))
            {
                MsgBox.Show("Пароль повинен мати довжину не менше 6 символів", "Помилка",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                utSslPwd.Focus();
                return;
            }
            if (sslPasword.Length > 32)
            {
                MsgBox.Show("Пароль повинен мати довжину не більше 32 символів", "Помилка",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                utSslPwd.Focus();
                return;
            }
            RSA rsa = RSA.Create(2048);
            string subjectName = "CN=Self-Signed SSL Certificate for " + serverName;
            SubjectAlternativeNameBuilder sanBuilder = new SubjectAlternativeNameBuilder();
            sanBuilder.AddDnsName(serverName);
            // Получаем IP-адреса сервера
            try
            {
                // The empty catch swallows resolution failures, so a name that cannot be resolved
                // still gets a certificate with just the DNS name, the bind entry and the loopback
                // entries.
                foreach (IPAddress ip in Dns.GetHostAddresses(serverName))
                {
                    string ipStr = ip.ToString();
                    if (!ipStr.Equals("localhost") && !ipStr.Equals("127.0.0.1") && !ipStr.Equals(_bindTo))
                    {
                        sanBuilder.AddIpAddress(ip);
                    }
                }
            }
            catch
            {
            }
            // Увеличен пул возможных адресов, по которым может быть вызван сервер
            IPAddress bindIp;
            // A bind value that parses as an IP is added as an IP entry and any other non-empty
            // value as a DNS name; null or empty adds nothing.
            if (IPAddress.TryParse(_bindTo, out bindIp))
            {
                sanBuilder.AddIpAddress(bindIp);
            }
            else if (!string.IsNullOrEmpty(_bindTo))
            {
                sanBuilder.AddDnsName(_bindTo);
            }
            sanBuilder.AddDnsName("localhost"); // Добавляем localhost
            sanBuilder.AddIpAddress(IPAddress.Loopback); // Добавляем IP адреса в сертификат
            // Создаем запрос сертификата
            CertificateRequest request = new CertificateRequest(
                subjectName,
                rsa,
                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1);
            // Важно! Сертификат для шифрования TLS
            request.CertificateExtensions.Add(
                new X509BasicConstraintsExtension(false, false, 0, true));
            request.CertificateExtensions.Add(
                new X509KeyUsageExtension(
                    X509KeyUsageFlags.DataEncipherment |
                    X509KeyUsageFlags.KeyEncipherment |
                    X509KeyUsageFlags.NonRepudiation |
                    X509KeyUsageFlags.DigitalSignature,
                    false));
            // Важно! Сертификат для TLS сервера
            OidCollection serverAuthOids = new OidCollection();
            serverAuthOids.Add(new System.Security.Cryptography.Oid("1.3.6.1.5.5.7.3.1"));
            request.CertificateExtensions.Add(
                new X509EnhancedKeyUsageExtension(
                    serverAuthOids,
                    false));
            request.CertificateExtensions.Add(
                new X509SubjectKeyIdentifierExtension(
                    request.PublicKey, false));
            // The subject alternative name extension is built only after all names are collected;
            // TLS clients check the host they connect to against these entries.
            request.CertificateExtensions.Add(sanBuilder.Build(false));
            // Создаем сертификат с увеличенным сроком действия до 10 лет
            DateTimeOffset notBefore = DateTimeOffset.Now;
            DateTimeOffset notAfter = DateTimeOffset.Now.AddYears(10);
            // Validity runs ten years from now; the key pair stays in rsa, which is attached again
            // when the .pfx is written.
            X509Certificate2 cert = request.CreateSelfSigned(notBefore, notAfter);
            // If the folder dialog is cancelled, the method returns before DialogResult is set, so
            // the form stays open and the generated certificate is discarded.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // Сохраняем сертификат в файл
                if (fbd.ShowDialog(this) != DialogResult.OK) { return; }
                string dir = fbd.SelectedPath;
                string crtPath = Path.Combine(dir, serverName + ".crt");
                _fileName = Path.Combine(dir, serverName + ".pfx");
                // Экспорт в PEM формат
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("-----BEGIN CERTIFICATE-----");
                // InsertLineBreaks wraps the Base64 of the DER bytes at 76 characters, giving the
                // line layout expected between the PEM markers.
                builder.AppendLine(Convert.ToBase64String(
                    cert.RawData,
                    Base64FormattingOptions.InsertLineBreaks));
                builder.AppendLine("-----END CERTIFICATE-----");
                File.WriteAllText(crtPath, builder.ToString());
                // Создаем PFX файл с закрытым ключом
                X509Certificate2 certWithKey = new X509Certificate2(
                    cert.Export(X509ContentType.Cert),
                    utSslPwd.Text,
                    X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet)
                .CopyWithPrivateKey(rsa);
                // The .pfx holds the certificate joined to its private key by CopyWithPrivateKey
                // and is encrypted with the entered password; a file of the same name is
                // overwritten, as is the .crt above.
                File.WriteAllBytes(_fileName, certWithKey.Export(X509ContentType.Pfx, utSslPwd.Text));
                MsgBox.Show("Сертифікат успішно згенеровано." +
                "\nДля коректної роботи програми необхідно додати сертифікат:" +
                $"\n{crtPath}" +
                "\nв сховище 'Довірені кореневі центри сертифікації\\Certificates\\'",
                "Повідомлення", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Setting DialogResult closes the modal dialog, which lets Run read _fileName and the
            // password.
            DialogResult = DialogResult.OK;
        }

        public static bool Run(Control parent, string bindto, out string fileName, out string pwd)
        {
            // Both outputs stay null when the dialog ends any other way, for example through
            // Cancel or the close box.
            fileName = pwd = null;
            using (FormCreateSelfSigned frm = new FormCreateSelfSigned())
            {
                // The server name defaults to this machine's name and can be edited before
                // generating.
                frm.uteServerName.Text = Environment.MachineName;
                frm._bindTo = bindto;
                if (frm.ShowDialog(parent) == DialogResult.OK)
                {
                    fileName = frm._fileName;
                    pwd = frm.utSslPwd.Text;
                    return true;
                }
            }
            return false;
        }
    }
}
