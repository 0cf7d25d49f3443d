using System;

namespace ZvitInterface.Nakl
{
	/// <summary>What a received invoice's packet brings beside the document, kept with the imported invoice.</summary>
	[Serializable]
	public class ReplacementRules
	{
		/// <summary>
		/// Keeps the packet with the imported invoice's card: each tax office's receipt that came with it journaled (its
		/// operation, file and body, the way it came) with the invoice's status it gives, and the tax office's
		/// registration date and number. A card not created, or an archived duplicate, keeps nothing. The import is
		/// then marked as having its packet saved.
		/// </summary>
		public static void SavePacketData(NaklPacketData packet, ZDocImpItem docInfo, bool archivedDuplicate)
		{
			if (packet == null || docInfo == null || docInfo.pImpFilesCardCode <= 0 || archivedDuplicate)
				return;
			long cardCode = docInfo.pImpFilesCardCode;
			if (packet.KvtData != null)
			{
				foreach (NaklKvtData kvt in packet.KvtData)
				{
					if (kvt == null || kvt.Body == null)
						continue;
					ObjHelper.GetReps.AddCardJournalOperWithSendStt(cardCode, kvt.FileName, OperFileType.None, kvt.OperType, string.Empty, kvt.Body,
						exchangeMsgWay: kvt.ExchangeMsgWay);
					ObjHelper.GetNakl.SetNaklSendStatus(cardCode, null, kvt.NaklStatus);
				}
			}
			if (packet.DocRegDate.HasValue)
				ObjHelper.GetNakl.SetDPARegInfo(docInfo.pImpFilesFormCharCode, cardCode, packet.DocRegDate.Value, packet.DocRegNum);
			docInfo.PacketSaved = true;
		}
	}
}
