/*
 * Manages bank transfer export templates and runs the export that turns them into DBF files. The
 * constructor loads the template table for the current firm into a BindingSource. Load then builds
 * one explorer-bar group per payment kind, each holding one list view of templates. Activating an
 * item moves the binding to that row, so the bound editors, the bank fields and the field chooser
 * show it, and any edit sets the row's ISCHANGE flag. SaveTmpl pushes flagged rows to the server.
 * Export saves first, then filters sums or postings by period and employee or department choice
 * and writes one DBF record per row; ExportScheme and ImportScheme copy templates through an XML
 * file.
 */
using DevExpress.Utils;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Microsoft.Win32;
using PayData;
using static PayData.LicSchet;
using static PayData.Posting;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;
using PayInterface;
using PayInterface.Envr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using EvreTix.Utl;
using ZvitInterface;
using DevExpress.XtraEditors;
using Common.UI;
using static PayData.View;

namespace PayGUI.PayTools.Export
{
    public partial class ExpBank : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Assigned only here, so UpdateMenu enables the save, filter and find toolbar buttons
        /// every time it runs.
        /// </summary>
        private bool isVisibleTool = true;
        /// <summary>
        /// Drives the edit, delete and copy toolbar buttons through UpdateMenu. SetDetail sets it
        /// to true once a template row is found for the activated item, and sets it to false when
        /// none is found; ueb_ActiveGroupChanged also clears it when a group has no item to
        /// activate.
        /// </summary>
        private bool isVisibleEdit = false;
        /// <summary>
        /// Group enum mapped to its caption. The order of entries is the order in which Load and
        /// ImportScheme add explorer-bar groups, so the position of an entry is also the index of
        /// its group; ItemActivated relies on that when it counts entries to find a group index.
        /// </summary>
        private Dictionary<ScGroupsExpBank, string> lstMenu;
        /// <summary>
        /// Template rows for the current firm, loaded once in the constructor. The group lists, the
        /// editor bindings, SaveTmpl and Export all read this table. AddTmpl, CopyTmpl and
        /// ImportTmpl append rows to it after the server insert, and DelTmpl removes rows from it.
        /// </summary>
        private SCHEMEEXPDataTable _TabSc = null;        
        /// <summary>
        /// Its Current row is the template being edited. getScheme returns it, the text editors and
        /// the all-sum check box are bound to it, and SetDetail moves its Position when a list item
        /// is activated.
        /// </summary>
        private System.Windows.Forms.BindingSource dtbindSc = null;

        public ExpBank()
        {
            // Must run first, because every following line uses controls created by the designer
            // code.
            InitializeComponent();
            // Button styling is applied only outside WEB interop mode; the buttons keep their
            // designer look otherwise.
            if(Globals.InteropMode != PrgInteropMode.WEB)
            CustomControls.SetButtonsStyle( this.ubSelectAll, this.ubDeselect, this.ubExecute);

            // The binding source and the data are prepared here rather than in Load, because Load
            // binds editors to dtbindSc and walks _TabSc to fill the group lists.
            dtbindSc = new BindingSource();
            // Captions are fixed in code, while the templates come from the server for
            // Globals.CurrentFirm at construction time; a later change of firm is not picked up
            // without a new control.
            lstMenu = GetSchemeGroups();
            _TabSc = getSchemes();
            dtbindSc.DataSource = _TabSc;

            // The designer leaves this option visible. It is hidden here and shown again only by
            // the employee branch of rb_CheckedChanged.
            rbOnlyActive.Visible = false;

            // Building the groups waits for Load, so that the control has its parent and the field
            // chooser can be added before the first item is selected.
            this.Load += new System.EventHandler(this.ExpBank_Load);

            // ExplorerBarCrtFltr with the Default layout is attached as the creation filter, which
            // lets it alter how the explorer bar's UI elements are created.
            uebTmpl.CreationFilter = new ExplorerBarCrtFltr(ExplorerBarCrtFltr.LayotType.Default);
            this.uebTmpl.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.uebTmpl_ActiveGroupChanged);

            // The text editors get their values into the row through the data bindings added in
            // Load. This shared handler only flags the current row as updated, so that SaveTmpl
            // later sends it to the server.
            this.uteTmplName.ValueChanged += new System.EventHandler(this.ute_ValueChanged);

            this.uteFolder.ValueChanged += new System.EventHandler(this.ute_ValueChanged);
            this.uteFolder.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteFolder_EditorButtonClick);

            this.uteFile.ValueChanged += new System.EventHandler(this.ute_ValueChanged);
            // The file type combo is not data-bound. Its choice is copied into FILE_TYPE when the
            // drop-down closes, and SetDetail copies it back when another template is shown.
            this.uceFType.AfterCloseUp += new System.EventHandler(this.uceFType_AfterCloseUp);

            this.uteBank.ValueChanged += new System.EventHandler(this.ute_ValueChanged);
            // The bank editor is read-only, so its value changes only through its "show" and "del"
            // buttons, which are handled in uteBank_EditorButtonClick.
            this.uteBank.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteBank_EditorButtonClick);

            // All four radio buttons share one handler. CheckedChanged is raised both for the
            // button being unchecked and for the one being checked, so a switch may run the
            // handler twice; it rebuilds the list from the current Checked states each time, so
            // the result is the same.
            this.rbAll.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rbSelected.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rbOnlyActive.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rbDepart.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);

            this.ubSelectAll.Click += new System.EventHandler(this.ubSelectAll_Click);
            this.ubDeselect.Click += new System.EventHandler(this.ubDeselect_Click);

            this.ubExecute.Click += new System.EventHandler(this.ubExecute_Click);
        }

        #region ITabUserControl2 Members
        /// <summary>
        /// Closing is never refused; pending ISCHANGE flags are not examined here.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// The tab title is fixed, and assignments to it are discarded by the empty setter.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Перерахунки до банку";
            }
            set
            {
            }
        }

        public void RefreshView()
        {
        }

        /// <summary>
        /// Each toolbar button is looked up by its key in the main window; a missing key returns
        /// null and is skipped. Adding is always allowed, the edit, delete and copy buttons follow
        /// isVisibleEdit, and save, filter and find follow isVisibleTool.
        /// </summary>
        public void UpdateMenu()
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool button = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (button != null)
                button.SharedProps.Enabled = true;
            button = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (button != null)
                button.SharedProps.Enabled = isVisibleEdit;
            button = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (button != null)
                button.SharedProps.Enabled = isVisibleEdit;
            button = Globals.MainWindow.GetButtonToolByName("copy");
            if (button != null)
                button.SharedProps.Enabled = isVisibleEdit;
            button = Globals.MainWindow.GetButtonToolByName("save");
            if (button != null)
                button.SharedProps.Enabled = isVisibleTool;
            button = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (button != null)
                button.SharedProps.Enabled = isVisibleTool;
            button = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (button != null)
                button.SharedProps.Enabled = isVisibleTool;
            button = Globals.MainWindow.GetButtonToolByName("find");
            if (button != null)
                button.SharedProps.Enabled = isVisibleTool;
        }
        #endregion

        #region Init       
        private void ExpBank_Load(object sender, System.EventArgs e)
        {
            // The field chooser has to exist before setActiveGroup at the end of this method,
            // because showing a template calls InitFields, which looks for a UCFieldChoice inside
            // pFields.
            InitFieldCtrl();

            // Removes any groups defined in the designer, so the bar holds only the groups built
            // from lstMenu.
            uebTmpl.Groups.Clear();
            // One group per lstMenu entry. The group key is the enum's integer value as a string.
            // Items are matched to it through row.SC_TYPE.ToString(), and AddTmpl and CopyTmpl
            // parse it back with int.Parse, so the key format must not change.
            foreach (KeyValuePair<ScGroupsExpBank, string> group in lstMenu)
            {
                UltraExplorerBarGroup ueg = new UltraExplorerBarGroup();
                // The group built on the line above is replaced by the one Groups.Add returns,
                // which is the group actually placed in the bar.
                ueg = uebTmpl.Groups.Add(((int)group.Key).ToString(), group.Value);
                ueg.Expanded = true;

                // Each group container holds exactly this one list view. The rest of the class
                // reaches it as Container.Controls[0], so adding another control to a container
                // ahead of it would break those casts.
                UltraListView ulv = new UltraListView() { Name = "ulvGroup" + group.Key.ToString(), Dock = DockStyle.Fill };
                ulv.ViewSettingsList.MultiColumn = false;
                ulv.ItemSettings.SelectionType = SelectionType.Single;              
                ulv.View = UltraListViewStyle.List;
                ulv.ItemSettings.HideSelection = false;
                // Activating a template in any group list goes through ulv_ItemActivated to
                // ItemActivated and then SetDetail.
                ulv.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(ulv_ItemActivated);
                ulv.ViewSettingsList.ImageSize = new Size(0, 0);
                // One sub-item column with ascending sorting, so the group shows its templates
                // ordered by name.
                ulv.SubItemColumns.Add("MainCol");
                ulv.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                ulv.BorderStyle = UIElementBorderStyle.None;

                ueg.Container.Controls.Add(ulv);

                // A template belongs to this group when its SC_TYPE, as a string, equals the group
                // key. The item key is CODE as a string, which SetDetail parses back with
                // long.Parse, and the Tag holds the group enum, which ItemActivated reads.
                foreach (SCHEMEEXPRow row in _TabSc.Rows)
                {
                    if (ueg.Key == row.SC_TYPE.ToString())
                    {
                        UltraListViewItem item = (ueg.Container.Controls[0] as UltraListView).Items.Add(row.CODE.ToString(), row.NAME.ToString());
                        item.SubItems[0].Value = row.NAME;
                        item.Tag = group.Key;
                    }
                }
                // The container is sized at 28 pixels per item and only ever grows. For example, 5
                // templates ask for 140 pixels, and a container that is already taller keeps its
                // height.
                int hgt = (ueg.Container.Controls[0] as UltraListView).Items.Count * 28;
                if (ueg.Settings.ContainerHeight < hgt)
                {
                    ueg.Settings.ContainerHeight = hgt;
                }
            }

            // These bindings push editor changes straight into the current template row, with
            // formatting enabled. The bank fields and the file type are left unbound on purpose
            // and handled by code.
            uteTmplName.DataBindings.Add("Text", dtbindSc, _TabSc.NAMEColumn.ColumnName, true);
            uteFolder.DataBindings.Add("Text", dtbindSc, _TabSc.EXP_FOLDERColumn.ColumnName, true);
            uteFile.DataBindings.Add("Text", dtbindSc, _TabSc.EXP_FILEColumn.ColumnName, true);
            // The check box is bound to PAY_ALLSUM. Export reads this column to decide whether the
            // sum may be cut down to the bank account's limit.
            uceAllSum.DataBindings.Add("Checked", dtbindSc, _TabSc.PAY_ALLSUMColumn.ColumnName, true);

            // Makes the first group active and selects its first item, if it has one, so a
            // template is current as soon as the control opens.
            setActiveGroup(this.uebTmpl, 0);

            // FillListPeriod fills the combo's value list and its return value becomes the
            // selected index. Export later casts the selected item's DataValue to DateTime, so
            // each period item must carry a DateTime.
            ucePeriod.SelectedIndex = Env.Instance().Unit.FillListPeriod(ucePeriod.Items.ValueList);
            // Index 0 is the only file type item, and it is the one Export writes. For the code
            // page, index 0 tells Export to leave the DBF writer's own code page unchanged.
            uceFType.SelectedIndex = 0;
            uceCodePage.SelectedIndex = 0;

            // The settings panel starts collapsed. AddTmpl, EditTmpl, CopyTmpl and ImportTmpl
            // expand it when they start an edit.
            uegbTools.Expanded = false;

            // Applies the starting radio state. The designer checks rbAll, so this disables the
            // selection panels and empties the list; the handler ignores its arguments, so null is
            // fine here.
            rb_CheckedChanged(null, null);
        }
        private void uteFolder_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "show":
                    FolderBrowserDialog fbd = new FolderBrowserDialog();

                    // The dialog starts at the current folder text. On OK the new path goes into
                    // the editor, and through its binding into EXP_FOLDER, while ute_ValueChanged
                    // flags the row.
                    fbd.SelectedPath = uteFolder.Text;
                    if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        uteFolder.Text = fbd.SelectedPath;
                    }
                    break;
            }
        }
        private void uteBank_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Without a current template neither button may change anything, because both write
            // into the row.
            SCHEMEEXPRow row = getScheme();
            if (row == null) return;
            switch (e.Button.Key)
            {
                case "show":
                    {
                        // The current bank code, or 0 when it is DBNull, is passed to the picker
                        // as the record to start from.
                        long code = row[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row.BANK;
                        Dictionary<string, object> rec = new Dictionary<string, object>();
                        // FormZvitSpr.GetRecord with reference-book id 20 returns the chosen
                        // record as a dictionary. More than one entry counts as a real selection,
                        // which then supplies the NUM, NAME and CODE values read below.
                        rec = FormZvitSpr.GetRecord(20, code);
                        if (rec.Count > 1)
                        {
                            uteNum.Text = rec["NUM"].ToString();
                            uteBank.Text = rec["NAME"].ToString();
                            // The editors are not bound, so their text is set directly. Only the
                            // BANK code is written into the row, parsed from the record's CODE
                            // with long.Parse.
                            row[_TabSc.BANKColumn.ColumnName] = long.Parse(rec["CODE"].ToString());
                            // Only an unchanged row is raised to RA_UPD. A row already marked as
                            // added or deleted keeps its flag, so SaveTmpl still takes the right
                            // branch for it.
                            if (row.ISCHANGE == (short)RowAction.RA_NON)
                                row.ISCHANGE = (short)RowAction.RA_UPD;
                        }
                    }
                    break;
                // Clearing sets BANK to 0, which Export treats as "no bank": isAccount then
                // accepts any person who has at least one account, and the sum is never limited.
                case "del":
                    uteNum.Text = string.Empty;
                    uteBank.Text = string.Empty;
                    row[_TabSc.BANKColumn.ColumnName] = 0;
                    if (row.ISCHANGE == (short)RowAction.RA_NON)
                        row.ISCHANGE = (short)RowAction.RA_UPD;
                    break;
            }
        }

        private void ulv_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            ItemActivated(e.Item);
        }

        private void uebTmpl_ActiveGroupChanged(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
        {
            ueb_ActiveGroupChanged(e.Group);
        }

        /// <summary>
        /// Shared by the name, folder, file and bank editors. The value itself reaches the row
        /// through the binding or the button handler, so this handler only has to set the change
        /// flag.
        /// </summary>
        private void ute_ValueChanged(object sender, EventArgs e)
        {
            SCHEMEEXPRow row = getScheme();
            if (row == null) return;
            if (row.ISCHANGE == (short)RowAction.RA_NON)
                row.ISCHANGE = (short)RowAction.RA_UPD;
        }
        private void uceFType_AfterCloseUp(object sender, EventArgs e)
        {
            SCHEMEEXPRow row = getScheme();
            if (row == null) return;
            // FILE_TYPE holds the combo's index and not its text; Export compares it with 0 for
            // the DBF format.
            row.FILE_TYPE = (short)this.uceFType.SelectedIndex;
            if (row.ISCHANGE == (short)RowAction.RA_NON)
                row.ISCHANGE = (short)RowAction.RA_UPD;
        }
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Whole-firm mode: the list is emptied and disabled, and Export applies no employee or
            // department filter.
            if (rbAll.Checked)
            {
                pDepart.Enabled = false;
                pSelect.Enabled = false;
                ulvDepart.Items.Clear();
                rbOnlyActive.Visible = false;
                return;
            }
            else if (rbSelected.Checked || rbOnlyActive.Checked)
            {
                // Employee mode: the list is filled from the unit's personal accounts. Each item
                // key is the account CODE, which Export compares with the IDPERS of the sum or
                // posting rows.
                pDepart.Enabled = true;
                pSelect.Enabled = true;
                ulvDepart.Items.Clear();
                // The "only active" option sits in the same group box, so checking it clears
                // rbSelected. That is why this branch tests both buttons and keeps the option
                // visible while either one is checked.
                rbOnlyActive.Visible = true;

                string code;
                string tn;
                string shortName;

                foreach (LICSCHETRow row in Env.Instance().Unit.ZrpLicSchet.Rows)
                {
                    // Rows without a CODE are left out, since the key is needed for filtering,
                    // while a missing TN only gives an empty prefix in the text.
                    code = row["CODE"] == System.DBNull.Value ? string.Empty : row["CODE"].ToString();
                    tn = row["TN"] == System.DBNull.Value ? string.Empty : row["TN"].ToString();
                    if ((string.IsNullOrEmpty(code) == false))
                    {
                        // In "only active" mode an account is skipped when DATEEND holds any value
                        // that parses as a date, whether that date lies in the past or the future.
                        if (rbOnlyActive.Checked)
                        {
                            object dtend = row["DATEEND"];
                            DateTime date;
                            if (dtend != System.DBNull.Value && dtend != null && DateTime.TryParse(dtend.ToString(), out date))
                            {
                                continue;
                            }
                        }
                        // The item text is the TN, a space and the short name from
                        // Env.Instance().Utils.GetShortName, for example "125 " followed by the
                        // short name.
                        shortName = tn + " " + Env.Instance().Utils.GetShortName(row);
                        ulvDepart.Items.Add(code, shortName);
                    }
                }
            }
            else if (rbDepart.Checked)
            {
                // Department mode: the list is filled with departments, and Export checks each
                // person's DEPID against the checked keys.
                pDepart.Enabled = true;
                pSelect.Enabled = true;
                ulvDepart.Items.Clear();
                rbOnlyActive.Visible = false;

                string code, name, shortName, access;
                // IRefBook.GetSpr with reference-book id 416 returns a department table for the
                // current firm. The out parameter is required by the call signature.
                DataTable tab = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetSpr(416, Globals.CurrentFirm, true, false, out access);
                foreach (DataRow row in tab.Rows)
                {
                    // IDORG is read as a string and parsed as long. A DBNull IDORG becomes 0, so
                    // such a row is kept only when CurrentFirm is 0.
                    long idorg = row["IDORG"] == DBNull.Value ? 0 : long.Parse(row["IDORG"].ToString());
                    if (idorg != Globals.CurrentFirm) continue;
                    code = row["CODE"] == System.DBNull.Value ? string.Empty : row["CODE"].ToString();
                    if (string.IsNullOrEmpty(code)) continue;
                    name = row["NAME"] == System.DBNull.Value ? string.Empty : row["NAME"].ToString();
                    // The item text is NUM, a space and NAME, and either part is empty when its
                    // column is DBNull.
                    shortName = row["NUM"] == System.DBNull.Value ? string.Empty : row["NUM"].ToString();
                    shortName += " " + name;
                    ulvDepart.Items.Add(code, shortName);
                }
            }
        }

        /// <summary>
        /// Sets the check on every listed item. Export reads only the CheckState of each item and
        /// not its selection.
        /// </summary>
        private void ubSelectAll_Click(object sender, EventArgs e)
        {
            foreach (UltraListViewItem item in ulvDepart.Items)
            {
                item.CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }
        private void ubDeselect_Click(object sender, EventArgs e)
        {
            foreach (UltraListViewItem item in ulvDepart.Items)
            {
                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }
        private void ubExecute_Click(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        #region General
        /// <summary>
        /// Shows the template whose CODE equals the key. Finding the row also moves the binding
        /// Position, so the bound editors switch to it together with the unbound bank fields and
        /// the file type set below.
        /// </summary>
        private void SetDetail(string key)
        {
            // An empty key changes nothing, and the menu is not refreshed either.
            if (string.IsNullOrEmpty(key))
                return;
            // A key that does not parse as long, or any other error below, is caught by the empty
            // catch. The control then keeps its previous state and the menu is not refreshed.
            try
            {
                long code = long.Parse(key);
                SCHEMEEXPRow row = null;
                // Find returns -1 when no row has this CODE. The Position is then left where it
                // was, and row stays null.
                int index = dtbindSc.Find(_TabSc.CODEColumn.ColumnName, code);
                if (index != -1)
                {
                    dtbindSc.Position = index;
                    row = (dtbindSc.Current as DataRowView).Row as SCHEMEEXPRow;
                }
                if (row == null)
                {
                    this.isVisibleEdit = false;
                }
                else
                {
                    this.isVisibleEdit = true;
                    // The bank number and name come from the BANKNUM and BANKNAME columns, with
                    // empty text for DBNull. The file type index falls back to 0 when FILE_TYPE is
                    // DBNull.
                    uteNum.Text = row[row.Table.Columns[row.Table.BANKNUMColumn.ColumnName]] == System.DBNull.Value ? string.Empty : row.BANKNUM;
                    uteBank.Text = row[row.Table.Columns[row.Table.BANKNAMEColumn.ColumnName]] == System.DBNull.Value ? string.Empty : row.BANKNAME;
                    uceFType.SelectedIndex = row[row.Table.Columns[row.Table.FILE_TYPEColumn.ColumnName]] == System.DBNull.Value ? 0 : row.FILE_TYPE;
                    // InitFields first saves the chooser's pending field edits for the template
                    // shown until now and only then loads this row, so this call must follow the
                    // Position change above.
                    InitFields(row);
                }

                // Refreshes the toolbar so that the edit, delete and copy buttons follow the new
                // isVisibleEdit value.
                UpdateMenu();

            }
            catch { }
        }
        /// <summary>
        /// An index outside the group range, or a null bar, returns without any change, so an empty
        /// bar is harmless. The group becomes both active and selected, and its first item, if any,
        /// becomes the only selected and active item.
        /// </summary>
        private void setActiveGroup(UltraExplorerBar bar, int index)
        {
            if (bar == null) return;
            if (index < 0 || index >= bar.Groups.Count) return;
            bar.ActiveGroup = bar.Groups[index];
            bar.SelectedGroup = bar.Groups[index];
            if ((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items.Count > 0)
            {
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Clear();
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).ActiveItem = (bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0];
                (bar.ActiveGroup.Container.Controls[0] as UltraListView).SelectedItems.Add((bar.ActiveGroup.Container.Controls[0] as UltraListView).Items[0], true);
            }
        }
        /// <summary>
        /// Moves the highlight to the item at index, but only when that index exists and the list
        /// has neither an active nor a selected item; that is the state DelTmpl leaves after
        /// removing the active item. Returns the newly active item, or null when nothing was
        /// changed.
        /// </summary>
        private UltraListViewItem setAltActiveItem(UltraExplorerBarGroup group, int index)
        {
            if ((group.Container.Controls[0] as UltraListView).Items.Count > index)
            {
                if ((group.Container.Controls[0] as UltraListView).ActiveItem == null)
                {
                    if ((group.Container.Controls[0] as UltraListView).SelectedItems.Count == 0)
                    {
                        (group.Container.Controls[0] as UltraListView).ActiveItem = (group.Container.Controls[0] as UltraListView).Items[index];
                        (group.Container.Controls[0] as UltraListView).SelectedItems.Add((group.Container.Controls[0] as UltraListView).Items[index], true);
                        return (group.Container.Controls[0] as UltraListView).ActiveItem;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Adds the single UCFieldChoice that fills pFields. InitFields and Export find it by its
        /// type inside pFields, so it must stay a direct child of that panel.
        /// </summary>
        private void InitFieldCtrl()
        {
            UCFieldChoice ctrl = new UCFieldChoice()
            {
                Dock = DockStyle.Fill
            };
            pFields.Controls.Add(ctrl);
        }
        private void InitFields(SCHEMEEXPRow row)
        {
            // Only UCFieldChoice children are touched. SaveScFields runs before Init, so edits
            // made to the previous template's fields are stored before the chooser switches to the
            // new row.
            foreach (UserControl control in pFields.Controls)
            {
                if (control is UCFieldChoice)
                {
                    (control as UCFieldChoice).SaveScFields();
                    (control as UCFieldChoice).Init(row);
                }
            }
        }

        /// <summary>
        /// заповнення груп експорту
        /// </summary>
        /// <returns></returns>
        private Dictionary<ScGroupsExpBank, string> GetSchemeGroups()
        {
            // The order of these entries sets the order of the explorer-bar groups, and through
            // that the index ItemActivated computes. A new dictionary is built on every call.
            Dictionary<ScGroupsExpBank, string> lstMenu = new Dictionary<ScGroupsExpBank, string>()
            {
                { ScGroupsExpBank.Avans, "Аванс" },
                { ScGroupsExpBank.Salary, "Заробітна плата" },
                { ScGroupsExpBank.Alimony, "Виконавчий лист" },
                { ScGroupsExpBank.Payment, "Виплата в міжрозрахунковий період" },
                { ScGroupsExpBank.Posting, "Проведення Нарахувань/Утримань" },
                { ScGroupsExpBank.PostingFond, "Проведення до Фонду" },
             };
            return lstMenu;
        }
        /// <summary>
        /// заповнює шаблони для експорту.        
        /// </summary>
        /// <returns></returns>
        private SCHEMEEXPDataTable getSchemes()
        {
            // Gets the IPayUni service from the environment provider and loads the export
            // templates of Globals.CurrentFirm.
            IPayUni Factory = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni);
            return Factory.GetSchemeExp(Globals.CurrentFirm);
        }
        private SCHEMEEXPRow getScheme(long code)
        {
            // Linear search over _TabSc that returns the first row with this CODE, or null when
            // there is none.
            return _TabSc.Rows.Cast<SCHEMEEXPRow>().FirstOrDefault(row => row.CODE == code);
        }
        private SCHEMEEXPRow getScheme()
        {
            // Null when the binding has no current row, for example when there are no templates.
            // Every caller checks for null before it changes a row.
            if (dtbindSc.Current == null)
                return null;
            return (dtbindSc.Current as DataRowView).Row as SCHEMEEXPRow;
        }
        private void ueb_ActiveGroupChanged(UltraExplorerBarGroup group)
        {
            #region Установка активного элемента
            // If the group has items but none is active, the first item is activated, so a group
            // switch always shows a template when one exists.
            if ((group.Container.Controls[0] as UltraListView).ActiveItem == null &&
                (group.Container.Controls[0] as UltraListView).Items.Count > 0)
            {
                (group.Container.Controls[0] as UltraListView).ActiveItem = (group.Container.Controls[0] as UltraListView).Items[0];
            }
            if ((group.Container.Controls[0] as UltraListView).ActiveItem != null)
            {
                // Loads the active template through the same path a click uses.
                ItemActivated((group.Container.Controls[0] as UltraListView).ActiveItem);
            }
            else
            {
                // An empty group leaves nothing to edit, so the edit buttons are disabled. The key
                // parse and UpdateMenu share a try block, so a key that is not numeric skips the
                // menu refresh.
                this.isVisibleEdit = false;
                try
                {
                    ScGroupsExpBank sc = (ScGroupsExpBank)int.Parse(group.Key);
                    UpdateMenu();
                }
                catch { }
            }
            #endregion
        }
        private void ItemActivated(UltraListViewItem ulvi)
        {
            // A null item is ignored; this happens, for instance, when nothing is active.
            if (ulvi == null) return;
            // The template details are loaded first, whatever the group lookup below finds.
            SetDetail(ulvi.Key);
            int index = 0, ind = -1;
            // The Tag's string form is compared with each lstMenu entry's integer value written as
            // a string. The position of the matching entry is used as the group index, which holds
            // because Load adds groups in lstMenu order.
            string key = ulvi.Tag.ToString();
            foreach (KeyValuePair<ScGroupsExpBank, string> curr in lstMenu)
            {
                if (((int)curr.Key).ToString() == key)
                {
                    ind = index;
                    break;
                }
                index++;
            }
            // When no entry matches, the method stops here with only the details loaded.
            if (ind == -1) return;
            // When the found group has an active item, the selection and active item are cleared
            // in every other group, so only one template across all groups looks selected.
            if ((this.uebTmpl.Groups[ind].Container.Controls[0] as UltraListView).ActiveItem != null)
            {
                foreach (UltraExplorerBarGroup group in uebTmpl.Groups)
                {
                    if (key != group.Key)
                    {
                        (this.uebTmpl.Groups[group.Index].Container.Controls[0] as UltraListView).SelectedItems.Clear();
                        (uebTmpl.Groups[group.Index].Container.Controls[0] as UltraListView).ResetActiveItem();
                    }
                }
            }
            // Makes the template's group the active group of the bar.
            this.uebTmpl.ActiveGroup = this.uebTmpl.Groups[ind];
        }

        /// <summary>
        /// Gives the default file base name for a new template of a group. Each value not matched
        /// by the earlier tests, PostingFond included, gets "Posting_F".
        /// </summary>
        private string getFileName(ScGroupsExpBank sc)
        {
            if (sc == ScGroupsExpBank.Alimony)
            {
                return "AlimonyOut";
            }
            else if (sc == ScGroupsExpBank.Salary)
            {
                return "SalaryOut";
            }
            else if (sc == ScGroupsExpBank.Payment)
            {
                return "PaymentOut";
            }
            else if (sc == ScGroupsExpBank.Avans)
            {
                return "AvanceOut";
            }
            else if (sc == ScGroupsExpBank.Posting)
            {
                return "Posting_NU";
            }
            else //PostingFond
            {
                return "Posting_F";
            }
        }
        /// <summary>
        /// Gives the fixed number stored in a new template's VO_NUM column for each group. The two
        /// posting groups, and any other value, get 0.
        /// </summary>
        private int getVoNum(ScGroupsExpBank sc)
        {
            if (sc == ScGroupsExpBank.Alimony)
            {
                return 16;
            }
            else if (sc == ScGroupsExpBank.Salary)
            {
                return 54;
            }
            else if (sc == ScGroupsExpBank.Payment)
            {
                return 29;
            }
            else if (sc == ScGroupsExpBank.Avans)
            {
                return 15;
            }
            return 0;
        }
        #endregion

        #region Service
        /// <summary>
        /// Writes every template and its fields to an XML file. The root is expscheme; each
        /// template becomes an add element whose key is CODE and whose value is NAME. Inside it,
        /// params holds one scheme element per column and fields holds one row element per field
        /// record, each row made of field elements. ImportFromXml reads back exactly this layout.
        /// </summary>
        public void ExportScheme()
        {
            #region file
            using (OpenFileDialog sfDialog = new OpenFileDialog())
            {
                string fName = string.Empty;
                // The proposed file name ends with the current firm's EDRPOU code, so files from
                // different firms get different default names.
                sfDialog.FileName = "ExpBank_Scheme_" + Globals.CurrentFirmEDRPOU;
                sfDialog.Title = "Створити файл шаблонів експорту";
                // CheckFileExists is false, so a new file name can be typed in this open dialog.
                sfDialog.CheckFileExists = false;
                sfDialog.Filter = "Xml files (*.XML)|*.XML";
                sfDialog.FilterIndex = 1;
                if (sfDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    fName = sfDialog.FileName;
                }
                else
                {
                    return;
                }
                // An existing file of that name is deleted before writing, so the output is always
                // a fresh document.
                if (File.Exists(fName))
                {
                    File.Delete(fName);
                }
                #endregion

                // The file is written as UTF-8, and WriteStartDocument(true) marks the document as
                // standalone.
                using (XmlWriter xw = new XmlTextWriter(fName, Encoding.UTF8))
                {
                    xw.WriteStartDocument(true);
                    xw.WriteStartElement("expscheme");

                    IPayUni Factory = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni);
                    // With no templates the file still gets an empty expscheme root.
                    if ((_TabSc != null) && (_TabSc.Count > 0))
                    {
                        //add
                        foreach (SCHEMEEXPRow scRow in _TabSc)
                        {
                            xw.WriteStartElement("add");
                            xw.WriteStartAttribute("key");
                            xw.WriteValue(scRow.CODE);
                            xw.WriteEndAttribute();

                            xw.WriteStartAttribute("value");
                            // A null NAME becomes an empty value attribute instead of failing the
                            // write.
                            if (scRow.NAME == null)
                            {
                                xw.WriteString(String.Empty);
                            }
                            else
                            {
                                xw.WriteString(scRow.NAME);
                            }
                            xw.WriteEndAttribute();
                            //schemes
                            xw.WriteStartElement("params");
                            // Columns are written in table order, each as a key/value pair keyed
                            // by the column name, which ImportFromXml uses to find the column
                            // again.
                            foreach (DataColumn col in _TabSc.Columns)
                            {
                                xw.WriteStartElement("scheme");
                                xw.WriteStartAttribute("key");
                                xw.WriteValue(col.ColumnName);
                                xw.WriteEndAttribute();
                                xw.WriteStartAttribute("value");
                                // DBNull becomes an empty string, strings are written as text, and
                                // other types go through WriteValue in XML schema form.
                                // ImportFromXml assigns only string and Int16, Int32 and Int64
                                // columns and discards values for columns of any other type.
                                if (scRow[col] == System.DBNull.Value)
                                {
                                    xw.WriteString(String.Empty);
                                }
                                else if (col.DataType == System.Type.GetType("System.String"))
                                {
                                    xw.WriteString(scRow[col].ToString());
                                }
                                else
                                {
                                    xw.WriteValue(scRow[col]);
                                }
                                xw.WriteEndAttribute();

                                xw.WriteEndElement();
                            }
                            xw.WriteEndElement();
                            //fields
                            SCHEMEEXPFLDDataTable subscTab = Factory.GetSchemeExpFld(scRow.CODE);
                            xw.WriteStartElement("fields");
                            foreach (SCHEMEEXPFLDRow flRow in subscTab.Rows)
                            {
                                xw.WriteStartElement("row");
                                foreach (DataColumn col in subscTab.Columns)
                                {
                                    xw.WriteStartElement("field");
                                    xw.WriteStartAttribute("key");
                                    xw.WriteValue(col.ColumnName);
                                    xw.WriteEndAttribute();

                                    xw.WriteStartAttribute("value");
                                    if (flRow[col] == System.DBNull.Value)
                                    {
                                        xw.WriteString(String.Empty);
                                    }
                                    else if (col.DataType == System.Type.GetType("System.String"))
                                    {
                                        xw.WriteString(flRow[col].ToString());
                                    }
                                    else
                                    {
                                        xw.WriteValue(flRow[col]);
                                    }
                                    xw.WriteEndAttribute();

                                    xw.WriteEndElement();
                                }
                                xw.WriteEndElement();
                            }
                            xw.WriteEndElement();
                            // Closes the add element, so every add holds exactly one params
                            // element followed by one fields element.
                            xw.WriteEndElement();
                        }
                    }
                    // Closes the root and the document before flushing; the using block then
                    // disposes the writer.
                    xw.WriteEndElement();
                    xw.WriteEndDocument();
                    xw.Flush();
                    xw.Close();
                }
            }
        }
        /// <summary>
        /// Lets the user pick an XML file written by ExportScheme and parse it into temporary
        /// tables. A list with check boxes then chooses which templates to import. Each ticked one
        /// is added through ImportTmpl as a new template with a new code, and the groups are
        /// rebuilt from _TabSc.
        /// </summary>
        public void ImportScheme()
        {
            #region file
            using (OpenFileDialog ofDialog = new OpenFileDialog())
            {
                string fName = string.Empty;
                ofDialog.Filter = "Xml files (*.XML)|*.XML";
                // The filter string defines a single entry.
                ofDialog.FilterIndex = 3;
                if (ofDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    fName = ofDialog.FileName;
                }
                else
                {
                    return;
                }
                #endregion

                // lstExpScheme collects CODE to NAME pairs from the add elements. A CODE that
                // appears twice makes Dictionary.Add throw, which ImportFromXml catches, so the
                // whole import returns false.
                Dictionary<string, string> lstExpScheme = new Dictionary<string, string>();
                SCHEMEEXPDataTable new_TabSc = new SCHEMEEXPDataTable();
                SCHEMEEXPFLDDataTable new_TabSc_fld = new SCHEMEEXPFLDDataTable();

                // A false result or a file with no templates ends the import silently, with no
                // message.
                if (ImportFromXml(fName, lstExpScheme, new_TabSc, new_TabSc_fld))
                {
                    if (new_TabSc.Rows.Count != 0)
                    {
                        #region форма вибору шаблонів
                        MsgBoxList mbl = new MsgBoxList("Вибір шаблонів для імпорту", "Відмічені шаблони будуть імпортовані. Продовжити?", "Імпорт",
                            true, System.Drawing.Color.Green, 9F);
                        // The chooser works on a copy of the parsed table with an extra boolean
                        // CHECK column. Only the CHECK and NAME columns are shown, and the
                        // original table stays untouched for ImportTmpl.
                        DataTable dt = new_TabSc.Copy();
                        List<string> allowedColumns = new List<string>() { "CHECK", "NAME" };
                        dt.Columns.Add("CHECK", typeof(bool));
                        dt.Columns["CHECK"].Caption = String.Empty;
                        dt.Columns["NAME"].Caption = "Назва";
                        mbl.LoadForm(dt, allowedColumns);
                        mbl.ShowDialog();
                        // The result is read before Dispose, since the form is no longer used
                        // after that.
                        DialogResult mbl_result = mbl.DialogResult;
                        mbl.Dispose();
                        if (mbl_result == DialogResult.OK)
                        {
                            #region імпорт шаблонів
                            bool imp_res = false;
                            foreach (DataRow row in dt.Rows)
                            {
                                // Rows the user never ticked hold DBNull in CHECK and count as not
                                // selected.
                                if ((row["CHECK"] != DBNull.Value) &&
                                   (Convert.ToBoolean(row["CHECK"])))
                                {
                                    // The CODE from the file is used only to find the matching
                                    // rows in the temporary tables; the server assigns the new
                                    // template its own code.
                                    ImportTmpl(Convert.ToInt64(row["CODE"]), new_TabSc, new_TabSc_fld);
                                    imp_res = true;
                                }
                            }
                            #endregion

                            // Set as soon as any template was ticked, even when ImportTmpl skipped
                            // it for a missing name, folder or file, so the groups may be rebuilt
                            // without any new row.
                            if (imp_res)
                            {
                                #region Пересчет меню
                                // Repeats Load's group building. Group keys, the single list view
                                // per container, item keys and Tags must stay the same in both
                                // places, since the rest of the class depends on them.
                                this.uebTmpl.Groups.Clear();
                                foreach (KeyValuePair<ScGroupsExpBank, string> group in lstMenu)
                                {
                                    UltraExplorerBarGroup ueg = new UltraExplorerBarGroup();
                                    ueg = this.uebTmpl.Groups.Add(((int)group.Key).ToString(), group.Value);
                                    ueg.Expanded = true;

                                    UltraListView ulv = new UltraListView() { Name = "ulvGroup" + group.Key.ToString(), Dock = DockStyle.Fill };
                                    ulv.ViewSettingsList.MultiColumn = false;
                                    ulv.ItemSettings.SelectionType = SelectionType.Single;
                                    ulv.View = UltraListViewStyle.List;
                                    ulv.ItemSettings.HideSelection = false;
                                    ulv.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulv_ItemActivated);
                                    ulv.ViewSettingsList.ImageSize = new Size(0, 0);
                                    ulv.SubItemColumns.Add("MainCol");
                                    ulv.SubItemColumns[0].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                                    ulv.BorderStyle = UIElementBorderStyle.None;

                                    ueg.Container.Controls.Add(ulv);

                                    foreach (SCHEMEEXPRow row in _TabSc.Rows)
                                    {
                                        if (ueg.Key == row.SC_TYPE.ToString())
                                        {
                                            // Same item layout as in Load: the key is CODE as a
                                            // string, the text and sub-item are NAME, and the Tag
                                            // is the group enum.
                                            UltraListViewItem item = (ueg.Container.Controls[0] as UltraListView).Items.Add(row.CODE.ToString(), row.NAME);
                                            item.SubItems[0].Value = row.NAME;
                                            item.Tag = group.Key;
                                        }
                                    }
                                    int hgt = (ueg.Container.Controls[0] as UltraListView).Items.Count * 28;
                                    if (ueg.Settings.ContainerHeight < hgt)
                                    {
                                        ueg.Settings.ContainerHeight = hgt;
                                    }
                                }
                                #endregion
                                // Selects the first group and its first item again, resets both
                                // combos, and collapses the settings that ImportTmpl had expanded.
                                setActiveGroup(this.uebTmpl, 0);

                                uceFType.SelectedIndex = 0;
                                uceCodePage.SelectedIndex = 0;
                                uegbTools.Expanded = false;
                            }
                        }
                        #endregion
                    }
                }
            }
        }
        /// <summary>
        /// Creates one template on the server from the parsed row with CODE imp_code and copies
        /// that row's fields to the new code. A missing row, or an empty name, folder or file, adds
        /// nothing.
        /// </summary>
        public void ImportTmpl(long imp_code, SCHEMEEXPDataTable new_TabSc, SCHEMEEXPFLDDataTable new_TabSc_fld)
        {
            uegbTools.Expanded = true;

            SCHEMEEXPRow new_scRow = null;
            // The loop runs over all rows, so if the code appears more than once the last match is
            // used.
            foreach (SCHEMEEXPRow scRow in new_TabSc.Rows)
            {
                if (scRow.CODE == imp_code)
                {
                    new_scRow = scRow;
                }
            }
            if (new_scRow == null)
                return;

            long code;
            // A missing SC_TYPE becomes 0, cast to the group enum.
            ScGroupsExpBank sc = (ScGroupsExpBank)(new_scRow[_TabSc.SC_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : new_scRow.SC_TYPE);
            // GetCopyName builds the name from the imported NAME, checked against the NAME column
            // of _TabSc.
            string name = Env.Instance().Utils.GetCopyName(_TabSc, _TabSc.NAMEColumn.ColumnName,
                new_scRow[_TabSc.NAMEColumn.ColumnName] == System.DBNull.Value ? string.Empty : new_scRow.NAME);
            // The name is cut to 50 characters, the same limit the designer sets on the name
            // editor. A 60-character name keeps its first 50.
            if (name.Length >= 50)
            {
                name = name.Substring(0, 50);
            }
            string folder = new_scRow[_TabSc.EXP_FOLDERColumn.ColumnName] == System.DBNull.Value ? string.Empty : new_scRow.EXP_FOLDER;
            string file = new_scRow[_TabSc.EXP_FILEColumn.ColumnName] == System.DBNull.Value ? string.Empty : new_scRow.EXP_FILE;
            short file_type = (short)(new_scRow[_TabSc.FILE_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : new_scRow.FILE_TYPE);
            long bank_code = new_scRow[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : new_scRow.BANK;
            if (!string.IsNullOrEmpty(name) &&
                !string.IsNullOrEmpty(folder) &&
                !string.IsNullOrEmpty(file))
            {
                IPayUni Factory = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
                // VO_NUM comes from the group through getVoNum and not from the file. The server
                // returns the new CODE used below.
                code = Factory.AddSchemeExp(Globals.CurrentFirm, (short)sc, name, folder,
                                       file, file_type, getVoNum(sc), bank_code);

                // The local row mirrors the server insert. AcceptChanges commits it in the
                // DataTable's own row state, while SaveTmpl decides by ISCHANGE and not by
                // RowState.
                SCHEMEEXPRow row = _TabSc.NewRow() as SCHEMEEXPRow;
                row.CODE = code;
                row.NAME = name;
                row.SC_TYPE = (short)sc;
                row.EXP_FOLDER = folder;
                row.EXP_FILE = file;
                row.FILE_TYPE = file_type;
                row.VO_NUM = getVoNum(sc);
                row.BANK = bank_code;
                row.Table.Rows.Add(row);
                row.Table.AcceptChanges();

                // Field rows are linked to their template by SCHEME_ID, which holds the code from
                // the file. Each DBNull is replaced by an empty string, 0 or false before
                // AddSchemeExpFld stores it under the new code.
                foreach (SCHEMEEXPFLDRow fld in new_TabSc_fld.Rows)
                {
                    if (fld.SCHEME_ID == imp_code)
                    {
                        Factory.AddSchemeExpFld(code,
                            fld[new_TabSc_fld.TABColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.TAB,
                            fld[new_TabSc_fld.NUMColumn.ColumnName] == System.DBNull.Value ? 0 : fld.NUM,
                            fld[new_TabSc_fld.NAMEColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.NAME,
                            fld[new_TabSc_fld.COL_SRCColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.COL_SRC,
                            fld[new_TabSc_fld.EXP_SRCColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.EXP_SRC,
                            fld[new_TabSc_fld.EXP_TYPEColumn.ColumnName] == System.DBNull.Value ? (short)0 : fld.EXP_TYPE,
                            fld[new_TabSc_fld.EXP_LENColumn.ColumnName] == System.DBNull.Value ? 0 : fld.EXP_LEN,
                            fld[new_TabSc_fld.EXP_DECColumn.ColumnName] == System.DBNull.Value ? 0 : fld.EXP_DEC,
                            fld[new_TabSc_fld.PART_SORTColumn.ColumnName] == System.DBNull.Value ? (short)0 : fld.PART_SORT,
                            fld[new_TabSc_fld.COL_SYSColumn.ColumnName] == System.DBNull.Value ? false : fld.COL_SYS,
                            fld[new_TabSc_fld.COL_GROUPColumn.ColumnName] == System.DBNull.Value ? 0 : fld.COL_GROUP,
                            fld[new_TabSc_fld.VALColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.VAL
                            );
                    }
                }
            }
        }
        /// <summary>
        /// Reads the file as a stream and fills the two tables. A params element closes the
        /// previous template row and starts a new one, and a row element does the same for field
        /// rows. Scheme and field elements set one column each on the row being built, and the last
        /// rows are added after the loop. Element and attribute names are compared in upper case,
        /// so letter case does not matter.
        /// </summary>
        private bool ImportFromXml(string fName, Dictionary<string, string> lstExpScheme, SCHEMEEXPDataTable new_TabSc, SCHEMEEXPFLDDataTable new_TabSc_fld)
        {
            bool res = true;
            SCHEMEEXPRow new_scRow = null;
            SCHEMEEXPFLDRow new_flRow = null;
            try
            {
                using (FileStream stream_rep = new FileStream(fName, FileMode.Open, FileAccess.Read))
                {
                    using (XmlTextReader reader = new XmlTextReader(stream_rep))
                    {
                        // With no resolver, external DTDs and entities in the file are not
                        // fetched.
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            // MoveToContent skips whitespace, comments and processing
                            // instructions, so the tests below see elements.
                            reader.MoveToContent();

                            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name.ToUpper() == "ADD") && (reader.HasAttributes))
                            {
                                string key0 = String.Empty;
                                string value = String.Empty;
                                // Walks the attributes, keeping key and value and ignoring any
                                // others. The reader is left on an attribute, and the next Read
                                // moves on from there.
                                reader.MoveToFirstAttribute();
                                do
                                {
                                    if (reader.NodeType == XmlNodeType.Attribute)
                                    {
                                        if (reader.Name.ToUpper() == "KEY")
                                        {
                                            key0 = reader.Value;
                                        }
                                        else if (reader.Name.ToUpper() == "VALUE")
                                        {
                                            value = reader.Value;
                                        }
                                    }
                                } while (reader.MoveToNextAttribute());
                                // An add element without a key is not recorded.
                                if (!String.IsNullOrEmpty(key0))
                                {
                                    lstExpScheme.Add(key0, value);
                                }
                            }
                            else if ((reader.NodeType == XmlNodeType.Element) && (reader.Name.ToUpper() == "PARAMS") && (!reader.HasAttributes))
                            {
                                // A params element means the previous template is complete, so its
                                // row is appended now. The first params has no previous row to
                                // append.
                                if (new_scRow != null)
                                {
                                    new_scRow.Table.Rows.Add(new_scRow);
                                    new_scRow.Table.AcceptChanges();
                                }
                                new_scRow = new_TabSc.NewRow() as SCHEMEEXPRow;
                            }
                            else if ((reader.NodeType == XmlNodeType.Element) && (reader.Name.ToUpper() == "ROW") && (!reader.HasAttributes))
                            {
                                // The same hand-over for field rows: each new row element appends
                                // the field row built so far.
                                if (new_flRow != null)
                                {
                                    new_flRow.Table.Rows.Add(new_flRow);
                                    new_flRow.Table.AcceptChanges();
                                }
                                new_flRow = new_TabSc_fld.NewRow() as SCHEMEEXPFLDRow;
                            }
                            else if ((reader.NodeType == XmlNodeType.Element) && (reader.Name.ToUpper() == "SCHEME") && (reader.HasAttributes))
                            {
                                string key0 = String.Empty;
                                string value = String.Empty;
                                reader.MoveToFirstAttribute();
                                do
                                {
                                    if (reader.NodeType == XmlNodeType.Attribute)
                                    {
                                        if (reader.Name.ToUpper() == "KEY")
                                        {
                                            key0 = reader.Value;
                                        }
                                        else if (reader.Name.ToUpper() == "VALUE")
                                        {
                                            value = reader.Value;
                                        }
                                    }
                                } while (reader.MoveToNextAttribute());
                                // Scheme elements that come before the first params have no row to
                                // write to and are dropped. A key that names no column gives a
                                // null column and an exception, which the outer catch turns into
                                // false.
                                if (new_scRow != null)
                                {
                                    if (new_TabSc.Columns[key0].DataType == System.Type.GetType("System.String"))
                                    {
                                        new_scRow[key0] = value;
                                    }
                                    else if (new_TabSc.Columns[key0].DataType == System.Type.GetType("System.Int16"))
                                    {
                                        // An empty value is stored as 0; for example, value ""
                                        // gives 0 and value "3" gives 3.
                                        if (value != String.Empty)
                                        {
                                            new_scRow[key0] = Convert.ToInt16(value);
                                        }
                                        else
                                        {
                                            new_scRow[key0] = (int)0;
                                        }
                                    }
                                    else if (new_TabSc.Columns[key0].DataType == System.Type.GetType("System.Int32"))
                                    {
                                        if (value != String.Empty)
                                        {
                                            new_scRow[key0] = Convert.ToInt32(value);
                                        }
                                        else
                                        {
                                            new_scRow[key0] = (int)0;
                                        }
                                    }
                                    else if (new_TabSc.Columns[key0].DataType == System.Type.GetType("System.Int64"))
                                    {
                                        if (value != String.Empty)
                                        {
                                            new_scRow[key0] = Convert.ToInt64(value);
                                        }
                                        else
                                        {
                                            new_scRow[key0] = (int)0;
                                        }
                                    }
                                }

                            }
                            else if ((reader.NodeType == XmlNodeType.Element) && (reader.Name.ToUpper() == "FIELD") && (reader.HasAttributes))
                            {
                                string key0 = String.Empty;
                                string value = String.Empty;
                                reader.MoveToFirstAttribute();
                                do
                                {
                                    if (reader.NodeType == XmlNodeType.Attribute)
                                    {
                                        if (reader.Name.ToUpper() == "KEY")
                                        {
                                            key0 = reader.Value;
                                        }
                                        else if (reader.Name.ToUpper() == "VALUE")
                                        {
                                            value = reader.Value;
                                        }
                                    }
                                } while (reader.MoveToNextAttribute());
                                // Field elements that come before the first row element are
                                // dropped, the same way as scheme elements above.
                                if (new_flRow != null)
                                {
                                    if (new_TabSc_fld.Columns[key0].DataType == System.Type.GetType("System.String"))
                                    {
                                        new_flRow[key0] = value;
                                    }
                                    else if (new_TabSc_fld.Columns[key0].DataType == System.Type.GetType("System.Int16"))
                                    {
                                        if (value != String.Empty)
                                        {
                                            new_flRow[key0] = Convert.ToInt16(value);
                                        }
                                        else
                                        {
                                            new_flRow[key0] = (int)0;
                                        }
                                    }
                                    else if (new_TabSc_fld.Columns[key0].DataType == System.Type.GetType("System.Int32"))
                                    {
                                        if (value != String.Empty)
                                        {
                                            new_flRow[key0] = Convert.ToInt32(value);
                                        }
                                        else
                                        {
                                            new_flRow[key0] = (int)0;
                                        }
                                    }
                                    else if (new_TabSc_fld.Columns[key0].DataType == System.Type.GetType("System.Int64"))
                                    {
                                        if (value != String.Empty)
                                        {
                                            new_flRow[key0] = Convert.ToInt64(value);
                                        }
                                        else
                                        {
                                            new_flRow[key0] = (int)0;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                // Appends the last template row and the last field row, which no later params or
                // row element closed. Errors here are swallowed, so the result stays true.
                try
                {
                    if (new_scRow != null)
                    {
                        new_scRow.Table.Rows.Add(new_scRow);
                        new_scRow.Table.AcceptChanges();
                    }
                    if (new_flRow != null)
                    {
                        new_flRow.Table.Rows.Add(new_flRow);
                        new_flRow.Table.AcceptChanges();
                    }
                }
                catch { }
            }
            catch
            {
                // Any read or parse error makes the result false. The tables may then be partly
                // filled, but ImportScheme does not use them in that case.
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Adds a template to the active group. The name and file come from GetAddName, based on
        /// the resource template name and on getFileName, and the folder defaults to C:\. The
        /// server insert gets file type 0 and bank 0, and the new row and list item are then
        /// created locally and selected.
        /// </summary>
        public void AddTmpl()
        {
            uegbTools.Expanded = true;

            long code;
            string name, file;
            string folder = @"C:\";
            // With no active group there is no group to add to, so nothing happens.
            if (this.uebTmpl.ActiveGroup != null)
            {
                ScGroupsExpBank sc = (ScGroupsExpBank)int.Parse(this.uebTmpl.ActiveGroup.Key);
                name = Env.Instance().Utils.GetAddName(_TabSc, _TabSc.NAMEColumn.ColumnName, PayGUI.Properties.Resources.TmplName);
                file = Env.Instance().Utils.GetAddName(_TabSc, _TabSc.EXP_FILEColumn.ColumnName, getFileName(sc), string.Empty);
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(file))
                {
                    // The server insert comes first, because its returned CODE becomes the row's
                    // key and the list item's key.
                    code = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).AddSchemeExp(Globals.CurrentFirm, (short)sc, name, folder, file, 0, getVoNum(sc), 0);

                    SCHEMEEXPRow row = _TabSc.NewRow() as SCHEMEEXPRow;
                    row.CODE = code;
                    row.NAME = name;
                    row.SC_TYPE = (short)sc;
                    row.EXP_FOLDER = folder;
                    row.EXP_FILE = file;
                    row.FILE_TYPE = (short)0;
                    row.VO_NUM = getVoNum(sc);
                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();

                    // The new item goes into the active group's list with the same key, text and
                    // Tag layout as in Load, and it becomes the only selected and active item.
                    UltraListView ulv = (this.uebTmpl.ActiveGroup.Container.Controls[0] as UltraListView);
                    UltraListViewItem new_row = ulv.Items.Add(code.ToString(), name);
                    new_row.SubItems[0].Value = name;
                    new_row.Tag = sc;
                    ulv.ActiveItem = new_row;
                    ulv.SelectedItems.Clear();
                    ulv.SelectedItems.Add(new_row, true);

                    // Focus moves to the name editor so the user can rename the new template right
                    // away.
                    uteTmplName.Focus();
                }
            }

        }
        /// <summary>
        /// Активация функции редактирования шаблона экспорта для текущего курсора.
        /// </summary>
        public void EditTmpl()
        {
            // Edits go straight into the bound row, so this only opens the settings and focuses
            // the name.
            uegbTools.Expanded = true;
            uteTmplName.Focus();
        }
        /// <summary>
        /// Копирует текущий курсор и запускает редактирование на копии.
        /// </summary>
        public void CopyTmpl()
        {
            uegbTools.Expanded = true;
            long new_code, old_code;
            string name, folder, file;
            short file_type;
            long bank_code;

            // The settings are copied from the binding's current row, while the source fields are
            // read by the active list item's key. Both point to the same template once SetDetail
            // has positioned the binding on that item.
            SCHEMEEXPRow row = getScheme();
            if (row == null) return;

            if (this.uebTmpl.ActiveGroup != null)
            {
                UltraListView ulv = (this.uebTmpl.ActiveGroup.Container.Controls[0] as UltraListView);
                if (ulv.ActiveItem != null)
                {
                    ScGroupsExpBank sc = (ScGroupsExpBank)int.Parse(this.uebTmpl.ActiveGroup.Key);
                    // The copy name is derived from the active item's text and checked against the
                    // NAME column.
                    name = Env.Instance().Utils.GetCopyName(_TabSc, _TabSc.NAMEColumn.ColumnName, ulv.ActiveItem.Value.ToString());
                    folder = row[_TabSc.EXP_FOLDERColumn.ColumnName] == System.DBNull.Value ? string.Empty : row.EXP_FOLDER;
                    file = row[_TabSc.EXP_FILEColumn.ColumnName] == System.DBNull.Value ? string.Empty : row.EXP_FILE;
                    file_type = (short)(row[_TabSc.FILE_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.FILE_TYPE);
                    bank_code = row[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row.BANK;
                    // A source with an empty folder or file is not copied.
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(folder) && !string.IsNullOrEmpty(file))
                    {
                        IPayUni Factory = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
                        new_code = Factory.AddSchemeExp(Globals.CurrentFirm, (short)sc, name, folder, file, file_type, getVoNum(sc), bank_code);

                        old_code = long.Parse(ulv.ActiveItem.Key);

                        SCHEMEEXPRow new_row = _TabSc.NewRow() as SCHEMEEXPRow;
                        new_row.CODE = new_code;
                        new_row.NAME = name;
                        new_row.SC_TYPE = (short)sc;
                        new_row.EXP_FOLDER = folder;
                        new_row.EXP_FILE = file;
                        new_row.FILE_TYPE = file_type;
                        new_row.VO_NUM = getVoNum(sc);
                        new_row.BANK = bank_code;
                        new_row.Table.Rows.Add(new_row);
                        new_row.Table.AcceptChanges();

                        // The fields are copied from the server's copy of the source template,
                        // with each DBNull replaced by an empty string, 0 or false.
                        SCHEMEEXPFLDDataTable subTab = Factory.GetSchemeExpFld(old_code);
                        foreach (SCHEMEEXPFLDRow fld in subTab.Rows)
                        {
                            Factory.AddSchemeExpFld(new_code,
                                fld[subTab.TABColumn.ColumnName] == System.DBNull.Value? string.Empty:fld.TAB,
                                fld[subTab.NUMColumn.ColumnName] == System.DBNull.Value ? 0 : fld.NUM,
                                fld[subTab.NAMEColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.NAME,
                                fld[subTab.COL_SRCColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.COL_SRC,
                                fld[subTab.EXP_SRCColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.EXP_SRC,
                                fld[subTab.EXP_TYPEColumn.ColumnName] == System.DBNull.Value ? (short)0 : fld.EXP_TYPE,
                                fld[subTab.EXP_LENColumn.ColumnName] == System.DBNull.Value ? 0 : fld.EXP_LEN,
                                fld[subTab.EXP_DECColumn.ColumnName] == System.DBNull.Value ? 0 : fld.EXP_DEC,
                                fld[subTab.PART_SORTColumn.ColumnName] == System.DBNull.Value ? (short)0 : fld.PART_SORT,
                                fld[subTab.COL_SYSColumn.ColumnName] == System.DBNull.Value ? false : fld.COL_SYS,
                                fld[subTab.COL_GROUPColumn.ColumnName] == System.DBNull.Value ? 0 : fld.COL_GROUP,
                                fld[subTab.VALColumn.ColumnName] == System.DBNull.Value ? string.Empty : fld.VAL);
                        }

                        // The copy is added to the same group's list and selected, just like a new
                        // template.
                        UltraListViewItem new_item = ulv.Items.Add(new_code.ToString(), name);
                        new_item.SubItems[0].Value = name;
                        new_item.Tag = sc;
                        ulv.ActiveItem = new_item;
                        ulv.SelectedItems.Clear();
                        ulv.SelectedItems.Add(new_item, true);

                        uteTmplName.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the active template after a yes/no question, on the server and in the local
        /// table. It then highlights a neighbouring item and refreshes the details through
        /// ueb_ActiveGroupChanged.
        /// </summary>
        public void DelTmpl()
        {
            if (this.uebTmpl.ActiveGroup != null)
            {
                UltraListView ulv = (this.uebTmpl.ActiveGroup.Container.Controls[0] as UltraListView);
                if (ulv.ActiveItem != null)
                {
                    DialogResult result = MsgBox.Show(PayGUI.Properties.Resources.AskDelRecords, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                    UltraListViewItem itm = ulv.ActiveItem;
                    // Picks the item to highlight after removal. A template that is not last keeps
                    // its index, so the next item moves into it; the last one moves back by one;
                    // an only item leaves -1. With 4 items, deleting index 3 gives 2 and deleting
                    // index 1 gives 1.
                    int index = -1;
                    if (itm.Index < ulv.Items.Count - 1)
                    {
                        index = itm.Index;
                    }
                    else if (ulv.Items.Count > 1)
                    {
                        index = itm.Index - 1;
                    }
                    IPayUni Factory = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni);
                    // The server delete uses the list item's key, while the local delete below
                    // uses the binding's current row; both refer to the same template once
                    // SetDetail has positioned the binding.
                    Factory.DelSchemeExp(long.Parse(ulv.ActiveItem.Key), true);
                    SCHEMEEXPRow row = getScheme();
                    if (row != null)
                    {
                        // Delete followed by AcceptChanges removes the row from the table at once,
                        // so SaveTmpl never sees it.
                        row.Delete();
                        row.Table.AcceptChanges();
                    }

                    ulv.Items.Remove(itm);

                    // With -1 nothing is highlighted, and ueb_ActiveGroupChanged then disables
                    // editing for the empty group.
                    if (index != -1)
                    {
                        setAltActiveItem(this.uebTmpl.ActiveGroup, index);
                    }
                    this.ueb_ActiveGroupChanged(this.uebTmpl.ActiveGroup);
                }
            }
        }
        /// <summary>
        /// Sends every row whose ISCHANGE is not RA_NON to the server: RA_ADD inserts, RA_UPD
        /// updates by CODE, and RA_DEL deletes by CODE. DBNull values get defaults: a generated
        /// name, the root of the application's path as folder, the group's default file name, and 0
        /// for the numbers.
        /// </summary>
        public void SaveTmpl()
        {
            if (_TabSc != null)
            {
                // DataSource is the same table as _TabSc, reached through the binding.
                SCHEMEEXPDataTable row_tab = dtbindSc.DataSource as SCHEMEEXPDataTable;
                if (row_tab != null)
                {
                    IPayUni Factory = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni);

                    foreach (SCHEMEEXPRow row in row_tab.Rows)
                    {
                        if (row.ISCHANGE != (short)RowAction.RA_NON)
                        {
                            switch (row.ISCHANGE)
                            {
                                case (short)RowAction.RA_ADD:
                                    {
                                        ScGroupsExpBank sc = (ScGroupsExpBank)(row[row_tab.SC_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.SC_TYPE);
                                        string name = row[row_tab.NAMEColumn.ColumnName] == System.DBNull.Value ? Env.Instance().Utils.GetAddName(row_tab, row_tab.NAMEColumn.ColumnName, PayGUI.Properties.Resources.TmplName) : row.NAME;
                                        string folder = row[row_tab.EXP_FOLDERColumn.ColumnName] == System.DBNull.Value ? Path.GetPathRoot(Application.ExecutablePath) : row.EXP_FOLDER;
                                        string file = row[row_tab.EXP_FILEColumn.ColumnName] == System.DBNull.Value ? getFileName(sc) : row.EXP_FILE;
                                        Factory.AddSchemeExp(Globals.CurrentFirm, (short)sc, name, folder,
                                                               file,
                                                               (short)(row[_TabSc.FILE_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.FILE_TYPE),
                                                               row[_TabSc.VO_NUMColumn.ColumnName] == System.DBNull.Value ? 0 : row.VO_NUM,
                                                               row[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row.BANK);
                                    }
                                    break;
                                case (short)RowAction.RA_UPD:
                                    {
                                        ScGroupsExpBank sc = (ScGroupsExpBank)(row[row_tab.SC_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.SC_TYPE);
                                        string name = row[row_tab.NAMEColumn.ColumnName] == System.DBNull.Value ? Env.Instance().Utils.GetAddName(row_tab, row_tab.NAMEColumn.ColumnName, PayGUI.Properties.Resources.TmplName) : row.NAME;
                                        string folder = row[row_tab.EXP_FOLDERColumn.ColumnName] == System.DBNull.Value ? Path.GetPathRoot(Application.ExecutablePath) : row.EXP_FOLDER;
                                        string file = row[row_tab.EXP_FILEColumn.ColumnName] == System.DBNull.Value ? getFileName(sc) : row.EXP_FILE;
                                        // An update needs a CODE, so a row without one is skipped
                                        // with continue.
                                        if (row[row_tab.CODEColumn.ColumnName] == System.DBNull.Value)
                                            continue;
                                        Factory.UpdSchemeExp(row[_TabSc.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : row.CODE, name, folder,
                                                               file,
                                                               (short)(row[_TabSc.FILE_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.FILE_TYPE),
                                                               row[_TabSc.VO_NUMColumn.ColumnName] == System.DBNull.Value ? 0 : row.VO_NUM,
                                                               row[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row.BANK);
                                    }
                                    break;
                                case (short)RowAction.RA_DEL:
                                    {
                                        // A row marked for deletion without a CODE was never
                                        // stored on the server, so nothing is sent.
                                        if (row[row_tab.CODEColumn.ColumnName] != System.DBNull.Value)
                                        {
                                            Factory.DelSchemeExp(row.CODE, true);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// Saves all templates, then writes one DBF file for the current template and period.
        /// Payment groups export calculated sums per person, limited per bank account. The two
        /// posting groups export posting rows, enriched with posting handbook, payment type and
        /// fund data. The employee or department choice filters both.
        /// </summary>
        public void Export()
        {
            // SaveTmpl runs first, so the stored templates match the screen before the export
            // reads the current row.
            SaveTmpl();
            SCHEMEEXPRow row = getScheme();
            if (row == null) return;

            // Each value falls back to a default for DBNull, the same defaults SaveTmpl uses, so a
            // half-filled row can still export.
            long code = row[_TabSc.CODEColumn.ColumnName] == System.DBNull.Value ? 0 : row.CODE;
            long bank_code = row[_TabSc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row.BANK;
            short sc = (short)(row[_TabSc.SC_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.SC_TYPE);
            short file_type = (short)(row[_TabSc.FILE_TYPEColumn.ColumnName] == System.DBNull.Value ? 0 : row.FILE_TYPE);
            string name = row[_TabSc.NAMEColumn.ColumnName] == System.DBNull.Value ? Env.Instance().Utils.GetAddName(_TabSc, _TabSc.NAMEColumn.ColumnName, PayGUI.Properties.Resources.TmplName) : row.NAME;
            string folder = row[_TabSc.EXP_FOLDERColumn.ColumnName] == System.DBNull.Value ? Path.GetPathRoot(Application.ExecutablePath) : row.EXP_FOLDER;
            string file = row[_TabSc.EXP_FILEColumn.ColumnName] == System.DBNull.Value ? getFileName((ScGroupsExpBank)sc) : row.EXP_FILE;
            bool pay_all = row[_TabSc.PAY_ALLSUMColumn.ColumnName] == System.DBNull.Value ? false : row.PAY_ALLSUM;

            // Without a period the export stops with a message. Otherwise the item's DataValue is
            // cast to DateTime.
            if (ucePeriod.SelectedItem == null || ucePeriod.SelectedIndex < 0)
            {
                MsgBox.Show("Звітний період не визначений", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DateTime period = (DateTime)ucePeriod.SelectedItem.DataValue;

            try
            {
                // Collects the checked keys as longs. Keys that do not parse are skipped and
                // duplicates are ignored. In employee and "only active" modes they are personal
                // account codes; in department mode they are department codes.
                List<long> depList = new List<long>();
                if (rbSelected.Checked || rbDepart.Checked || rbOnlyActive.Checked)
                {
                    foreach (UltraListViewItem item in ulvDepart.Items)
                    {
                        if (item.CheckState == CheckState.Checked)
                        {
                            try
                            {
                                long depCode = long.Parse(item.Key);
                                if (!depList.Contains(depCode))
                                    depList.Add(depCode);
                            }
                            catch { }
                        }
                    }
                    // A filter mode with nothing checked stops the export. rbSelected gets the
                    // employee message, while department mode and "only active" get the department
                    // message.
                    if (depList.Count == 0)
                    {
                        string msg;
                        if (rbSelected.Checked)
                        {
                            msg = "Не задано жодного працівника";
                        }
                        else
                        {
                            msg = "Не задано жодного підрозділу";
                        }
                        MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                #region file
                // The folder must exist, and TestCreateFile must manage to create a file in it,
                // before any data is loaded.
                if (!Directory.Exists(folder))
                {
                    MsgBox.Show("Задана папка для збереження файлу експорту відсутня.\nЕкспорт скасовано.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!TestCreateFile(folder))
                {
                    return;
                }
                #endregion
                // Personal accounts for the period, with CODE made the primary key so that
                // Rows.Find can look up a person by the IDPERS of a sum or posting row.
                LICSCHETDataTable tab_lic = Env.Instance().Unit.GetLicSchets(0, 0, period);
                tab_lic.PrimaryKey = new DataColumn[] { tab_lic.Columns[tab_lic.CODEColumn.ColumnName] };
                // nscl is false in every case and is passed to GetPaySum as is.
                bool nscl = false;
                // Picks the calculation method code for the group. The posting groups get
                // default(VO_NUM), which sends them to the posting branch below.
                VO_NUM sum_num = VO_NUM.CodeAvans;
                switch ((ScGroupsExpBank)sc)
                {
                    case ScGroupsExpBank.Alimony:
                        sum_num = VO_NUM.CodeAlimony;
                        nscl = false;
                        break;
                    case ScGroupsExpBank.Avans:
                        sum_num = VO_NUM.CodeAvans;
                        nscl = false;
                        break;
                    case ScGroupsExpBank.Payment:
                        sum_num = VO_NUM.CodeIntpay;
                        nscl = false;
                        break;
                    case ScGroupsExpBank.Salary:
                        sum_num = VO_NUM.CodeAllNach;
                        nscl = false;
                        break;
                    case ScGroupsExpBank.Posting:
                        sum_num = default(VO_NUM);
                        nscl = false;
                        break;
                    case ScGroupsExpBank.PostingFond:
                        sum_num = default(VO_NUM);
                        nscl = false;
                        break;
                }

                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

                if (sum_num != default(VO_NUM))
                {
                    // Turns the method code into the list of payment type ids whose sums GetPaySum
                    // adds up per person for the period.
                    MethodList methods = envr.GetEnvr(Globals.CurrentFirm)._Methods;
                    List<int> vo_list = envr.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByMethod(sum_num, methods.GetVOMethods(sum_num));

                    DataTable tab_sum = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetPaySum(Globals.CurrentFirm, 0, period, vo_list, nscl);

                    // All bank accounts of the firm, passed to isAccount for each person.
                    ACCOUNTDataTable tab_acc = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets).GetAccount(Globals.CurrentFirm, DateTime.MinValue, 0);

                    // Only file type 0 is handled in this branch.
                    if (file_type == 0) // dbf
                    {
                        DBFItem DBF = new DBFItem(folder, file);
                        // Index 0 keeps the DBF writer's default code page. Any other item passes
                        // its Tag string, which the designer sets for each item.
                        if (uceCodePage.SelectedIndex != 0)
                        {
                            DBF._Codepage = uceCodePage.SelectedItem.Tag.ToString();
                        }

                        // Maps template code to field position and field item. SortFields and
                        // ValidFields(code) run on the chooser before its dcFields is read, and
                        // only the first chooser is used.
                        Dictionary<long, Dictionary<int, FldExpItem>> dicFld = new Dictionary<long, Dictionary<int, FldExpItem>>();
                        foreach (UserControl control in pFields.Controls)
                        {
                            if (control is UCFieldChoice)
                            {
                                (control as UCFieldChoice).SortFields();
                                (control as UCFieldChoice).ValidFields(code);
                                dicFld = (control as UCFieldChoice).dcFields;
                                break;
                            }
                        }

                        // Without a field list for this template the export ends with no file and
                        // no message.
                        if (!dicFld.ContainsKey(code)) return;
                        string fldErrorNameLong = string.Empty;
                        string fldErrorNameEqual = string.Empty;
                        string fldErrorNameInvalid = string.Empty;
                        string fldErrorNameC254 = string.Empty;
                        string fldErrorNameN20 = string.Empty;
                        // \W matches any character that is not a letter, digit or underscore, so a
                        // name like "SUM_1" passes and "SUM-1" fails.
                        Regex reg = new Regex(@"\W");
                        foreach (FldExpItem fld in dicFld[code].Values)
                        {
                            // DBF field names are limited to 10 characters, so an 11-character
                            // name such as "ACCOUNTNUM1" is rejected.
                            if (fld.Exp_src.Length > 10)
                            {
                                fldErrorNameLong += "\"" + fld.Exp_src + "\",";
                            }
                            // Names are compared in upper case, so "Sum" and "SUM" count as
                            // duplicates, and each copy is listed once.
                            if ((from s in dicFld[code].Values where s.Exp_src.ToUpper() == fld.Exp_src.ToUpper() select s).ToList().Count > 1)
                            {
                                fldErrorNameEqual += "\"" + fld.Exp_src + "\",";
                            }
                            if (reg.IsMatch(fld.Exp_src))
                            {
                                fldErrorNameInvalid += "\"" + fld.Exp_src + "\",";
                            }
                            // The C and N length messages are appended once per offending field,
                            // so two long string fields repeat the same text twice.
                            if (fld.Exp_type == (short)ExpType.S && fld.Exp_len > 254)
                            {
                                fldErrorNameC254 += "\"Для типу (С)Строка максимальне значення може бути 254\",";
                            }
                            if (fld.Exp_type == (short)ExpType.N && fld.Exp_len > 20)
                            {
                                fldErrorNameN20 += "\"Для типу (N)Число максимальне значення може бути 20\",";
                            }
                        }
                        if (!string.IsNullOrEmpty(fldErrorNameLong) ||
                            !string.IsNullOrEmpty(fldErrorNameEqual) ||
                            !string.IsNullOrEmpty(fldErrorNameInvalid) ||
                            !string.IsNullOrEmpty(fldErrorNameC254) ||
                            !string.IsNullOrEmpty(fldErrorNameN20))
                        {
                            // Each class of error gets its own message box, with the trailing
                            // comma removed, and then the export stops before the DBF is opened.
                            if (!string.IsNullOrEmpty(fldErrorNameLong))
                            {
                                MsgBox.Show("Назва поля " + fldErrorNameLong.Substring(0, fldErrorNameLong.Length - 1) + " має бути не більше 10 символів"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            if (!string.IsNullOrEmpty(fldErrorNameEqual))
                            {
                                MsgBox.Show("Дублюються назви полів " + fldErrorNameEqual.Substring(0, fldErrorNameEqual.Length - 1) + Environment.NewLine + " Експортні поля мають бути унікальними."
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (!string.IsNullOrEmpty(fldErrorNameInvalid))
                            {
                                MsgBox.Show("Некоректне значення 'Назва поля' - " + fldErrorNameInvalid.Substring(0, fldErrorNameInvalid.Length - 1)
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (!string.IsNullOrEmpty(fldErrorNameC254))
                            {
                                MsgBox.Show(fldErrorNameC254
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (!string.IsNullOrEmpty(fldErrorNameN20))
                            {
                                MsgBox.Show(fldErrorNameN20
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            return;
                        }
                        // The DBF is opened only once the field list passed the checks above, so
                        // those returns leave nothing open.
                        if (!DBF.Open())
                            return;
                        try
                        {
                            // InitTable creates the DBF table structure from the template's field
                            // list before any record is inserted.
                            DBF.InitTable(file, dicFld[code]);

                            foreach (DataRow row_sum in tab_sum.Rows)
                            {
                                long idpers;
                                double sum;
                                long depid;
                                // IDPERS and RSUM are parsed from their string form, and a missing
                                // value becomes 0.
                                idpers = (row_sum["IDPERS"] == System.DBNull.Value) ? 0 : long.Parse(row_sum["IDPERS"].ToString());
                                sum = (row_sum["RSUM"] == System.DBNull.Value) ? 0 : double.Parse(row_sum["RSUM"].ToString());
                                // Zero sums and people without a personal account for the period
                                // are not exported.
                                if (sum != 0)
                                {
                                    LICSCHETRow row_lic = tab_lic.Rows.Find(idpers) as LICSCHETRow;
                                    if (row_lic != null)
                                    {
                                        // "Only active" skips anyone whose account has a DATEEND
                                        // that parses as a date.
                                        if (rbOnlyActive.Checked)
                                        {
                                            object dtend = row_lic["DATEEND"];
                                            DateTime date;
                                            if (dtend != System.DBNull.Value && dtend != null && DateTime.TryParse(dtend.ToString(), out date))
                                            {
                                                continue;
                                            }
                                        }
                                        depid = row_lic[tab_lic.DEPIDColumn.ColumnName] == System.DBNull.Value ? 0 : row_lic.DEPID;

                                        // Only one radio button is checked at a time, so one
                                        // filter applies. rbSelected and rbOnlyActive require the
                                        // person's code in depList, rbDepart requires the
                                        // department, and rbAll passes everyone.
                                        if (!rbSelected.Checked || (rbSelected.Checked && depList.Contains(idpers)))
                                        {
                                            if (!rbDepart.Checked || (rbDepart.Checked && depList.Contains(depid)))
                                            {
                                                if (!rbOnlyActive.Checked || (rbOnlyActive.Checked && depList.Contains(idpers)))
                                                {
                                                    double rsum;
                                                    double rpercent;
                                                    string account;
                                                    // isAccount decides whether the person is exported
                                                    // for this bank, and returns the account limit and
                                                    // the account text used below.
                                                    if (isAccount(tab_acc, idpers, bank_code, out rsum, out rpercent, out account))
                                                    {
                                                        // With a bank chosen and "pay all" off, the sum is
                                                        // limited. A fixed limit caps it, so a sum of 10000
                                                        // with a limit of 3000 gives 3000, while a limit of
                                                        // 12000 leaves 10000. With no fixed limit, a percent
                                                        // from 1 to 100 scales it, so 40% of 10000 gives
                                                        // 4000. A percent outside that range leaves the full
                                                        // sum.
                                                        if (bank_code != 0 && !pay_all)
                                                        {
                                                            if (rsum != 0)
                                                            {
                                                                if (rsum < sum)
                                                                {
                                                                    sum = rsum;
                                                                }
                                                            }
                                                            else if (rpercent > 0 && rpercent <= 100)
                                                            {
                                                                sum = sum * rpercent / 100;
                                                            }
                                                        }

                                                        // Each field gets its Val from the part it belongs
                                                        // to. These are the same FldExpItem objects that
                                                        // InsertRow reads, so they are filled again before
                                                        // every insert. An error on one field is swallowed
                                                        // and does not stop the row.
                                                        foreach (KeyValuePair<int, FldExpItem> pair in dicFld[code])
                                                        {
                                                            try
                                                            {
                                                                switch ((SchemeParts)pair.Value.Part_sort)
                                                                {
                                                                    case SchemeParts.Source:
                                                                        {
                                                                            //PHYSPERSONS
                                                                            if (pair.Value.Tab.ToUpper() == "PHYSPERSONS")
                                                                            {
                                                                                // The cost account name is read from IRefBook record
                                                                                // 435 for the person's ACCEXPENSES code, and its NUM
                                                                                // is exported. A code of 0, or a lookup with no
                                                                                // result, leaves Val unchanged.
                                                                                if (pair.Value.Col_src == "ACCEXPENSESNAME")
                                                                                {
                                                                                    if (row_lic.Table.Columns.Contains("ACCEXPENSES"))
                                                                                    {
                                                                                        long acc = row_lic["ACCEXPENSES"] == System.DBNull.Value ? 0 : row_lic.ACCEXPENSES;
                                                                                        if (acc != 0)
                                                                                        {
                                                                                            Dictionary<string, object> rec = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetRecord(435, acc);
                                                                                            if (rec.Count>1)
                                                                                            {
                                                                                                dicFld[code][pair.Key].Val = rec["NUM"].ToString();
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                }
                                                                                else if (pair.Value.Col_src == "FIRMEDRPOU")
                                                                                {
                                                                                    // FIRMEDRPOU is the same for every row: the current
                                                                                    // firm's EDRPOU.
                                                                                    dicFld[code][pair.Key].Val = Globals.CurrentFirmEDRPOU;
                                                                                }
                                                                                else if (row_lic.Table.Columns.Contains(pair.Value.Col_src.TrimEnd()))
                                                                                {
                                                                                    // Any other PHYSPERSONS field is read from the
                                                                                    // personal account column named by Col_src, with
                                                                                    // trailing spaces removed.
                                                                                    dicFld[code][pair.Key].Val = row_lic[pair.Value.Col_src.TrimEnd()];
                                                                                }
                                                                            }
                                                                            // The account text comes from isAccount, and is
                                                                            // empty when no bank filter is set.
                                                                            if (pair.Value.Tab.ToUpper() == "ZRPLICACCOUNT" && pair.Value.Col_src.ToUpper() == "ACCOUNT")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = account;
                                                                            }
                                                                        }
                                                                        break;
                                                                    case SchemeParts.DefaultValue:
                                                                        {
                                                                            // A fixed-value field exports the value stored in
                                                                            // the template.
                                                                            if (pair.Value.Tab.ToUpper() == "ZRPDEFVAL" && pair.Value.Col_src.ToUpper() == "FIXVAL")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = pair.Value.Fix_val;
                                                                            }
                                                                        }
                                                                        break;
                                                                    case SchemeParts.Sum:
                                                                        {
                                                                            // The sum after any limit was applied above.
                                                                            dicFld[code][pair.Key].Val = sum;
                                                                        }
                                                                        break;
                                                                    case SchemeParts.Date:
                                                                        {
                                                                            // MONTH and YEAR export the period's month number
                                                                            // and year, for example 3 and 2024 for a period in
                                                                            // March 2024.
                                                                            if (pair.Value.Col_src.ToUpper() == "MONTH")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = period.Month;
                                                                            }
                                                                            else if (pair.Value.Col_src.ToUpper() == "YEAR")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = period.Year;
                                                                            }
                                                                        }
                                                                        break;
                                                                    case SchemeParts.Payment:
                                                                        break;
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                        // One record per exported person.
                                                        DBF.InsertRow(file, dicFld[code]);
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }


                            }
                        }
                        finally { DBF.Close(); }
                    }
                }
                else
                {
                    // Posting branch. Posting reads payment type postings and PostingFond reads
                    // fund postings for the period, and each row is matched to a person and to the
                    // posting handbook.
                    IPayPosting posting = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayPosting)) as IPayPosting;
                    DataTable tab_post = null;
                    switch ((ScGroupsExpBank)sc)
                    {
                        case ScGroupsExpBank.Posting:
                            tab_post = posting.GetCalcPostingVo(0, period);
                            break;
                        case ScGroupsExpBank.PostingFond:
                            tab_post = posting.GetCalcPostingFund(0, period);
                            break;
                    }
                    VoList vo_items = envr.GetEnvr(Globals.CurrentFirm)._Vo;
                    FundList fund_items = envr.GetEnvr(Globals.CurrentFirm)._Funds;
                    // The posting handbook gets CODE as its primary key, so each row's CD_POST can
                    // be looked up with Rows.Find.
                    ZRPHBPOSTINGDataTable tab_hb = posting.GetPostings(Globals.CurrentFirm);
                    tab_hb.PrimaryKey = new DataColumn[] { tab_hb.Columns[tab_hb.CODEColumn.ColumnName] };

                    if (file_type == 0) // dbf
                    {
                        DBFItem DBF = new DBFItem(folder, file);
                        // Here the DBF is opened before the field list is read. The return below
                        // still sits inside the try, so the finally block closes the file.
                        if (!DBF.Open())
                            return;
                        try
                        {
                            Dictionary<long, Dictionary<int, FldExpItem>> dicFld = new Dictionary<long, Dictionary<int, FldExpItem>>();
                            foreach (UserControl control in pFields.Controls)
                            {
                                if (control is UCFieldChoice)
                                {
                                    (control as UCFieldChoice).SortFields();
                                    // Only SortFields runs on the chooser in this branch before
                                    // dcFields is read.
                                    dicFld = (control as UCFieldChoice).dcFields;
                                    break;
                                }
                            }

                            if (!dicFld.ContainsKey(code)) return;
                            DBF.InitTable(file, dicFld[code]);

                            // Payment type, fund and their name and code are kept between loop
                            // passes and set again for each posting row.
                            VoItem vo = new VoItem();
                            FundItem fund = null;
                            string vo_code = "";
                            string vo_name = "";
                            foreach (DataRow row_post in tab_post.Rows)
                            {
                                long idpers = row_post["IDPERS"] == System.DBNull.Value ? 0 : long.Parse(row_post["IDPERS"].ToString());
                                double sum = row_post["RSUM"] == System.DBNull.Value ? 0 : double.Parse(row_post["RSUM"].ToString());
                                // CD_POST and CDVO are parsed as int and widened to long, and a
                                // missing value becomes 0.
                                long cd_post = row_post["CD_POST"] == System.DBNull.Value ? 0 : int.Parse(row_post["CD_POST"].ToString());
                                long cdvo = row_post["CDVO"] == System.DBNull.Value ? 0 : int.Parse(row_post["CDVO"].ToString());
                                if (sum != 0)
                                {
                                    LICSCHETRow row_lic = tab_lic.Rows.Find(idpers) as LICSCHETRow;
                                    if (row_lic != null)
                                    {
                                        // A posting whose CD_POST has no handbook row is not
                                        // exported.
                                        ZRPHBPOSTINGRow row_hb = tab_hb.Rows.Find(cd_post) as ZRPHBPOSTINGRow;
                                        if (row_hb != null)
                                        {
                                            // Both lookups use CDVO. Which result feeds the
                                            // ZRPPOSTINGVO fields depends on the group: the
                                            // payment type for Posting and the fund for
                                            // PostingFond.
                                            vo = vo_items.GetVo((int)cdvo);
                                            fund = fund_items.GetFund((int)cdvo);
                                            long depid = row_lic[tab_lic.DEPIDColumn.ColumnName] == System.DBNull.Value ? 0 : row_lic.DEPID;
                                            if (rbOnlyActive.Checked)
                                            {
                                                object dtend = row_lic["DATEEND"];
                                                DateTime date;
                                                if (dtend != System.DBNull.Value && dtend != null && DateTime.TryParse(dtend.ToString(), out date))
                                                {
                                                    continue;
                                                }
                                            }

                                            // For employee and "only active" modes the person must
                                            // be checked, for department mode the department must
                                            // be checked, and for rbAll both tests pass.
                                            if ((!rbSelected.Checked && !rbOnlyActive.Checked) || depList.Contains(idpers))
                                            {
                                                if (!rbDepart.Checked || depList.Contains(depid))
                                                {
                                                    foreach (KeyValuePair<int, FldExpItem> pair in dicFld[code])
                                                    {
                                                        try
                                                        {
                                                            switch ((SchemeParts)pair.Value.Part_sort)
                                                            {
                                                                case SchemeParts.Source:
                                                                    {
                                                                        if (pair.Value.Tab.ToUpper() == "PHYSPERSONS")
                                                                        {
                                                                            // Here a real column named after Col_src wins before
                                                                            // the FIRMEDRPOU constant is tried, which is the
                                                                            // reverse of the order in the sum branch.
                                                                            if (row_lic.Table.Columns.Contains(pair.Value.Col_src.TrimEnd()))
                                                                            {
                                                                                dicFld[code][pair.Key].Val = row_lic[pair.Value.Col_src.TrimEnd()];
                                                                            }
                                                                            else if (pair.Value.Col_src == "FIRMEDRPOU")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = Globals.CurrentFirmEDRPOU;
                                                                            }
                                                                        }
                                                                    }
                                                                    break;
                                                                case SchemeParts.Payment:
                                                                    {
                                                                        // Payment part fields come from three places:
                                                                        // ZRPHBSCHET reads the handbook row, ZRPPOSTING
                                                                        // reads the posting row, and ZRPPOSTINGVO exports
                                                                        // the name or code of the payment type or fund.
                                                                        if (pair.Value.Tab.ToUpper() == "ZRPHBSCHET")
                                                                        {
                                                                            if (row_hb.Table.Columns.Contains(pair.Value.Col_src.TrimEnd()))
                                                                            {
                                                                                dicFld[code][pair.Key].Val = row_hb[pair.Value.Col_src.TrimEnd()];
                                                                            }
                                                                        }
                                                                        else if (pair.Value.Tab.ToUpper() == "ZRPPOSTING")
                                                                        {
                                                                            if (row_post.Table.Columns.Contains(pair.Value.Col_src.TrimEnd()))
                                                                            {
                                                                                dicFld[code][pair.Key].Val = row_post[pair.Value.Col_src.TrimEnd()];
                                                                            }
                                                                        }
                                                                        else if (pair.Value.Tab.ToUpper() == "ZRPPOSTINGVO")
                                                                        {
                                                                            switch ((ScGroupsExpBank)sc)
                                                                            {
                                                                                case ScGroupsExpBank.Posting:
                                                                                    vo_name = vo.Name;
                                                                                    vo_code = vo.Charcode;
                                                                                    break;
                                                                                case ScGroupsExpBank.PostingFond:
                                                                                    vo_name = fund.Name;
                                                                                    vo_code = fund.Charcode;
                                                                                    break;
                                                                            }
                                                                            if (pair.Value.Col_src.ToUpper() == "VONAME")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = vo_name;
                                                                            }
                                                                            if (pair.Value.Col_src.ToUpper() == "VOCODE")
                                                                            {
                                                                                dicFld[code][pair.Key].Val = vo_code;
                                                                            }
                                                                        }
                                                                    }
                                                                    break;
                                                                case SchemeParts.DefaultValue:
                                                                    {
                                                                        if (pair.Value.Tab.ToUpper() == "ZRPDEFVAL" && pair.Value.Col_src.ToUpper() == "FIXVAL")
                                                                        {
                                                                            dicFld[code][pair.Key].Val = pair.Value.Fix_val;
                                                                        }
                                                                    }
                                                                    break;
                                                                case SchemeParts.Sum:
                                                                    {
                                                                        dicFld[code][pair.Key].Val = sum;
                                                                    }
                                                                    break;
                                                                case SchemeParts.Date:
                                                                    {
                                                                        if (pair.Value.Col_src.ToUpper() == "MONTH")
                                                                        {
                                                                            dicFld[code][pair.Key].Val = period.Month;
                                                                        }
                                                                        else if (pair.Value.Col_src.ToUpper() == "YEAR")
                                                                        {
                                                                            dicFld[code][pair.Key].Val = period.Year;
                                                                        }
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                    // One record per posting row, so a person with
                                                    // several postings gets several records.
                                                    DBF.InsertRow(file, dicFld[code]);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally { DBF.Close(); }
                    }
                }
                // Shown only when no early return was taken on the way here.
                MsgBox.Show("Експорт виконано успішно...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any error in the export, including failed parsing, ends up here after the
                // finally blocks have closed an open DBF.
                MsgBox.Show("Помилка виконання експорту:\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decides whether a person is exported for a bank and reports the account limits. With no
        /// accounts at all and bank 0 the result is true. With bank 0 the first account of the
        /// person returns true, with empty outputs. With a bank set, all accounts of the person at
        /// that bank are added up.
        /// </summary>
        private bool isAccount(ACCOUNTDataTable tab_acc, long idpers, long bank, out double rsum, out double rpercent, out string account)
        {
            rsum = 0;
            rpercent = 0;
            account = string.Empty;
            bool res = false;
            if (tab_acc.Rows.Count == 0 && bank == 0)
            {
                res = true;
            }
            // Two matching accounts with fixed sums 1000 and 500 give rsum 1500, and percents of
            // 30 and 20 give 50. Their ACCOUNT strings are joined with no separator.
            foreach (ACCOUNTRow row_acc in tab_acc.Rows)
            {
                if ((row_acc[tab_acc.IDPERSColumn.ColumnName] == System.DBNull.Value ? 0 : row_acc.IDPERS) == idpers)
                {
                    if (bank == 0)
                    {
                        return true;
                    }
                    if ((row_acc[tab_acc.BANKColumn.ColumnName] == System.DBNull.Value ? 0 : row_acc.BANK) == bank)
                    {

                        rsum = rsum + (row_acc[tab_acc.RSUMColumn.ColumnName] == System.DBNull.Value ? 0 : row_acc.RSUM);
                        rpercent = rpercent + (row_acc[tab_acc.RPERCENTColumn.ColumnName] == System.DBNull.Value ? 0 : row_acc.RPERCENT);
                        account = account + (row_acc[tab_acc.ACCOUNTColumn.ColumnName] == System.DBNull.Value ? String.Empty : row_acc.ACCOUNT);
                        res = true;
                    }
                }
            }
            // False when the person has no matching account, which skips that person in Export.
            return res;
        }
        /// <summary>
        /// Proves the folder is writable by creating and closing an empty probe file, then shows a
        /// message on failure. The finally block deletes the probe whenever a file of that name
        /// exists, including one that was already there.
        /// </summary>
        private bool TestCreateFile(string folder)
        {
            bool res = false;
            string filename = Path.Combine(folder, "TestCreateFileExportZRP.txt");
            try
            {
                File.Create(filename).Close();
                res = true;
            }
            catch (Exception ex)
            {
                MsgBox.Show("Помилка створення файлу! Перевірте доступ до папки \"" + folder + "\"" + Environment.NewLine + ex.Message, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            return res;
        }
        #endregion
    }
}
