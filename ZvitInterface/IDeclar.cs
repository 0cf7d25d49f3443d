/*
 * ExportDeclar takes no arguments, so it can work only from the implementer's state, and Init is
 * the only declared way to set that state.
 */
using System;

namespace ZvitInterface
{
	public interface IDeclar
	{
		long ExportDeclar();
		void Init(long cardCode, int form_code, System.DateTime fPerDate, ZvitInterface.EPeriodType fPerType, ZvitInterface.NaklGalsaRixType fRstType, long iDOrg, string edrpou, object userID, bool p9, bool isCorp, object isCurrFirmJur, bool isCorpMainOnly);
	}
}
