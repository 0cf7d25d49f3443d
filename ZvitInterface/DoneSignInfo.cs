using System;

namespace ZvitInterface
{
	[Serializable]
	public class DoneSignInfo
	{
		public string Drfo;
		public ZvitInterface.DocSignState SignState;
		public string SignerName;
	}
}
