/*
 * Describes a document's tables; the Tables list starts empty rather than null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	[Serializable]
	public class DocScheme
	{
		public List<DocTableDesc> Tables = new List<DocTableDesc>(); //таблицы документа
	}
}
