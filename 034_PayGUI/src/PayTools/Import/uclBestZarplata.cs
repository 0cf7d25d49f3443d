/*
 * Lets the user check another payroll program's database file through the server's IPayImport,
 * tick its organisations in a grid, and import them on a background thread. The handlers run in a
 * fixed order: btnOpen_Click fills orgTable and is the only place that enables Import,
 * btnImport_Click copies that table and starts importThread, and the timer polls the server's
 * protocol text and progress counters every half second until the thread ends. importError and
 * lastProtocol are shared between the thread and the timer. AbortThread asks the server to stop
 * and waits briefly for the thread.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using PayInterface;
using ZvitClientInterface;

namespace PayGUI.PayTools.Import
{
    /// <summary>
    /// The import from the other payroll program's database through the server's IPayImport: the file is checked,
    /// its organisations are listed (those to import ticked, EXIST telling whether the firm is already here), and
    /// the import runs on a thread of its own while the server's protocol and progress are shown.
    /// </summary>
    public class uclBestZarplata : UserControl
    {
        public IMainWindow _MainWindow;

        private readonly TextBox txtFile = new TextBox();
        private readonly Button btnBrowse = new Button();
        private readonly Button btnOpen = new Button();
        private readonly Button btnImport = new Button();
        private readonly CheckBox chkGraphic = new CheckBox();
        private readonly CheckBox chkVOPosting = new CheckBox();
        private readonly DataGridView grdOrg = new DataGridView();
        private readonly RichTextBox rtbProtocol = new RichTextBox();
        private readonly ProgressBar pbrImport = new ProgressBar();
        private readonly System.Windows.Forms.Timer tmrProtocol = new System.Windows.Forms.Timer();

        /// <summary>
        /// At most one import runs at a time: btnImport_Click returns while this thread is alive.
        /// </summary>
        private Thread importThread;
        private DataTable orgTable;
        /// <summary>
        /// The last protocol text shown, so a tick appends text only when the server's text has
        /// changed.
        /// </summary>
        private string lastProtocol = "";
        /// <summary>
        /// Set on the import thread when ImportBZ throws, and read by the timer only after that
        /// thread has ended.
        /// </summary>
        private string importError;

        public uclBestZarplata()
        {
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            txtFile.Width = 350;
            btnBrowse.Text = "...";
            btnBrowse.Width = 30;
            btnOpen.Text = "Відкрити";
            btnImport.Text = "Імпорт";
            btnImport.Enabled = false;
            chkGraphic.Text = "Перезаписувати графіки";
            chkGraphic.AutoSize = true;
            chkVOPosting.Text = "Перезаписувати проводки видів оплат";
            chkVOPosting.AutoSize = true;
            top.Controls.AddRange(new Control[] { txtFile, btnBrowse, btnOpen, btnImport, chkGraphic, chkVOPosting });

            grdOrg.Dock = DockStyle.Fill;
            grdOrg.AllowUserToAddRows = false;
            grdOrg.AllowUserToDeleteRows = false;
            rtbProtocol.Dock = DockStyle.Bottom;
            rtbProtocol.Height = 120;
            rtbProtocol.ReadOnly = true;
            pbrImport.Dock = DockStyle.Bottom;

            // The Fill grid is added first because docking lays out later-added controls first:
            // the top panel takes the top edge, the progress bar the very bottom and the protocol
            // sits above it, and the grid gets what is left.
            Controls.Add(grdOrg);
            Controls.Add(rtbProtocol);
            Controls.Add(pbrImport);
            Controls.Add(top);

            btnBrowse.Click += btnBrowse_Click;
            btnOpen.Click += btnOpen_Click;
            btnImport.Click += btnImport_Click;
            tmrProtocol.Interval = 500;
            tmrProtocol.Tick += tmrProtocol_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            // the protocol's timer goes with the control (it is no component of a container)
            if (disposing)
                tmrProtocol.Dispose();
            base.Dispose(disposing);
        }

        private static IPayImport Importer
        {
            // Fetched from the environment on every access rather than kept in a field.
            get { return MELVILIAEnvironment.GetObject<IPayImport>(); }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "База даних (*.fdb;*.gdb)|*.fdb;*.gdb|Усі файли (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Init's answer: 1 the database opened and the table map loaded, 2 only the map, 3 only the database,
        /// 4 neither; 0 the check itself failed.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            btnImport.Enabled = false;
            grdOrg.DataSource = null;
            int check = Importer.CheckImportBZ(txtFile.Text);
            // Any answer but 1 stops here; 2 and 3 get their own message, and every other value, 0
            // and 4 included, gets the last one.
            if (check != 1)
            {
                string reason = check == 2 ? "не вдалося відкрити базу даних"
                    : check == 3 ? "не знайдено опис таблиць імпорту (config\\ImportBZ.xml)"
                    : "не вдалося відкрити базу даних і опис таблиць імпорту";
                MsgBox.Show("Імпорт неможливий: " + reason + ".", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            orgTable = Importer.BuildOrgTable(txtFile.Text);
            // Import stays disabled, as set above, until a file yields at least one organisation.
            if (orgTable == null || orgTable.Rows.Count == 0)
            {
                MsgBox.Show("У базі даних немає підприємств.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            grdOrg.DataSource = orgTable;
            foreach (DataGridViewColumn col in grdOrg.Columns)
                col.ReadOnly = col.Name != "IMPORT";
            btnImport.Enabled = true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (importThread != null && importThread.IsAlive)
                return;

            // Commits a tick still being edited, so it is in orgTable before the copy below.
            grdOrg.EndEdit();
            string file = txtFile.Text;
            // The thread works on a copy and on values read here, so it never touches the controls
            // or the table bound to the grid.
            DataTable table = orgTable.Copy();
            bool graphic = chkGraphic.Checked, voPosting = chkVOPosting.Checked;

            rtbProtocol.Clear();
            lastProtocol = "";
            importError = null;
            // The timer turns both buttons back on once the thread has ended.
            btnImport.Enabled = btnOpen.Enabled = false;
            // A failed import is kept for the protocol: an exception left on this thread would end the program.
            importThread = new Thread(() => { try { Importer.ImportBZ(file, table, graphic, voPosting); } catch (Exception ex) { importError = ex.Message; } }) { IsBackground = true };
            importThread.Start();
            tmrProtocol.Start();
        }

        private void tmrProtocol_Tick(object sender, EventArgs e)
        {
            IPayImport imp = Importer;
            string text = imp.getProtocol();
            if (text != lastProtocol)
            {
                rtbProtocol.AppendText(text);
                lastProtocol = text;
            }
            int min = imp.getMin(), max = imp.getMax(), val = imp.getVal();
            pbrImport.Minimum = min;
            // ProgressBar throws when Value lies outside Minimum..Maximum, so Maximum is kept at
            // least Minimum and the value is clamped: for min 0, max -1 and val 5, Maximum becomes
            // 0 and Value 0.
            pbrImport.Maximum = Math.Max(min, max);
            pbrImport.Value = Math.Min(Math.Max(val, pbrImport.Minimum), pbrImport.Maximum);

            // Because this check follows the polling above, the final tick has already shown the
            // last protocol and progress.
            if (importThread == null || !importThread.IsAlive)
            {
                tmrProtocol.Stop();
                btnImport.Enabled = btnOpen.Enabled = true;
                rtbProtocol.AppendText(importError == null ? "Імпорт завершено.\n" : "Помилка імпорту: " + importError + "\n");
            }
        }

        /// <summary>
        /// Asks the server to stop the running import (it stops between rows) and waits for the thread.
        /// </summary>
        public void AbortThread()
        {
            // With the timer stopped, the buttons stay off and no finishing line is written.
            tmrProtocol.Stop();
            if (importThread != null && importThread.IsAlive)
            {
                Importer.EndImportBZ();
                // Waits at most five seconds; a thread still running then is a background thread
                // and does not keep the program alive.
                importThread.Join(5000);
            }
        }
    }
}
