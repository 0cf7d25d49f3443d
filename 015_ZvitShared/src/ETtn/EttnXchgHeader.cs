using System;
using System.IO;
using System.Text;
using System.Xml;
using ZvitInterface;

namespace ZvitShared.ETtn
{
	/// <summary>
	/// The headers of the e-waybill's exchange with the central database: what the client signs and hands to the
	/// server with a document's sending, revoking or appendix (the document's file, the flow's states, the firm, the
	/// document's number and the partner), and the pair a receiving signs (the firm's identification and the query).
	/// </summary>
	public static class EttnXchgHeader
	{
		/// <summary>The header of a sent document: its file name, send and flow states (the card's DocFlowStt number), the firm's EDRPOU, the
		/// document's number (N14) and the partner's EDRPOU (EDR_POK), as UTF-8 XML.</summary>
		public static byte[] MakeSendDocHeader(DocSendStt sendStt, int flowStt, string docId, string firmEdrpou,
			string docNum, string partnerEdrpou)
		{
			return Write("SendDoc", new[] {
				"DocId", docId,
				"SendStt", sendStt.ToString(),
				"FlowStt", ((DocFlowStt)flowStt).ToString(),
				"FirmEdrpou", firmEdrpou,
				"DocNum", docNum,
				"PartnerEdrpou", partnerEdrpou
			});
		}

		/// <summary>The two buffers of a receiving: the firm's identification (signed as CAdES) and the query of the
		/// documents addressed to it, each stamped with the time it was made.</summary>
		public static void MakeRcvDocHeader(string firmEdrpou, out byte[] initial, out byte[] rcvHeader)
		{
			string time = DateTime.Now.ToString("s");
			initial = Write("Initial", new[] { "FirmEdrpou", firmEdrpou, "Time", time });
			rcvHeader = Write("RcvDoc", new[] { "FirmEdrpou", firmEdrpou, "Time", time });
		}

		private static byte[] Write(string root, string[] pairs)
		{
			using (var ms = new MemoryStream()) {
				using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
					w.WriteStartElement(root);
					for (int i = 0; i < pairs.Length; i += 2) {
						w.WriteElementString(pairs[i], pairs[i + 1] ?? string.Empty);
					}
					w.WriteEndElement();
				}
				return ms.ToArray();
			}
		}
	}
}
