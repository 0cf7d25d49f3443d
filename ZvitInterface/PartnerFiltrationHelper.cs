using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The server-side filter of the partner list (IPartner.GetPartnerDSByGrp): the conditions the grid's filter row
	/// gives, and a raw filter of the table that a caller of the reference book may hand in.
	/// </summary>
	[Serializable]
	public class PartnerFiltrationHelper
	{
		private readonly List<PartnerFilterCondition> _Conditions = new List<PartnerFilterCondition>();

		/// <summary>A filter of the HBPARTNER table handed in by the caller of the reference book, kept as it is.</summary>
		public string RawFilter;

		public PartnerFiltrationHelper()
		{
		}

		public PartnerFiltrationHelper(PartnerFilterCondition condition)
		{
			AddCondition(condition);
		}

		public int ConditionsNumber
		{
			get { return _Conditions.Count; }
		}

		public void AddCondition(PartnerFilterCondition condition)
		{
			_Conditions.Add(condition);
		}

		/// <summary>Adds the conditions of another filter (the indirect filters of the list).</summary>
		public void AddConditions(PartnerFiltrationHelper other)
		{
			_Conditions.AddRange(other._Conditions);
		}

		/// <summary>Drops the conditions; the raw filter stays, as the caller handed it in once.</summary>
		public void Clear()
		{
			_Conditions.Clear();
		}
	}
}
