/*
 * Shows a modal picker of RTF templates for one document type: a group tree on the left and a
 * template grid on the right. When the form loads, the group tree is built and its first root node
 * is activated. Each activation rebinds the grid to that group's templates, fetched for the
 * current firm, user and document type. After OK, the caller reads CharCode and OwnerEDRPOU from
 * the grid row that is current.
 */
using Common.UI;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System;
using System.Data;
using System.Windows.Forms;
using static ZvitData.RTFDocDS;
using static ZvitData.RTFTmplDS;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using RDTEMPLATERow = ZvitData.RTFDocDS.RDTEMPLATERow;

namespace EvreTix.RTFDoc
{
    public partial class FormSelectRTFTmpl : FormZBase
    {
        /// <summary>
        /// sDocType is kept to filter every template query; groups load on Load, after the form is
        /// shown, not here.
        /// </summary>
        public FormSelectRTFTmpl(SDoc sDocType)
        {
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.Local)
            {
                CustomControls.SetButtonsStyle(ubCancel);
            }
            CenterToParent();

            _SDocType = sDocType;

            Load += FormSelectRTFTmpl_Load;
        }

        SDoc _SDocType;

        /// <summary>
        /// Code of the current template row, or null when the grid has no current row.
        /// </summary>
        public string CharCode
        {
            get
            {
                if (bsTemplates.Current != null)
                {
                    return ((bsTemplates.Current as DataRowView).Row as RDTEMPLATERow).CHARCODE;
                }

                return null;
            }
        }

        /// <summary>
        /// Null both when there is no current row and when the row's OWNEREDRPOU is DBNull.
        /// </summary>
        public string OwnerEDRPOU
        {
            get
            {
                if (bsTemplates.Current != null)
                {
                    var template = (bsTemplates.Current as DataRowView).Row as RDTEMPLATERow;
                    if (!template.IsOWNEREDRPOUNull())
                    {
                        return template.OWNEREDRPOU;
                    }
                }

                return null;
            }
        }

        private void FormSelectRTFTmpl_Load(object sender, EventArgs e)
        {
            RefreshGroups();
        }

        /// <summary>
        /// A group is placed under its parent only if the parent node was already added. For
        /// example, if child 7 with PARENT 3 comes before group 3, node 7 lands at the root.
        /// </summary>
        private void RefreshGroups()
        {
            var groups = ZvitInterface.ObjHelper.GetRTFTmpl.GetTmplGroups(Globals.CurrentFirm, Globals.CurrentFirmEDRPOU);
            foreach (RDTMPLGRPRow group in groups)
            {
                Infragistics.Win.UltraWinTree.TreeNodesCollection parentNodes;
                if (group.IsPARENTNull())
                {
                    parentNodes = utGroups.Nodes;
                }
                else
                {
                    var parentNode = utGroups.GetNodeByKey(group.PARENT.ToString());

                    if (parentNode == null)
                        parentNodes = utGroups.Nodes;
                    else
                        parentNodes = parentNode.Nodes;
                }

                parentNodes.Add(group.CODE.ToString(), group["NAME"].ToString());
            }
            // Activating the first node fires utGroups_AfterActivate, which fills the grid for the
            // initial group.
            if (utGroups.Nodes.Count > 0)
            {
                var node = utGroups.Nodes[0];
                utGroups.ActiveNode = node;
                node.Selected = true;
            }
        }

        private void RefreshTemplateGrp()
        {
            if (utGroups.ActiveNode == null)
            {
                return;
            }

            // Node keys were built from group CODE text, so this recovers the group code.
            int igIdGrp = Convert.ToInt32(utGroups.ActiveNode.Key);

            bsTemplates.DataSource = ZvitInterface.ObjHelper.GetRTFTmpl.GetTemplatesWithAccessCheck((int)Globals.CurrentFirm, RTFDocPart.Body, (int)Globals.UserID, igIdGrp, _SDocType, Globals.CurrentFirmEDRPOU);

            // These columns are not in the designer band, so they come from the returned table and
            // must be hidden again after every rebind.
            ugTemplates.DisplayLayout.Bands[0].Columns["OWNEREDRPOU"].Hidden = true;
            ugTemplates.DisplayLayout.Bands[0].Columns["GUID"].Hidden = true;
            ugTemplates.DisplayLayout.Bands[0].Columns["GB_ACCESS"].Hidden = true;
            ugTemplates.DisplayLayout.Bands[0].Columns["FAVORITES"].Hidden = true;
            ugTemplates.DisplayLayout.Bands[0].Columns["ARCH_VER"].Hidden = true;
            ugTemplates.DisplayLayout.Bands[0].Columns["PUBLISHED"].Hidden = true;
        }

        private void utGroups_AfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            RefreshTemplateGrp();
        }

        private void ugTemplates_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Setting DialogResult on a modal form closes it, just as the OK button does.
            DialogResult = DialogResult.OK;
        }
    }
}
