using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.Mail;

namespace ZvitShared.Helpers
{
	/// <summary>The blocks a context has collected ready for encryption (Ctx.ReadyForCryptDocs).</summary>
	public class ReadyForCryptDocList : List<ReadyForCryptDoc>
	{
		/// <summary>The first block of the file going to an address of the type; null when none.</summary>
		public ReadyForCryptDoc FindByFileName(string fileName, MailAddrType addrType)
		{
			return Find(doc => doc.FileName == fileName && doc.AddrType == addrType);
		}

		/// <summary>
		/// Collects a block for the receiver (EDRPOU, branch) under the file name, to be encrypted to the receiver's
		/// certificates and sent to an address of the type; the header and block go to its ContinuationProps. The
		/// positions every caller passes as null, true or false (the receipt's number, the tax file's name, the sending
		/// through the post office, the encryption of the e-mail) are named after SendBlockRecipient's neighbours and not
		/// kept (thin: no file reads them back).
		/// </summary>
		public ReadyForCryptDoc Add(byte[] block, MailHeader header, List<byte[]> receiverCerts, string rcvEdrpou, string rcvDept, string fileName,
			string kvtNum, string govFileName, bool usePostamt, MailAddrType addrType, bool multisided, bool cryptEMail, string portalCode)
		{
			var doc = new ReadyForCryptDoc
			{
				FileName = fileName,
				AddrType = addrType,
				Multisided = multisided,
				RcvEDRPOU = rcvEdrpou,
				RcvDept = rcvDept,
				ReceiverCerts = receiverCerts,
				PortalCode = portalCode
			};
			doc.ContinuationProps.Block = block;
			doc.ContinuationProps.Header = header;
			doc.ContinuationProps.FileName = fileName;
			doc.ContinuationProps.ReceiverEdrpou = rcvEdrpou;
			doc.ContinuationProps.ReceiverDept = rcvDept;
			Add(doc);
			return doc;
		}

		/// <summary>Every block of the file going to an address of the type (one a side of a many-sided document).</summary>
		public List<ReadyForCryptDoc> FindMultiByFileName(string fileName, MailAddrType addrType)
		{
			return FindAll(doc => doc.FileName == fileName && doc.AddrType == addrType);
		}
	}
}
