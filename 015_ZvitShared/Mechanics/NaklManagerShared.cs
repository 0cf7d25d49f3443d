using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The tax invoices' operations that the client and the automatic processing share.
	/// </summary>
	public class NaklManagerShared
	{
		private readonly Ctx _Ctx;

		/// <summary>The operations in the context of a firm and user (the client's, or the automatic processing's).</summary>
		public NaklManagerShared(Ctx ctx)
		{
			_Ctx = ctx;
		}

		/// <summary>
		/// The signed data of an incoming invoice's version that goes to the tax service (DPA): the file of the card
		/// journal's operation <paramref name="journalCode"/> (the editors pick the operation 14, else 15) and its name.
		/// Both stay as they are when the operation holds no file.
		/// </summary>
		public static void GetIncSignedD2SendDPAData(long cardCode, long formCode, long journalCode, ref string fileName, ref byte[] data)
		{
			var journal = ObjHelper.GetReps.GetCardJournalByCode(journalCode);
			if (journal == null || journal.Count == 0 || journal[0].IsDATAFILENull())
				return;
			data = journal[0].DATAFILE;
			if (!journal[0].IsFILENAMENull())
				fileName = journal[0].FILENAME;
		}
	}
}
