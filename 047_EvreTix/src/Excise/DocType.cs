using ZvitInterface;

namespace EvreTix.Excise
{
	/// <summary>
	/// The primary documents' types (a document's SDocType, an SDoc number) of the excise summaries whose data the excise
	/// register's query takes: the summary, the register's summary and the sales register's comparison, each with its
	/// "Rm" variant. No file of the tree gives their codes: they take the next free SDoc numbers, after its last
	/// (NNUET), in the order ExciseHelper names them.
	/// </summary>
	public static class DocType
	{
		public const int pdtERANSUMRm = (int)SDoc.NNUET + 1;
		public const int pdtERANSUM = (int)SDoc.NNUET + 2;
		public const int pdtERANRSTSUMRm = (int)SDoc.NNUET + 3;
		public const int pdtERANRSTSUM = (int)SDoc.NNUET + 4;
		public const int pdtERANSALERSTCMPRm = (int)SDoc.NNUET + 5;
		public const int pdtERANSALERSTCMP = (int)SDoc.NNUET + 6;
	}
}
