using System;

namespace ZvitInterface
{
	[Serializable]
	public class BasicOrgInfo
	{
		public long Code;
		public object DEPT;
		public object Name;
		public object EDRPOU;

		/// <summary>An organisation is the same by its code (the monitor finds an organisation's certificates by it).</summary>
		public override bool Equals(object obj)
		{
			return obj is BasicOrgInfo other && other.Code == Code;
		}

		public override int GetHashCode()
		{
			return Code.GetHashCode();
		}
	}
}
