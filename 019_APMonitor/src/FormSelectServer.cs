/*
 * Builds the whole dialog in its constructor: it reads the global config once, turns each usable
 * ConnectionString item into a ConnectionInfo and a list entry at the same position, and wires the
 * list so that OK is enabled only while an entry is selected. Selected maps the list's selected
 * index back to the _Connections list at that same index, so the two lists must stay in step.
 * Cancel closes with no entry used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitInterface;

namespace APMonitor
{
    /// <summary>
    /// The choice of the database to work with, where the installation has several: the connections that the
    /// folder's config/global.xml names (each ConnectionString item, by its name), of its ConnectionType; the chosen
    /// one is <see cref="Selected"/>, for IStartupConnect.Connect.
    /// </summary>
    public class FormSelectServer : Form
    {
        private readonly ListBox _List = new ListBox();
        private readonly List<ConnectionInfo> _Connections = new List<ConnectionInfo>();

        public FormSelectServer()
        {
            Text = "Вибір бази даних";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(360, 240);

            XmlDocument doc = ZvitConfig.GetGblConfig();
            // Read once, before the loop, so every entry gets the same type. The ?. keeps kind
            // null instead of throwing when no value comes back.
            string kind = ZvitConfig.GetGblValue(doc, "ConnectionType")?.ToUpper();
            if (doc != null)
                foreach (XmlNode node in doc.SelectNodes("//items/ConnectionString"))
                {
                    // Items without a value are skipped before anything is added. That keeps _List
                    // and _Connections at equal counts with matching indexes.
                    string value = node.Attributes?.GetNamedItem("value")?.Value;
                    if (string.IsNullOrEmpty(value))
                        continue;
                    string name = node.Attributes.GetNamedItem("name")?.Value;
                    _Connections.Add(new ConnectionInfo { ConnectionType = kind, ConnectionString = value });
                    // An item with no name shows its connection string instead.
                    _List.Items.Add(string.IsNullOrEmpty(name) ? value : name);
                }

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Top = 205, Left = 190, Width = 75 };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Top = 205, Left = 275, Width = 75 };
            _List.SetBounds(10, 10, 340, 185);
            // A double-click closes with OK only when an entry is selected, which matches the rule
            // for the OK button.
            _List.DoubleClick += (s, e) => { if (Selected != null) DialogResult = DialogResult.OK; };
            _List.SelectedIndexChanged += (s, e) => ok.Enabled = Selected != null;
            // Selecting the first entry raises SelectedIndexChanged, so OK starts enabled whenever
            // the list is not empty.
            if (_List.Items.Count > 0)
                _List.SelectedIndex = 0;
            ok.Enabled = Selected != null;
            Controls.AddRange(new Control[] { _List, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The connection chosen; null while none is.</summary>
        public ConnectionInfo Selected
        {
            get { return _List.SelectedIndex < 0 ? null : _Connections[_List.SelectedIndex]; }
        }
    }
}
