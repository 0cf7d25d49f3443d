/*
 * Turns a node chosen in one of the designer's trees into a highlighted, non-editable field in the
 * TX Text Control template. When the node comes from a schema list, InsertField first checks the
 * source node and requires Template view. It then has a copy step clone the property into
 * ActualRtfDoc, or into the property of the dynamic table at the caret, and add or select a
 * matching node in the structure tree. The copy step calls SelectNode before InsertField reads
 * TreeStruct.ActiveNode, so it must run first. The field name and kind come from that active node,
 * and both steps share ActualRtfDoc.Class, the structure tree, _DataModified and the document
 * dirty flag.
 */
using System;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Infragistics.Win.UltraWinTree;
using TXTextControl;

namespace EvreTix.RTFDoc.RTFDsgn;

public partial class FormRTFDsgn : ZvitClientInterface.FormZBase
{
    /// <summary>
    /// Returns silently at the first failed check. In Template view, a field is added only when the
    /// caret is not inside an existing field; inside a table with ID at or above START_DYN_TBL, the
    /// node kind decides what is added. In any other view, the bracketed name is written as plain
    /// selection text.
    /// </summary>
    private void InsertField(TreeNodeDragType treeNodeType)
    {
        //заполнение данных для множественных источников данных
        if (treeNodeType == TreeNodeDragType.DocShemaList)
        {
            // A schema-list source needs an active node that carries a DataKey; without one there
            // is nothing to copy, so the whole insertion is abandoned.
            if (_UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode == null || _UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode.DataKey == null)
            {
                return;
            }
        }
        if (treeNodeType == TreeNodeDragType.SysShemaList)
        {
            if (_UCRtfDocDsgnContainer.SysDocsShema.ActiveNode == null || _UCRtfDocDsgnContainer.SysDocsShema.ActiveNode.DataKey == null)
            {
                return;
            }
        }

        if (treeNodeType == TreeNodeDragType.DocShemaList)
        {
            // Copying from a schema list changes the document class, so it only happens in
            // Template view; other views stop here and never reach the plain-text insertion below.
            if (_CurrentView != ViewKind.Template) return;

            ZvitShared.TextControl.RTFTreeNodeKind nodeDblKind;
            string propInfoName = GetNodePropInfoName(_UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode, out nodeDblKind);

            // Group nodes only organise the tree and stand for no single property, so there is
            // nothing to copy or insert.
            if (RTFTreeNodeGroups.Contains(nodeDblKind))
            {
                return;
            }

            // On success, the copy step has added or found the node in the structure tree and
            // called SelectNode on it, and the active node read below is expected to be that node.
            if (!CopyPropFromDocShemaList(nodeDblKind, propInfoName))
            {
                return;
            }
        }

        if (treeNodeType == TreeNodeDragType.SysShemaList)
        {
            if (_CurrentView != ViewKind.Template) return;

            ZvitShared.TextControl.RTFTreeNodeKind nodeDblKind;
            string propInfoName = GetNodePropInfoName(_UCRtfDocDsgnContainer.SysDocsShema.ActiveNode, out nodeDblKind);

            if (RTFTreeNodeGroups.Contains(nodeDblKind))
            {
                return;
            }

            if (!CopyPropFromSysShemaList(nodeDblKind, propInfoName))
            {
                return;
            }
        }

        // The active structure-tree node supplies both the name written into the field and the
        // kind that picks the branch below. It may have been picked by the user or selected by the
        // copy step.
        UltraTreeNode fieldNode = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
        ZvitShared.TextControl.RTFTreeNodeKind nodeKind;
        string fieldName = GetNodePropInfoName(fieldNode, out nodeKind);
        if (string.IsNullOrEmpty(fieldName))
        {
            return; //(!) что-то не так выбрали фокусом
        }

        switch (_CurrentView)
        {
            case ViewKind.Template:
                // With no table at the caret, or an ordinary table whose ID is below
                // START_DYN_TBL, a plain text field is inserted; dynamic tables go to the else
                // branch.
                if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem() == null ||
                    _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID < START_DYN_TBL)
                {
                    if (_UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() != null)
                        foreach (TextField currentField in _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields)
                        {
                            // Blocks a field inside an existing one. For a field with Start 10 and
                            // Length 5 the tested span is 9 to 14, so a selection from 11 with
                            // length 2, ending at 13, falls inside and the method returns.
                            if (_UCRtfDocDsgnContainer.TxTC.Selection.Start >= currentField.Start - 1 &&
                            _UCRtfDocDsgnContainer.TxTC.Selection.Start + _UCRtfDocDsgnContainer.TxTC.Selection.Length <= currentField.Start - 1 + currentField.Length)
                            {
                                return;
                            }
                        }

                    // Same containment test for fields in the main text, which runs whether or not
                    // a text frame is active.
                    foreach (TextField currentField in _UCRtfDocDsgnContainer.TxTC.TextFields)
                    {
                        if (_UCRtfDocDsgnContainer.TxTC.Selection.Start >= currentField.Start - 1 &&
                            _UCRtfDocDsgnContainer.TxTC.Selection.Start + _UCRtfDocDsgnContainer.TxTC.Selection.Length <= currentField.Start - 1 + currentField.Length)
                        {
                            return;
                        }
                    }
                    // Spr vertical fields are only inserted inside a dynamic table, so outside one
                    // this kind adds nothing.
                    if (nodeKind != ZvitShared.TextControl.RTFTreeNodeKind.SprVertField)
                    {
                        TextField frm = new TextField
                        {
                            Text = ZvitInterface.RTFDoc.RtfFieldsHelper.AddLeftAndRightCharField(fieldName),
                            HighlightMode = HighlightMode.Always,
                            HighlightColor = _HighlightColor,
                            Editable = false,
                            DoubledInputPosition = true
                        };

                        // Each insertion also records the name with AddToVisibleFields and marks
                        // the document dirty, passing the control's current CanUndo state.
                        _UCRtfDocDsgnContainer.TxTC.TextFields.Add(frm);
                        AddToVisibleFields(fieldName);
                        _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                    }
                }
                else
                {
                    if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem() != null)
                    {
                        // The table ID is matched against each table property's TABLE_ID extended
                        // property to find the property that backs this table.
                        int tblID = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID;
                        switch (nodeKind)
                        {
                            case ZvitShared.TextControl.RTFTreeNodeKind.Field:
                            case ZvitShared.TextControl.RTFTreeNodeKind.FieldGrid:
                            case ZvitShared.TextControl.RTFTreeNodeKind.FieldIndicatorBasic:
                            case ZvitShared.TextControl.RTFTreeNodeKind.FieldIndicatorBasicLow:
                                TextField frm = new TextField
                                {
                                    Text = ZvitInterface.RTFDoc.RtfFieldsHelper.AddLeftAndRightCharField(fieldName),
                                    HighlightMode = HighlightMode.Always,
                                    HighlightColor = _HighlightColor,
                                    Editable = false,
                                    DoubledInputPosition = true
                                };
                                _UCRtfDocDsgnContainer.TxTC.TextFields.Add(frm);
                                AddToVisibleFields(fieldName);
                                _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                                break;
                            // Adds a new column to the dynamic table. The named document property
                            // is cloned into the table property whose TABLE_ID equals tblID, a
                            // field is inserted for the clone, and a node is added for it under
                            // the matching EForm root.
                            case ZvitShared.TextControl.RTFTreeNodeKind.SprVertical:
                                MELVILIA.Document.MetaInfo.PropertyXInfo vertProp = null;
                                foreach (MELVILIA.Document.MetaInfo.PropertyXInfo pxInfo in ActualRtfDoc.Class.Properties)
                                {
                                    if (pxInfo.Type == TypeProperty.Table && Convert.ToInt32(pxInfo.ExtendedProperties[TABLE_ID].ToString()) == tblID)
                                    {
                                        vertProp = pxInfo;
                                        break;
                                    }
                                }
                                MELVILIA.Document.MetaInfo.PropertyXInfo sprPropX = ActualRtfDoc.Class.GetPropertyByName(fieldName) as MELVILIA.Document.MetaInfo.PropertyXInfo;

                                // If no table property matches, or the name is not a property of
                                // the class, nothing is inserted; the edit state and tree
                                // highlighting below still refresh.
                                if (vertProp == null || sprPropX == null)
                                {
                                    break;
                                }

                                MELVILIA.Document.MetaInfo.PropertyXInfo insProp = ZvitShared.TextControl.PropertyHelper.GetCloneProperty(sprPropX);

                                // The clone starts with no Evaluation and is flagged with
                                // IN_EFORM, while keeping the source's Description.
                                insProp.Evaluation = string.Empty;
                                insProp.ExtendedProperties[IN_EFORM] = true;

                                insProp.Description = sprPropX.Description;

                                // The name joins the table and property names. For table TBL and
                                // property CODE it is TBL_CODE; if that is taken, resVertId is
                                // appended, giving TBL_CODE1, then TBL_CODE11, until
                                // FindPropertyInfo no longer finds the name in the table.
                                string newVertTableFieldName = vertProp.Name + "_" + sprPropX.Name;
                                int resVertId = 1;
                                while (ZvitShared.TextControl.Utils.FindPropertyInfo(vertProp.PropertyTable, newVertTableFieldName) != null)
                                {
                                    newVertTableFieldName += resVertId.ToString();
                                }

                                insProp.SetParam("name", newVertTableFieldName);
                                // The clone's group index is replaced by whatever GetTableGrpIndex
                                // returns for this table, given the clone's current index.
                                insProp.GroupIdx = GetTableGrpIndex(vertProp, insProp.GroupIdx.Value);
                                vertProp.AddPropertyInfo(insProp);

                                vertProp.SetParam("sort", false);

                                // Called after the table property has gained the column and its
                                // sort parameter has been cleared, and before any field refers to
                                // the new name.
                                ResetPropertyDescriptor(vertProp);

                                TextField newForm = new TextField
                                {
                                    Text = ZvitInterface.RTFDoc.RtfFieldsHelper.AddLeftAndRightCharField(insProp.Name),
                                    HighlightMode = HighlightMode.Always,
                                    HighlightColor = _HighlightColor,
                                    Editable = false,
                                    DoubledInputPosition = true
                                };
                                _UCRtfDocDsgnContainer.TxTC.TextFields.Add(newForm);
                                AddToVisibleFields(insProp.Name);
                                _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);

                                // Only the first EForm root whose Data equals the table property's
                                // name gets the child. The child's Guid key keeps tree keys
                                // unique, and its SprVertField kind is what the SprVertField case
                                // below relies on.
                                foreach (UltraTreeNode rootNode in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                                {
                                    RTFTreeNodeData nodeDataKey = rootNode.DataKey as RTFTreeNodeData;

                                    if (nodeDataKey.Kind == ZvitShared.TextControl.RTFTreeNodeKind.EForm &&
                                        string.CompareOrdinal(nodeDataKey.Data.ToString(), vertProp.Name) == 0)
                                    {
                                        UltraTreeNode newForms1 = rootNode.Nodes.Add();
                                        newForms1.Text = insProp.Description;
                                        newForms1.Key = Guid.NewGuid().ToString();
                                        newForms1.DataKey = new RTFTreeNodeData(ZvitShared.TextControl.RTFTreeNodeKind.SprVertField, insProp.Name);
                                        SelectNode(newForms1);
                                        break;
                                    }
                                }

                                _DataModified = true;

                                break;
                            // A field already listed under a table's EForm node is inserted only
                            // when its parent names the table property whose TABLE_ID equals the
                            // caret's table; otherwise nothing is added.
                            case ZvitShared.TextControl.RTFTreeNodeKind.SprVertField:
                                string vertTableName = (fieldNode.Parent.DataKey as RTFTreeNodeData).Data.ToString();
                                MELVILIA.Document.MetaInfo.PropertyXInfo vertTableProp = ActualRtfDoc.Class.GetPropertyByName(vertTableName) as MELVILIA.Document.MetaInfo.PropertyXInfo;
                                if (Convert.ToInt32(vertTableProp.ExtendedProperties[TABLE_ID].ToString()) == tblID)
                                {
                                    TextField vertFieldForm = new TextField
                                    {
                                        Text = ZvitInterface.RTFDoc.RtfFieldsHelper.AddLeftAndRightCharField(fieldName),
                                        HighlightMode = HighlightMode.Always,
                                        HighlightColor = _HighlightColor,
                                        Editable = false,
                                        DoubledInputPosition = true
                                    };
                                    _UCRtfDocDsgnContainer.TxTC.TextFields.Add(vertFieldForm);
                                    AddToVisibleFields(fieldName);
                                    _TxFileHandler.setDocumentDirty(true, _UCRtfDocDsgnContainer.TxTC.CanUndo);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Runs after every Template-view attempt, whether or not a field was added, so the
                // edit actions and tree highlighting match the document.
                SetEditActionsState();
                LightFieldsInTree();
                break;
            default:
                // Outside Template view no TextField is created: the bracketed name replaces the
                // current selection as ordinary text.
                _UCRtfDocDsgnContainer.TxTC.Selection.Text =
                    ZvitInterface.RTFDoc.RtfFieldsHelper.AddLeftAndRightCharField(fieldName);
                break;
        }
    }

    /// <summary>
    /// Clones the property behind the active TreeDocsShema node from its source template into
    /// ActualRtfDoc and selects the matching structure-tree node. Returns false when the name,
    /// template or source property is missing; otherwise returns true, even when it only selected
    /// an existing node.
    /// </summary>
    private bool CopyPropFromDocShemaList(ZvitShared.TextControl.RTFTreeNodeKind fldKindFromShemaList, string propInfoNameFromShemaList)
    {
        if (propInfoNameFromShemaList == null)
        {
            return false;
        }

        MELVILIA.Document.RTFDocument docTmplFromShemaList = null;

        UltraTreeNode node = _UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode;
        // Walks up from the active node to the first node whose Tag holds template data. If it
        // reaches the root and finds none, the template stays null and the method returns false.
        while (true)
        {
            if (node.Parent == null)
            {
                // корневой узел с шаблоном

                if (node.Tag is not ZvitInterface.RTFDoc.ZRTFTemplateImplData rtfTemplImpl)
                    break;

                docTmplFromShemaList = rtfTemplImpl.RtfDocTmpl;
                break;
            }
            else
            {
                // возможно, это единственный подчиненный узел
                // узла с данными

                if (node.Tag is ZvitInterface.RTFDoc.ZRTFTemplateImplData r)
                {
                    docTmplFromShemaList = r.RtfDocTmpl;
                    break;
                }
                node = node.Parent;
            }
        }

        if (docTmplFromShemaList == null)
        {
            return false;
        }

        MELVILIA.Document.MetaInfo.PropertyXInfo vertProp = null;
        int tableId = -1;

        bool isExistNewVertSheme = false;
        // A dynamic table at the caret makes that table's property the target for the copied
        // property instead of the document class.
        if (_UCRtfDocDsgnContainer.TxTC.Tables.GetItem() != null && _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID >= START_DYN_TBL)
        {
            tableId = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID;
            isExistNewVertSheme = true;
        }

        if (isExistNewVertSheme)
        {
            foreach (MELVILIA.Document.MetaInfo.PropertyXInfo pxInfo in ActualRtfDoc.Class.Properties)
            {
                if (pxInfo.Type == TypeProperty.Table && Convert.ToInt32(pxInfo.ExtendedProperties[TABLE_ID].ToString()) == tableId)
                {
                    vertProp = pxInfo;
                    break;
                }
            }
        }

        // Recomputed, so a dynamic table with no matching table property falls back to the
        // document-level branches.
        isExistNewVertSheme = vertProp != null;

        // Grid and basic-indicator fields are not copied into the document. The child with the
        // same name is selected under their group node, and FindCreateNode supplies that group
        // node. Outside a dynamic table the method ends here with true; inside one, the property
        // is also cloned into the table below.
        if (fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.FieldGrid ||
            fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.FieldIndicatorBasic)
        {
            // нужно выбрать в UI этот спр.

            UltraTreeNode foundNode = null;
            UltraTreeNode nodeGroup = fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.FieldGrid ?
                FindCreateNode(ZvitShared.TextControl.RTFTreeNodeKind.FieldGridGroup) : FindCreateNode(ZvitShared.TextControl.RTFTreeNodeKind.FieldIndicatorBasicGroup);

            foreach (UltraTreeNode node_ in nodeGroup.Nodes)
            {
                RTFTreeNodeData rtfTndDataKey = node_.DataKey as RTFTreeNodeData;
                if (rtfTndDataKey != null)
                {
                    if (rtfTndDataKey.Data.ToString() == propInfoNameFromShemaList)
                    {
                        foundNode = node_;
                        break;
                    }
                }
            }

            if (foundNode != null)
            {
                SelectNode(foundNode);
            }

            if (!isExistNewVertSheme)
            {
                return true;
            }
        }

        MELVILIA.Document.MetaInfo.PropertyXInfo docPropXFromShemaList = null;
        // A spr vertical field lives inside its parent table property in the source template, so
        // it is looked up by the parent node's name first and then inside that property.
        if (fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.SprVertField)
        {
            RTFTreeNodeData parentNodeData = _UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode.Parent.DataKey as RTFTreeNodeData;

            if (parentNodeData != null)
            {
                docPropXFromShemaList =
                    (MELVILIA.Document.MetaInfo.PropertyXInfo)((MELVILIA.Document.MetaInfo.PropertyXInfo)docTmplFromShemaList.Class.GetPropertyByName(parentNodeData.Data.ToString()))
                    .GetPropertyByName(propInfoNameFromShemaList);
            }
        }
        else
        {
            docPropXFromShemaList = (MELVILIA.Document.MetaInfo.PropertyXInfo)docTmplFromShemaList.Class.GetPropertyByName(propInfoNameFromShemaList);
        }

        if (docPropXFromShemaList == null)
        {
            return false;
        }

        // Every branch starts from a clone with Evaluation cleared and the source Description
        // kept; only the branches that add it to a table or to the class keep the clone.
        MELVILIA.Document.MetaInfo.PropertyXInfo insClonedProp = ZvitShared.TextControl.PropertyHelper.GetCloneProperty(docPropXFromShemaList);
        insClonedProp.Evaluation = string.Empty;
        insClonedProp.Description = docPropXFromShemaList.Description;

        if (isExistNewVertSheme)
        {
            // The name is the table name, an underscore and the source name, with every TAB
            // replaced by A across the whole string. For example, table DOC and source TABX give
            // DOC_AX, and DOC_AX1 if that is taken.
            string newVertTableFieldName = vertProp.Name + "_" + docPropXFromShemaList.Name;
            newVertTableFieldName = newVertTableFieldName.Replace("TAB", "A");
            int resVertId = 1;
            while (ZvitShared.TextControl.Utils.FindPropertyInfo(vertProp.PropertyTable, newVertTableFieldName) != null)
            {
                newVertTableFieldName += resVertId.ToString();
            }
            insClonedProp.SetParam("name", newVertTableFieldName);

            if (fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.SprVertical)
            {
                // A spr vertical source added to a table gets a group index one above the
                // document's current maximum.
                insClonedProp.GroupIdx = ActualRtfDoc.GetMaxGrpIndex() + 1;
            }
            vertProp.AddPropertyInfo(insClonedProp);
            vertProp.SetParam("sort", false);
            ResetPropertyDescriptor(vertProp);

            foreach (UltraTreeNode rootNode in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                RTFTreeNodeData nodeDataKey = rootNode.DataKey as RTFTreeNodeData;

                if (nodeDataKey.Kind == ZvitShared.TextControl.RTFTreeNodeKind.EForm &&
                    string.CompareOrdinal(nodeDataKey.Data.ToString(), vertProp.Name) == 0)
                {
                    UltraTreeNode newTreeNode = rootNode.Nodes.Add();
                    newTreeNode.Text = insClonedProp.Description;
                    newTreeNode.Key = Guid.NewGuid().ToString();
                    newTreeNode.DataKey = new RTFTreeNodeData(ZvitShared.TextControl.RTFTreeNodeKind.SprVertField, insClonedProp.Name);
                    SelectNode(newTreeNode);

                    _DataModified = true;
                    break;
                }
            }
        }
        else if (fldKindFromShemaList == ZvitShared.TextControl.RTFTreeNodeKind.SprVertical)
        {
            // A spr vertical source outside a dynamic table creates a new spr group through
            // AddSpr, using the integer stored in the parent node's Data as its id.
            RTFTreeNodeData parentNodeData = _UCRtfDocDsgnContainer.TreeDocsShema.ActiveNode.Parent.DataKey as RTFTreeNodeData;

            int id = -1;
            if (parentNodeData != null)
            {
                id = Convert.ToInt32(parentNodeData.Data.ToString());

                string name = String.Empty;
                int idx = 0;
                name = $"SPR{++idx}";
                // Picks the first SPRn whose SPRn_CODE property is absent; with SPR1_CODE and
                // SPR2_CODE present, the name is SPR3.
                while (ZvitShared.TextControl.Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties, name + "_CODE") != null)
                {
                    name = $"SPR{++idx}";
                }

                AddSpr(name, id, out UltraTreeNode sprNode);
                _DataModified = true;

                // Among the nodes AddSpr created, the first whose property has the same
                // DicFieldName as the source property is selected.
                foreach (UltraTreeNode node_ in sprNode.Nodes)
                {
                    RTFTreeNodeData rtfTndDataKey = node_.DataKey as RTFTreeNodeData;

                    if (ActualRtfDoc.Class.GetPropertyByName(rtfTndDataKey.Data.ToString()).DicFieldName == docPropXFromShemaList.DicFieldName)
                    {
                        SelectNode(node_);
                        break;
                    }
                }
            }
        }
        else
        {
            // A plain field keeps the source name with TAB replaced by A. For example, TAB_SUM
            // becomes A_SUM, then A_SUM1 if that is taken, checked against
            // ActualRtfDoc.Properties.
            string newTableFieldName = docPropXFromShemaList.Name;
            newTableFieldName = newTableFieldName.Replace("TAB", "A");
            int resId = 1;
            while (ZvitShared.TextControl.Utils.FindPropertyInfo(ActualRtfDoc.Properties, newTableFieldName) != null)
            {
                newTableFieldName += resId.ToString();
            }
            insClonedProp.SetParam("name", newTableFieldName);
            ActualRtfDoc.Class.AddPropertyInfo(insClonedProp);
            ActualRtfDoc.Class.SetParam("sort", false);
            ResetPropertyDescriptor(insClonedProp);

            // The new Field node goes under the first Group1 root only; if none exists the
            // property is still added, but no node is selected and _DataModified is not set here.
            foreach (UltraTreeNode rootNode in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                RTFTreeNodeData nodeDataKey = rootNode.DataKey as RTFTreeNodeData;

                if (nodeDataKey.Kind == ZvitShared.TextControl.RTFTreeNodeKind.Group1)
                {
                    UltraTreeNode newTreeNode = rootNode.Nodes.Add();
                    newTreeNode.Text = insClonedProp.Description;
                    newTreeNode.Key = Guid.NewGuid().ToString();
                    newTreeNode.DataKey = new RTFTreeNodeData(ZvitShared.TextControl.RTFTreeNodeKind.Field, insClonedProp.Name);
                    SelectNode(newTreeNode);

                    _DataModified = true;
                    break;
                }
            }
        }

        // True is returned even if no tree node matched, so InsertField goes on to read whichever
        // structure node is then active.
        return true;
    }
}
