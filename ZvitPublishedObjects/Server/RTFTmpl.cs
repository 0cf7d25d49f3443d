using System;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The templates of RTF (primary) documents, published for IRTFTmpl: the groups they are kept in (RDTMPLGRP,
	/// the common ones with no organisation and the firm's own) and the templates of a group that the user may
	/// use, through the data layer of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class RTFTmpl : MarshalByRefObject, IRTFTmpl
	{
		/// <summary>
		/// The groups of templates that the firm sees: the common ones and its own, parents before their
		/// children, so that a tree is built in one pass; each with its depth (LVL), owner's EDRPOU and firm.
		/// </summary>
		public RTFTmplDS.RDTMPLGRPDataTable GetTmplGroups(long currentFirm, string currentFirmEDRPOU)
		{
			var groups = new RTFTmplDS.RDTMPLGRPDataTable();
			var rows = new DataTable();
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, rows, "WITH RECURSIVE T AS (SELECT CODE, PARENT, NAME, EDRPOU, IDORG, 0 AS LVL FROM RDTMPLGRP WHERE PARENT IS NULL AND (IDORG IS NULL OR IDORG = @org)"
					+ " UNION ALL SELECT G.CODE, G.PARENT, G.NAME, G.EDRPOU, G.IDORG, T.LVL + 1 FROM RDTMPLGRP G INNER JOIN T ON G.PARENT = T.CODE WHERE G.IDORG IS NULL OR G.IDORG = @org)"
					+ " SELECT CODE, PARENT, NAME, EDRPOU, IDORG, LVL FROM T ORDER BY LVL, CODE", "org", currentFirm);
			DB.TabColsToUpper(rows);
			groups.Merge(rows, false, MissingSchemaAction.Ignore);
			groups.AcceptChanges();
			return groups;
		}

		/// <summary>
		/// The current templates of the group and its subgroups that the user may use, of the part and, unless
		/// Undefined, of the document type.
		/// </summary>
		public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, SDoc sDocType, string edrpou)
		{
			return DataFactory.GetZInterface<IRTFsDataMgr>().GetTemplatesWithAccessCheck(currentFirm, codePart, userId, idgrp, sDocType, edrpou);
		}

		public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, string edrpou)
		{
			return GetTemplatesWithAccessCheck(currentFirm, codePart, userId, idgrp, SDoc.Undefined, edrpou);
		}

		/// <summary>
		/// A new group of templates (RDTMPLGRP, its code of GEN_RDTMPLGRP_ID: user groups are numbered from 1000, as the
		/// list tells them) under the parent chosen (none: a root), the firm's own (the flag; else a common one).
		/// </summary>
		public void AddTmplGrp(int getParentId, string getParentName, bool p3, object currentFirm)
		{
			using (DbConnection con = DB.NewConnect())
				DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@code, @parent, @name, @org)", "code", DB.Gen_Id(con, "GEN_RDTMPLGRP_ID"),
					"parent", getParentId > 0 ? (object)getParentId : DBNull.Value, "name", getParentName, "org", p3 ? (object)Convert.ToInt64(currentFirm) : DBNull.Value);
		}

		/// <summary>The groups under the group, at any depth, with the group itself (RDTMPLGRP's tree).</summary>
		private const string GroupTree = "WITH RECURSIVE T AS (SELECT CODE FROM RDTMPLGRP WHERE CODE = @grp UNION ALL SELECT G.CODE FROM RDTMPLGRP G INNER JOIN T ON G.PARENT = T.CODE) ";

		/// <summary>
		/// True when the parent chosen for the group is one under it (the tree would close). Not the group itself: a new
		/// group's form passes the group it is added under as both, and a changed group's form does not offer the group.
		/// </summary>
		public bool CheckIsGrpChild(int idGrp, int getParentId)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC(GroupTree + "SELECT COUNT(*) FROM T WHERE CODE = @parent AND CODE <> @grp", "grp", idGrp, "parent", getParentId)) > 0;
		}

		/// <summary>
		/// True when the firm keeps a current template of the char code (its own or a common one); with the flag, a
		/// published one (thin: the designer asks it of a personal published template, the mailer of the receiver's).
		/// </summary>
		public bool CheckIsTemplateExists(object currentFirm, string charCode, bool isPersonalPublished)
		{
			object v = DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDUSERTMPL WHERE CHARCODE = @charcode AND COALESCE(ARCH_VER, 0) = 0 AND (ORGCODE = @org OR ORGCODE = -1)"
				+ (isPersonalPublished ? " AND PUBLISHED > 0" : ""), "charcode", charCode, "org", Convert.ToInt64(currentFirm));
			return Convert.ToInt64(v) > 0;
		}

		/// <summary>
		/// A new template of the firm, not kept yet: its row (no code yet, the part, the firm, the group when one is given)
		/// and an empty document, which the designer fills and SaveRTFTemplate keeps.
		/// </summary>
		public ZvitInterface.RTFDoc.ZRTFTemplateImplData CreateRTFTemplate(int partCode, object currentFirm, int userID, int activeIdGrp)
		{
			var ds = new RTFTmplDS();
			RTFTmplDS.RDTEMPLATERow row = ds.RDTEMPLATE.NewRDTEMPLATERow();
			row.CODE = -1;
			row.ISUSER = true;
			row.PARTCODE = partCode;
			row.ORGCODE = Convert.ToInt32(currentFirm);
			row.MODUSER = userID;
			if (activeIdGrp > 0)
				row.IDGRP = activeIdGrp;
			ds.RDTEMPLATE.AddRDTEMPLATERow(row);
			return new ZRTFTemplateImplData(ds) { RTFPart = (RTFDocPart)partCode, IdGrp = activeIdGrp, CrtUser = userID, ModUser = userID, RtfDocTmpl = NewDocument() };
		}

		/// <summary>An empty template's document: no fields yet, its class and text's scheme made (as the designer makes them), so that it is kept and handed over.</summary>
		private static MELVILIA.Document.RTFDocument NewDocument()
		{
			var doc = new MELVILIA.Document.RTFDocument(true);
			MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "class", new MELVILIA.Document.MetaInfo.ClassInfo(true));
			MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "rtfreport", null);
			doc.InitNewDoc();
			return doc;
		}

		/// <summary>
		/// The template of the row read from RDUSERTMPL: its row in the template's data set (a user's template) and its
		/// document from the kept body (the document's binary string, windows-1251 bytes); null where no row is given.
		/// </summary>
		private static ZRTFTemplateImplData ReadTemplate(DataTable rows)
		{
			if (rows.Rows.Count == 0)
				return null;
			DB.TabColsToUpper(rows);
			DataRow r = rows.Rows[0];
			var ds = new RTFTmplDS();
			RTFTmplDS.RDTEMPLATERow row = ds.RDTEMPLATE.NewRDTEMPLATERow();
			foreach (DataColumn c in ds.RDTEMPLATE.Columns)
				if (rows.Columns.Contains(c.ColumnName))
					row[c] = r[c.ColumnName];
			row.ISUSER = true;
			ds.RDTEMPLATE.AddRDTEMPLATERow(row);
			ds.AcceptChanges();
			return new ZRTFTemplateImplData(ds)
			{
				CharCode = row.IsCHARCODENull() ? null : row.CHARCODE,
				GUID = row.IsGUIDNull() ? null : row.GUID,
				OwnerEDRPOU = row.IsOWNEREDRPOUNull() ? null : row.OWNEREDRPOU,
				Caption = row.IsNAMENull() ? null : row.NAME,
				DocName = row.IsNAMENull() ? null : row.NAME,
				IdGrp = row.IsIDGRPNull() ? 0 : row.IDGRP,
				SDocType = row.IsSDOCTYPENull() ? 0 : row.SDOCTYPE,
				RTFPart = row.IsPARTCODENull() ? RTFDocPart.UNDEFINED : (RTFDocPart)row.PARTCODE,
				FormPart = row.IsPARTCODENull() ? (int)RTFDocPart.UNDEFINED : row.PARTCODE,
				RtfDocTmpl = row.IsRTFDOCNull() ? NewDocument()
					: MELVILIA.Document.RTFDocument.FromBinaryRTFString(System.Text.Encoding.GetEncoding(1251).GetString(row.RTFDOC)),
			};
		}

		public void DelFldTransferSettinsg(object cODE) { throw new NotImplementedException(); }

		/// <summary>Deletes the group with the groups under it and their templates (the list warns of the templates).</summary>
		public void DeleteGrp(int activeIdGrp)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, GroupTree + "DELETE FROM RDUSERTMPL WHERE IDGRP IN (SELECT CODE FROM T)", "grp", activeIdGrp);
				DB.Execute(con, GroupTree + "DELETE FROM RDTMPLGRP WHERE CODE IN (SELECT CODE FROM T)", "grp", activeIdGrp);
			}
		}

		public void DeleteRtfTemplate(int internalCodeRtfDocTmpl, bool tmplIsUser)
		{
			DataFactory.GetZInterface<IRTFsDataMgr>().DeleteRtfTemplate(internalCodeRtfDocTmpl, tmplIsUser);
		}

		public bool ExistFldTransferSettinsg(object mAINCHARCODE, object p2, object cHILDCHARCODE, object p4) { throw new NotImplementedException(); }

		/// <summary>The firm's default template of cancellation (RDDEFCANCELTMPL, by the firm's EDRPOU): its char code and owner; false where it has none.</summary>
		public bool FindDefaultCancelTmplIdentifier(object currentFirmEDRPOU, out string charCode, out string ownerEDRPOU)
		{
			var row = new DataTable();
			DB.FillTableNC(row, "SELECT CHARCODE, OWNEREDRPOU FROM RDDEFCANCELTMPL WHERE EDRPOU = @edrpou", "edrpou", Convert.ToString(currentFirmEDRPOU));
			charCode = row.Rows.Count == 0 ? null : Convert.ToString(row.Rows[0][0]);
			ownerEDRPOU = row.Rows.Count == 0 ? null : Convert.ToString(row.Rows[0][1]);
			return row.Rows.Count > 0;
		}

		public System.Data.DataTable GetAllDataFromTable(string tableName) { throw new NotImplementedException(); }

		/// <summary>
		/// The current templates (ARCH_VER 0) with a char code that the firm may use, of every part (rdpAll) or of the one
		/// given: its own, the common ones (no ORGCODE) and the published ones open to all (GB_ACCESS 0 or 1) or its own
		/// EDRPOU's; the signing settings list their char codes and document types.
		/// </summary>
		public ZvitData.RTFDocDS.RDTEMPLATEDataTable GetAllTemplates(int p1, ZvitInterface.RTFDoc.RTFDocPart rdpAll)
		{
			var prms = new System.Collections.Generic.List<object> { "org", (long)p1 };
			string sql = "SELECT CODE, CHARCODE, NAME, PARTCODE, IDGRP, SDOCTYPE, GUID, OWNEREDRPOU, GB_ACCESS, PUBLISHED, MODDATE FROM RDUSERTMPL"
				+ " WHERE COALESCE(ARCH_VER, 0) = 0 AND CHARCODE IS NOT NULL AND (ORGCODE IS NULL OR ORGCODE = @org OR OWNEREDRPOU IS NOT NULL"
				+ " AND (COALESCE(GB_ACCESS, 0) IN (0, 1) OR OWNEREDRPOU = (SELECT EDRPOU FROM ORG WHERE CODE = @org)))";
			if (rdpAll != RTFDocPart.rdpAll && rdpAll != RTFDocPart.All)
			{
				sql += " AND PARTCODE = @part";
				prms.AddRange(new object[] { "part", (int)rdpAll });
			}
			return TypedRows.Fill(new RTFDocDS.RDTEMPLATEDataTable(), sql + " ORDER BY CHARCODE, CODE", prms.ToArray());
		}

		public string GetBarcodeByCardcode(long cardCode) { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsg(string cHARCODE, string p2, string cHILDCHARCODE, string p4) { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsgAll() { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsgChilds(string cHARCODE, string p2) { throw new NotImplementedException(); }

		public System.Data.DataTable GetFldTransferSettinsgChildsEx(string charCode, string ownerEDRPOU, object settings) { throw new NotImplementedException(); }

		public string GetGUIDByCardCode(long codeCodes) { throw new NotImplementedException(); }

		public string GetGUIDByCharcodeAndOwnerEDRPOU(string charCode, string ownerEDRPOU) { throw new NotImplementedException(); }

		public bool GetGlobalTemplatePDFByGuidFromSDO(object userID, string gUIDRtfDocTmpl) { throw new NotImplementedException(); }

		/// <summary>The name of the group of templates kept for the owner's EDRPOU (RDTMPLGRP.EDRPOU), under which its templates are published; null where none.</summary>
		public string GetGroupName(string currentFirmEDRPOU)
		{
			return DB.ExecuteScalarNC("SELECT MIN(NAME) FROM RDTMPLGRP WHERE EDRPOU = @edrpou", "edrpou", currentFirmEDRPOU) as string;
		}

		public ZvitData.RTFDocDS.RDGROUPDataTable GetGroups(int p1, int partCode, bool p3) { throw new NotImplementedException(); }

		/// <summary>
		/// The book of the documents' kinds (HBSDOC: code, name and short name NUM), without the typed table's check column: the pages
		/// that offer the kinds to tick add their own (UCProcIncomingSett).
		/// </summary>
		public ZvitData.RTFTmplDS.HBSDOCDataTable GetHBSDOCSpr()
		{
			var kinds = new ZvitData.RTFTmplDS.HBSDOCDataTable();
			kinds.Columns.Remove(kinds.CHECKEDColumn);
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, kinds, "SELECT CODE, NAME, NUM FROM HBSDOC ORDER BY CODE");
			return kinds;
		}

		public int GetIdGenDOCEXPPDF() { throw new NotImplementedException(); }

		/// <summary>
		/// The parts of the templates asked (every part when none is named), each by its number and name: no table of the
		/// schemas names the parts (RDPART), so the name is the part's own.
		/// </summary>
		public ZvitData.RTFDocDS.RDPARTDataTable GetParts(System.Collections.Generic.List<ZvitInterface.RTFDoc.RTFDocPart> showPartList = default)
		{
			var parts = new RTFDocDS.RDPARTDataTable();
			foreach (RTFDocPart part in showPartList ?? new System.Collections.Generic.List<RTFDocPart>((RTFDocPart[])Enum.GetValues(typeof(RTFDocPart))))
				if (parts.Select("CODE = " + (int)part).Length == 0)
					parts.AddRDPARTRow((int)part, part.ToString());
			return parts;
		}

		/// <summary>
		/// The schema of the system fields of a part's documents, which the list's preview and the designer add to a
		/// template's fields: table MAIN, a field a column captioned with its name. No file lists a part's system fields, so
		/// they are the firm's that Reps' FillSysFields gives, for every part, shown (thin); a new template's designer
		/// shows them as its first fields. Beside them, unshown, the document's own fields, which its copy, save and sending set
		/// (ROUTE, OUTID, VERSION, COMMENT: UCPDRst2.copy_Execute, UCDoc; FormSelectFieldFromDoc leaves them out).
		/// </summary>
		public System.Data.DataSet GetSysFldShema(ZvitInterface.RTFDoc.RTFDocPart rTFPart, object p2 = default)
		{
			var ds = new DataSet();
			DataTable main = ds.Tables.Add("MAIN");
			main.Columns.Add("FIRM_EDRPOU").Caption = "Код ЄДРПОУ підприємства";
			main.Columns.Add("FIRM_NAME").Caption = "Найменування підприємства";
			main.Columns.Add("FIRM_RUK").Caption = "Керівник";
			main.Columns.Add("FIRM_BUH").Caption = "Головний бухгалтер";
			main.Columns.Add("FIRM_RUKINN").Caption = "ІПН керівника";
			main.Columns.Add("FIRM_BUHINN").Caption = "ІПН головного бухгалтера";
			// the designer shows a system field in its tree only when its column says so
			foreach (DataColumn column in main.Columns)
				column.ExtendedProperties["visible"] = true;
			foreach (string own in new[] { "ROUTE", "OUTID", "VERSION", "COMMENT" })
				main.Columns.Add(own, own == "ROUTE" || own == "VERSION" ? typeof(int) : typeof(string)).ExtendedProperties["visible"] = false;
			return ds;
		}

		/// <summary>
		/// The parameters of the organisation's template by its code and GUID (and owner's EDRPOU), through the data
		/// layer's query; the caller's value stays when none is found.
		/// </summary>
		public void GetTemplateParams(object rtfOrgCode, string charCode, string gUID, object p4, ref TemplateParams tmplPar)
		{
			TemplateParams found;
			if (DataFactory.GetZInterface<IRTFsDataMgr>().GetTemplateParams(Convert.ToInt64(rtfOrgCode), charCode, gUID, p4 as string, out found))
				tmplPar = found;
		}

		/// <summary>The firm's and the common templates of the part, in groups (the data layers' own query; the designer lists them).</summary>
		public ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, RTFDocPart codePart)
		{
			return DataFactory.GetZInterface<IRTFsDataMgr>().GetTemplates(currentFirm, codePart);
		}

		/// <summary>
		/// The templates' list (UCRtfDocTemplate): the groups the firm sees (GetTmplGroups: a row with no CHARCODE, GRPCODE
		/// the group, GRPPARENT its parent; none under the filter Custom), then the current templates (ARCH_VER 0) of the part (All: every part) and of
		/// the document types listed (none: every type) that the firm may use: its own, the common ones (no ORGCODE) and
		/// the published ones (an owner's EDRPOU) open to all (GB_ACCESS 0 or 1) or owned by the EDRPOU given; each with its
		/// code (TMPLCODE) under its group (GRPPARENT), with when it was last changed (MODDATE). The view's filter tabs pick among these rows themselves.
		/// </summary>
		public ZvitData.RTFTmplDS GetTmplGroups2(object currentFirm, object userID, string currentFirmEDRPOU, ZvitInterface.RTFDoc.RTFDocPart aLL, object oNLY_NOT_SHOW, System.Collections.Generic.List<ZvitInterface.SDoc> showSdocList)
		{
			var ds = new RTFTmplDS();
			long firm = Convert.ToInt64(currentFirm);
			// the chosen ones (Custom, the register's choice of a template) are the templates alone, without their groups
			foreach (RTFTmplDS.RDTMPLGRPRow g in RtfRstFilter.Custom.Equals(oNLY_NOT_SHOW) ? new RTFTmplDS.RDTMPLGRPDataTable() : GetTmplGroups(firm, currentFirmEDRPOU))
			{
				RTFTmplDS.RDTEMPLATERSTRow grp = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
				grp.GRPCODE = (int)g.CODE;
				if (!g.IsPARENTNull())
					grp.GRPPARENT = Convert.ToInt32(g.PARENT);
				grp.NAME = g.IsNAMENull() ? null : g.NAME;
				ds.RDTEMPLATERST.AddRDTEMPLATERSTRow(grp);
			}
			var prms = new System.Collections.Generic.List<object> { "org", firm, "edrpou", (object)currentFirmEDRPOU ?? DBNull.Value };
			string sql = "SELECT CODE AS TMPLCODE, CHARCODE, NAME, PARTCODE, IDGRP AS GRPPARENT, SDOCTYPE, GUID, OWNEREDRPOU, GB_ACCESS, PUBLISHED, MODDATE FROM RDUSERTMPL"
				+ " WHERE COALESCE(ARCH_VER, 0) = 0 AND CHARCODE IS NOT NULL AND (ORGCODE IS NULL OR ORGCODE = @org"
				+ " OR OWNEREDRPOU IS NOT NULL AND (COALESCE(GB_ACCESS, 0) IN (0, 1) OR OWNEREDRPOU = @edrpou))";
			if (aLL != RTFDocPart.All)
			{
				sql += " AND PARTCODE = @part";
				prms.AddRange(new object[] { "part", (int)aLL });
			}
			if (showSdocList != null && showSdocList.Count > 0)
			{
				var names = new System.Collections.Generic.List<string>();
				for (int i = 0; i < showSdocList.Count; i++)
				{
					names.Add("@t" + i);
					prms.AddRange(new object[] { "t" + i, (int)showSdocList[i] });
				}
				sql += " AND SDOCTYPE IN (" + string.Join(", ", names) + ")";
			}
			var rows = new DataTable();
			DB.FillTableNC(rows, sql + " ORDER BY NAME, CODE", prms.ToArray());
			DB.TabColsToUpper(rows);
			foreach (DataRow r in rows.Rows)
			{
				RTFTmplDS.RDTEMPLATERSTRow tmpl = ds.RDTEMPLATERST.NewRDTEMPLATERSTRow();
				foreach (DataColumn c in rows.Columns)
					tmpl[c.ColumnName] = r[c];
				tmpl.ISUSER = true;
				ds.RDTEMPLATERST.AddRDTEMPLATERSTRow(tmpl);
			}
			ds.AcceptChanges();
			return ds;
		}

		public void InsertDocExpPdf(long cardCode, long idorg) { throw new NotImplementedException(); }

		/// <summary>
		/// True when another current template that the firm sees (its own or a common one) has the char code: with a GUID
		/// given, one of another GUID.
		/// </summary>
		public bool IsDuplCharcode(string charCode, object currentFirm, string gUID)
		{
			object v = DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDUSERTMPL WHERE CHARCODE = @charcode AND COALESCE(ARCH_VER, 0) = 0 AND (ORGCODE IS NULL OR ORGCODE = @org)"
				+ " AND (CAST(@guid AS varchar(50)) IS NULL OR GUID IS NULL OR GUID <> @guid)",
				"charcode", charCode, "org", Convert.ToInt64(currentFirm), "guid", string.IsNullOrEmpty(gUID) ? DBNull.Value : (object)gUID);
			return Convert.ToInt64(v) > 0;
		}

		/// <summary>True when the char code is one of the common (system) templates' (RDSYSTMPL), which the developer ships.</summary>
		public bool IsReservedCharcode(string charCode)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM RDSYSTMPL WHERE CHARCODE = @charcode", "charcode", charCode)) > 0;
		}

		public void MoveTmplToGrp(int tmplCode, int getParentId)
		{
			DB.ExecuteNC("UPDATE RDUSERTMPL SET IDGRP = @grp WHERE CODE = @code", "grp", getParentId, "code", tmplCode);
		}

		/// <summary>The user's template of that code (RDUSERTMPL.CODE; the designer's linked templates); null where none.</summary>
		public ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(object charCodeRtfDocTmpl, bool currentFirm, long userID, object p4 = default, string ownerEDRPOU = default)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT * FROM RDUSERTMPL WHERE CODE = @code", "code", Convert.ToInt32(charCodeRtfDocTmpl));
			return ReadTemplate(rows);
		}

		/// <summary>
		/// The current template (ARCH_VER 0) of the char code that the firm may use, of the GUID and the owner's EDRPOU
		/// when they are given: the firm's own first, then the common ones, then those of others; null where none.
		/// </summary>
		public ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(string charCode, long currentFirm, string tmplGuid, long userID, string ownerEDRPOU)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT * FROM RDUSERTMPL WHERE CHARCODE = @charcode AND COALESCE(ARCH_VER, 0) = 0"
				+ " AND (CAST(@guid AS varchar(50)) IS NULL OR GUID = @guid) AND (CAST(@owner AS varchar(20)) IS NULL OR OWNEREDRPOU = @owner)"
				+ " AND (ORGCODE IS NULL OR ORGCODE = @org OR OWNEREDRPOU IS NOT NULL)"
				+ " ORDER BY CASE WHEN ORGCODE = @org THEN 0 WHEN ORGCODE IS NULL THEN 1 ELSE 2 END, CODE DESC FETCH FIRST 1 ROWS ONLY",
				"charcode", charCode, "guid", string.IsNullOrEmpty(tmplGuid) ? DBNull.Value : (object)tmplGuid,
				"owner", string.IsNullOrEmpty(ownerEDRPOU) ? DBNull.Value : (object)ownerEDRPOU, "org", currentFirm);
			return ReadTemplate(rows);
		}

		public bool PublishGlobalTemplate(object userID, string groupName, object pUBLISH, object globalTemplate, System.Collections.Generic.Dictionary<string, byte[]> signFilesList, bool p6, ref string errorStr) { throw new NotImplementedException(); }

		/// <summary>
		/// Nothing: the global templates come from the vendor's service, which is not rebuilt, so the list is the
		/// database's own (RDUSERTMPL's published rows).
		/// </summary>
		public void RefreshGlobalTemplateList(object userID, bool p2)
		{
		}

		public void RemoveDefaultCancelTmpl(object currentFirmEDRPOU)
		{
			DB.ExecuteNC("DELETE FROM RDDEFCANCELTMPL WHERE EDRPOU = @edrpou", "edrpou", Convert.ToString(currentFirmEDRPOU));
		}

		public void SaveFldTransferSettinsg(object dsfld) { throw new NotImplementedException(); }

		/// <summary>
		/// Keeps the template (its row of the data set, RDUSERTMPL) with its document's body (the binary string,
		/// windows-1251 bytes) as the current version: a new one (no code) under a code of GEN_RDUSERTMPL_ID, a kept one
		/// in place. The code, name, type and group are the template's own where the template's dialog
		/// (FormAddRtfDocTemplate) set them, else the row's (as the import sets them). Its code.
		/// </summary>
		public int SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl)
		{
			RTFTmplDS.RDTEMPLATERow row = tmpl.TmplDS.RDTEMPLATE[0];
			byte[] body = tmpl.RtfDocTmpl == null ? null : System.Text.Encoding.GetEncoding(1251).GetBytes(tmpl.RtfDocTmpl.ToBinaryString());
			using (DbConnection con = DB.NewConnect())
			{
				int code = row.IsCODENull() || row.CODE <= 0 ? (int)DB.Gen_Id(con, "GEN_RDUSERTMPL_ID") : row.CODE;
				DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE CODE = @code", "code", code);
				DB.Execute(con, "INSERT INTO RDUSERTMPL (CODE, CHARCODE, NAME, PARTCODE, ORGCODE, IDGRP, SDOCTYPE, GUID, OWNEREDRPOU, GB_ACCESS, PUBLISHED, CRTUSER, CRTDATE, MODUSER, MODDATE, ARCH_VER, RTFDOC)"
					+ " VALUES (@code, @charcode, @name, @part, @org, @grp, @sdoc, @guid, @owner, @access, @published, @crtuser, @now, @moduser, @now, 0, @body)",
					"code", code, "charcode", tmpl.CharCode ?? (row.IsCHARCODENull() ? DBNull.Value : (object)row.CHARCODE),
					"name", tmpl.Caption ?? (row.IsNAMENull() ? DBNull.Value : (object)row.NAME), "part", row.IsPARTCODENull() ? (int)tmpl.RTFPart : row.PARTCODE,
					"org", row.IsORGCODENull() ? DBNull.Value : (object)row.ORGCODE, "grp", tmpl.IdGrp > 0 ? tmpl.IdGrp : row.IsIDGRPNull() ? DBNull.Value : (object)row.IDGRP,
					"sdoc", tmpl.SDocType > 0 || row.IsSDOCTYPENull() ? tmpl.SDocType : (int)row.SDOCTYPE, "guid", row.IsGUIDNull() ? (object)tmpl.GUID ?? DBNull.Value : row.GUID,
					"owner", row.IsOWNEREDRPOUNull() ? DBNull.Value : (object)row.OWNEREDRPOU, "access", row.IsGB_ACCESSNull() ? DBNull.Value : (object)(int)row.GB_ACCESS,
					"published", row.IsPUBLISHEDNull() ? DBNull.Value : (object)row.PUBLISHED, "crtuser", tmpl.CrtUser, "moduser", row.IsMODUSERNull() ? tmpl.ModUser : row.MODUSER,
					"now", DateTime.Now, "body", (object)body ?? DBNull.Value);
				return code;
			}
		}

		/// <summary>The template of the char code and owner (p3) becomes the firm's default template of cancellation.</summary>
		public void SetDefaultCancelTmpl(object currentFirmEDRPOU, string charCode, object p3)
		{
			RemoveDefaultCancelTmpl(currentFirmEDRPOU);
			DB.ExecuteNC("INSERT INTO RDDEFCANCELTMPL (EDRPOU, CHARCODE, OWNEREDRPOU) VALUES (@edrpou, @charcode, @owner)",
				"edrpou", Convert.ToString(currentFirmEDRPOU), "charcode", charCode, "owner", Convert.ToString(p3));
		}

		public void SetIdGenDOCEXPPDF(int code) { throw new NotImplementedException(); }

		/// <summary>The group renamed and put under the parent chosen (none: a root).</summary>
		public void UpdateTmplGrp(object currentFirm, int idGrp, int getParentId, string getParentName, bool p5)
		{
			DB.ExecuteNC("UPDATE RDTMPLGRP SET PARENT = @parent, NAME = @name WHERE CODE = @grp", "parent", getParentId > 0 ? (object)getParentId : DBNull.Value, "name", getParentName, "grp", idGrp);
		}

		/// <summary>The current templates of the GUID (RDUSERTMPL, not an archived version), as the template's attributes name the chosen one.</summary>
		public System.Data.DataTable GetTemplatesWithGuid(string p1)
		{
			return TypedRows.Fill(new RTFTmplDS.RDTEMPLATEDataTable(), "SELECT CODE, CHARCODE, NAME, GUID, OWNEREDRPOU, SDOCTYPE, PARTCODE, ORGCODE, GB_ACCESS, ARCH_VER, PUBLISHED, IDGRP"
				+ " FROM RDUSERTMPL WHERE GUID = @guid AND COALESCE(ARCH_VER, 0) = 0", "guid", p1);
		}

		/// <summary>The owners' EDRPOUs of the published templates (OWNEREDRPOU), which the admin firm's list offers to browse.</summary>
		public System.Data.DataTable GetGlobalEdrpouList()
		{
			var owners = new DataTable();
			DB.FillTableNC(owners, "SELECT DISTINCT OWNEREDRPOU FROM RDUSERTMPL WHERE PUBLISHED = 1 AND OWNEREDRPOU IS NOT NULL ORDER BY OWNEREDRPOU");
			DB.TabColsToUpper(owners);
			return owners;
		}

		/// <summary>The kinds of primary documents a template may be of (the template's dialog): the book HBSDOC as GetHBSDOCSpr reads it.</summary>
		public System.Data.DataTable GetHBSDOCSprRtfDocs()
		{
			return GetHBSDOCSpr();
		}
	}
}
