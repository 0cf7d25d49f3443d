using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;

using Common.UI;
using ZvitClientInterface;
using ZvitInterface;

namespace ZvitCorpGUI.Org
{
    /// <summary>
    /// The directory of organisations, from which the organisations of a consolidation are chosen. The codes of the
    /// organisations chosen last are kept, and report code reads them through ZvitFRImpl.FRApp.
    /// </summary>
    public class FormOrgSpr : FormZBase
    {
        private static List<string> selectOrgCode = new List<string>();

        private List<string> initialCodes;

        private UltraGrid ulgOrgs;
        private PanelControl panelButtons;
        private SimpleButton ubtnOk;
        private SimpleButton ubtnCancel;

        public FormOrgSpr()
        {
            InitializeComponent();
            CustomControls.SetButtonsStyle(ubtnCancel);
        }

        /// <summary>The codes (CODE) of the organisations chosen the last time the directory was closed with OK.</summary>
        public static List<string> GetSelectOrgCode()
        {
            return new List<string>(selectOrgCode);
        }

        /// <summary>
        /// Shows the organisations with those of selectOrgCodes chosen; returns the chosen ones, each as its columns
        /// by name (CODE, EDRPOU, DEPT, SHORTNAME, NAME, CHILDCOUNT), or an empty list when cancelled.
        /// </summary>
        public static List<Dictionary<string, object>> GetRecords(List<string> selectOrgCodes)
        {
            return GetRecords(null, selectOrgCodes);
        }

        /// <summary>
        /// As GetRecords(selectOrgCodes), without the organisations already taken (a consolidation's organisations; may be
        /// null).
        /// </summary>
        public static List<Dictionary<string, object>> GetRecords(List<ConsolidationOrgs> taken, List<string> selectOrgCodes)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();

            using (ZvitData.OrgDS ds = ObjHelper.GetOrg.GetFolderOrgsList(0))
            using (FormOrgSpr form = new FormOrgSpr())
            {
                if (taken != null)
                {
                    foreach (DataRow row in ds.OrgShortList.Select())
                    {
                        if (taken.Exists(o => o.Code == Convert.ToInt64(row["CODE"])))
                            row.Delete();
                    }
                    ds.OrgShortList.AcceptChanges();
                }
                form.Init(ds.OrgShortList, selectOrgCodes);

                if (form.ShowDialog() != DialogResult.OK)
                {
                    return result;
                }

                List<string> codes = new List<string>();
                foreach (DataRow row in form.GetSelectedRows())
                {
                    Dictionary<string, object> item = new Dictionary<string, object>();
                    foreach (DataColumn column in row.Table.Columns)
                    {
                        item[column.ColumnName] = row[column];
                    }
                    result.Add(item);
                    codes.Add(Convert.ToString(row["CODE"]));
                }
                selectOrgCode = codes;
            }

            return result;
        }

        /// <summary>
        /// Shows the organisations, that of code chosen (or, with excludeCode, left out), and returns the row of the first
        /// one chosen (CODE, EDRPOU, DEPT, SHORTNAME, NAME, CHILDCOUNT), or null when cancelled or none was chosen. With
        /// withAddCons the row also has ADDCONS (whether a consolidation for the organisation adds to the one it has), which
        /// the directory does not hold: it stays empty.
        /// </summary>
        public static DataRow GetRecordRow(long code, bool excludeCode, bool withAddCons)
        {
            using (ZvitData.OrgDS ds = ObjHelper.GetOrg.GetFolderOrgsList(0))
            using (FormOrgSpr form = new FormOrgSpr())
            {
                DataTable orgs = ds.OrgShortList.Copy();
                if (withAddCons)
                    orgs.Columns.Add("ADDCONS", typeof(bool));
                if (excludeCode)
                {
                    foreach (DataRow row in orgs.Select())
                    {
                        if (Convert.ToInt64(row["CODE"]) == code)
                            row.Delete();
                    }
                    orgs.AcceptChanges();
                }
                form.ulgOrgs.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
                form.Init(orgs, excludeCode ? new List<string>() : new List<string> { code.ToString() });
                if (form.ShowDialog() != DialogResult.OK)
                    return null;
                List<DataRow> chosen = form.GetSelectedRows();
                return chosen.Count == 0 ? null : chosen[0];
            }
        }

        /// <summary>Binds the organisations and chooses the rows whose CODE is among selectOrgCodes.</summary>
        public void Init(DataTable orgs, List<string> selectOrgCodes)
        {
            ulgOrgs.DataSource = orgs;
            if (ulgOrgs.DisplayLayout.Bands[0].Columns.Exists("CODE"))
            {
                ulgOrgs.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            }

            initialCodes = selectOrgCodes;
        }

        /// <summary>The rows of the codes given to Init are chosen once the grid stands on the screen.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ulgOrgs.Selected.Rows.Clear();
            foreach (UltraGridRow row in ulgOrgs.Rows)
            {
                DataRowView view = row.ListObject as DataRowView;
                row.Selected = view != null && initialCodes != null && initialCodes.Contains(Convert.ToString(view.Row["CODE"]));
            }
        }

        /// <summary>The data rows of the chosen grid rows.</summary>
        public List<DataRow> GetSelectedRows()
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (UltraGridRow row in ulgOrgs.Selected.Rows)
            {
                DataRowView view = row.ListObject as DataRowView;
                if (view != null)
                {
                    rows.Add(view.Row);
                }
            }
            return rows;
        }

        private void InitializeComponent()
        {
            this.ulgOrgs = new UltraGrid();
            this.panelButtons = new PanelControl();
            this.ubtnOk = new SimpleButton();
            this.ubtnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ulgOrgs)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulgOrgs
            // 
            this.ulgOrgs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.ulgOrgs.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ulgOrgs.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.ulgOrgs.Dock = DockStyle.Fill;
            this.ulgOrgs.Name = "ulgOrgs";
            this.ulgOrgs.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Size = new System.Drawing.Size(600, 40);
            this.panelButtons.Controls.Add(this.ubtnOk);
            this.panelButtons.Controls.Add(this.ubtnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ubtnOk.DialogResult = DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(404, 8);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(90, 25);
            this.ubtnOk.TabIndex = 1;
            this.ubtnOk.Text = "Обрати";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(500, 8);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(90, 25);
            this.ubtnCancel.TabIndex = 2;
            this.ubtnCancel.Text = "Відмінити";
            // 
            // FormOrgSpr
            // 
            this.AcceptButton = this.ubtnOk;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.ulgOrgs);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormOrgSpr";
            this.Text = "Довідник організацій";
            ((System.ComponentModel.ISupportInitialize)(this.ulgOrgs)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
