/*
 * Handles the report designer form's control events: stage tabs, the two schema trees, the item
 * list keyed by DogItemData, the field evaluation editor and the VB script editor. Activating a
 * tree node builds a property provider and hands it to _EditPropHandler, which drives the property
 * panel. Dragging a tree node stores its field in _DragTreeNodeFieldStruct only while the drag
 * runs. The _EnterEditEvaluation flag is shared state: uTxEdEvaluation_Enter turns it on, the
 * mouse handlers read it to show a hand cursor, and PostEval turns it off and commits the
 * evaluation. PostScript test-runs every script method before the new script is kept.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using ZvitShared.TextControl;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using MELVILIA.Report;
using TXTextControl;
using ScintillaNet;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using EvreTix.RTFDoc.RTFDsgn;
using EvreTix.RTFDoc.RTFView;
using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Document.Script;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

using GD = MELVILIA;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;


namespace EvreTix.RTFDoc.RTFDsgn
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Форма, отображающая возможности построения отчетов
    /// </summary>
    public partial class FormRTFDsgn : FormZBase
    {
        /// <summary>
        /// Converts the selected tab's Tag text into a Stages value and switches to that stage.
        /// Tabs with no tab object or no Tag are ignored. Enum.Parse throws if the tag text is not
        /// a Stages member name.
        /// </summary>
        private void uTabStripStages_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab == null)
                return;
            if (e.Tab.Tag == null)
                return;
            _SelectedStage = (Stages)Enum.Parse(typeof(Stages), e.Tab.Tag.ToString());

            SwitchSelectedStage();
        }

        private void edFormula_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {

        }
        private void uBtAddField_Click(object sender, EventArgs e)
        {
            AddFld();
        }

        private void uBtAddImgField_Click(object sender, EventArgs e)
        {
            AddImgField();
        }

        private void uBtAddSpr_Click(object sender, EventArgs e)
        {
            AddSpr();
        }

        private void uBtAddSysFld_Click(object sender, EventArgs e)
        {
            AddSysFld();
        }

        private void uBtAddDocTable_Click(object sender, EventArgs e)
        {
            InsertDocTable();
        }

        /// <summary>
        /// Loads child nodes only when first needed. A node counts as not yet loaded when its only
        /// child carries DBNull.Value as Tag. Template root nodes, tagged with
        /// ZRTFTemplateImplData, are skipped.
        /// </summary>
        private void trDocsShema_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            if (e.TreeNode.Tag == null)
                return;
            if (e.TreeNode.Tag is ZRTFTemplateImplData)
                return;
            // All three nested conditions must hold. The placeholder is cleared before the real
            // children are loaded from the node's tag text and its DataKey, cast to string. Once
            // loaded, the node no longer matches, so later expansions do not reload it.
            if (!string.IsNullOrEmpty(e.TreeNode.Tag.ToString()))
            if (e.TreeNode.Nodes.Count == 1)
            if (e.TreeNode.Nodes[0].Tag == DBNull.Value)
            {
                e.TreeNode.Nodes.Clear();
                LoadPropInfoDocShema(e.TreeNode, e.TreeNode.Tag.ToString(), (string)e.TreeNode.DataKey);
            }
        }

        /// <summary>
        /// Only sprav nodes of the system schema load children on expand. Their Data text is parsed
        /// as an integer id, and Convert.ToInt32 throws if the text is not numeric.
        /// </summary>
        private void SysDocsShema_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            if (e.TreeNode.DataKey == null)
                return;
            RTFTreeNodeData rtfNodeData = e.TreeNode.DataKey as RTFTreeNodeData;

            if (rtfNodeData == null)
                return;
            if (rtfNodeData.Kind != RTFTreeNodeKind.SpravNode)
                return;

            if (rtfNodeData.Data == null || string.IsNullOrEmpty(rtfNodeData.Data.ToString()))
                return;
            int sprId = Convert.ToInt32(rtfNodeData.Data.ToString());
            LoadSysSprNodeTree(e.TreeNode, sprId);
        }

        /// <summary>
        /// Starts a drag of a document-schema field onto the template. It does so only in Template
        /// view and only for node kinds listed in RTFTreeNodeFields.
        /// </summary>
        private void trDocsShema_SelectionDragStart(object sender, EventArgs e)
        {
            // Cleared first so that a drag which exits early never reuses the field of a previous
            // drag.
            _DragTreeNodeFieldStruct = null;
            UltraTreeNode curNode = _UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode;
            if (curNode == null || curNode.DataKey == null)
                return;

            RTFTreeNodeKind kind;
            string fieldName = GetNodePropInfoName(curNode, out kind);
            if (string.IsNullOrEmpty(fieldName))
                return;
            if (_CurrentView == ViewKind.Template)
            {
                if (RTFTreeNodeFields.Contains(kind))
                {
                    _DragTreeNodeFieldStruct = new DragTreeNodeFieldStruct
                    {
                        RtfTreeNodeKind = kind,
                        RtfFieldName = fieldName,
                        DragType = TreeNodeDragType.DocShemaList
                    };
                    // The drag payload is an empty string, and the drop side reads the field from
                    // _DragTreeNodeFieldStruct instead. DoDragDrop blocks until the drop ends, so
                    // the struct is cleared on the next line only after the drop has been handled.
                    _UCRtfDocDsgnContainer.TreeStruct.DoDragDrop(string.Empty, DragDropEffects.Copy);
                    _DragTreeNodeFieldStruct = null;
                }

            }
        }

        /// <summary>
        /// A double click inserts the active document-schema field in place of the selected text.
        /// This gives the same result as a drag without using the mouse to drop.
        /// </summary>
        private void trDocsShema_DoubleClick(object sender, EventArgs e)
        {
            InsertActiveFieldInsteadSelectedText(TreeNodeDragType.DocShemaList, true);
        }


        /// <summary>
        /// Chooses which property provider the panel shows for the activated node. A node with a
        /// ZRTFTemplateImplData Tag and no DataKey is a template root and gets a document-info
        /// provider. A field node has an RTFTreeNodeData DataKey and no Tag, and its template is
        /// found on its parent or grandparent.
        /// </summary>
        private void TreeDocsShema_AfterActivate(object sender, NodeEventArgs e)
        {
            object dataKey = e.TreeNode.DataKey;
            object tag = e.TreeNode.Tag;
            if (dataKey == null && tag != null && tag is ZRTFTemplateImplData)
            {
                ZRTFTemplateImplData tmIplData = (ZRTFTemplateImplData)tag;
                DsgnRtfDocInfoProvider provider = new DsgnRtfDocInfoProvider(tmIplData, tmIplData.CharCode, true, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"));
                _EditPropHandler.SetNewPropInfoProvider(provider);

                return;
            }
            if (tag == null && dataKey != null && dataKey is RTFTreeNodeData)
            {
                UltraTreeNode curNode = e.TreeNode;

                ZRTFTemplateImplData tmplImplData = null;
                if (curNode.Parent.Tag is ZRTFTemplateImplData)
                    tmplImplData = (ZRTFTemplateImplData)curNode.Parent.Tag;
                else
                    if (curNode.Parent.Parent.Tag is ZRTFTemplateImplData)
                        tmplImplData = (ZRTFTemplateImplData)curNode.Parent.Parent.Tag;
                if (tmplImplData == null)
                    return;

                RTFTreeNodeData data = (RTFTreeNodeData)dataKey;
                DsgnPropProviderBase provider = null;
                PropertyXInfo parentPInfo = null;
                PropertyXInfo pInfo = null;
                
                // A null Data becomes an empty string, and an empty name marks a group node, which
                // gets the group provider.
                string dataString = data.Data == null ? string.Empty : data.Data.ToString();

                // EQField nodes are looked up directly on the template class. Unlike the other
                // field kinds, no visible-on-template flag is passed to the provider.
                if (data.Kind == RTFTreeNodeKind.EQField)
                {
                    PropertyXInfo ipInfo = tmplImplData.RtfDocTmpl.Class.GetPropertyByName(dataString) as PropertyXInfo;

                    if (ipInfo != null)
                        provider = new DsgnRtfPropInfoProvider(
                            ipInfo, 
                            null, 
                            curNode, 
                            true, 
                            data.Kind, 
                            tmplImplData.RtfDocTmpl, 
                            tmplImplData.RTFPart, 
                            _RTFSysFldShema, 
                            _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"));
                }
                else if (string.IsNullOrEmpty(dataString))
                    provider = new DsgnRtfGrpShemaPropInfoProvider(curNode);
                else
                {
                    // A table column is looked up in two steps. The parent node's Data names the
                    // table property, and the column is searched inside it. For example, a parent
                    // "Items" and a node "Price" resolve Items first and then Price within it.
                    // parentPInfo is then passed on to the provider.
                    if (data.Kind == RTFTreeNodeKind.HGTableField)
                    {
                        parentPInfo = tmplImplData.RtfDocTmpl.Class.GetPropertyByName((curNode.Parent.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                        if (parentPInfo != null)
                            pInfo = parentPInfo.GetPropertyByName(dataString) as PropertyXInfo;
                    }
                    else
                        pInfo = tmplImplData.RtfDocTmpl.Class.GetPropertyByName(dataString) as PropertyXInfo;

                    // A name that does not resolve to a property, including a column whose table
                    // was not found, falls back to the group provider.
                    if (pInfo == null)
                        provider = new DsgnRtfGrpShemaPropInfoProvider(curNode);
                    else
                        provider = new DsgnRtfPropInfoProvider(pInfo, parentPInfo, curNode, true, data.Kind, tmplImplData.RtfDocTmpl, 
                            tmplImplData.RTFPart, _RTFSysFldShema, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"), CheckIfFieldVisibleOnTemplate(dataString));
                }
                if (provider != null)
                    _EditPropHandler.SetNewPropInfoProvider(provider);
            }
        }

        /// <summary>
        /// System-schema fields are not properties of the document class. A PropertyXInfo is
        /// therefore built here from the node's own data before a provider is created for the
        /// current document and template.
        /// </summary>
        private void SysDocsShema_AfterActivate(object sender, NodeEventArgs e)
        {
            object dataKey = e.TreeNode.DataKey;
            if (dataKey == null)
                return;

            RTFTreeNodeData rtfNodeData = dataKey as RTFTreeNodeData;
            if (rtfNodeData == null)
                return;

            if (rtfNodeData.Kind == RTFTreeNodeKind.SpravField)
            {
                // For a sprav field, the property gets its type from the column type. It also gets
                // the sprav id as its dictionary and the column name as its dictionary field.
                SysShemaSprNodeData sprData = rtfNodeData.Data as SysShemaSprNodeData;
                if (sprData == null)
                    return;
                PropertyXInfo pInfo = new PropertyXInfo();
                pInfo.Description = sprData.CollCaption;
                SetterPropertyInfo.SetParam(pInfo, "name", sprData.CollName);
                pInfo.MaxLength = 0;
                TypeProperty tProp = VisualDocDSConverter.GetPropertyInfoByType(sprData.CollType);
                SetterPropertyInfo.SetParam(pInfo, "type", tProp);
                pInfo.DicType = tProp;
                SetterPropertyInfo.SetParam(pInfo, "dictionary", sprData.SprID.ToString());
                pInfo.DicFieldName = sprData.CollName;
                DsgnRtfPropInfoProvider provider = new DsgnRtfPropInfoProvider(pInfo, null, e.TreeNode, true, rtfNodeData.Kind, 
                    ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"), CheckIfFieldVisibleOnTemplate(pInfo.Name));
                _EditPropHandler.SetNewPropInfoProvider(provider);
            }
            else
            {
                if (rtfNodeData.Kind == RTFTreeNodeKind.SysField)
                {
                    SysShemaSysNodeData sprData = rtfNodeData.Data as SysShemaSysNodeData;
                    if (sprData == null)
                        return;
                    PropertyXInfo pInfo = new PropertyXInfo();
                    pInfo.Description = sprData.CollCaption;
                    SetterPropertyInfo.SetParam(pInfo, "name", sprData.CollName);
                    pInfo.MaxLength = 0;
                    // A system field takes its type from the DataType of the _SysFldTable column
                    // looked up under pInfo.Name. Unlike a sprav field, it sets no dictionary.
                    TypeProperty tProp = VisualDocDSConverter.GetPropertyInfoByType(_SysFldTable.Columns[pInfo.Name].DataType);
                    SetterPropertyInfo.SetParam(pInfo, "type", tProp);
                    DsgnRtfPropInfoProvider provider = new DsgnRtfPropInfoProvider(pInfo, null, e.TreeNode, true, rtfNodeData.Kind, 
                        ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"), CheckIfFieldVisibleOnTemplate(pInfo.Name));
                    _EditPropHandler.SetNewPropInfoProvider(provider);
                }
            }
        }

        /// <summary>
        /// Works like the document-schema drag, but reads SysDocsShema's active node and marks the
        /// drag as SysShemaList. The drag itself is still started on TreeStruct.
        /// </summary>
        private void SysShema_SelectionDragStart(object sender, EventArgs e)
        {
            _DragTreeNodeFieldStruct = null;
            UltraTreeNode curNode = _UCRtfDocDsgnContainer.SysDocsShema.ActiveNode;
            if (curNode == null || curNode.DataKey == null)
                return;

            RTFTreeNodeKind kind;
            string fieldName = GetNodePropInfoName(curNode, out kind);
            if (string.IsNullOrEmpty(fieldName))
                return;
            if (_CurrentView == ViewKind.Template)
            {
                if (RTFTreeNodeFields.Contains(kind))
                {
                    _DragTreeNodeFieldStruct = new DragTreeNodeFieldStruct
                    {
                        RtfTreeNodeKind = kind,
                        RtfFieldName = fieldName,
                        DragType = TreeNodeDragType.SysShemaList
                    };
                    _UCRtfDocDsgnContainer.TreeStruct.DoDragDrop(string.Empty, DragDropEffects.Copy);
                    _DragTreeNodeFieldStruct = null;
                }

            }
        }

        /// <summary>
        /// Inserts the active system-schema field in place of the selected template text.
        /// </summary>
        private void SysShema_DoubleClick(object sender, EventArgs e)
        {
            InsertActiveFieldInsteadSelectedText(TreeNodeDragType.SysShemaList, true);
        }


        /// <summary>
        /// A separator can be added only in the MOriented view. In any other view the click does
        /// nothing.
        /// </summary>
        private void uBtSeparator_Click(object sender, EventArgs e)
        {
            if (_CurrentView == ViewKind.MOriented)
                _UCMOriented.AddSeparatorInCurrentPosition();
        }

        /// <summary>
        /// Like the separator button, a group header is added only in the MOriented view.
        /// </summary>
        private void uBtGroupHeader_Click(object sender, EventArgs e)
        {
            if (_CurrentView == ViewKind.MOriented)
                _UCMOriented.AddGroupInCurrentPosition();
        }

        /// <summary>
        /// An item with a ClauseKey switches to its template only when that template is not already
        /// the actual one, and then selects the clause in the current view. An item without a
        /// ClauseKey only switches templates.
        /// </summary>
        private void DogDodListView_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            DogItemData infoItem = GetSelectedDogDodTmplData(e.SelectedItems);
            if (infoItem == null || infoItem.TmplImplData == null)
                return;
            if (!string.IsNullOrEmpty(infoItem.ClauseKey))
            {
                if (ActualRtfTmpl != infoItem.TmplImplData)
                    SwitchToDogDod(infoItem.TmplImplData);
                
                RTFDocMain.SelectClauseItem(_CurrentView, _UCRtfDocDsgnContainer.TxTC, _UCMOriented.BaseControl, infoItem);
            }
            else
                SwitchToDogDod(infoItem.TmplImplData);
        }

        /// <summary>
        /// The change is refused unless the new selection is exactly one item carrying template
        /// data. Before it is allowed, any evaluation being edited is committed. Otherwise the
        /// document property input is posted, and the change is cancelled when the property panel's
        /// validation fails.
        /// </summary>
        private void DogDodListView_ItemSelectionChanging(object sender, ItemSelectionChangingEventArgs e)
        {
            DogItemData infoItem = GetSelectedDogDodTmplData(e.SelectedItems);
            e.Cancel = infoItem == null || infoItem.TmplImplData == null;
            if (!e.Cancel)
            {
                if(_EnterEditEvaluation)
                    PostEval();
                else
                {
                    SetInputForDocProps();
                    e.Cancel = _EditPropHandler.CancelValidate;
                }
            }
            // When the change is cancelled, the list's active item is cleared if it is the first
            // of the refused items. This stops the list from showing focus on an item it did not
            // select.
            if (e.Cancel)
                if (e.SelectedItems.Count > 0)
                    if (_UCRtfDocDsgnContainer.DogDodListView.ActiveItem == e.SelectedItems[0])
                        _UCRtfDocDsgnContainer.DogDodListView.ActiveItem = null;
        }

        /// <summary>
        /// Returns the item's DogItemData only for a single selection whose Tag has that type. It
        /// returns null for a null collection, for zero or several items, or for any other Tag.
        /// </summary>
        static internal DogItemData GetSelectedDogDodTmplData(UltraListViewSelectedItemsCollection selectedItemColl)
        {
            if (selectedItemColl == null)
                return null;
            if (selectedItemColl.Count == 0)
                return null;
            if (selectedItemColl.Count > 1)
                return null;

            UltraListViewItem item = selectedItemColl[0];
            if (item.Tag == null || !(item.Tag is DogItemData))
                return null;
            return (DogItemData)item.Tag;
        }

        /// <summary>
        /// For a collection property, every row of the matching document table resets its
        /// descriptor. In every other case, including a null pInfo, the whole document is reset.
        /// For a collection, GetTable's result is used without a null check.
        /// </summary>
        private void ResetPropertyDescriptor(PropertyXInfo pInfo)
        {
            if (pInfo != null && pInfo.Type == TypeProperty.Collection)
            {
                MELVILIA.Document.Data.IDocumentTable dt = ActualRtfDoc.GetTable(pInfo.Name);
                for (int i = 0; i < dt.GetRowCount(); i++)
                {
                    dt.GetRow(i).ResetPropertyDescriptor();
                }
            }
            else
                ActualRtfDoc.ResetPropertyDescriptor();
        }

        /// <summary>
        /// Mirrors a selection made in the MOriented view onto the schema tree. A table that exists
        /// in the document selects or creates its table node. Anything else selects the tree field
        /// by the wrapped name from AddLeftAndRightCharField. Edit actions are refreshed
        /// afterwards.
        /// </summary>
        void SelectedShemaItemChanged(object sender, UCMOrientedBase.ItemData args)
        {
            if (args.FieldInfo == null)
                return;
            if (args.Kind == UCMOrientedBase.ItemKind.Table)
            {
                if (ActualRtfDoc.GetTable(args.FieldInfo.Name) != null)
                {
                    UltraTreeNode node = this.FindCreateTableNode(args.FieldInfo.Name);
                    SelectNode(node);
                }
                else
                    SelectTreeField(args.FieldInfo.Name.AddLeftAndRightCharField(), false);
            }
            else
                SelectTreeField(args.FieldInfo.Name.AddLeftAndRightCharField(), false);
            SetEditActionsState();
        }

        /// <summary>
        /// When schema items are deleted and the property being edited is among them, IN_EFORM is
        /// set to false on both its old and new info, and the panel is refreshed. Only the first
        /// match is handled.
        /// </summary>
        void DeleteShemaItem(object sender, EventArgs args)
        {
            if (_EditPropHandler.PropProvider is DsgnRtfPropInfoProvider && args is DeletedShemaItemEventArgs)
            {
                List<string> delItemList = ((DeletedShemaItemEventArgs)args).DeletedList;
                DsgnRtfPropInfoProvider provider = (DsgnRtfPropInfoProvider)_EditPropHandler.PropProvider;
                string name = provider.OldFullPropInfoName;
                if (delItemList != null && delItemList.Count > 0)
                {
                    foreach (string delItemName in delItemList)
                        if (delItemName == name)
                        {
                            provider.NewPropInfo.ExtendedProperties[IN_EFORM] = false;
                            provider.OldPropInfo.ExtendedProperties[IN_EFORM] = false;
                            _EditPropHandler.RefreshData();
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Evaluation editing mode starts only in EditMode, only when the field name box has a
        /// non-empty Tag, and only when the mode is not already on. That last check keeps the
        /// MouseMove handler from being attached twice. PostEval detaches it again.
        /// </summary>
        private void uTxEdEvaluation_Enter(object sender, EventArgs e)
        {
            if (uTxEdFldName.Tag == null)
                return;
            if (!string.IsNullOrEmpty(uTxEdFldName.Tag.ToString()) && !_EnterEditEvaluation && _SelectedMode == DsgnMode.EditMode)
            {
                _EnterEditEvaluation = true;
                _UCRtfDocDsgnContainer.TreeStruct.MouseMove += TreeStruct_MouseMove;
            }
        }

        void TreeStruct_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(_EnterEditEvaluation)
                _UCRtfDocDsgnContainer.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// In evaluation mode the pointer shows a hand over the text control. Otherwise a tooltip
        /// is shown for the text field under the pointer.
        /// </summary>
        void TxTC_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_EnterEditEvaluation)
            {
                _UCRtfDocDsgnContainer.TxTC.Cursor = Cursors.Hand;
                _UCRtfDocDsgnContainer.Cursor = Cursors.Hand;
            }
            else
            {
                TXTextControl.TextField fld = Utils.GetTextFieldFromLocation(new TXTextControlAdapterCommon(_UCRtfDocDsgnContainer.TxTC), e.Location);
                if (fld != null)
                {
                    string pName = fld.Name;
                    if (string.IsNullOrEmpty(pName))
                    {
                        HideTPField();
                        return;
                    }
                    // The name is first resolved as a class property. A column of that name in any
                    // collection table then replaces it, and the first matching table wins.
                    PropertyInfo pInfo = ActualRtfDoc.Class.GetPropertyByName(pName);
                    foreach (PropertyInfo pp in ActualRtfDoc.Class.Properties)
                    {
                        if (pp.Type == TypeProperty.Collection)
                        {
                            IDocumentTable tbl = ActualRtfDoc.GetTable(pp.Name);
                            if (tbl != null)
                            {
                                PropertyInfo tblInfo = tbl.GetPropertyByName(pName);
                                if (tblInfo != null)
                                {
                                    pInfo = tblInfo;
                                    break;
                                }
                            }
                        }
                    }
                    if (pInfo != null)
                    {
                        // The tooltip is reshown only when it currently shows a different field.
                        // Without this check it would be redrawn on every mouse move over the same
                        // field.
                        if (tpField.Tag == null || (tpField.Tag.ToString() != pName))
                            ShowTPField(pInfo, _UCRtfDocDsgnContainer.TxTC.PointToScreen(e.Location));
                    }
                    else
                        HideTPField();
                }
                else
                    HideTPField();
            }
        }

        /// <summary>
        /// Inserts the field name at the caret by pasting it, which overwrites the user's clipboard
        /// text. Nothing is inserted when the text already ends with that name, so a repeated click
        /// does not duplicate it.
        /// </summary>
        private void InsertInCurrentEvaluationPosition(string fieldName)
        {
            uTxEdEvaluation.Select();
            if (uTxEdEvaluation.Text.EndsWith(fieldName))
                return;
            Clipboard.SetData(DataFormats.Text, fieldName);
            uTxEdEvaluation.Paste();
        }

        /// <summary>
        /// Counts nested Begin calls, and each Begin must be paired with an
        /// EndSkipSelectTxTextField call.
        /// </summary>
        private void BeginSkipSelectTxTextField()
        {
            _SkipSelectTxTextFldIndx++;
        }

        private void EndSkipSelectTxTextField()
        {
            // An End call without a matching Begin would drive the counter below zero. It is reset
            // to 0 and a message is shown instead.
            _SkipSelectTxTextFldIndx--;
            if (_SkipSelectTxTextFldIndx < 0)
            {
                _SkipSelectTxTextFldIndx =0;
                MsgBox.Show("You need to specify BeginSkip transaction before end Skip transaction");
            }
        }
        #region обработчики выполнения вычислений

        /// <summary>
        /// Only the buttons keyed "ClearEval" and "PostEval" act, and any other key is ignored.
        /// </summary>
        private void uTxEdEvaluation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "ClearEval")
                uTxEdEvaluation.Clear();
            else
                if (e.Button.Key == "PostEval")
                    PostEval();
        }

        /// <summary>
        /// Leaves evaluation mode, detaches the hand-cursor handler and restores the default
        /// cursors. Only then does it try to commit the edited evaluation.
        /// </summary>
        private void PostEval()
        {
            if (_EnterEditEvaluation)
            {
                _EnterEditEvaluation = false;
                _UCRtfDocDsgnContainer.TreeStruct.MouseMove -= TreeStruct_MouseMove;
                _UCRtfDocDsgnContainer.TxTC.Cursor = Cursors.Default;
                _UCRtfDocDsgnContainer.Cursor = Cursors.Default;
                RTFTreeNodeData data = uTxEdEvaluation.Tag as RTFTreeNodeData;
                if (data != null)
                {
                    PropertyInfo pInfo = ActualRtfDoc.GetPropertyInfo(data.Data.ToString());
                    if (pInfo != null)
                    {
                        if(uTxEdEvaluation.Text != pInfo.Evaluation)
                        {
                            string error;
                            string oldEvaluation = pInfo.Evaluation;
                            // Commas become dots before saving, so "1,5*X" is stored as "1.5*X".
                            // The category is set to ERRIGNORE while the formula is validated.
                            pInfo.Evaluation = uTxEdEvaluation.Text.Replace(',', '.');
                            pInfo.Category = "ERRIGNORE";
                            try
                            {
                                // Default data is loaded so the formula can be evaluated during
                                // validation. The finally block clears it again, even if
                                // validation throws.
                                SetDefaultDocData(ActualRtfDoc);
                                if (!ActualRtfDoc.Script.ValidateFieldEvaluation(data.Data.ToString(), out error))
                                {
                                    // If validation fails, both the property and the editor get
                                    // the old formula back. Only a formula that passes marks the
                                    // data as modified.
                                    uTxEdEvaluation.Text = pInfo.Evaluation = oldEvaluation;
                                    MsgBox.Show(error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                    _DataModified = true;
                            }
                            finally
                            {
                                ClearDocData(ActualRtfDoc);
                            }
                        }
                    }
                    // Focus moves to the field name box whenever node data is present, even when
                    // the formula did not change.
                    uTxEdFldName.Select();
                }
            }
        }

        /// <summary>
        /// The "basic" event is removed before the new text is added, so the class holds one copy
        /// of the script. The script is then reinitialised from the new text.
        /// </summary>
        private void SetNewSript(string scriptTxt)
        {
            SetterClassInfo.RemoveEvent(ActualRtfDoc.Class, "basic");
            SetterClassInfo.AddEvent(ActualRtfDoc.Class, "basic", scriptTxt);
            ActualRtfDoc.ReInitScript();
        }


        private void PostScript(bool ShowScript)
        {
            // Clears the error highlights of any earlier run over the whole script text.
            _UCRtfDocDsgnContainer.EdVBScript.NativeInterface.IndicatorClearRange(0, _UCRtfDocDsgnContainer.EdVBScript.Text.Length);
            string oldScriptTxt = string.Empty;
            if (ActualRtfDoc.Script != null)
                if (ActualRtfDoc.Script is VBDocumentScript)
                    oldScriptTxt = ((MELVILIA.Document.Script.VBDocumentScript)ActualRtfDoc.Script).VBScript;
            string curScriptTxt = _UCRtfDocDsgnContainer.EdVBScript.Text;
            // Unchanged text returns before the try block, so no default data is loaded and
            // RunScriptAnyWay is never changed.
            if (curScriptTxt == oldScriptTxt)
                return;
            
            // The test run uses the script without MsgBox lines, so running every method shows no
            // dialogs.
            string curScriptTxtWithoutMsgBox = GetStringWithoutMsgBox(curScriptTxt);

            try
            {
                SetDefaultDocData(ActualRtfDoc);
                SetNewSript(curScriptTxtWithoutMsgBox);
                ActualRtfDoc.Script.RunScriptAnyWay = true;
                string funcName = string.Empty;
                try
                {
                    // Runs every script method in list order. funcName keeps the display name of
                    // the method running now, using its Value and falling back to its Key, for the
                    // error message.
                    foreach (KeyValuePair<string, string> method in ActualRtfDoc.Script.ScriptMethodList)
                    {
                        funcName = method.Value;
                        if (string.IsNullOrEmpty(funcName))
                            funcName = method.Key;

                        ActualRtfDoc.Script.RunFunction(method.Key);
                    }

                    _DataModified = true;
                    // After a clean run, the full text, message boxes included, replaces the test
                    // text.
                    SetNewSript(curScriptTxt);
                    return;
                }
                catch (Exception exc)
                {
                    if (ShowScript)
                        uTabStripStages.SelectedTab = uTabStripStages.Tabs["Script"];
                    // Splits the base exception's message at "Error" and keeps the text before it.
                    // The "Line" and "Pos" offsets are taken from the full message, so they still
                    // apply to this prefix when they come before "Error".
                    string errorStr = exc.GetBaseException().Message;
                    int lineOffset = errorStr.IndexOf("Line");
                    int posOffset = errorStr.IndexOf("Pos");
                    int errOffset = errorStr.IndexOf("Error");
                    string allMsg = errOffset >= 0 ? errorStr.Substring(0, errOffset) : errorStr;
                    if (lineOffset >= 0 && posOffset >= 0)
                    {
                        // With "Line: 12, Pos: 5", "Line" is at 0 and "Pos" at 10. The line is the
                        // substring from 6 with length 10-0-8=2, which is "12". The position runs
                        // from 15 to the end, which is "5".
                        int errLine = Convert.ToInt32(allMsg.Substring(lineOffset + 6, posOffset - lineOffset - 8));
                        int errPos = Convert.ToInt32(allMsg.Substring(posOffset + 5, allMsg.Length - posOffset - 5));

                        // Editor lines are indexed from zero and the position counts from one,
                        // hence both subtractions. The caret is moved there, and the rest of that
                        // line gets a red highlight from the first indicator.
                        int errIndx = _UCRtfDocDsgnContainer.EdVBScript.Lines[errLine - 1].StartPosition + errPos - 1;
                        _UCRtfDocDsgnContainer.EdVBScript.GoTo.Position(_UCRtfDocDsgnContainer.EdVBScript.Lines[errLine - 1].StartPosition + errPos - 1);
                        
                        _UCRtfDocDsgnContainer.FillStatusScript();

                        Range r = _UCRtfDocDsgnContainer.EdVBScript.GetRange(errIndx, _UCRtfDocDsgnContainer.EdVBScript.Lines[errLine - 1].EndPosition);
                        Indicator ii = _UCRtfDocDsgnContainer.EdVBScript.Indicators[0];
                        ii.Color = Color.Red;
                        r.SetIndicator(ii.Number);
                    }
                    string msg = string.Format("Функція {0} - містить помилки.\r\nДетальний опис помилки:\r\n {1}.\r\n Зберегти програму? ", funcName, allMsg);
                    // Yes installs the full edited text, message boxes included, and reinitialises
                    // it; No restores the script text that was in place before the edit.
                    if (MsgBox.Show(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        SetNewSript(curScriptTxt);
                    else
                        SetNewSript(oldScriptTxt);
                    return;
                }
            }
            finally
            {
                // Runs on success, on error and after the user's answer. It clears the default
                // data and turns RunScriptAnyWay back off.
                ClearDocData(ActualRtfDoc);
                ActualRtfDoc.Script.RunScriptAnyWay = false;
            }
        }

        /// <summary>
        /// Splits the text on Environment.NewLine and drops every line containing MSGBOX in any
        /// letter case. For example, "If x Then MsgBox y" is removed as a whole line. AppendLine
        /// adds a newline after each kept line, so the result ends with one.
        /// </summary>
        private string GetStringWithoutMsgBox(string script)
        {
            string[] lines = script.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            StringBuilder bld = new StringBuilder();
            foreach (string ss in lines)
            {
                if (!(ss.ToUpper().Contains("MSGBOX")))
                    bld.AppendLine(ss);
            }
            return bld.ToString();
        }
        #endregion
    }
}
