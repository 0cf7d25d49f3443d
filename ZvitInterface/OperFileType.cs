/*
 * File kinds of an operation, numbered 0 to 33 in declaration order.
 */
using System;

namespace ZvitInterface
{
	public enum OperFileType
	{
		Download,
		TransportMessage,
		Sent,
		oftDocument,
		ft_TXTFile,
		None,
		NativeDoc,
		VnsOutImp,
		Doc,
		RPL,
		KVT,
		Unknown,
		Input,
		ApproveInfo,
		WMF,
		OUTOPER,
		ANSWDOC,
		OperIn,
		SignedRpl,
		RplSign,
		RplCanc,
		PAC,
		OFTPdf,
		Document,
		/// <summary>
		/// Differs from None only in case; it is member 24, while None is 5.
		/// </summary>
		none,
		DPI,
		RESOURCE,
		OFT_TransportKvitation,
		OFT_SndFromPerson,
		Main,
		ftNotExists,
		ToPartner,
		MAIL_KVT_REQUEST,
		SourceFile,
	}
}
