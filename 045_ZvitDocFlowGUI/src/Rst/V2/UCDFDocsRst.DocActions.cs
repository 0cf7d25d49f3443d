/*
 * Toolbar command handlers for the document register grid. Each handler collects documents from
 * GetDocInfoList or from the grid's selected rows and filters them by type, route or archive flag.
 * It then calls repository and helper services, reports the outcome in message boxes and usually
 * refreshes the grid with ShowDocs. Long server operations run on a worker thread while the UI
 * thread waits or polls and pumps messages: merged documents, registers from procuratories, XML
 * import and archiving everything. The two nested job classes pass inputs and results between
 * threads through public fields. CanSendDoc works out partner and DPA send rights from a row's
 * send state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Threading;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using MELVILIA.Config;

using ZvitClientInterface;
using EvreTix;
using EvreTix.RTFDoc;
using EvreTix.Nakl;

using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitShared.Client;

using ZvitClientInterface.Client;
using System.Reflection;
using EvreTix.Doc;
using ZvitDocFlowGUI.V2.HelperForms;

using PrimaryDocInfo = ZvitInterface.RTFDoc.PrimaryDocInfo;
using RTFDocLinks = ZvitInterface.RTFDoc.RTFDocLinks;
using RTFDocRoute = ZvitInterface.RTFDoc.RTFDocRoute;
using NaklOpt = ZvitInterface.RTFDoc.NaklOpt;
using DocEdit = ZvitInterface.Doc.DocEdit;
using DocEditAction = ZvitInterface.Doc.DocEditAction;
using SettingsType = ZvitInterface.Adm.SettingsType;

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// Документи товарно-розрахункових систем
	/// </summary>
	public partial class UCDFDocsRst : UCRstBase, ITabUserControl2, ITabUserControl4, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter,
		IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
	{
		#region < Операции с кнопками >
		#region< Установка и снятие состояния >
		#region [Объединение документов в группу]

		/// <summary>
		/// Holds the inputs and results of the merged-document call that runs off the UI thread.
		/// The caller fills rtfDocList, linkManager, actualFormInfo and isNetVersion, then reads
		/// ret and blockedDocs once Run has finished.
		/// </summary>
		private class MergedNaklJob
		{
			public List<PrimaryDocInfo> rtfDocList;
			public RTFDocLinks linkManager;
			public int actualFormInfo;
			public List<string> blockedDocs;
			/// <summary>
			/// Result of BeginCreateMergedNakl. The caller treats a positive value as the card code
			/// of the created document and a negative one as failure.
			/// </summary>
			public long ret;
			public bool isNetVersion;

			public void Run()
			{
				BlockedResource br;
				string errDocName;
				// The first attempt passes false as the second flag. A negative result with a
				// reported blocking resource leads to the retry below.
				ret = RstNaklHelper.BeginCreateMergedNakl(true, false, rtfDocList, 1, 
					ZvitClientInterface.Client.Globals.CurrFormCRUM, actualFormInfo, linkManager, isNetVersion, 
					ZvitClientInterface.Client.Globals.UserID, null, out br, out blockedDocs, 
					ZvitClientInterface.Client.Globals.CurrentYear, out errDocName, ZvitClientInterface.Client.Globals.CurrentFirm);

				if(ret < 0)
				{
					// The call is retried with the second flag set only when the blocking resource
					// belongs to this same session. A lock held by any other session leaves ret
					// negative.
					if(br != null && br.SessionId == ZvitClientInterface.Client.Globals.SessionId)
					{
						ret = RstNaklHelper.BeginCreateMergedNakl(true, true, rtfDocList, 1, 
							ZvitClientInterface.Client.Globals.CurrFormCRUM, actualFormInfo, linkManager, isNetVersion, 
							ZvitClientInterface.Client.Globals.UserID, null, out br, out blockedDocs, 
							ZvitClientInterface.Client.Globals.CurrentYear, out errDocName, ZvitClientInterface.Client.Globals.CurrentFirm);
					}
				}

				// Each submitted document is logged here, whether or not creation succeeded.
				foreach(PrimaryDocInfo di in rtfDocList)
				{
					ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.AddMergedNakl, 
						di.DocDateS + " " + di.CharCode + " " + di.DocNum + " " + di.DocName, di.Code);
				}
			}
		}

		/// <summary>
		/// Builds one merged document from the selected PN documents routed to the partner. It then
		/// attaches the result to its main linked document, opens it and refreshes the grid.
		/// </summary>
		private void add_merged_nakl_Execute(ToolBase tool)
		{
			var req = new MergedNaklJob();
			
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();
			req.rtfDocList = new List<PrimaryDocInfo>();
			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				// Only PN documents with route ToPartner are passed on. Other selected documents
				// are ignored without notice, so the job may receive an empty list.
				if (doc.SDocType == (int)SDoc.PN && doc.Route == (int)RTFDocRoute.ToPartner)
				{
					req.rtfDocList.Add(new PrimaryDocInfo()
					{
						Code = doc.CardCode,
						DocDate = doc.DocDate,
						Edrpou = doc.PartnerEDRPOU,
						DocName = doc.DocName,
						DocNum = doc.DocNum,
						CharCode = doc.CharCode
					});
				}
			}

			req.linkManager = new RTFDocLinks();
			// The form version is resolved for the first day of the current month. For example,
			// running on the 17th resolves it for the 1st of that month.
			req.actualFormInfo = ObjHelper.GetNakl.GetActualNaklForm(
				new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), false, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
			req.blockedDocs = null;
			req.ret = -1;
			req.isNetVersion = ResourceLifeTimeManager.IsNetRealization;

			// The lines below read ret and blockedDocs written by the job. They therefore rely on
			// Run having completed when RunInThread returns.
			Utils.RunInThread(req.Run);

			// Blocked documents are listed, but the merged document may still have been created
			// from the remaining ones.
			if (req.blockedDocs.Count > 0)
			{
				StringBuilder sb = new StringBuilder("Дані документи були заблоковані, і не використовувалися для створення ПН:\r\n");

				foreach (string docLine in req.blockedDocs)
				{
					sb.AppendLine(docLine);
				}

				MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			if (req.ret > 0)
			{
				//В случае разбиения по счетам должны сохранить основной док
				long mainDocCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { req.ret },
					ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, 15000, 0, true);
				
				if (mainDocCode > 0)
				{
					// A non-positive main code leaves the parent of the new document unchanged.
					ObjHelper.GetReps.SetIdParentByCardCode(req.ret, mainDocCode);
				}
				_PrevOpenedCardCode = req.ret;
								
				// Opens the created document. The second argument is true here and false in the
				// procuratory handler, which is the only difference between the two open calls.
				EvreTix.RTFDoc.PDRstUtils.OpenDocView(req.ret, true, false, ZvitClientInterface.Client.Globals.CurrentFirmResolved,
					false, true, (SubSystems)0x00071001);

				ShowDocs();
			}
		}
		#endregion

		#region< Добавить отсутствующие документы из н.н. >

		/// <summary>
		/// Returns the organisation ids chosen in the IDORG filter condition. If that condition is
		/// missing, null or not a List&lt;int&gt;, it returns a one-item list with the current
		/// resolved firm, so it never returns null.
		/// </summary>
		private List<int> GetOrgList()
		{
			var selConditions = ParamsControl.GetConditionValues( new string[] { "IDORG" } );
			if( ( selConditions != null ) && 
				 selConditions.ContainsKey( "IDORG" ) &&
				 selConditions[ "IDORG" ] is List<int> )
			{
				return selConditions[ "IDORG" ] as List<int>;
			}
			else
				return new List<int>() { (int)ZvitClientInterface.Client.Globals.CurrentFirmResolved };
		}

		/// <summary>
		/// Loads documents missing from the register for the month that starts at the period's
		/// begin date. Nothing happens unless the parameters are in Period mode and a begin date is
		/// set.
		/// </summary>
		private void add_docs_to_rnn_Execute( ToolBase tool )
		{
			if( ParamsControl.PerMode == RstPerType.Period )
			{
				Nullable<DateTime> begPeriod;
				Nullable<DateTime> endPeriod;
				ParamsControl.GetDateRange( out begPeriod, out endPeriod );
				if( begPeriod != null )
				{
					// The using block disposes the document object after the load, the message and
					// the refresh.
					using ( var doc = new DocNaklRst( false, false, false, false, true ) )
					{
						doc.PerDate = begPeriod.Value;
						bool cancel = false;

						List<long> selOrgList = null;
						
						List<int> orgList = GetOrgList();

						// GetOrgList never returns null, so this branch always runs and copies
						// each int id into a long list.
						if( orgList != null )
						{
							selOrgList = new List<long>();
							foreach( int orgId in orgList )
								selOrgList.Add( orgId );
						}

						// The completion message and grid refresh follow whatever the loader
						// leaves in cancel.
						NaklRstMainHelper.LoadAbsentDocs( doc, EPeriodType.Month, begPeriod.Value, ref cancel, selOrgList);

						ZvitClientInterface.MsgBox.Show("Операцію завершено", MessageBoxButtons.OK, MessageBoxIcon.Information);

						ShowDocs();
					}
				}
			}
		}

		#endregion
		#region< Добавить доверенности в РН >

		/// <summary>
		/// Thread-crossing holder for the call that builds a register from procuratories. It has
		/// the same shape as MergedNaklJob but carries no link manager or form version.
		/// </summary>
		private class ProcuratoryJob
		{
			public List<PrimaryDocInfo> rtfDocList;
			public long ret;
			public List<string> blockedDocs;
			public bool isNetVersion;

			public void Run()
			{
				BlockedResource br;
				ret = RstNaklHelper.CreateRnnForProcuratories(rtfDocList, ZvitClientInterface.Client.Globals.CurrFormCRUM,
					ZvitClientInterface.Client.Globals.UserID, isNetVersion, out blockedDocs,
					out br, ZvitClientInterface.Client.Globals.CurrentYear, ZvitClientInterface.Client.Globals.CurrentFirm);

				// Same retry rule as the merged job: the identical call is repeated once, and only
				// when the lock is owned by this session.
				if (ret < 0)
				{
					if (br != null && br.SessionId == ZvitClientInterface.Client.Globals.SessionId)
					{
						ret = RstNaklHelper.CreateRnnForProcuratories(rtfDocList, ZvitClientInterface.Client.Globals.CurrFormCRUM,
							ZvitClientInterface.Client.Globals.UserID, isNetVersion, out blockedDocs,
							out br, ZvitClientInterface.Client.Globals.CurrentYear, ZvitClientInterface.Client.Globals.CurrentFirm);
					}
				}

				foreach (PrimaryDocInfo di in rtfDocList)
				{
					// Logged with the partner name appended, under the same AddMergedNakl event
					// kind used for merged documents.
					ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.AddMergedNakl,
						di.DocDateS + " " + di.CharCode + " " + di.DocNum + " " + di.DocName + " " + di.DocPtnName, di.Code);
				}
			}
		}

		/// <summary>
		/// Collects incoming procuratories (route ToMe) from the selection and builds a register
		/// from them off the UI thread. It then reports blocked documents, links to the main
		/// document, opens the result and refreshes, just as the merged-document handler does.
		/// </summary>
		private void add_procuratory_Execute(ToolBase tool)
		{
			var req = new ProcuratoryJob();
			
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();
			req.rtfDocList = new List<PrimaryDocInfo>();

			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				if (doc.SDocType == (int)SDoc.Procuratory && doc.Route == (int)RTFDocRoute.ToMe)
				{
					req.rtfDocList.Add(new PrimaryDocInfo()
					{
						Code = doc.CardCode,
						DocDate = doc.DocDate,
						Edrpou = doc.PartnerEDRPOU,
						DocPtnName = doc.PartnerName,
						DocName = doc.DocName,
						DocNum = doc.DocNum,
						CharCode = doc.CharCode
					});
				}
			}

			req.blockedDocs = null;
			req.ret = -1;
			req.isNetVersion = ResourceLifeTimeManager.IsNetRealization;

			Utils.RunInThread(req.Run);

			if (req.blockedDocs.Count > 0)
			{
				StringBuilder sb = new StringBuilder("Дані документи були заблоковані:\r\n");

				foreach (string docLine in req.blockedDocs)
				{
					sb.AppendLine(docLine);
				}

				MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			if (req.ret > 0)
			{
				//В случае разбиения по счетам должны сохранить основной док
				long mainDocCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { req.ret },
					ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, 15000, 0, true);

				if (mainDocCode > 0)
				{
					ObjHelper.GetReps.SetIdParentByCardCode(req.ret, mainDocCode);
				}
				_PrevOpenedCardCode = req.ret;

				// Opened with the second flag false, unlike the merged document.
				EvreTix.RTFDoc.PDRstUtils.OpenDocView(req.ret, false, false, ZvitClientInterface.Client.Globals.CurrentFirmResolved,
					false, true, (SubSystems)0x00071001);

				ShowDocs();
			}
		}
		#endregion
		#region< Операции с примечаниями >

		/// <summary>
		/// Lets the user pick a record from the Notation reference and writes its NAME to every
		/// selected document. Current and archived documents are split into two sets because each
		/// set is written through a different service.
		/// </summary>
		private void add_notation_Execute(ToolBase tool)
		{
			Dictionary<string, object> note = FormZvitSpr.GetRecord((int)ESprID.Notation);
			// A cancelled or empty pick ends the command with nothing changed.
			if( ( note == null ) || ( note.Count == 0 ) )
				return;
			string notation = note[ "NAME" ].ToString();
			
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();

			List<long> actualDocs = new List<long>();
			List<long> archiveDocs = new List<long>();

			foreach(EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				if(doc.IsArchivedDoc)
					archiveDocs.Add(doc.CardCode);
				else
					actualDocs.Add(doc.CardCode);
			}

			string badList = null;
			// Only the call for current documents reports failures. badList names the documents it
			// could not update, and the archive write contributes nothing to the message.
			if(actualDocs.Count > 0)
				badList = ObjHelper.GetReps.SetNotationFromUser(notation, actualDocs, ZvitClientInterface.Client.Globals.UserLogin);
			
			if(archiveDocs.Count > 0)
			{
				MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>().
					SetNotation(archiveDocs, notation, ZvitClientInterface.Client.Globals.UserLogin);
			}

			// A null or empty badList means every current document was updated.
			if(String.IsNullOrEmpty(badList))
			{
				MsgBox.Show("Примітку збережено", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				FormTextPrm.CallFormTextPrm(DateTime.Today.Year, 
					"Примітку збережено для " + 
						"документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + badList,
						"Збереження примітки");
			}			

			ShowDocs();
		}		

		/// <summary>
		/// Clears notes by writing an empty string through the same two services. Only selected
		/// documents that already have a non-empty note are included, so documents without a note
		/// are neither touched nor reported.
		/// </summary>
		private void del_notation_execute(ToolBase tool)
		{
			string notation = String.Empty;
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();

			List<long> actualDocs = new List<long>();
			List<long> archiveDocs = new List<long>();

			foreach(EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				// This makes one GetDocNotation call per selected document before any update.
				if(!String.IsNullOrEmpty(ObjHelper.GetReps.GetDocNotation(doc.CardCode)))
				{
					if(doc.IsArchivedDoc)
						archiveDocs.Add(doc.CardCode);
					else
						actualDocs.Add(doc.CardCode);
				}
			}

			string badList = null;
			if(actualDocs.Count > 0)
				badList = ObjHelper.GetReps.SetNotationFromUser(notation, actualDocs, ZvitClientInterface.Client.Globals.UserLogin);
			
			if(archiveDocs.Count > 0)
			{
				MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>().
					SetNotation(archiveDocs, notation, ZvitClientInterface.Client.Globals.UserLogin);
			}

			if(String.IsNullOrEmpty(badList))
			{
				MsgBox.Show("Примітку видалено", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				FormTextPrm.CallFormTextPrm(DateTime.Today.Year,
					"Примітку видалено для" +
						" документів за вийнятком наступних:" + Environment.NewLine + Environment.NewLine + badList,
						"Видалення примітки");
			}

			ShowDocs();

			ShowDocs();
		}
		#endregion
		#region < Установка признака "Согласован ПУ/Сплачивается по решению по делу об административном правонарушении> 
		/// <summary>
		/// Toggles FINE_ACC on each visible selected data row that is an administrative act or a
		/// self-billed administrative document. A value of 1 becomes 0, and anything else, null
		/// included, becomes 1. The grid's DataRow changes at once, and the server is updated
		/// afterwards in two batches, one per new value.
		/// </summary>
		private void set_fine_accepted_Execute(ToolBase tool)
		{
			List<long> docsUse = new List<long>();
			List<long> docsNotUse = new List<long>();
			object[] selRows = GridController.GetSelectedRows(UGDocs, false);
			if (selRows != null)
			{
				foreach (UltraGridRow ugRow in selRows)
				{
					if (!ugRow.IsFilteredOut && ugRow.IsDataRow)
					{						
						DataRow dataRow = ((DataRowView)ugRow.ListObject).Row;
						if (dataRow != null)
						{
							//проверяем что колонка есть в источнике
							//это означает что можно устанавливать столбец
							if (!dataRow.Table.Columns.Contains("FINE_ACC"))
							{
								// A missing FINE_ACC column ends the whole method, so no server
								// update is made.
								return;
							}
							//архивных документов тихо пропускаем
							if (dataRow.Table.Columns.Contains(ISARCHIVE) && !dataRow.IsNull(ISARCHIVE) && Convert.ToInt32(dataRow[ISARCHIVE]) == 1)
							{
								continue;
							}

							int docType = Convert.ToInt16(dataRow["SDOCTYPE"]);
							// разрешаем устанавливать признак только для актов штрафов или эдиныз счетов
							if (docType != (int)SDoc.Act_Administrative && 
								docType != (int)SDoc.Self_Billed_Administrative)
							{
								continue;
							}
							long docCode = Convert.ToInt64(dataRow["CODE"]);

							if (!dataRow.IsNull("FINE_ACC") && Convert.ToInt32(dataRow["FINE_ACC"]) == 1)
							{
								docsNotUse.Add(docCode);
								dataRow["FINE_ACC"] = 0;
							}
							else
							{
								docsUse.Add(docCode);
								dataRow["FINE_ACC"] = 1;
							}
						}
					}
				}
			}
			// Each batch call is made only when at least one document moves to that value.
			if (docsUse.Count > 0)
			{
				ObjHelper.GetReps.SetFineAcc(docsUse, 1);
			}

			if (docsNotUse.Count > 0)
			{
				ObjHelper.GetReps.SetFineAcc(docsNotUse, 0);
			}
		}
		#endregion
		#endregion
		#region < Выбор шаблона корр. акта или вн.начсл. >
		/// <summary>
		/// Returns the template char code (and, from the dialog, the owner EDRPOU) for a target
		/// correction act or VN document. A predefined mapping keyed by the source char code is
		/// tried first; with no mapping, the user picks a template in FormSelectRTFTmpl, and
		/// cancelling yields null. For any other target type no lookup is made, so the dialog
		/// always appears. The read-only check for _InitUser applies only to mapped templates.
		/// </summary>
		private string[] GetLinkedDocCharCode(string charCode, SDoc sDocTypeTar)
		{
			string [] ret = null;
			if (sDocTypeTar == SDoc.CorActPD_DK)
				RTFDocLinks.ActCreatingCorr.TryGetValue(charCode, out ret);
			else if (sDocTypeTar == SDoc.VN_DK)
				RTFDocLinks.VNCreatingCorr.TryGetValue(charCode, out ret);
			
			if(ret == null)
			{
				FormSelectRTFTmpl fsrt = new FormSelectRTFTmpl(sDocTypeTar);
				if (fsrt.ShowDialog() == DialogResult.OK)
					return new string[] {fsrt.CharCode, fsrt.OwnerEDRPOU};
				return null;
			}
			else if(ObjHelper.GetRTFs.CheckIsTemplateReadOnly(_InitUser, ret[0], NaklOpt.None))
			{
				MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			return ret;
		}
		#endregion
		#region [Группирование / разгруппирование документов]
		/// <summary>
		/// Links the selected current documents into one group. An ungrouped document is added on
		/// its own. For a grouped one, all documents linked to it are added once per group id, or
		/// the document itself if none are linked. Every collected document is then linked to the
		/// first: for example, A with no group plus B in group G linked to B and C gives A, B, C
		/// and the links A–B and A–C.
		/// </summary>
		private void groupdocs_Execute(ToolBase tool)
		{
			RTFDocLinks linkManager = new RTFDocLinks();
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();

			// This count includes archived documents, which are skipped below, so fewer than two
			// may actually be collected.
			if (docs.Count < 2)
				return;

			var irtfs = ObjHelper.GetRTFs;
			Dictionary<string, bool> grps = new Dictionary<string, bool>();
			List<long> docsToGroup = new List<long>();

			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				if(doc.IsArchivedDoc)
					continue;
				if (String.IsNullOrEmpty(doc.GrpId))
				{
					docsToGroup.Add(doc.CardCode);
					continue;
				}
				// Another document from a group already seen adds nothing, because that group was
				// expanded when it was first met.
				if (grps.ContainsKey(doc.GrpId))
				{
					continue;
				}

				List<long> linked = irtfs.GetAllDocsLinkedTo(doc.CardCode);
				
				if (linked.Count == 0)
				{
					docsToGroup.Add(doc.CardCode);
				}
				else
				{
					docsToGroup.AddRange(linked);
				}
				grps.Add(doc.GrpId, true);
			}

			// Selecting only archived documents leaves the list empty.
			if (docsToGroup.Count == 0)
				return;

			long firstDoc = docsToGroup[0];

			// With a single collected document the loop does not run and no link is made.
			for (int i = 1; i < docsToGroup.Count; i++)
			{
				irtfs.AddRdcardLink(firstDoc, docsToGroup[i]);
			}
			ShowDocs();
		}

		/// <summary>
		/// Clears parent references first, then breaks the card links of each selected current
		/// document. A document with no parent (parId 0) is treated as a main document, so every
		/// document linked to it has its parent cleared. Otherwise only the document's own parent
		/// is cleared.
		/// </summary>
		private void degroupdocs_Execute(ToolBase tool)
		{
			var irtfs = ObjHelper.GetRTFs;
			EvreTix.RTFDoc.PDRstUtils.DocInfoList docs = GetDocInfoList();

			//сначала удаляем все IDPARENT
			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				// Parent clearing also covers archived documents, unlike the link breaking in the
				// second loop.
				long parId = ObjHelper.GetReps.GetIDParentByCardCode(doc.CardCode);
				if (parId == 0)
				{
					//удаляем все связанные доки с пустым IDPARENT
					var irtfsInt = ObjHelper.GetRTFs;
					List<long> crdOut = new List<long>();
					crdOut.Add(doc.CardCode);
					foreach (var diOut in irtfsInt.GetLinkedDocsRst(crdOut, ZvitClientInterface.Client.Globals.MainAndChildOrgCodes, 15000, 0, true))
					{
						ObjHelper.GetReps.SetIdParentByCardCode(diOut.CODE, null);
					}
				}
				else
					ObjHelper.GetReps.SetIdParentByCardCode(doc.CardCode, null);
			}

			// Links are broken only after the first loop, so they are still in place when
			// GetLinkedDocsRst looks up the linked documents.
			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docs)
			{
				if(!doc.IsArchivedDoc)
					irtfs.BreakRdcardLink(doc.CardCode);
			}
			ShowDocs();
		}
		#endregion
		#region [Права]
		/// <summary>
		/// Derives two independent rights from a grid row: sending to the partner and sending to
		/// DPA. Both start false and stay false for an empty row, for an incoming row with both
		/// send fields set, and for another organisation's unsent row while merged register
		/// restrictions are on. The main branch depends on which of SENDDPA and SENDPERSON are
		/// null.
		/// </summary>
		private void CanSendDoc(ZvitData.V2.DFDocsDS.GALSARIXRow row, out bool canSendPartner, out bool canSendDpa)
		{
			canSendPartner = false;
			canSendDpa = false;

			if (row.IsCODENull())  // пустышка
				return;

			// если входящий
			if (row.IsXCHGCODENull() && !row.IsSENDDPANull() && !row.IsSENDPERSONNull())
				return;
			
			// если он сверяется, то не разрешаем отправку
			if (row.IDORG != ZvitClientInterface.Client.Globals.CurrentFirmResolved && row.SENDSTT == (ushort)DocSendStt.NotSend && ZvitClientInterface.Client.Globals.MergedRstRestrictions)
				return;

			// отправлять можно, если документ еще не отправлялся
			int sendStatus = row.SENDSTT;
			RTFDocRoute route = (RTFDocRoute)row.ROUTE;
			// Neither send field is set. Administrative acts and self-billed documents get DPA or
			// partner rights according to PROCSPEC. Other types may only go to the partner, and
			// only while the status precedes sending or is Discrepancy with a non-None PROCSPEC.
			if (row.IsSENDDPANull() && row.IsSENDPERSONNull())
			{
				bool isDocWithSpecStt = row.SDOCTYPE == (int)SDoc.Act_Administrative || row.SDOCTYPE == (int)SDoc.Self_Billed_Administrative;
				if (ZvitInterface.NaklFunction.IsPreceedingSendStatus((DocSendStt)sendStatus) ||
					(sendStatus == (int)DocSendStt.Discrepancy && row.PROCSPEC != (int)ProcSpec.None))
				{
					if (isDocWithSpecStt)
					{
						// A document created by agreement gets exactly one target, chosen by
						// route: ToMe gives DPA, any other route gives partner.
						if (row.PROCSPEC == (int)ProcSpec.CreatedByAgreement)
						{
							if (route == RTFDocRoute.ToMe)
								canSendDpa = true;
							else
								canSendPartner = true;
						}
						else if (route == RTFDocRoute.ToMe && row.PROCSPEC == (int)ProcSpec.PartnerMismatched ||
							row.PROCSPEC == (int)ProcSpec.FirstMismatched || row.PROCSPEC == (int)ProcSpec.SecondMismatched)
						{
							canSendDpa = true;
						}
						else
						{
							canSendDpa = true;
							canSendPartner = true;
						}
					}
					else
					{
						canSendPartner = true;
					}
				}
				// если документы соглашения сконвертировался или расходится, то разрешаем повторную отправку
				else
				{
					// Only a self-billed administrative document created by agreement, routed ToMe
					// and in Disagreement status may be sent to DPA from this branch.
					if (row.SDOCTYPE == (int)SDoc.Self_Billed_Administrative && sendStatus == (int)DocSendStt.Disagreement
							&& row.PROCSPEC == (int)ProcSpec.CreatedByAgreement && route == RTFDocRoute.ToMe)
						canSendDpa = true;
				}

				// Partner sending for the two administrative types is withdrawn when SENDER is
				// BuhgalterDPA.
				if (canSendPartner && isDocWithSpecStt)
					canSendPartner = row.IsSENDERNull() || row.SENDER != (int)DocSenderType.BuhgalterDPA;
			}
			else if (row.IsSENDDPANull())
			{
				if (row.PROCSPEC != (int)ProcSpec.CreatedByAgreement || row.ROUTE == (int)RTFDocRoute.ToMe)
					canSendDpa = true;
			}
			else 
			{
				// для обычных документов разрешаем отправлять партнеру, если они были отправлены ранее в ДПС
				if (row.SENDDPA == (int)DocSenderType.ManagerDPA || 
					(row.SENDDPA == (int)DocSenderType.BuhgalterDPA && (row.IsXCHGCODENull() || row.XCHGCODE != (short)DocMoveType.Income)))
				{
					// The partner right also needs SENDPERSON to be null or the status to precede
					// sending, plus a matching combination of PROCSPEC and route.
					if (row.IsSENDPERSONNull() || ZvitInterface.NaklFunction.IsPreceedingSendStatus((DocSendStt)sendStatus))
					{
						if ((row.PROCSPEC == (int)ProcSpec.PartnerMismatched || row.PROCSPEC == (int)ProcSpec.CreatedByAgreement) &&
							route == RTFDocRoute.ToMe ||
							(row.ROUTE == (int)RTFDocRoute.ToPartner && row.PROCSPEC != (int)ProcSpec.CreatedByAgreement))
						{
							canSendPartner = true;
						}
					}
				}
			}

			// This character code overrides every earlier result for partner sending, while the
			// DPA right is kept.
			if (!row.IsCHARCODENull() && row.CHARCODE == "PD010125")
			{
				canSendPartner = false;
			}
		}

		#endregion
		#region [Открытие окна параметров]
		/// <summary>
		/// Static handler that opens the company parameters on the commons tab, regardless of the
		/// grid state.
		/// </summary>
		private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
		{
			FormCompanyParams.RunWithCommonsTabOpen(ZvitClientInterface.Client.Globals.MainWindow);
		}
		#endregion
		#endregion
		#region < Бизнес-операции >
		#region [Импорт xml-пакетов контрагентов]

		/// <summary>
		/// Imports partner XML packages on a worker thread. Every 300 ms the UI thread refreshes
		/// the server-side progress record, pumps messages and mirrors progress into a main-window
		/// indicator. A worker exception is stored in exThread and handled after cleanup. The grid
		/// is refreshed only if the import callback reported at least one file.
		/// </summary>
		private void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			Exception exThread = null;

			ProgressParamClient progressClient = new ProgressParamClient();
			
			IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
			// The progress record is created before the thread starts and deleted in finally, even
			// when the import fails.
			progressClient.ProgressParam = progress.GetProgressParam();
			object popProgId = null;
			int curProg = -1;
			int maxProg = -1;
			int subProg = -1;
			int subMaxProg = -1;
			//автомаксимум
			bool autoMax = true;

			bool somethingImported = false;
			try
			{
				// The worker writes exThread and somethingImported, and the UI thread reads them
				// only after Join has returned true.
				Thread thread = new Thread(delegate()
				{
					try
					{
						//задание параметров MELVILIA-окружения для отдельного потока
						System.Threading.Thread.CurrentThread.CurrentCulture = MELVILIAEnvironment.AppCulture;
						System.Threading.Thread.CurrentThread.CurrentUICulture = MELVILIAEnvironment.AppCulture;

						DocManager.ImportDocumentList(true, false, ImportKind.Zvit, DocMoveType.Unknown,
							delegate(string fileName)
							{
								somethingImported = true;
							},
							false,
							progressClient);
									
					}
					catch (Exception ex)
					{
						exThread = ex;
						return;
					}
				});
				thread.Start();
				while (!thread.Join(300))
				{
					if (progressClient.ProgressParam != null)
					{
						progressClient.ProgressParam = progress.GetProgressParam(progressClient.ProgressParam.Id);
					}
					Application.DoEvents();

					// Nothing is shown until the importer reports a document count above zero.
					if (progressClient.ClientProgressMax > 0)
					{
						//Впервые проверяем индикатор прогресса
						if (popProgId == null)
						{
							//если только один документ - не создаём общий индикатор внешней процедуры
							//влияет только на отображение, так как нижестоящий пока работает только для нескольких документов
							if (progressClient.ClientProgressMax == 1)
							{
								popProgId = ZvitClientInterface.Client.Globals.MainWindow.ShowProgress("Зачекайте, триває імпорт...", "P2", 1);
								autoMax = false;
							}
							else
							{
								popProgId = ZvitClientInterface.Client.Globals.MainWindow.ShowProgressCombined("Зачекайте, триває імпорт...", "P2", progressClient.ClientProgressMax);
							}
						}
						// With several documents the outer bar tracks documents and the sub bar
						// tracks ProgressParam. With a single document, one plain bar is driven
						// directly by the ProgressParam counters.
						if (autoMax)
						{
							// Updates are sent only when the counters change, which avoids a
							// redraw on every tick.
							if (curProg != progressClient.ClientProgressCur || maxProg != progressClient.ClientProgressMax)
							{
								curProg = progressClient.ClientProgressCur;
								maxProg = progressClient.ClientProgressMax;
								ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(popProgId, progressClient.ClientProgressMax, progressClient.ClientProgressCur);
							}
						}

						if (subProg != progressClient.ProgressParam.ProgressCur || subMaxProg != progressClient.ProgressParam.ProgressMax)
						{
							subProg = progressClient.ProgressParam.ProgressCur;
							subMaxProg = progressClient.ProgressParam.ProgressMax;
							if (autoMax)
							{
								ZvitClientInterface.Client.Globals.MainWindow.UpdateProgressSub(popProgId, subMaxProg, subProg);
							}
							else
							{
								ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(popProgId, subMaxProg, subProg);
							}
						}
					}
				}
			}
			finally
			{
				if (popProgId != null)
				{
					ZvitClientInterface.Client.Globals.MainWindow.HideProgress(popProgId);
				}
				progress.DelProgressParam(progressClient.ProgressParam.Id);
			}
			if (exThread != null)
			{
				// An error whose message starts with this text is shown to the user, and any other
				// is rethrown on the UI thread.
				if(exThread.Message.Trim().StartsWith("Неможливо присвоїти значення"))
					MsgBox.Show(exThread.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					throw exThread;
			}

			if (somethingImported)
			{
				ShowDocs();
			}
		}
		#endregion
		#region [Импорт DBF-пакетов контрагентов]

		private void importPrimaryDocDBF_Execute(ToolBase tool)
		{
			// Refreshes only when the DBF import reports success.
			if (EvreTix.RTFDoc.PDRstUtils.ImportDBF())
			{
				ShowDocs();
			}
		}

		private void importPrimaryXLS_Execute(ToolBase tool)
		{
			// Excel import requires the document-flow subsystem to be enabled for the current
			// firm. Otherwise a license warning ends the command.
			if (!EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(ZvitClientInterface.Client.Globals.CurrentFirm, false))
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (EvreTix.RTFDoc.PDRstUtils.ImportPrimaryFromExcel())
			{
				ShowDocs();
			}
		}

		#endregion
		#region [Перемещение в архив]
		/// <summary>
		/// Moves the selected documents to the archive after confirmation. The prompt depends on
		/// whether auto-archive is on for the firm and always asks the user to close the documents
		/// first. A document with a non-empty blocked resource id is counted and skipped; the rest
		/// are logged and removed from the in-process list, then the grid refreshes and a summary
		/// is shown.
		/// </summary>
		private void archiveDocs_Execute(ToolBase tool)
		{
			ZvitInterface.Archive.IRDHistory rdHis = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>();
			string message = String.Empty;
			if (rdHis != null && rdHis.CheckAutoArchiveIsOn(ZvitClientInterface.Client.Globals.CurrentFirm))
				message = DocEditAction.QMoveToArchiveReal;
			else
				message = DocEdit.MoveDocToArchive;

			message += Environment.NewLine + "Примiтка: Необхiдно закрити документи, які ви бажаєте перенести до архіву.";

			if(ZvitClientInterface.MsgBox.Show(message, 
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				return;

			EvreTix.RTFDoc.PDRstUtils.DocInfoList docsInfo = GetDocInfoList();

			IReps repsIface = ObjHelper.GetReps;
			int movedDocs = 0;
			int blockedDocs = 0;

			foreach(EvreTix.RTFDoc.PDRstUtils.DocInfo doc in docsInfo)
			{
				// A non-empty resource id means the document is blocked, so it is left where it
				// is.
				if(ObjHelper.GetBlockedResource.GetDocResourceID(doc.CardCode) != Guid.Empty)
				{
					++blockedDocs;
					continue;
				}
				ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.ArchiveRDDoc, 
					doc.DocDate.ToString("dd.MM.yyyy") + " " + doc.CharCode + " " + doc.DocName, doc.CardCode);
				repsIface.DFDelFromInProc(doc.CardCode, true);
				movedDocs++;
			}

			if(movedDocs > 0)
			{
				ShowDocs();
			}

			// Any blocked documents switch the summary to counts, for example "3 moved, 2
			// blocked". Otherwise the wording depends on whether more than one document was moved.
			if(blockedDocs > 0)
				message = String.Format("Вдало перенесених документів: {0}. Заблокованих документів: {1}." + 
					Environment.NewLine + "Для вдалого перенесення до архіву заблокваних документів необхідно їх закрити.", movedDocs, blockedDocs);
			else if (movedDocs > 1)
				message = DocEdit.MovedToArchiveFew;
			else
				message = DocEdit.MovedToArchiveOne;

			ZvitClientInterface.MsgBox.Show(message, 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Archives every document matching the current filter conditions, not just the selection.
		/// The count shown and passed to the server comes from _SummaryCalc.Summaries. A worker
		/// runs ArchiveAllDocs with a progress record id while the UI thread polls every second and
		/// updates a cancelable indicator; afterwards ProgressCur is reported as the number of
		/// documents moved.
		/// </summary>
		private void archiveAllDocs_Execute(ToolBase tool)
		{
			IReps repsIface = ObjHelper.GetReps;
			int allDocs = _SummaryCalc.Summaries.Count;
			if(ZvitClientInterface.MsgBox.Show(String.Format("В архів будуть переміщені {0} документів.", allDocs),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
				return;

			IProgress progress = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
			IProgressParam prms = progress.GetProgressParam();
			object pop = ZvitClientInterface.Client.Globals.MainWindow.ShowProgressCanceled("Переміщення в архів", 1, delegate(object e, EventArgs a)
			{
				// The lambda captures the prms variable, so cancelling sets StopProcess on
				// whatever object prms holds at that moment.
				prms.StopProcess = true;
			});
			Exception exArchive = null;
			try
			{
				Thread thread = new Thread(delegate()
				{
					try
					{
						repsIface.ArchiveAllDocs(GalsaRixTypes.DOCS, ParamsControl.Conditions, ZvitClientInterface.Client.Globals.CurrentFirm,
							ZvitClientInterface.Client.Globals.UserID, prms.Id, allDocs);
					}
					catch (Exception ex) { exArchive = ex; }
				});
				thread.Start();
				while (!thread.Join(1000))
				{
					if (prms != null)
					{
						prms = progress.GetProgressParam(prms.Id);
					}
					ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(pop, prms.ProgressMax, prms.ProgressCur);
					Application.DoEvents();
				}
				if (prms != null)
				{
					// A final read after the worker ends, so ProgressCur holds the finished count
					// before the record is deleted.
					prms = progress.GetProgressParam(prms.Id);
				}
				progress.DelProgressParam(prms.Id);
			}
			finally
			{
				if (pop != null)
				{
					ZvitClientInterface.Client.Globals.MainWindow.HideProgress(pop);
				}
			}

			// A worker exception is shown, and the partial count is still reported afterwards.
			if (exArchive != null)
				ZvitClientInterface.MsgBox.Show(exArchive.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			if(prms.ProgressCur > 0)
			{
				ShowDocs();
			}

			ZvitClientInterface.MsgBox.Show(String.Format("В архів переміщено {0} з {1} документів.", prms.ProgressCur, allDocs),
				MessageBoxButtons.OK, MessageBoxIcon.Information);

		}
		#endregion
		#region < Отправка >
		/// <summary>
		/// Both entry points lead to send_Execute. The partner variant passes null instead of the
		/// tool, which send_Execute does not read.
		/// </summary>
		public void sendPrimary_Execute(ToolBase tool)
		{
			send_Execute(tool);
		}

		public void sendPartner_Execute(ToolBase tool)
		{
			send_Execute(null);
		}

		/// <summary>
		/// Sends the selected documents through PDRstUtils.SendPartner. It does nothing while a
		/// global wait is in progress, when the user lacks MayDPAWriteSubSystemSettings access, or
		/// when nothing is selected.
		/// </summary>
		public void send_Execute( ToolBase t )
		{
			if(ZvitClientInterface.Client.Globals.WaitCount != 0)
				return;

			if(!IsUserAccessible(SettingsType.MayDPAWriteSubSystemSettings))
				return;

			EvreTix.RTFDoc.PDRstUtils.DocInfoList info = GetDocInfoList((object[])null, false); 

			if (info == null || info.Count == 0)
				return;

			// The first two callbacks raise and lower _LockRefresh around the send, and the third
			// refreshes the grid.
			EvreTix.RTFDoc.PDRstUtils.SendPartner(info, AccessSettings,
				new Action(delegate
				{
					_LockRefresh++;
				}),
				new Action(delegate
				{
					_LockRefresh--;
				}),
				new Action( () => { ShowDocs(); } ));
		}
		
		#endregion
		#endregion
	}
}
