/*
 * Drives the connection settings window through reflection on its private fields and handlers,
 * over the real settings files in the config folder beside the run's binaries. The constructor
 * snapshots every top-level file in config and creates an empty server executable if there is
 * none. Dispose removes the files an OK close creates, rewrites each snapshot file's saved bytes
 * and deletes the executable only if it was made. AnswerMessages runs an action while a timer
 * closes the window's message boxes and collects their texts. The xUnit collection "CurrentConfig"
 * keeps these from running in parallel with other classes of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ConnectionSetup;
using Xunit;

namespace Tests.ConnectionSetup
{
    /// <summary>
    /// The settings window over the settings files beside the program (bin/config), which the
    /// tests keep and put back.
    /// </summary>
    [Collection("CurrentConfig")]
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The AppDomain base directory, so every file touched here is one beside the run's
        /// binaries.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Config = Path.Combine(Bin, "config");
        /// <summary>
        /// Keys are full paths, as Directory.GetFiles returns them combined with Config.
        /// </summary>
        readonly Dictionary<string, byte[]> _Saved = new Dictionary<string, byte[]>();
        readonly string _ServerExe = Path.Combine(Bin, "MELVILIA.AppServer.exe");
        /// <summary>
        /// True only when the constructor wrote the empty executable, so Dispose never deletes one
        /// that was there before.
        /// </summary>
        readonly bool _MadeServerExe;

        public Form1Tests()
        {
            // Directory.GetFiles is not recursive: only the files directly in config are kept and
            // put back.
            foreach (string file in Directory.GetFiles(Config))
                _Saved[file] = File.ReadAllBytes(file);
            // The window edits the server's settings where the application server stands beside it.
            if (!File.Exists(_ServerExe))
            {
                // A zero-byte file: only its existence matters to the window.
                File.WriteAllBytes(_ServerExe, new byte[0]);
                _MadeServerExe = true;
            }
        }

        /// <summary>
        /// client.ini sits in Bin, outside the snapshot of config, so it is never a key of _Saved
        /// and is deleted whenever it is there.
        /// </summary>
        public void Dispose()
        {
            // The files that an OK close makes where there were none.
            foreach (string file in new[] { Path.Combine(Config, "WebAPI.Config.json"), Path.Combine(Bin, "client.ini") })
                if (!_Saved.ContainsKey(file))
                    File.Delete(file);
            // Rewriting each kept file after the deletions brings the edited settings files back
            // to their bytes at construction.
            foreach (var saved in _Saved)
                File.WriteAllBytes(saved.Key, saved.Value);
            if (_MadeServerExe)
                File.Delete(_ServerExe);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field ends in
        /// NullReferenceException, and a wrong T in InvalidCastException.
        /// </summary>
        static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// MethodInfo.Invoke wraps an exception thrown inside the handler in
        /// TargetInvocationException.
        /// </summary>
        static object Call(Form1 form, string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        // Closes the message boxes that the window shows while the action runs, and gives their texts.
        static List<string> AnswerMessages(Action action)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal message
            // box keeps running, so the tick fires while the action waits on the box, every 200
            // ms.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray copies the list first, as closing a box changes Application.OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text is read from the box's private field before it is closed.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            // The timer is disposed in finally, so it stops even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        static string Xml(string file, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Config, file));
            XmlNode node = doc.SelectSingleNode(xpath);
            // For an attribute, Value holds the text; for an element Value is null, so InnerText
            // is taken; no match gives null.
            return node == null ? null : node.Value ?? node.InnerText;
        }

        [Fact]
        public void StoredSettingsAreShownAndAnOkCloseWritesThemBack()
        {
            // The connection string is stored before the form is made, so its constructor shows
            // host and port taken from it.
            MELVILIA.Config.ZvitConfig.SetGblValue(Bin, "ConnectionString", "Host=dbhost;Port=5433;Database=zvit;Username=zvit;Password=secret");
            using (var form = new Form1())
            {
                Assert.Equal("dbhost", Get<TextBox>(form, "tb_pg_SERVER").Text);
                Assert.Equal(5433, Get<NumericUpDown>(form, "nUD_pg_PORT").Value);
                // The server's port and client address are not in the connection string; they come
                // from the settings files as they stand.
                Assert.Equal(9996, Get<NumericUpDown>(form, "edSrvPort").Value);
                Assert.Equal("localhost", Get<TextBox>(form, "edClientIP").Text);

                Get<TextBox>(form, "tb_pg_DATABASE").Text = "zvit2";
                Get<NumericUpDown>(form, "edSrvPort").Value = 9997;
                Get<TextBox>(form, "edClientIP").Text = "srvhost";
                Get<NumericUpDown>(form, "neAPPort").Value = 50100;
                // OK as the dialog result sends the closing handler on to save.
                form.DialogResult = DialogResult.OK;
                // The closing handler is called directly with a user-close reason instead of
                // closing the window.
                List<string> messages = AnswerMessages(() =>
                    Call(form, "Form1_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false)));

                // Changed settings take effect after a restart of the server's service, which the window offers.
                Assert.Single(messages);
                Assert.StartsWith("Перезавантажити зараз службу", messages[0]);
            }

            // One edit spreads to several files: the port alone into the application server's
            // client config, "address:port" into both RemoteServer settings, and the other port
            // into the APService config.
            Assert.Contains("Database=zvit2", Xml("global.xml", "//items/ConnectionString/@value"));
            Assert.Equal("9997", Xml("MELVILIA.AppServer.client.config", "//Param[@name='port']/@value"));
            Assert.Equal("srvhost:9997", Xml("station.client.config", "//setting[@name='RemoteServer']/value"));
            Assert.Equal("srvhost:9997", Xml("ezvit.client.config", "//setting[@name='RemoteServer']/value"));
            Assert.Equal("50100", Xml("APService.client.config", "/configuration/ServiceConfigSection/@port"));
        }

        [Fact]
        public void AnEmptyAddressOrPortIsRefusedWithItsMessage()
        {
            using (var form = new Form1())
            {
                Get<TextBox>(form, "tb_pg_SERVER").Text = "";
                // Starting at true shows that CheckParams itself returned false.
                bool accepted = true;
                List<string> messages = AnswerMessages(() => accepted = (bool)Call(form, "CheckParams"));
                Assert.False(accepted);
                Assert.Contains(messages, m => m.Contains("Не заповнено поле адреса"));

                Get<TextBox>(form, "tb_pg_SERVER").Text = "dbhost";
                Get<TextBox>(form, "tb_pg_PASSWORD").Text = "secret";
                // With address and password filled, a port of 1 is still refused, and with the
                // port's message.
                Get<NumericUpDown>(form, "nUD_pg_PORT").Value = 1;
                messages = AnswerMessages(() => accepted = (bool)Call(form, "CheckParams"));
                Assert.False(accepted);
                Assert.Contains(messages, m => m.Contains("Не заповнено поле порт"));
            }
        }
    }
}
