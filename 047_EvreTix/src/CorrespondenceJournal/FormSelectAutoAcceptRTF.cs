/*
 * Shows and edits a set of auto-accept rules as a grid, where each rule pairs a partner with a
 * document template. The constructor parses the model from JSON, and RefreshView flattens it into
 * one grid row per partner and template pair. The Add, Delete and Group toolbar buttons change the
 * model or the grid layout, and RefreshView then runs again. Add and Delete change `sourse` in
 * place and write an audit log entry through WriteLog. OK or Cancel ends the dialog, and `sourse`
 * then holds the edited state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Windows.Forms;
using ZvitInterface.Model;
using ZvitInterface;
using System.Data;
using Common.UI;

namespace EvreTix.CorrespondenceJournal
{
	public partial class FormSelectAutoAcceptRTF : FormZBase
	{
        /// <summary>
        /// The model that every edit changes in place; RefreshView rebuilds the grid from it each
        /// time, so grid rows never hold state of their own.
        /// </summary>
        public AutoAcceptModel sourse;
        /// <summary>
        /// Toggled by the Group tool; when true, the grid's group-by box is shown.
        /// </summary>
        private bool group = false;
        /// <summary>
        /// Maps the toolbar tool keys, which match the Add, Delete and Group button keys in the
        /// designer, to the image names handed to MenuUtils.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "Delete", "delete_item" },
            { "Add", "add_item" },
            { "Group", "group_by" }
        };
        public FormSelectAutoAcceptRTF(string json)
        {
            // Must run first, because the styling, the grid binding and the toolbar image swap
            // below all use designer-created controls.
            InitializeComponent();
            CustomControls.SetButtonsStyle(ultraButton1);
            sourse = AutoAcceptModel.getModelFromString(json);
            RefreshView();
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager1, _customRes, false);
        }
        private void Group()
        {
            ug_DocPartner.DisplayLayout.GroupByBox.Hidden = !group;
            var band = ug_DocPartner.DisplayLayout.Bands[0];
            // The loop only ends once SortedColumns is empty, so each pass must remove the first
            // entry by clearing its sort indicator.
            while (band.SortedColumns.Count > 0)
            {
                band.SortedColumns[0].SortIndicator = SortIndicator.None;
            }
        }
        void RefreshView()
        {
            // A fresh table is built on every call, so rows that were deleted or added in the
            // model never linger in the grid.
            var dt = new DataTable();
            dt.Columns.Add("PTNEDRPOU");
            dt.Columns.Add("PDEPT");
            dt.Columns.Add("PTNNAME");
            dt.Columns.Add("PINDTAXNUM");
            dt.Columns.Add("DOCNUM");
            dt.Columns.Add("DOCNAME");
            dt.Columns.Add("DOC_GLOBALEDRPOU");
            // Stays in the row data because Delete needs it to find the exact template, but it is
            // hidden from view here and again on the grid column below.
            dt.Columns["DOC_GLOBALEDRPOU"].ColumnMapping = MappingType.Hidden;
            // Produces one row per template, so a partner with 2 templates yields 2 rows that
            // repeat its code, department, name and tax number.
            foreach (var part in sourse.Partners)
            {
                foreach (var template in part.TemplatesList)
                {
                    var newRow = dt.NewRow();
                    newRow["DOCNUM"] = template.CharCode;
                    newRow["DOCNAME"] = template.Name;
                    newRow["PTNEDRPOU"] = part.Edrpo;
                    newRow["PINDTAXNUM"] = part.INN;
                    newRow["PTNNAME"] = part.Name;
                    newRow["PDEPT"] = part.Dept;
                    newRow["DOC_GLOBALEDRPOU"] = template.GlobalEdrpou;
                    dt.Rows.Add(newRow);
                }
            }
            ug_DocPartner.DataSource = dt;
            if (ug_DocPartner.Rows != null && ug_DocPartner.Rows.Count > 0)
            {
                ug_DocPartner.Rows[0].Selected = true;
            }
            if (ug_DocPartner.DisplayLayout.Bands[0].Columns.Exists("DOC_GLOBALEDRPOU"))
            {
                ug_DocPartner.DisplayLayout.Bands[0].Columns["DOC_GLOBALEDRPOU"].Hidden = true;
            }
        }

        /// <summary>
        /// Flattens a selection into data rows: a group-by row is walked recursively through its
        /// first child band, and a plain row is added as is. For example, a group row holding 3
        /// rows yields those 3.
        /// </summary>
        private void GetGroupRow(List<UltraGridRow> list, UltraGridRow row)
        {
            if (row.ChildBands != null && row.ChildBands.Count > 0)
                {
                    foreach (var newrow in row.ChildBands[0].Rows)
                    {
                        if (newrow.IsGroupByRow)
                        {
                            GetGroupRow(list, newrow);
                        }
                        else if (newrow.Cells != null)
                        {
                            list.Add(newrow);
                        }
                    }
                }
                else if (row.Cells != null)
                {
                    list.Add(row);
                }
        }
        public void WriteLog(string text)
        {
            // Turns on the "AutoProcIncoming" code in the current list of active log codes and
            // writes the list back before the event is saved; a code already present is not added
            // twice.
            var currentEventsOnLog = ObjHelper.GetJournalEvents.GetCurrentCodeOnLog();
            if (!currentEventsOnLog.Contains("AutoProcIncoming")) currentEventsOnLog.Add("AutoProcIncoming");
            ObjHelper.GetJournalEvents.SetLogsOn(currentEventsOnLog);
            ObjHelper.GetJournalEvents.SaveUserEvent(Globals.CurrentFirm, Globals.UserID, LogEnum.AutoSend, DateTime.Now, text, "",
                  0, 0, 0, Environment.MachineName);
        }
		private void delete_Execute()
        {
            foreach (UltraGridRow selrow in ug_DocPartner.Selected.Rows)
            {
                var list = new List<UltraGridRow>();
                // Lets a selected group row delete every rule beneath it, not just the header.
                GetGroupRow(list, selrow);
                foreach (var row in list)
                {
                    if (row.Cells != null)
                    {
                        var ptnedrpou = row.Cells["PTNEDRPOU"].Text;
                        var dept = row.Cells["PDEPT"].Text;
                        var partner = sourse.getNewOrOldPartnerFromlist(ptnedrpou, dept);
                        // The match uses both the document code and the hidden global EDRPOU, so
                        // identical codes under different global values stay separate.
                        var template = partner.GetTemplateByCharCode(row.Cells["DOCNUM"].Text, row.Cells["DOC_GLOBALEDRPOU"].Text);
                        if (template != null)
                        {
                            partner.TemplatesList.Remove(template);
                        }
                        // A partner left with no templates is dropped from the model entirely.
                        if (partner.TemplatesList.Count == 0)
                        {
                            sourse.RemovePartner(ptnedrpou, dept);
                        }
                        // Runs even when no template matched, in which case the document code in
                        // the message is empty.
                        WriteLog($"Користувачем {Globals.UserLogin} видалено контрагент {ptnedrpou}{(string.IsNullOrEmpty(dept) ? "" : "-" + dept)} та документ {template?.CharCode}");
                    }
                }
            }
            RefreshView();
        }
        
        private void add_Execute()
        {
            var add = new AddRuleAccept();
            if (add.ShowDialog() == DialogResult.OK)
            {
                var partner = sourse.getNewOrOldPartnerFromlist(add.Partner.Edrpo, add.Partner.Dept);
                partner.Name = add.Partner.Name;
                partner.INN = add.Partner.INN;
                // A rule counts as a duplicate when this partner already has the same code and
                // global EDRPOU pair; the message then shows and nothing is added.
                if (partner.GetTemplateByCharCode(add.charCode, add.GlobalEdrpou) != null)
                {
                    MsgBox.Show("Таку роль уже додано");
                    return;
                }
                WriteLog($"Користувачем {Globals.UserLogin} додано контрагент {partner.Edrpo}{(string.IsNullOrEmpty(partner.Dept) ? "" : "-" + partner.Dept)} та документ {add.charCode}"  );
                // The grid is not refreshed here; the ToolClick handler calls RefreshView after
                // this returns.
                partner.TemplatesList.Add(new Template(add.TemplateName, add.charCode, add.GlobalEdrpou));
            }
        }

        private void FormSellectAutoAcceptRTF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are compared in lower case, and every click ends with RefreshView
            // whichever tool it was.
            if (e.Tool.Key.ToLower() == "add")
            {
                add_Execute();
            }
            else if (e.Tool.Key.ToLower() == "delete")
            {
                delete_Execute();
            }
            else if (e.Tool.Key.ToLower() == "group")
            {
                group = !group;
                Group();
            }            
            RefreshView();
        }

        private void ub_Ok_Click(object sender, EventArgs e)
        {
            // Replaces the Cancel result the designer gives this button, so the caller sees OK.
            this.DialogResult = DialogResult.OK;
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling this event keeps the toolbar list dropdown from opening.
            e.Cancel = true;
        }
    }
}
