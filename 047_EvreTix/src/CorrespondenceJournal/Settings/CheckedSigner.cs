using System;
using ZvitInterface;

namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// A signer of the automatic processing's sign stages, by role and personal code (DRFO); equal when both are.
	/// </summary>
	internal class CheckedSigner : IEquatable<CheckedSigner>
	{
		public DocSignState SignState { get; set; }

		public string Drfo { get; set; }

		public bool Equals(CheckedSigner other)
		{
			return other != null && SignState == other.SignState && string.Equals(Drfo, other.Drfo, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as CheckedSigner);
		}

		public override int GetHashCode()
		{
			return SignState.GetHashCode() ^ (Drfo ?? string.Empty).ToUpperInvariant().GetHashCode();
		}
	}
}
