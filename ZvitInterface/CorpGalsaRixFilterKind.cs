/*
 * Kinds of the incoming register navigator's choices.
 */
using System;

namespace ZvitInterface
{
	public enum CorpGalsaRixFilterKind
	{
		Rsvir400Folder,
		Garbage,
		ImportedDocsWithError,
		AllToMe,
		NavKind,
		NavSearch,
		StatusStan,
		Period,
		RootTrash,
		/// <summary>
		/// Holds all groups but trash and garbage.
		/// </summary>
		Part,
		All,
	}
}
