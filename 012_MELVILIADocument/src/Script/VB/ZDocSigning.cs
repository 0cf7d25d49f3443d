/*
 * Passes signature queries to an IZDocSigning implementation resolved once and shared by all
 * instances, and caches a certificate through an external method.
 */
namespace MELVILIA.Document.Script.VB
{
	using System;
	using System.IO;
	using System.Reflection;
	using MELVILIA.Config;
	using MELVILIA.Document.Script.VB.Interfaces;

	[Serializable]
	public class ZDocSigning
	{
		internal static IZDocSigning _DocSign = MELVILIAEnvironment.GetObject<IZDocSigning>();

		public ZDataset GetDocSignInfo(long idOrg, long cardCode, string exDocId)
		{
			return _DocSign.GetDocSignInfo(idOrg, cardCode, exDocId);
		}

		public string GetDocSign(long idOrg, long cardCode, string exDocId, int type)
		{
			return _DocSign.GetDocSign(idOrg, cardCode, exDocId, type);
		}

		/// <summary>
		/// Return codes are 1 when the certificate path is empty or missing, 2 when a key path is
		/// given but missing (an empty key path is allowed), and 4 when the module cannot run.
		/// Otherwise the method returns the external result as int, or -1 if that result is null.
		/// Paths are checked before the module.
		/// </summary>
		public int CertToCache(string certPath, string skPath, string skPwd)
		{
			if (String.IsNullOrEmpty(certPath) || !File.Exists(certPath))
			{
				return 1;
			}
			if (!String.IsNullOrEmpty(skPath) && !File.Exists(skPath))
			{
				return 2;
			}

            if (!ZApplication.CanRunModuleCOM())
            {
                return 4;
            }

			object o = ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.Doc.DocSigner", "COM_CertToCache", BindingFlags.InvokeMethod, new object[] { certPath, skPath, skPwd });
			if (o != null)
			{
				return Convert.ToInt32(o);
			}

			return (-1);
		}
	}
}
