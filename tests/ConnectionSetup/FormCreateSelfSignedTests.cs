using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ConnectionSetup;
using Xunit;

namespace Tests.ConnectionSetup
{
    /// <summary>
    /// A self-signed certificate for the server: made for the server's name, kept as .crt and as a .pfx with its
    /// private key under the given password, in the folder the user picks.
    /// </summary>
    public class FormCreateSelfSignedTests
    {
        [Fact]
        public void TheCertificateIsMadeAndSavedWithItsKey()
        {
            string pfx = MakeCertificate("zvitsrv", "secret1");
            string crt = Path.ChangeExtension(pfx, ".crt");
            try
            {
                Assert.Equal("zvitsrv.pfx", Path.GetFileName(pfx));
                var withKey = new X509Certificate2(pfx, "secret1");
                Assert.True(withKey.HasPrivateKey);
                Assert.Equal("CN=Self-Signed SSL Certificate for zvitsrv", withKey.Subject);
                Assert.Equal(withKey.Thumbprint, new X509Certificate2(crt).Thumbprint);
                Assert.Contains("localhost", withKey.Extensions.OfType<X509Extension>()
                    .Single(x => x.Oid.Value == "2.5.29.17").Format(false));
            }
            finally
            {
                File.Delete(pfx);
                File.Delete(crt);
            }
        }

        /// <summary>Генерувати for the server's name and password, the folder the dialog offers taken: the .pfx made.</summary>
        internal static string MakeCertificate(string server, string password)
        {
            using (var form = new FormCreateSelfSigned())
            {
                Field<Control>(form, "uteServerName").Text = server;
                Field<Control>(form, "utSslPwd").Text = password;

                // Takes the folder the dialog offers, and closes the message that tells where the files are.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                            open.Close();
                        else if (open != form)
                            Buttons(open).FirstOrDefault(b => b.Text == "OK")?.PerformClick();
                    }
                };
                timer.Start();
                try
                {
                    typeof(FormCreateSelfSigned).GetMethod("btGen_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { form, EventArgs.Empty });
                }
                finally { timer.Dispose(); }
                Assert.Equal(DialogResult.OK, form.DialogResult);
                return Field<string>(form, "_fileName");
            }
        }

        static System.Collections.Generic.IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button button)
                    yield return button;
                foreach (Button inner in Buttons(child))
                    yield return inner;
            }
        }

        static T Field<T>(FormCreateSelfSigned form, string name)
        {
            return (T)typeof(FormCreateSelfSigned).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
