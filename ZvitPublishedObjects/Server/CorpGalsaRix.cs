using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The corporate incoming reports' register (ZvitCorpGUI's UCIncRst), published for ICorpGalsaRix, over the data
	/// layer of the database that global.xml names (ZvitServerData.DataFactory): the organisations' tree, the received
	/// documents narrowed by the navigator's folder and status (CorpGalsaRixFilters.Matches), their count table and the
	/// parts they lie in, and the consolidation's history.
	/// </summary>
	public class CorpGalsaRix : MarshalByRefObject, ICorpGalsaRix
	{
		public void ChangeConsoledForCopy(long num2)
		{
			DataFactory.GetZInterface<ICorpGalsaRixData>().ChangeConsoledForCopy(num2);
		}

		public bool CheckDocHasConsHistory(long fCardCode)
		{
			return DataFactory.GetZInterface<ICorpGalsaRixData>().CheckDocHasConsHistory(fCardCode, true, true, true);
		}

		public DataTable GetAddReps(long value, EPeriodType p2, DateTime p3, long code)
		{
			return DataFactory.GetZInterface<ICorpGalsaRixData>().GetAddReps(value, p2, p3, code, true);
		}

		/// <summary>The register's count table: one row a group of documents of the same folder, send state and status.</summary>
		public RepDS.REPRSTDOCCNTDataTable GetCntTable(object userID, object currentFirm, bool isadm, EPeriodType perType, DateTime perDate, bool p6, long? p7, ZFormPartSubSys subSys, int partFilter)
		{
			DataTable docs = DataFactory.GetZInterface<ICorpGalsaRixData>().GetDocsRst(new CorpGalsaRixDSParams
			{
				userId = Convert.ToInt64(userID),
				currentorg = Convert.ToInt64(currentFirm),
				isAdm = isadm,
				perType = perType,
				perDate = perDate,
				isFolder = p6,
				code = p7,
				subSys = subSys,
				partFilter = partFilter
			});
			RepDS.REPRSTDOCCNTDataTable table = new RepDS.REPRSTDOCCNTDataTable();
			foreach (string column in new[] { "NAVKIND", "STAN", "STATUS", "CNT" })
				table.Columns.Add(column, typeof(int));
			Dictionary<Tuple<int, int, int>, DataRow> groups = new Dictionary<Tuple<int, int, int>, DataRow>();
			foreach (DataRow doc in docs.Rows)
			{
				Tuple<int, int, int> key = Tuple.Create(Convert.ToInt32(doc["NAVKIND"]), Convert.ToInt32(doc["STAN"]), Convert.ToInt32(doc["STATUS"]));
				DataRow row;
				if (!groups.TryGetValue(key, out row))
				{
					row = table.Rows.Add(key.Item1, key.Item2, key.Item3, 0);
					groups.Add(key, row);
				}
				row["CNT"] = (int)row["CNT"] + 1;
			}
			table.AcceptChanges();
			return table;
		}

		public RepDS.CORPFLDCONSHISTDataTable GetConsHistory(long fCardCode, object tableName, object fieldName, long? p4)
		{
			return DataFactory.GetZInterface<ICorpGalsaRixData>().GetConsHistory(fCardCode, true, true, true, tableName as string, fieldName as string, p4);
		}

		/// <summary>The parts of the chosen folder's and status's documents, each with its number of documents; -1: all.</summary>
		public Dictionary<int, string> GetDocsPartCntDict(CorpGalsaRixDSParams p1, CorpGalsaRixFilter navFilter, CorpGalsaRixFilter statusFilter)
		{
			p1.partFilter = -1;
			int all = 0;
			SortedDictionary<int, int> counts = new SortedDictionary<int, int>();
			Dictionary<int, string> names = new Dictionary<int, string>();
			DataTable read;
			foreach (DataRow doc in ReadDocs(p1, navFilter, statusFilter, out read))
			{
				all++;
				if (doc["PARTCODE"] == DBNull.Value)
					continue;
				int part = Convert.ToInt32(doc["PARTCODE"]);
				int count;
				counts.TryGetValue(part, out count);
				counts[part] = count + 1;
				names[part] = Convert.ToString(doc["PARTNAME"]);
			}
			Dictionary<int, string> result = new Dictionary<int, string>();
			result.Add(-1, string.Format("Усі ({0})", all));
			foreach (KeyValuePair<int, int> part in counts)
				result.Add(part.Key, string.Format("{0} ({1})", names[part.Key], part.Value));
			return result;
		}

		/// <summary>
		/// The register's rows: Table1 the documents, Table2 the packets' documents under their packet (by IDPARENT), when
		/// pars.showchildinpacks asks for them.
		/// </summary>
		public DataSet GetDocsRstDS(CorpGalsaRixDSParams pars, CorpGalsaRixFilter navFilter, CorpGalsaRixFilter statusFilter)
		{
			DataTable read;
			List<DataRow> docs = ReadDocs(pars, navFilter, statusFilter, out read);
			DataSet ds = new DataSet();
			DataTable top = read.Clone();
			top.TableName = "Table1";
			DataTable packed = read.Clone();
			packed.TableName = "Table2";
			ds.Tables.Add(top);
			ds.Tables.Add(packed);
			HashSet<long> codes = new HashSet<long>();
			foreach (DataRow doc in docs)
				codes.Add(Convert.ToInt64(doc["CODE"]));
			foreach (DataRow doc in docs)
			{
				bool child = doc["IDPARENT"] != DBNull.Value && codes.Contains(Convert.ToInt64(doc["IDPARENT"]));
				if (!child)
					top.ImportRow(doc);
				else if (pars.showchildinpacks)
					packed.ImportRow(doc);
			}
			ds.Relations.Add(top.Columns["CODE"], packed.Columns["IDPARENT"]);
			ds.AcceptChanges();
			return ds;
		}

		public DataTable GetOrgsWithFolders(long userID, EPeriodType perType, DateTime perDate, ZFormPartSubSys subSys, bool isadm, long currentFirm)
		{
			return DataFactory.GetZInterface<ICorpGalsaRixData>().GetOrgsWithFolders(userID, perType, perDate, subSys, isadm, currentFirm);
		}

		public DataTable GetRelatedFormCodes(long formCode)
		{
			return DataFactory.GetZInterface<ICorpGalsaRixData>().GetRelatedFormCodes(formCode);
		}

		/// <summary>The received documents of pars that lie in the navigator's folder and status.</summary>
		private static List<DataRow> ReadDocs(CorpGalsaRixDSParams pars, CorpGalsaRixFilter navFilter, CorpGalsaRixFilter statusFilter, out DataTable read)
		{
			List<DataRow> docs = new List<DataRow>();
			read = DataFactory.GetZInterface<ICorpGalsaRixData>().GetDocsRst(pars);
			foreach (DataRow doc in read.Rows)
				if (navFilter == null || CorpGalsaRixFilters.Matches(doc, navFilter, statusFilter))
					docs.Add(doc);
			return docs;
		}
	}
}
