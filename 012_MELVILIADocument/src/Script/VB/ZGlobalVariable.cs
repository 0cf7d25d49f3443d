using System;
using MELVILIA.Document.Script;

namespace MELVILIA.Document.Script.VB
{
    /// <summary>
	/// Класс для унаследованной совместимости со старыми скриптами.
	/// </summary>
	[Serializable]
	public class ZGlobalVariable
    {
		/// <summary>
		/// Для совместимости.
		/// </summary>
		public string DocEditedFieldName;
		/// <summary>
		/// Для совместимости.
		/// </summary>
		/// <returns>DocEditedFieldName</returns>
		public string get_DocEditedFieldName()
		{
			// Returns the public field as it was last set by the host; it can be null.
			return DocEditedFieldName;
		}
    }
}
