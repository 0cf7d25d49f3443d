using System;

namespace ZvitInterface
{
	public interface ISearch
	{
		long GetSearchDocCount(object currentFirm, System.DateTime beg, System.DateTime end, object text, object p5, object p6, object p7, System.Collections.Generic.List<int> list, object p9, decimal? p10, object @checked, object p12, int? t2r);
	}
}
