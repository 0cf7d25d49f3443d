/*
 * JSON shapes for a partner record: a PARTNER holds contact, address and extension lists, and each
 * PARTNERADR holds its own PARTNERADRTEL phone list. Key and link fields carry JsonIgnore, so they
 * never travel in JSON and keep their defaults after deserialization until code assigns them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	[Serializable]
	public class PARTNER
	{
		/// <summary>
		/// Not read from JSON, so a deserialized partner has CODE 0 until the caller sets it.
		/// </summary>
		[JsonIgnore]
		public long CODE { get; set; }
		[JsonProperty("GROUPNAME")]
		public string GROUPNAME { get; set; }
		[JsonProperty("NUM")]
		public string NUM { get; set; }
		[JsonProperty("NAME")]
		public string NAME { get; set; }
		[JsonProperty("SHORTNAME")]
		public string SHORTNAME { get; set; }
		[JsonProperty("DEPT")]
		public string DEPT { get; set; }
		[JsonProperty("KB")]
		public int? KB { get; set; }
		[JsonProperty("INDTAXNUM")]
		public string INDTAXNUM { get; set; }
		[JsonProperty("ADR")]
		public string ADR { get; set; }
		[JsonProperty("DFDENIED")]
		public int? DFDENIED { get; set; }
		[JsonProperty("LEADFIO")]
		public string LEADFIO { get; set; }
		[JsonProperty("SENDDOCURL")]
		public int? SENDDOCURL { get; set; }
		[JsonProperty("LEADPOS")]
		public string LEADPOS { get; set; }

		/// <summary>
		/// No NullValueHandling is set, so a null list is written as JSON null, and a missing array
		/// leaves the property null.
		/// </summary>
		[JsonProperty("PARTNERCONTACTS")]
		public IList<PARTNERCONTACTS> PARTNERCONTACTS { get; set; }

		[JsonProperty("PARTNERADR")]
		public IList<PARTNERADR> PARTNERADR { get; set; }

		[JsonProperty("PARTNEREXT")]
		public IList<PARTNEREXT> PARTNEREXT { get; set; }

		[JsonIgnore]
		public long IDPARTNERGRP { get; set; } = 0;
	}

	[Serializable]
	public class PARTNERADR
	{
		/// <summary>
		/// CODE, IDPARTNER, LOCALITY and STREET are skipped by the serializer and start at 0; only
		/// the name fields below are exchanged.
		/// </summary>
		[JsonIgnore]
		public long CODE { get; set; } = 0;
		[JsonIgnore]
		public long IDPARTNER { get; set; } = 0;
		[JsonIgnore]
		public long LOCALITY { get; set; } = 0;
		[JsonIgnore]
		public long STREET { get; set; } = 0;
		[JsonProperty("ZIP")]
		public string ZIP { get; set; }
		[JsonProperty("LOCALITYNAME")]
		public string LOCALITYNAME { get; set; }
		[JsonProperty("STREETNAME")]
		public string STREETNAME { get; set; }
		[JsonProperty("ADDADDRESS")]
		public string ADDADDRESS { get; set; }
		[JsonProperty("EMAIL")]
		public string EMAIL { get; set; }
		[JsonProperty("JUR")]
		public int? JUR { get; set; }

		[JsonProperty("PARTNERADRTEL")]
		public IList<PARTNERADRTEL> PARTNERADRTEL { get; set; }
	}

	[Serializable]
	public class PARTNERADRTEL
	{
		[JsonIgnore]
		public long CODE { get; set; } = 0;
		/// <summary>
		/// Holds the owning address key as a number, not an object reference, and is excluded from
		/// JSON like CODE.
		/// </summary>
		[JsonIgnore]
		public long PARTNERADR { get; set; } = 0;
		[JsonProperty("CITYCODE")]
		public string CITYCODE { get; set; }
		[JsonProperty("TELNUM")]
		public string TELNUM { get; set; }
		[JsonProperty("FAX")]
		public int? FAX { get; set; }
		[JsonProperty("CHECKED")]
		public int? CHECKED { get; set; }
	}

}
