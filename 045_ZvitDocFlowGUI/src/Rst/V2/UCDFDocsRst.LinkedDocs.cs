/*
 * Controls which linked-document toolbar items are available for the current selection in the
 * register, and carries out those items. RefreshLinkButtonState first turns the link items off. It
 * then turns them back on according to access rights and the SDOCTYPE of each distinct CHARCODE
 * among the selected rows. Most handlers read the selection through GetDocInfoList and keep only
 * one source document type. They create new documents through RTFDocLinks, attach the last created
 * document to its main linked document when one is found, open it, and set _DelayUpdating. The
 * handlers that create a nakl first build NaklOpt from whether the current firm is Jur or Fiz, and
 * stop with an access error when CheckIsTemplateReadOnly reports the template as read-only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared;

namespace ZvitDocFlowGUI.Rst.V2 {
	public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly {
		/// <summary>
		/// Starts from an all-off state and re-enables items rule by rule, so an item not matched
		/// by any rule below stays off. With a null selection, the only item that can end up
		/// enabled is addpruserset, and only if one of the two access checks passes.
		/// </summary>
		private void RefreshLinkButtonState(List<DFDocsDS.GALSARIXRow> selectedRows, bool showParentButton) {
			UpdateMenuItemsState(false, false, "addactatinvoice", "addvnoninvoice", "addnaklonact", "addnaklonvn", "addActDif", "groupdocs", "addvnnnoninvoice", "addactnnoninvoice", "addnnoninvoice", "degroupdocs");
			// The archive items are only ever switched off here, never on, so their state
			// otherwise stays whatever it was before this call.
			if (!IsUserAccessible(SettingsType.ArchiveActions)) {
				UpdateMenuItemsState(false, false, "archiveDocs", "archiveAllDocs");
			}

			// Access comes from two sources: the PrimaryDocs subsystem and this tab's own
			// WayBilActions right. Adding a nakl also requires _CanAddNakl on top of the tab
			// right.
			var isPrimaryDocsAccess = SubSystemAccess.IsAccess(SubSystems.PrimaryDocs, SettingsType.WayBilActions, false);
			var isDocFlowAccess = IsUserAccessible(SettingsType.WayBilActions);
			var canAddNakl = isDocFlowAccess && _CanAddNakl;
			UpdateMenuItemsState(isPrimaryDocsAccess || isDocFlowAccess, isPrimaryDocsAccess || isDocFlowAccess, "addpruserset");
			if (selectedRows != null) {
				// Used as a set, so each CHARCODE is evaluated only once. With three selected rows
				// sharing one CHARCODE, only the first of them that passes the status check
				// decides the items, even if the later rows have a different SDOCTYPE.
				var chectCharCodesDic = new Dictionary<string, bool>();
				var charCodeColumnIndex = -1;
				var sDocTypeColumnIndex = -1;
				foreach (var row in selectedRows) {
					// Rows with partial send status are ignored completely and are not added to
					// the CHARCODE set.
					if (row.SENDSTT == (int)DocSendStt.SendCompletePartial) {
						continue;
					}
					// Column ordinals are looked up once, from the first row that passes the
					// status check, and reused for every later row.
					if (charCodeColumnIndex < 0) {
						charCodeColumnIndex = row.Table.Columns["CHARCODE"].Ordinal;
						sDocTypeColumnIndex = row.Table.Columns["SDOCTYPE"].Ordinal;
					}
					// A row whose CHARCODE is null enables nothing and does not use up a CHARCODE
					// slot.
					if (row[charCodeColumnIndex] == DBNull.Value) {
						continue;
					}
					var charCode = row[charCodeColumnIndex].ToString();
					if (chectCharCodesDic.ContainsKey(charCode)) {
						continue;
					}
					chectCharCodesDic.Add(charCode, true);
					if (!row.IsNull(sDocTypeColumnIndex)) {
						switch (Convert.ToInt16(row[sDocTypeColumnIndex])) {
							case (short) SDoc.JChpN1:
								UpdateMenuItemsState(canAddNakl, canAddNakl, "addnaklonact");
								showParentButton = true;
								break;

							case (short) SDoc.JChpN2:
							{
								// In FullEmb interop mode, a JChpN2 row enables nothing.
								if (Client.Globals.InteropMode != PrgInteropMode.FullEmb) {
										UpdateMenuItemsState(isPrimaryDocsAccess, isPrimaryDocsAccess, "addActDif");
										UpdateMenuItemsState(canAddNakl, canAddNakl, "addnaklonvn");
										showParentButton = true;
									}

									break;
								}
						}
					}

					// This is checked apart from the switch above. A row whose SDOCTYPE column is
					// null enables no invoice-based actions.
					if (!row.IsNull(sDocTypeColumnIndex) && row.SDOCTYPE == (int) SDoc.RObPDV) {
						// The combined variants, which create both a document and a nakl, need
						// both the PrimaryDocs access and canAddNakl.
						UpdateMenuItemsState(isPrimaryDocsAccess, isPrimaryDocsAccess, "addvnoninvoice", "addactatinvoice");
						UpdateMenuItemsState(canAddNakl, canAddNakl, "addnnoninvoice");
						UpdateMenuItemsState(canAddNakl && isPrimaryDocsAccess, canAddNakl && isPrimaryDocsAccess, "addvnnnoninvoice", "addactnnoninvoice");
						showParentButton = true;
					}
				}

				// These counts include rows skipped above (partial status or null CHARCODE). So
				// one selected row enables degroupdocs, and two or more also enable groupdocs.
				if (selectedRows.Count > 0) {
					UpdateMenuItemsState(true, true, "degroupdocs");
					if (selectedRows.Count > 1) {
						UpdateMenuItemsState(true, true, "groupdocs");
					}
				}

				if (Client.Globals.InteropMode != PrgInteropMode.FullEmb) {
					// addprimarydoc needs the tab right plus at least one of the four creation
					// flags. createlinkeddocs is also enabled by the PrimaryDocs access alone.
					var addprimarydoc = isDocFlowAccess && (_CanAddNakl || _CanAdd2Forms || _CanAddExpNakl || _CanAddExp2Forms);
					UpdateMenuItemsState(addprimarydoc, addprimarydoc, "addprimarydoc");
					UpdateMenuItemsState(isPrimaryDocsAccess || addprimarydoc, isPrimaryDocsAccess || addprimarydoc, "createlinkeddocs");
				}
			}
		}

		/// <summary>
		/// Creates a JChpN1-type linked document for every selected RObPDV document. If the target
		/// form cannot be resolved, the whole action stops; any documents already created stay as
		/// they are and are not opened.
		/// </summary>
		private void addactatinvoice_Execute(ToolBase tool) {
			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			string newFormCh = null;
			string newFormOw = null;
			string oldC = null;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType != (int) SDoc.RObPDV) {
					continue;
				}
				// The resolved form is cached against the previous CharCode only. For the sequence
				// A, A, B, A this makes three lookups, not two.
				if (oldC != d.CharCode) {
					var newForm = GetLinkedDocCharCode(d.CharCode, SDoc.JChpN1);
					if (newForm == null) {
						return;
					}

					newFormCh = newForm[0];
					newFormOw = newForm[1];
					oldC = d.CharCode;
				}

				code = rtfDocLink.CreateRtfDocOnRtfDoc(d.CardCode, _InitUser, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));
			}

			// code holds only the result of the last creation, so only that document is linked and
			// opened. If no RObPDV document was selected, code stays -1 and nothing happens.
			if (code <= 0) {
				return;
			}
			// If a main linked document exists for the new code, it is recorded as the parent of
			// the new document.
			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {code}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
			}
			OpenDocView(code, false, true, newFormCh, RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;
		}

		/// <summary>
		/// Same flow as addactatinvoice_Execute, but the target form is resolved for JChpN2.
		/// </summary>
		private void addvnoninvoice_Execute(ToolBase tool) {
			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			string newFormCh = null;
			string newFormOw = null;
			string oldC = null;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType != (int) SDoc.RObPDV) {
					continue;
				}
				if (oldC != d.CharCode) {
					var newForm = GetLinkedDocCharCode(d.CharCode, SDoc.JChpN2);
					if (newForm == null) {
						return;
					}

					newFormCh = newForm[0];
					newFormOw = newForm[1];
					oldC = d.CharCode;
				}

				code = rtfDocLink.CreateRtfDocOnRtfDoc(d.CardCode, _InitUser, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));
			}

			if (code <= 0) {
				return;
			}
			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {code}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
			}
			OpenDocView(code, false, true, newFormCh, RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;
		}

		/// <summary>
		/// Creates a nakl from every selected RObPDV document and then links and opens only the
		/// last one, using the fixed form code passed to OpenDocView.
		/// </summary>
		private void addnnoninvoice_Execute(ToolBase tool) {
			var nOpt = NaklOpt.NaklonaActRSt;
			// The Jur or Fiz flag added to NaklOpt follows the type of the current firm, so the
			// read-only check is made against the matching template.
			if (Client.Globals.IsCurrFirmJur) {
				nOpt = nOpt | NaklOpt.Jur;
			} else {
				nOpt = nOpt | NaklOpt.Fiz;
			}
			if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, nOpt)) {
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType == (int)SDoc.RObPDV) {
					code = rtfDocLink.CreateNaklOnRtfDoc(d.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, 
						Client.Globals.CurrentFirmEDRPOU, PDRstUtils.IsAutocalcEnabled());
				}
			}

			if (code <= 0) {
				return;
			}
			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { code }, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
			}
			OpenDocView(code, true, true, "J1201008", RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;
		}

		/// <summary>
		/// Turns each selected JChpN2 document into a JChpPRV-type document. Unlike the other
		/// handlers, it links and opens every created document inside the loop. A failed creation
		/// (code &lt;= 0) skips only that document.
		/// </summary>
		private void addActDif_Execute(ToolBase tool) {
			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			string newFormCh = null;
			string newFormOw = null;
			string oldC = null;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType != (int)SDoc.JChpN2) {
					continue;
				}
				if (oldC != d.CharCode) {
					var newForm = GetLinkedDocCharCode(d.CharCode, SDoc.JChpPRV);
					if (newForm == null) {
						return;
					}

					newFormCh = newForm[0];
					newFormOw = newForm[1];
					oldC = d.CharCode;
				}

				code = rtfDocLink.CreateRtfDocOnRtfDoc(d.CardCode, _InitUser, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));
				if (code <= 0) {
					continue;
				}

				var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {code}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
				if (mainLinkedCode > 0) {
					ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
				}
				OpenDocView(code, false, true, newFormCh, RTFDocRoute.FrmEditFromRST,
					Client.Globals.CurrentFirmResolved);
				_DelayUpdating = true;
			}
		}

		/// <summary>
		/// Lets the user choose one or more child forms from the transfer settings and creates, for
		/// each chosen form, a document from every selected source document.
		/// </summary>
		private void addpruserset_Execute(ToolBase tool) {
			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			if (di.Count == 0) {
				return;
			}

			string charCode = null;
			string ownerEDRPOU = null;
			// All selected documents must share both CharCode and OwnerEDRPOU. A document with an
			// empty CharCode does not fix the reference values, so the next document becomes the
			// reference instead.
			foreach (PDRstUtils.DocInfo d in di) {
				if (string.IsNullOrEmpty(charCode)) {
					charCode = d.CharCode;
					ownerEDRPOU = d.OwnerEDRPOU;
				}
				else {
					if (charCode != d.CharCode || ownerEDRPOU != d.OwnerEDRPOU) {
						MsgBox.Show("Оберіть документи одного чаркоду", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}

			var code = -1L;
			var tgr = false;
			string newFormCh = null;
			string newFormOw = null;
			// With both rights, the default is used. Without the tab right, the bar-code settings
			// are used. With the tab right but without PrimaryDocs access, ShowDfSettings is used.
			var settings = PrimaryDocsSettings.ShowDFPrtSettings;

			if (!IsUserAccessible(SettingsType.WayBilActions)) {
				settings = PrimaryDocsSettings.ShowPriBarCodeSettings;
			} else if (!SubSystemAccess.IsAccess(SubSystems.PrimaryDocs, SettingsType.WayBilActions, false)) {
				settings = PrimaryDocsSettings.ShowDfSettings;
			}
			
			var dt = ObjHelper.GetRTFTmpl.GetFldTransferSettinsgChildsEx(charCode, ownerEDRPOU, settings);
			// Only rows with a CHILDNAME are kept. The Any check is needed because CopyToDataTable
			// throws on an empty sequence. In that case the rows are cleared instead, so the check
			// below reports that settings are missing.
			var foundedRows = dt?.AsEnumerable().Where(x => !x.IsNull("CHILDNAME"));
			if (foundedRows != null && foundedRows.Any()) {
				dt = foundedRows.CopyToDataTable();
			}
			else {
				dt?.Rows.Clear();
			}

			if (dt == null || dt.Rows.Count == 0) {
				MsgBox.Show("Відсутні налаштування", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// These columns are marked invisible because they are needed only for the selected
			// rows read below, not for display to the user.
			dt.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
			dt.Columns["MAINCHARCODE"].ExtendedProperties.Add("invisible", 1);
			dt.Columns["MAINOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
			dt.Columns["MAINTGR"].ExtendedProperties.Add("invisible", 1);

			dt.Columns["CHILDOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
			dt.Columns["CHILDTGR"].ExtendedProperties.Add("invisible", 1);

			dt.Columns["CHILDCHARCODE"].Caption = "Код";
			dt.Columns["CHILDNAME"].Caption = "Назва";
			dt.Columns["CHILDMODDATE"].Caption = "Дата модифікації";
			dt.Columns["CHILDTYPE"].Caption = "Тип";

			dt.ExtendedProperties.Add("dtreadonly", true);
			dt.ExtendedProperties.Add("norecmessage", "Не вибраний жоден чаркод");
			
			// The listed key columns identify each chosen row. The loop below reads CHILDCHARCODE,
			// CHILDOWNEDRPOU and CHILDTGR from each one.
			var selected = FormZvitSpr.GetRecords(dt, new List<string>{"CHILDCHARCODE", "CHILDOWNEDRPOU"});
			
			if (selected != null && selected.Count > 0) {
				foreach (var row in selected) {
					newFormCh = row["CHILDCHARCODE"].ToString();
					newFormOw = row["CHILDOWNEDRPOU"].ToString();
					// CHILDTGR equal to 1 selects the tgr flag passed to the CreateRtfDocOnRtfDoc
					// overload below.
					tgr = Convert.ToInt32(row["CHILDTGR"]) == 1;
					// For every chosen form, every source document is processed: 2 forms and 3
					// documents give 6 create calls. Only the first document of each form is
					// opened, so one window opens per chosen form, provided that creation
					// succeeded.
					for (var i = 0; i < di.Count; i++) {
						code = rtfDocLink.CreateRtfDocOnRtfDoc(di[i].CardCode, _InitUser, tgr, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));

						if (code <= 0) {
							continue;
						}

						var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {code}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
						if (mainLinkedCode > 0) {
							ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
						}

						if (i == 0) {
							DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(code), GetSubSystem());	
						}
						_DelayUpdating = true;
					}
				}
			}
		}

		/// <summary>
		/// Same as addnaklonact_Execute, but the nakl is created from JChpN2 documents.
		/// </summary>
		private void addnaklonvn_Execute(ToolBase tool) {
			var nOpt = NaklOpt.NaklonaActRSt;
			if (Client.Globals.IsCurrFirmJur) {
				nOpt = nOpt | NaklOpt.Jur;
			} else {
				nOpt = nOpt | NaklOpt.Fiz;
			}

			if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, nOpt)) {
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType == (int) SDoc.JChpN2) {
					code = rtfDocLink.CreateNaklOnRtfDoc(d.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU, 
						PDRstUtils.IsAutocalcEnabled());
				}
			}

			if (code <= 0) {
				return;
			}

			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { code }, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
			}

			OpenDocView(code, true, true, "J1201008", RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;			
		}

		/// <summary>
		/// Creates a nakl from every selected JChpN1 document. Only the last result is linked to
		/// its main document and opened.
		/// </summary>
		private void addnaklonact_Execute(ToolBase tool) {
			var nOpt = NaklOpt.NaklonaActRSt;

			if (Client.Globals.IsCurrFirmJur) {
				nOpt = nOpt | NaklOpt.Jur;
			} else {
				nOpt = nOpt | NaklOpt.Fiz;
			}

			if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, nOpt)) {
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType == (int)SDoc.JChpN1) {
					code = rtfDocLink.CreateNaklOnRtfDoc(d.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU,
						PDRstUtils.IsAutocalcEnabled());
				}
			}

			if (code <= 0) {
				return;
			}

			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { code }, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
			}

			OpenDocView(code, true, true, "J1201008", RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;		
		}

		/// <summary>
		/// For each RObPDV document, creates a JChpN1-type document and, only if that succeeded, a
		/// nakl from the same source. The last created document and the last created nakl are both
		/// opened, and the parent link is set for the nakl.
		/// </summary>
		private void addactnnoninvoice_Execute(ToolBase tool) {
			var nOpt = NaklOpt.NaklonaActRSt;
			if (Client.Globals.IsCurrFirmJur) {
				nOpt = nOpt | NaklOpt.Jur;
			} else {
				nOpt = nOpt | NaklOpt.Fiz;
			}
			if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, nOpt)) {
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			var codeN = -1L;
			string newFormCh = null;
			string newFormOw = null;
			string oldC = null;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType != (int) SDoc.RObPDV) {
					continue;
				}
				if (oldC != d.CharCode) {
					var newForm = GetLinkedDocCharCode(d.CharCode, SDoc.JChpN1);
					if (newForm == null) {
						return;
					}

					newFormCh = newForm[0];
					newFormOw = newForm[1];
					oldC = d.CharCode;
				}

				code = rtfDocLink.CreateRtfDocOnRtfDoc(d.CardCode, _InitUser, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));
				if (code > 0)
				{
					codeN = rtfDocLink.CreateNaklOnRtfDoc(d.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU,
						PDRstUtils.IsAutocalcEnabled());
				}
				
			}

			// code and codeN can come from different iterations. If the last source document fails
			// to create its document, no document is opened, but a nakl from an earlier source can
			// still be opened below.
			if (code > 0) {
				OpenDocView(code, false, true, newFormCh, RTFDocRoute.FrmEditFromRST, 
					Client.Globals.CurrentFirmResolved);
				_DelayUpdating = true;
			}
			if (codeN <= 0) {
				return;
			}
			var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {codeN}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCode > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(codeN, mainLinkedCode);
			}

			OpenDocView(codeN, true, true, "J1201008", RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;
		}

		/// <summary>
		/// Same pairing as addactnnoninvoice_Execute, but with a JChpN2-type document. Here both
		/// the created document and the nakl get their parent link before they are opened.
		/// </summary>
		private void addvnnnoninvoice_Execute(ToolBase tool) {
			var nOpt = NaklOpt.NaklonaActRSt;
			if (Client.Globals.IsCurrFirmJur) {
				nOpt = nOpt | NaklOpt.Jur;
			}
			else {
				nOpt = nOpt | NaklOpt.Fiz;
			}

			if (ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, null, nOpt)) {
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var rtfDocLink = new RTFDocLinks();
			var di = GetDocInfoList();
			var code = -1L;
			var codeN = -1L;
			string newFormCh = null;
			string newFormOw = null;
			string oldC = null;
			foreach (PDRstUtils.DocInfo d in di) {
				if (d.SDocType != (int)SDoc.RObPDV) {
					continue;
				}
				if (oldC != d.CharCode) {
					var newForm = GetLinkedDocCharCode(d.CharCode, SDoc.JChpN2);
					if (newForm == null) {
						return;
					}

					newFormCh = newForm[0];
					newFormOw = newForm[1];
					oldC = d.CharCode;
				}

				code = rtfDocLink.CreateRtfDocOnRtfDoc(d.CardCode, _InitUser, newFormCh, newFormOw, PDRstUtils.IsAutocalcEnabled(newFormCh, true));
				if (code > 0) {
					codeN = rtfDocLink.CreateNaklOnRtfDoc(d.CardCode, _InitUser, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmEDRPOU,
						PDRstUtils.IsAutocalcEnabled());
				}
			}

			if (code > 0) {
				var mainLinkedCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> {code}, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
				if (mainLinkedCode > 0) {
					ObjHelper.GetReps.SetIdParentByCardCode(code, mainLinkedCode);
				}

				OpenDocView(code, false, true, newFormCh, RTFDocRoute.FrmEditFromRST,
					Client.Globals.CurrentFirmResolved);
				_DelayUpdating = true;
			}
			if (codeN <= 0) {
				return;
			}

			var mainLinkedCodeN = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { codeN }, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
			if (mainLinkedCodeN > 0) {
				ObjHelper.GetReps.SetIdParentByCardCode(codeN, mainLinkedCodeN);
			}

			OpenDocView(codeN, true, true, "J1201008", RTFDocRoute.FrmEditFromRST, Client.Globals.CurrentFirmResolved);
			_DelayUpdating = true;
		}

		/// <summary>
		/// All the work is done by PDRstUtils.CreateNotificationLetter. The selection is not read
		/// here.
		/// </summary>
		private void addnotifletter_Execute(ToolBase tool) {
			PDRstUtils.CreateNotificationLetter();
		}
	}
}
