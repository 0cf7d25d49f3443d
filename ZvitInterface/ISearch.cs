/*
 * Declares a document search over a date range and text filters, and a count that takes the same
 * filters.
 */
using System;

namespace ZvitInterface
{
	public interface ISearch
	{
		object GetSearchDoc(object currentFirm, System.DateTime beg, System.DateTime end, string text, string p5, string p6, string p7, System.Collections.Generic.List<int> list, string p9, decimal? p10, bool @checked, string p12, int? t2r);
		/// <summary>
		/// Its parameters mirror GetSearchDoc's in order, but most are typed object, so values of
		/// any type compile here.
		/// </summary>
		long GetSearchDocCount(object currentFirm, System.DateTime beg, System.DateTime end, object text, object p5, object p6, object p7, System.Collections.Generic.List<int> list, object p9, decimal? p10, object @checked, object p12, int? t2r);
	}
}
