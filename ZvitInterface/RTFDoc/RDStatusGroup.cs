using System;
using System.Collections.Generic;
using ZvitInterface.RstCommon;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The document statuses of one organisation as the registers show them: for each send state, its caption,
	/// taken from the status names (IRTFs.StatusNames). One group an organisation, kept until Clear.
	/// </summary>
	[Serializable]
	public class RDStatusGroup
	{
		/// <summary>One status of the group: the send state and its caption.</summary>
		[Serializable]
		public class Item
		{
			public int SendStt;
			public string Caption;
		}

		private static readonly Dictionary<long, RDStatusGroup> _Groups = new Dictionary<long, RDStatusGroup>();

		private readonly Dictionary<int, Item> _Items = new Dictionary<int, Item>();

		private RDStatusGroup()
		{
		}

		/// <summary>A group of its own of the organisation's statuses, made from the status names given (as GetInstance makes
		/// the kept one), for one register's filter (UCEvalByUCGS).</summary>
		public RDStatusGroup(long idOrg, Dictionary<int, RDStatusDescr> statusNames)
		{
			if (statusNames != null)
				foreach (var status in statusNames)
					_Items[status.Key] = new Item { SendStt = status.Key, Caption = status.Value.Name };
		}

		/// <summary>The group of the organisation, made from the status names on first use; null without names.</summary>
		public static RDStatusGroup GetInstance(long idOrg, Dictionary<int, RDStatusDescr> statusNames)
		{
			lock (_Groups)
			{
				RDStatusGroup group;
				if (!_Groups.TryGetValue(idOrg, out group))
				{
					if (statusNames == null)
						return null;
					group = new RDStatusGroup();
					foreach (var status in statusNames)
						group._Items[status.Key] = new Item { SendStt = status.Key, Caption = status.Value.Name };
					_Groups.Add(idOrg, group);
				}
				return group;
			}
		}

		/// <summary>Drops the groups made so far: the next GetInstance reads the status names anew.</summary>
		public static void Clear()
		{
			lock (_Groups)
				_Groups.Clear();
		}

		/// <summary>
		/// The SQL condition of a register's filter by the statuses chosen: the card's send state (C.SENDSTT, as the
		/// registers' SENDSTT column reads it) among the send states of the chosen statuses the group holds; "1 = 0" when
		/// it holds none of them. The document kind and the route's expression (the section's ROUTE column) take no part:
		/// the group's statuses are one for every kind and route.
		/// </summary>
		public string UnwrapStatus(IEnumerable<int> statusCodes, SDoc sdocType, string routeExpression)
		{
			var sendStts = new List<string>();
			if (statusCodes != null)
				foreach (int code in statusCodes)
				{
					Item item;
					if (_Items.TryGetValue(code, out item) && !sendStts.Contains(item.SendStt.ToString()))
						sendStts.Add(item.SendStt.ToString());
				}
			return sendStts.Count == 0 ? "1 = 0" : "C.SENDSTT IN (" + string.Join(", ", sendStts) + ")";
		}

		/// <summary>
		/// The status condition of one section of a register's query (DFDocsMgrV2): with None the section is not narrowed
		/// ("1 = 1"); else the card's send state among the chosen statuses' ones, as UnwrapStatus above. The other parts
		/// (code, group code, char code, worded name) and the register's type add nothing: the group's statuses are one for
		/// every kind and route.
		/// </summary>
		public string UnwrapStatus(IEnumerable<int> statusCodes, SDoc sdocType, string routeExpression, RDStatusUnwrapParts parts, GalsaRixTypes rstType)
		{
			return parts == RDStatusUnwrapParts.None ? "1 = 1" : UnwrapStatus(statusCodes, sdocType, routeExpression);
		}

		/// <summary>
		/// Writes into the register's rows (their SENDSTTNAME column) the caption of each row's state, from the status
		/// group of the row's organisation (IDORG) or, for a register without it, the first group the server sent;
		/// rows whose state no group names keep what they hold.
		/// </summary>
		public static void FillTable(Dictionary<long, RDStatusGroup> statusNav, System.Data.DataTable table, GalsaRixTypes rstType)
		{
			if (statusNav == null || statusNav.Count == 0 || table == null || !table.Columns.Contains("SENDSTTNAME") || !table.Columns.Contains("SENDSTT"))
				return;
			RDStatusGroup first = null;
			foreach (RDStatusGroup group in statusNav.Values)
			{
				first = group;
				break;
			}
			bool byOrg = table.Columns.Contains("IDORG");
			foreach (System.Data.DataRow row in table.Rows)
			{
				if (row.IsNull("SENDSTT"))
					continue;
				RDStatusGroup group = first;
				if (byOrg && !row.IsNull("IDORG") && !statusNav.TryGetValue(Convert.ToInt64(row["IDORG"]), out group))
					group = first;
				Func<string, int?> num = name => table.Columns.Contains(name) && !row.IsNull(name) ? Convert.ToInt32(row[name]) : (int?)null;
				Item item = group == null ? null : group.GetEntry(num("ROUTE") ?? 0, num("STATUS"), Convert.ToInt32(row["SENDSTT"]), num("SENDPERSON"),
					num("SENDDPA"), num("XCHGCODE"), num("KVTSTT"), num("SDOCTYPE") ?? 0, null, rstType);
				if (item != null)
					row["SENDSTTNAME"] = item.Caption;
			}
		}

		/// <summary>
		/// FillTable for the SEV OVV register: its rows take the captions of the SevOvv register's states. The register's
		/// conditions choose its rows on the server; the captions are the same whichever rows they chose.
		/// </summary>
		public static void FillTableSevOvvRst(Dictionary<long, RDStatusGroup> statusNav, System.Data.DataTable table, ConditionsCollection conditions)
		{
			FillTable(statusNav, table, GalsaRixTypes.SevOvv);
		}

		public Item GetEntry(DocSendStt sendStt)
		{
			Item item;
			return _Items.TryGetValue((int)sendStt, out item) ? item : null;
		}

		/// <summary>The entry of a document's state: its send state names it.</summary>
		public Item GetEntry(int route, int? status, int sendStt, int? sendPerson, int? sendDpa, int? xchgCode, int? kvtStt,
			int sdocType, int? nextStt, GalsaRixTypes rstType)
		{
			return GetEntry((DocSendStt)(nextStt ?? sendStt));
		}
	}
}
