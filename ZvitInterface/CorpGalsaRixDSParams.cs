using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorpGalsaRixDSParams
	{
		public long? code;
		/// <summary>The part (section) of forms whose documents are asked; -1: all parts.</summary>
		public int partFilter = -1;
		public long currentorg;
		public bool isAdm;
		public bool isFolder;
		public System.DateTime perDate;
		public ZvitInterface.EPeriodType perType;
		public bool showchildinpacks;
		public ZvitInterface.ZFormPartSubSys subSys;
		public long userId;
	}
}
