/*
 * Pairs an optional clause key with template implementation data. Both values are set once in a
 * constructor and only read afterwards, and GetNewClauseKey supplies a fresh random GUID string to
 * use as a new key.
 */
using System;
namespace EvreTix.RTFDoc.RTFDsgn
{
	internal class DogItemData
	{
		private readonly string _ClauseKey;

		private readonly ZvitInterface.RTFDoc.ZRTFTemplateImplData _TmplImplData;

		public string ClauseKey
		{
			get
			{
				return _ClauseKey;
			}
		}

		public ZvitInterface.RTFDoc.ZRTFTemplateImplData TmplImplData
		{
			get
			{
				return _TmplImplData;
			}
		}

		/// <summary>
		/// The clause key is left null here.
		/// </summary>
		public DogItemData(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplImplData)
			: this((string)null, tmplImplData)
		{
		}

		public DogItemData(string clauseKey, ZvitInterface.RTFDoc.ZRTFTemplateImplData tmplImplData)
		{
			_ClauseKey = clauseKey;
			_TmplImplData = tmplImplData;
		}

		public static string GetNewClauseKey()
		{
			return Guid.NewGuid().ToString();
		}
	}
}
