using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The postings of state bodies received by mail (GOVPOSTING), published for IGovPosting: a year's postings of an
	/// organisation, a posting's document without its wrapping and a posting deleted, through the data layer's
	/// IGovPostingData.
	/// </summary>
	public class GovPosting : MarshalByRefObject, IGovPosting
	{
		public void DeletePosting(string fileName)
		{
			DataFactory.GetZInterface<IGovPostingData>().DeletePosting(fileName);
		}

		/// <summary>The posting's document as the register shows it: its stored message without its wrapping (transport
		/// header, archive, signature), as the mail filters read a state body's message; null where no posting has that file.</summary>
		public byte[] GetNakedData(string fileName)
		{
			byte[] data = DataFactory.GetZInterface<IGovPostingData>().GetData(fileName);
			return data == null ? null : ZvitShared.Helpers.GovMailFilterHelper.GetNakedData(data);
		}

		/// <summary>The organisation's postings of the year: the table GovPostingDS.GPRST (dates, file, part and kind named),
		/// which the register's view binds (Mono's BindingSource drops the view's data member GPRST when given the data set).</summary>
		public object GetPostingRst(int p1, object currentFirm)
		{
			return DataFactory.GetZInterface<IGovPostingData>().GetPostingRst(p1, Convert.ToInt64(currentFirm)).GPRST;
		}
	}
}
