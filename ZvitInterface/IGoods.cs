/*
 * Declares an article-number duplicate check within a goods group, and a per-firm goods table.
 */
using System;

namespace ZvitInterface
{
	public interface IGoods
	{
		bool CheckDuplicateArticul(object currentFirm, long idGoodsGrp, string num);
		System.Data.DataTable GetGoodsByIdOrg(object currentFirm);
	}
}
