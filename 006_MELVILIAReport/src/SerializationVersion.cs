/*
 * Version numbers for serialized document files, running from 2 to 21.
 */
namespace MELVILIA.Report
{
	/// <summary>
	/// Версії при серіалізації файлу документу
	/// </summary>
	public static class SerializationVersion
	{
		/// <summary>
		/// There is no DOC_VERSION_1, so numbering starts at 2.
		/// </summary>
		public const long DOC_VERSION_2         = 2;
		public const long DOC_VERSION_3         = 3;
		public const long DOC_VERSION_4         = 4;
		public const long DOC_VERSION_5         = 5;
		public const long DOC_VERSION_6         = 6;
		public const long DOC_VERSION_7         = 7;
		public const long DOC_VERSION_8         = 8;
		public const long DOC_VERSION_9         = 9;
		public const long DOC_VERSION_10         = 10;
		public const long DOC_VERSION_11         = 11;
		public const long DOC_VERSION_12         = 12;
		public const long DOC_VERSION_13         = 13;
		public const long DOC_VERSION_14         = 14;
		public const long DOC_VERSION_15         = 15;
		public const long DOC_VERSION_16         = 16;
		public const long DOC_VERSION_17         = 17;
		public const long DOC_VERSION_18		= 18;
		public const long DOC_VERSION_19		= 19;
		public const long DOC_VERSION_20		= 20;
		/// <summary>
		/// DOC_VERSION is the highest value, 21, one above DOC_VERSION_20. Because these are const
		/// fields, their values are copied into callers at compile time, so a changed value reaches
		/// other assemblies only when those assemblies are rebuilt.
		/// </summary>
		public const long DOC_VERSION			= 21;
	}
}
