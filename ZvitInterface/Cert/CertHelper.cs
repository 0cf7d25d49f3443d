using System;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertHelper
	{
		/// <summary>
		/// The certificate's data from the row; when the row has none, it is read from the server
		/// and kept in the row. Null when the server has none either.
		/// </summary>
		public static byte[] GetCertDataByRow(ZvitData.CertDS.CERTIFRow certRow)
		{
			if (((System.Data.DataRow)certRow)["CERTDATA"] == System.DBNull.Value)
			{
				byte[] data = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert).GetCertData(certRow.CODE);
				if (data != null)
				{
					certRow.CERTDATA = data;
				}
			}
			return certRow.IsCERTDATANull() ? null : certRow.CERTDATA;
		}
	}
}
