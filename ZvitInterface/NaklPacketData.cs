using System;
using System.Collections.Generic;
using ZvitInterface.UniCrypt;

namespace ZvitInterface
{
	[Serializable]
	public class NaklPacketData
	{
		/// <summary>The tax office's registration date of the invoice (none until a receipt gives one).</summary>
		public System.DateTime? DocRegDate;
		public string DocRegNum;
		public ZvitInterface.DocFlags Flags;
		public bool FromDPA;
		public string GovFileName;
		/// <summary>The tax office's receipts that came with the invoice (the mail filter collects them, the sending nests them).</summary>
		public List<NaklKvtData> KvtData;
		/// <summary>The certificates of the message's signers.</summary>
		public List<UAExtCertInfo> SignCertList;
		/// <summary>The fields the mail filter gives the import beside the document's own (the sides' EDRPOU and department).</summary>
		public List<NaklField> ProvidedFields;
	}
}
