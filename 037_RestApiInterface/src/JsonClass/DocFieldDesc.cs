/*
 * Describes one document field for JSON: name, description, data type, and a MaxLength left out of
 * the output when null.
 */
using Newtonsoft.Json;
using System;

namespace RestApiInterface.JsonClass
{
	[Serializable]
	public class DocFieldDesc
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public DocFieldType DataType { get; set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? MaxLength { get; set; }
	}
}
