using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's organisations, published for IOrg: the lists that a log-in offers, over the
	/// data layer of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class Org : MarshalByRefObject, IOrg
	{
		/// <summary>
		/// Every organisation (an administrator's log-in), or only those of the codes given.
		/// </summary>
		public OrgDS GetOrgListForLogin(List<long> idorg = default)
		{
			// No folder (below 1) and an administrator's view: no filter at all.
			OrgDS orgs = DataFactory.GetZInterface<IOrgData>().GetFolderOrgsList(0, 0, 0, 0, true);
			if (idorg != null)
				foreach (OrgDS.OrgShortListRow row in orgs.OrgShortList.Select())
					if (!idorg.Contains(row.CODE))
						row.Delete();
			orgs.AcceptChanges();
			return orgs;
		}

		/// <summary>
		/// The organisations in which the user holds a role.
		/// </summary>
		public OrgDS GetOrgListForLoginNewModule(long userID)
		{
			List<long> codes = new List<long>();
			using (DbConnection con = DB.NewConnect())
				foreach (DataRow row in DB.Instance.FillTable(con, "SELECT DISTINCT IDORG FROM REL_USER_ROLE_ORG WHERE IDUSER = @user", "user", userID).Rows)
					codes.Add(Convert.ToInt64(row[0]));
			return GetOrgListForLogin(codes);
		}

		public OrgDS GetOrgByCode(long currentFirm)
		{
			return DataFactory.GetZInterface<IOrgData>().GetOrgByCode(currentFirm);
		}

		public OrgDS GetOrgByED(string edrpou, string dept)
		{
			return DataFactory.GetZInterface<IOrgData>().GetOrgByED(edrpou, dept);
		}

		public long GetOrgCode(string edrpou, string dept)
		{
			return DataFactory.GetZInterface<IOrgData>().GetOrgCode(edrpou, dept);
		}

		/// <summary>The organisation's row of ORG.</summary>
		public OrgDS.ORGDataTable GetOrgInfo(long currentFirm, string empty)
		{
			return GetOrgByCode(currentFirm).ORG;
		}

		/// <summary>The values of the organisation's ORG columns (a name may come quoted); null where the row has none.</summary>
		public object[] GetOrgFieldsByCode(long currentFirm, params string[] fields)
		{
			DataTable org = new DataTable();
			DB.FillTableNC(org, "SELECT * FROM ORG WHERE CODE = @code", "code", currentFirm);
			var values = new object[fields.Length];
			for (int i = 0; i < fields.Length; i++)
			{
				string column = OrgColumn(org, fields[i]);
				values[i] = org.Rows.Count == 0 || org.Rows[0].IsNull(column) ? null : org.Rows[0][column];
			}
			return values;
		}

		public object GetColValueByOrgID(string p1, long currentFirm)
		{
			return GetOrgFieldsByCode(currentFirm, p1)[0];
		}

		public string GetOrgShortName(object currentFirm)
		{
			return Convert.ToString(GetOrgFieldsByCode(Convert.ToInt64(currentFirm), "SHORTNAME")[0]);
		}

		/// <summary>Writes the value to the organisation's ORG column (a column ORG has; else ArgumentException); an enum's value as its number.</summary>
		public void SetColValueByOrgID(string p1, long currentFirm, object text)
		{
			DataTable org = new DataTable();
			DB.FillTableNC(org, "SELECT * FROM ORG WHERE 1 = 0");
			if (text is Enum)
				text = Convert.ToInt64(text);
			DB.ExecuteNC("UPDATE ORG SET " + DB.QuoteItent(OrgColumn(org, p1)) + " = @value WHERE CODE = @code", "value", text ?? DBNull.Value, "code", currentFirm);
		}

		/// <summary>
		/// Writes the changes of the set's ORG rows (a new organisation takes its code as the data layer draws it), of its
		/// addresses (ORGADR, a new one under the organisation when it names none or the code the new organisation held) and of its bank accounts (ORGBNK); the code of its first organisation, 0
		/// when the write failed or the set holds none.
		/// </summary>
		public long UpdateOrg(object ds)
		{
			OrgDS.ORGDataTable org = ((OrgDS)ds).ORG;
			// the codes the new organisations hold until the data layer draws theirs: the wizard's addresses name them
			var held = new Dictionary<DataRow, long>();
			foreach (OrgDS.ORGRow row in org.Rows)
				if (row.RowState == DataRowState.Added)
					held[row] = row.CODE;
			using (DbConnection con = DB.NewConnect())
				if (!DB.Update(con, org))
					return 0;
			foreach (OrgDS.ORGRow row in org.Rows)
				if (row.RowState != DataRowState.Deleted)
				{
					OrgDS.ORGADRDataTable adr = ((OrgDS)ds).ORGADR;
					foreach (DataRow a in adr.Rows)
						if (a.RowState == DataRowState.Added && (a["ORG"] == DBNull.Value || held.ContainsKey(row) && Convert.ToInt64(a["ORG"]) == held[row]))
							a["ORG"] = row.CODE;
					if (adr.GetChanges() != null && !DB.Update(adr))
						return 0;
					OrgDS.ORGBNKDataTable bnk = ((OrgDS)ds).ORGBNK;
					if (bnk.GetChanges() != null && !DB.Update(bnk))
						return 0;
					return row.CODE;
				}
			return 0;
		}

		/// <summary>The organisation's EDRPOU, department, data (ORG.DATA) and licence key, as a document's report takes them.</summary>
		public void GetFirmData(long currentFirm, out string edrpou, out string dept, out byte[] logo, out string key)
		{
			object[] values = GetOrgFieldsByCode(currentFirm, "EDRPOU", "DEPT", "DATA", "KEY");
			edrpou = (string)values[0];
			dept = (string)values[1];
			logo = (byte[])values[2];
			key = (string)values[3];
		}

		/// <summary>The server keeps no organisations in memory: each read goes to the database, so there is nothing to drop.</summary>
		public void ResetOrgCache(object currentFirm)
		{
		}

		/// <summary>The ORG column of that name (quotes and case aside), as the table spells it.</summary>
		private static string OrgColumn(DataTable org, string field)
		{
			string name = field.Trim().Trim('"');
			if (!org.Columns.Contains(name))
				throw new ArgumentException("ORG has no column " + field);
			return org.Columns[name].ColumnName;
		}

		/// <summary>Whether an organisation has that value in the ORG column of that name (the wizard's check of a new one).</summary>
		public bool CheckExistORG(string p1, object text)
		{
			return CheckExistORGParams(new[] { p1 }, new[] { Convert.ToString(text) }, out _);
		}

		/// <summary>
		/// Whether an organisation has all the values in the ORG columns of those names (an empty value matches an empty
		/// column: the head office's DEPT); its code in id, 0 when there is none.
		/// </summary>
		public bool CheckExistORGParams(string[] keys, string[] values, out long id)
		{
			DataTable org = new DataTable();
			DB.FillTableNC(org, "SELECT * FROM ORG WHERE 1 = 0");
			var where = new List<string>();
			var args = new List<object>();
			for (int i = 0; i < keys.Length; i++)
			{
				where.Add("COALESCE(" + DB.QuoteItent(OrgColumn(org, keys[i])) + ", '') = @p" + i);
				args.Add("p" + i);
				args.Add(values[i] ?? "");
			}
			id = Convert.ToInt64(DB.ExecuteScalarNC("SELECT COALESCE(MIN(CODE), 0) FROM ORG WHERE " + string.Join(" AND ", where), args.ToArray()));
			return id != 0;
		}

		/// <summary>Writes the values to the organisation's ORG columns of those names (the card's and the wizard's pictures and parameters).</summary>
		public void UpdateOrgParams(Dictionary<string, object> args, long currentFirm)
		{
			foreach (KeyValuePair<string, object> arg in args)
				SetColValueByOrgID(arg.Key, currentFirm, arg.Value);
		}

		/// <summary>No table keeps the card's history sent to the counterparties' directory, so none is new.</summary>
		public bool CheckNewSentOrgHistory(object currentFirm)
		{
			return false;
		}

		/// <summary>
		/// The counterparties' directory is the maker's online service, which is not rebuilt: no request letter is made
		/// (null), and that is no error, so the card sends nothing.
		/// </summary>
		public bool SyncOrgHistory(object currentFirm, object userID, object sDOAddr, object sDOCertInn, object prgVersion, object currentFirmEDRPOU, object currentFirmDept, out byte[] letter)
		{
			letter = null;
			return false;
		}

		/// <summary>The organisations of the folder (all of them below 1), as an administrator sees them (the corporate views' choice).</summary>
		public OrgDS GetFolderOrgsList(int p1)
		{
			return DataFactory.GetZInterface<IOrgData>().GetFolderOrgsList(p1, 0, 0, 0, true);
		}

		/// <summary>
		/// The packages of forms offered to an organisation of the kind (the wizard's licence and blanks pages): none, as no
		/// table or file of the tree holds them; the wizard then keeps no package.
		/// </summary>
		public TmplDS.FORMPACKAGEDataTable GetFormParts(OrgType orgType)
		{
			return new TmplDS.FORMPACKAGEDataTable();
		}

		// Not written yet: the members below need data-layer queries that the first commit does not show.
		public ZvitInterface.MainOrgParams GetMainOrgParams(long currentFirm) { throw new NotImplementedException(); }
		public int CheckNeedSEND_EDC_INFO(long currOrg) { throw new NotImplementedException(); }
		public System.Guid CreateOrgResource(string eDRPOU, string dept, object edit) { throw new NotImplementedException(); }
		/// <summary>
		/// The codes of the organisation's subordinate organisations (its ABLINKS children, as GetLinksOrgList and the data layers'
		/// consolidation of the branches' cards read them), in their codes' order; none where it has none.
		/// </summary>
		public System.Collections.Generic.List<long> GetAllChildOrgCodes(object currentFirm)
		{
			DataTable links = new DataTable();
			DB.FillTableNC(links, "SELECT IDCHILD FROM ABLINKS WHERE IDPARENT = @org ORDER BY IDCHILD", "org", Convert.ToInt64(currentFirm));
			var codes = new List<long>();
			foreach (DataRow row in links.Rows)
				codes.Add(Convert.ToInt64(row[0]));
			return codes;
		}
		public ZvitData.FDMUDS GetFDMUByCode(long code) { throw new NotImplementedException(); }
		public void GetKVKAndKTVKParams(object currentFirm, out string kvk, out string ktvk) { throw new NotImplementedException(); }
		/// <summary>The date the organisation began its work in the program (ORG.DATEBEG); DateTime.MinValue when it has none.</summary>
		public System.DateTime GetOrgDateBeg(object currentFirm)
		{
			ZvitData.OrgDS.ORGDataTable org = GetOrgInfo(Convert.ToInt64(currentFirm), null);
			return org.Count == 0 || org[0].IsDATEBEGNull() ? DateTime.MinValue : org[0].DATEBEG;
		}
		public System.Data.DataSet GetRawOrgDataSet() { throw new NotImplementedException(); }
		/// <summary>The region of the locality of the books (HBLOCALITY.REGION); none for a locality without one.</summary>
		public long? GetRegionInLocality(int p1)
		{
			object region = DB.ExecuteScalarNC("SELECT REGION FROM HBLOCALITY WHERE CODE = @locality", "locality", p1);
			return region == null || region == DBNull.Value ? (long?)null : Convert.ToInt64(region);
		}
		public bool IsUserImagesUsed(object firmCode) { throw new NotImplementedException(); }
		public void Set1CVersion(string empty) { throw new NotImplementedException(); }
		public string Get1CVersion() { throw new NotImplementedException(); }
		/// <summary>The reports' sending service's login of the organisation (ORGSEVOVVPRM, one row an organisation, its code the organisation's).</summary>
		public void SetOrgSEVOVVPrm(object sEVOVVPrm)
		{
			var prm = (OrgSEVOVVPrm)sEVOVVPrm;
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM ORGSEVOVVPRM WHERE IDORG = @org", "org", prm.IdOrg);
				DB.Execute(con, "INSERT INTO ORGSEVOVVPRM (IDORG, LOGIN, PASSW, ENABLEPRM) VALUES (@org, @login, @passw, @enable)",
					"org", prm.IdOrg, "login", (object)prm.Login ?? DBNull.Value, "passw", (object)prm.Passw ?? DBNull.Value, "enable", prm.EnablePrm);
			}
		}
		/// <summary>The SIUR service's connection of the organisation, as the settings window gives it (ORGSIURPRM, one row an organisation).</summary>
		public void SetOrgSIURPrm(object currentFirm, short p2, object text, string p4, int port, object p6, object p7, short p8, System.DateTime value)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM ORGSIURPRM WHERE IDORG = @org", "org", Convert.ToInt64(currentFirm));
				DB.Execute(con, "INSERT INTO ORGSIURPRM (IDORG, ISUSESIUR, ADRRSRW, PORT, LOGIN, PWD, ISAUTOLOAD, LOADTIME) VALUES (@org, @use, @adr, @port, @login, @pwd, @auto, @time)",
					"org", Convert.ToInt64(currentFirm), "use", p2, "adr", text ?? DBNull.Value, "port", port, "login", p6 ?? DBNull.Value, "pwd", p7 ?? DBNull.Value, "auto", p8, "time", value);
			}
		}
		/// <summary>The user's choices of the settings window that the client keeps for its run (Globals.SaveSignKeyPwd, ShowChildInPacks): no file
		/// reads them back from the server, so none is kept.</summary>
		public void SetSavePwdForEnciph(object currentFirm, object userID, object saveSignKeyPwd) { }
		public void SetShowChildInPacks(object currentFirm, object userID, object showChildInPacks) { }
		public void UpdateFDMU(object fdmuOneDS) { throw new NotImplementedException(); }
		/// <summary>The organisation's package of forms, as the licence's information saves it (ORG.FORMPART, which it reads back).</summary>
		public void ChangeOrgFormPackage(long currentFirm, int formPackage)
		{
			DB.ExecuteNC("UPDATE ORG SET FORMPART = @package WHERE CODE = @code", "package", formPackage, "code", currentFirm);
		}
		/// <summary>
		/// The organisation's parameters of the settings window written into its ORG row, under the columns the Firebird layer's UpdateParams
		/// names for the keys (fetchrowcnt ROWCNTRNN, caneditsyncpartner LOWEDKPRIORITY, the flags as 1/0; dfcheck only where given).
		/// </summary>
		public void UpdateParams(System.Collections.Generic.Dictionary<string, object> orgParams, object currentFirm)
		{
			var columns = new Dictionary<string, string> { { "signkeytype", "SIGNKEYTYPE" }, { "datebeg", "DATEBEG" }, { "fetchrowcnt", "ROWCNTRNN" },
				{ "send_partner_ifreg", "SEND_PARTNER_IFREG" }, { "dfcheck", "DFCHECK" }, { "binarizeimg", "BINARIZEIMG" }, { "allowgrpreject", "ALLOWGRPREJECT" },
				{ "caneditsyncpartner", "LOWEDKPRIORITY" } };
			foreach (KeyValuePair<string, object> param in orgParams)
			{
				object value = param.Value is bool ? ((bool)param.Value ? 1 : 0) : param.Value ?? DBNull.Value;
				DB.ExecuteNC("UPDATE ORG SET " + columns[param.Key] + " = @value WHERE CODE = @code", "value", value, "code", Convert.ToInt64(currentFirm));
			}
		}
		public void UpdateRawOrg(System.Data.DataSet orgSetDS) { throw new NotImplementedException(); }
		/// <summary>The SIUR service's connection of the organisation (SetOrgSIURPrm's row); no row while none is set.</summary>
		public System.Data.DataTable GetOrgSIURPrm(long currentFirm, bool calledFromFrm)
		{
			var prm = new DataTable();
			DB.FillTableNC(prm, "SELECT ISUSESIUR, ADRRSRW, PORT, LOGIN, PWD, ISAUTOLOAD, LOADTIME FROM ORGSIURPRM WHERE IDORG = @org", "org", currentFirm);
			DB.TabColsToUpper(prm);
			return prm;
		}
		/// <summary>The organisation's linked organisations (ABLINKS' children), as the Firebird layer's one-organisation list reads them.</summary>
		public ZvitData.OrgDS GetLinksOrgList(long currentFirm)
		{
			OrgDS orgs = new OrgDS();
			DB.FillTableNC(orgs.OrgShortList, "SELECT ORG.CODE, ORG.EDRPOU, ORG.DEPT, ORG.NAME, ORG.SHORTNAME, COALESCE(ORG.CHILDCOUNT, 0) AS CHILDCOUNT" +
				" FROM ORG JOIN ABLINKS ON ORG.CODE = ABLINKS.IDCHILD WHERE ABLINKS.IDPARENT = @org ORDER BY ORG.CODE", "org", currentFirm);
			return orgs;
		}
		/// <summary>The reports' sending service's login of the organisation (SetOrgSEVOVVPrm's row); null while none is set.</summary>
		public OrgSEVOVVPrm GetOrgSEVOVVPrm(long currentFirm)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT LOGIN, PASSW, ENABLEPRM FROM ORGSEVOVVPRM WHERE IDORG = @org", "org", currentFirm);
			if (rows.Rows.Count == 0)
				return null;
			DataRow row = rows.Rows[0];
			return new OrgSEVOVVPrm { Code = currentFirm, IdOrg = currentFirm, Login = row[0] as string, Passw = row[1] as string, EnablePrm = Convert.ToInt32(row[2]) };
		}
	}
}
