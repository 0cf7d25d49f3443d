namespace ZvitShared.TextControl.RTFFieldPropsHandlers
{
	/// <summary>
	/// A dictionary (reference book) that fields of a template take their values from: its id, the group of
	/// fields it fills (-1 or null for none) and its name.
	/// </summary>
	public class DictionaryInfo
	{
		public DictionaryInfo(int id, int? groupId, string name)
		{
			Id = id;
			GroupId = groupId;
			Name = name;
		}

		public int Id { get; private set; }

		public int? GroupId { get; set; }

		public string Name { get; set; }
	}
}
