/*
 * Describes organisation reference data as an ORG table of registration, tax, fund and contact
 * columns plus an ORGADR address table, from which the base class builds the 1C exchange scheme.
 * FromBuffer replaces the dataset with an empty copy of that schema and passes it, with the
 * received bytes, to Zvit1C.DocFrom1CRep. SaveSprTables makes the IOrg provider's organisation
 * DataSet match the incoming ORG rows by EDRPOU in three passes: remove absent organisations with
 * their dependent rows, add missing ones, then copy column values. The result goes back through
 * UpdateRawOrg.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using ZvitInterface;

namespace ZvitClient1C.Spr
{
	/// <summary>
	/// Summary description for ZvitClient1CSprOrg.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Org : Zvit1CSpr
	{
		public Org() : base(Zvit1CSprCat.ORG) { }

		/// <summary>
		/// Called from the base constructor. Column types are restricted to what TableToSchema
		/// maps, so adding a column of another type, such as decimal, makes the Scheme property
		/// throw.
		/// </summary>
		protected override void MakeDataSet()
		{
			_SprDS = new DataSet();
			_SprDS.BeginInit();
			try
			{
				DataTable OrgTable = _SprDS.Tables.Add("ORG");
				OrgTable.Columns.Add("CODE", typeof(int));
				OrgTable.Columns.Add("EDRPOU", typeof(string));
				OrgTable.Columns.Add("SHORTNAME", typeof(string));
				OrgTable.Columns.Add("SHORTLAT", typeof(string));
				OrgTable.Columns.Add("NAME", typeof(string));
				OrgTable.Columns.Add("JUR", typeof(Int16));		// JURIDIC
				OrgTable.Columns.Add("DEPT", typeof(string));
				OrgTable.Columns.Add("ACTIVITY", typeof(Int32));	
				OrgTable.Columns.Add("FINANC", typeof(Int32));
				OrgTable.Columns.Add("ADMIN", typeof(Int32));
				OrgTable.Columns.Add("STATFUND", typeof(double));
				OrgTable.Columns.Add("GOVPART", typeof(string));
				OrgTable.Columns.Add("GOVREGDATE", typeof(DateTime));
				OrgTable.Columns.Add("GOVREGNUM", typeof(string));
				OrgTable.Columns.Add("GOVREG", typeof(Int32));
				OrgTable.Columns.Add("PROPERTY", typeof(Int32));
				OrgTable.Columns.Add("ORGLEGAL", typeof(Int32));
				OrgTable.Columns.Add("GETTAXDATE", typeof(DateTime));
				OrgTable.Columns.Add("REGTAXNUM", typeof(string));
				OrgTable.Columns.Add("TAXINSPNUM", typeof(string));
				OrgTable.Columns.Add("INDTAXNUM", typeof(string));
				OrgTable.Columns.Add("CODENDS", typeof(string));
				OrgTable.Columns.Add("PFUNUM", typeof(string));
				OrgTable.Columns.Add("INSURNUM", typeof(string));
				OrgTable.Columns.Add("CATPLATNUM", typeof(Int16));
				OrgTable.Columns.Add("OSONUM", typeof(Int32));
				OrgTable.Columns.Add("PFUDEPT", typeof(string));
				OrgTable.Columns.Add("PFUPILG", typeof(Int16));
				OrgTable.Columns.Add("PFURESP", typeof(Int32));
				OrgTable.Columns.Add("LEADINDTAX", typeof(string));
				OrgTable.Columns.Add("LEADFIO", typeof(string));
				OrgTable.Columns.Add("LEADPOS", typeof(string));
				OrgTable.Columns.Add("LEADTELW", typeof(string));
				OrgTable.Columns.Add("LEADTELH", typeof(string));
				OrgTable.Columns.Add("LEADTELADD", typeof(string));
				OrgTable.Columns.Add("CHIEFACCINDTAX", typeof(string));
				OrgTable.Columns.Add("CHIEFACCFIO", typeof(string));
				OrgTable.Columns.Add("CHIEFACCPOS", typeof(string));
				OrgTable.Columns.Add("CHIEFACCTELW", typeof(string));
				OrgTable.Columns.Add("CHIEFACCTELH", typeof(string));
				OrgTable.Columns.Add("CHIEFACCTELADD", typeof(string));
				OrgTable.Columns.Add("KOATYY", typeof(string));
				OrgTable.Columns.Add("INSURFNDNUM", typeof(string));
				OrgTable.Columns.Add("WATER", typeof(string));
				OrgTable.Columns.Add("ISSUES", typeof(Int32));
				OrgTable.Columns.Add("KVED", typeof(Int32));
				OrgTable.Columns.Add("KVK", typeof(string));
				OrgTable.Columns.Add("TCDNUM", typeof(string));
				OrgTable.Columns.Add("DCZNUM", typeof(string));
				OrgTable.Columns.Add("UNEMPNUM", typeof(string));
				OrgTable.Columns.Add("FSSNUM", typeof(string));
				OrgTable.Columns.Add("INSURFNDACCNUM", typeof(string));

				DataTable OrgAdrTable = _SprDS.Tables.Add("ORGADR");
				OrgAdrTable.Columns.Add("ORGCODE", typeof(Int32));
				OrgAdrTable.Columns.Add("JUR", typeof(Int16));
				OrgAdrTable.Columns.Add("COUNTRY", typeof(Int32));
				OrgAdrTable.Columns.Add("ZIP", typeof(string));
				OrgAdrTable.Columns.Add("REGION", typeof(Int32));
				OrgAdrTable.Columns.Add("AREA", typeof(Int32));
				OrgAdrTable.Columns.Add("LOCALITY", typeof(Int32));
				OrgAdrTable.Columns.Add("TRUNK", typeof(string));
				OrgAdrTable.Columns.Add("DISTRICT", typeof(Int32));
				OrgAdrTable.Columns.Add("STREET", typeof(Int32));
				OrgAdrTable.Columns.Add("STREETCAT", typeof(Int32));
				OrgAdrTable.Columns.Add("BUILDNUM", typeof(string));
				OrgAdrTable.Columns.Add("BUILDLETTER", typeof(string));
				OrgAdrTable.Columns.Add("CORPSNUM", typeof(string));
				OrgAdrTable.Columns.Add("APARTNUM", typeof(string));
			}
			finally
			{
				_SprDS.EndInit();
			}
		}

		public override void FromBuffer(byte[] buffer)
		{
			if (_SprDS == null)
				return;
			// Only the schema is cloned, so rows from an earlier call are discarded before the new
			// buffer is read.
			_SprDS = _SprDS.Clone();
			Zvit1C.DocFrom1CRep(buffer, _SprDS);
		}

		public override void SaveSprTables()
		{
			System.Collections.Generic.List<string> dltEDRPOU = new System.Collections.Generic.List<string>();
			// визначення списку ЄДРПОУ для видалення
			System.Collections.Generic.List<string> impEDRPOU = new System.Collections.Generic.List<string>();
			// The provider is resolved on every call. orgSetDS must contain ORG, ORGADR,
			// ORGADRTEL, ORGFND and ORGBNK tables, since each is indexed by name below.
			IOrg refBookProvider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
			DataSet orgSetDS = refBookProvider.GetRawOrgDataSet();
			// upload from orgTable
			foreach (DataRow newRow in _SprDS.Tables["ORG"].Rows)
			{
				dltEDRPOU.Add(newRow["EDRPOU"].ToString());
			}
			// Example: incoming EDRPOUs {A, B} and stored {B, C} leave impEDRPOU = {C}, so C is
			// removed, A is added and B is updated.
			foreach (DataRow curRow in orgSetDS.Tables["ORG"].Rows)
			{
				if (!dltEDRPOU.Contains(curRow["EDRPOU"].ToString()))
					impEDRPOU.Add(curRow["EDRPOU"].ToString());
			}
			// удаление записей
			foreach(string id in impEDRPOU)
			{
				foreach (DataRow curOrgRow in orgSetDS.Tables["ORG"].Select("EDRPOU='" + id + "'"))
				{
					// Dependants go first: telephone rows of each address, then addresses, fund
					// rows and bank rows, all matched by the organisation's CODE. The ORG row
					// itself goes last, so nothing is left pointing at a removed CODE.
					foreach (DataRow curOrgAdrRow in orgSetDS.Tables["ORGADR"].Select("ORG=" + curOrgRow["CODE"].ToString()))
					{
						foreach (DataRow curOrgAdrTelRow in orgSetDS.Tables["ORGADRTEL"].Select("ORGADR=" + curOrgAdrRow["CODE"].ToString()))
							orgSetDS.Tables["ORGADRTEL"].Rows.Remove(curOrgAdrTelRow);
						orgSetDS.Tables["ORGADR"].Rows.Remove(curOrgAdrRow);
					}
					foreach (DataRow curOrgFndRow in orgSetDS.Tables["ORGFND"].Select("ORG=" + curOrgRow["CODE"].ToString()))
						orgSetDS.Tables["ORGFND"].Rows.Remove(curOrgFndRow);

					foreach (DataRow curOrgBnkRow in orgSetDS.Tables["ORGBNK"].Select("ORG=" + curOrgRow["CODE"].ToString()))
						orgSetDS.Tables["ORGBNK"].Rows.Remove(curOrgBnkRow);

					orgSetDS.Tables["ORG"].Rows.Remove(curOrgRow);
				}
			}
			
			// Rows.Remove already drops rows outright. AcceptChanges then marks every remaining
			// row unchanged, leaving the additions and updates below as the only pending changes.
			orgSetDS.AcceptChanges();
			// добавление записей
			foreach (string edrpou in dltEDRPOU)
			{
				// Select also sees rows added in earlier iterations, so an EDRPOU repeated in the
				// incoming data gets only one new row. The new row carries just EDRPOU; every
				// other column keeps its default until the update pass.
				if (orgSetDS.Tables["ORG"].Select("EDRPOU='" + edrpou + "'").Length < 1)
				{
					DataRow newOrgRow = orgSetDS.Tables["ORG"].NewRow();
					newOrgRow["EDRPOU"] = edrpou;
					orgSetDS.Tables["ORG"].Rows.Add(newOrgRow);
				}
			}
			// обновление
			foreach (DataRow newRow in _SprDS.Tables["ORG"].Rows)
			{
				string edrpou = newRow["EDRPOU"].ToString();
				// Indexing [0] relies on the add pass above having created a row for every
				// incoming EDRPOU.
				DataRow orgRow = orgSetDS.Tables["ORG"].Select("EDRPOU='" + edrpou + "'")[0];
				foreach (DataColumn column in orgRow.Table.Columns)
				{
					int im1CColIndex = newRow.Table.Columns.IndexOf(column.ColumnName);
					// Only columns whose names also exist in the incoming ORG table are copied.
					// CODE is skipped so the provider's key stays, and other provider columns keep
					// their values. A repeated incoming EDRPOU ends up with the last row's values.
					if (im1CColIndex >= 0 && column.ColumnName != "CODE")
						orgRow[column.Ordinal] = newRow[im1CColIndex];
				}
			}
			refBookProvider.UpdateRawOrg(orgSetDS);
		}
	}
}
