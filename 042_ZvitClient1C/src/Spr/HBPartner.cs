/*
 * Describes the HBPARTNER reference data as a two-table DataSet of partners and partner groups,
 * whose column types the base class turns into the 1C exchange scheme. FromBuffer swaps in an
 * empty copy of that schema and hands it, with the received bytes, to Zvit1C.DocFrom1CRep.
 * SaveSprTables reads the ORG table of the dataset and merges it, keyed by EDRPOU, into the
 * organisation DataSet from the IOrg provider. It then hands that set back through UpdateRawOrg.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

namespace ZvitClient1C.Spr
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class HBPartner : Zvit1CSpr
	{
		public HBPartner() : base(Zvit1CSprCat.HBPARTNER) { }

		/// <summary>
		/// Runs from the base constructor, so the tables exist before any other member is used.
		/// Every column type must be one that TableToSchema maps (integer, floating, boolean,
		/// string or DateTime), or building the scheme throws.
		/// </summary>
		protected override void MakeDataSet()
		{
			_SprDS = new DataSet();
			_SprDS.BeginInit();
			try
			{
				DataTable hbPartnerTable = _SprDS.Tables.Add("HBPARTNER");
				hbPartnerTable.Columns.Add("CODE", typeof(int));
				hbPartnerTable.Columns.Add("IDPARTNERGRP", typeof(int));
				hbPartnerTable.Columns.Add("NUM", typeof(string));
				hbPartnerTable.Columns.Add("NAME", typeof(string));
				hbPartnerTable.Columns.Add("INDTAXNUM", typeof(string));
				hbPartnerTable.Columns.Add("CODENDS", typeof(string));
				hbPartnerTable.Columns.Add("NREZ", typeof(Int16));
				hbPartnerTable.Columns.Add("SHORTNAME", typeof(string));
				hbPartnerTable.Columns.Add("DRAGMET", typeof(string));
				hbPartnerTable.Columns.Add("CALCCONTROL", typeof(Int16));

				DataTable hbPartnerGrpTable = _SprDS.Tables.Add("HBPARTNERGRP");
				hbPartnerGrpTable.Columns.Add("CODE", typeof(int));
				hbPartnerGrpTable.Columns.Add("IDORG", typeof(int));
				hbPartnerGrpTable.Columns.Add("NUM", typeof(int));
				hbPartnerGrpTable.Columns.Add("NAME", typeof(string));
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
			// Clone copies only the schema, so rows from any earlier buffer are dropped before the
			// new buffer is read.
			_SprDS = _SprDS.Clone();
			Zvit1C.DocFrom1CRep(buffer, _SprDS);
		}

		public override void SaveSprTables()
		{
			System.Collections.Generic.List<string> dltEDRPOU = new System.Collections.Generic.List<string>();
			// визначення списку ЄДРПОУ для видалення
			System.Collections.Generic.List<string> impEDRPOU = new System.Collections.Generic.List<string>();
			ZvitInterface.IOrg refBookProvider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg)) as ZvitInterface.IOrg;
			DataSet orgSetDS = refBookProvider.GetRawOrgDataSet();
			// upload from orgTable
			foreach (DataRow newRow in _SprDS.Tables["ORG"].Rows)
			{
				dltEDRPOU.Add(newRow["EDRPOU"].ToString());
			}
			// EDRPOU values present in the provider but absent from the incoming rows go to
			// impEDRPOU; these are the organisations removed below.
			foreach (DataRow curRow in orgSetDS.Tables["ORG"].Rows)
			{
				if (!dltEDRPOU.Contains(curRow["EDRPOU"].ToString()))
					impEDRPOU.Add(curRow["EDRPOU"].ToString());
			}
			// удаление записей
			foreach(string id in impEDRPOU)
			{
				// Select returns an array snapshot, so rows can be removed from the table while
				// this loop walks it.
				foreach (DataRow curOrgRow in orgSetDS.Tables["ORG"].Select("EDRPOU='" + id + "'"))
				{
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
			
			// Commits the removals so the rows added and changed below are the only pending
			// changes in orgSetDS.
			orgSetDS.AcceptChanges();
			// добавление записей
			foreach (string edrpou in dltEDRPOU)
			{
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
				DataRow orgRow = orgSetDS.Tables["ORG"].Select("EDRPOU='" + edrpou + "'")[0];
				foreach (DataColumn column in orgRow.Table.Columns)
				{
					int com1CColIndex = newRow.Table.Columns.IndexOf(column.ColumnName);
					if (com1CColIndex >= 0 && column.ColumnName != "CODE")
						orgRow[column.Ordinal] = newRow[com1CColIndex];
				}
			}
			refBookProvider.UpdateRawOrg(orgSetDS);
		}
	}
}
