using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's reference book of goods, published for IGoods, over the data layer of the database that
	/// global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class Goods : MarshalByRefObject, IGoods
	{
		/// <summary>
		/// False when another group of the organisation holds the article: the goods form has already looked
		/// through its own group, where the good being edited stands with its article.
		/// </summary>
		public bool CheckDuplicateArticul(object currentFirm, long idGoodsGrp, string num)
		{
			using (IGoodsData data = DataFactory.GetZInterface<IGoodsData>())
				return data.CheckDuplicateArticul(Convert.ToInt64(currentFirm), idGoodsGrp, num, false);
		}

		public DataTable GetGoodsByIdOrg(object currentFirm)
		{
			using (IGoodsData data = DataFactory.GetZInterface<IGoodsData>())
				return data.GetGoodsByIdOrg(Convert.ToInt64(currentFirm));
		}
	}
}
