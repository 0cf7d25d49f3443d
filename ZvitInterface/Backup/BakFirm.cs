/*
 * An organisation listed in a backup header; ORGCODE stays null unless the header stored one.
 */
using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class BakFirm
	{
		public double? ORGCODE;
		public object Name;
		public string Dept;
		public string EDRPOU;

		public BakFirm()
		{
		}

		public BakFirm(string edrpou, string dept, string name)
		{
			EDRPOU = edrpou;
			Dept = dept;
			Name = name;
		}
	}
}
