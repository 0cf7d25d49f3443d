using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The postings of state bodies received by mail (GOVPOSTING), published for IGovPosting: a year's postings of an
	/// organisation and a posting deleted, through the data layer's IGovPostingData. The posting's document without its
	/// wrapping (GetNakedData) is the client's message parsing's, which the server does not hold: it throws
	/// NotImplementedException.
	/// </summary>
	public class GovPosting : MarshalByRefObject, IGovPosting
	{
		public void DeletePosting(string fileName)
		{
			DataFactory.GetZInterface<IGovPostingData>().DeletePosting(fileName);
		}

		public byte[] GetNakedData(string fileName) { throw new NotImplementedException(); }

		/// <summary>The organisation's postings of the year: the table GovPostingDS.GPRST (dates, file, part and kind named),
		/// which the register's view binds (Mono's BindingSource drops the view's data member GPRST when given the data set).</summary>
		public object GetPostingRst(int p1, object currentFirm)
		{
			return DataFactory.GetZInterface<IGovPostingData>().GetPostingRst(p1, Convert.ToInt64(currentFirm)).GPRST;
		}
	}
}
