using System;

namespace ZvitInterface
{
	/// <summary>
	/// An organisation whose partners the planner's task synchronises with the register of partners.
	/// </summary>
	[Serializable]
	public class EDKFirm
	{
		public string EDRPOU;
		public string Dept;
		public string Name;
		public long ORGCODE;

		public EDKFirm(string edrpou, string dept, string name)
		{
			EDRPOU = edrpou;
			Dept = dept;
			Name = name;
		}
	}
}
