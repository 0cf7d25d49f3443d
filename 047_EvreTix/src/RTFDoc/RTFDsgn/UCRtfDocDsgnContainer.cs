/*
 * Hosts the template designer: a TX Text Control editor with rulers and status bar, a Scintilla
 * VBScript editor, and dockable side panes run by an Infragistics UltraDockManager. The
 * constructor binds the text control to its rulers and status bar and attaches a find handler and
 * hover images to each of the three tree and search-box pairs; the internal properties hand the
 * inner controls to the rest of the assembly. GenMOShemaAccordingToClauses walks the document
 * targets in order, groups the text fields between consecutive targets, writes the result as
 * Windows-1251 XML into the "mshema" parameter, then resets the "ineform" flag on the class
 * properties. The dock layout is kept in a per-type .config file by LoadSettings and SaveSettings,
 * and the custom scroll bars are attached only when the control loads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using TXTextControl;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using TreeNodeFindHandler = Common.UI.Ultra.TreeNodeFindHandler;
using ItemKind = EvreTix.RTFDoc.RTFView.UCMOrientedBase.ItemKind;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn {
	public partial class UCRtfDocDsgnContainer : UserControl {

		/// <summary>
		/// Created in the constructor and disposed in Dispose; each one pairs a tree with its
		/// search box.
		/// </summary>
		private TreeNodeFindHandler _DocShemaTreeFindHandler;
		private TreeNodeFindHandler _DocsShemaTreeFindHandler;
		private TreeNodeFindHandler _SysShemaTreeFindHandler;
		/// <summary>
		/// Stays null until the Load event runs, so scrolling code must not rely on it before the
		/// control is loaded.
		/// </summary>
		private global::EvreTix.RTFDoc.RTFView.ControlAdapter.OuterControlScroll _Scroll;
		private global::EvreTix.RTFDoc.RTFView.ControlAdapter.ScrollControlAdapter _ScrollAdapter;

		public UCRtfDocDsgnContainer() {
			// Must come first, because the lines below use controls that InitializeComponent
			// creates.
			InitializeComponent();
			txTC.StatusBar = statusBar1;
			txTC.RulerBar = rulerBar1;
			txTC.VerticalRulerBar = rulerBar2;

			// The handlers are built after the trees and editors exist, so the properties passed
			// in are not null.
			_DocShemaTreeFindHandler = new TreeNodeFindHandler(this.TreeStruct, this.uTxEdFind);
			_SysShemaTreeFindHandler = new TreeNodeFindHandler(this.SysDocsShema, this.uTxEdFindSys);
			_DocsShemaTreeFindHandler = new TreeNodeFindHandler(this.TreeDocsShema, this.uTxEdDocs);

			// One pair of bitmaps is shared by all three search boxes; "FindNext" matches the Key
			// of the editor button each box was given at design time.
			var up = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "find_next", 36);
			var hover = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "find_next_Fill", 36);
			ZvitUi.InitEditorButtonHover(this.uTxEdFindSys, "FindNext", up, hover);
			ZvitUi.InitEditorButtonHover(this.uTxEdFind, "FindNext", up, hover);
			ZvitUi.InitEditorButtonHover(this.uTxEdDocs, "FindNext", up, hover);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.UltraWinTree.UltraTree TreeStruct {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.trStruct;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.UltraWinTree.UltraTree TreeDocsShema {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.trDocsShema;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.UltraWinTree.UltraTree SysDocsShema {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.trSysShema;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtGroupHeader {
			get {
				return this.uBtGroupHeader;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtSeparator {
			get {
				return this.uBtSeparator;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtAddDocTable {
			get {
				return this.uBtAddDocTable;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtAddSysFld {
			get {
				return this.uBtAddSysFld;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtAddSpr {
			get {
				return this.uBtAddSpr;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtAddField {
			get {
				return this.uBtAddField;
			}
		}

		internal Infragistics.Win.Misc.UltraButton BtAddImgField {
			get {
				return this.uBtAddImgField;
			}
		}

		internal TXTextControl.TextControl TxTC {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.txTC;
			}
		}

		internal ScintillaNet.Scintilla EdVBScript {
			get {
				return this.VBScriptEditor;
			}
		}

		internal Infragistics.Win.Misc.UltraPanel PanelContainer {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.ultraPanel2;
			}
		}

		internal TXTextControl.RulerBar RulerBar1 {
			get {
				return this.rulerBar1;
			}
		}

		internal TXTextControl.RulerBar RulerBar2 {
			get {
				return this.rulerBar2;
			}
		}

		internal TXTextControl.StatusBar StatusBar1 {
			get {
				return this.statusBar1;
			}
		}

		internal Infragistics.Win.Misc.UltraPanel PanelFieldProp {
			get {
				return this.uPanelFieldProp;
			}
		}

		internal Infragistics.Win.Misc.UltraPanel PanelShemaStruct {
			get {
				return this.uPanelToolboxAndStruct;
			}
		}

		internal Infragistics.Win.Misc.UltraPanel PanelReestrShemaStruct {
			get {
				return this.uPanelReestrStruct;
			}
		}

		internal Infragistics.Win.UltraWinListView.UltraListView DogDodListView {
			get {
				return this.uListViewDogList;
			}
		}

		internal Infragistics.Win.Misc.UltraPanel OperationContainer {
			get {
				return this.uPanelOpContent;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// These are disposed on both the disposing and the finalizer path; they are always
			// non-null once the constructor has finished.
			_DocShemaTreeFindHandler.Dispose();
			_SysShemaTreeFindHandler.Dispose();
			_DocsShemaTreeFindHandler.Dispose();
			base.Dispose(disposing);
		}

		#region Загальні методи
		/// <summary>
		/// Does nothing when no layout file exists, so the design-time layout stays; any failure
		/// while reading is swallowed and also leaves the current layout.
		/// </summary>
		internal void LoadSettings() {
			string configFileName = this.ConfigFileName;
			if (File.Exists(configFileName)) {
				try {
					var allConfig = UserConfig.GetConfig(SubSystems.RTFDocument.ToString());
					// The first time the "DocRoutePanelCreated2" marker is missing, the saved
					// layout is deleted instead of loaded and the marker is stored. The built-in
					// layout, which includes the document route pane, is used once, and later
					// calls load the file normally.
					if (!allConfig.ContainsKey("DocRoutePanelCreated2")) {
						File.Delete(configFileName);
						allConfig.Add("DocRoutePanelCreated2", "true");
						UserConfig.SaveConfig(SubSystems.RTFDocument.ToString(), allConfig);
					} else {
						this.uDockManager.LoadFromXML(configFileName);
						// Set again after loading so the tab style stays the same whatever value
						// the XML held.
						this.uDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.PerspectiveIE;
					}
				} catch { }
			}
		}

		internal void SaveSettings() {
			string configFileName = this.ConfigFileName;
			// Overwrites the file with no error handling, so I/O exceptions reach the caller.
			this.uDockManager.SaveAsXML(configFileName);
		}

		private string ConfigFileName {
			get {
				// GetType().Name gives a file such as "UCRtfDocDsgnContainer.config", so a derived
				// control writes to its own file.
				return Path.Combine(ZvitClientInterface.Client.Globals.GetSettingsLocalPath(), this.GetType().Name + ".config");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtAddNewDogDod {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtAddNewDogDod;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtAddExistingDogDod {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtAddExistingDogDod;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtAddCalend {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtAddCalend;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtDeleteDod {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtDeleteDod;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtAddClause {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtAddClause;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtDeleteClause {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtDeleteClause;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
		internal Infragistics.Win.Misc.UltraButton BtGenMOShema {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return this.uBtGenMOShema;
			}
		}

		internal void ShowPropPane(string paneKey) {
			var pane = this.uDockManager.ControlPanes[paneKey];
			// A pinned pane is already docked in place, so only an unpinned pane is flown out.
			if (pane.Pinned)
				return;
			pane.Flyout();
		}

		internal void SetVisibleDockPanes(List<string> keysPanes, bool visible) {
			try {
				// EndUpdate sits in the finally block so the dock manager is released even if a
				// pane toggle throws; keys with no pane are skipped.
				this.uDockManager.BeginUpdate();
				foreach (var item in keysPanes) {
					this.ShowHideDockPane(item, visible);
				}
			} finally {
				this.uDockManager.EndUpdate();
			}
		}

		internal void ShowHideDockPane(string paneKey, bool val) {
			if (this.uDockManager.ControlPanes.Exists(paneKey)) {
				// Hides or shows only the hosted control, so the pane and its tab stay in the
				// layout.
				this.uDockManager.ControlPanes[paneKey].Control.Visible = val;
			}
		}

		internal void CloseDockPane(string paneKey, bool close) {
			var pane = GetControlPane(paneKey);
			// Unknown keys are ignored, and Closed is written only when it would change.
			if (pane != null && pane.Closed != close) {
				pane.Closed = close;
			}
		}

		/// <summary>
		/// Builds a map from clause key to list item text with leading whitespace removed, for
		/// items whose DogItemData belongs to this very document and has a clause key, and stores
		/// it as the "clauseshema" parameter. Items of other documents are skipped, and a repeated
		/// clause key makes Dictionary.Add throw.
		/// </summary>
		public void SaveClauseShema(RTFDocument rtfDoc) {
			var rufClauseShema = new Dictionary<string, string>();
			foreach (var item in this.DogDodListView.Items) {
				var uListViewtemData = (item.Tag as DogItemData);
				if (uListViewtemData != null && uListViewtemData.TmplImplData != null && (uListViewtemData.TmplImplData.RtfDocTmpl != null
						  && uListViewtemData.TmplImplData.RtfDocTmpl == rtfDoc && !string.IsNullOrEmpty(uListViewtemData.ClauseKey))) {
					rufClauseShema.Add(uListViewtemData.ClauseKey, item.Text.TrimStart(null));
				}
			}
			MELVILIA.Document.Setter.SetterVisualDocument.SetParam(rtfDoc, "clauseshema", rufClauseShema);
		}

		public void GenMOShemaAccordingToClauses(RTFDocument rtfDoc, bool saveClauseShema) {
			if (saveClauseShema)
				SaveClauseShema(rtfDoc);
			var rtfClauseShema = rtfDoc.RtfClauseShema;
			// With no clauses nothing is written and the "ineform" flags are left unchanged.
			if (rtfClauseShema.Count > 0) {
				// The targets are copied into a list so the loop can read the next target by
				// index.
				var txTargets = new List<TXTextControl.DocumentTarget>();
				foreach (DocumentTarget item in this.TxTC.DocumentTargets) {
					txTargets.Add(item);
				}

				List<PropertyInfo> moShemaList = new List<PropertyInfo>();

				using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
				using (XmlTextWriter writeTmplXml = new XmlTextWriter(stream, Encoding.GetEncoding(1251))) {
					writeTmplXml.Formatting = System.Xml.Formatting.Indented;
					writeTmplXml.Indentation = 2;
					writeTmplXml.WriteStartDocument();
					writeTmplXml.WriteStartElement("Shema");

					// Each target covers the text from its own Start up to the next target's
					// Start, and the last one runs to the end of the text. For example, targets at
					// 0, 120 and 300 in a 500-character text give the ranges 0–120, 120–300 and
					// 300–500.
					for (int i = 0; i < txTargets.Count; i++) {
						var target = txTargets[i];
						var nextTarget = ((i + 1) != txTargets.Count) ? txTargets[i + 1] : null;

						string caption = rtfClauseShema[target.TargetName];
						int start = target.Start;
						int end = (nextTarget != null) ? nextTarget.Start : this.TxTC.Text.Length;

						var listPropTable = new Collection<string>();
						var tfList = new List<TXTextControl.TextField>();
						foreach (TextField item in this.TxTC.TextFields) {
							// The scan stops at the first field past the range, which relies on
							// TextFields listing fields in text order.
							if (item.Start > end) {
								break;
							}
							// Both bounds are strict, so a field starting exactly at 120 belongs
							// to neither 0–120 nor 120–300.
							if (item.Start > start && item.Start < end) {
								tfList.Add(item);
							}
						}

						// A target with no fields inside its range writes no Group element.
						if (tfList.Count > 0) {
							var grTfList = this.GetGroupedList(rtfDoc, tfList);
							writeTmplXml.WriteStartElement("Item");
							writeTmplXml.WriteAttributeString("Kind", ItemKind.Group.ToString());
							writeTmplXml.WriteAttributeString("Description", caption);
							writeTmplXml.WriteAttributeString("Clause", target.TargetName);
							// Counts the groups already written, so a separator goes between
							// groups but not after the last one.
							int iTemp = 0;
							foreach (var item in grTfList) {
								iTemp++;
								foreach (var field in item.Value) {
									PropertyXInfo pInfo;
									PropertyXInfo pTableInfo;
									string fName = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
									this.GetTableInfo(fName, rtfDoc, out pInfo, out pTableInfo);
									// GetGroupedList keeps only fields whose property resolves, so
									// pInfo is non-null here; a plain field becomes a Strip unless
									// CanAddToMOShema excludes it.
									if (pTableInfo == null) {
										if (this.CanAddToMOShema(pInfo)) {
											writeTmplXml.WriteStartElement("Item");
											writeTmplXml.WriteAttributeString("Kind", ItemKind.Strip.ToString());
											writeTmplXml.WriteAttributeString("Name", pInfo.Name);
											writeTmplXml.WriteAttributeString("Description", pInfo.Description);
											writeTmplXml.WriteEndElement();
											moShemaList.Add(pInfo);
										}
									} else {
										// On the first field of a table in this clause, the open
										// Group is closed and a Table element is written with its
										// allowed columns. A new Group with the same caption and
										// clause is then opened, so the table stands between two
										// groups. Later fields of the same table in this clause
										// are skipped.
										if (!listPropTable.Contains(pTableInfo.Name)) {
											writeTmplXml.WriteEndElement();

											writeTmplXml.WriteStartElement("Item");
											writeTmplXml.WriteAttributeString("Kind", ItemKind.Table.ToString());
											writeTmplXml.WriteAttributeString("Name", pTableInfo.Name);
											writeTmplXml.WriteAttributeString("Description", pTableInfo.Description);
											foreach (var pPropTable in pTableInfo.PropertyTable) {
												if (this.CanAddToMOShema((PropertyXInfo)pPropTable)) {
													writeTmplXml.WriteStartElement("Item");
													writeTmplXml.WriteAttributeString("Kind", ItemKind.Strip.ToString());
													writeTmplXml.WriteAttributeString("Name", pPropTable.Name);
													writeTmplXml.WriteAttributeString("Description", pPropTable.Description);
													writeTmplXml.WriteEndElement();
													moShemaList.Add(pPropTable);
												}
											}
											writeTmplXml.WriteEndElement();
											// The table itself is always recorded for "ineform",
											// even when CanAddToMOShema drops some of its columns.
											moShemaList.Add(pTableInfo);

											listPropTable.Add(pTableInfo.Name);

											writeTmplXml.WriteStartElement("Item");
											writeTmplXml.WriteAttributeString("Kind", ItemKind.Group.ToString());
											writeTmplXml.WriteAttributeString("Description", caption);
											writeTmplXml.WriteAttributeString("Clause", target.TargetName);
										}
									}
								}
								// Every bucket holds at least one field, so in practice this is a
								// not-last test: three groups get separators after the first and
								// the second.
								if ((item.Value.Count > 0) && (iTemp < grTfList.Count)) {
									writeTmplXml.WriteStartElement("Item");
									writeTmplXml.WriteAttributeString("Kind", ItemKind.Separator.ToString());
									writeTmplXml.WriteEndElement();
								}
							}
							// Closes whichever Group is open, the first one or the one reopened
							// after a table.
							writeTmplXml.WriteEndElement();

						}
					}
					writeTmplXml.WriteEndElement();
					writeTmplXml.WriteEndDocument();
					writeTmplXml.Flush();
					stream.Flush();

					// The bytes are decoded with the same code page they were written in, so the
					// stored string matches the windows-1251 declaration.
					var moShema = Encoding.GetEncoding(1251).GetString(stream.ToArray());
					MELVILIA.Document.Setter.SetterVisualDocument.SetParam(rtfDoc, "mshema", moShema);

				}
				// Properties placed in the schema get "ineform" true and all others false,
				// including nested table columns.
				ResetInEFormProp(rtfDoc.Class.Properties, moShemaList);
			}
		}

		/// <summary>
		/// Only a "floatfrmt" value naming RtfFloatFormat.DataFile excludes a property; a missing
		/// or unrecognised value counts as None and the property is kept.
		/// </summary>
		private bool CanAddToMOShema(PropertyXInfo pXInfo) {
			bool yes = true;
			RtfFloatFormat rtfFloatFormat = RtfFloatFormat.None;
			if (pXInfo.ExtendedProperties.Contains("floatfrmt") && Enum.IsDefined(typeof(RtfFloatFormat), pXInfo.ExtendedProperties["floatfrmt"].ToString())) {
				rtfFloatFormat = (RtfFloatFormat)Enum.Parse(typeof(RtfFloatFormat), pXInfo.ExtendedProperties["floatfrmt"].ToString());
			}
			if (rtfFloatFormat == RtfFloatFormat.DataFile) {
				yes = false;
			}
			return yes;
		}

		/// <summary>
		/// Buckets fields by the GroupIdx of their property, with null as -1; the sorted keys make
		/// groups come out in ascending order with -1 first. Fields that resolve to no property are
		/// dropped. Example: A (2), table column T1 (5), B (null), T2 (1) gives {-1:[B], 2:[A],
		/// 5:[T1,T2]}.
		/// </summary>
		private SortedDictionary<int, List<TXTextControl.TextField>> GetGroupedList(RTFDocument rtfDoc, List<TXTextControl.TextField> txTextFldColl) {
			SortedDictionary<int, List<TXTextControl.TextField>> res = new SortedDictionary<int, List<TXTextControl.TextField>>();
			Dictionary<string, int> grTable = new Dictionary<string, int>();
			foreach (var item in txTextFldColl) {
				PropertyXInfo propertyXInfo;
				PropertyXInfo propertyTableXInfo;
				string fName = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(item.Text);
				this.GetTableInfo(fName, rtfDoc, out propertyXInfo, out propertyTableXInfo);
				if (propertyXInfo != null) {
					var curValGrIndx = (propertyXInfo.GroupIdx == null) ? -1 : (int)propertyXInfo.GroupIdx;
					if (propertyTableXInfo != null) {
						// The first field of a table is placed by its own GroupIdx, and the
						// table's later fields use that same stored key.
						if (grTable.ContainsKey(propertyTableXInfo.Name)) {
							curValGrIndx = grTable[propertyTableXInfo.Name];
						} else {
							grTable.Add(propertyTableXInfo.Name, curValGrIndx);                            
						}
					}
					if (!res.ContainsKey(curValGrIndx)) {
						res.Add(curValGrIndx, new List<TXTextControl.TextField>());
					}
					res[curValGrIndx].Add(item);
				}
			}

			return res;
		}

		/// <summary>
		/// A direct property of the document wins. Otherwise the first Table-type class property
		/// with a column of that name gives both the column and its table. When nothing matches,
		/// both outputs stay null.
		/// </summary>
		private void GetTableInfo(string fieldName, RTFDocument rtfDoc, out PropertyXInfo pInfo, out PropertyXInfo pTableInfo) {
			pTableInfo = null;
			pInfo = null;
			pInfo = rtfDoc.GetPropertyInfoByName(fieldName) as PropertyXInfo;
			if (pInfo == null) {
				foreach (PropertyInfo item in rtfDoc.Class.Properties) {
					if (item.Type == TypeProperty.Table) {
						pInfo = item.GetPropertyByName(fieldName) as PropertyXInfo;
						if (pInfo != null) {
							pTableInfo = item as PropertyXInfo;
							return;
						}
					}
				}
			}
		}

		private void ResetInEFormProp(MELVILIA.Document.MetaInfo.PropertyInfo[] propColl, List<PropertyInfo> inEFormList) {
			// Also ends the recursion for properties that have no column table.
			if (propColl == null || propColl.Length == 0) return;
			foreach (var item in propColl) {
				var propTempl = (PropertyXInfo)item;
				if (propTempl.ExtendedProperties.Contains("ineform")) {
					// Matching uses List.Contains on the collected property objects, and the flag
					// is stored as a bool.
					propTempl.ExtendedProperties["ineform"] = inEFormList.Contains(item);
				} else {
					propTempl.ExtendedProperties.Add("ineform", inEFormList.Contains(item));
				}
				ResetInEFormProp(propTempl.PropertyTable, inEFormList);
			}
		}
		private void VBScriptEditor_KeyUp(object sender, KeyEventArgs e) {
			FillStatusScript();
		}

		private void VBScriptEditor_MouseUp(object sender, MouseEventArgs e) {
			FillStatusScript();
		}

		/// <summary>
		/// The line shown starts at 1 while the position counts from 0 within the line: a caret
		/// after two characters on the fifth line shows "Лінія 5" and "Позиція 2".
		/// </summary>
		public void FillStatusScript() {
			var numInterscriptLines = this.VBScriptEditor.Lines.Current.Number + 1;
			var numSimbolsInLine = this.VBScriptEditor.CurrentPos - this.VBScriptEditor.Lines.Current.StartPosition;
			this.tlScriptLine.Text = "Лінія " + numInterscriptLines.ToString();
			this.tlScriptPos.Text = "Позиція " + numSimbolsInLine.ToString();
		}

		/// <summary>
		/// Toggles the pane: a closed pane is shown and an open one is closed; unknown keys do
		/// nothing.
		/// </summary>
		internal void ShowClosePane(string paneKey) {
			var pane = GetControlPane(paneKey);
			if (pane != null) {
				if (pane.Closed) {
					pane.Show();
				} else {
					pane.Close();
				}
			}
		}

		internal bool IsPaneClosed(string paneKey) {
			var pane = GetControlPane(paneKey);
			// Only a pane that is both closed and not visible counts; an unknown key gives false.
			return (pane != null && pane.Closed && !pane.IsVisible);
		}

		/// <summary>
		/// Returns null for an unknown key, which the other pane helpers use to ignore such keys.
		/// </summary>
		internal DockableControlPane GetControlPane(string paneKey) {
			if (this.uDockManager.ControlPanes.Exists(paneKey)) {
				return this.uDockManager.ControlPanes[paneKey];
			} else {
				return null;
			}
		}

		public void PopulateSides(List<string> edrpouList, List<string> deptList, NotifyAboutChanges notify) {
			// The panel is cleared first, so null or mismatched lists leave it empty.
			this.uPanelDocRouteSides.ClientArea.Controls.Clear();
			if (edrpouList == null || deptList == null || edrpouList.Count != deptList.Count) {
				return;
			}
			// Adds one control per route side in reverse index order. Index 0 is labelled as the
			// sender and the others as numbered receivers, and the third argument is false for
			// indices 0 and 1 and true from 2 onward; for three entries that gives labels
			// Отримувач 2, Отримувач 1, Відправник.
			for (int i = edrpouList.Count - 1; i >= 0; i--) {
				var j = i;
				RTFDsgn.UCSidesInfo ucSidesInfo = new RTFDsgn.UCSidesInfo((j == 0 ? "Відправник" : string.Format("Отримувач {0}", (j))),
							j, j == 0 || j == 1 ? false : true, edrpouList[j], deptList[j],
							edrpouList, deptList, CloneTree, notify);
				this.uPanelDocRouteSides.ClientArea.Controls.Add(ucSidesInfo);
			}
		}

		/// <summary>
		/// Each call gives a separate, unparented copy of the template structure tree made by a
		/// binary save and load.
		/// </summary>
		UltraTree CloneTree() {
			var uTree = new UltraTree();
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream()) {
				this.TreeStruct.SaveAsBinary(stream);
				// The stream is rewound after saving, otherwise the load would start reading at
				// its end.
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				uTree.LoadFromBinary(stream);
			}
			return uTree;
		}

		#endregion

		#region Код з формы

		private void UCRtfDocDsgnContainer_Load(object sender, EventArgs e) {
			int dpiX, dpiY;

			// The system DPI is read once here and handed to the scroll wrapper.
			MELVILIA.Common.WinApi.GetSystemDPI(out dpiX, out dpiY);
            _Scroll = new global::EvreTix.RTFDoc.RTFView.ControlAdapter.OuterControlScroll(this.txTC, dpiX);
            _ScrollAdapter = new global::EvreTix.RTFDoc.RTFView.ControlAdapter.ScrollControlAdapter(scrollBarHoriz, scrollBarVert, _Scroll);
            // The designer sets the text control's own ScrollBars to None, so the outer bars
            // driven by this adapter are the only scrolling; ProcessResize syncs them with the
            // first layout.
            this._Scroll.ProcessResize();
		}

		#endregion
	}
}
