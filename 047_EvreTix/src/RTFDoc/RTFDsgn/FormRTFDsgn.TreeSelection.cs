/*
 * Keeps the designer's structure tree, the property pane and the template text editor in step with
 * each other. When a tree node is about to be activated, trStruct_BeforeActivate decides whether
 * the change is allowed. SetInputForNodeProps builds a property provider for the active node from
 * the document class metadata and hands it to _EditPropHandler; SetInputForDocProps does the same
 * for document-level properties and then selects the tree node of the table under the caret. Each
 * provider's save event runs rtfPropInfoProvider_SaveEventHandler, which carries renamed or hidden
 * fields into the editor's text fields, into _FieldsVisibleOnTemplate and into _UCMOriented. Bold
 * marks on field nodes are spread up to their ancestors, and SwitchToTemplate writes the state of
 * the previous view back into the document before it shows the template editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Common;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using TXTextControl;
using ZvitClientInterface;
using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface.RTFDoc;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// Форма дизайнера шаблона/дизайнера отчетов
    /// </summary>
    public partial class FormRTFDsgn : FormZBase
    {
        #region Class methods&events

        /// <summary>
        /// Обработчик события срабатывающий при попытке изменить активный узел в дереве в дизайнера
        /// </summary>
        /// <remarks>
        /// Запрос на изменение активного узла может приходить как из процедуры SelectNode, так
        /// и в результате событий MouseDown дерева
        /// Тем не менее активный узел может быть изменен только когда стоит признак CancelValidate для диалога редактирования
        /// свойств
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trStruct_BeforeActivate(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            // With no edit handler there is no property dialog to protect, so activation goes
            // ahead with e.Cancel left at its default.
            if (_EditPropHandler == null)
                return;

            // While an evaluation expression is being edited, a click on a node inserts that
            // node's property name at the current expression position instead of moving the
            // selection. Activation is cancelled in this mode even when the node yields no name.
            if (_EnterEditEvaluation)
            {
                var node = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
                RTFTreeNodeKind kind;
                string propName = GetNodePropInfoName(e.TreeNode, out kind);

                if (!String.IsNullOrEmpty(propName))
                    InsertInCurrentEvaluationPosition(propName);

                e.Cancel = true;
                return;
            }

            // In every other case the node changes only when the handler's CancelValidate flag is
            // set; while it is false, the current node stays active.
            e.Cancel = _EditPropHandler.CancelValidate;
        }

        /// <summary>
        /// Выбор доступных значений для редактировании активного узла в диалоге свойств узла
        /// </summary>
        private void SetInputForNodeProps()
        {
            if (_EditPropHandler == null) return;

            var node = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
            RTFTreeNodeKind kind;
            // The kind comes back through the out parameter and decides which metadata lookup
            // follows. An empty name means the node maps to no field property.
            string propName = GetNodePropInfoName(node, out kind);

            DsgnPropProviderBase propProvider = null;

            PropertyXInfo propInfo = null, connectInfo = null;

            // A table node is looked up by its own data key in the document class and gets no
            // property name check; if the class has no such property, it falls back to the group
            // schema provider.
            if (kind == RTFTreeNodeKind.TreeTable)
            {
                // The cast to the concrete document gives access to its class metadata. For a
                // table node, Data in the node's key holds the table's property name, so the
                // lookup does not depend on propName.
                var clsDoc = ((MELVILIA.Document.Document)ActualRtfDoc).Class;
                var prInfo = clsDoc.GetPropertyByName((node.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                if (prInfo != null)
                {
                    // A table provider gets no connect info and, unlike field providers, no
                    // template-visibility flag. Debug mode is passed in as a boolean.
                    propProvider =
                        new DsgnRtfPropInfoProvider(prInfo, null, node,
                            _SelectedMode == DsgnMode.DebugMode, kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"));
                }
                else
                    propProvider = new DsgnRtfGrpShemaPropInfoProvider(node);
            }

            else if (String.IsNullOrEmpty(propName))
                propProvider = new DsgnRtfGrpShemaPropInfoProvider(node);
            else
            {
                // A sub-table field is a property of its parent table's property, so the lookup
                // first resolves the parent node's key. connectInfo is kept for building the
                // qualified evaluation name below.
                if (kind == RTFTreeNodeKind.TreeSubTable)
                {
                    var clsDoc = ((MELVILIA.Document.Document)ActualRtfDoc).Class;
                    connectInfo = clsDoc.GetPropertyByName((node.Parent.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                    // If the parent table is not found, propInfo stays null and the group schema
                    // provider is used.
                    if (connectInfo != null)
                        propInfo = connectInfo.GetPropertyByName(propName) as PropertyXInfo;
                }
                else
                {
                    // Every other field kind is looked up as a top-level property of the document
                    // class.
                    var clsDoc = ((MELVILIA.Document.Document)ActualRtfDoc).Class;
                    propInfo = clsDoc.GetPropertyByName(propName) as PropertyXInfo;
                }
                // A node whose name is not a property of the class (a group or schema node) falls
                // back to the group schema provider, so a provider is set on every path.
                if (propInfo == null)
                {
                    propProvider = new DsgnRtfGrpShemaPropInfoProvider(node);
                }
                else
                {
                    // The field provider also learns whether the field is currently placed on the
                    // template, through CheckIfFieldVisibleOnTemplate(propName).
                    propProvider =
                        new DsgnRtfPropInfoProvider(propInfo, connectInfo, node,
                            _SelectedMode == DsgnMode.DebugMode, kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"), CheckIfFieldVisibleOnTemplate(propName));
                }
            }

            // Each new provider gets the save subscription, so saves from any provider reach
            // rtfPropInfoProvider_SaveEventHandler before it replaces the previous one in the
            // handler.
            propProvider.SaveEventHandler += new EventHandler<SaveDsgnPropInfoEventArgs>(rtfPropInfoProvider_SaveEventHandler);
            _EditPropHandler.SetNewPropInfoProvider(propProvider);

            // The field name and evaluation boxes are filled only for resolved field properties.
            // Table and group nodes leave them as they were.
            if (propInfo != null && kind != RTFTreeNodeKind.TreeTable)
            {
                uTxEdFldName.Text = propInfo.Description;
                uTxEdFldName.Tag = propInfo.Name;
                uTxEdEvaluation.Text = propInfo.Evaluation;

                // Example: field "Sum" under table "Rows" gives "Rows.Sum", while a top-level
                // field keeps plain "Sum".
                string propEvalName = propInfo.Name;
                if (connectInfo != null)
                    propEvalName = connectInfo.Name + "." + propInfo.Name;

                // The tag keeps the node kind together with the qualified name, so the evaluation
                // box knows which property it belongs to.
                uTxEdEvaluation.Tag = new RTFTreeNodeData(kind, propEvalName);
            }
        }

        /// <summary>
        /// Выбор доступных значений для редактировании свойств дкмента в диалоге свойств узла
        /// </summary>
        private void SetInputForDocProps()
        {
            if (_EditPropHandler == null) return;

            // A new document provider is built only when CancelValidate is false and a provider
            // already exists. That provider must be either of another type or a document provider
            // with unsaved modifications. An unmodified document provider is kept as is, and no
            // provider is created while the handler has none.
            if (!_EditPropHandler.CancelValidate)
                if (_EditPropHandler.PropProvider != null)
                    if ((!(_EditPropHandler.PropProvider is DsgnRtfDocInfoProvider)) ||
                        ((_EditPropHandler.PropProvider is DsgnRtfDocInfoProvider) &&
                         ((DsgnRtfDocInfoProvider)_EditPropHandler.PropProvider).Modified))
                    {
                        // The provider receives the template, its previous char code, DocTempalte
                        // and the property dock pane.
                        DsgnRtfDocInfoProvider propProvider = new DsgnRtfDocInfoProvider(ActualRtfTmpl,
                            ActualRtfTmpl.PrevCharCode, DocTempalte,
                            _UCRtfDocDsgnContainer.GetControlPane("DockPropPanel"));
                        propProvider.SaveEventHandler +=
                            new EventHandler<SaveDsgnPropInfoEventArgs>(rtfPropInfoProvider_SaveEventHandler);

                        _EditPropHandler.SetNewPropInfoProvider(propProvider);
                    }

            // GetItem returns the table at the current input position, or null when the caret is
            // outside any table.
            var tbl = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem();

            if (tbl == null)
            {
                // Outside a table the first root node is selected, provided the tree has any
                // nodes.
                if (_UCRtfDocDsgnContainer.TreeStruct.Nodes.Count > 0)
                {
                    var treeNode = _UCRtfDocDsgnContainer.TreeStruct.Nodes[0];
                    SelectNode(treeNode);
                }

            }

            else
                foreach (UltraTreeNode ultraTreeNodevar in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                {
                    // Only root-level nodes are scanned. A table node matches when the TABLE_ID
                    // extended property of its metadata equals the editor table's ID. The first
                    // match is selected and ends the method; with no match the selection is left
                    // unchanged.
                    RTFTreeNodeData treeNodeData = ultraTreeNodevar.DataKey as RTFTreeNodeData;

                    if (treeNodeData.Kind == RTFTreeNodeKind.TreeTable)
                    {
                        var clsDoc = ((MELVILIA.Document.Document)ActualRtfDoc).Class;
                        var prInfo = clsDoc.GetPropertyByName(treeNodeData.Data.ToString()) as PropertyXInfo;

                        if (Convert.ToInt32(prInfo.ExtendedProperties[TABLE_ID]) == tbl.ID)
                        {
                            SelectNode(ultraTreeNodevar);
                            return;
                        }
                    }
                }
        }

        private void SelectNode(UltraTreeNode node)
        {
            // Clearing the selection and setting ActiveNode to null first makes the final
            // assignment always a change of active node. That change goes through
            // trStruct_BeforeActivate, which may cancel it.
            _UCRtfDocDsgnContainer.TreeStruct.SelectedNodes.Clear();
            _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = null;
            node.Selected = true;
            _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = node;
        }

        /// <summary>
        /// Обработчик события сохранения свойста поля в диалоге свойств узла
        /// Ищем все вхождения названия поля в документ и обновляем их
        /// (Если старое и новое название совпадают то сохранения собственно текста результата не просходит - сохраняются лишь особые
        /// параметры, заданные в датафилде метаданных)
        /// </summary>
        private void rtfPropInfoProvider_SaveEventHandler(object sender, SaveDsgnPropInfoEventArgs e)
        {
            if (e.DsgnPropProvider is DsgnRtfPropInfoProvider)
            {
                // The provider exposes the property metadata both before and after the edit.
                // Comparing their names tells whether the field was renamed.
                var prProv = ((DsgnRtfPropInfoProvider)e.DsgnPropProvider);

                var propOld = prProv.OldPropInfo;

                var propNew = prProv.NewPropInfo;

                // The mere presence of the "invisible" key hides the field. Every editor text
                // field whose text equals the old name wrapped in field delimiters is collected
                // first and then removed, because the collection cannot change while it is being
                // enumerated.
                if (propNew.ExtendedProperties.Contains("invisible"))
                {
                    List<TextField> invisFields = new List<TextField>();
                    foreach (TextField fldInf in _UCRtfDocDsgnContainer.TxTC.TextFields)
                    {
                        if (fldInf.Text == RtfFieldsHelper.AddLeftAndRightCharField(propOld.Name))
                        {
                            invisFields.Add(fldInf);
                        }
                    }
                    foreach (var fldInf in invisFields)
                    {
                        _UCRtfDocDsgnContainer.TxTC.TextFields.Remove(fldInf);
                        RemoveFromVisibleFields(propOld.Name);
                    }
                }

                // A field present in the visible set follows a rename there. A field absent from
                // the set loses its SignerField and PartnerSignerField marks in the new metadata.
                if (_FieldsVisibleOnTemplate.Contains(propOld.Name))
                {
                    if (propOld.Name != propNew.Name)
                    {
                        _FieldsVisibleOnTemplate.Remove(propOld.Name);
                        _FieldsVisibleOnTemplate.Add(propNew.Name);
                    }
                }
                else
                {
                    propNew.ExtendedProperties.Remove("SignerField");
                    propNew.ExtendedProperties.Remove("PartnerSignerField");
                }

                // Table nodes stop here: their text fields are not renamed and the other view is
                // not reset.
                if (prProv.IsTableTreeNode)
                    return;

                // Every text field showing the old delimited name is rewritten with the new one,
                // unless the node type is read-only. When the two names are equal, the text is
                // written back unchanged.
                if (!prProv.TreeNodeTypeReadOnly)
                    foreach (TextField f in _UCRtfDocDsgnContainer.TxTC.TextFields)
                        if (f.Text == RtfFieldsHelper.AddLeftAndRightCharField(propOld.Name))
                            f.Text = RtfFieldsHelper.AddLeftAndRightCharField(propNew.Name);

                // A top-level field is reset in the other view under "MAIN", and a table field
                // under its table's name. In both cases the owning group comes from
                // GetUpElementFromShemaTree.
                if (prProv.TablePropInfo == null)
                {
                    ResetPropertyDescriptor(null);
                    _UCMOriented.ResetPropInfoItem("MAIN", propNew.Name, propOld.Name, GetUpElementFromShemaTree(propNew.Name));
                }
                else
                {
                    ResetPropertyDescriptor(prProv.TablePropInfo);
                    _UCMOriented.ResetPropInfoItem(prProv.TablePropInfo.Name, propNew.Name, propOld.Name, GetUpElementFromShemaTree(propNew.Name));
                }
            }
            else if (e.DsgnPropProvider is DsgnRtfDocInfoProvider)
            {
                // A save from a writable document provider copies the template's char code,
                // caption and comment back into the form's edit boxes and marks the document
                // properties as modified.
                if (!((DsgnRtfDocInfoProvider)e.DsgnPropProvider).ReadOnly)
                {
                    edCharCode.Text = ActualRtfTmpl.CharCode;
                    edCaption.Text = ActualRtfTmpl.Caption;
                    edComment.Text = ActualRtfTmpl.Comment;
                    _DocPropModofied = true;
                }
            }

            (sender as IDsgnRtfPropInfoAdapter).SprAdded = e.DsgnPropProvider.NeedReload;
        }

        /// <summary>
        /// Получить название поля из соответствующей метаинформации группы/таблицы, в структуре которой находится заданное поле  
        /// </summary>
        /// <param name="currentFieldName"></param>
        /// <returns></returns>
        private string GetUpElementFromShemaTree(string currentFieldName)
        {
            // Scans the children of each root node in order, skipping sub-table nodes; every other
            // child must name a class property. A child counts as a group when its IN_EFORM
            // extended property is true, and a missing key counts as false. Example with children
            // A, B, C and D where A and C are groups: "D" gives C, "C" gives A and "A" gives A,
            // because the first group is remembered before the match check. A name that is not
            // found, or that comes before any group, gives the first group's name, or an empty
            // string when there are no groups.
            string firstGroupName = string.Empty;

            RTFTreeNodeData groupNode = null;

            bool currFldFound = false;

            foreach (UltraTreeNode ultraTreeNodevar in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                if (currFldFound)
                    break;
                foreach (UltraTreeNode nodeVar in ultraTreeNodevar.Nodes)
                {
                    if (nodeVar.DataKey != null)
                    {
                        var nodeData = nodeVar.DataKey as RTFTreeNodeData;

                        if (nodeData != null)
                            if (nodeData.Kind != RTFTreeNodeKind.TreeSubTable)
                            {
                                var prInfo = (PropertyXInfo)((MELVILIA.Document.Document)ActualRtfDoc).Class.GetPropertyByName(nodeData.Data.ToString());
                                bool eForm = false;
                                if (prInfo.ExtendedProperties.Contains(IN_EFORM))
                                    eForm = Convert.ToBoolean(prInfo.ExtendedProperties[IN_EFORM]);

                                if (string.IsNullOrEmpty(firstGroupName) & eForm)
                                    firstGroupName = nodeData.Data.ToString();

                                if (eForm && groupNode == null)
                                    groupNode = nodeData;

                                // The inner break ends only this child loop. currFldFound stops
                                // the outer loop at its next pass.
                                if (nodeData.Data.ToString().Equals(currentFieldName) && groupNode != null)
                                {
                                    firstGroupName = groupNode.Data.ToString();
                                    currFldFound = true;
                                    break;
                                }

                                // This update comes after the match check, so a group node that is
                                // not the first reports the group before it and not itself.
                                if (eForm && groupNode != null) // именно record не имеет смысла - мы ищем группу а не строку в подтаблице
                                    groupNode = nodeData;
                            }
                    }
                }
            }

            return firstGroupName;
        }

        /// <summary>
        /// Выделия узел дерева, соответствующий заданному полю
        /// </summary>
        /// <param name="name"></param>
        private void SelectTreeField(string name)
        {
            // The field name must already carry the field delimiters, because it is compared with
            // each node's wrapped name.
            SelectTreeField(name, true);
        }

        /// <summary>
        /// Выделия узел дерева, соответствующий заданному полю
        /// </summary>
        /// <param name="name"></param>
        /// <param name="boldData"></param>
        private void SelectTreeField(string name, bool boldData)
        {
            // Only second-level nodes whose kind is in RTFTreeNodeFields are compared. The search
            // stops at the first node whose delimited name equals name, and bold marks already set
            // on other nodes are kept.
            bool fldFound = false;
            foreach (UltraTreeNode nodeVar in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                foreach (UltraTreeNode nodeVar2 in nodeVar.Nodes)
                {
                    var treeNodeData = nodeVar2.DataKey as RTFTreeNodeData;

                    if (treeNodeData != null)
                        if (RTFTreeNodeFields.Contains(treeNodeData.Kind))
                        {
                            var fName = treeNodeData.Data as string;
                            if (fName != null)
                                if (RtfFieldsHelper.AddLeftAndRightCharField(fName) == name)
                                {
                                    // The evaluation box is enabled when it already holds text or
                                    // when the found node is a sub-table or partner field. This is
                                    // read before SelectNode activates the new node.
                                    uTxEdEvaluation.Enabled = uTxEdEvaluation.Text.Length > 0 || treeNodeData.Kind == RTFTreeNodeKind.TreeSubTable ||
                                                              treeNodeData.Kind == RTFTreeNodeKind.TreePartner;
                                    SelectNode(nodeVar2);

                                    fldFound = true;
                                    if (!boldData)
                                        break;
                                    nodeVar2.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                                    break;
                                }
                        }
                }

                if (fldFound)
                    break;
            }

            // Recomputes the bold state of every parent so that the path to the newly bolded field
            // shows.
            if (boldData)
                SetTreeParentsBold(null);
        }

        /// <summary>
        /// Выделия узел дерева, соответствующий заданному полю
        /// </summary>
        private void BoldTreeField(string fldName)
        {
            // The lookup works like SelectTreeField but only sets bold, without selecting or
            // changing the evaluation box.
            string name = GetFieldName(fldName);

            bool fldFound = false;
            foreach (UltraTreeNode nodeVar in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                foreach (UltraTreeNode nodeVar2 in nodeVar.Nodes)
                {
                    var treeNodeData = nodeVar2.DataKey as RTFTreeNodeData;

                    if (treeNodeData != null)
                        if (RTFTreeNodeFields.Contains(treeNodeData.Kind))
                        {
                            var fName = treeNodeData.Data as string;
                            if (fName != null)
                                if (RtfFieldsHelper.AddLeftAndRightCharField(fName) == name)
                                {
                                    nodeVar2.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                                    fldFound = true;
                                    break;
                                }
                        }
                }

                if (fldFound)
                    break;
            }

            SetTreeParentsBold(null);
        }

        private string GetFieldName(string fldName)
        {
            // The part up to and including the first dot is replaced by FieldLeftChar. For
            // example, a delimited "Rows.Sum" becomes the left delimiter, "Sum" and the original
            // trailing delimiter. A name without a dot is returned unchanged.
            int pt = fldName.IndexOf('.');
            string name;
            if (pt < 0)
                name = fldName;
            else
                name = RtfFieldsHelper.FieldLeftChar + fldName.Substring(pt + 1);
            return name;
        }

        /// <summary>
        /// Рекурсивная установка в заданном узле дерева признака выделения для родительских узлов и таких дочерних узлов,
        /// которые отображают выделенное поле
        /// </summary>
        /// <param name="root"></param>
        private void SetTreeParentsBold(UltraTreeNode root)
        {
            // A null root stands for the whole tree, so each top-level node is processed.
            if (root == null)
            {
                foreach (UltraTreeNode nodeVar in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                    SetTreeParentsBold(nodeVar);

                return;
            }

            // Leaves keep their own bold state; only inner nodes are recomputed.
            if (root.Nodes.Count == 0)
                return;

            bool childBold = false;
            foreach (UltraTreeNode childNode in root.Nodes)
            {
                // Children are processed before their parent, so an inner node ends up bold
                // exactly when some leaf below it is bold. Any earlier bold state on that inner
                // node is overwritten.
                SetTreeParentsBold(childNode);

                if (childNode.Override.NodeAppearance.FontData.Bold == DefaultableBoolean.True)
                    childBold = true;
            }

            root.Override.NodeAppearance.FontData.Bold = childBold ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        private void SetEditActionsState()
        {
            // In debug mode the toolbar is left exactly as it was.
            if (_SelectedMode == DsgnMode.DebugMode)
            {
                return;
            }

            if (
                (ActiveControl == _UCRtfDocDsgnContainer && _UCRtfDocDsgnContainer.TreeStruct.Focused) ||
                ActiveControl == _UCRtfDocDsgnContainer.TxTC)
            {
                // The add tools are enabled when the tree has focus or the editor is active, and
                // this method never disables them.
                tbManager.Tools[TOOL_ADD].SharedProps.Enabled = true;
                tbManager.Tools[TOOL_ADD_FLD].SharedProps.Enabled = true;
                tbManager.Tools[TOOL_ADD_SPR].SharedProps.Enabled = true;
            }

            tbManager.Tools[TOOL_EDIT_TEMPLATE].SharedProps.Enabled = tbManager.Tools[TOOL_EDIT_TEMPLATE].SharedProps.Visible = true;

            // Edit and delete depend on the active node only when the tree has focus, the caret is
            // in a text field, or the caret is in a text field inside a text frame. Otherwise both
            // are disabled.
            if ((ActiveControl == _UCRtfDocDsgnContainer && _UCRtfDocDsgnContainer.TreeStruct.Focused) ||
                (_UCRtfDocDsgnContainer.TxTC.TextFields != null && _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem() != null) ||
                (_UCRtfDocDsgnContainer.TxTC.TextFrames != null && _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem() != null
                    && _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields != null && _UCRtfDocDsgnContainer.TxTC.TextFrames.GetItem().TextFields.GetItem() != null))
            {
                var trNode = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
                RTFTreeNodeData nodeData = (trNode == null ? null : trNode.DataKey as RTFTreeNodeData);

                if (nodeData == null)
                {
                    tbManager.Tools[TOOL_EDIT].SharedProps.Enabled = false;
                    tbManager.Tools[TOOL_DEL].SharedProps.Enabled = false;
                }
                else
                {
                    if (RTFTreeNodeGroups.Contains(nodeData.Kind))
                    {
                        // Among group nodes only tables can be edited, and all groups except the
                        // root and the partner group can be deleted.
                        tbManager.Tools[TOOL_EDIT].SharedProps.Enabled = nodeData.Kind == RTFTreeNodeKind.TreeTable;

                        tbManager.Tools[TOOL_DEL].SharedProps.Enabled = (nodeData.Kind != RTFTreeNodeKind.TreeRoot) && (nodeData.Kind != RTFTreeNodeKind.TreesPartner);
                    }
                    else
                    {
                        // Field nodes can always be edited, but record, simple and system fields
                        // cannot be deleted.
                        tbManager.Tools[TOOL_EDIT].SharedProps.Enabled = true;
                        tbManager.Tools[TOOL_DEL].SharedProps.Enabled = (nodeData.Kind != RTFTreeNodeKind.TreeRecord) &&
                                                                        (nodeData.Kind != RTFTreeNodeKind.TreeSimpleField) &&
                                                                        (nodeData.Kind != RTFTreeNodeKind.TreeSysField);
                    }
                }
            }
            else
            {
                tbManager.Tools[TOOL_EDIT].SharedProps.Enabled = false;
                tbManager.Tools[TOOL_DEL].SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Переключить текст результата в редактор шаблонов
        /// </summary>
        /// <param name="notUpload">Проигнорировать загрузку текста результата в редактор</param>
        private void SwitchToTemplate(bool notUpload)
        {
            // The report schema is cached in _FormatRtf, with null stored as an empty string.
            _FormatRtf = ActualRtfDoc.RTFReport.RTFShema ?? string.Empty;

            var prevView = _CurrentView;

            // The view kind switches even when notUpload is true; in that case nothing else
            // changes.
            _CurrentView = ViewKind.Template;

            if (!notUpload)
            {
                // The state of the view being left is written back first: the script is posted,
                // and the M-oriented or operation schema is stored as the "mshema" or "opshema"
                // document parameter.
                if (prevView == ViewKind.Script)
                {
                    PostScript(false);
                }
                else if (prevView == ViewKind.MOriented)
                {
                    SetterVisualDocument.SetParam(ActualRtfDoc, "mshema", _UCMOriented.GenerateMOShema());
                }
                else if (prevView == ViewKind.Operation)
                {
                    SetterVisualDocument.SetParam(ActualRtfDoc, "opshema", _UCOpPlanning.GenerateOpShema());
                }

                UCRtfDocDebugView debugView = null;

                // Layout is suspended on the three panels while controls are re-ordered and shown,
                // and resumed in reverse order afterwards.
                _UCRtfDocDsgnContainer.PanelContainer.ClientArea.SuspendLayout();
                _UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea.SuspendLayout();
                _UCRtfDocDsgnContainer.PanelFieldProp.ClientArea.SuspendLayout();

                _UCRtfDocDsgnContainer.EdVBScript.SendToBack();
                _UCMOriented.SendToBack();
                _UCRtfDocDsgnContainer.OperationContainer.SendToBack();
                _UCRTFXSDSchema.SendToBack();

                foreach (Control control in _UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
                {
                    // The script status strip keeps its current visibility.
                    if (control.Name == _UCRtfDocDsgnContainer.statusStripScript.Name)
                        continue;
                    if (control is UCRtfDocDebugView)
                    {
                        // Debug views are hidden; if there are several, only the last one found is
                        // torn down below.
                        debugView = control as UCRtfDocDebugView;
                        debugView.Visible = false;
                    }
                    else
                        control.Visible = true;
                }

                if (debugView != null)
                {
                    // The handler is detached and the debug document's data cleared before the
                    // view is disposed and removed from the panel.
                    debugView.InputControl.Controller.SelectedTxtEdChanged -= InputControl_SelectedTxtEdChanged;
                    ClearDocData(debugView.InputControl.Controller.DocImpl);
                    debugView.Dispose();
                    _UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove(debugView);
                }

                _UCRtfDocDsgnContainer.TxTC.BringToFront();
                _UCRtfDocDsgnContainer.PanelFieldProp.ClientArea.ResumeLayout(true);
                _UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea.ResumeLayout(true);
                _UCRtfDocDsgnContainer.PanelContainer.ClientArea.ResumeLayout(true);

                // The loop above made every other control visible, including the script editor and
                // the schema view, so both are hidden again here.
                _UCRtfDocDsgnContainer.EdVBScript.Visible = false;
                _UCRTFXSDSchema.Visible = false;
                LightFieldsInTree();
            }
        }

        #endregion
    }
}
