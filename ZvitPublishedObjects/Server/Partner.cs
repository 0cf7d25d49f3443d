using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The partner book, published for IPartner: an organisation's groups (HBPARTNERGRP) and their partners (HBPARTNER),
	/// a partner by its code or by its EDRPOU and department, the set's changes written back; the group of partners
	/// created automatically, the search by IPN and the addresses' update through the data layer's IPartnerData of the
	/// database that global.xml names (ZvitServerData.DataFactory). The members for which no caller shows a query throw
	/// NotImplementedException.
	/// </summary>
	public class Partner : MarshalByRefObject, IPartner
	{
		private static IPartnerData NewData()
		{
			return DataFactory.GetZInterface<IPartnerData>();
		}

		/// <summary>A partner's addresses, the first the one its card shows.</summary>
		private const string PartnerAdr = "SELECT A.*, C.NAME AS COUNTRYNAME FROM HBPARTNERADR A LEFT JOIN HBCOUNTRY C ON C.CODE = A.COUNTRY WHERE A.IDPARTNER = @code ORDER BY A.CODE";

		/// <summary>The partner book's rows of the organisation's groups (HBPARTNERGRP.IDORG).</summary>
		private const string OrgPartners = "SELECT P.* FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org";

		/// <summary>Fills the typed table from the query: the columns of the same names, each value as its column's type; a NULL keeps
		/// the column's default (HBPARTNERONE.NREZ stays false: the card's check box cannot take a null).</summary>
		private static void Fill(DataTable target, string sql, params object[] prms)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, sql, prms);
			DB.TabColsToUpper(rows);
			foreach (DataRow r in rows.Rows)
			{
				DataRow n = target.NewRow();
				foreach (DataColumn c in rows.Columns)
					if (target.Columns.Contains(c.ColumnName) && !r.IsNull(c))
						n[c.ColumnName] = As(r[c], target.Columns[c.ColumnName].DataType);
				target.Rows.Add(n);
			}
			target.AcceptChanges();
		}

		private static object As(object value, Type type)
		{
			return value == null || value == DBNull.Value ? DBNull.Value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>The firm's groups and their partners.</summary>
		public ZvitData.PartnerDS GetPartnerDS(long currentFirm)
		{
			var ds = new PartnerDS();
			ds.EnforceConstraints = false;
			Fill(ds.HBPARTNERGRP, "SELECT * FROM HBPARTNERGRP WHERE IDORG = @org ORDER BY NUM, CODE", "org", currentFirm);
			Fill(ds.HBPARTNER, OrgPartners + " ORDER BY P.NAME, P.CODE", "org", currentFirm);
			return ds;
		}

		public ZvitData.PartnerDS.HBPARTNERGRPDataTable GetPartnerGroupsForOrg(long currentFirm)
		{
			var groups = new PartnerDS.HBPARTNERGRPDataTable();
			Fill(groups, "SELECT * FROM HBPARTNERGRP WHERE IDORG = @org ORDER BY NUM, CODE", "org", currentFirm);
			return groups;
		}

		/// <summary>The partners of one group (no filter is read: the list's helper passes only while it holds no condition and no raw filter).</summary>
		public ZvitData.PartnerDS GetPartnerDSByGrp(long grp, object filterHelper)
		{
			var helper = filterHelper as PartnerFiltrationHelper;
			if (filterHelper != null && (helper == null || helper.ConditionsNumber > 0 || !string.IsNullOrEmpty(helper.RawFilter)))
				throw new NotImplementedException();
			var ds = new PartnerDS();
			ds.EnforceConstraints = false;
			Fill(ds.HBPARTNER, "SELECT * FROM HBPARTNER WHERE IDPARTNERGRP = @grp ORDER BY NAME, CODE", "grp", grp);
			return ds;
		}

		/// <summary>The partner's row (HBPARTNERONE) by its code, with its bank accounts (HBPARTNERBNK, their books' names joined), its
		/// addresses (HBPARTNERADR, the country's name joined as the data layers join it; no table holds the regions' book), its
		/// history (HBPARTNERHISTORY: its card's records and its document flow's events) and its contacts (HBPARTNERCONTACTS) with
		/// their phones and e-mails (HBPARTNERCONTACTSTEL, HBPARTNERCONTACTSEMAIL).</summary>
		public ZvitData.PartnerDS GetPartnerDSByCode(long partnerId, bool p2 = default)
		{
			var ds = new PartnerDS();
			ds.EnforceConstraints = false;
			Fill(ds.HBPARTNERONE, "SELECT * FROM HBPARTNER WHERE CODE = @code", "code", partnerId);
			Fill(ds.HBPARTNERBNK, "SELECT T.*, B.NAME AS BANKNAME, B.NUM AS BANKMFO, C.NAME AS CURRNAME, A.NAME AS ACCTYPENAME FROM HBPARTNERBNK T"
				+ " LEFT JOIN HBBANK B ON B.CODE = T.BANK LEFT JOIN HBCURRENCY C ON C.CODE = T.CURR LEFT JOIN HBACCTYPE A ON A.CODE = T.ACCTYPE"
				+ " WHERE T.IDPARTNER = @code ORDER BY T.CODE", "code", partnerId);
			Fill(ds.HBPARTNERADR, PartnerAdr, "code", partnerId);
			Fill(ds.HBPARTNERHISTORY, "SELECT * FROM HBPARTNERHISTORY WHERE IDPARTNER = @code ORDER BY HISTORYDATE, CODE", "code", partnerId);
			Fill(ds.HBPARTNERCONTACTS, "SELECT * FROM HBPARTNERCONTACTS WHERE IDPARTNER = @code ORDER BY CODE", "code", partnerId);
			foreach (DataTable table in new DataTable[] { ds.HBPARTNERCONTACTSTEL, ds.HBPARTNERCONTACTSEMAIL })
				Fill(table, "SELECT T.* FROM " + table.TableName + " T INNER JOIN HBPARTNERCONTACTS C ON C.CODE = T.PARTNERCONTACT WHERE C.IDPARTNER = @code ORDER BY T.CODE", "code", partnerId);
			return ds;
		}

		/// <summary>The firm's partner (HBPARTNERONE) of the EDRPOU and department (none and empty are one department).</summary>
		public ZvitData.PartnerDS GetPartnerDSByEDRPOU(string sndrEdrpou, string dept, object firmCode)
		{
			var ds = new PartnerDS();
			ds.EnforceConstraints = false;
			Fill(ds.HBPARTNERONE, OrgPartners + " AND P.NUM = @edrpou AND COALESCE(P.DEPT, '') = @dept ORDER BY P.CODE",
				"org", Convert.ToInt64(firmCode), "edrpou", sndrEdrpou, "dept", dept ?? string.Empty);
			return ds;
		}

		/// <summary>The code of the firm's partner of the EDRPOU and department; 0 where there is none.</summary>
		public long GetPartnerCodeByEDRPOU(string eDRPOU, string dept, object currentFirm)
		{
			object v = DB.ExecuteScalarNC("SELECT MIN(P.CODE) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = @edrpou AND COALESCE(P.DEPT, '') = @dept",
				"org", Convert.ToInt64(currentFirm), "edrpou", eDRPOU, "dept", dept ?? string.Empty);
			return v == null || v == DBNull.Value ? 0 : Convert.ToInt64(v);
		}

		public bool CheckPartnerDSByEDRPOU(string edrpou, string empty, long firm)
		{
			return GetPartnerCodeByEDRPOU(edrpou, empty, firm) > 0;
		}

		/// <summary>
		/// Writes the groups' rows of the set (HBPARTNERGRP) to HBPARTNERGRP, the partners' rows (HBPARTNERONE, HBPARTNER) to
		/// HBPARTNER, the card's bank accounts (HBPARTNERBNK), addresses (HBPARTNERADR), history (HBPARTNERHISTORY) and contacts (HBPARTNERCONTACTS; a new card's under its partner) and
		/// the contacts' phones and e-mails (HBPARTNERCONTACTSTEL, HBPARTNERCONTACTSEMAIL; a new contact's under its new code) to their tables: the changed by their code, the new with a code of the table's generator (GEN_HBPARTNERGRP_ID,
		/// GEN_HBPARTNER_ID, GEN_ and the table's name and _ID for the others), the deleted removed; the columns the table has. The set comes back accepted.
		/// </summary>
		public ZvitData.PartnerDS DataSetUpdate(ZvitData.PartnerDS partnerDS)
		{
			using (DbConnection con = DB.NewConnect())
			{
				// the groups first: the list adds a group on its own, then its partners
				// a new contact's code as the server gives it, for its phones and e-mails
				var contacts = new Dictionary<long, object>();
				foreach (DataTable table in new DataTable[] { partnerDS.HBPARTNERGRP, partnerDS.HBPARTNERONE, partnerDS.HBPARTNER, partnerDS.HBPARTNERBNK, partnerDS.HBPARTNERADR,
					partnerDS.HBPARTNERHISTORY, partnerDS.HBPARTNERCONTACTS, partnerDS.HBPARTNERCONTACTSTEL, partnerDS.HBPARTNERCONTACTSEMAIL })
				{
					string dbTable = table == partnerDS.HBPARTNERONE ? "HBPARTNER" : table.TableName;
					var cols = new DataTable();
					DB.FillTableNC(cols, "SELECT * FROM " + dbTable + " WHERE 1 = 0");
					DB.TabColsToUpper(cols);
					var names = new List<string>();
					foreach (DataColumn c in table.Columns)
						if (c.ColumnName != "CODE" && cols.Columns.Contains(c.ColumnName))
							names.Add(c.ColumnName);
					foreach (DataRow row in table.Rows)
					{
						if (row.RowState == DataRowState.Deleted)
						{
							DB.Execute(con, "DELETE FROM " + dbTable + " WHERE CODE = @code", "code", row["CODE", DataRowVersion.Original]);
							continue;
						}
						if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
							continue;
						// a new card's account, address, history record or contact names no partner yet: the card's partner, now saved
						if ((table == partnerDS.HBPARTNERBNK || table == partnerDS.HBPARTNERADR || table == partnerDS.HBPARTNERHISTORY || table == partnerDS.HBPARTNERCONTACTS) && row.RowState == DataRowState.Added && (row.IsNull("IDPARTNER") || Convert.ToInt64(row["IDPARTNER"]) <= 0) && partnerDS.HBPARTNERONE.Count > 0)
							row["IDPARTNER"] = partnerDS.HBPARTNERONE[0].CODE;
						if (table.Columns.Contains("PARTNERCONTACT") && !row.IsNull("PARTNERCONTACT") && contacts.ContainsKey(Convert.ToInt64(row["PARTNERCONTACT"])))
							row["PARTNERCONTACT"] = contacts[Convert.ToInt64(row["PARTNERCONTACT"])];
						var prms = new List<object>();
						foreach (string name in names)
						{
							prms.Add(name);
							prms.Add(As(row[name], cols.Columns[name].DataType));
						}
						if (row.RowState == DataRowState.Added)
						{
							if (row.IsNull("CODE") || Convert.ToInt64(row["CODE"]) <= 0)
							{
								long old = row.IsNull("CODE") ? 0 : Convert.ToInt64(row["CODE"]);
								row["CODE"] = DB.Gen_Id(con, "GEN_" + dbTable + "_ID");
								if (table == partnerDS.HBPARTNERCONTACTS)
									contacts[old] = row["CODE"];
							}
							prms.Add("CODE");
							prms.Add(row["CODE"]);
							DB.Execute(con, "INSERT INTO " + dbTable + " (CODE, " + string.Join(", ", names) + ") VALUES (@CODE, @" + string.Join(", @", names) + ")", prms.ToArray());
						}
						else
						{
							prms.Add("CODE");
							prms.Add(row["CODE"]);
							DB.Execute(con, "UPDATE " + dbTable + " SET " + string.Join(", ", names.ConvertAll(n => n + " = @" + n)) + " WHERE CODE = @CODE", prms.ToArray());
						}
					}
				}
			}
			partnerDS.AcceptChanges();
			return partnerDS;
		}

		/// <summary>The partners of the codes, as the reference lists' editors show them.</summary>
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> GetPartnersInfoByCode(System.Collections.Generic.List<long> sprCodes)
		{
			var list = new List<PartnerInfo>();
			foreach (long code in sprCodes)
			{
				var one = GetPartnerDSByCode(code).HBPARTNERONE;
				if (one.Count == 0)
					continue;
				DataRow r = one[0];
				list.Add(new PartnerInfo
				{
					PartnerId = code,
					EDRPOU = r["NUM"] as string,
					IPN = r["INDTAXNUM"] as string,
					Dept = r["DEPT"] as string,
					Name = r["NAME"] as string,
					ShotName = r["SHORTNAME"] as string,
					CodeNds = r["CODENDS"] as string,
				});
			}
			return list;
		}

		/// <summary>Marks the firm's partners of the EDRPOU as holding a current exchange certificate (CERTSTATE HasActualCert).</summary>
		public void SetPartnerCertActual(object currentFirm, string edrpou)
		{
			SetCertState(currentFirm, edrpou, (int)PartnerCertState.HasActualCert);
		}

		/// <summary>Clears the certificate's state of the firm's partners of the EDRPOU.</summary>
		public void SetPartnerCertNull(object currentFirm, string eDRPOU)
		{
			SetCertState(currentFirm, eDRPOU, DBNull.Value);
		}

		private static void SetCertState(object currentFirm, string edrpou, object state)
		{
			DB.ExecuteNC("UPDATE HBPARTNER SET CERTSTATE = @state WHERE NUM = @edrpou AND IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)",
				"state", state, "edrpou", edrpou, "org", Convert.ToInt64(currentFirm));
		}

		public long CheckExistsPartnerGrp(long idOrg)
		{
			using (IPartnerData data = NewData())
				return data.CheckExistsPartnerGrp(idOrg);
		}

		public void CreateNewOrganizationPartnerGrp(long code)
		{
			using (IPartnerData data = NewData())
				data.CreateNewOrganizationPartnerGrp(code);
		}

		public bool CheckPartnerDSByIPN(string p1, object currentFirm, string dept)
		{
			using (IPartnerData data = NewData())
				return data.CheckPartnerDSByIPN(p1, Convert.ToInt64(currentFirm), dept);
		}

		/// <summary>The EDRPOU of the firm's partner of the IPN; ipnReg gets the partner's department.</summary>
		public string GetEdrpouByIPN(string strNum, object currentFirm, out string ipnReg)
		{
			using (IPartnerData data = NewData())
				return data.GetEdrpouByIPN(strNum, Convert.ToInt64(currentFirm), out ipnReg);
		}

		public void UpdateParnerAdrInfo(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> resultData, object currentFirm)
		{
			using (IPartnerData data = NewData())
				data.UpdateParnerAdrInfo(resultData, Convert.ToInt64(currentFirm));
		}

		/// <summary>The group's partners deleted (the import that replaces a group's partners).</summary>
		public void ClearPartnerGroup(int currentGrpCode)
		{
			DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP = @grp", "grp", currentGrpCode);
		}

		/// <summary>The firm's partners deleted, or moved to the group grpId (MOVE_PARTNER_GROUP).</summary>
		public void ExecPartnerAction(long currentFirm, long grpId, List<long> partnerCodes, PartnerAction action)
		{
			using (DbConnection con = DB.NewConnect())
				foreach (long code in partnerCodes)
					if (action == PartnerAction.Delete)
						DB.Execute(con, "DELETE FROM HBPARTNER WHERE CODE = @code AND IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "code", code, "org", currentFirm);
					else
						DB.Execute(con, "UPDATE HBPARTNER SET IDPARTNERGRP = @grp WHERE CODE = @code AND IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "grp", grpId, "code", code, "org", currentFirm);
		}

		/// <summary>
		/// The end of the licence of each of the firm's partners whose end is known (HBPARTNER.LASTLICDATE; the least date
		/// when none was ever issued), by EDRPOU, as the automatic sending to partners filters by it.
		/// </summary>
		public Dictionary<string, DateTime> GetPartnerLicStates(long firmCode)
		{
			var states = new Dictionary<string, DateTime>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT P.NUM, P.LASTLICDATE FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.LASTLICDATE IS NOT NULL AND P.NUM IS NOT NULL", "org", firmCode);
			foreach (DataRow row in rows.Rows)
				states[(string)row[0]] = Convert.ToDateTime(row[1]);
			return states;
		}

		public bool CheckIfGlobalGroupsExists() { throw new NotImplementedException(); }
		public void CheckPartner(string edrpou, string partnDept, string partnName, object currentFirm, object p5, object p6) { throw new NotImplementedException(); }
		/// <summary>
		/// Протокол заборони на відправку: each ban of the document flow of the firm's partners (PARTNDFHIST) from its event in the
		/// partner's history (set from the list, or by the card's check box) to the next that lifts it (none: still in force),
		/// those of the period (DateTime.MinValue: an open end); no table holds a contract's number (DOGNUM).
		/// </summary>
		public ZvitData.PartnerDS GetPartnerDfHistory(long currentFirm, System.DateTime dtStart, System.DateTime dtEnd)
		{
			var events = new DataTable();
			DB.FillTableNC(events, "SELECT H.IDPARTNER, H.HISTORYDATE, H.EVENTKIND, P.NUM, COALESCE(P.SHORTNAME, P.NAME) AS SHORTNAME, P.DEPT FROM HBPARTNERHISTORY H"
				+ " INNER JOIN HBPARTNER P ON P.CODE = H.IDPARTNER INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND H.EVENTKIND IS NOT NULL"
				+ " ORDER BY H.IDPARTNER, H.HISTORYDATE, H.CODE", "org", currentFirm);
			DB.TabColsToUpper(events);
			var ds = new PartnerDS();
			DataTable bans = ds.PARTNDFHIST;
			DataRow open = null;
			foreach (DataRow e in events.Rows)
			{
				string kind = Convert.ToString(e["EVENTKIND"]);
				bool set = kind == PartnerEventKind.SetPartnerDfDenied.ToString() || kind == PartnerEventKind.DFDeniedEdRPOUUnbloked.ToString();
				if (open != null && (Convert.ToInt64(open["IDPARTNER"]) != Convert.ToInt64(e["IDPARTNER"]) || !set))
				{
					if (!set && Convert.ToInt64(open["IDPARTNER"]) == Convert.ToInt64(e["IDPARTNER"]))
						open["DTEND"] = e["HISTORYDATE"];
					open = null;
				}
				if (set && open == null)
					open = bans.Rows.Add(e["HISTORYDATE"], DBNull.Value, DBNull.Value, e["IDPARTNER"], e["NUM"], e["SHORTNAME"], e["DEPT"]);
			}
			foreach (DataRow ban in bans.Select())
				if (dtEnd != DateTime.MinValue && (DateTime)ban["DTSTART"] >= dtEnd.Date.AddDays(1) || dtStart != DateTime.MinValue && !ban.IsNull("DTEND") && (DateTime)ban["DTEND"] < dtStart.Date)
					ban.Delete();
			ds.AcceptChanges();
			return ds;
		}
		/// <summary>The map with the exchange's state (the certificate's, CERTSTATE) of the firm's partner of each EDRPOU; Unknown where none is kept.</summary>
		public Dictionary<string, PartnerCertState> GetDFStatuses(object dic, object currentFirm)
		{
			var states = (Dictionary<string, PartnerCertState>)dic;
			foreach (string edrpou in new List<string>(states.Keys))
			{
				object state = DB.ExecuteScalarNC("SELECT MAX(P.CERTSTATE) FROM HBPARTNER P INNER JOIN HBPARTNERGRP G ON G.CODE = P.IDPARTNERGRP WHERE G.IDORG = @org AND P.NUM = @edrpou",
					"org", Convert.ToInt64(currentFirm), "edrpou", edrpou);
				states[edrpou] = state == null || state == DBNull.Value ? PartnerCertState.Unknown : (PartnerCertState)Convert.ToInt32(state);
			}
			return states;
		}

		/// <summary>The partners' rows (HBPARTNER) of the codes.</summary>
		public ZvitData.PartnerDS.HBPARTNERDataTable GetPartnerByCodes(System.Collections.Generic.List<long> p1)
		{
			var partners = new PartnerDS.HBPARTNERDataTable();
			foreach (long code in p1)
				Fill(partners, "SELECT * FROM HBPARTNER WHERE CODE = @code", "code", code);
			return partners;
		}
		public System.Collections.Generic.List<long> GetPartnerCodesRgn(int length) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<ZvitInterface.SpecOpWebDocContact> GetPartnerContacts(object currentFirm, object eDRPOU, object dept, bool p4) { throw new NotImplementedException(); }
		public ZvitInterface.PartnerIfrsInfo GetPartnerIfrsInfo(object ptnCode) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<ZvitInterface.PartnerIfrsListItem> GetPartnerIfrsInfoList(long idOrg, long userID) { throw new NotImplementedException(); }
		public ZvitInterface.PartnerInfo[] GetPartnerInfo(object firmCode, object eDRPOU, string dept, object iPN) { throw new NotImplementedException(); }
		public object GetPartnerNameByIPN(object currentFirm, string ipn) { throw new NotImplementedException(); }
		public ZvitInterface.PartnerInfo GetRecordForHistory(long partnerCode) { throw new NotImplementedException(); }
		public object GetShortNameFromHBPartnerByEDRPOU(string edrpou) { throw new NotImplementedException(); }
		/// <summary>
		/// Контрагенти → Імпорт з XML (PartnerImp.ImportXML): a file as Export writes it (the data set PARTNER of the tables
		/// PARTNER, PARTNADR and PARTNBNK) added to the group given as the import from DBF adds its tables
		/// (DBFImport.ImportPartners); the partners read, those added and those left, repeated in the file or had by the firm.
		/// </summary>
		public ZvitInterface.ZSprImpResult ImportSpr(object currentFirm, int currentGrpCode, byte[] fileBody, object userID, object canUseBankStatementsFeatures, object id)
		{
			var ds = new DataSet();
			using (var xml = new System.IO.MemoryStream(fileBody))
				ds.ReadXml(xml);
			var files = new Dictionary<string, DataTable>();
			foreach (string[] table in new[] { new[] { "PARTNER", "HBPARTNER" }, new[] { "PARTNADR", "HBPARTNERADR" }, new[] { "PARTNBNK", "HBPARTNERBNK" } })
				if (ds.Tables.Contains(table[0]))
					files[table[1]] = ds.Tables[table[0]];
			var imported = DBFImport.ImportPartners(files, (Guid)id, currentGrpCode, Convert.ToInt64(currentFirm));
			return new ZSprImpResult
			{
				RecordsProcessed = files.ContainsKey("HBPARTNER") ? files["HBPARTNER"].Rows.Count : 0,
				SuccessullyImported = imported.Item1,
				DuplicateCount = imported.Item2 + imported.Item3.Count
			};
		}
		/// <summary>The event (PartnerEventKind: the document flow's ban set or lifted) entered into the partner's history (HBPARTNERHISTORY) now.</summary>
		public void SavePartnerHistoryEvent(long cODE, object eventKind)
		{
			using (DbConnection con = DB.NewConnect())
				DB.Execute(con, "INSERT INTO HBPARTNERHISTORY (CODE, IDPARTNER, HISTORYDATE, EVENTKIND) VALUES (@code, @partner, @date, @kind)",
					"code", DB.Gen_Id(con, "GEN_HBPARTNERHISTORY_ID"), "partner", cODE, "date", DateTime.Now, "kind", Convert.ToString(eventKind));
		}
		public void SavePartnerIfrsKey(object ptnCode, object downlLicKey) { throw new NotImplementedException(); }
		public void SavePartnerIfrsInfo(ZvitInterface.PartnerIfrsInfo info) { throw new NotImplementedException(); }
		public (ZvitInterface.PartnerSyncResult, ZvitInterface.PartnerInfo[]) SyncWithCentralRefBook(object sDOAddr, object sDOCertInn, object firmCode, object firmEDRPOU, object firmDept, object versionRaw, object idUser, System.Guid empty, bool p9, object p10, ref ZvitInterface.PartnerInfo[] pInfoEDKArr) { throw new NotImplementedException(); }
		public (ZvitInterface.PartnerSyncResult, ZvitInterface.PartnerInfo[]) SyncWithCentralRefBook(object sDOAddr, object sDOCertInn, object firmCode, object firmEDRPOU, object firmDept, object versionRaw, object idUser, System.Guid progressId, bool p9, ref ZvitInterface.PartnerInfo[] pInfoEDKArr, bool throwExceptionIfExists, bool p12, bool p13, bool p14) { throw new NotImplementedException(); }
		public void UpdateAddressAndCertificate(string currentEdrpou, string adres, string certificate) { throw new NotImplementedException(); }
		public void UpdateAddressByIPN(string p1, string p2) { throw new NotImplementedException(); }
		public void UpdateCertificateByEdrpou(string p1, string p2) { throw new NotImplementedException(); }
		public void UpdateCertificateByIPN(string p1, string p2) { throw new NotImplementedException(); }
		/// <summary>The column of HBPARTNER (one it has) set for each partner of the codes to its value, as the type.</summary>
		public void UpdatePartnerColumn(System.Collections.Generic.Dictionary<long, object> p1, string p2, System.Type p3)
		{
			var cols = new DataTable();
			DB.FillTableNC(cols, "SELECT * FROM HBPARTNER WHERE 1 = 0");
			DB.TabColsToUpper(cols);
			if (!cols.Columns.Contains(p2))
				throw new ArgumentException(p2);
			using (DbConnection con = DB.NewConnect())
				foreach (var item in p1)
					DB.Execute(con, "UPDATE HBPARTNER SET " + cols.Columns[p2].ColumnName + " = @value WHERE CODE = @code", "value", As(item.Value, p3), "code", item.Key);
		}
		public System.Collections.Generic.List<ZvitInterface.PartnerInfo> UpdatePartnerLicStatuses(System.Collections.Generic.List<ZvitInterface.PartnerInfo> lPtn, object userID, bool p3) { throw new NotImplementedException(); }
		/// <summary>The group's row (HBPARTNERGRP: CODE, IDORG, NUM, NAME) by its code, which the journal's texts name.</summary>
		public System.Data.DataTable GetPartnerGrpDT(int p1)
		{
			var groups = new DataTable("HBPARTNERGRP");
			DB.FillTableNC(groups, "SELECT * FROM HBPARTNERGRP WHERE CODE = @code", "code", (long)p1);
			DB.TabColsToUpper(groups);
			return groups;
		}
		/// <summary>
		/// Контрагенти → Експорт в DBF, Експорт в XML: the firm's partners (all, or those of the codes) with their addresses and
		/// bank accounts, as the tables the partners' import names (PARTNER, PARTNADR, PARTNBNK: a DBF each, or one PARTNER.XML);
		/// the protocol names the files. The export for the transfer (Dbf31) has no layout in any file.
		/// </summary>
		public ZvitInterface.ZSprExportResult Export(ZvitInterface.PartnerExpType expType, long currentFirm, string currentFirmEDRPOU, bool p4, System.Collections.Generic.List<long> codes, bool useFoxFormat)
		{
			if (expType == PartnerExpType.Dbf31)
				throw new NotImplementedException();
			var prms = new List<object> { "org", currentFirm };
			var names = new List<string>();
			foreach (long code in p4 ? new List<long>() : codes)
			{
				names.Add("@c" + names.Count);
				prms.AddRange(new object[] { "c" + (names.Count - 1), code });
			}
			string partners = OrgPartners + (p4 ? "" : " AND P.CODE IN (" + (names.Count == 0 ? "NULL" : string.Join(", ", names)) + ")");
			var ds = new DataSet("PARTNER");
			foreach (var table in new[] { new[] { "PARTNER", partners + " ORDER BY P.CODE" }, new[] { "PARTNADR", "SELECT * FROM HBPARTNERADR WHERE IDPARTNER IN (" + partners.Replace("P.*", "P.CODE") + ") ORDER BY CODE" },
				new[] { "PARTNBNK", "SELECT * FROM HBPARTNERBNK WHERE IDPARTNER IN (" + partners.Replace("P.*", "P.CODE") + ") ORDER BY CODE" } })
			{
				DataTable rows = ds.Tables.Add(table[0]);
				DB.FillTableNC(rows, table[1], prms.ToArray());
				DB.TabColsToUpper(rows);
			}
			var result = new ZSprExportResult();
			var msg = new System.Text.StringBuilder("Контрагентів: " + ds.Tables[0].Rows.Count);
			if (expType == PartnerExpType.XML)
				using (var xml = new System.IO.MemoryStream())
				{
					ds.WriteXml(xml, XmlWriteMode.WriteSchema);
					result.ExportItems.Add(new ZSprExportItem { FileName = "PARTNER.XML", FileBody = xml.ToArray() });
					msg.Append("\n  PARTNER.XML");
				}
			else
				foreach (DataTable table in ds.Tables)
					new Dbf().Add(table, result, msg, useFoxFormat);
			result.Protocol = msg.ToString();
			return result;
		}

		/// <summary>The project's DBF writer, a table a file of the result (also the ERAN export's, Nakl).</summary>
		internal sealed class Dbf : ZvitInterface.DBF.DBFExportBase
		{
			public void Add(DataTable table, ZSprExportResult result, System.Text.StringBuilder msg, bool useFoxFormat)
			{
				ExportTable(null, table.TableName, result, table, msg, true, useFoxFormat);
			}
		}
		/// <summary>The named fields (e.g. EMAIL) of the partner's address, the first as its card shows it; null where it has none
		/// (p3, which the only caller passes true, is read by no file: it is not used).</summary>
		public System.Collections.Generic.Dictionary<string, object> GetPartnerAdrFields(string[] fields, long partnerCode, bool p3)
		{
			var adr = new PartnerDS.HBPARTNERADRDataTable();
			Fill(adr, PartnerAdr, "code", partnerCode);
			if (adr.Count == 0)
				return null;
			var values = new Dictionary<string, object>();
			foreach (string field in fields)
				values[field] = adr[0][field];
			return values;
		}
	}
}
