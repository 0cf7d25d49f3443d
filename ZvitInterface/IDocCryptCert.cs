/*
 * Declares a read and a save of certificate bytes per code; the save keys by decimal and the read
 * by an untyped object.
 */
using System;

namespace ZvitInterface
{
	public interface IDocCryptCert
	{
		byte[] GetDocCryptCert(object cardCode);
		void SaveDocCryptCert(decimal pImpFilesCardCode, object encipherCert);
	}
}
