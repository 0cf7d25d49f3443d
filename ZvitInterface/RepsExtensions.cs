namespace ZvitInterface
{
	/// <summary>
	/// IReps' calls in the form of the callers that pass the results by ref (the blank's consolidation properties, the document navigator's send state).
	/// </summary>
	public static class RepsExtensions
	{
		public static void GetConsRules(this IReps reps, int codeFI, ref System.Data.DataTable tab_rule, ref MELVILIA.Document.VisualDocument tab_rule_ocr)
		{
			reps.GetConsRules(codeFI, out tab_rule, out tab_rule_ocr);
		}

		/// <summary>The packet portion's signing rows, in the packet signer's form that passes the packed data by ref.</summary>
		public static ZvitData.RepDS.PACKETDOCSIGNDataTable GetPacketDocSign(this IReps reps, object packetCode, long portionCode, ref byte[] packedData)
		{
			return reps.GetPacketDocSign(packetCode, portionCode, out packedData);
		}

		public static void GetDocSendSttAndSignNum(this IReps reps, long fCardCode, ref int signSendStt, ref int signNum)
		{
			reps.GetDocSendSttAndSignNum(fCardCode, out signSendStt, out signNum);
		}

		/// <summary>The journal operations of the file name, in the corporate filter's form with no receipt number (0).</summary>
		public static ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetJournalOperByName(this IReps reps, string fileName, int? kvtNum, int p3)
		{
			return reps.GetJournalOperByName(fileName, kvtNum ?? 0, p3);
		}

		/// <summary>Clears the card's receiver, in the corporate filter's form with no address type (None).</summary>
		public static void SetDocReceiver(this IReps reps, long cardCode, MailAddrType? addrType, object rcvParent)
		{
			reps.SetDocReceiver(cardCode, addrType ?? MailAddrType.None, rcvParent);
		}
	}
}
