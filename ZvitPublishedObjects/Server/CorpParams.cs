using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's corporate settings, published for ICorpParams, over the data layer of the database
	/// that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class CorpParams : MarshalByRefObject, ICorpParams
	{
		public ZvitInterface.CorpParams Params
		{
			get { return DataFactory.GetZInterface<ICorpParamsData>().Params; }
			set { DataFactory.GetZInterface<ICorpParamsData>().Params = value; }
		}
	}
}
