/*
 * Edits the field tree of the RTF template designer in three ways: removing a selected field or a
 * whole group, adding a group of properties built from the columns of a table loaded through
 * ObjHelper.GetRefBook, and starting a drag or a double-click insert from the tree. Each change
 * keeps three things in step: the nodes in _UCRtfDocDsgnContainer.TreeStruct, the PropertyXInfo
 * entries of ActualRtfDoc.Class or of a table property, and the TXTextControl text fields whose
 * text is the field name wrapped by RtfFieldsHelper.AddLeftAndRightCharField. Names that are
 * removed also go to RemoveFromVisibleFields and _UCMOriented.RemoveShemaItems. After properties
 * change, the code sets the owner's "sort" parameter to false and calls ResetPropertyDescriptor,
 * and each confirmed change sets _DataModified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Infragistics.Win.UltraWinTree;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Resource;
using ZvitShared.TextControl;
using ZvitShared.TextControl.RTFFieldPropsHandlers;

namespace EvreTix.RTFDoc.RTFDsgn
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Конструктор шаблонов для печати RTF-документов
    /// </summary>
    public partial class FormRTFDsgn
    {
        /// <summary>
        /// Удаляет выделенный элемент
        /// </summary>
        private void DelFld()
        {
            // The path depends on whether GetNodePropInfoName finds a property name for the active
            // node. An empty name means a group node, or no usable node. A non-empty name means a
            // single field.
            UltraTreeNode item = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;

            string
                fieldName = GetNodePropInfoName(item,
                                                out RTFTreeNodeKind
                                                    nodeKind);
            // Collects the names of removed properties by owner: "MAIN" for properties of the
            // document class, or the table property's name for table columns. The whole map is
            // passed to _UCMOriented.RemoveShemaItems at the end, so the schema view drops the
            // same items.
            Dictionary<string, List<string>>
                dicSubProp = new Dictionary<string, List<string>>();

            if (!dicSubProp.ContainsKey("MAIN"))
                dicSubProp.Add("MAIN", new List<string>());

            try
            {
                // The schema selection handler is detached while nodes and properties are removed.
                // It is reattached in the finally block, so it comes back even after the early
                // returns taken when the user answers No.
                _UCMOriented.SelectedShemaItemChangedEvent -=
                    SelectedShemaItemChanged;

                if (string.IsNullOrEmpty(fieldName))
                {
                    if (item != null)
                    {
                        RTFTreeNodeData
                            rtfDataNode = item.DataKey as RTFTreeNodeData;
                        PropertyXInfo 
                            tableProp = null;

                        if (rtfDataNode != null)
                        {
                            string
                                msgQry;

                            // Picks the confirmation text by group kind. tableProp is resolved
                            // only for RefTable, from the class property whose name is stored in
                            // the node data, so that the child fields are removed from that table
                            // instead of from the class.
                            switch (rtfDataNode.Kind)
                            {
                                case RTFTreeNodeKind.GroupSimple:
                                    msgQry = RTFDsg.DelSimple;

                                    break;
                                case RTFTreeNodeKind.GroupSystem:
                                    msgQry = RTFDsg.DelSys;

                                    break;
                                case RTFTreeNodeKind.GroupSpr:
                                    msgQry = RTFDsg.DelSpr;

                                    break;
                                case RTFTreeNodeKind.RefTable:
                                    msgQry = RTFDsg.DelTable;

                                    tableProp =
                                        ActualRtfDoc.Class
                                                    .GetPropertyByName(
                                                        rtfDataNode.Data.ToString())
                                            as
                                            PropertyXInfo;

                                    break;
                                case RTFTreeNodeKind.Image:
                                    msgQry = RTFDsg.DelImg;

                                    break;
                                // Any other group kind leaves msgQry null. The check below then
                                // fails and the method returns without deleting anything.
                                default:
                                    msgQry = null;

                                    break;
                            }

                            if (msgQry != null
                                    && MsgBox.Show(this,
                                                   msgQry,
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                            {
                                _DataModified = true;

                                // Removes children one at a time from index 0 until the group is
                                // empty. Each child's property name decides what is removed from
                                // the model and which text fields are deleted. A child without a
                                // property name is only dropped from the tree.
                                while (item.Nodes.Count > 0)
                                {
                                    fieldName =
                                        GetNodePropInfoName(item.Nodes[0],
                                                            out nodeKind);

                                    if (!string.IsNullOrEmpty(fieldName))
                                    {
                                        // Without a table property, the child is a property of the
                                        // document class and is recorded under "MAIN". Otherwise
                                        // it is a column of tableProp and is recorded under the
                                        // table's name, whose list is created on first use.
                                        if (tableProp == null)
                                        {
                                            if (ActualRtfDoc
                                                   .GetPropertyInfoByName(
                                                        fieldName)
                                                    is PropertyXInfo
                                                    mblyPropInfo)
                                            {
                                                SetterClassInfo.RemovePropertyInfo
                                                    (ActualRtfDoc.Class,
                                                     mblyPropInfo);

                                                dicSubProp["MAIN"]
                                                        .Add(
                                                             mblyPropInfo.Name);
                                            }
                                        }
                                        else
                                        {
                                            if (tableProp
                                                    .GetPropertyByName(fieldName)
                                                    is PropertyXInfo
                                                    propInfo)
                                            {
                                                SetterPropertyInfo.RemovePropertyInfo
                                                    (tableProp, propInfo);

                                                if
                                                    (!dicSubProp.ContainsKey(
                                                         tableProp.Name))
                                                    dicSubProp.Add
                                                        (tableProp.Name,
                                                         new List<string>());

                                                dicSubProp[tableProp.Name]
                                                   .Add(propInfo.Name);
                                            }
                                        }

                                        // ToList takes a snapshot, so removing a text field does
                                        // not change the collection being enumerated. Every field
                                        // whose text equals the wrapped name is removed, so a
                                        // field placed several times in the template disappears
                                        // everywhere.
                                        foreach (TextField
                                                 textField in
                                                 _UCRtfDocDsgnContainer.TxTC
                                                                       .TextFields.Cast<TextField>().ToList())
                                            if (textField.Text ==
                                                RtfFieldsHelper.AddLeftAndRightCharField(fieldName))
                                                _UCRtfDocDsgnContainer.TxTC
                                                                      .TextFields
                                                                      .Remove(textField);
                                    }

                                    item.Nodes.RemoveAt(0);
                                }

                                // The group node is removed only after all its children. Then each
                                // recorded name is removed from the visible fields and from the
                                // schema view.
                                _UCRtfDocDsgnContainer.TreeStruct.Nodes.Remove(item);

                                foreach (KeyValuePair<string, List<string>>
                                             pair in dicSubProp)
                                {
                                    foreach (string s in pair.Value)
                                        RemoveFromVisibleFields(s);
                                }

                                _UCMOriented.RemoveShemaItems(dicSubProp);

                                // For a table group, the table itself is removed by name as the
                                // last step, after its columns are gone.
                                if (tableProp != null)
                                    RemoveTable(tableProp.Name);
                            }
                            else
                                return;
                        }
                    }

                    // Reached after a confirmed group deletion, and also when there is no active
                    // node or it carries no RTFTreeNodeData. In each of these cases the class is
                    // marked unsorted and the descriptor is rebuilt for the document class.
                    SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort",
                                             false);
                    ResetPropertyDescriptor(null);
                }
                else
                {
                    // Only the four field kinds listed can be deleted one at a time. Any other
                    // kind that has a property name does nothing.
                    switch (nodeKind)
                    {
                        case RTFTreeNodeKind.SimpleField:
                        case RTFTreeNodeKind.SystemField:
                        case RTFTreeNodeKind.RefTableField:
                        case RTFTreeNodeKind.ImageField:
                            if (MsgBox.Show(RTFDsg.DelFldQry,
                                            Client.Globals.PrgName,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) ==
                                DialogResult.Yes)
                            {
                                _DataModified = true;

                                // The same snapshot-and-remove step as for groups: every text
                                // field showing this field's wrapped name is removed from the
                                // template.
                                foreach (TextField textField in
                                         _UCRtfDocDsgnContainer.TxTC
                                                               .TextFields.Cast<TextField>().ToList())
                                    if (textField.Text ==
                                        RtfFieldsHelper.AddLeftAndRightCharField(fieldName))
                                        _UCRtfDocDsgnContainer.TxTC
                                                              .TextFields
                                                              .Remove(textField);

                                // A table column is found through its parent node, whose data
                                // holds the table property's name. The column is removed from that
                                // table, and the table is then marked unsorted and has its
                                // descriptor rebuilt. Unlike a class field, the parent node stays
                                // even when no columns remain.
                                if (nodeKind == RTFTreeNodeKind.RefTableField)
                                {
                                    UltraTreeNode parent = item.Parent;
                                    PropertyXInfo
                                        pInfoTbl =
                                            ActualRtfDoc.Class
                                                        .GetPropertyByName(
                                                             (parent.DataKey as
                                                                     RTFTreeNodeData)
                                                             .Data.ToString())
                                                as
                                                PropertyXInfo;

                                    if (pInfoTbl != null)
                                    {
                                        if (
                                            pInfoTbl.GetPropertyByName(fieldName) is
                                                PropertyXInfo pInfoTblItem)
                                        {
                                            if (!dicSubProp.ContainsKey(
                                                    pInfoTbl.Name))
                                                dicSubProp.Add(pInfoTbl.Name,
                                                 new List<string>());

                                            dicSubProp[pInfoTbl.Name]
                                               .Add(pInfoTblItem.Name);

                                            SetterPropertyInfo.RemovePropertyInfo
                                                (pInfoTbl, pInfoTblItem);

                                            SetterPropertyInfo.SetParam(pInfoTbl,
                                             "sort", false);
                                            ResetPropertyDescriptor(pInfoTbl);
                                        }
                                    }

                                    parent.Nodes.Remove(item);
                                }
                                else
                                {
                                    // Any other field kind is a property of the document class,
                                    // recorded under "MAIN" before it is removed.
                                    PropertyXInfo
                                        pInfo = ActualRtfDoc
                                               .GetPropertyInfoByName(fieldName)
                                            as PropertyXInfo;

                                    if (pInfo != null)
                                    {
                                        dicSubProp["MAIN"]
                                           .Add(pInfo.Name);

                                        SetterClassInfo.RemovePropertyInfo
                                            (ActualRtfDoc.Class, pInfo);

                                        SetterClassInfo.SetParam(
                                         ActualRtfDoc.Class, "sort",
                                         false);
                                        ResetPropertyDescriptor(null);
                                    }

                                    // если после удаления от группы ничего не
                                    // останется, то и группу убираем
                                    UltraTreeNode parent = item.Parent;
                                    parent.Nodes.Remove(item);

                                    if (parent.Nodes.Count == 0)
                                        _UCRtfDocDsgnContainer.TreeStruct.Nodes
                                                              .Remove(parent);
                                }

                                // The schema view is updated once with the names collected in this
                                // call, which here is at most one name.
                                _UCMOriented.RemoveShemaItems(dicSubProp);
                            }

                            break;
                    }
                }
            }
            finally
            {
                _UCMOriented.SelectedShemaItemChangedEvent +=
                    SelectedShemaItemChanged;
            }
        }


        /// <summary>
        /// добавление ссылочного параметра по справочному классу
        /// </summary>
        private void AddSpr()
        {
            // A group whose code equals this constant is loaded through GetDictionaryORGBNK, with
            // captions set here, instead of through GetSpr.
            const int SPR_CODE_ORG_BNK = 200;
            string mainMblyReftableName = string.Empty;
            int mark = 0;

            // Picks the first prefix SPRn, counting n from 1, for which no property named
            // SPRn_CODE exists. For example, if SPR1_CODE and SPR2_CODE exist, the loop stops at
            // SPR3 with mark equal to 3. The prefix is only passed to FormEditRTFSpr; the property
            // names below use spr.ID.
            mainMblyReftableName = $"SPR{mark+=1}";

            while (Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties,
                                          mainMblyReftableName + "_CODE")
                   != null)
                mainMblyReftableName = $"SPR{mark+=1}";

            FormEditRTFSpr spr
             = new FormEditRTFSpr(0,
                                  mainMblyReftableName);

            // Cancelling the dialog leaves the document untouched, because _DataModified is set
            // only after OK.
            if (spr.ShowDialog() != DialogResult.OK)
                return;

            _DataModified = true;

            int sprCode = spr.SprCd;
            string sprName;
            int maxGroupIndex = ActualRtfDoc.GetMaxGrpIndex() + 1;
            System.Data.DataTable 
                sprTab;

            // For this code, the table for the current firm comes from GetDictionaryORGBNK. A
            // caption is set only for a column the table actually has, since each caption later
            // becomes a node text and a property description. The table is also flagged
            // "dtreadonly" in its extended properties.
            if (sprCode == SPR_CODE_ORG_BNK)
            {
                sprName = "Банки Установи";
                sprTab = ObjHelper.GetRefBook
                                  .GetDictionaryORGBNK(Client.Globals
                                                             .CurrentFirm);
                
                if (sprTab.Columns.Contains("CODE") )
                    sprTab.Columns["CODE"].Caption = "Код (сист. поле)";

                if (sprTab.Columns.Contains("ORG"))
                    sprTab.Columns["ORG"].Caption = "Код організації (сист. поле)";

                if (sprTab.Columns.Contains("MAIN"))
                    sprTab.Columns["MAIN"].Caption = "Основний";

                if (sprTab.Columns.Contains("BANK"))
                    sprTab.Columns["BANK"].Caption = "Код банку (сист. поле)";

                if (sprTab.Columns.Contains("CURRENCY"))
                    sprTab.Columns["CURRENCY"].Caption = "Код валюти (сист. поле)";

                if (sprTab.Columns.Contains("ACCTYPE"))
                    sprTab.Columns["ACCTYPE"].Caption = "Код типу рахунку (сист. поле)";

                if (sprTab.Columns.Contains("ACCNUM"))
                    sprTab.Columns["ACCNUM"].Caption = "Рахунок";

                if (sprTab.Columns.Contains("BANKNAME"))
                    sprTab.Columns["BANKNAME"].Caption = "Банк";

                if (sprTab.Columns.Contains("BANKMFO"))
                    sprTab.Columns["BANKMFO"].Caption = "МФО банка";

                if (sprTab.Columns.Contains("CURRNAME"))
                    sprTab.Columns["CURRNAME"].Caption = "Валюта";

                if (sprTab.Columns.Contains("ACCTYPENAME"))
                    sprTab.Columns["ACCTYPENAME"].Caption = "Тип рахунку";

                if (sprTab.Columns.Contains("NUM"))
                    sprTab.Columns["NUM"].Caption = "Рахунок (сист. поле)";

                if (sprTab.Columns.Contains("NAME"))
                    sprTab.Columns["NAME"].Caption = "Рахунок (сист. поле)";

                sprTab.ExtendedProperties.Add("dtreadonly", true);
            }
            else
            {
                // For every other code, GetSpr returns the table and, through the out parameter,
                // the name used for the group.
                sprTab = ObjHelper.GetRefBook
                                  .GetSpr(sprCode, null, Client.Globals.CurrentFirm,
                                          true, false, true, out sprName);
            }

            UltraTreeNode grpNode = _UCRtfDocDsgnContainer.TreeStruct.Nodes.Add();

            // The node text carries the group index. For example, if GetMaxGrpIndex returns 3, the
            // group and all its properties get index 4 and the text becomes "name (4)".
            grpNode.Text =
                $"{sprName} ({maxGroupIndex})";
            // A fresh GUID keeps the node key unique. The data key holds a DictionaryInfo with the
            // code, the group index and the name.
            grpNode.Key = Guid.NewGuid().ToString();
            grpNode.DataKey = new RTFTreeNodeData
                (RTFTreeNodeKind.GroupSpr,
                 new DictionaryInfo
                     (sprCode, maxGroupIndex, sprName));

            // Creates one child node and one PropertyXInfo per column, in column order.
            foreach (System.Data.DataColumn dtColumn in sprTab.Columns)
            {
                UltraTreeNode itemNode = grpNode.Nodes.Add();

                itemNode.Text = dtColumn.Caption;
                itemNode.Key = Guid.NewGuid().ToString();

                PropertyXInfo
                    pInfo = new PropertyXInfo();
                /*формат префикс_поле,
                 * префикс уже содержит таблица_первый_порядковый_код, т.е.
                 * столбец1(loaded).
                 * Остаётся формиировать код справочник_поле,т.е. СТАТУС_NAME.
                */
                string
                    sprProName = string.Format
                        ("{0}_{1}", spr.ID, dtColumn.ColumnName);

                // Makes the name unique by appending the next value of mark, which continues from
                // the prefix search above. For example, with mark at 3, a taken "X_NAME" becomes
                // "X_NAME4", and if that is also taken, "X_NAME45", because the new digits are
                // appended to the already extended name.
                while (Utils.FindPropertyInfo
                                (ActualRtfDoc.Class.Properties,
                                 sprProName) !=
                       null)
                    sprProName += (mark+=1).ToString();

                pInfo.Description = dtColumn.Caption;

                SetterPropertyInfo
                   .SetParam(pInfo,
                             "name", sprProName);
                pInfo.MaxLength = 0;

                // The type is derived from the column's .NET data type and is stored both as the
                // "type" parameter and as DicType. The "dictionary" parameter holds the code as
                // text and DicFieldName the column name, which ties the property to its source
                // column.
                TypeProperty
                    colType = VisualDocDSConverter
                       .GetPropertyInfoByType(dtColumn.DataType);

                SetterPropertyInfo
                   .SetParam(pInfo, "type", colType);
                pInfo.DicType = colType;
                SetterPropertyInfo
                   .SetParam(pInfo,
                             "dictionary", sprCode.ToString());
                pInfo.DicFieldName = dtColumn.ColumnName;
                // Both PREV_GRP_INDX and GroupIdx get the new group index, so every property of
                // the group starts with the same index.
                pInfo.ExtendedProperties[PREV_GRP_INDX] = maxGroupIndex;
                pInfo.GroupIdx = maxGroupIndex;

                SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, pInfo);
                // "sort" is reset after each added property, while the descriptor is rebuilt only
                // once, after the loop.
                SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort",
                                         false);

                // The child node stores the final, de-duplicated property name, so the node and
                // the property share one name.
                itemNode.DataKey = new RTFTreeNodeData
                    (RTFTreeNodeKind.SpravoschikField, sprProName);
            }

            // After all columns are added, the descriptor of the document class is rebuilt and the
            // edit actions are refreshed for the new group.
            ResetPropertyDescriptor(null);
            SetEditActionsState();
        }

        /// <summary>
        /// добавление ссылочного параметра по справочному классу
        /// как отдельную группу
        /// </summary>
        /// <remarks>
        /// все аргументы нужны для установки порядка добавления справочникв и
        /// элементы главного документа и таблиц
        /// </remarks>
        private void AddSpr(string sprNamePrefixs, int sprCd, out UltraTreeNode newSprGrpNode)
        {

            // mark starts at 0 here, so the first collision suffix is 1: a taken "P_NAME" becomes
            // "P_NAME1".
            int mark = 0;
            string sprName;

            // The out parameter is set before any work and is later assigned the group node. The
            // column nodes are added to that same node afterwards, so the caller gets the filled
            // group. There is no dialog here, so _DataModified is set unconditionally.
            newSprGrpNode = null;
            _DataModified = true;

            // The new group gets an index one above the current maximum. The group data and every
            // created property share this index, as in the other overload.
            int maxGroupIndex = ActualRtfDoc.GetMaxGrpIndex() + 1;

            // Unlike the other overload, every code goes through GetSpr, and the node text is the
            // bare name without the index.
            System.Data.DataTable
                    sprTab = ObjHelper.GetRefBook
                        .GetSpr(sprCd, null, Client.Globals.CurrentFirm,
                                true, false, true, out sprName);

            UltraTreeNode grpNode = _UCRtfDocDsgnContainer.TreeStruct.Nodes.Add();

            grpNode.Text = sprName;
            grpNode.Key = Guid.NewGuid().ToString();
            grpNode.DataKey =
                new RTFTreeNodeData
                (RTFTreeNodeKind.GroupSpr,
                 new DictionaryInfo
                     (sprCd, maxGroupIndex, sprName));

            newSprGrpNode = grpNode;

            foreach (System.Data.DataColumn dtColumn in sprTab.Columns)
            {
                UltraTreeNode itemNode = grpNode.Nodes.Add();

                itemNode.Text = dtColumn.Caption;
                itemNode.Key = Guid.NewGuid().ToString();

                PropertyXInfo
                    pInfo = new PropertyXInfo();
                /*формат префикс_поле,
                 * префикс уже содержит таблица_первый_порядковый_код, т.е. столбец1(loaded).
                 * Остаётся формиировать код справочник_поле,т.е. СТАТУС_NAME.
                */
                string
                   sprProName = $"{sprNamePrefixs}_{dtColumn.ColumnName}";

                while (Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties,
                                              sprProName) !=
                       null)
                    sprProName += (mark += 1).ToString();

                pInfo.Description = dtColumn.Caption;

                SetterPropertyInfo
                   .SetParam(pInfo,
                             "name", sprProName);
                pInfo.MaxLength = 0;

                TypeProperty
                    colType = VisualDocDSConverter
                       .GetPropertyInfoByType(dtColumn.DataType);

                SetterPropertyInfo
                   .SetParam(pInfo, "type", colType);
                pInfo.DicType = colType;
                SetterPropertyInfo
                   .SetParam(pInfo,
                             "dictionary", sprCd.ToString());
                pInfo.DicFieldName = dtColumn.ColumnName;
                pInfo.ExtendedProperties[PREV_GRP_INDX] = maxGroupIndex;
                pInfo.GroupIdx = maxGroupIndex;

                SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, pInfo);
                SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort",
                                         false);

                itemNode.DataKey =
                    new RTFTreeNodeData
                        (RTFTreeNodeKind.SpravoschikField, sprProName);
            }

            // As in the other overload, the descriptor and the edit actions are refreshed once,
            // after all columns are added.
            ResetPropertyDescriptor(null);
            SetEditActionsState();
        }


        private void trStruct_SelectionDragStart(object sender, EventArgs e)
        {
            // Clears any leftover drag state first, so a drag from a node without a property name,
            // or from outside the template view, carries no field.
            _DragTreeNodeFieldStruct = null;

            UltraTreeNode item = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
            string nodeName = GetNodePropInfoName(item,
                                                  out RTFTreeNodeKind
                                                      nodeKind);

            if (string.IsNullOrEmpty(nodeName))
                return;

            // Only node kinds in RTFTreeNodeFields can be dragged, and only in the template view.
            if (_CurrentView == ViewKind.Template
                    && RTFTreeNodeFields.Contains(nodeKind))
            {
                _DragTreeNodeFieldStruct = new DragTreeNodeFieldStruct
                    { RtfTreeNodeKind = nodeKind,
                                RtfFieldName = nodeName,
                                DragType =
                                    TreeNodeDragType.CurDocShema
                    };

                // The drag payload is an empty string; the field is described by
                // _DragTreeNodeFieldStruct instead. Control.DoDragDrop blocks until the drop ends,
                // so clearing the struct right after means it is set only during this drag.
                _UCRtfDocDsgnContainer.TreeStruct.DoDragDrop(string.Empty, DragDropEffects.Copy);

                _DragTreeNodeFieldStruct = null;
            }
        }

        private void trStruct_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Begin and End of the skip are paired through try/finally, so
                // EndSkipSelectTxTextField runs after the early returns and after exceptions.
                BeginSkipSelectTxTextField();

                if (_CurrentView == ViewKind.Script)
                {
                    // In the script view, nothing happens without an active node that has data,
                    // and group kinds are ignored. For a field, its name is inserted as plain text
                    // into the script editor, which then receives focus.
                    if (_UCRtfDocDsgnContainer.TreeStruct.ActiveNode == null
                            || _UCRtfDocDsgnContainer.TreeStruct.ActiveNode.DataKey
                                == null)
                        return;

                    string
                        fieldName = GetNodePropInfoName(_UCRtfDocDsgnContainer.TreeStruct.ActiveNode,
                                                        out RTFTreeNodeKind
                                                            fieldKind);

                    if (RTFTreeNodeGroups.Contains(fieldKind))
                        return;

                    _UCRtfDocDsgnContainer.EdVBScript.InsertText(fieldName);
                    _UCRtfDocDsgnContainer.EdVBScript.Focus();
                }
                else
                    InsertActiveFieldInsteadSelectedText(TreeNodeDragType
                                                             .CurDocShema, true);
            }
            finally
            {
                EndSkipSelectTxTextField();
            }
        }
    }
}
