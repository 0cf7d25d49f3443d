/*
 * Handles the database and logging side of the connection-settings form. It parses TNS name files
 * into entries and probes Oracle, PostgreSQL and Firebird connections, turning driver errors into
 * user messages. Edits are copied into the Oracle setting object and flagged in _AskSave. The
 * diagnostic log level moves between a four-position track bar, the server-side IUser object and
 * the XML config files of several executables; SetLogLevel and GetLogLevel translate between the
 * enum and the bar position. It also handles SSL certificate fields with a reversible Base64 byte
 * encoding, a socket connection test and opening a Swagger page.
 */
using Devart.Data.Oracle;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using System.Diagnostics;
using System.Runtime.Remoting.Contexts;
using Infragistics.Win.Misc;
using Npgsql;
using ZvitInterface;
using ZvitClientInterface;
using FirebirdSql.Data.FirebirdClient;
using Infragistics.Win;
using Npgsql.PostgresTypes;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Config;

namespace ConnectionSetup
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one TNSEntry per alias found in the file at path. The comment-stripped,
        /// blank-stripped text is scanned once with a single regex. Entries come back in file
        /// order, and an alias that appears twice gives two entries. Example:
        /// "ORCL=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=db1)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=orcl)))"
        /// yields Name ORCL, Protocol TCP, Host db1, Port 1521 and ServiceName orcl.
        /// </summary>
        public List<TNSEntry> LoadTNSNames(String path)
        {

            var FileContent = ExceptBlanks(ExceptComments(path));


            var TNSNamesList = new List<TNSEntry>();

            // Each alternative fills exactly one named group. An alias is recognised only as
            // "NAME=(D" with no spaces between the tokens, which is why the text is scanned after
            // blanks are removed. Keys such as DESCRIPTION=(ADDRESS do not match the alias branch
            // because the character after "=(" is not D.
            string pattern = @"(?<name>[A-Za-z0-9\-._]+)=\(D|(PROTOCOL=(?<protocol>[A-Za-z]+))|(HOST=(?<host>[A-Za-z0-9\-._]+))|(PORT=(?<port>[0-9]+))|(SID=(?<sid>[A-Za-z0-9\-_.]+))|(SERVICE_NAME=(?<service>[A-Za-z0-9\-._]+))";
            // Holds the entry currently being filled; every attribute match is attached to the
            // most recent alias.
            TNSEntry tns = null;
            foreach (Match match in Regex.Matches(FileContent, pattern))
            {
                var name = match.Groups["name"].Value;
                var protocol = match.Groups["protocol"].Value;
                var host = match.Groups["host"].Value;
                var port = match.Groups["port"].Value;
                var service = match.Groups["service"].Value;
                var sid = match.Groups["sid"].Value;


                // An alias match opens a new entry. Attribute matches seen before the first alias
                // are dropped because tns is still null.
                if (name.Length > 0)
                {
                    tns = new TNSEntry();
                    TNSNamesList.Add(tns);
                    tns.Name = name.Replace("=", ""); ;
                }
                else if (tns != null)
                {
                    // Only one group is non-empty per match, so at most one property is set. A
                    // repeated key inside the same entry overwrites the earlier value, so the last
                    // HOST wins.
                    if (protocol.Length > 0)
                    {
                        tns.Protocol = protocol;
                    }
                    else
                    if (host.Length > 0)
                    {
                        tns.Host = host;
                    }
                    else if (port.Length > 0)
                    {
                        tns.Port = port;
                    }
                    else if (service.Length > 0)
                    {
                        tns.ServiceName = service;
                    }
                    else if (sid.Length > 0)
                    {
                        tns.SystemIdentifier = sid;
                    }
                }
            }

            return TNSNamesList;

        }

        // Для Oracle
        private void uneDirectPort_KeyUp(object sender, KeyEventArgs e)
        {
            // Clamps a typed value above Maximum back to Maximum.
            if (uneDirectPort.Value > uneDirectPort.Maximum)
                uneDirectPort.Value = uneDirectPort.Maximum;

            // Cleared text resets the editor to Minimum, so the setting never receives an empty
            // port.
            if (uneDirectPort.Text.Length < 1)
            {
                uneDirectPort.Value = uneDirectPort.Minimum;
            }

            // The port is kept as a string in the Oracle settings, so the numeric editor value is
            // converted on every key release.
            _oracleSetting.DirectPort = uneDirectPort.Value.ToString();
            _AskSave = true;
        }

        private void maxPooSizeORA_KeyUp(object sender, KeyEventArgs e)
        {
            // Same clamping as the port editor, but here only the unsaved-changes flag is set.
            if (maxPooSizeORA.Value > maxPooSizeORA.Maximum)
                maxPooSizeORA.Value = maxPooSizeORA.Maximum;

            if (maxPooSizeORA.Text.Length < 1)
            {
                maxPooSizeORA.Value = maxPooSizeORA.Minimum;
            }

            _AskSave = true;
        }
        private void tbSID_TextChanged(object sender, EventArgs e)
        {
            // The flag is raised only on a real change, so assigning the same text again does not
            // mark the form dirty.
            if (_oracleSetting.SidValue != tbSID.Text)
            {
                _oracleSetting.SidValue = tbSID.Text;
                _AskSave = true;
            }
        }

        private void ucbTNSNames_SelectionChanged(object sender, EventArgs e)
        {
            if (_oracleSetting.Srv != ucbTNSNames.Text)
            {
                _oracleSetting.Srv = ucbTNSNames.Text;
                _AskSave = true;
            }
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            if (_oracleSetting.Pass != tbPassword.Text)
            {
                _oracleSetting.Pass = tbPassword.Text;
                _AskSave = true;
            }
        }

        public bool CheckConnectOra(string connectionString, out string errMes)
        {
            // GetLicenseKey is called only when no key is cached and the connection string has no
            // "License Key=" part.
            if (string.IsNullOrEmpty(LicKey) && connectionString.Contains("License Key=") == false)
                GetLicenseKey();
            errMes = "";
            try
            {
                // LicKey is appended in every case, adding nothing when it is empty.
                connectionString += LicKey;
                // The connection is opened and disposed at once; success means Open did not throw.
                using (var conn = new OracleConnection(connectionString))
                    conn.Open();
            }
            catch (Exception ex)
            {
                // ORA-01017 is matched in the message text and given the wrong-credentials text;
                // any other failure returns the driver message unchanged.
                if (ex.Message.Contains("ORA-01017"))
                {
                    errMes = "Помилкове ім'я користувача або пароль.";
                }
                else
                {
                    errMes = ex.Message;
                }
                return false;
            }
            return true;
        }

        public bool CheckConnectPg(string connectionString, out string errMes)
        {
            errMes = "";
            // The using block disposes the connection on every return path, including both catch
            // branches.
            using (var conn = new NpgsqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (PostgresException ex)
                {
                    // Known SQLSTATE codes get fixed Ukrainian texts; anything else shows the code
                    // and the server message text.
                    switch (ex.SqlState)
                    {
                        case "28P01":
                            errMes = "Помилкове ім'я користувача або пароль.";
                            break;
                        case "3D000":
                            // The database name comes from _postgreSqlSetting, not from the
                            // connectionString argument.
                            errMes = $"База даних {_postgreSqlSetting.DataBase} не існує.";
                            break;
                        case "08001":
                            errMes = "Не вдалося підключитися до сервера PostgreSQL.";
                            break;
                        default:
                            errMes = $"Помилка PostgreSQL ({ex.SqlState}): {ex.MessageText}";
                            break;
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    // Non-PostgreSQL errors, such as socket or timeout failures, return the raw
                    // exception message.
                    errMes = ex.Message;
                    return false;
                }
            }

            return true;
        }

        public bool CheckConnectFb(string connectionString, out string errMes)
        {
            errMes = "";
            using (var conn = new FbConnection(connectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (FbException ex)
                {
                    // Only this one Firebird error code is reported as wrong credentials; every
                    // other FbException gets the generic connection-error prefix.
                    if (ex.ErrorCode == 335544472)
                        errMes = "Помилкове ім'я користувача або пароль.";
                    else
                        errMes = "Помилка з'єднання\n" + ex.Message;

                    return false;
                }
                catch (Exception ex)
                {
                    errMes = "Помилка з'єднання\n" + ex.Message;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Устанавливает имя страницы для запуска
        /// </summary>
        public string StartTab
        {
            // Write-only property; there is no getter.
            set
            {
                // Only "AP" switches the tab; any other value leaves the current selection
                // unchanged.
                if (value == "AP")
                {
                    tabControl1.SelectedTab = tbAP;
                }
            }
        }

        /// <summary>
        /// Загрузка установленного в сервере диагностики мягкого уровня
        /// </summary>
        private void LoadLogLevel()
        {
            // When connected or local, the level comes from IUser; otherwise from the
            // MELVILIA.AppServer config file. Errors from the file read propagate to the caller.
            if (Program.connectIsOpen || Program.IsLocal)
            {
                // Reads the level from the server object and pushes it into the track bar and
                // label.
                IUser user = MELVILIA.Config.MELVILIAEnvironment.GetObject<IUser>();
                SetLogLevel(user.GetSystemLogLevel());
            }
            else
            {
                SetLogLevel(GetLogLevelMelvilia());
            }
        }

        /// <summary>
        /// Сохранение установленного в сервере диагностики мягкого уровня
        /// </summary>
        private void SaveLogLevel()
        {
            // The level to save is taken from the bar position, not from the label.
            MELVILIA.Config.LogLevel lev = GetLogLevel();

            // Nothing is written when the bar matches the level already in use.
            if (Program.usedLogLevel == lev)
                return;

            try
            {
                // The server-side level is updated only when it differs from the selected one.
                if (Program.connectIsOpen || Program.IsLocal)
                {
                    IUser user = MELVILIA.Config.MELVILIAEnvironment.GetObject<IUser>();

                    if (user.GetSystemLogLevel() != lev)
                        user.SetSystemLogLevel(lev);
                }

                try
                {

                    // ezvit and ZServiceHost are always written. MELVILIA.AppServer is written only
                    // off-station, and APService only off-station and outside 1C. Any exception
                    // stops the writes that follow.
                    SaveExeLogLevel(lev, "ezvit");
                    if (!IsStation)
                    {
                        SaveExeLogLevel(lev, "MELVILIA.AppServer");
                        if (!Is1CZvit())
                        {
                            SaveExeLogLevel(lev, "APService");
                        }
                    }
                    SaveLogLevelZServiceHost(lev, "ZServiceHost");

                    // A journal event records the new level, using the label text, only with a
                    // database connection or in local mode.
                    if (Program.connectToDb || Program.IsLocal)
                    {
                        IJournalEvents ev = MELVILIA.Config.MELVILIAEnvironment.GetObject<IJournalEvents>();
                        ev.CurrentEvent(LogEnum.EV_INTERNAL, $"Новий рівень протоколу: \"{lblLogLevelName.Text}\"", 0, Environment.MachineName, null, null);
                    }
                }
                catch (Exception ex)
                {
                    // is1C selects the standard MessageBox over MsgBox. Errors outside this inner
                    // try, such as from IUser, are swallowed silently by the outer catch.
                    if (!is1C)
                        MsgBox.Show("Помилка збереження рівня протоколювання: " + ex.Message + Environment.NewLine + ex.ToString(), "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Помилка збереження рівня протоколювання: " + ex.Message + Environment.NewLine + ex.ToString(), "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps an enum level to a track position from 1 to 4 and a label. None and Min share
        /// position 1, and Debug and Middle share 4. An unknown value shows "???" at position 1.
        /// </summary>
        private void SetLogLevel(LogLevel level)
        {
            int trackVal;
            switch (level)
            {
                case LogLevel.None:
                case LogLevel.Min:
                    trackVal = 1;
                    lblLogLevelName.Text = "Вимкнено";
                    break;

                case LogLevel.Error:
                    trackVal = 2;
                    lblLogLevelName.Text = "Помилки";
                    break;

                case LogLevel.Warn:
                    lblLogLevelName.Text = "Помилки та попередження";
                    trackVal = 3;
                    break;

                case LogLevel.Debug:
                case LogLevel.Middle:
                    lblLogLevelName.Text = "Детальна інформація";
                    trackVal = 4;
                    break;

                default:
                    trackVal = 1;
                    lblLogLevelName.Text = "???";
                    break;
            }

            // The position is clamped to the bar's range before assigning. Assigning only when it
            // differs stops re-entry from barLogLevel_ValueChanged, which calls this method again.
            if (barLogLevel.Value != trackVal)
            {
                if (trackVal < barLogLevel.MinValue)
                    trackVal = barLogLevel.MinValue;
                else if (trackVal > barLogLevel.MaxValue)
                    trackVal = barLogLevel.MaxValue;

                barLogLevel.Value = trackVal;
            }

            if (barLogLevel.Value != trackVal)
                barLogLevel.Value = trackVal;
        }

        /// <summary>
        /// Inverse of SetLogLevel for positions 1 to 4; any other value gives None. Round trip:
        /// Middle becomes 4, which reads back as Debug, and Min becomes 1, which reads back as
        /// None.
        /// </summary>
        private LogLevel GetLogLevel()
        {
            switch (barLogLevel.Value)
            {
                case 1:
                    return LogLevel.None;

                case 2:
                    return LogLevel.Error;

                case 3:
                    return LogLevel.Warn;

                case 4:
                    return LogLevel.Debug;

                default:
                    return LogLevel.None;
            }
        }

        private LogLevel GetLogLevelMelvilia()
        {
            // Default of 3, used when no LogLevel setting is found; it maps to Warn.
            int level = 3;
            // Prefers config\MELVILIA.AppServer.client.config. If neither file exists, Load throws.
            var filename = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), @"config\MELVILIA.AppServer.client.config");
            if (!File.Exists(filename))
                filename = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), @"MELVILIA.AppServer.exe.config");

            var doc = new System.Xml.XmlDocument();
            doc.Load(filename);
            XmlNodeList nodes = doc.SelectNodes("/configuration/applicationSettings/MELVILIA.AppServer.Properties.Settings/setting");
            // A file without the settings section gives Warn.
            if (nodes == null || nodes.Count == 0)
                return LogLevel.Warn;

            if (nodes != null)
                foreach (var n in nodes)
                {
                    XmlNode nm = ((XmlNode)n).Attributes.GetNamedItem("name");
                    if (nm != null && nm.Value == "LogLevel")
                    {
                        XmlNode nd = doc.SelectSingleNode("/configuration/applicationSettings/MELVILIA.AppServer.Properties.Settings/setting[@name='LogLevel']/value");
                        // The value text is parsed with int.Parse, so a non-numeric value throws
                        // to the caller.
                        if (nd != null)
                            level = int.Parse(nd.FirstChild.Value);
                    }
                }

            // File numbering: 1 None, 2 Error, 3 Warn, 5 Debug. Any other number, such as 4, falls
            // back to Warn.
            switch (level)
            {
                case 1:
                    return LogLevel.None;
                case 2:
                    return LogLevel.Error;
                case 3:
                    return LogLevel.Warn;
                case 5:
                    return LogLevel.Debug;
                default:
                    return LogLevel.Warn;
            }
        }

        /// <summary>
        /// Writes the level into an executable's applicationSettings. It builds the section
        /// declaration, the section and the setting when they are missing, then saves the file in
        /// place.
        /// </summary>
        private void SaveExeLogLevel(LogLevel level, string exeName)
        {
            var config_dir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            var filename = Path.Combine(config_dir, @"config\" + exeName + ".client.config");
            // A client config under config\ is preferred. If only <exe>.exe.config exists, the
            // method returns without writing. If neither exists, Load below throws
            // FileNotFoundException to SaveLogLevel.
            if (!File.Exists(filename))
            {
                filename = Path.Combine(config_dir, exeName + ".exe.config");
                if (File.Exists(filename))
                    return; // якщо виявлено release файл, то не перезаписуємо його
            }
            var doc = new System.Xml.XmlDocument();
            XmlAttribute attr;
            XmlNodeList nodes;
            XmlNode setting = null;


            doc.Load(filename);
            nodes = doc.SelectNodes("/configuration/applicationSettings/" + exeName + ".Properties.Settings/setting");
            // No settings yet: the applicationSettings section group and the
            // <exe>.Properties.Settings section are declared, and the matching element is created.
            // For "ezvit" the element path is
            // /configuration/applicationSettings/ezvit.Properties.Settings.
            if (nodes == null || nodes.Count == 0)
            {
                XmlNode cSct = doc.SelectSingleNode("/configuration/configSections");
                // Without a configSections element, the file is left untouched.
                if (cSct == null)
                    return;

                XmlNode sctGrpAS = cSct.SelectSingleNode("sectionGroup[@name='applicationSettings']");
                if (sctGrpAS == null)
                {
                    sctGrpAS = doc.CreateElement("sectionGroup");
                    attr = doc.CreateAttribute("name");
                    attr.Value = "applicationSettings";
                    sctGrpAS.Attributes.Append(attr);
                    attr = doc.CreateAttribute("type");
                    attr.Value = "System.Configuration.ApplicationSettingsGroup, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                    sctGrpAS.Attributes.Append(attr);
                    cSct.AppendChild(sctGrpAS);
                }
                XmlNode otel = sctGrpAS.SelectSingleNode("section[@name='" + exeName + ".Properties.Settings']");
                if (otel == null)
                {
                    otel = doc.CreateElement("section");
                    attr = doc.CreateAttribute("name");
                    attr.Value = exeName + ".Properties.Settings";
                    otel.Attributes.Append(attr);

                    attr = doc.CreateAttribute("type");
                    attr.Value = "System.Configuration.ClientSettingsSection, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                    otel.Attributes.Append(attr);

                    attr = doc.CreateAttribute("requirePermission");
                    attr.Value = "false";
                    otel.Attributes.Append(attr);
                    sctGrpAS.AppendChild(otel);
                }
                XmlNode cong = doc.SelectSingleNode("/configuration");
                // Creates the applicationSettings container under the root when it is absent.
                XmlNode hud__asnd = cong.SelectSingleNode("applicationSettings");
                if (hud__asnd == null)
                {
                    hud__asnd = doc.CreateElement("applicationSettings");
                    cong.AppendChild(hud__asnd);
                }
                var prop_name = exeName + ".Properties.Settings";
                XmlNode hud__prop_s_n = hud__asnd.SelectSingleNode(prop_name);
                if (hud__prop_s_n == null)
                {
                    hud__prop_s_n = doc.CreateElement(prop_name);
                    hud__asnd.AppendChild(hud__prop_s_n);
                }
            }

            // determination of a record about a level of the message
            if (nodes != null)
                foreach (XmlNode n in nodes)
                {
                    XmlNode nm = n.Attributes.GetNamedItem("name");
                    if (nm != null && nm.Value == "LogLevel")
                    {
                        setting = n;
                        break;
                    }
                }

            // A new setting element gets name="LogLevel" and serializeAs="String".
            if (setting == null)
            {
                setting = doc.CreateNode(XmlNodeType.Element, "setting", null);
                attr = doc.CreateAttribute("name");
                attr.Value = "LogLevel";
                setting.Attributes.Append(attr);

                attr = doc.CreateAttribute("serializeAs");
                attr.Value = "String";
                setting.Attributes.Append(attr);

                // The settings parent is selected again because nodes held setting children, or
                // nothing when the section was just created.
                nodes = doc.SelectNodes("/configuration/applicationSettings/" + exeName + ".Properties.Settings");
                nodes[0].AppendChild(setting);
            }

            XmlNode value = setting.SelectSingleNode("value");
            if (value == null)
            {
                value = doc.CreateNode(XmlNodeType.Element, "value", null);
                setting.AppendChild(value);
            }
            // Makes sure a text node exists, so the assignment below always has a target.
            if (value.FirstChild == null)
                value.AppendChild(doc.CreateNode(XmlNodeType.Text, null, null));

            // Stored as the enum's integer value. GetLogLevelMelvilia reads the number back with its
            // own 1/2/3/5 table, so both must agree on the enum's numbering.
            value.FirstChild.Value = ((int)level).ToString();

            // Overwrites the client config in place.
            doc.Save(filename);
        }

        /// <summary>
        /// Sets a LogLevel attribute on the ZServiceHostCfg element of &lt;exe&gt;.exe.config next
        /// to the assembly, storing the enum's integer value. A missing file or a missing element
        /// means no write and no exception.
        /// </summary>
        private void SaveLogLevelZServiceHost(LogLevel level, string exeName)
        {
            bool ok = false;
            var filename = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), exeName + ".exe.config");
            if (File.Exists(filename))
                ok = true;

            if (ok)
            {
                var doc = new System.Xml.XmlDocument();
                doc.Load(filename);
                var ndcfg = doc.SelectSingleNode("/configuration/ZServiceHostCfg");
                // The attribute is updated when present and appended otherwise; the file is saved
                // only in this branch.
                if (ndcfg != null)
                {
                    var attr = ndcfg.Attributes["LogLevel"];
                    if (attr != null)
                        attr.Value = ((int)level).ToString();
                    else
                    {
                        attr = doc.CreateAttribute("LogLevel");
                        attr.Value = ((int)level).ToString();
                        ndcfg.Attributes.Append(attr);
                    }
                    doc.Save(filename);
                }
            }
        }

        /// <summary>
        /// Normalises the label through SetLogLevel and raises the unsaved flag when the bar level
        /// differs from the server's. Once set, the flag stays set.
        /// </summary>
        private void barLogLevel_ValueChanged(object sender, EventArgs e)
        {
            IUser user = MELVILIA.Config.MELVILIAEnvironment.GetObject<IUser>();
            SetLogLevel(GetLogLevel());
            // Example: the server has Middle and the bar is at 4, which reads as Debug; Debug
            // differs from Middle, so the flag is raised.
            _AskSave = _AskSave || (GetLogLevel() != user.GetSystemLogLevel());
        }

        private void cbUseSsl_CheckedChanged(object sender, EventArgs e)
        {
            // The certificate path and password editors are enabled only while SSL is checked.
            utSslCert.Enabled = cbUseSsl.Checked;
            utSslPwd.Enabled = cbUseSsl.Checked;
            _AskSave = true;
        }

        private void utSslCert_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (opfSslCert.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen path goes into the text editor; the dialog is shared with the WCert
                // field.
                utSslCert.Text = opfSslCert.FileName;
            }
        }

        private void utSslCert_ValueChanged(object sender, EventArgs e)
        {
            _AskSave = true;
        }

        /// <summary>
        /// Turns a value into Base64 text: a fixed four-byte marker, then the UTF-8 bytes each
        /// XORed with 105. Null or empty input gives the marker alone. Example: "ab" has bytes 97
        /// and 98, which become 8 and 11 after the marker.
        /// </summary>
        private string EncSsl(string val)
        {
            byte[] dat;
            if (string.IsNullOrEmpty(val))
                dat = null;
            else
                dat = Encoding.UTF8.GetBytes(val);

            using (var m = new MemoryStream())
            {
                // The marker lets DecSsl tell encoded values from plain ones.
                m.WriteByte(11);
                m.WriteByte(14);
                m.WriteByte(14);
                m.WriteByte(15);
                if (dat != null)
                    m.Write(dat, 0, dat.Length);
                dat = m.ToArray();

                // XOR starts at index 4, so the marker itself is stored unchanged.
                for (int i = 4; i < dat.Length; i++)
                    dat[i] ^= 105;
            }

            return Convert.ToBase64String(dat);
        }

        /// <summary>
        /// Reverses EncSsl. XOR with the same 105 restores the UTF-8 bytes, so EncSsl("ab") decodes
        /// back to "ab".
        /// </summary>
        private string DecSsl(string val)
        {
            try
            {
                var dat = Convert.FromBase64String(val);
                if (dat.Length >= 4 && dat[0] == 11 && dat[1] == 14 && dat[2] == 14 && dat[3] == 15)
                {
                    // A marker with no payload came from null or empty input and decodes to null.
                    if (dat.Length == 4)
                        return null;

                    for (int i = 4; i < dat.Length; i++)
                        dat[i] ^= 105;

                    return Encoding.UTF8.GetString(dat, 4, dat.Length - 4);
                }
            }
            catch { }

            // Text that is not Base64, or lacks the marker, is returned unchanged, so plain stored
            // values still pass through.
            return val;
        }

        private void btGenCert_Click(object sender, EventArgs e)
        {
            // The generated path and password are taken only when Run succeeds and no certificate
            // path has been entered; an existing path is kept.
            if (FormCreateSelfSigned.Run(this, utMsSrvIP.Text, out var certPath, out var certPassword) && string.IsNullOrEmpty(utSslCert.Text))
            {
                utSslCert.Text = certPath;
                utSslPwd.Text = certPassword;
            }
        }

        private void btTestConnect_Click(object sender, EventArgs e)
        {
            try
            {
                var mipNum = edClientIP.Text;
                // A non-numeric port makes Convert.ToInt32 throw; the catch below shows the same
                // failure message.
                var mportNum = Convert.ToInt32(edClientPort.Text);

                // is1C chooses between the standard MessageBox and MsgBox for both outcomes.
                if (CheckConnection(mipNum, mportNum))
                {
                    if (is1C)
                        MessageBox.Show("Параметри з'єднання налаштовано вірно", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MsgBox.Show("Параметри з'єднання налаштовано вірно", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (is1C)
                        MessageBox.Show("Помилка з'єднання. Переконайтеся, що вказані вірні налаштування", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MsgBox.Show("Помилка з'єднання. Переконайтеся, що вказані вірні налаштування", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                if (is1C)
                    MessageBox.Show("Помилка з'єднання. Переконайтеся, що вказані вірні налаштування", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MsgBox.Show("Помилка з'єднання. Переконайтеся, що вказані вірні налаштування", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void uce_pg_AddSettings_CheckedChanged(object sender, EventArgs e)
        {
            // The extra PostgreSQL settings panel follows the checkbox.
            panel2.Visible = uce_pg_AddSettings.Checked;
        }

        private void uteWCert_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (opfSslCert.ShowDialog(this) == DialogResult.OK)
            {
                uteWCert.Text = opfSslCert.FileName;
            }
        }

        private void buttonOpenSwagger_Click(object sender, EventArgs e)
        {
            try
            {
                // Only absolute, non-file URIs with an http or https scheme are opened. Relative
                // text, file paths and other schemes are ignored.
                if (Uri.TryCreate(uteWURL.Text, UriKind.RelativeOrAbsolute, out var uri) && uri.IsAbsoluteUri && !uri.IsFile)
                {
                    if (uri.Scheme == "http" || uri.Scheme == "https")
                        Process.Start(uteWURL.Text + "/Swagger/index.html");
                }
            }
            catch { }
        }

        /// <summary>
        /// Container components are disposed only on an explicit dispose, never from a finalizer
        /// call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
