using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitServerMonitorIntf;

namespace ZvitServerMonitor
{
    /// <summary>
    /// The update packages waiting for the server: each folder of the server's update folder that holds
    /// an UPDATE.CONFIG.XML, with the versions it goes from and to and its comment.
    /// </summary>
    public class FormNewPatchesList : Form
    {
        private const string UPD_CONFIG_XML = "UPDATE.CONFIG.XML";

        private ListView lvPatches;
        private Label lblPath;

        public FormNewPatchesList()
        {
            Text = "Нові оновлення";
            Width = 600;
            Height = 300;
            lblPath = new Label { Dock = DockStyle.Top, Height = 24 };
            lvPatches = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvPatches.Columns.Add("Пакет", 160);
            lvPatches.Columns.Add("З версії", 90);
            lvPatches.Columns.Add("До версії", 90);
            lvPatches.Columns.Add("Опис", 240);
            Controls.Add(lvPatches);
            Controls.Add(lblPath);
            // The form is made once by the timer and shown again on each new finding: closing only hides it.
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
            // Handle made here, on the thread that runs the main window, so the timer can Invoke on it.
            CreateHandle();
        }

        /// <summary>The packages shown, as folder names.</summary>
        public IEnumerable<string> Patches
        {
            get
            {
                foreach (ListViewItem item in lvPatches.Items)
                    yield return item.Text;
            }
        }

        /// <summary>
        /// Asks the server for its update folder again and lists the packages there.
        /// </summary>
        public static void RefreshData(object sender)
        {
            FormNewPatchesList form = (FormNewPatchesList)sender;
            string hotFixPath;
            bool is1C = MELVILIAEnvironment.GetObject<IGlobals>().Is1C;
            form.lvPatches.Items.Clear();
            if (!Globals.ResourceManager.HasNewPatchesDirect(Globals.UserID, is1C, out hotFixPath))
            {
                form.lblPath.Text = "Нових оновлень немає";
                return;
            }
            form.lblPath.Text = hotFixPath;
            List<string> dirs = new List<string>();
            if (File.Exists(Path.Combine(hotFixPath, UPD_CONFIG_XML)))
                dirs.Add(hotFixPath);
            dirs.AddRange(Directory.GetDirectories(hotFixPath));
            foreach (string dir in dirs)
            {
                string configFile = Path.Combine(dir, UPD_CONFIG_XML);
                if (!File.Exists(configFile))
                    continue;
                XmlDocument doc = new XmlDocument();
                doc.Load(configFile);
                form.lvPatches.Items.Add(new ListViewItem(new[] {
                    Path.GetFileName(dir), TagValue(doc, "SRCVERSION"), TagValue(doc, "DSTVERSION"), TagValue(doc, "COMMENT") }));
            }
        }

        private static string TagValue(XmlDocument doc, string tag)
        {
            XmlNode node = doc.SelectSingleNode("//config//" + tag);
            return node == null ? String.Empty : node.InnerText;
        }
    }
}
