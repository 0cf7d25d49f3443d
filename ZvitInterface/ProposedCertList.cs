using System;
using System.Collections.Generic;
using ZvitData;

namespace ZvitInterface
{
	/// <summary>
	/// The certificates that the automatic processing proposes to one organisation before it starts.
	/// </summary>
	[Serializable]
	public class ProposedCertList : List<CertData>
	{
		/// <summary>The serials of the proposed certificates whose keys were found and kept (SkLoader fills it).</summary>
		public List<string> SavedCertSerials { get; } = new List<string>();

		/// <summary>A certificate of the organisation's register proposed as it stands in its row.</summary>
		public void Add(CertDS.CERTIFRow row)
		{
			bool forSign = !row.IsFORSIGNNull() && row.FORSIGN != 0;
			bool forCrypt = !row.IsFORCRYPTNull() && row.FORCRYPT != 0;
			Add(new CertData
			{
				Code = row.CODE,
				Serial = row.IsSERIALNull() ? null : row.SERIAL,
				DRFO = row.IsDRFONull() ? null : row.DRFO,
				Owner = row.IsISNAMENull() ? null : row.ISNAME,
				Issuer = row.IsISSUERNAMENull() ? null : row.ISSUERNAME,
				DtStart = row.IsDTFROMNull() ? (DateTime?)null : row.DTFROM,
				DtEnd = row.IsDTENDNull() ? (DateTime?)null : row.DTEND,
				Level = row.IsSIGNLEVELNull() ? default(DocSignState) : (DocSignState)row.SIGNLEVEL,
				App = forSign && forCrypt ? CertAppointment.Universal : forCrypt ? CertAppointment.Encrypt : CertAppointment.Sign,
				IsKeyInDevice = !row.IsISKEYINDEVICENull() && row.ISKEYINDEVICE != 0,
				Data = row.IsCERTDATANull() ? null : row.CERTDATA
			});
		}
	}
}
