/*
 * Modal dialog that lists the fields of a document template in a tree and returns the one the user
 * picks. CallFormSelectFieldFromDoc copies its inputs into instance fields and then shows the
 * form. On Load, the form builds the tree columns and opens the template, either by a positive
 * form code or by the character code. FillTree then adds a node per field and stores the field's
 * PropertyInfo in the node's Tag. On OK, the active node's Tag and its parent's key are kept in
 * currPInfo and TabName, which the static method hands back.
 */
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.RTFDoc;

#region Locale
#endregion

namespace EvreTix.UniImport
{
    public partial class FormSelectFieldFromDoc : FormZBase
    {
        /// <summary>
        /// Maps toolbar tool keys to image keys for MenuUtils.ChangeImagesForToolBar. The keys must
        /// match the tool keys used by the toolbars manager and by tbManager_ToolClick.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>
                                                                              {
                                                                                  {"btnFind", "find"},
                                                                                  {"btnFindNext", "find_next"}
                                                                              };

        /// <summary>
        /// The first four fields are set by CallFormSelectFieldFromDoc before ShowDialog and are
        /// read in the Load handler. currPInfo and TabName are filled by btnOK_Click.
        /// </summary>
        private int? formCode = null;
        private string charcode = null;
        private string globalTemplate = null;
        private string ownerEDRPOU = null;
        private PropertyInfo currPInfo;
        private string TabName;

        public FormSelectFieldFromDoc()
        {
            // Must run first, because the lines below use btnCancel and tbManager, which it
            // creates.
            InitializeComponent();

            // для иконок
            if (Client.Globals.InteropMode != PrgInteropMode.DevExpress)
                CustomControls.SetButtonsStyle(btnCancel);
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
            UltraToolbar toolbar = tbManager.Toolbars["toolbarPersons"];
            // The toolbar is restyled only when a toolbar with this key was found.
            if (toolbar != null)
            {
                // Transparent backgrounds stop the buttons from being highlighted on hover or
                // press.
                toolbar.Settings.HotTrackAppearance = new Infragistics.Win.Appearance { BackColor = System.Drawing.Color.Transparent };
                toolbar.Settings.PressedAppearance = new Infragistics.Win.Appearance { BackColor = System.Drawing.Color.Transparent };
            }
        }

        /// <summary>
        /// Вызов формы выбора поля документа
        /// </summary>
        #region public static bool CallFormSelectFieldFromDoc(int? formcode, string charcode, string guid, string owneredrpou, out PropertyInfo currPInfo, out string tabName) // Вызов формы выбора поля
        public static bool CallFormSelectFieldFromDoc(int? formcode, string charcode, string guid, string owneredrpou, out PropertyInfo currPInfo, out string tabName)
        {
            bool result = false;

            using (FormSelectFieldFromDoc frmsel = new FormSelectFieldFromDoc())
            {
                // The out parameters are assigned before the dialog opens, so on Cancel they stay
                // null and empty and the method returns false.
                currPInfo = null;
                tabName = string.Empty;
                frmsel.formCode = formcode;
                frmsel.charcode = charcode;
                frmsel.globalTemplate = guid;
                frmsel.ownerEDRPOU = owneredrpou;
                // A true result does not guarantee a selection. If OK is pressed with no field
                // node active, currPInfo comes back null and tabName comes back null.
                if (frmsel.ShowDialog() == DialogResult.OK)
                {
                    tabName = frmsel.TabName;
                    currPInfo = frmsel.currPInfo;
                    result = true;
                }
            }

            return result;
        }
        #endregion

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys other than the two find buttons are ignored.
            switch (e.Tool.Key)
            {
                case "btnFind":
                    DoFind();
                    break;
                case "btnFindNext":
                    DoFindNext();
                    break;
            }
        }

        private void DoFindNext()
        {
        }

        private void DoFind()
        {
        }

        private void FormSelectFieldFromDoc_Load(object sender, EventArgs e)
        {
            // Grid style shows each node's cell values under the column headers.
            uTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;

            Infragistics.Win.UltraWinTree.UltraTreeColumnSet root = uTree.ColumnSettings.RootColumnSet;

            root.ColumnSettings.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;

            // FillTree looks these columns up by their keys "name", "caption" and "coltype", so
            // the keys must stay in step with it.
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn noderColumn = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            noderColumn.Key = "name";
            noderColumn.Text = UniImp.Field;
            noderColumn.LayoutInfo.MinimumLabelSize = new System.Drawing.Size(150, 0);
            noderColumn.LayoutInfo.MinimumCellSize = new System.Drawing.Size(150, 0);
            root.Columns.Add(noderColumn);

            noderColumn = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            noderColumn.Key = "caption";
            noderColumn.Text = UniImp.FieldName;
            noderColumn.LayoutInfo.MinimumLabelSize = new System.Drawing.Size(200, 0);
            noderColumn.LayoutInfo.MinimumCellSize = new System.Drawing.Size(200, 0);
            root.Columns.Add(noderColumn);

            noderColumn = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            noderColumn.Key = "coltype";
            noderColumn.Text = UniImp.FieldType;
            noderColumn.LayoutInfo.MinimumLabelSize = new System.Drawing.Size(100, 0);
            noderColumn.LayoutInfo.MinimumCellSize = new System.Drawing.Size(100, 0);
            root.Columns.Add(noderColumn);

            // Grouping node for the main table's fields. Its key "main" is what btnOK_Click
            // returns as the table name for these fields.
            Infragistics.Win.UltraWinTree.UltraTreeNode mainnode = uTree.Nodes.Add("main", UniImp.MainTableName);
            mainnode.Override.ShowColumns = Infragistics.Win.DefaultableBoolean.False;
            
            ZTemplateImplData templateimp;
            MELVILIA.Document.VisualDocument doc;
            // The form-code route is taken only when the code is positive and OpenTemplate
            // succeeds. Otherwise the character code is tried. If both fail, the tree holds just
            // the main node.
            if (formCode.HasValue && formCode.Value > 0 && ObjHelper.GetReps.OpenTemplate(formCode.Value, out templateimp, out doc))
                FillTree(doc.Properties, mainnode, "MAIN", false);

            else if (!string.IsNullOrEmpty(charcode))
            {
                // Any failure while opening the RTF template is shown in a message box, and the
                // form stays open with whatever tree was built.
                try
                {
                    ZRTFTemplateImplData templateimprtf = ObjHelper.GetRFTmpl.OpenRTFTemplate(charcode, Client.Globals.CurrentFirm, globalTemplate, Client.Globals.UserID, ownerEDRPOU);
                    FillTree(templateimprtf.RtfDocTmpl.Properties, mainnode, "MAIN", true);
                }
                catch (Exception ex)
                {

                    // When the exception maps to an RTFBlobMissingException, that exception's
                    // message is shown instead of the original one.
                    RTFBlobMissingException rftBlobMissingException = PDRstUtils.GetCustomException(ex);
                    if (rftBlobMissingException != null)
                    {
                        MsgBox.Show(rftBlobMissingException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                    }
                }
            }
        }

        /// <summary>
        /// Заполнение деревца полей 
        /// </summary>
        /// <param name="pInfos">свойства шаблона</param>
        /// <param name="node">исходный узел</param>
        /// <param name="tabName">имя таблицы</param>
        /// <param name="isRtfDoc">признак RTF-шаблона</param>
        private void FillTree(PropertyInfo[] pInfos, Infragistics.Win.UltraWinTree.UltraTreeNode node, string tabName, bool isRtfDoc)
        {
            // Recurses into table properties. Each table node is added at the tree's root rather
            // than under the current node, so nested tables also appear at the top level.
            foreach (PropertyInfo pinfo in pInfos)
            {
                // CODE, CARDCODE and RECNO are always hidden. ROUTE, OUTID, VERSION and COMMENT
                // are hidden only for RTF templates.
                if (pinfo.Name == "CODE" || pinfo.Name == "CARDCODE" || pinfo.Name == "RECNO" || (isRtfDoc && (pinfo.Name == "ROUTE" || pinfo.Name == "OUTID" || pinfo.Name == "VERSION" || pinfo.Name == "COMMENT")))
                    continue;

                if (pinfo.Type == TypeProperty.Table)
                {
                    // The caption drops the first three characters of the name, so a table named
                    // TABGOODS is shown as TabTableName followed by GOODS.
                    Infragistics.Win.UltraWinTree.UltraTreeNode tabNode = uTree.Nodes.Add(pinfo.Name, UniImp.TabTableName + pinfo.Name.Substring(3));
                    tabNode.Override.ShowColumns = Infragistics.Win.DefaultableBoolean.False;
                    FillTree(pinfo.PropertyTable, tabNode, pinfo.Name, isRtfDoc);
                }
                else
                {
                    // The node key joins the table name and the field name. Field SUM in the main
                    // table gets the key MAINSUM, and PRICE in TABGOODS gets TABGOODSPRICE.
                    Infragistics.Win.UltraWinTree.UltraTreeNode pinfonode = node.Nodes.Add(tabName + pinfo.Name);

                    Infragistics.Win.UltraWinTree.UltraTreeColumnSet root = uTree.ColumnSettings.RootColumnSet;

                    pinfonode.SetCellValue(root.Columns["name"], pinfo.Name);
                    // Strips every leading and trailing double quote, so a description written as
                    // "Total" with quotes shows as Total.
                    pinfonode.SetCellValue(root.Columns["caption"], pinfo.Description.TrimEnd('"').TrimStart('"'));
                    pinfonode.SetCellValue(root.Columns["coltype"], pinfo.Type.ToString());

                    // Only field nodes get a Tag, which is how btnOK_Click tells fields apart from
                    // table and main nodes.
                    pinfonode.Tag = pinfo;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When a grouping node or nothing is active, the previous selection fields are left
            // untouched.
            if (uTree.ActiveNode != null && uTree.ActiveNode.Tag != null)
            {
                this.currPInfo = uTree.ActiveNode.Tag as PropertyInfo;
                // The parent key is "main" for main-table fields, or the table property's name
                // (for example TABGOODS) for table fields.
                this.TabName = uTree.ActiveNode.Parent.Key;
            }

            // Closes the modal dialog with OK whether or not a field was chosen.
            this.DialogResult = DialogResult.OK;
        }
    }
}
