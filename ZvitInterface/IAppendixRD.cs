using System;

namespace ZvitInterface
{
	public interface IAppendixRD
	{
		long AddFile(long currentFirm, ZvitInterface.RtfAppendixe appendixe, ZvitInterface.FileStatuses status = ZvitInterface.FileStatuses.OK);
		void DeleteAllApendixes(object fCardCode, bool p2);
		void DeleteAllSigns(long cardCode);
		bool DeleteAppendix(long code);
		bool ExistsAppendixesForDoc(long cardCode, string fileName);
		ZvitInterface.RtfAppendixe GetAppendixForCode(long code);
		object GetAppendixesDataTableForDoc(long cardCode);
		System.Collections.Generic.IEnumerable<ZvitInterface.RtfAppendixe> GetAppendixesForDoc(long fCardCode);
		/// <summary>The document's appendixes with what the parameter asks of them.</summary>
		System.Collections.Generic.IEnumerable<ZvitInterface.RtfAppendixe> GetAppendixesForDoc(ZvitInterface.GetAppendixParam param);
		long GetAttachmentsSize(long cardcode);
		/// <summary>The document's printed form made into appendices of the card the parameter names (kept there when asked).</summary>
		System.Collections.Generic.IEnumerable<ZvitInterface.RtfAppendixe> CreateAppendicesByDocument(ZvitInterface.CreateAppendiciesParams param);
		System.Collections.Generic.List<long> GetCardcodeByAppxs(object fCardCode);
		System.Data.DataSet GetStatementsDS(object p);
		void UpdateAppendixe(object code, System.Collections.Generic.Dictionary<string, object> p2);
		void UpdateSignFile(object sign, object isPDF);
	}
}
