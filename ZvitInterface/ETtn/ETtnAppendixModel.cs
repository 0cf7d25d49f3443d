using System;

namespace ZvitInterface.ETtn
{
	[Serializable]
	public class ETtnAppendixModel
	{
		public ZvitInterface.DocSendStt Status;
		public string FileName;
	}
}
