/*
 * Builds and maintains the designer's schema trees: the tree of system fields and reference books,
 * the tree of other templates' schemas, and the structure tree of the document's own properties.
 * LoadRtfFields turns the columns of the system schema tables into PropertyXInfo entries on
 * ActualRtfDoc.Class. While it does so, HandleSystemField uses mapSprIdToGroupIdx so that columns
 * with the same dictionary code get one group index. LoadSysShemaTree and LoadDocsShemaTree create
 * top-level nodes with placeholder children, and LoadSysSprNodeTree and LoadPropInfoDocShema fill
 * a node with its real children. CopyPropFromSysShemaList copies a picked system node into the
 * document, either as a top-level field or as a column of the dynamic table at the caret, and
 * trStruct_AfterActivate moves the text control caret to follow the active structure node.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using TXTextControl;

using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.DocEngine;
using ZvitInterface.RTFDoc;
using ZvitInterface;
using ZvitShared;
using ZvitShared.TextControl;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;
using RTFDsgn_ns = EvreTix.RTFDoc.RTFDsgn;
using static ZvitData.RTFDocDS;

namespace EvreTix.RTFDoc.RTFDsgn
{
    using Utils = ZvitClientInterface.Utils;
    public partial class FormRTFDsgn : FormZBase
    {
        /// <summary>
        /// Returns true when it has selected or added a node, and false when no source property
        /// could be resolved. It first finds the table property that matches the caret's table. It
        /// then resolves the source property according to the node kind, adding it at top level
        /// when no table is active. When a table is active, it clones that property into the table
        /// under a new name.
        /// </summary>
        private bool CopyPropFromSysShemaList(RTFTreeNodeKind fldKindFromSysShemaList, string propInfoNameFromSysShemaList)
        {
            UltraTreeNode currentSysNode = _UCRtfDocDsgnContainer.SysDocsShema.ActiveNode;

            PropertyXInfo propertyTableToAdd = null;
            PropertyXInfo propertyToCopy = null;
            int actualTblID = -1;

            // Only tables whose ID is at or above START_DYN_TBL count as dynamic tables that can
            // receive columns; any other caret position leaves actualTblID at -1.
            bool hasActiveTable = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem() != null &&
                 _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID >= START_DYN_TBL;

            if (hasActiveTable)
            {
                actualTblID = _UCRtfDocDsgnContainer.TxTC.Tables.GetItem().ID;
            }

            if (hasActiveTable)
            {
                // Each Table-typed property is expected to carry a numeric TABLE_ID extended
                // property, which is compared with the caret table's ID.
                foreach (PropertyXInfo propertyTable in ActualRtfDoc.Class.Properties)
                {
                    if (propertyTable.Type == TypeProperty.Table &&
                        Convert.ToInt32(propertyTable.ExtendedProperties[TABLE_ID].ToString()) == actualTblID)
                    {
                        propertyTableToAdd = propertyTable;
                        break;
                    }
                }
            }

            // A caret table with no matching Table property is treated as no table, so the copy
            // falls back to a top-level field.
            hasActiveTable = propertyTableToAdd != null;

            if (fldKindFromSysShemaList == RTFTreeNodeKind.SysField || fldKindFromSysShemaList == RTFTreeNodeKind.Field)
            {
                UltraTreeNode sysFldsNode = FindCreateNode(RTFTreeNodeKind.Fields);
                UltraTreeNode actualNode = null;

                // If the Fields group already has a node for this name, the field is only
                // selected, and the work continues only to copy it into an active table.
                foreach (UltraTreeNode node in sysFldsNode.Nodes)
                {
                    RTFTreeNodeData actualNodeData = node.DataKey as RTFTreeNodeData;

                    if (actualNodeData != null && actualNodeData.Data.ToString() == propInfoNameFromSysShemaList)
                    {
                        actualNode = node;
                        break;
                    }
                }

                if (actualNode != null)
                {
                    SelectNode(actualNode);

                    if (!hasActiveTable)
                        return true;

                    propertyToCopy = (PropertyXInfo)ActualRtfDoc.Class.GetPropertyByName(propInfoNameFromSysShemaList);
                }
                else
                {
                    // For a field not yet in the document, a new property is built; its type comes
                    // from the _SysFldTable column of the same name, so that column must exist.
                    propertyToCopy = new PropertyXInfo();
                    propertyToCopy.Description = currentSysNode.Text;

                    SetterPropertyInfo.SetParam(propertyToCopy, "name", propInfoNameFromSysShemaList);
                    propertyToCopy.MaxLength = 0;

                    TypeProperty type = VisualDocDSConverter.GetPropertyInfoByType(_SysFldTable.Columns[propertyToCopy.Name].DataType);

                    SetterPropertyInfo.SetParam(propertyToCopy, "type", type);

                    if (!hasActiveTable)
                    {
                        SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, propertyToCopy);
                        SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);

                        ResetPropertyDescriptor(propertyToCopy);

                        //блокируем управление выделением кода
                        _UCRtfDocDsgnContainer.TreeStruct.AfterActivate -= new AfterNodeChangedEventHandler(trStruct_AfterActivate);
                        _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate -= new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);

                        // The new node gets a fresh GUID key, and its DataKey holds the Field kind
                        // and the property name, which the lookup above and other tree code match
                        // on.
                        UltraTreeNode newNode = FindCreateNode(RTFTreeNodeKind.Fields).Nodes.Add();
                        newNode.Text = propertyToCopy.Description;
                        newNode.Key = Guid.NewGuid().ToString();
                        newNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Field, propertyToCopy.Name);

                        // If the new node became active while the handlers were detached,
                        // ActiveNode is cleared so that it is not already active when SelectNode
                        // runs after the handlers are back.
                        if (newNode.IsActive)
                            _UCRtfDocDsgnContainer.TreeStruct.ActiveNode = null;

                        _UCRtfDocDsgnContainer.TreeStruct.AfterActivate += new AfterNodeChangedEventHandler(trStruct_AfterActivate);
                        _UCRtfDocDsgnContainer.TreeStruct.BeforeActivate += new BeforeNodeChangedEventHandler(trStruct_BeforeActivate);

                        SelectNode(newNode);

                        // Marks the document as modified so the change counts as unsaved.
                        _DataModified = true;

                        return true;

                    }
                }
            }
            else if (fldKindFromSysShemaList == RTFTreeNodeKind.Spr)
            {
                // For a dictionary column, the parent node of the active system node carries the
                // dictionary code as its Data; without it nothing is added and the method returns
                // false.
                RTFTreeNodeData currentNodeData = _UCRtfDocDsgnContainer.SysDocsShema.ActiveNode.Parent.DataKey as RTFTreeNodeData;

                int cd = -1;

                if (currentNodeData != null)
                {
                    cd = Convert.ToInt32(currentNodeData.Data.ToString());

                    string sprName = string.Empty;
                    int i = 0;
                    // Picks the first free SPRn prefix: if SPR1_CODE and SPR2_CODE already exist,
                    // the loop stops at SPR3.
                    sprName = string.Format("SPR{0}", ++i);

                    while (Utils.FindPropertyInfo(ActualRtfDoc.Class.Properties, sprName + "_CODE") != null)
                    {
                        sprName = string.Format("SPR{0}", ++i);
                    }

                    UltraTreeNode newNode;
                    // AddSpr adds the whole dictionary group and returns its node. Its children
                    // are then searched for the property whose DicFieldName equals the picked
                    // column, so that column becomes the one that is selected and copied.
                    AddSpr(sprName, cd, out newNode);

                    _DataModified = true;

                    foreach (UltraTreeNode node in newNode.Nodes)
                    {
                        RTFTreeNodeData actualNodeData = node.DataKey as RTFTreeNodeData;

                        PropertyXInfo info = (PropertyXInfo)ActualRtfDoc.Class.GetPropertyByName(actualNodeData.Data.ToString());

                        if (info.DicFieldName == propInfoNameFromSysShemaList)
                        {
                            propertyToCopy = info;
                            SelectNode(node);
                            break;
                        }
                    }

                    if (!hasActiveTable)
                        return true;
                }
            }

            // Reached with null when the dictionary branch had no parent code or found no child
            // matching the picked column.
            if (propertyToCopy == null)
                return false;

            // The table column is a clone with its evaluation cleared, so it keeps the type and
            // dictionary settings of the source but no expression.
            PropertyXInfo propertyInTableToAdd = PropertyHelper.GetCloneProperty(propertyToCopy);

            propertyInTableToAdd.Evaluation = string.Empty;
            propertyInTableToAdd.Description = propertyToCopy.Description;

            if (hasActiveTable)
            {
                // Builds the column name from the table name and the source name, with "TAB"
                // replaced by "A": a table TAB1 and a field DATE give A1_DATE. While the name is
                // taken, "1" is appended again, so the next tries are A1_DATE1 and then A1_DATE11.
                string name = propertyTableToAdd.Name + "_" + propertyToCopy.Name;
                name = name.Replace("TAB", "A");
                int _idx = 1;
                while (Utils.FindPropertyInfo(propertyTableToAdd.PropertyTable, name) != null)
                {
                    name += _idx.ToString();
                }
                SetterPropertyInfo.SetParam(propertyInTableToAdd, "name", name);

                if (fldKindFromSysShemaList == RTFTreeNodeKind.Spr)
                {
                    // Dictionary columns get a group index recomputed by GetTableGrpIndex for this
                    // table, so they do not keep the group index of the top-level group they were
                    // cloned from.
                    propertyInTableToAdd.GroupIdx = GetTableGrpIndex(propertyTableToAdd, (int)propertyInTableToAdd.GroupIdx);
                }

                SetterPropertyInfo.AddPropertyInfo(propertyTableToAdd, propertyInTableToAdd);
                SetterPropertyInfo.SetParam(propertyTableToAdd, "sort", false);

                ResetPropertyDescriptor(propertyTableToAdd);

                // Only top-level structure nodes are searched for the table's TableFields node,
                // and each of them is expected to carry an RTFTreeNodeData.
                foreach (UltraTreeNode node in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
                {
                    RTFTreeNodeData data = node.DataKey as RTFTreeNodeData;

                    if (data.Kind == RTFTreeNodeKind.TableFields &&
                        String.CompareOrdinal(data.Data.ToString(), propertyTableToAdd.Name) == 0)
                    {
                        UltraTreeNode newNode = node.Nodes.Add();
                        newNode.Text = propertyInTableToAdd.Description;
                        newNode.Key = Guid.NewGuid().ToString();
                        newNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.TableField, propertyInTableToAdd.Name);

                        SelectNode(newNode);

                        _DataModified = true;
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps a dictionary code to the group index that was the maximum when the first column
        /// with that code was met. Later columns with the same code reuse this entry, so they end
        /// up in one group.
        /// </summary>
        private Dictionary<int, int> mapSprIdToGroupIdx = new Dictionary<int, int>();

        /// <summary>
        /// Main-schema columns become top-level properties through HandleSystemField with no
        /// parent. Every other table of _RTFSysDataSet goes through NewSysTable. Property
        /// descriptors are reset once at the end rather than per field.
        /// </summary>
        private void LoadRtfFields()
        {
            mapSprIdToGroupIdx.Clear();

            foreach (DataColumn coll in _RTFSysFldShema.Columns)
            {
                HandleSystemField(coll, null);
            }

            foreach (DataTable dataTable in _RTFSysDataSet.Tables)
            {
                if (dataTable.TableName == "MAIN")
                    continue;

                // Columns of one code share a group only within MAIN or within one table.
                mapSprIdToGroupIdx.Clear();
                NewSysTable(dataTable);
            }

            ResetPropertyDescriptor(null);
        }

        /// <summary>
        /// If the document already has a property with this column's name, only its max length and
        /// checkbox flag are synced and the name is registered as a system field. Otherwise a new
        /// property is built from the column's caption, type and extended properties. With a null
        /// parent it is added to the document class; otherwise it is added to the given table
        /// property.
        /// </summary>
        private void HandleSystemField(DataColumn coll, PropertyInfo parent)
        {
            PropertyXInfo propertyToChange = ActualRtfDoc.GetPropertyInfoByName(coll.ColumnName) as PropertyXInfo;

            if (propertyToChange != null)
            {
                // DataColumn.MaxLength is -1 for unlimited text, so the check for a value above
                // zero keeps the stored length for unlimited columns.
                short maxLength = (short)coll.MaxLength;

                if (maxLength > 0 && propertyToChange.MaxLength != maxLength)
                {
                    propertyToChange.MaxLength = maxLength;
                    SetterPropertyInfo.SetParam(propertyToChange, "maxlength", maxLength);
                }
                
                if (coll.ExtendedProperties.ContainsKey("checkbox"))
                {
                    propertyToChange.IsCheckBoxType = Convert.ToBoolean(coll.ExtendedProperties["checkbox"]);
                }

                if (!_SystemFields.Contains(coll.ColumnName))
                    _SystemFields.Add(coll.ColumnName);

                return;
            }

            PropertyXInfo propertyXInfo = new PropertyXInfo();
            propertyXInfo.Description = coll.Caption;

            SetterPropertyInfo.SetParam(propertyXInfo, "name", coll.ColumnName);
            propertyXInfo.MaxLength = (short)coll.MaxLength;

            // An unlimited column, with MaxLength -1, is stored as 0.
            if (propertyXInfo.MaxLength < 0)
                propertyXInfo.MaxLength = (short)0;

            TypeProperty type = VisualDocDSConverter.GetPropertyInfoByType(coll.DataType);
            SetterPropertyInfo.SetParam(propertyXInfo, "type", type);

            // A column with a "spr" extended property is bound to a dictionary: the code is
            // formatted into the note and the column's own type becomes the dictionary type.
            if (coll.ExtendedProperties.ContainsKey("spr"))
            {
                int cd = Convert.ToInt32(coll.ExtendedProperties["spr"]);
                propertyXInfo.Note = PropertyHelper.GetFormattedDicName(cd);

                propertyXInfo.DicType = propertyXInfo.Type;

                // Example: the first column with code 5 meets a maximum group index of 3, so 3 is
                // stored for code 5 and the column gets group 4. A second column with code 5 also
                // gets 4, even if the maximum has grown since. PREV_GRP_INDX keeps the same value.
                if (propertyXInfo.GroupIdx == null || propertyXInfo.GroupIdx < 0)
                {
                    int prevGrpIndx;

                    if (mapSprIdToGroupIdx.ContainsKey(cd))
                    {
                        prevGrpIndx = mapSprIdToGroupIdx[cd];
                    }
                    else
                    {
                        prevGrpIndx = ActualRtfDoc.GetMaxGrpIndex();

                        mapSprIdToGroupIdx.Add(cd, prevGrpIndx);
                    }

                    propertyXInfo.ExtendedProperties[PREV_GRP_INDX] = prevGrpIndx + 1;

                    propertyXInfo.GroupIdx = prevGrpIndx + 1;
                }

                SetterPropertyInfo.SetParam(propertyXInfo, "dictionary", cd.ToString());
                // A column marked with "spr" must also carry "sprname", whose value becomes the
                // dictionary field name matched later in CopyPropFromSysShemaList.
                propertyXInfo.DicFieldName = coll.ExtendedProperties["sprname"].ToString();
            }

            if (coll.ExtendedProperties.Contains("isnumstr"))
            {
                propertyXInfo.ExtendedProperties.Add(IS_NUMSTR, coll.ExtendedProperties["isnumstr"]);
            }

            propertyXInfo.ExtendedProperties.Add(VISIBLE, coll.ExtendedProperties[VISIBLE]);
            propertyXInfo.ExtendedProperties.Add(ETYPE, coll.ExtendedProperties["type"]);

            if (coll.ExtendedProperties.ContainsKey("checkbox"))
            {
                propertyXInfo.IsCheckBoxType = Convert.ToBoolean(coll.ExtendedProperties["checkbox"]);
            }

            if (coll.ExtendedProperties.ContainsKey("checkbox"))
            {
                propertyXInfo.IsCheckBoxType = Convert.ToBoolean(coll.ExtendedProperties["checkbox"]);
            }

            // When the column has no IN_EFORM setting, it takes the VISIBLE value copied above.
            if (coll.ExtendedProperties.Contains(IN_EFORM))
            {
                propertyXInfo.ExtendedProperties[IN_EFORM] = coll.ExtendedProperties[IN_EFORM];
            }
            else
            {
                propertyXInfo.ExtendedProperties[IN_EFORM] = propertyXInfo.ExtendedProperties[VISIBLE];
            }

            if (parent == null)
            {
                SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, propertyXInfo);
                SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
            }
            else
            {
                SetterPropertyInfo.AddPropertyInfo(parent, propertyXInfo);
                SetterPropertyInfo.SetParam(parent, "sort", false);
            }
            // Each column name is recorded in _SystemFields once, whether the property was new or
            // already present.
            if (!_SystemFields.Contains(coll.ColumnName))
                _SystemFields.Add(coll.ColumnName);
        }

        /// <summary>
        /// Adds one node per template of every part to the other-templates tree. The Reports part
        /// is skipped only when the parent template belongs to SystemTemplates or
        /// FinalReportSystemTemplates.
        /// </summary>
        private void LoadDocsShemaTree()
        {
            foreach (RDPARTRow rdPart in _RdParts)
            {
                if (ParentRtfTmpl.RTFPart != RTFDocPart.SystemTemplates && ParentRtfTmpl.RTFPart != RTFDocPart.FinalReportSystemTemplates || rdPart.CODE != (int)RTFDocPart.Reports)
                {
                    foreach (var tmpl in ObjHelper.GetRTFTmpl.GetTemplates((int)Client.Globals.CurrentFirm, (RTFDocPart)rdPart.CODE))
                    {
                        // The template being edited is left out unless DocTempalte is set. Each
                        // node stores the template char code in Tag and its GUID, or null, in
                        // DataKey.
                        if (DocTempalte || tmpl.CODE != ActualRtfTmpl.TmplDS.RDTEMPLATE[0].CODE)
                        {
                            string name = string.Format("[{0}] - {1}", tmpl.CHARCODE, tmpl.NAME);
                            UltraTreeNode ntree = new UltraTreeNode(Guid.NewGuid().ToString(), name);
                            ntree.Tag = tmpl.CHARCODE;
                            ntree.DataKey = tmpl.IsGUIDNull() ? null : tmpl.GUID;

                            if (tmpl.ISUSER)
                                ntree.Override.NodeAppearance.ForeColor = ZvitColors.RecSysRecord;

                            _UCRtfDocDsgnContainer.TreeDocsShema.Nodes.Add(ntree);

                            // A blank child whose Tag is DBNull gives the node an expander before
                            // the template's fields are loaded.
                            UltraTreeNode ntreedum = new UltraTreeNode(Guid.NewGuid().ToString(), string.Empty);
                            ntreedum.Tag = DBNull.Value;
                            ntree.Nodes.Add(ntreedum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the named template, builds its field tree under parentNode and stores the template
        /// data in parentNode.Tag. It then hides each field node whose field does not occur in the
        /// template's RTF text.
        /// </summary>
        private void LoadPropInfoDocShema(UltraTreeNode parentNode, string tmplShemaCharCode, string guid)
        {
            ZRTFTemplateImplData tmplData = null;

            try
            {
                Cursor = Cursors.WaitCursor;
                _UCRtfDocDsgnContainer.TreeDocsShema.BeginUpdate();

                tmplData = ObjHelper.GetRTFTmpl.OpenRTFTemplate(tmplShemaCharCode, Client.Globals.CurrentFirm, guid, Client.Globals.UserID, null);

                foreach (RDPARTRow rdPart in _RdParts)
                {
                    if (rdPart.CODE == tmplData.FormPart)
                    {
                        tmplData.PartName = rdPart.NAME;
                    }
                }

                DataTable shema;
                // A template of the same part reuses the loaded schema. Any other part fetches its
                // schema into _RTFSysDataSet, replacing the data set that LoadRtfFields reads.
                if (tmplData.RTFPart == ActualRtfTmpl.RTFPart)
                {
                    shema = _RTFSysFldShema;
                }
                else
                {
                    _RTFSysDataSet = ObjHelper.GetRTFTmpl.GetSysFldShema(tmplData.RTFPart, null);
                    shema = _RTFSysDataSet.Tables["MAIN"];
                }

                LoadFieldsTree(tmplData.RtfDocTmpl, parentNode.Nodes, _SysFldTable, shema);
                parentNode.Tag = tmplData;

                // A temporary TextControl is created and loaded with the template's RTF, treating
                // null content as empty, so that its text fields can be listed; it is disposed
                // when the block ends.
                using (TextControl tx = new TextControl())
                {
                    tx.CreateControl();

                    string docContent = tmplData.RtfDocTmpl.RTFReport.RTFShema;

                    if (docContent == null)
                        docContent = string.Empty;

                    tx.Load(docContent, StringStreamType.RichTextFormat);

                    List<string> fieldList = new List<string>();

                    foreach (TextField textFld in tx.TextFields)
                    {
                        if (!fieldList.Contains(textFld.Text))
                            fieldList.Add(textFld.Text);
                    }

                    foreach (UltraTreeNode node in parentNode.Nodes)
                    {
                        int invisibleNodesCount = 0;

                        foreach (UltraTreeNode childNode in node.Nodes)
                        {
                            RTFTreeNodeData childNodeData = childNode.DataKey as RTFTreeNodeData;

                            if (childNodeData != null && RTFTreeNodeFields.Contains(childNodeData.Kind))
                            {
                                string nodeCode = childNodeData.Data as string;

                                if (nodeCode != null)
                                {
                                    bool exists = false;

                                    foreach (string textFldFBack in fieldList)
                                    {
                                        // Node codes are stored without delimiters, so each code
                                        // is wrapped in the field delimiter characters before it
                                        // is compared with the field text.
                                        if (RtfFieldsHelper.AddLeftAndRightCharField(nodeCode) == textFldFBack)
                                        {
                                            exists = true;
                                            break;
                                        }

                                    }

                                    if (!exists)
                                    {
                                        childNode.Visible = false;
                                        invisibleNodesCount++;
                                    }
                                }
                            }
                        }

                        // A group whose children are all hidden is recolored as not used; this
                        // also happens to a group with no children, where both counts are 0.
                        if (node.Nodes.Count == invisibleNodesCount)
                        {
                            node.Override.NodeAppearance.ForeColor = ZvitColors.RecNotUsed;
                        }
                    }
                }
            }
            finally
            {
                // The tree update and the cursor are restored even when opening the template
                // throws.
                _UCRtfDocDsgnContainer.TreeDocsShema.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lists the firm fields from the first row of _SysFldTable under the Fields node, leaving
        /// out FIRM_YO and FIRM_FO. It then adds one node per reference book. Each reference-book
        /// node has a placeholder child with no DataKey, which LoadSysSprNodeTree recognizes and
        /// replaces.
        /// </summary>
        private void LoadSysShemaTree()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("cd", typeof(string)));
            dataTable.Columns.Add(new DataColumn("nm", typeof(string)));
            dataTable.Columns.Add(new DataColumn("val", typeof(string)));

            // _SysFldTable must hold at least one row, because the field values come from its
            // first row.
            DataRow valuesRow = _SysFldTable.Rows[0];

            foreach (DataColumn fldFirm in _SysFldTable.Columns)
            {
                if (fldFirm.ColumnName.StartsWith("FIRM_") && fldFirm.ColumnName != "FIRM_YO" && fldFirm.ColumnName != "FIRM_FO")
                {
                    dataTable.Rows.Add(
                        new object[]
						{
						fldFirm.ColumnName,
						fldFirm.Caption,
						valuesRow[fldFirm.ColumnName],
						});
                }
            }

            UltraTreeNode ndeFirms = FindCreateNode(RTFTreeNodeKind.Fields, _UCRtfDocDsgnContainer.SysDocsShema.Nodes);

            foreach (DataRow row in dataTable.Rows)
            {
                UltraTreeNode firmNd = ndeFirms.Nodes.Add();
                firmNd.Text = row["nm"].ToString();
                firmNd.Key = Guid.NewGuid().ToString();
                SysShemaSysNodeData data = new SysShemaSysNodeData();

                data.CollCaption = row["nm"].ToString();
                data.CollName = row["cd"].ToString();

                // Unlike the structure tree, these nodes hold a SysShemaSysNodeData with the
                // column name and caption rather than a plain name.
                firmNd.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Field, data);
            }
            ndeFirms.ExpandAll();

            IRefBook refBook = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;

            foreach (var sprName in refBook.GetZvitSprList())
            {
                string cd = sprName.Key;
                string name = sprName.Value["name"];

                UltraTreeNode ndeSpr = _UCRtfDocDsgnContainer.SysDocsShema.Nodes.Add();
                ndeSpr.Text = name;
                ndeSpr.Key = Guid.NewGuid().ToString();
                ndeSpr.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.SprFields, cd);

                UltraTreeNode ndeEmpty = ndeSpr.Nodes.Add();
                ndeEmpty.Text = "Пусто";
                ndeEmpty.Key = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Fills a reference-book node with one child per column of the dictionary given by cd. It
        /// does this only if the node is empty or still holds the placeholder.
        /// </summary>
        private void LoadSysSprNodeTree(UltraTreeNode parentNode, int cd)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Exactly one child with no DataKey is the placeholder, so it is removed and the
                // columns are loaded. Any other non-empty child list means the node was already
                // filled, and nothing is done.
                if (parentNode.Nodes.Count == 1 && parentNode.Nodes[0].DataKey == null)
                    parentNode.Nodes.Clear();
                else if (parentNode.Nodes.Count > 0)
                    return;


                string sprName;
                // Column captions become node text. Each node keeps the dictionary ID, its name
                // returned through sprName, and the column name and type for later copying.
                foreach (DataColumn coll in ObjHelper.GetRefBook.GetSpr(cd, null, Client.Globals.CurrentFirm, true, false, true, out sprName).Columns)
                {
                    UltraTreeNode newNode = parentNode.Nodes.Add();
                    newNode.Text = coll.Caption;
                    newNode.Key = Guid.NewGuid().ToString();
                    SysShemaSprNodeData data = new SysShemaSprNodeData();

                    data.SprID = cd;
                    data.SprDesc = sprName;
                    data.CollCaption = coll.Caption;
                    data.CollName = coll.ColumnName;
                    data.CollType = coll.DataType;

                    newNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Spr, data);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Action states and property inputs are refreshed for every activation. The caret is moved
        /// only in the Template view, only while _SkipSelectTxTextFldIndx is not positive, and only
        /// when a DsgnRtfPropInfoProvider is being edited.
        /// </summary>
        private void trStruct_AfterActivate(object sender, NodeEventArgs e)
        {
            SetEditActionsState();
            SetInputForNodeProps();

            if (_CurrentView != ViewKind.Template)
                return;

            if (_SkipSelectTxTextFldIndx > 0)
                return;

            if (_EditPropHandler.PropProvider != null &&
                _EditPropHandler.PropProvider is DsgnRtfPropInfoProvider)
            {
                try
                {
                    // The text control's handlers are detached so that moving the caret here does
                    // not run them; the outer finally attaches them again even if a step throws.
                    _UCRtfDocDsgnContainer.TxTC.InputPositionChanged -= new System.EventHandler(txTextControl_InputPositionChanged);
                    _UCRtfDocDsgnContainer.TxTC.TextFieldEntered -= new TXTextControl.TextFieldEventHandler(txTC_TextFieldEntered);
                    _UCRtfDocDsgnContainer.TxTC.TextFieldClicked -= new TXTextControl.TextFieldEventHandler(txTC_TextFieldClicked);

                    // A field's text is the property name wrapped in the field delimiter
                    // characters, so this string finds the field belonging to the active node.
                    string txFldValue = String.Concat(RtfFieldsHelper.FieldLeftChar,
                        ((DsgnRtfPropInfoProvider)_EditPropHandler.PropProvider).NewPropInfo.Name, RtfFieldsHelper.FieldRightChar);

                    TextField selectedField = _UCRtfDocDsgnContainer.TxTC.TextFields.GetItem();

                    foreach (TextField textField in _UCRtfDocDsgnContainer.TxTC.TextFields)
                    {
                        if (txFldValue == textField.Text)
                        {
                            // The caret is moved only when no field is selected or a different
                            // field is selected, which leaves a caret already in this field
                            // untouched.
                            if (selectedField != null && selectedField.Text != txFldValue || selectedField == null)
                            {
                                // Walks down through nested ContainerControl.ActiveControl values
                                // to the innermost focused control, which the finally below
                                // restores after the text control scrolls and selects.
                                Control activeControl = this.ActiveControl;

                                while (activeControl != null)
                                {
                                    if (activeControl is ContainerControl && ((ContainerControl)activeControl).ActiveControl != null)
                                    {
                                        activeControl = ((ContainerControl)activeControl).ActiveControl;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                try
                                {
                                    textField.ScrollTo();
                                    _UCRtfDocDsgnContainer.TxTC.Select(textField.Start, 0);
                                    // The loop stops after the first matching field, so only its
                                    // first occurrence in the text is scrolled to and selected.
                                    break;
                                }
                                finally
                                {
                                    if (activeControl != null)
                                        this.ActiveControl = activeControl;
                                }

                            }
                        }
                    }
                }
                finally
                {
                    _UCRtfDocDsgnContainer.TxTC.InputPositionChanged += new System.EventHandler(txTextControl_InputPositionChanged);
                    _UCRtfDocDsgnContainer.TxTC.TextFieldEntered += new TXTextControl.TextFieldEventHandler(txTC_TextFieldEntered);
                    _UCRtfDocDsgnContainer.TxTC.TextFieldClicked += new TXTextControl.TextFieldEventHandler(txTC_TextFieldClicked);
                }
            }

        }
    }
}
