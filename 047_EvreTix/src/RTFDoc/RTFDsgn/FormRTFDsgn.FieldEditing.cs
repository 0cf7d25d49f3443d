/*
 * Moves editing focus between the header and footer variants of the current section, removes the
 * active one, and adds and edits the fields that a template's class metadata and its structure
 * tree both hold. A new field gets the first free numbered name, is registered in
 * ActualRtfDoc.Class or in a table's property, and then appears as a child of a group node that is
 * found or created among the tree's root nodes. While such nodes are added, the tree's
 * BeforeActivate/AfterActivate handlers are detached and then reattached before SelectNode runs.
 * InsertActiveFieldInsteadSelectedText may then put the field into the document over the selected
 * text. Every change sets _DataModified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELVILIA.Document;
using TXTextControl;
using EvreTix.RTFDoc.RTFView;
using ZvitShared.TextControl;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Infragistics.Win.UltraWinTree;
using ZvitInterface.RTFDoc;
using ZvitShared.Resource;
using ZvitInterface;
using ZvitData;
using ZvitShared;
using Infragistics.Win;
using ZvitClientInterface;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.Reflection;
using MELVILIA.VbScript;
using Infragistics.Win.UltraWinStatusBar;


namespace EvreTix.RTFDoc.RTFDsgn
{
    public partial class FormRTFDsgn
    {
        #region Set focus to the proper heasder/footer

        /// <summary>
        /// Transfer focus to first page
        /// </summary>
        private void GoToFirstPage()
        {
            // Does nothing when no header/footer is active. Only a Header or Footer is mapped to
            // its first-page variant; any other active type matches no case and is left as it is.
            if (m_ActiveHeaderFooter != null)
            {
                switch (m_ActiveHeaderFooter.Type)
                {
                    case HeaderFooterType.Header:
                        {
                            // The first-page header is created when the section has none, so the
                            // Activate call always has a target; it is fetched again after Add
                            // rather than taken from Add's result.
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.HeaderFirst);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst).Activate();
                            }

                            break;

                        }
                    case HeaderFooterType.Footer:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.FooterFirst);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst).Activate();
                            }
                            break;
                        }
                }    
            }
        }

        /// <summary>
        /// Transfer focus to "default" page
        /// </summary>
        private void GoToDefault()
        {
            // The reverse of GoToFirstPage: only HeaderFirst and FooterFirst are handled, each
            // moving to the plain Header or Footer of the same section and creating it if missing.
            if (m_ActiveHeaderFooter != null)
            {
                switch (m_ActiveHeaderFooter.Type)
                {
                    case HeaderFooterType.HeaderFirst:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.Header);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header).Activate();
                            }
                            break;

                        }
                    case HeaderFooterType.FooterFirst:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.Footer);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer).Activate();
                            }

                            break;
                        }
                }    
            }
        }

        /// <summary>
        /// Toggles within the same page kind: Header and Footer swap with each other, and
        /// HeaderFirst and FooterFirst swap with each other. The counterpart is added first when
        /// the section lacks it. Nothing happens when no header/footer is active.
        /// </summary>
        private void SwitchBetweenHeaderAndFooter()
        {
            if (m_ActiveHeaderFooter != null)
            {
                switch (m_ActiveHeaderFooter.Type)
                {
                    case HeaderFooterType.Header:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.Footer);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer).Activate();
                            }

                            break;

                        }
                    case HeaderFooterType.Footer:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.Header);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header).Activate();
                            }

                            break;
                        }
                    case HeaderFooterType.HeaderFirst:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.FooterFirst);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FooterFirst).Activate();
                            }

                            break;

                        }
                    case HeaderFooterType.FooterFirst:
                        {
                            if (_UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst) != null)
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst).Activate();
                            }
                            else
                            {
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Add(HeaderFooterType.HeaderFirst);
                                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.HeaderFirst).Activate();
                            }

                            break;
                        }
                }    
            }
        }
        #endregion Set focus to the proper heasder/footer

        #region Удаление/Добавление Header Footer

        /// <summary>
        /// Remove header/footer
        /// </summary>
        public void RemoveHeaderFooter()
        {
            if (m_ActiveHeaderFooter != null)
            {
                // Removes the header/footer of the active one's type from the current section;
                // m_ActiveHeaderFooter itself is not reset here.
                _UCRtfDocDsgnContainer.TxTC.Sections.GetItem().HeadersAndFooters.Remove(m_ActiveHeaderFooter.Type);
            }
        }

        #endregion Удаление/Добавление Header Footer

        #region Helpers
        /// <summary>
        /// Returns the property name stored in a leaf node's RTFTreeNodeData and reports the node's
        /// kind through fldKind. For group kinds such as TableGroup, the kind is reported but the
        /// name is null, so callers must check the name as well as the kind.
        /// </summary>
        string GetNodePropInfoName(UltraTreeNode node, out ZvitShared.TextControl.RTFTreeNodeKind fldKind)
        {
            // Assigned before the early returns because an out parameter must be set. A null node
            // or a node without RTFTreeNodeData therefore reads as Simple; for example, AddFld
            // with no active node adds to the simple group.
            fldKind = RTFTreeNodeKind.Simple;
            if (node == null)
            {
                return null;
            }
            var rtfNodeData = node.DataKey as RTFTreeNodeData;
            if (rtfNodeData == null)
            {
                return null;
            }
            fldKind = rtfNodeData.Kind;
            switch (rtfNodeData.Kind)
            {
                case ZvitShared.TextControl.RTFTreeNodeKind.Simple:
                case ZvitShared.TextControl.RTFTreeNodeKind.SimpleItm:
                case ZvitShared.TextControl.RTFTreeNodeKind.TableItm:
                case ZvitShared.TextControl.RTFTreeNodeKind.Img:
                case ZvitShared.TextControl.RTFTreeNodeKind.SimpleSys:
                case ZvitShared.TextControl.RTFTreeNodeKind.ImgItm:
                    return rtfNodeData.Data.ToString();
            }
            return null;
        }

        UltraTreeNode FindCreateNode(RTFTreeNodeKind kind)
        {
            // Table groups are keyed by table name, not by kind alone, so they go through
            // FindCreateTableNode instead.
            if (kind == RTFTreeNodeKind.Table || 
                kind == RTFTreeNodeKind.TableGroup)
                throw new Exception("Invalid TreeNodeKind");

            // Only the root level of the tree is searched, and the first root node of the
            // requested kind wins.
            foreach (var node in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                var rtfNodeData = node.DataKey as RTFTreeNodeData;
                if (rtfNodeData != null && rtfNodeData.Kind == kind)
                {
                    return node;
                }
            }
            // A new root node. Only the four group kinds get a caption from RTFDsg; Img, SimpleSys
            // and any other kind leave the text empty.
            var res = _UCRtfDocDsgnContainer.TreeStruct.Nodes.Add();
            switch (kind)
            {
                case RTFTreeNodeKind.ModuleGroup:
                    res.Text = RTFDsg.ModuleGroup;
                    break;
                case RTFTreeNodeKind.SimpleGroup:
                    res.Text = RTFDsg.SimpleGroup;
                    break;
                case RTFTreeNodeKind.SysGroup:
                    res.Text = RTFDsg.SysGroup;
                    break;
                case RTFTreeNodeKind.ImgGroup:
                    res.Text = RTFDsg.ImageGroup;
                    break;

                case ZvitShared.TextControl.RTFTreeNodeKind.Img:
                    break;                
                
                case ZvitShared.TextControl.RTFTreeNodeKind.SimpleSys:
                    break;
            }
            // A fresh GUID keeps node keys unique. The node data holds the kind with no name,
            // which marks it as a group rather than a field.
            res.Key = Guid.NewGuid().ToString();
            res.DataKey = new RTFTreeNodeData(kind, null);
            return res;
        }

        /// <summary>
        /// Finds the root TableGroup node whose stored name equals tableName under a case-sensitive
        /// ordinal comparison, or adds one captioned through the RTFDsg.TableGroup format string.
        /// </summary>
        UltraTreeNode FindCreateTableNode(string tableName)
        {
            foreach (var node in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
            {
                var rtfNodeData = node.DataKey as RTFTreeNodeData;
                if (rtfNodeData != null && rtfNodeData.Kind == ZvitShared.TextControl.RTFTreeNodeKind.TableGroup && 
                    string.CompareOrdinal(rtfNodeData.Data.ToString(), tableName) == 0)
                {
                    return node;
                }
            }
            var res = _UCRtfDocDsgnContainer.TreeStruct.Nodes.Add();
            res.Key = Guid.NewGuid().ToString();
            res.Text = string.Format(RTFDsg.TableGroup, tableName);
            res.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.TableGroup, tableName);
            return res;
        }

        void InsertActiveFieldInsteadSelectedText(TreeNodeDragType treeNodeType, bool insertInNullLength)
        {
            // Works only in the Template view. When text is selected, the selection is cleared and
            // the field is inserted in its place. Without a selection, the field is inserted only
            // when insertInNullLength is true; every caller in this file passes false.
            if (_CurrentView == ViewKind.Template)
            {
                if (_UCRtfDocDsgnContainer.TxTC.Selection.Length > 0)
                {
                    // The text control gets focus before its selection is cleared and the field
                    // goes in.
                    _UCRtfDocDsgnContainer.TxTC.Focus();
                    _UCRtfDocDsgnContainer.TxTC.Clear();
                    InsertField(treeNodeType);
                }
                else
                {
                    if (insertInNullLength)
                    {
                        InsertField(treeNodeType);
                    }  
                }
            }
        }
    
        #endregion Helpers


        void AddImgField()
        {
            // Takes the lowest free number from 1 upwards. With IMGFIELD1 and IMGFIELD2 present
            // the result is IMGFIELD3; if only IMGFIELD2 exists, IMGFIELD1 is reused.
            var fName = "IMGFIELD{0}";
            {
                int i = 1; // нумерация с 1
                while (ZvitShared.TextControl.Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties, string.Format(fName, i)) != null)
                {
                    i++;
                }
                fName = string.Format(fName, i);
            }
            var pInfo = _EditPropHandler.GetNewPropInfo(fName);
            //устанавливаем тип, сторону, индекс на который ссылается поле 
            pInfo.ExtendedProperties["ImageType"] = 0;
            pInfo.ExtendedProperties["ImageNumber"] = 0;
            pInfo.ExtendedProperties["ImageSide"] = 0;
            _DataModified = true;

            // The property joins the document class and appears as an ImgItm node under the image
            // group node.
            AddField(pInfo, RTFTreeNodeKind.ImgGroup, RTFTreeNodeKind.ImgItm);

            SetEditActionsState();
            InsertActiveFieldInsteadSelectedText(TreeNodeDragType.CurDocShema, false);
        }
        void AddFld()
        {
            RTFTreeNodeKind nodeType;
            // The kind of the active tree node decides where the field goes: a TableGroup or
            // TableItm node targets that table, and anything else, including no active node,
            // targets the simple group.
            GetNodePropInfoName(_UCRtfDocDsgnContainer.TreeStruct.ActiveNode, out nodeType);
            string fName = "FIELD{0}";
            string grName = string.Empty;
            if (nodeType == RTFTreeNodeKind.TableGroup || nodeType == RTFTreeNodeKind.TableItm)
            {
                if (nodeType == RTFTreeNodeKind.TableGroup)
                {
                    // A TableGroup node's data holds the table's property name, as stored by
                    // FindCreateTableNode.
                    grName = ((_UCRtfDocDsgnContainer.TreeStruct.ActiveNode.DataKey as RTFTreeNodeData).Data.ToString());
                }
                else
                {
                    // A TableItm node sits under its TableGroup node, so the table name is read
                    // from the parent.
                    grName = ((_UCRtfDocDsgnContainer.TreeStruct.ActiveNode.Parent.DataKey as RTFTreeNodeData).Data.ToString());
                }
                // Table fields carry the table name as a prefix; for table T1 the loop below
                // yields T1_FIELD1, then T1_FIELD2, and so on.
                fName = grName + "_" + "FIELD{0}";
            }
            {
                int i = 1; // нумерация с 1
                // The counter stops at the first name that FindPropertyInfo does not find in the
                // class's properties; for example, FIELD1 and FIELD2 taken gives FIELD3.
                while (ZvitShared.TextControl.Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties, string.Format(fName, i)) != null)
                {
                    i++;
                }
                fName = string.Format(fName, i);
            }
            var pInfo = _EditPropHandler.GetNewPropInfo(fName);
            _DataModified = true;
            if (string.IsNullOrEmpty(grName))
            {
                AddField(pInfo, RTFTreeNodeKind.SimpleGroup, RTFTreeNodeKind.Simple);
            }
            else
            {
                // A table field is added to the table's own property rather than to the class. The
                // table property's sort parameter is set to false and its descriptor is reset so
                // that the change takes effect.
                var groupPInfo = ActualRtfDoc.Class.GetPropertyByName(grName) as PropertyXInfo;
                SetterPropertyInfo.AddPropertyInfo(groupPInfo, pInfo);
                SetterPropertyInfo.SetParam(groupPInfo, "sort", false);
                ResetPropertyDescriptor(groupPInfo);
                var tNode = FindCreateTableNode(grName);
                // The activation handlers are detached so that adding the node does not run
                // trStruct_BeforeActivate/AfterActivate; they are reattached before SelectNode.
                _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= new AfterNodeChangedEventHandler(trStruct_AfterActivate);
                _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
                var newNode = tNode.Nodes.Add();
                newNode.Text = pInfo.Description;
                newNode.Key = Guid.NewGuid().ToString();
                newNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.TableItm, pInfo.Name);
                // If the added node became active while the handlers were off, the active node is
                // cleared so that it is not left active unseen; SelectNode then selects it with
                // the handlers in place.
                if (newNode.IsActive)
                {
                    _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = null;
                }
                _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += new AfterNodeChangedEventHandler(trStruct_AfterActivate);
                _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
                SelectNode(newNode);
                // The MOriented view shows table data bound by group name, so it is rebound to
                // take in the new column.
                if (_CurrentView == ViewKind.MOriented)
                {
                    _UCMOriented.RebindData(grName);
                }
            }
            SetEditActionsState();
            InsertActiveFieldInsteadSelectedText(TreeNodeDragType.CurDocShema, false);
        }
        /// <summary>
        /// Shared by AddImgField and the simple branch of AddFld. It registers pInfo on the
        /// document class with sorting off, resets its descriptor, and finds or creates the group
        /// node of groupKind. It then adds a fieldKind child named after the property, using the
        /// same detach/reattach of handlers, and selects it.
        /// </summary>
        void AddField(PropertyXInfo pInfo, RTFTreeNodeKind groupKind, RTFTreeNodeKind fieldKind)
        {
            SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, pInfo);
            SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
            ResetPropertyDescriptor(pInfo);
            var tNode = FindCreateNode(groupKind);
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= new AfterNodeChangedEventHandler(trStruct_AfterActivate);
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
            var newNode = tNode.Nodes.Add();
            newNode.Text = pInfo.Description;
            newNode.Key = Guid.NewGuid().ToString();
            newNode.DataKey = new RTFTreeNodeData(fieldKind, pInfo.Name);
            if (newNode.IsActive)
            {
                _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = null;
            }
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += new AfterNodeChangedEventHandler(trStruct_AfterActivate);
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
            SelectNode(newNode);
        }
        void AddSysFld()
        {

            // Cancelling the dialog, or picking a system field that already exists in the class,
            // returns with nothing changed.
            var dlg = new FormSelSysRTFFld(_SysFldTable);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (ZvitShared.TextControl.Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties, dlg.Selected) != null)
            {
                return;
            }
            _DataModified = true;
            var pInfo = new PropertyXInfo { Description = dlg.SelectedName };
            // The name must be set before the type lookup below, which finds the _SysFldTable
            // column by pInfo.Name.
            SetterPropertyInfo.SetParam(pInfo, "name", dlg.Selected);
            pInfo.MaxLength = 0;

            {
                // The property type is derived from the DataType of the matching system-field
                // column.
                var type = VisualDocDSConverter.GetPropertyInfoByType(_SysFldTable.Columns[pInfo.Name].DataType);
                SetterPropertyInfo.SetParam(pInfo, "type", type);
            }
            SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, pInfo);
            SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
            ResetPropertyDescriptor(pInfo);
            // Unlike AddField, the handlers are detached here before the group node is found or
            // created, so creating the SysGroup node also runs without them.
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= new AfterNodeChangedEventHandler(trStruct_AfterActivate);
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
            var tNode = FindCreateNode(RTFTreeNodeKind.SysGroup);
            var newNode = tNode.Nodes.Add();
            newNode.Text = pInfo.Description;
            newNode.Key = Guid.NewGuid().ToString();
            // The node under SysGroup is tagged Simple, not SimpleSys, so it is treated like an
            // ordinary field in GetNodePropInfoName and EditFld.
            newNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Simple, pInfo.Name);
            if (newNode.IsActive)
            {
                _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = null;
            }
            _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += new AfterNodeChangedEventHandler(trStruct_AfterActivate);
            _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);
            SelectNode(newNode);
            SetEditActionsState();
            InsertActiveFieldInsteadSelectedText(TreeNodeDragType.CurDocShema, false);
        }

        #region Form Events
        void EditFld()
        {
            // The active tree node decides what is edited: a table group, a table column, or a
            // top-level field.
            UltraTreeNode node = _UCRtfDocDsgnContainer.TreeStruct.ActiveNode;
            RTFTreeNodeKind nodeKind;
            string propName = GetNodePropInfoName(node, out nodeKind);
            // A TableGroup node edits the table property through FormEditTableName. After OK, the
            // form is marked modified and GetProperty is called, and the method returns either way
            // without changing the tree node.
            if (nodeKind == RTFTreeNodeKind.TableGroup)
            {
                var tableInfo = ActualRtfDoc.Class.GetPropertyByName((node.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                if (tableInfo != null)
                {
                    var dlg = new FormEditTableName(tableInfo, false);
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    _DataModified = true;
                    dlg.GetProperty();
                }
                return;
            }
            // Covers a missing node, a node without data, and group nodes, which have no property
            // name.
            if (string.IsNullOrEmpty(propName))
            {
                return;
            }
            PropertyXInfo pInfoParent = null, pInfo = null;
            // A table column is looked up inside its parent table's property, whose name is on the
            // parent node.
            if (nodeKind == RTFTreeNodeKind.TableItm)
            {
                pInfoParent = ActualRtfDoc.Class.GetPropertyByName((node.Parent.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                if (pInfoParent != null)
                {
                    pInfo = pInfoParent.GetPropertyByName(propName) as PropertyXInfo;
                }
            }
            else
            {
                pInfo = ActualRtfDoc.Class.GetPropertyByName(propName) as PropertyXInfo;
            }
            if (pInfo == null)
            {
                return;
            }
            // The dialog edits a clone, so Cancel leaves the original property untouched.
            var newPInfo = ZvitShared.TextControl.PropertyHelper.GetCloneProperty(pInfo);
            // A full edit is allowed only for Simple nodes and for table columns without a
            // Dictionary; every other kind, such as ImgItm or a dictionary-bound column, gets the
            // restricted edit. For example, a TableItm with an empty Dictionary gives simpleEdit
            // false.
            var simpleEdit = !(nodeKind == RTFTreeNodeKind.Simple || (nodeKind == RTFTreeNodeKind.TableItm && string.IsNullOrEmpty(pInfo.Dictionary)));
            var dlg2 = new FormEditRTFField(ActualRtfDoc, newPInfo, simpleEdit);
            if (dlg2.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _DataModified = true;
            newPInfo = dlg2.GetProperty();
            // The restricted edit copies the description, IN_EFORM, the four optional flags (each
            // only when the dialog set it) and CustomDateFormat onto the existing property object.
            // Neither the name nor the registration changes, so document fields stay as they are.
            if (simpleEdit)
            {
                pInfo.Description = newPInfo.Description;
                // стани полів з чеками
                pInfo.ExtendedProperties[IN_EFORM] = newPInfo.ExtendedProperties[IN_EFORM];
                if (newPInfo.ExtendedProperties[ENABLE_TRIADS] != null) pInfo.ExtendedProperties[ENABLE_TRIADS] = newPInfo.ExtendedProperties[ENABLE_TRIADS];
                if (newPInfo.ExtendedProperties[IS_NUMSTR] != null) pInfo.ExtendedProperties[IS_NUMSTR] = newPInfo.ExtendedProperties[IS_NUMSTR];
                if (newPInfo.ExtendedProperties[ENABLE_NEGATIVE_FRMT] != null) pInfo.ExtendedProperties[ENABLE_NEGATIVE_FRMT] = newPInfo.ExtendedProperties[ENABLE_NEGATIVE_FRMT];
                if (newPInfo.ExtendedProperties[FLOAT_FRMT] != null) pInfo.ExtendedProperties[FLOAT_FRMT] = newPInfo.ExtendedProperties[FLOAT_FRMT];
                pInfo.CustomDateFormat = newPInfo.CustomDateFormat;

                node.Text = pInfo.Description;
                return;
            }
            // A full edit swaps the old property for the edited clone, in the class or in the
            // parent table, with sorting off and the affected descriptor reset.
            if (pInfoParent == null)
            {
                SetterClassInfo.RemovePropertyInfo(ActualRtfDoc.Class, pInfo);
                SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, newPInfo);
                SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
                ResetPropertyDescriptor(newPInfo);
            }
            else
            {
                SetterPropertyInfo.RemovePropertyInfo(pInfoParent, pInfo);
                SetterPropertyInfo.AddPropertyInfo(pInfoParent, newPInfo);
                SetterPropertyInfo.SetParam(pInfoParent, "sort", false);
                ResetPropertyDescriptor(pInfoParent);
            }
            // Document fields whose text is the old name wrapped by AddLeftAndRightCharField are
            // re-pointed to the new name, so a rename carries through to the template text.
            foreach (TXTextControl.TextField tmpFld in _UCRtfDocDsgnContainer.TxTC.TextFields)
            {
                if (tmpFld.Text == RtfFieldsHelper.AddLeftAndRightCharField(pInfo.Name))
                {
                    tmpFld.Text = RtfFieldsHelper.AddLeftAndRightCharField(newPInfo.Name);
                }
            }
            node.Text = newPInfo.Description;
            // The node data is rebuilt with the same kind and the new name so that later lookups
            // through GetNodePropInfoName find the replaced property.
            var nd = new RTFTreeNodeData((node.DataKey as RTFTreeNodeData).Kind, newPInfo.Name);
            node.DataKey = nd;
        }

        void EditTempalteInfo()
        {
            // Only the TemplateInfo part is offered to the dialog, and the using block disposes
            // the form on every path.
            var allParts = new List<RTFDocPart> { RTFDocPart.TemplateInfo };
            using (var frm = new FormAddRtfDocTemplate(ActualRtfTmpl, allParts, true, true, false, false))
            {
                frm.SetCaptionTxt("Редагування шаблону");
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // After OK, the side lists are refilled from the document's ExchangeSidesEDRPOU
                // and ExchangeSidesDEPT, with SetChanges passed along, before the form is marked
                // modified.
                _UCRtfDocDsgnContainer.PopulateSides(ActualRtfDoc.ExchangeSidesEDRPOU, ActualRtfDoc.ExchangeSidesDEPT, SetChanges);
                _DataModified = true;
            }
        }

        #endregion Edit
    }
}
