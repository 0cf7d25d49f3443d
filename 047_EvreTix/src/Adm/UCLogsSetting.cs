/*
 * Builds a scrollable list of audit log switches, one bold group box per log group, each holding
 * one check box per log whose LOGGROUPCODE matches that group, plus a numeric editor for how many
 * days the journal is kept. Initialize loads the data, disposes the previous controls, lays out
 * the groups and then widens every group to the widest check box. Check box toggles keep
 * codeLogsOn current, while codeLogsOnSave and _daySaveJournal hold the values as loaded.
 * SaveChange compares the two, asks for confirmation, checks edit access, writes whatever differs
 * and then calls Initialize to rebuild from the stored state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.AutomaticProcessing;

namespace EvreTix.Adm
{
    public partial class UCLogsSetting : UserControl
    {
        readonly BindingSource _bs;
        private List<string> codeLogsOn;
        private List<string> codeLogsOnSave;
        private int _daySaveJournal;
        private ZvitClientInterface.IMainWindow _MainWindow;
        private int cntGrp;
        private int cntRow;
        private int width = 700;

        /// <summary>
        /// Log codes listed here are shown only if the current firm's license allows the mapped
        /// subsystem; codes not in the map skip the license check.
        /// </summary>
        private readonly Dictionary<LogEnum, SubSystems> licensedSubsystems =
            new Dictionary<LogEnum, SubSystems>
            {
                {LogEnum.Подання, SubSystems.Подання},
                {LogEnum.Реєстр, SubSystems.Реєстр},
                {LogEnum.Довідник, SubSystems.Довідник},
                {LogEnum.НалаштуваннябазиданихtoletoAPI, SubSystems.АвтоматИнтегрСуміжнимиСист}
            };

        public UCLogsSetting(IMainWindow w)
        {
            _MainWindow = w;
            _bs = new BindingSource();
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            var lgTable = ObjHelper.GetJournalEvents.GetLogsGroup();

            _bs.DataSource = ObjHelper.GetJournalEvents.GetListLogOn();
            codeLogsOn = new List<string>();
            codeLogsOnSave = new List<string>();


            // The controls are copied to a list first, because Clear only detaches them and
            // disposing must not run against the live collection.
            var oldControls = ultraPanel.ClientArea.Controls.Cast<Control>().ToList();
            ultraPanel.ClientArea.Controls.Clear();
            foreach (var oldControl in oldControls)
                oldControl.Dispose();

            // The layout counters and the running width restart here, because each call rebuilds
            // every group from scratch.
            cntRow = cntGrp = 0;
            width = 700;
            foreach (DataRow row in lgTable.Rows)
            {
                CreateLogGroup(row);
            }

            // The loaded day count becomes both the editor value and the baseline that SaveChange
            // compares against.
            edLogDays.Value = _daySaveJournal = ObjHelper.GetJournalEvents.GetDaysSaveJournal();
            // Width still at 700 means no check box was wider, and every group already got that
            // width in CreateLogGroup.
            if (width == 700) return;
            foreach (var control in ultraPanel.ClientArea.Controls)
            {
                if (control is UltraGroupBox)
                    (control as UltraGroupBox).Width = width;
            }
        }

        private UltraCheckEditor CreateCheckEditor(DataRow row)
        {
            var checkBox = new UltraCheckEditor();
            checkBox.Text = row["name"].ToString();
            checkBox.Name = row["code"].ToString();
            checkBox.Left = 16;
            checkBox.AutoSize = true;
            checkBox.CheckedChanged += CheckEditor_CheckedChanged;
            // Setting Checked to true after the handler is attached raises CheckedChanged, so each
            // enabled code lands in both codeLogsOn and codeLogsOnSave and the two lists start
            // equal.
            if (row["logon"] != DBNull.Value)
            {
                codeLogsOnSave.Add(row["code"].ToString());
                checkBox.Checked = true;
            }
            else
                checkBox.Checked = false;
            return checkBox;
        }

         private bool IsValidForOrg(LogEnum le)
        {
            // BinarySearch returns a non-negative index only when the firm code is found, and it
            // relies on that list being sorted ascending.
            if (le == LogEnum.ВхідніЕдокументиАТБ)
                return AutoProcItemListFactory.AutoIncomingQUAVOTRAFirms.BinarySearch(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU) >= 0;
            return true;
        }

        private void CheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            var editor = sender as UltraCheckEditor;
            if (editor.Checked)
                codeLogsOn.Add(editor.Name);
            else
                codeLogsOn.Remove(editor.Name);
        }


        public void SaveChange()
        {
            // days is true when the editor value differs from the value loaded in Initialize.
            var days = _daySaveJournal != (int)edLogDays.Value;
            var eqLolgs = AdmHelper.UnorderedEqual(codeLogsOn, codeLogsOnSave);
            if (days == true || eqLolgs == false)
                if (MsgBox.Show("Зберегти внесені зміни?", ZvitClientInterface.Client.Globals.PrgName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Access is checked only after the user confirms; on denial nothing is written
                    // and the edited lists stay as they are.
                    if (!SubSystemAccess.IsAccess(SubSystems.АдмініструванняСистеми, SettingsType.Edit, true))
                        return;

                    if (eqLolgs == false)
                    {
                        ObjHelper.GetJournalEvents.SetLogsOn(codeLogsOn);
                        // This assignment makes both fields point to the same list, until
                        // Initialize replaces them with new lists.
                        codeLogsOnSave = codeLogsOn;
                    }

                    if (days == true)
                    {
                        ObjHelper.GetJournalEvents.SetDaysSaveJournal((int) edLogDays.Value);
                        _daySaveJournal = (int) edLogDays.Value;
                        // Old events are deleted only when the retention day count has changed.
                        ObjHelper.GetJournalEvents.DeleteOldEvent(false);
                    }

                    ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.АдмініструванняСистеми,
                        "Журнал подій");
                    // Rebuilding reloads everything from storage, so the check boxes and baselines
                    // reflect what was saved.
                    Initialize();
                }
        }


        /// <summary>
        /// Disabling each group box also disables its check boxes; groups created by a later
        /// Initialize, such as the one in SaveChange, start enabled, so this must be called again
        /// after that.
        /// </summary>
        public void SetReadOnlyControls(bool IsReadOnly)
        {
            foreach (Control control in ultraPanel.ClientArea.Controls)
            {
                control.Enabled = !IsReadOnly;
            }
            edLogDays.ReadOnly = IsReadOnly;
        }


        private void CreateLogGroup(DataRow rowGrp)
        {
            var group = new UltraGroupBox();
            group.Text = rowGrp["NAME"].ToString();
            group.WrapText = false;
            group.Left = 16;
            // Each group header and each check box row take 25 px. For example, after a first
            // group with 3 rows, cntGrp is 1 and cntRow is 3, so the next group's Top is 5 + 25·4
            // = 105, which is the first group's Top of 5 plus its Height of 100.
            group.Top = 5 + 25 * (cntGrp + cntRow);
            group.Appearance.FontData.Bold =
                Infragistics.Win.DefaultableBoolean.True;
            ultraPanel.ClientArea.Controls.Add(group);
            cntGrp++;
            var rows = (_bs.DataSource as DataTable)
                .Select($"LOGGROUPCODE = {rowGrp["CODE"]}")
                .OrderBy(r => r["ORDERING"]).ToArray();

            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            int cntRowGrp = 0;
            foreach (DataRow row in rows)
            {
                // The check box is created, and its code recorded, before the filters below, so
                // hidden logs stay in both lists and saving keeps their state.
                var checkBox = CreateCheckEditor(row);
                // A code that does not parse as LogEnum ends up in the empty catch, and its check
                // box is still added.
                try
                {
                    var le = (LogEnum) Enum.Parse(typeof(LogEnum), row["code"].ToString());
                    if (licensedSubsystems.ContainsKey(le) &&
                        !protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, licensedSubsystems[le]))
                        continue;
                    if (!IsValidForOrg(le))
                        continue;
                } catch
                {
                }

                checkBox.Left = 16;
                checkBox.Top = 20 + 25 * cntRowGrp;
                if (checkBox.Width > width)
                    width = checkBox.Width;
                group.Controls.Add(checkBox);
                cntRowGrp++;
            }

            // The height covers one 25 px row per visible check box plus 25 px for the header, so
            // a group with no visible rows is 25 px tall.
            group.Height = cntRowGrp * 25 + 25;
            // width is the running maximum so far, which can leave earlier groups narrower;
            // Initialize widens them afterwards.
            group.Width = width;

            cntRow += cntRowGrp;
        }
    }
}
