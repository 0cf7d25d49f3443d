using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's search of an organisation's documents (tax invoices and primary documents), published for
	/// ISearch, over the data layer of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class Search : MarshalByRefObject, ISearch
	{
		public object GetSearchDoc(object currentFirm, DateTime beg, DateTime end, string text, string p5, string p6, string p7, List<int> list, string p9, decimal? p10, bool @checked, string p12, int? t2r)
		{
			return DataFactory.GetZInterface<ISearchDocData>().GetSearchDoc(Convert.ToInt64(currentFirm), beg, end, text, p5, p6, p7, list, p9, p10, @checked, p12, t2r);
		}

		public long GetSearchDocCount(object currentFirm, DateTime beg, DateTime end, object text, object p5, object p6, object p7, List<int> list, object p9, decimal? p10, object @checked, object p12, int? t2r)
		{
			return DataFactory.GetZInterface<ISearchDocData>().GetSearchDocCount(Convert.ToInt64(currentFirm), beg, end, Convert.ToString(text), Convert.ToString(p5),
				Convert.ToString(p6), Convert.ToString(p7), list, Convert.ToString(p9), p10, Convert.ToBoolean(@checked), Convert.ToString(p12), t2r);
		}
	}
}
