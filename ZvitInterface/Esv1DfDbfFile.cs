/*
 * A serializable record that pairs two file names with a form code and NMonth.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class Esv1DfDbfFile
	{
		public string ClientFileName;
		public string FileName;
		public int FormCode;
		public int NMonth;
	}
}
