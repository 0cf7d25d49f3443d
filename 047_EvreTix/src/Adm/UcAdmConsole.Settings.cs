/*
 * Loads the SysLog tables from the admin console service into admConsoleDS, fills the SysLog
 * page's editors and check tree from them, and writes them back when the save button is pressed.
 * While LoadData fills the editors, the _loading flag stops the change handlers from enabling a
 * save button, so a save button's Enabled state stands for unsaved edits, and CloseQuery reads it.
 * The AI page works through an AISettingsSection made anew on each load. The connection check
 * sends one SysLog message over UDP or TCP. The resize handlers center the pictures of the pages
 * that hold nothing else.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EvreTix.Adm.Sections;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm
{
    /// <summary>
    /// The administrator's console: the menu on the left opens one page of the navigation frame; the SysLog page
    /// edits the server's SYSLOG_SETTINGS and ADMCONSLOGSETTING rows (what the client's log uploader reads), the AI
    /// page the FIRMPARAMPS rows through AISettingsSection; the other pages hold only their "moving" picture.
    /// </summary>
    public partial class UcAdmConsole
    {
        /// <summary>
        /// These are the two tables FillData reads and SaveChanges writes, and both calls pass this
        /// same array so that load and save cover the same tables.
        /// </summary>
        private static readonly string[] SysLogTables = { "SYSLOG_SETTINGS", "ADMCONSLOGSETTING" };

        private string _caption = "Консоль адміністратора";
        private AISettingsSection _aiSection;
        /// <summary>
        /// Set only inside LoadData and reset in its finally; while it is set, the edit handlers
        /// leave the save buttons alone.
        /// </summary>
        private bool _loading;

        public UcAdmConsole()
        {
            InitializeComponent();
        }

        /// <summary>Opens the console as a tab of the main window, or brings forward the one already open.</summary>
        public static void Run(IMainWindow w)
        {
            // Searches the open tabs for a console; if more than one matched, the last one would
            // be taken.
            UserControl console = null;
            foreach (UserControl panel in w.TabUserControls)
                if (panel is UcAdmConsole)
                    console = panel;
            // Only a new console is linked in; either way it is activated and given the
            // administration colours.
            if (console == null)
            {
                console = new UcAdmConsole();
                w.LinkControl(console);
            }
            w.ActivateControl(console);
            w.ApplySubSysSubColor(SubSystems.Administration, console);
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public bool CloseQuery()
        {
            // An enabled save button means unsaved edits; with both buttons off the console closes
            // without asking.
            if (!saveSettingSysLog.Enabled && !aiSettingsSaveButton.Enabled)
                return true;
            // Yes closes the console and drops the edits; No keeps it open.
            return MsgBox.Show("Зміни не збережено. Закрити консоль?", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void RefreshView()
        {
            LoadData();
        }

        private void UCAdmConsole_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Raised first so the values set below don't mark the page as changed.
            _loading = true;
            try
            {
                IAdmConsole admConsole = ObjHelper.AdmConsole;
                // Cleared before the merge so rows from an earlier load don't stay beside the new
                // ones; RefreshView depends on this.
                admConsoleDS.Clear();
                admConsoleDS.Merge(admConsole.FillData(new AdmConsoleDS(), SysLogTables));
                // A new section over the freshly merged data set; the previous one is dropped, so
                // edits it held are lost on refresh.
                _aiSection = new AISettingsSection(admConsoleDS, admConsole, aiSettingsSaveButton, new Dictionary<string, BindingSource>());
                // With no settings row the editors keep whatever they held, and SaveSysLog creates
                // the row later.
                if (admConsoleDS.SYSLOG_SETTINGS.Rows.Count > 0)
                {
                    AdmConsoleDS.SYSLOG_SETTINGSRow s = admConsoleDS.SYSLOG_SETTINGS[0];
                    if (!s.IsCHECK_INTERVALNull())
                        sysLogCheckInterval.EditValue = s.CHECK_INTERVAL;
                    // A null DATEBEG clears the date editor, so SaveSysLog writes null back.
                    sendLogFilesFromDate.EditValue = s.IsDATEBEGNull() ? null : (object)s.DATEBEG;
                    // ENABLE_LOG counts as on only when present and above zero: 2 turns the node
                    // on, while 0 or null turn it off.
                    NodeByTag("EnableEventLog").Checked = !s.IsENABLE_LOGNull() && s.ENABLE_LOG > 0;
                }
                foreach (AdmConsoleDS.ADMCONSLOGSETTINGRow row in admConsoleDS.ADMCONSLOGSETTING.Rows)
                {
                    // A row whose LOGNAME has no node in the tree is skipped, and nodes without a
                    // row keep their check.
                    TreeListNode node = row.IsLOGNAMENull() ? null : NodeByTag(row.LOGNAME);
                    if (node != null)
                        node.Checked = !row.IsENABLENull() && row.ENABLE > 0;
                }
                // Both buttons end disabled, so a fresh load counts as nothing to save.
                saveSettingSysLog.Enabled = false;
                aiSettingsSaveButton.Enabled = false;
            }
            finally
            {
                // In finally so that a failed load doesn't leave the handlers muted.
                _loading = false;
            }
        }

        private TreeListNode NodeByTag(string tag)
        {
            return FindNode(treeListSysLog.Nodes, tag);
        }

        /// <summary>
        /// Depth-first search by ordinal tag match, testing a parent before its children; returns
        /// null when no node in the tree has the tag.
        /// </summary>
        private static TreeListNode FindNode(TreeNodeCollection nodes, string tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.Equals(node.Tag as string, tag, StringComparison.Ordinal))
                    return node as TreeListNode;
                TreeListNode found = FindNode(node.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void SaveSysLog(object sender, EventArgs e)
        {
            // Reuses the single settings row, or builds a detached one that is added after its
            // fields are set.
            AdmConsoleDS.SYSLOG_SETTINGSRow s = admConsoleDS.SYSLOG_SETTINGS.Rows.Count > 0
                ? admConsoleDS.SYSLOG_SETTINGS[0]
                : admConsoleDS.SYSLOG_SETTINGS.NewSYSLOG_SETTINGSRow();
            // Convert.ToInt32 gives 0 for a null EditValue.
            s.CHECK_INTERVAL = Convert.ToInt32(sysLogCheckInterval.EditValue);
            if (sendLogFilesFromDate.EditValue == null)
                s.SetDATEBEGNull();
            else
                s.DATEBEG = Convert.ToDateTime(sendLogFilesFromDate.EditValue);
            s.ENABLE_LOG = NodeByTag("EnableEventLog").Checked ? 1 : 0;
            // A row from NewSYSLOG_SETTINGSRow stays Detached until it is added, so only a newly
            // built row is added here.
            if (s.RowState == System.Data.DataRowState.Detached)
                admConsoleDS.SYSLOG_SETTINGS.AddSYSLOG_SETTINGSRow(s);
            // Each child of the EnableOtherLogs node is one log, and its tag is the LOGNAME it is
            // stored under.
            foreach (TreeNode node in NodeByTag("EnableOtherLogs").Nodes)
            {
                string logName = (string)node.Tag;
                AdmConsoleDS.ADMCONSLOGSETTINGRow row = null;
                // Scans all rows; with duplicates for one name the last match is taken.
                foreach (AdmConsoleDS.ADMCONSLOGSETTINGRow r in admConsoleDS.ADMCONSLOGSETTING.Rows)
                    if (!r.IsLOGNAMENull() && r.LOGNAME == logName)
                        row = r;
                // A log that has no row yet gets one here; its ENABLE is then set below if it
                // differs.
                if (row == null)
                    row = admConsoleDS.ADMCONSLOGSETTING.AddADMCONSLOGSETTINGRow(0, logName);
                int enable = node.Checked ? 1 : 0;
                // Written only when the value differs, so rows whose check didn't change keep
                // their Unchanged state.
                if (row.IsENABLENull() || row.ENABLE != enable)
                    row.ENABLE = enable;
            }
            // If SaveChanges throws, the lines below don't run: the changes stay pending and the
            // button stays enabled for another try.
            ObjHelper.AdmConsole.SaveChanges(admConsoleDS, SysLogTables);
            // Accepting marks the saved rows Unchanged, so the next save starts from this state.
            admConsoleDS.SYSLOG_SETTINGS.AcceptChanges();
            admConsoleDS.ADMCONSLOGSETTING.AcceptChanges();
            saveSettingSysLog.Enabled = false;
        }

        private void aiSettingsSaveButton_Click(object sender, EventArgs e)
        {
            _aiSection.SaveChanges();
        }

        private void toggleSwitch1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Any edit of the AI switch outside loading marks the AI page as changed.
            if (!_loading)
                aiSettingsSaveButton.Enabled = true;
        }

        private void treeListSysLog_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (!_loading)
                saveSettingSysLog.Enabled = true;
        }

        private void uniqueProgram_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!_loading)
                saveSettingSysLog.Enabled = true;
        }

        /// <summary>A save button shows by its look whether there is something to save.</summary>
        private void saveSettingSysLog_EnabledChanged(object sender, EventArgs e)
        {
            SimpleButton button = (SimpleButton)sender;
            // Bold while there is something to save and regular otherwise; a new Font is built
            // from the current one each time Enabled flips.
            button.Font = new Font(button.Font, button.Enabled ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>A port is a number from 1 to 65535; anything else is cleared. The check of the connection needs the host and the port.</summary>
        private void SysLogPort_Leave(object sender, EventArgs e)
        {
            TextEdit edit = (TextEdit)sender;
            int port;
            // For example, "8080" stays, while "0", "70000" and "abc" are cleared; an empty box is
            // left as it is.
            if (edit.Text.Length > 0 && (!int.TryParse(edit.Text, out port) || port < 1 || port > 65535))
                edit.Text = string.Empty;
            // The check button needs a non-blank host and some port text, and leaving the port box
            // is where this is re-evaluated.
            checkConnSysLog.Enabled = sysLogHost.Text.Trim().Length > 0 && sysLogPort.Text.Length > 0;
        }

        /// <summary>Sends one SysLog message (RFC 5424, facility user, severity notice) to the host and port by the chosen protocol.</summary>
        private void checkConnSysLog_Click(object sender, EventArgs e)
        {
            string protocol;
            // If the selected index has no entry, protocol stays null and the message goes by UDP.
            IndexToProtocol.TryGetValue(Convert.ToInt16(sendProtocolSysLog.EditValue), out protocol);
            // PRI 13 is facility user (1) times 8 plus severity notice (5). The hostname is this
            // machine's name, and APP-NAME is the program field, or "-" when it is blank. PROCID,
            // MSGID and structured data are nil.
            string message = string.Format("<13>1 {0:yyyy-MM-ddTHH:mm:ssK} {1} {2} - - - connection check",
                DateTime.Now, Environment.MachineName, uniqueProgram.Text.Trim().Length > 0 ? uniqueProgram.Text.Trim() : "-");
            byte[] data = Encoding.UTF8.GetBytes(message);
            try
            {
                // An empty or non-numeric port makes int.Parse throw, and the catch reports it as
                // a failed connection.
                int port = int.Parse(sysLogPort.Text);
                if (protocol == "TCP")
                {
                    using (TcpClient client = new TcpClient(sysLogHost.Text.Trim(), port))
                    {
                        // TCP uses octet counting: the byte length of the UTF-8 message and a
                        // space go first, so a 52-byte message is sent as "52 " followed by its
                        // bytes.
                        byte[] framed = Encoding.ASCII.GetBytes(data.Length + " ");
                        client.GetStream().Write(framed, 0, framed.Length);
                        client.GetStream().Write(data, 0, data.Length);
                    }
                }
                else
                {
                    // UDP has no handshake, so once Send returns the success box shows even if
                    // nothing received the datagram.
                    using (UdpClient client = new UdpClient())
                        client.Send(data, data.Length, sysLogHost.Text.Trim(), port);
                }
                MsgBox.Show("З'єднання з SysLog встановлено.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure lands here with the exception's message, from parsing the port to
                // resolving the host or connecting.
                MsgBox.Show("Немає з'єднання з SysLog: " + ex.Message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips are given only for the program name and protocol editors; other controls
            // get none.
            if (e.SelectedControl == uniqueProgram)
                e.Info = new ToolTipControlInfo(uniqueProgram, "Назва програми, з якою записи приходять до SysLog");
            else if (e.SelectedControl == sendProtocolSysLog)
                e.Info = new ToolTipControlInfo(sendProtocolSysLog, "Протокол, яким записи відправляються до SysLog");
        }

        /// <summary>Each menu element opens the page of its name.</summary>
        private void elementMenu_Click(object sender, EventArgs e)
        {
            // Built on each click; a sender not in the map leaves the current page as it is.
            Dictionary<AccordionControlElement, NavigationPage> pages = new Dictionary<AccordionControlElement, NavigationPage>
            {
                { sysLogSettingsElement, sysLogSettingsNavPage },
                { proxySettingsElement, proxySettingsNavPage },
                { mailSettingsElement, mailSettingsNavPage },
                { enhancedProtectionElement, enhancedProtectionNavPage },
                { autirozationSettingsElement, authorizationSettingsNavPage },
                { aiSettingsElement, aiSettingsNavPage },
                { oneTimeOperationsElement, oneTimeOperationsNavPage },
                { periodicOperationsElement, periodicOperationsNavPage }
            };
            NavigationPage page;
            if (sender is AccordionControlElement element && pages.TryGetValue(element, out page))
                navigationFrame.SelectedPage = page;
        }

        private void navigationFrame_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // On entering the AI page, the save button is set from the section's own change state.
            if (e.Page == aiSettingsNavPage && _aiSection != null)
                aiSettingsSaveButton.Enabled = _aiSection.HasChanges();
        }

        private void proxySettingsPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(proxySettingsPanelControl, proxySettingsSvgImageBox, proxySettingsLabelControl);
        }

        private void mailSettingsPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(mailSettingsPanelControl, mailSettingsSvgImageBox, mailSettingsLabelControl);
        }

        private void authorizationSettingsPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(authorizationSettingsPanelControl, authorizationSettingsSvgImageBox, authorizationSettingsLabelControl);
        }

        private void enhancedProtectionPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(enhancedProtectionPanelControl, enhancedProtectionSvgImageBox, enhancedProtectionLabelControl);
        }

        private void oneTimeOperationsPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(oneTimeOperationsPanelControl, oneTimeOperationsSvgImageBox, oneTimeOperationsLabelControl);
        }

        private void periodicOperationsPanelControl_Resize(object sender, EventArgs e)
        {
            CenterPicture(periodicOperationsPanelControl, periodicOperationsSvgImageBox, periodicOperationsLabelControl);
        }

        /// <summary>The picture and its caption under it stand in the middle of the page.</summary>
        private static void CenterPicture(Control panel, Control picture, Control label)
        {
            // For example, a 400-high panel, a 200-high picture and a 20-high label give top 90;
            // Math.Max keeps the picture at 0 when the panel is shorter than both.
            int top = (panel.Height - picture.Height - label.Height) / 2;
            picture.Location = new Point((panel.Width - picture.Width) / 2, Math.Max(0, top));
            // The caption sits 6 pixels under the picture, and each is centred on its own width.
            label.Location = new Point((panel.Width - label.Width) / 2, picture.Bottom + 6);
        }
    }
}
