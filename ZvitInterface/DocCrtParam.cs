/*
 * Serializable set of public fields passed around as a single object. It has no defaults or
 * checks, so each field starts at its type's zero, null or first enum value unless the caller sets
 * it.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocCrtParam
	{
		public ZvitInterface.DocMoveType MoveType;
		public System.DateTime PerDate;
		public ZvitInterface.EPeriodType PerType;
		public bool CanDuplicate;
		public decimal FormCode;
		public decimal ModUserId;
		public double CtrlSum;
		public long CrtUserId;
		public int Flags;
		public long IDParent;
		public long IDOrg;
		public long RepCodeIden;
		public string Comment;
		public string DocId;
		public string OrgEDRPOU;
		public int UM;
		public int NinPer;
		public int NinPerU;
		public string DpaCd;
		public ZvitInterface.ConsolidateStatus Consoled;
		public string GrpId;
		public int Portal;
	}
}
