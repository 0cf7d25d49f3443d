using System;
using System.Collections.Generic;
using System.Data;

namespace ZvitServerData
{
	/// <summary>
	/// The firm's account opening and closing notices (the server's IAccOpenClose): their document cards and the banks'
	/// responses to them.
	/// </summary>
	public interface IAccOpenCloseData
	{
		/// <summary>
		/// The organisation's cards (not deleted) of the forms of the character codes whose period date lies in
		/// [dateBeg, dateEnd), a row each: CODE, FORM, CHARCODE, NAME (the form's), PERTYPE, PERDATE, CRTDATE, SENDSTT,
		/// SENDSTTNAME (CARDSENDSTT's), STATUS, INTRASH, C_DOC_FNAME (the last file of the card's journal), oldest first.
		/// </summary>
		DataTable GetCards(long idOrg, string[] charCodes, DateTime dateBeg, DateTime dateEnd);

		/// <summary>The codes of the cards of the form of the character code made under the card (IDPARENT), the earliest first.</summary>
		List<long> GetChildCards(long cardCode, string charCode);
	}
}
