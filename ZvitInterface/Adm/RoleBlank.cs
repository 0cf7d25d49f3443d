using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A role's access to one blank (form template): the blank's section (Part), group and codes, the days it is
	/// valid, and the restriction the role has on it. Two are equal when they name the same blank of the same role
	/// with the same restriction.
	/// </summary>
	[Serializable]
	public class RoleBlank
	{
		public long RoleId { get; set; }

		public int Part { get; set; }

		public int Group { get; set; }

		public string Groupcode { get; set; }

		public string Charcode { get; set; }

		public string Name { get; set; }

		public DateTime DateBegin { get; set; }

		public DateTime DateEnd { get; set; }

		public RDRestrictionKind Restriction { get; set; }

		public RoleBlank Clone()
		{
			return (RoleBlank)MemberwiseClone();
		}

		public override bool Equals(object obj)
		{
			RoleBlank other = obj as RoleBlank;
			return other != null && other.RoleId == RoleId && other.Charcode == Charcode && other.Groupcode == Groupcode
				&& other.DateBegin == DateBegin && other.Restriction == Restriction;
		}

		public override int GetHashCode()
		{
			return (Charcode ?? string.Empty).GetHashCode() ^ RoleId.GetHashCode();
		}
	}
}
