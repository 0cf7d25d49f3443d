using System;

namespace ZvitInterface
{
	public interface IAppendixTELDANEX
	{
		void DeleteYrlByCardCode(System.Collections.Generic.List<long> details);
		System.Data.DataTable GetAllTELDANEXAppendixes(long curFirmCode, int p2, System.DateTime perDate);
		object GetAppendix5Table(decimal p1, long iDParent, int form_type);
		System.Data.DataTable GetAppendix7Table(long iDParent);
		System.Data.DataTable GetKvts(long cardCode);
		void UpdateAppendixShortcut(long cardCode);
	}
}
