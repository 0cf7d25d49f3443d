namespace ZvitInterface
{
	/// <summary>
	/// The ids of the reference books (the dictID of FormZvitSpr and of the refbook calls). Where the callers
	/// also name a book by its number (persons 250, fund types 67, payment types 153, physical persons of the
	/// 1DF 389), the member takes that number; the books that the first commit names only here get ids of their own.
	/// </summary>
	public enum RefBookType
	{
		NoDefined = 0,
		ShowChanges = -1,
		Person = 250,
		PhysPersons = Person,
		PHYS_PERSON = Person,
		FIZPERSONS = 389,
		HB_TELDANEX_02 = 67,
		HB_FUND_TYPES_ZO = HB_TELDANEX_02,
		HB_TELDANEX_06 = 153,
		ShareHolders = 9001,
		Handbook_Esv1DfStpd = 9002,
		HandbookTELDANEX02_2011_2015 = 9003,
		HB_REASONS_DISMISSAL = 9004,
		HB_MILITARY_RANK = 9005,
		FLC_PROFESSIONS = 9006,
		STAFF_POSITIONS = 9007,
		KLPROF = 9008,
		KLSSKR = 9009,
		KOATU2001 = 9010,
		ORGFINTYPE = 9011,
		BankFinStat = 9012,
	}
}
