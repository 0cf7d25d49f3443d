/*
 * Maps the forms of the VAT registers to their kinds, and finds the form that holds at a date.
 * Each set is an array of VATKindInfo built by one of the Set methods. SetsByDate orders the sets
 * newest first, with DateTime.MinValue last. The lookups by form code take the first match in that
 * order. The lookup by date takes the first set that starts on or before the date and searches
 * only that set.
 */
using System;

namespace ZvitShared.Const
{
	/// <summary>
	/// A VAT kind and its documents, in the sets that hold from a date (VATS before 2012, VATS_ddMMyyyy from that day).
	/// The sets hold the registers' kinds with the register forms that DocNaklRst.GetRstByVatKind gives for each period
	/// (the forms of 2011, of 03.2013, of 2014 and of 12.2014; the later sets keep those of 12.2014).
	/// </summary>
	public class VATKindInfo
	{
		public VATKind Kind;
		public VATDocInfo[] DocsInfo;

		/// <summary>
		/// With params, a kind can be built with its documents written inline, as the Set methods
		/// do.
		/// </summary>
		public VATKindInfo(VATKind kind, params VATDocInfo[] docsInfo)
		{
			Kind = kind;
			DocsInfo = docsInfo;
		}

		/// <summary>
		/// Every document built here is of type News and uses one caption for both the form and its
		/// navigation entry; ExportKind stays at its default, NotExport.
		/// </summary>
		private static VATDocInfo Doc(string charCode, int formCode, string caption)
		{
			return new VATDocInfo { CharCode = charCode, FormCode = formCode, FullCaption = caption, NavCaption = caption, DocType = VATDocType.News };
		}

		/// <summary>
		/// Each call builds new arrays and new documents, so fields filled from the same method
		/// hold equal content but separate instances.
		/// </summary>
		private static VATKindInfo[] Set2011()
		{
			return new[]
			{
				new VATKindInfo(VATKind.Return, Doc("J1201505", 6712, Resource.NaklResource.rsttype9)),
				new VATKindInfo(VATKind.Balance, Doc("J1209005", 6719, Resource.NaklResource.rsttype11)),
				new VATKindInfo(VATKind.Sale, Doc("J1209405", 6720, Resource.NaklResource.rsttype12)),
				new VATKindInfo(VATKind.Purchase, Doc("J1200805", 6721, Resource.NaklResource.rsttype10)),
				new VATKindInfo(VATKind.Fiz, Doc("F1201505", 6722, Resource.NaklResource.rsttype13)),
			};
		}

		private static VATKindInfo[] Set032013()
		{
			return new[]
			{
				new VATKindInfo(VATKind.Return, Doc("J1201506", 9023, Resource.NaklResource.rsttype9)),
				new VATKindInfo(VATKind.Balance, Doc("J1209006", 9026, Resource.NaklResource.rsttype11)),
				new VATKindInfo(VATKind.Sale, Doc("J1209406", 9027, Resource.NaklResource.rsttype12)),
				new VATKindInfo(VATKind.Purchase, Doc("J1200806", 9025, Resource.NaklResource.rsttype10)),
				new VATKindInfo(VATKind.Fiz, Doc("F1201506", 9024, Resource.NaklResource.rsttype13)),
			};
		}

		private static VATKindInfo[] Set2014()
		{
			return new[]
			{
				new VATKindInfo(VATKind.Return, Doc("J1201507", 10405, Resource.NaklResource.rsttype9)),
				new VATKindInfo(VATKind.Balance, Doc("J1209007", 10408, Resource.NaklResource.rsttype11)),
				new VATKindInfo(VATKind.Sale, Doc("J1209407", 10409, Resource.NaklResource.rsttype12)),
				new VATKindInfo(VATKind.Purchase, Doc("J1200807", 10407, Resource.NaklResource.rsttype10)),
				new VATKindInfo(VATKind.Fiz, Doc("F1201507", 10406, Resource.NaklResource.rsttype13)),
			};
		}

		/// <summary>
		/// This set has no Return or Fiz kind, so for dates from 12.2014 on, the date lookup finds
		/// no form for those kinds.
		/// </summary>
		private static VATKindInfo[] Set122014()
		{
			return new[]
			{
				new VATKindInfo(VATKind.Balance, Doc("J1209008", 11252, Resource.NaklResource.rsttype11)),
				new VATKindInfo(VATKind.Sale, Doc("J1209408", 11253, Resource.NaklResource.rsttype12)),
				new VATKindInfo(VATKind.Purchase, Doc("J1200808", 11251, Resource.NaklResource.rsttype10)),
			};
		}

		/// <summary>
		/// These fields must stay above SetsByDate, because static fields are initialised in the
		/// order written and SetsByDate reads them.
		/// </summary>
		public static readonly VATKindInfo[] VATS = Set2011();
		public static readonly VATKindInfo[] VATS_01012012 = Set2011();
		public static readonly VATKindInfo[] VATS_01032012 = Set2011();
		public static readonly VATKindInfo[] VATS_01032013 = Set032013();
		public static readonly VATKindInfo[] VATS_01012014 = Set2014();
		public static readonly VATKindInfo[] VATS_01122014 = Set122014();
		public static readonly VATKindInfo[] VATS_01022015 = Set122014();
		public static readonly VATKindInfo[] VATS_01012016 = Set122014();
		public static readonly VATKindInfo[] VATS_01082016 = Set122014();
		public static readonly VATKindInfo[] VATS_01032017 = Set122014();
		public static readonly VATKindInfo[] VATS_01062018 = Set122014();
		public static readonly VATKindInfo[] VATS_01012020 = Set122014();
		public static readonly VATKindInfo[] VATS_01032021 = Set122014();
		public static readonly VATKindInfo[] VATS_01052023 = Set122014();
		public static readonly VATKindInfo[] VATS_01082023 = Set122014();
		public static readonly VATKindInfo[] VATS_01112024 = Set122014();

		/// <summary>The sets with the dates they hold from, newest first.</summary>
		private static readonly Tuple<DateTime, VATKindInfo[]>[] SetsByDate =
		{
			Tuple.Create(new DateTime(2024, 11, 1), VATS_01112024), Tuple.Create(new DateTime(2023, 8, 1), VATS_01082023),
			Tuple.Create(new DateTime(2023, 5, 1), VATS_01052023), Tuple.Create(new DateTime(2021, 3, 1), VATS_01032021),
			Tuple.Create(new DateTime(2020, 1, 1), VATS_01012020), Tuple.Create(new DateTime(2018, 6, 1), VATS_01062018),
			Tuple.Create(new DateTime(2017, 3, 1), VATS_01032017), Tuple.Create(new DateTime(2016, 8, 1), VATS_01082016),
			Tuple.Create(new DateTime(2016, 1, 1), VATS_01012016), Tuple.Create(new DateTime(2015, 2, 1), VATS_01022015),
			Tuple.Create(new DateTime(2014, 12, 1), VATS_01122014), Tuple.Create(new DateTime(2014, 1, 1), VATS_01012014),
			Tuple.Create(new DateTime(2013, 3, 1), VATS_01032013), Tuple.Create(new DateTime(2012, 3, 1), VATS_01032012),
			Tuple.Create(new DateTime(2012, 1, 1), VATS_01012012), Tuple.Create(DateTime.MinValue, VATS),
		};

		/// <summary>
		/// Walks the sets newest first and stops at the first document with the form code, so a
		/// form shared by several sets (11252, listed from 12.2014 on) is taken from the newest
		/// set. With no match, both outputs are null.
		/// </summary>
		private static void FindByFormCode(long formCode, out VATKindInfo kindInfo, out VATDocInfo docInfo)
		{
			foreach (Tuple<DateTime, VATKindInfo[]> set in SetsByDate)
				foreach (VATKindInfo kind in set.Item2)
					foreach (VATDocInfo doc in kind.DocsInfo)
						if (doc.FormCode == formCode)
						{
							kindInfo = kind;
							docInfo = doc;
							return;
						}
			kindInfo = null;
			docInfo = null;
		}

		/// <summary>The VAT kind of the form (Regular when no set lists it).</summary>
		public static VATKind GetVATKindByFormCode(long formCode)
		{
			VATKindInfo kind;
			VATDocInfo doc;
			FindByFormCode(formCode, out kind, out doc);
			// For example, 9026 is listed only in VATS_01032013, as Balance; a form code that no
			// set lists gives Regular.
			return kind == null ? VATKind.Regular : kind.Kind;
		}

		/// <summary>What the form is among its kind's documents (News when no set lists it).</summary>
		public static VATDocType GetDocTypeByFormCode(long formCode)
		{
			VATKindInfo kind;
			VATDocInfo doc;
			FindByFormCode(formCode, out kind, out doc);
			return doc == null ? VATDocType.News : doc.DocType;
		}

		/// <summary>The form of the kind's document of that type in the set that holds at the date (0 when it has none).</summary>
		public static int GetFormCodeVATDocByPerDateAndDocType(DateTime perDate, VATKind kind, VATDocType docType)
		{
			foreach (Tuple<DateTime, VATKindInfo[]> set in SetsByDate)
			{
				// A set that starts after the date is not in force yet; since the sets are newest
				// first, the first set not skipped is the one in force.
				if (set.Item1 > perDate)
					continue;
				// For 15.06.2014, Sale and News, the sets from 2024 back to 12.2014 are skipped,
				// and Set2014 gives 10409.
				foreach (VATKindInfo kindInfo in set.Item2)
					if (kindInfo.Kind == kind)
						foreach (VATDocInfo doc in kindInfo.DocsInfo)
							if (doc.DocType == docType)
								return doc.FormCode;
				// Only the set in force is searched, so Return at 01.03.2015 gives 0 rather than
				// an older set's form.
				return 0;
			}
			// The MinValue set starts on or before any date, so the loop returns before it reaches
			// this line.
			return 0;
		}
	}
}
