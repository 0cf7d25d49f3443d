/*
 * Declares the contract for a firm's persons: physical persons, shareholders and other persons.
 * They are read as PersonDS tables or plain DataTables and written back by the Update members. The
 * Import members report errors, additions and replacements through three ref counters. A caller
 * must therefore assign the counters before the call and reads them after it.
 */
using System;

namespace ZvitInterface
{
	public interface IPersonSpr
	{
		bool CheckExistsShareHolder(object currentFirm);
		void CheckPersonByOrgCertif(object currentFirm);
		void DeleteOtherPersonsByIdOrg(object currentFirm);
		void DeleteShareholdersByIdOrg(object currentFirm);
		bool ExistsPersonsByOrg(long code);
		bool ExistsPersonsMin(int p1);
		System.Data.DataTable GetOtherPersons(long currentFirm);
		ZvitData.PersonDS.PHYSPERSONSDataTable GetPersonByINNAndIDORG(long currentFirm, string signerDrfo);
		/// <summary>
		/// Reads an image by int id; SavePersonImg stores an image together with its binarized form
		/// under the same kind of id.
		/// </summary>
		byte[] GetPersonImage(int id1, bool p2);
		/// <summary>
		/// When p2 is left out it is null, so the parameter carries three states.
		/// </summary>
		ZvitData.PersonDS.PHYSPERSONSDataTable GetPersons(long currentFirm, bool? p2 = default);
		ZvitData.PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp(long person);
		System.Data.DataTable GetPersonsMin(long person);
		System.Data.DataTable GetPhysPersonsSPFUIsNull(object currentFirm);
		System.Data.DataTable GetShareholders(long currentFirm);
		/// <summary>
		/// The table, firm and import type are all untyped objects; the three ref ints carry the
		/// error, add and replace counts.
		/// </summary>
		void ImportOtherPersons(object table, object currentFirm, object impType, ref int nErrCount, ref int nAddCount, ref int nReplaceCount);
		void ImportShareholders(object table, object currentFirm, object impType, ref int nErrCount, ref int nAddCount, ref int nReplaceCount);
		void SavePersonImg(int id1, byte[] imageData, byte[] imageDataBinarized);
		void UpdateOtherPersons(System.Data.DataTable table);
		object UpdatePerson(object p1);
		void UpdatePersons(object mainDt);
		void UpdatePersonsExp(object dt);
		void UpdatePersonsMin(System.Data.DataTable persMin);
		void UpdatePhysPersonsSPFU(object currentFirm, object p2, int p3);
		object UpdateShareholder(System.Data.DataTable p1);
		System.Data.DataTable CheckPersons(long currentFirm, int currentPeopleID, string id);
	}
}
