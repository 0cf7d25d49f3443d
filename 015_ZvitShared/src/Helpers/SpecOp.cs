// A stand-in for the special operator's platform (the document-flow service outside this system), which cannot be
// reached here: no database id is registered with it, no firm syncs with it, and what would be sent to it is refused
// with the platform's "closed" answer, as SpecOpHelper answers.
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>The special operator's platform as the programs ask it (published for ISpecOp).</summary>
	public class SpecOp : System.MarshalByRefObject, ISpecOp
	{
		/// <summary>The error code of a platform that cannot be reached.</summary>
		public const int ErrPlatformClosed = -1;

		/// <summary>Registers this database's id with the platform at the address: the platform cannot be reached, so none is.</summary>
		public void CheckDbId(object userID, object sDOAddr)
		{
		}

		public bool GetSdoUseSync(long currentFirm)
		{
			return false;
		}

		public void ResetDbId()
		{
		}

		public void SetSdoUseSync(object currentFirm, object @checked)
		{
		}

		public int SendWebDoc(long userID, string fileName, List<SpecOpWebDocContact> recipients, out string url)
		{
			url = null;
			return ErrPlatformClosed;
		}

		public int SendUrl(long userID, string sdoAddr, byte[] signedId, byte[] block, List<SpecOpWebDocContact> recipients,
			out string signerName, out long docVer, out string url)
		{
			signerName = null;
			docVer = 0;
			url = null;
			return ErrPlatformClosed;
		}
	}
}
