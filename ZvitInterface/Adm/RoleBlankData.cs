using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A role's blank as a row of the access grid: BanForm is full access (Edit), ReadForm is read only; with
	/// neither the blank is denied. Setting a column sets the blank's restriction.
	/// </summary>
	public class RoleBlankData
	{
		public RoleBlankData(RoleBlank roleBlank)
		{
			RoleBlank = roleBlank;
		}

		public RoleBlank RoleBlank { get; }

		public string Name
		{
			get { return RoleBlank.Name; }
		}

		public string Charcode
		{
			get { return RoleBlank.Charcode; }
		}

		public string GrpCode
		{
			get { return RoleBlank.Groupcode; }
		}

		public int Prt
		{
			get { return RoleBlank.Part; }
		}

		public int Grp
		{
			get { return RoleBlank.Group; }
		}

		public bool BanForm
		{
			get { return RoleBlank.Restriction == RDRestrictionKind.Edit; }
			set { SetRestriction(value ? RDRestrictionKind.Edit : ReadForm ? RDRestrictionKind.ReadOnly : RDRestrictionKind.Deny); }
		}

		public bool ReadForm
		{
			get { return RoleBlank.Restriction == RDRestrictionKind.ReadOnly; }
			set { SetRestriction(value ? RDRestrictionKind.ReadOnly : BanForm ? RDRestrictionKind.Edit : RDRestrictionKind.Deny); }
		}

		public void SetRestriction(RDRestrictionKind restriction)
		{
			RoleBlank.Restriction = restriction;
		}
	}
}
