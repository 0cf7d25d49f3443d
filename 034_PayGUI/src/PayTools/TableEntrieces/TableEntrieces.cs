/*
 * Shows the payroll table of entries as a two-level tree of parts and subparts on the left and a
 * grid of payment kinds with a check column on the right. Load builds the tree from
 * TabEntr.ZrpTabEntrList, and each node carries a TabEntrFrm holding its part and subpart numbers.
 * Activating a node stores it in Entr and fills the grid by checking the rows whose CDVO matches
 * that subpart's entries in TabEntr.tabEntrVo. Ticking or clearing a check edits those entries and
 * raises the change flags that UpdateMenu maps onto the main window's toolbar buttons. Closing
 * runs the TabEntr consistency checks and offers to save, and saving sends tabEntrVo to the
 * IPayEnvr service and reloads what it returns. Subparts can be added, renamed and deleted only in
 * part USERNODE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ZvitInterface;
using PayInterface;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using EvreTix;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using PayInterface.Envr;
using Infragistics.Win.UltraWinGrid;

namespace PayGUI.PayTools.TableEntrieces
{
    public partial class TableEntrieces : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Holds all data shown here: the tree list, the TabVo table bound to the grid and the
        /// tabEntrVo entry list. It is built in the constructor for the current firm.
        /// </summary>
        public TabEntrieceEdit TabEntr;
        /// <summary>
        /// The TabEntrFrm of the last activated node, set by FillGrid even for part nodes.
        /// ugVo_CellChange and SetGridCheck read its Part and Subpart, so they rely on a node
        /// having been activated first.
        /// </summary>
        private TabEntrFrm Entr;
        /// <summary>
        /// Only this part accepts added, renamed or deleted subparts; Load and SetMainMenuKey
        /// compare parts against the literal 6, which is the same value.
        /// </summary>
        private const int USERNODE = 6;
        /// <summary>
        /// Enables add_rec in UpdateMenu; set by SetMainMenuKey from the active node.
        /// </summary>
        private bool isVisibleTool = false;
        /// <summary>
        /// Enables both edit_rec and del_rec in UpdateMenu.
        /// </summary>
        private bool isVisibleToolDel = false;
        /// <summary>
        /// Set with isChange on every accepted check change and cleared on save; it alone decides
        /// whether closing asks to save.
        /// </summary>
        private bool isChangeGrid = false;
        /// <summary>
        /// Enables copy, filter_on, filter_off and find in UpdateMenu.
        /// </summary>
        private bool isVisibleOther = false;
        /// <summary>
        /// Prefix of the tree header text shown after a node is activated; assigned in Translate.
        /// </summary>
        private String sPart = "";
        private bool isChange = false;
        /// <summary>
        /// Setting this only stores the flag; the save button follows it at the next UpdateMenu
        /// call.
        /// </summary>
        public bool IsChange 
        { 
            get { return isChange; } 
            set { isChange = value; } 
        }

        public TableEntrieces(PayInterface.Envr.TabEntrList ptabentr)
        {
            // TabEntr is created and loaded before InitializeComponent, so it already holds data
            // when the Load event later reads it.
            TabEntr = new TabEntrieceEdit(Client.Globals.CurrentFirm, true);
            TabEntr.SetTabEntrVo(ptabentr);

            InitializeComponent();
            // Active and selected rows and tree nodes take the payroll subsystem colour; rows are
            // set both at layout level and on band 0 so the band setting does not keep the
            // designer colour.
            Color color = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.Administrator_Payroll);
            ugVo.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
            ugVo.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
            ugVo.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
            ugVo.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
            this.ugVo.DrawFilter = new ZvitColorSelection(this.ugVo);

            // The tree's Paint event is routed to an empty handler, so painting stays with the
            // control and its draw filter.
            this.utPart.Paint += new System.Windows.Forms.PaintEventHandler(this.ugVo_Paint);
            this.utPart.Override.ActiveNodeAppearance.BackColor = color;
            this.utPart.Override.SelectedNodeAppearance.BackColor = color;
            this.utPart.DrawFilter = new ZvitColorSelection(this.utPart);
            Translate();
        }

        void ugVo_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs the checks and the save prompt, then returns true, so closing is never cancelled
        /// here.
        /// </summary>
        public bool CloseQuery()
        {
            TableEntrieces_CloseForm();
            return true;
        }

        /// <summary>
        /// A fixed title; the setter discards any value.
        /// </summary>
        public string Caption
        {
            get
            { return "Таблиця входжень"; }
            set
            {

            }
        }

        public void RefreshView()
        {
        }
        public void UpdateMenu()
        {
            // Each button is looked up by name on the main window and skipped when absent, so the
            // control works with toolbars that lack some of them. Every flag change in this class
            // ends with a call here.
            ZvitClientInterface.IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
            ButtonTool bt = mw.GetButtonToolByName("add_rec");
            if (bt != null)
            { 
                bt.SharedProps.Enabled = isVisibleTool; 
            }
            bt = mw.GetButtonToolByName("edit_rec");
            if (bt != null){ bt.SharedProps.Enabled = isVisibleToolDel; }
            bt = mw.GetButtonToolByName("del_rec");
            if (bt != null){ bt.SharedProps.Enabled = isVisibleToolDel; }
            bt = mw.GetButtonToolByName("copy");
            if (bt != null){ bt.SharedProps.Enabled = isVisibleOther;}
            bt = mw.GetButtonToolByName("save");
            if (bt != null){ bt.SharedProps.Enabled = isChange;}
            bt = mw.GetButtonToolByName("filter_on");
            if (bt != null) { bt.SharedProps.Enabled = isVisibleOther; }
            bt = mw.GetButtonToolByName("filter_off");
            if (bt != null){ bt.SharedProps.Enabled = isVisibleOther; }
            bt = mw.GetButtonToolByName("find");
            if (bt != null){ bt.SharedProps.Enabled = isVisibleOther; }
        }

        #region Translate
        /// <summary>
        /// Replaces the designer label texts, which start with two spaces, with texts that have
        /// none.
        /// </summary>
        private void Translate()
        {
            ulPart.Text = "Розділи";
            ulVoTE.Text = "Види оплат";
            // Used in utPart_AfterActivate; for subpart 2 of part 6 the label reads this prefix
            // followed by "6.2".
            sPart = "Розділ ";
        }
        #endregion Translate

        private void TableEntrieces_Load(object sender, EventArgs e)
        {
            // Part nodes get a TabEntrFrm with subpart 0 and child nodes get their own subpart
            // number; subpart 0 is how the rest of the class tells a part node apart. For example,
            // part 6 named A with subpart 2 named B gives a blue root "6. A" with a blue child "2.
            // B".
            foreach (TabEntriaceList z in TabEntr.ZrpTabEntrList)
            {
                UltraTreeNode un = new UltraTreeNode();
                if (z.Part == 6) { un.Override.NodeAppearance.ForeColor = Color.Blue; }
                un.Text = z.Part.ToString() + ". " + z.Name; 
                TabEntrFrm p = new TabEntrFrm(z.Part, 0, z.Part_readonly);
                un.Tag = p; 
                un.Override.NodeAppearance.Image =  PayGUI.Properties.Resources.folder_closed;
                un.Override.ActiveNodeAppearance.Image = PayGUI.Properties.Resources.folder;
                utPart.Nodes.AddRange(new UltraTreeNode[] { un });
                foreach (TabEntrItem s in z.PartItem)
                {
                    UltraTreeNode ut = new UltraTreeNode();
                    if (z.Part == 6) { ut.Override.NodeAppearance.ForeColor = Color.Blue; }
                    ut.Text = s.Subpart.ToString() + ". " + s.Name; 
                    TabEntrFrm pp = new TabEntrFrm(z.Part, s.Subpart, s.Part_readonly);
                    ut.Tag = pp;
                    ut.Override.ItemHeight = 20;
                    un.Nodes.AddRange(new UltraTreeNode[] { ut });
                }
            }
            this.utPart.Size = new System.Drawing.Size(406, 476);
            this.utPart.TabIndex = 0;
            // These flags are read by FillGrid: "invisible" hides CDVO and NUM, and "readonly"
            // makes CDVO, CHARCODE, NAME and VO_TYPE non-editable. ExtendedProperties is a
            // Hashtable, so adding an existing key throws and this block can run only once per
            // TabEntr.
            TabEntr.TabVo.CDVOColumn.ExtendedProperties.Add("invisible", 1);
            TabEntr.TabVo.NUMColumn.ExtendedProperties.Add("invisible", 1);
            TabEntr.TabVo.CDVOColumn.ExtendedProperties.Add("readonly", 1);
            TabEntr.TabVo.CHARCODEColumn.ExtendedProperties.Add("readonly",1);
            TabEntr.TabVo.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            TabEntr.TabVo.VO_TYPEColumn.ExtendedProperties.Add("readonly", 1);
            // The grid stays empty until a subpart node is activated.
            ugVo.DataSource = null;
            ugVo.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            UpdateMenu();
        }
        /// <summary>
        ///Select node
        /// </summary>
        private void utPart_AfterActivate(object sender, NodeEventArgs e)
        {
            // Every node built by this class carries a TabEntrFrm tag, so the cast holds for nodes
            // from Load and AddSubpart.
            TabEntrFrm entr = (TabEntrFrm)e.TreeNode.Tag;
            ulPart.Text = sPart + entr.Part.ToString() + "."  + entr.Subpart.ToString();
            // FillGrid must come before SetMainMenuKey's UpdateMenu only for Entr; the button
            // state depends on the node alone.
            FillGrid(entr);
            SetMainMenuKey(entr);
        }

        private void ugVo_CellChange(object sender, CellEventArgs e)
        {
            // CellChange fires while the cell is being edited, so the new state is read from Text
            // rather than Value, and Boolean.Parse fits the PCHECK check column. An empty cell
            // counts as false, and an empty CDVO in the same row counts as 0.
            int j = e.Cell.Band.Columns.IndexOf("CDVO");
            Boolean val = string.IsNullOrEmpty(e.Cell.Text) ? false : Boolean.Parse(e.Cell.Text);
            int cdvo = string.IsNullOrEmpty(e.Cell.Row.GetCellText(e.Cell.Band.Columns[j])) ? 0 : int.Parse(e.Cell.Row.GetCellText(e.Cell.Band.Columns[j]));
            // Marks the edited row in blue.
            e.Cell.Row.PreviewAppearance.ForeColor = Color.Blue;
            // Unchecking always passes. Checking passes only when CheckCycleTE returns false;
            // otherwise the cell is reset to unchecked and no entry changes.
            if (val && !TabEntr.CheckCycleTE(Entr.Part, Entr.Subpart, cdvo, Client.Globals.CurrentFirm) || !val)
            {
                SetGridCheck(val, cdvo);
            }
            else { e.Cell.Value = false; }
        }

        private void FillGrid(TabEntrFrm entr)
        {
            Entr = entr;
            // A part node (subpart 0) has no payment kinds, so the grid is cleared and the PCHECK
            // values are left as they are.
            if (entr.Subpart == 0) { ugVo.DataSource = null; return; }
            foreach (DataRow dr in TabEntr.TabVo.Rows)
            {
                // All checks are cleared first so no marks carry over from the previous subpart.
                dr["PCHECK"] = false;
            }
            foreach (TabEntrVo vo in TabEntr.tabEntrVo.TabEntrVo)
            {
                // Entries with Ischange 3 were unchecked by SetGridCheck and stay unchecked. For
                // example, entries (6,2,105,Ischange 1) and (6,2,107,Ischange 3) leave only the
                // row with CDVO 105 checked for subpart 6.2. Every entry is compared with every
                // row.
                if (vo.Part == entr.Part && vo.Subpart == entr.Subpart && vo.Ischange < 3)
                {
                    foreach (DataRow dr in TabEntr.TabVo.Rows)
                    {
                        int cdvo = string.IsNullOrEmpty(dr["CDVO"].ToString()) ? 0 : int.Parse(dr["CDVO"].ToString());
                        if (cdvo == vo.CdVo)
                        {
                            dr["PCHECK"] = true;
                        }
                    }
                }
            }
            // Resetting to null before rebinding makes the grid rebuild band 0, so the column
            // settings below apply to the new layout.
            ugVo.DataSource = null;
            ugVo.DataSource = TabEntr.TabVo;
            foreach (DataColumn dc in TabEntr.TabVo.Columns)
            {
                if (dc.ExtendedProperties.Contains("invisible"))
                {
                    // Hidden columns skip auto-sizing; visible ones are sized to their visible
                    // rows and then fitted to the grid width.
                    ugVo.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = true;
                }
                else
                {
                    ugVo.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = false;
                    ugVo.DisplayLayout.Bands[0].Columns[dc.ColumnName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
                }
                if (dc.ExtendedProperties.Contains("readonly"))
                {
                    ugVo.DisplayLayout.Bands[0].Columns[dc.ColumnName].CellActivation = Activation.NoEdit;
                }
            }
            ugVo.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
      
        private void SetMainMenuKey(TabEntrFrm entr)
        {
            // A read-only node disables add, edit and delete.
            if (entr.Rd_only) { isVisibleTool = isVisibleToolDel = false; }
            else { isVisibleTool = isVisibleToolDel = true; }
            // The root of part 6 keeps add enabled so subparts can be created under it, but it
            // cannot itself be edited or deleted.
            if(entr.Part == 6 && entr.Subpart == 0){ isVisibleToolDel = false;}
            UpdateMenu();
        }

        private void SetGridCheck(Boolean val, int cdvo)
        {
            // Both change flags are raised even when unchecking finds no entry in the list.
            isChangeGrid = isChange = true; 
            Entr.SetChange(isChangeGrid);
            if (val == true)
            {
                // Checking reuses an existing entry for this part, subpart and CDVO, including one
                // marked 3 earlier, and sets it back to 1; otherwise a new entry is appended with
                // 1.
                TabEntrVo te = TabEntr.tabEntrVo.GetVoInTE(Entr.Part, Entr.Subpart, cdvo);
                if (te == null)
                {
                    te = new TabEntrVo(Entr.Part, Entr.Subpart, cdvo);
                    te.Ischange = 1;
                    TabEntr.tabEntrVo.TabEntrVo.Add(te);
                }
                else { te.Ischange = 1; }
            }
            else
            {
                // Unchecking marks only the first matching entry with 3 and keeps it in the list;
                // FillGrid then shows it unchecked.
                foreach (TabEntrVo te in TabEntr.tabEntrVo.TabEntrVo)
                {
                    if (te.Part == Entr.Part && te.Subpart == Entr.Subpart && te.CdVo == cdvo)
                    {
                        te.Ischange = 3;
                        break;
                    }
                }
            }
            UpdateMenu();
        }

        public void SaveTabEntriece()
        {
            // Only second-level nodes are visited, so the change marks on subpart TabEntrFrm
            // objects are cleared and part nodes are not touched.
            foreach (UltraTreeNode un in utPart.Nodes)
            {
                foreach (UltraTreeNode ust in un.Nodes)
                {
                    TabEntrFrm entr = (TabEntrFrm)ust.Tag;
                    if (((TabEntrFrm)ust.Tag).IsChange) { entr.SetChange(false);}
                }
            }
            IPayEnvr payenvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            // The service returns the stored list, which replaces tabEntrVo, so entries marked 1
            // or 3 are replaced by the returned state.
            TabEntr.SetTabEntrVo( payenvr.SetTableEntrieces(Client.Globals.CurrentFirm, TabEntr.tabEntrVo));
            isChangeGrid = isChange = false;
            UpdateMenu();
        }

        private void TableEntrieces_CloseForm()
        {
            // These TabEntr checks run with fixed arguments on every close, before the save
            // question, whether or not anything changed.
            TabEntr.CheckCycleTableEntrance(3, 1, 12);
            TabEntr.CheckCycleTableEntrance(3, 2, 13);
            TabEntr.CheckCycleTableEntrance(3, 3, 14);
            TabEntr.CheckCycleTableEntrance(3, 4, 15);
            TabEntr.CheckCycleTableEntrance(3, 11, 32);
            TabEntr.CheckCycleTableEntrance(2, 15, 31);
            for (int i = 1; i <= 20; i++)
            {
                TabEntr.CheckCycleTableEntrance(7, i, 32);
            }
            for (int i = 1; i <= 55; i++)
            {
                TabEntr.CheckCycleTableEntrance(8, i, 32);
            }
            for (int i = 101; i <= 177; i++) { TabEntr.CheckCycleTableEntrance(9, i, 32); }
            TabEntr.CheckMatHelpTableEntrance();
            TabEntr.CheckDoubleOnDox();
            TabEntr.CheckAgricVo();
            // With no grid change the answer stays No and nothing is saved.
            DialogResult r = DialogResult.No;
            if (isChangeGrid)
            {
                r = MsgBox.Show("Таблицю входжень відкориговано. Зберегти зміни?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (r == DialogResult.Yes)
            {
                SaveTabEntriece();
            }
        }
        /// <summary>
        ///Додавання підрозділу таблиці входжень
        /// </summary>
        public void AddSubpart()
        {
            // Works with either the part 6 root or one of its subparts selected; any other part
            // returns without a dialog.
            UltraTreeNode un = utPart.SelectedNodes.Count > 0 ? (UltraTreeNode)utPart.SelectedNodes[0] : null;
            if (un == null) { return; }
            TabEntrFrm entr = (TabEntrFrm)un.Tag;
            if (entr.Part != USERNODE) { return; }
            BindingSource bs = new BindingSource();
            string snamecol = "SUBPARTNAME";
            // A one-column table with one new row serves as the edit model for HandBookModif; the
            // dialog writes the name into dr, limited to 100 characters.
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add(snamecol);
            dc.Caption = "Найменування нового підрозділу таблиці входжень";
            dc.MaxLength = 100;
            bs.DataSource = dt;
            DataRow dr = (bs.AddNew() as DataRowView).Row;
            PayGUI.PayTools.HandBook.HandBookModif dlg = new PayGUI.PayTools.HandBook.HandBookModif(true);
            dlg.LoadForm(dr);
            DialogResult res = dlg.ShowDialog();
            // The dialog is disposed before dr is read; the name lives in the row, not in the
            // dialog.
            dlg.Dispose();
            if (res == DialogResult.OK)
            {
                string name = dr[snamecol].ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    // The new subpart number is the largest existing one in part USERNODE plus
                    // one. For example, subparts 1, 2 and 5 give 6, and an empty part gives 1.
                    int subpart = 0;
                    TabEntriaceList tl = null;
                    foreach (TabEntriaceList z in TabEntr.ZrpTabEntrList)
                    {
                        if (z.Part == USERNODE) 
                        {
                            tl = z;
                            foreach (TabEntrItem zi in z.PartItem)
                            {
                                if (zi.Subpart > subpart) { subpart = zi.Subpart; }
                            }
                        }
                    }
                    if (tl == null) { return; }
                    subpart += 1;
                    // The subpart is stored through TabEntr and also added to ZrpTabEntrList, so
                    // later numbering and deletion see it.
                    TabEntr.AddSubpart(entr.Part, subpart, name);
                    tl.PartItem.Add(new TabEntrItem(subpart, name.ToString(), 0.ToString()));
                    UltraTreeNode ut;
                    ut = new UltraTreeNode();
                    ut.Override.NodeAppearance.ForeColor = Color.Blue;
                    ut.Text = subpart.ToString() + ". " + name;
                    TabEntrFrm pp = new TabEntrFrm(entr.Part, subpart, false);
                    ut.Tag = pp;
                    ut.Override.ItemHeight = 20;
                    // A new node goes under the part root: directly when the root is selected, or
                    // under the selected subpart's parent.
                    if (entr.Subpart == 0) { un.Nodes.AddRange(new UltraTreeNode[] { ut }); }
                    else 
                    { 
                        UltraTreeNode unp = un.Parent;
                        if (unp != null) { unp.Nodes.AddRange(new UltraTreeNode[] { ut }); }
                    }
                    utPart.Refresh();
                }
            }
        }

        /// <summary>
        ///Редагування підрозділу таблиці входжень
        /// </summary>
        public void EditSubpart()
        {
            UltraTreeNode un = utPart.SelectedNodes.Count > 0 ? (UltraTreeNode)utPart.SelectedNodes[0] : null;
            if (un == null) { return; }
            TabEntrFrm entr = (TabEntrFrm)un.Tag;
            // Only subparts of part USERNODE can be renamed; the part root itself returns.
            if (entr.Part != USERNODE) { return; }
            if (entr.Subpart == 0) { return; }
            BindingSource bs = new BindingSource();
            string snamecol = "SUBPARTNAME";
            string name = TabEntr.GetNamePart(entr.Part, entr.Subpart);
            DataTable dt = new DataTable();
            DataColumn dc = dt.Columns.Add(snamecol);
            dc.Caption = "Найменування нового підрозділу таблиці входжень";
            dc.MaxLength = 100;
            bs.DataSource = dt;
            DataRow dr = (bs.AddNew() as DataRowView).Row;
            dr[snamecol] = name;
            PayGUI.PayTools.HandBook.HandBookModif dlg = new PayGUI.PayTools.HandBook.HandBookModif(false); 
            dlg.LoadForm(dr);
            DialogResult res = dlg.ShowDialog();
            dlg.Dispose();
            if (res == DialogResult.OK)
            {
                string namenew = dr[snamecol].ToString();
                // Nothing is updated when the dialog returns an empty name or the same name.
                if (!string.IsNullOrEmpty(namenew) && name != namenew)
                {
                    // The new name goes to TabEntr through two calls and to the node text, which
                    // keeps the "number. name" form from Load.
                    TabEntr.UpdateSubpart(entr.Part, entr.Subpart, namenew);
                    un.Text = entr.Subpart.ToString() + ". " + namenew;
                    TabEntr.SetNamePart(entr.Part, entr.Subpart, namenew);
                    utPart.Refresh();
                }
            }
        }
        /// <summary>
        ///Видалення підрозділу таблиці входжень
        /// </summary>
        public void DeleteSubpart()
        {
            // The confirmation comes first, so it is shown even when the checks below then return
            // without deleting.
            if (MsgBox.Show("Підрозділ таблиці входжень буде видалено. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            UltraTreeNode un = utPart.SelectedNodes.Count > 0 ? (UltraTreeNode)utPart.SelectedNodes[0] : null;
            if (un == null) { return; }
            TabEntrFrm entr = (TabEntrFrm)un.Tag;
            if (entr.Part != USERNODE) { return; }
            if (entr.Subpart == 0) { return; } //default
            if (entr.Rd_only) { MsgBox.Show("Підрозділ призначений тільки для читання", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // The subpart is removed from TabEntr, from ZrpTabEntrList and from the tree, in that
            // order.
            TabEntr.DeleteSubpart(entr.Part, entr.Subpart);
            foreach (TabEntriaceList z in TabEntr.ZrpTabEntrList)
            {
                if (z.Part == entr.Part) 
                {
                    foreach (TabEntrItem zi in z.PartItem)
                    {
                        // The loop breaks right after Remove, so the list is not enumerated again
                        // after it changed.
                        if (zi.Subpart == entr.Subpart) { z.PartItem.Remove(zi); break; }
                    }
                }
            }
            if (entr.Subpart != 0)
            {
                UltraTreeNode unp = un.Parent;
                // The node is detached from its part root; its TabEntrFrm and any checked entries
                // for it are not touched here.
                if (unp != null) { unp.Nodes.Remove(un); }
            }
            utPart.Refresh();
        }
    }
}
