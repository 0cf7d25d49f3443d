/*
 * Tables of a firm's appendixes for a period. It gives the firm's documents, tree nodes for the
 * whole document and for appendixes 5, 6 and 7, and those appendixes' own tables. It also deletes
 * by card code and updates a shortcut.
 */
using System;

namespace ZvitInterface
{
	public interface IAppendixTELDANEX
	{
		void DeleteAllTabDocs(long cardCode, int formCode);
		void DeleteYrlByCardCode(System.Collections.Generic.List<long> details);
		/// <summary>
		/// Beside the base arguments, takes a flag for the new calculation method and the form
		/// code.
		/// </summary>
		System.Data.DataTable FormatingDocTreeNodesApp5(long appendixUnitCode, int p2, System.DateTime perDate, long cARDCODE, bool useNewCalcMethod, int formCode);
		System.Data.DataTable GetAllTELDANEXAppendixes(long curFirmCode, int p2, System.DateTime perDate);
		/// <summary>
		/// Takes its first key as a decimal, unlike the long codes used elsewhere here.
		/// </summary>
		System.Data.DataTable GetAppendix5Table(decimal p1, long iDParent, int form_type);
		System.Data.DataTable GetAppendix7Table(long cardCode);
		System.Data.DataTable GetDocByFormCode(int rEPORT, long supplCode, int p3, System.DateTime perDate);
		System.Data.DataTable GetKvts(long cardCode);
		void UpdateAppendixShortcut(long cardCode);
		System.Data.DataTable FormatingDocTreeNodes(long curFirmCode, int perType, System.DateTime perDate, long cardCode);
		/// <summary>
		/// Adds an empty-data flag and a form code to the base FormatingDocTreeNodes arguments.
		/// </summary>
		System.Data.DataTable FormatingDocTreeNodesApp6(long supplCode, int perType, System.DateTime perDate, long cardCode, bool emptydata, int formCode);
		/// <summary>
		/// Adds an isOld flag and a form code to the base arguments.
		/// </summary>
		System.Data.DataTable FormatingDocTreeNodesApp7(long idOrg, int perType, System.DateTime perDate, long cardCode, bool isOld, int formcode);
	}
}
