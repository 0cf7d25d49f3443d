using System.Collections.Generic;

namespace ZvitShared.TextControl.RTFFieldPropsHandlers
{
	/// <summary>
	/// The dictionaries that a template's fields use, one entry a dictionary and group.
	/// </summary>
	public class DictionaryInfoList : List<DictionaryInfo>
	{
		/// <summary>
		/// The name of the dictionary with this id for this group; a null group matches the entries with none
		/// (-1). Empty when the template does not use it.
		/// </summary>
		public string GetDicName(int id, int? groupId)
		{
			int group = groupId ?? -1;
			foreach (DictionaryInfo info in this)
			{
				if (info.Id == id && (info.GroupId ?? -1) == group)
					return info.Name;
			}
			return string.Empty;
		}
	}
}
