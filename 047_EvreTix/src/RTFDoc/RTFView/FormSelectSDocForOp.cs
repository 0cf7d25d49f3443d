/*
 * Shows a modal checklist of document templates that can be created for an operation and returns
 * the rows the user ticked. The constructor that takes reference rows stores them and fills the
 * tree at once. Each row's document code either resolves to one form through a generated form
 * code, or expands to every template of that type for the current firm. RunForm is the entry
 * point: it builds and shows the dialog, reads the checked nodes' Tag rows before disposing the
 * form, and reports whether OK closed it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using static ZvitData.RTFTmplDS;
using ZvitInterface.RTFDoc;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    public class FormSelectSDocForOp : FormZBase
    {
        /// <summary>
        /// Reference rows passed to the constructor; LoadTree reads each one's SDOCCODE to decide
        /// which nodes to add.
        /// </summary>
        private RDTMPLOPDOCTYPESREFRow[] _RefRowList;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private Infragistics.Win.UltraWinTree.UltraTree uTreeTemplates;

        public FormSelectSDocForOp()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Browser)
            {
                Common.UI.CustomControls.SetButtonsStyle(btCancel);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor so the tree control exists before LoadTree adds
        /// nodes to it.
        /// </summary>
        public FormSelectSDocForOp(RDTMPLOPDOCTYPESREFRow[] refRowList) : this()
        {
            _RefRowList = refRowList;
            LoadTree();
        }

        private void LoadTree()
        {
            try
            {
                // Painting is suspended while nodes are added; the finally block resumes it even
                // if a lookup throws.
                uTreeTemplates.BeginUpdate();
                foreach (var refRow in _RefRowList)
                {
                    // Rows without a code produce no node.
                    if (refRow.IsSDOCCODENull()) continue;

                    //Отдельно обработка по Подпрограмма'Написать сопровод. документ'
                    if (refRow.SDOCCODE == (int)SDocGroup.SopNotePodp)
                    {
                        var formcode = RTFDocMain.GetNewFormCodeForNakl(false);
                        // A form code of zero or below, or a form with no property rows, adds
                        // nothing for this entry. Otherwise only the first property row is used:
                        // its NAME becomes the node text and the row becomes the Tag.
                        if (formcode > 0)
                        {
                            DataTable formData = ObjHelper.GetReps.GetFormProperty(formcode);
                            if (formData.Rows.Count > 0)
                            {
                                // Each node gets a fresh GUID key, so a template reached through
                                // two codes does not clash on key.
                                UltraTreeNode node = new UltraTreeNode(Guid.NewGuid().ToString(), formData.Rows[0]["NAME"].ToString());
                                uTreeTemplates.Nodes.Add(node);
                                node.Tag = formData.Rows[0];
                                node.Override.NodeStyle = NodeStyle.CheckBox;
                                node.CheckedState = CheckState.Unchecked;
                            }
                        }
                    }
                    //Отдельно обработка по Подпрограмма'Формирование в валюте' (получение нового составного кода формы)
                    else if (refRow.SDOCCODE == (int) SDocGroup.SopFormingVal)
                    {
                        // Same handling as the branch above, with the flag passed as true.
                        var formcode = RTFDocMain.GetNewFormCodeForNakl(true);
                        if (formcode > 0)
                        {
                            DataTable formData = ObjHelper.GetReps.GetFormProperty(formcode);
                            if (formData.Rows.Count > 0)
                            {
                                UltraTreeNode node = new UltraTreeNode(Guid.NewGuid().ToString(), formData.Rows[0]["NAME"].ToString());
                                uTreeTemplates.Nodes.Add(node);
                                node.Tag = formData.Rows[0];
                                node.Override.NodeStyle = NodeStyle.CheckBox;
                                node.CheckedState = CheckState.Unchecked;
                            }
                        }
                    }
                    //Стандартная обработка по шаблонам документов
                    else
                    {
                        // Every template returned for this code, firm and template group becomes
                        // its own unchecked node, tagged with the template row.
                        foreach (var rowDocType in ObjHelper.GetRtfDoc.GetTemplateListByDocType((short)refRow.SDOCCODE, Client.Globals.CurrentFirm, RtfDocGrpType.OP_TMPL))
                        {
                            UltraTreeNode node = new UltraTreeNode(Guid.NewGuid().ToString(), rowDocType.NAME);
                            uTreeTemplates.Nodes.Add(node);
                            node.Tag = rowDocType;
                            node.Override.NodeStyle = NodeStyle.CheckBox;
                            node.CheckedState = CheckState.Unchecked;
                        }
                    }
                }
            }
            finally
            {
                uTreeTemplates.EndUpdate();
            }
        }

        public static bool RunForm(RDTMPLOPDOCTYPESREFRow[] refRowList, out List<DataRow> selSDocTypeTable)
        {
            // Stays null when the dialog is cancelled. On OK it is a list, which is empty if
            // nothing was ticked.
            selSDocTypeTable = null;
            var formSelectSDocForOp = new FormSelectSDocForOp(refRowList);
            var dlgRes = formSelectSDocForOp.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                selSDocTypeTable = new List<DataRow>();
                foreach (var node in formSelectSDocForOp.uTreeTemplates.Nodes)
                {
                    if (node.CheckedState != CheckState.Checked) continue;
                    selSDocTypeTable.Add(node.Tag as DataRow);
                }
            }
            // Disposal comes only after the checked nodes have been read.
            formSelectSDocForOp.Dispose();
            return dlgRes == DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btOk and btCancel carry DialogResult values that close the dialog and set the result
        /// RunForm checks; AcceptButton makes Enter act as OK.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.uTreeTemplates = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTreeTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 213);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(453, 40);
            this.ultraPanel1.TabIndex = 9;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(286, 9);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ОК";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(366, 9);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Скасувати";
            // 
            // uTreeTemplates
            // 
            this.uTreeTemplates.AllowAutoDragScrolling = false;
            this.uTreeTemplates.ColumnSettings.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            this.uTreeTemplates.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.uTreeTemplates.ColumnSettings.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            this.uTreeTemplates.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.uTreeTemplates.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uTreeTemplates.ColumnSettings.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeColumnSet1.ColumnHeaderImageSize = new System.Drawing.Size(-1, -1);
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn1.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.DataType = typeof(bool);
            ultraTreeNodeColumn1.Key = "InUse";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(15, 0);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(15, 0);
            ultraTreeNodeColumn1.MaxLength = 15;
            ultraTreeNodeColumn1.Nullable = Infragistics.Win.UltraWinTree.Nullable.Null;
            ultraTreeNodeColumn2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.ReadOnly;
            ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Charcode";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(82, 19);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(82, 0);
            ultraTreeNodeColumn2.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn2.Text = "Код";
            ultraTreeNodeColumn2.Visible = false;
            ultraTreeNodeColumn3.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.ReadOnly;
            ultraTreeNodeColumn3.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Name";
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(192, 19);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(192, 0);
            ultraTreeNodeColumn3.Text = "Найменування";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Key = "TmplCharcodeName";
            ultraTreeColumnSet1.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            this.uTreeTemplates.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.uTreeTemplates.ColumnSettings.TipStyleCell = Infragistics.Win.UltraWinTree.TipStyleCell.Hide;
            this.uTreeTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTreeTemplates.FullRowSelect = true;
            this.uTreeTemplates.HideSelection = false;
            this.uTreeTemplates.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.uTreeTemplates.Location = new System.Drawing.Point(0, 0);
            this.uTreeTemplates.Name = "uTreeTemplates";
            this.uTreeTemplates.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.uTreeTemplates.Override = override1;
            this.uTreeTemplates.ShowLines = false;
            this.uTreeTemplates.ShowRootLines = false;
            this.uTreeTemplates.Size = new System.Drawing.Size(453, 213);
            this.uTreeTemplates.TabIndex = 48;
            this.uTreeTemplates.UpdateMode = Infragistics.Win.UltraWinTree.UpdateMode.OnCellChange;
            this.uTreeTemplates.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // FormSelectSDocForOp
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 253);
            this.Controls.Add(this.uTreeTemplates);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectSDocForOp";
            this.Text = "Створити документи по операції";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTreeTemplates)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
