using System.Collections.Generic;
using MELVILIA.Document.MetaInfo;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The view of the section operations: the tables of a template's text, and the fields of the chosen table's
	/// section with their types.
	/// </summary>
	public interface ISectionView
	{
		event SectionOperHandler Action;

		void AddTable(string name, int id);

		int GetTable();

		Dictionary<string, TypeProperty> GetProperties();

		void SetProperties(Dictionary<string, TypeProperty> props);

		void SetSummariesContent(Dictionary<int, DocumentSummariesContent> summTabContent);
	}
}
