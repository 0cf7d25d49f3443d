using System.Runtime.Serialization;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitInterface;
using ZvitShared.TextControl.RTFFieldPropsHandlers;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The template designer's work on the fields of a template's scheme.
	/// </summary>
	public static class PropertyHelper
	{
		/// <summary>
		/// A copy of the field with all its settings and table fields, made through its own serialization, so
		/// that editing the copy leaves the scheme's field as it was. A table's fields read the version of the
		/// document that holds them (Document.GetObjectData writes 21), so the copy is given that version.
		/// </summary>
		public static PropertyXInfo GetCloneProperty(this PropertyXInfo pInfo)
		{
			if (pInfo == null)
				return null;
			var info = new SerializationInfo(typeof(PropertyXInfo), new FormatterConverter());
			var context = new StreamingContext(StreamingContextStates.Clone);
			info.AddValue("dcversion", 21L);
			pInfo.GetObjectData(info, context);
			return new PropertyXInfo(info, context);
		}

		/// <summary>
		/// The dictionaries that the template's fields (and their tables' fields) take values from, one entry a
		/// dictionary and group, in the order the fields name them.
		/// </summary>
		public static DictionaryInfoList GetDicList(RTFDocument doc)
		{
			DictionaryInfoList list = new DictionaryInfoList();
			if (doc != null && doc.Class != null)
				AddDics(list, doc.Class.Properties);
			return list;
		}

		static void AddDics(DictionaryInfoList list, PropertyInfo[] props)
		{
			if (props == null)
				return;
			foreach (PropertyInfo pInfo in props)
			{
				int id;
				if (!string.IsNullOrEmpty(pInfo.Dictionary) && int.TryParse(pInfo.Dictionary, out id))
				{
					int? group = pInfo.GroupIdx ?? -1;
					if (list.Find(d => d.Id == id && (d.GroupId ?? -1) == group) == null)
						list.Add(new DictionaryInfo(id, group, GetFormattedDicName(id)));
				}
				AddDics(list, pInfo.PropertyTable);
			}
		}

		/// <summary>
		/// The dictionary's name as the reference books describe it, with its id; the id alone when the reference
		/// books do not know it.
		/// </summary>
		public static string GetFormattedDicName(int dicId)
		{
			ZvitSprDesc desc = ObjHelper.GetRefBook.GetZvitSprConfigById(dicId);
			if (desc == null || string.IsNullOrEmpty(desc.NameDictionary))
				return dicId.ToString();
			return string.Format("{0} ({1})", desc.NameDictionary, dicId);
		}
	}
}
