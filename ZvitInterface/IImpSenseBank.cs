/*
 * Declares an import of an Excel byte array under a progress id, returning a string.
 */
using System;

namespace ZvitInterface
{
	public interface IImpSenseBank
	{
		string ImportExcel(System.Guid prgsId, byte[] data, ZvitInterface.DocCrtParam par, string fileName);
	}
}
