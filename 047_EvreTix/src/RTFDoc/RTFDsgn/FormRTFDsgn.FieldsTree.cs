/*
 * Supplies the designer form's state checks, static helpers and field-tree builder. DocTempalte
 * and ParentDocTempalte test whether a template dataset holds cards but no template rows, and
 * Modified combines the change flags of the editors and child controls. LoadFieldsTree orders a
 * document class's properties by the schema table's columns and hangs each visible one under a
 * table, dictionary or kind folder. The rest toggles read-only mode, bolds tree nodes for fields
 * found in the text, asks whether to save when closing, and drops text fields whose names match no
 * property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using Infragistics.Win.UltraWinEditors;
using ZvitShared;
using MELVILIA.Document.MetaInfo;
using ZvitShared.TextControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinToolbars;
using ZvitShared.Resource;
using ZvitInterface.RTFDoc;
using ZvitShared.TextControl.RTFFieldPropsHandlers;
using MELVILIA.Document.Setter;

namespace EvreTix.RTFDoc.RTFDsgn
{
	/// <summary>
	/// Описание формы дизайнера RTF по данным.
	/// </summary>
	public partial class FormRTFDsgn : ZvitClientInterface.FormZBase
	{
		#region Property


		#region Template Row Info

		/// <summary>
		/// Признак, что типовой шаблон
		/// </summary>
		// Признак, чс шаблон поместили в документ
		public Boolean DocTempalte
		{
			get
			{
				// True only when the dataset has no RDTEMPLATE rows and at least one RDCARD row,
				// so an empty dataset gives false.
				return ActualRtfTmpl.TmplDS.RDTEMPLATE.Count == 0 && ActualRtfTmpl.TmplDS.RDCARD.Count > 0;
			}
		}
		public Boolean ParentDocTempalte
		{
			get
			{
				// Same test as DocTempalte, applied to the parent template's dataset.
				return ParentRtfTmpl.TmplDS.RDTEMPLATE.Count == 0 && ParentRtfTmpl.TmplDS.RDCARD.Count > 0;
			}
		}
		#endregion
		/// <summary>
		/// Признак, что данные были изменены.
		/// </summary>
		public Boolean Modified
		{
			get
			{
				// Any single flag makes the form modified. The trailing && chain binds tighter
				// than ||, so a null handler or provider yields false for that part instead of
				// throwing.
				return edCharCode.Modified || edCaption.Modified || edComment.Modified || _TxFileHandler.DocumentDirty ||
					_DataModified || MOrientedModified || OpPlanningModified || _DocPropModofied ||
					_NumerationModified || _SchemeModified ||
					_EditPropHandler != null && _EditPropHandler.PropProvider != null && _EditPropHandler.PropProvider.Modified;
			}
		}
		public bool MOrientedModified
		{
			get
			{
				// A control that was never created counts as unmodified.
				if (_UCMOriented == null)
					return false;
				return _UCMOriented.Modified;
			}
		}
		public bool OpPlanningModified
		{
			get
			{
				// As with MOrientedModified, an absent control reports no changes.
				if (_UCOpPlanning == null)
					return false;
				return _UCOpPlanning.Modified;
			}
		}
		#endregion




        #region Helper

        internal static Object GetDefaultValForPropType(PropertyInfo pInfo)
        {
            TypeProperty type = pInfo.Type;
            // Dictionary properties take the default of their underlying DicType, e.g. a
            // dictionary over TT_LONG gets 1L.
            if (type == TypeProperty.TT_DICTIONARY)
                type = pInfo.DicType;
            if (type == TypeProperty.TT_FLOAT)
                return (Object)1.0;
            if (type == TypeProperty.TT_LONG)
                return (Object)1L;
            if (type == TypeProperty.TT_DATE || type == TypeProperty.TT_DATETIME || type == TypeProperty.TT_DATEVR)
                return (Object)DateTime.Now;
            if (type == TypeProperty.TT_STR)
                return (Object)String.Empty;
            // Every other type, including a dictionary whose DicType matches none of the cases
            // above, gets null.
            return (Object)null;
        }

        internal static String GetTPFieldText(PropertyInfo pi)
		{
			// Builds a multi-line description of the property: description, name and data type
			// lines, then optional format and formula lines, each ending with CRLF.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(ZvitShared.Resource.RTFDsg.TPDescr);
			stringBuilder.Append("  ");
			stringBuilder.Append(pi.Description);
			stringBuilder.Append("\r\n");
			stringBuilder.Append(ZvitShared.Resource.RTFDsg.TPNm);
			stringBuilder.Append(" ");
			stringBuilder.Append(pi.Name);
			stringBuilder.Append("\r\n");
			stringBuilder.Append(ZvitShared.Resource.RTFDsg.TPDataType);
			stringBuilder.Append("     ");
			// The checkbox flag is checked before Type, so a checkbox is shown as boolean whatever
			// its storage type. A type matching no branch leaves the data type line with only its
			// label.
			if (pi.IsCheckBoxType.HasValue && pi.IsCheckBoxType.Value)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTBool);
			else if (pi.Type == TypeProperty.TT_STR)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTStr);
			else if (pi.Type == TypeProperty.TT_FLOAT)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTNum);
			else if (pi.Type == TypeProperty.TT_DATE || pi.Type == TypeProperty.TT_DATETIME)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTDate);
			else if (pi.Type == TypeProperty.TT_DATEVR)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTTime);
			else if (pi.Type == TypeProperty.TT_LONG)
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.DTLong);
			stringBuilder.Append("\r\n");
			if (!String.IsNullOrEmpty(pi.CustomDateFormat))
			{
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.TPFormat);
				stringBuilder.Append("        ");
				// Parentheses in the format are shown as double quotes, so (dd.MM) is displayed as
				// "dd.MM".
				stringBuilder.Append(pi.CustomDateFormat.Replace('(', '"').Replace(')', '"'));
				stringBuilder.Append("\r\n");
			}
			if (!String.IsNullOrEmpty(pi.Evaluation))
			{
				stringBuilder.Append(ZvitShared.Resource.RTFDsg.TPFormula);
				stringBuilder.Append("       ");
				stringBuilder.Append(pi.Evaluation);
				stringBuilder.Append("\r\n");
			}
			return stringBuilder.ToString();
		}

		private static String TxControlGetRtf(TXTextControl.TextControl tc)
		{
			String ret;
			// Saves the whole control content into a string in RTF format.
			tc.Save(out ret, TXTextControl.StringStreamType.RichTextFormat);
			return ret;
		}


		private static UltraTreeNode FindCreateTableNode(String tableName, TreeNodesCollection shemaTreeNodesColl)
		{
			UltraTreeNode tableNode;
			RTFTreeNodeData nddata;
			// Scans only the direct nodes of the given collection and matches TableGroup nodes by
			// an ordinal, case-sensitive comparison with the table name held in the node data.
			foreach (UltraTreeNode node in shemaTreeNodesColl)
			{
				nddata = node.DataKey as RTFTreeNodeData;
				if (nddata != null)
				{
					if (nddata.Kind == RTFTreeNodeKind.TableGroup)
					{
						if (String.CompareOrdinal(nddata.Data.ToString(), tableName) == 0)
							return node;
					}
				}
			}
			// With no match, a new group is appended. Its Key is a fresh GUID, so later lookups
			// depend on DataKey, not on Key.
			tableNode = shemaTreeNodesColl.Add();
			tableNode.Key = Guid.NewGuid().ToString();
			tableNode.Text = String.Format(ZvitShared.Resource.RTFDsg.TableGroup, tableName);
			tableNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.TableGroup, tableName);
			return tableNode;
		}

		private static void LoadFieldsTree(RTFDocument rtfDoc, TreeNodesCollection parentNodeColl, DataTable sysTable, DataTable rtfSysFldShemaTable)
		{
			Boolean addNode;
			Dictionary<String, UltraTreeNode> allDicts = new Dictionary<String, UltraTreeNode>();
			List<PropertyXInfo> sortPropInfos = new List<PropertyXInfo>();
			//Сортируем все свойства так как они должны быть в номерном документе
			foreach (DataColumn colName in rtfSysFldShemaTable.Columns)
			{
				foreach (PropertyXInfo propInfo in rtfDoc.Class.Properties)
				{
					if (colName.ColumnName == propInfo.Name)
					{
						sortPropInfos.Add(propInfo);
					}
				}
			}
			foreach (PropertyXInfo propInfo in rtfDoc.Class.Properties)
			{
				// The remaining properties follow in class order, so every property appears in the
				// list exactly once.
				if (!sortPropInfos.Contains(propInfo))
				{
					sortPropInfos.Add(propInfo);
				}
			}
			// Maps a dictionary id to the group index assigned to it during this call, so later
			// properties bound to the same dictionary join the same group.
			Dictionary<int, Int32> refBookGroups = new Dictionary<int, Int32>();
			foreach (var pInfo in sortPropInfos)
			{
				UltraTreeNode node;
				addNode = true;
				var propInfo = pInfo;
				if (rtfSysFldShemaTable.Columns.Contains(pInfo.Name))
				{
					DataColumn shColMeta = rtfSysFldShemaTable.Columns[propInfo.Name];
					// The schema column's caption and IN_EFORM mark overwrite the property's own
					// values.
					if (propInfo.Description != shColMeta.Caption)
					{
						propInfo.Description = shColMeta.Caption;
					}
					if (shColMeta.ExtendedProperties.Contains(IN_EFORM))
					{
						propInfo.ExtendedProperties[IN_EFORM] = shColMeta.ExtendedProperties[IN_EFORM];
					}
					// The dictionary binding is re-derived only when the property and the schema
					// column disagree on having "spr". When the schema has it, the column must
					// also carry "sprname".
					if (propInfo.ExtendedProperties.Contains("spr") != shColMeta.ExtendedProperties.Contains("spr"))
					{
						if (shColMeta.ExtendedProperties.ContainsKey("spr"))
						{
							int sprId = Convert.ToInt32(shColMeta.ExtendedProperties["spr"]);
							var sprInfo = ObjHelper.GetRefBook.GetZvitSprConfigById(sprId);
							propInfo.Note = sprInfo.NameDictionary;
							propInfo.DicType = propInfo.Type;
							SetterPropertyInfo.SetParam(propInfo, "dictionary", sprId.ToString());
							propInfo.DicFieldName = shColMeta.ExtendedProperties["sprname"].ToString();
							int groupIdxForGroup;
							if (!refBookGroups.TryGetValue(sprId, out groupIdxForGroup))
							{
								//первый раз создан справочник
								foreach (PropertyXInfo refBookPropInfo in rtfDoc.Class.Properties)
								{
									if (refBookPropInfo.GroupIdx != null && 0 <= refBookPropInfo.GroupIdx)
									{
										int refBookIdUsedSearching;
										if (int.TryParse(refBookPropInfo.Dictionary, out refBookIdUsedSearching))
										{
											groupIdxForGroup = refBookPropInfo.GroupIdx.Value;
											refBookGroups[sprId] = groupIdxForGroup;
											if (refBookIdUsedSearching == sprId)
											{
												if (propInfo.GroupIdx == groupIdxForGroup)
													break;
												propInfo.GroupIdx = refBookPropInfo.GroupIdx;
												break;
											}
										}
									}
								}
							}
							else if (propInfo.GroupIdx != groupIdxForGroup)
							{
								propInfo.GroupIdx = groupIdxForGroup;
							}
						}
						// Whenever the binding disagreement was found, the class's "sort"
						// parameter is switched off.
						SetterClassInfo.SetParam(rtfDoc.Class, "sort", false);
					}
				}

				// A VISIBLE extended property decides whether a node is added. Without it the
				// property is shown.
				if (propInfo.ExtendedProperties.Contains(VISIBLE))
				{
					addNode = Convert.ToBoolean(propInfo.ExtendedProperties[VISIBLE]);
				}
				if (addNode)
				{
					if (propInfo.Type == TypeProperty.TT_PROPERTYTABLE)
					{
						// A table property gets one group node per table name, with one child per
						// column of that table.
						var tableNode = FindCreateTableNode(propInfo.Name, parentNodeColl);
						foreach (PropertyXInfo tableField in propInfo.PropertyTable)
						{
							node = tableNode.Nodes.Add();
							node.Text = tableField.Description;
							node.Key = Guid.NewGuid().ToString();
							node.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.TableField, tableField.Name);
						}
					}
					else if (!String.IsNullOrEmpty(propInfo.Dictionary))
					{
						// Dictionary must be numeric here or Convert throws. The folder key is the
						// id followed by a non-negative group index: id 12 in group 3 gives "123",
						// while no group or a negative one gives "12".
						Int32 sprId = Convert.ToInt32(propInfo.Dictionary);
						String nodeKey = sprId.ToString();
						if (propInfo.GroupIdx != null)
						{
							if (-1 < propInfo.GroupIdx)
								nodeKey += propInfo.GroupIdx;
						}
						UltraTreeNode dictionaryNode = null;
						if (!allDicts.ContainsKey(nodeKey))
						{
							String sprDesc = PropertyHelper.GetFormattedDicName(sprId);
							dictionaryNode = parentNodeColl.Add();
							// Folders are created once per key and cached in allDicts, so fields
							// of the same dictionary and group share one folder.
							dictionaryNode.Text = String.Format(FORMAT_SPRNAME, sprDesc, propInfo.GroupIdx);
							dictionaryNode.Key = Guid.NewGuid().ToString();
							// A missing group index is stored as -1 in the folder data.
							dictionaryNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Dictionary, new DictionaryInfo(sprId, propInfo.GroupIdx == null ? -1 : propInfo.GroupIdx, sprDesc));
							allDicts.Add(nodeKey, dictionaryNode);
						}
						else
							dictionaryNode = allDicts[nodeKey];
						if (dictionaryNode != null)
						{
							UltraTreeNode curNode = dictionaryNode.Nodes.Add();
							// The schema column caption, when present, takes precedence over the
							// property description.
							if (rtfSysFldShemaTable.Columns.Contains(propInfo.Name))
							{
								curNode.Text = rtfSysFldShemaTable.Columns[propInfo.Name].Caption;
							}
							else
								curNode.Text = propInfo.Description;
							curNode.Key = Guid.NewGuid().ToString();
							curNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.DictionaryField, propInfo.Name);
						}
					}
					else
					{
						RTFTreeNodeKind groupNodeKind;
						RTFTreeNodeKind nodeKind;
						// The folder kind comes from the first match: system table column, schema
						// column, IMGFIELD prefix, otherwise default. A name present in both
						// tables is treated as a system field.
						if (sysTable.Columns.Contains(propInfo.Name))
						{
							groupNodeKind = RTFTreeNodeKind.SystemFolder;
							nodeKind = RTFTreeNodeKind.SystemField;
						}
						else if (rtfSysFldShemaTable.Columns.Contains(propInfo.Name))
						{
							groupNodeKind = RTFTreeNodeKind.SchemaFolder;
							nodeKind = RTFTreeNodeKind.SchemaField;
						}
						else if (propInfo.Name.StartsWith("IMGFIELD"))
						{
							groupNodeKind = RTFTreeNodeKind.ImageFolder;
							nodeKind = RTFTreeNodeKind.ImageField;
						}
						else
						{
							groupNodeKind = RTFTreeNodeKind.DefaultFolder;
							nodeKind = RTFTreeNodeKind.DefaultField;
						}
						// The folder for the chosen kind is obtained from FindCreateNode within
						// the same top-level collection.
						UltraTreeNode typeFolder = FindCreateNode(groupNodeKind, parentNodeColl);
						node = typeFolder.Nodes.Add();
						if (rtfSysFldShemaTable.Columns.Contains(propInfo.Name))
						{
							node.Text = rtfSysFldShemaTable.Columns[propInfo.Name].Caption;
						}
						else
							node.Text = propInfo.Description;
						node.Key = Guid.NewGuid().ToString();
						node.DataKey = new RTFTreeNodeData(nodeKind, propInfo.Name);
					}
				}
			}
		}

		#endregion


		public void PerformEdit(Boolean allow)
		{
			// Passing false hides the toolbar, tabs and attachment buttons. Passing true only
			// clears the read-only flags and does not show those items again.
			edComment.ReadOnly = edCaption.ReadOnly = edCharCode.ReadOnly = !allow;
			if (!allow)
			{
				// Toolbars and tabs are addressed by fixed index positions, so reordering them in
				// the designer changes what gets hidden.
				tbManager.Toolbars[2].Visible = false;
				uTabStripStages.Tabs[0].Visible = false;
				uTabStripStages.Tabs[4].Visible = false;
				uTabStripStages.Tabs[5].Visible = false;
				uTabStripStages.Tabs[6].Visible = false;
				_UCRtfDocDsgnContainer.BtAddNewDogDod.Visible = false;
				_UCRtfDocDsgnContainer.BtAddExistingDogDod.Visible = false;
				_UCRtfDocDsgnContainer.BtAddCalend.Visible = false;
				_UCRtfDocDsgnContainer.BtDeleteDod.Visible = false;
			}
		}

		/// <summary>
		/// Применение раскраски пока рассмотренных полей в тексте
		/// </summary>
		private void LightFieldsInTree()
		{
			// Highlighting applies only in template view. Other views leave the tree as it is.
			if (_CurrentView != ViewKind.Template)
			{
				return;
			}
			// Resets bold on the top-level nodes and their direct children only, then bolds
			// entries via BoldTreeField for the text of each field present in the document.
			foreach (var treeStructNode in _UCRtfDocDsgnContainer.TreeStruct.Nodes)
			{
				foreach (var nodeInScheme in treeStructNode.Nodes)
				{
					nodeInScheme.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
				}
				treeStructNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
			}
			foreach (TXTextControl.TextField field in _UCRtfDocDsgnContainer.TxTC.TextFields)
			{
				this.BoldTreeField(field.Text);
			}
		}

		private void FormRTFDsgn_FormClosing(
			object sender,
			FormClosingEventArgs e)
		{
			// When confirmation is turned off, the form closes with no prompt and SaveSettings is
			// not reached.
			if (this.withoutConfiramation)
				return;
			// A new document prompts even when nothing was changed.
			if (this.Modified || this._IsNewDoc)
			{
				DialogResult str = MsgBox.Show(ZvitShared.Resource.RTFDsg.SaveQueryMsg, Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (str == DialogResult.Yes)
				{
					// Yes closes only if Save returns OK, otherwise closing is cancelled. No
					// closes with DialogResult.No. Cancel or dismissing the dialog keeps the form
					// open.
					if (this.Save() != DialogResult.OK)
						e.Cancel = true;
					else
						this.DialogResult = DialogResult.OK;

				}
				else if (str != DialogResult.No)
					e.Cancel = true;
				else
					this.DialogResult = str;
			}
			// Runs even when closing was cancelled above.
			this._UCRtfDocDsgnContainer.SaveSettings();
		}
		/// <summary>
		/// удаление из текста документа полей, которых нет на схеме документа
		/// согласно рапследованию ошибок при неверных настойках печати документа
		/// </summary>
		private void ClearUnusedFiedls()
		{
			// Fields are collected first and removed afterwards, because removing them from
			// TextFields inside the foreach would alter the collection being enumerated.
			List<TXTextControl.TextField> removeble = new List<TXTextControl.TextField>();
			List<IDocumentTable> c = null;
			RTFDocument rtfDoc = this.ActualRtfDoc;
			foreach (TXTextControl.TextField tf in _UCRtfDocDsgnContainer.TxTC.TextFields)
			{
				// Fields reporting a length of -1 are skipped and never removed.
				if (tf.Length == -1) continue;
				// Marker characters are stripped before lookup. A field whose name is empty after
				// stripping is removed.
				String text = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(tf.Text);
                if (String.IsNullOrEmpty(text))
                {
                    removeble.Add(tf);
                    continue;
                }
				// Looks up the name among class properties first, then among the columns of table
				// properties.
				var propertyInfo = rtfDoc.Class.GetPropertyByName(text);
				if (propertyInfo == null)
				{
					// The table list is built lazily on the first unmatched field. While it is
					// built, every table is added but only the first match is kept, and later
					// misses reuse the cached list.
					if (c == null)
					{
						c = new List<IDocumentTable>();
						foreach (PropertyInfo property in rtfDoc.Properties)
						{
							if (property.Type == TypeProperty.TT_PROPERTYTABLE)
							{
								IDocumentTable documentTable = rtfDoc.GetTable(property.Name);
								c.Add(documentTable);
								if (propertyInfo == null)
									propertyInfo = documentTable.GetPropertyByName(text);
							}
						}
					}
					else
					{
						foreach (IDocumentTable documentTable in c)
						{
							propertyInfo = documentTable.GetPropertyByName(text);
							if (propertyInfo != null)
								break;
						}
					}
				}
				if (propertyInfo == null)
				{
					removeble.Add(tf);
				}
			}
			// The warning appears once, before the first removal, and only if there is at least
			// one field to remove.
			for (int i = 0; i < removeble.Count; i++)
			{
				if (i == 0)
				{
					MsgBox.Show("В даний шаблон було перенесено частину розмітки іншого шаблону\nВсі редаговані поля шаблону, з якого робилося копіювання,\nбудуть замінені в поточному документі на простий текст.\n", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				// Removes the field from the control, as the warning announces.
				_UCRtfDocDsgnContainer.TxTC.TextFields.Remove(removeble[i]);
			}
		}
	}
}
