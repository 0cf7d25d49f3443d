using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// Reads a person's name as a document's name field holds it (surname and given names in full, or the surname
	/// with initials, "Surname N. P." or "N.P. Surname") and finds the certificates of a signing set whose owner it
	/// names: the same surname, and each given name or initial the field has agreeing with the owner's (case and blanks
	/// aside).
	/// </summary>
	public class NameFieldParser
	{
		public List<CertInfo> FindCertifMatches(string name, List<CertInfo> certs)
		{
			var found = new List<CertInfo>();
			if (certs == null || string.IsNullOrWhiteSpace(name)) {
				return found;
			}
			foreach (CertInfo cert in certs) {
				if (cert != null && Matches(name, cert.SignerName)) {
					found.Add(cert);
				}
			}
			return found;
		}

		/// <summary>Whether the field's name names the owner's full name.</summary>
		public bool Matches(string fieldName, string ownerName)
		{
			string[] field = Split(fieldName);
			string[] owner = Split(ownerName);
			if (field.Length == 0 || owner.Length == 0) {
				return false;
			}
			// The surname is the field's one part of more than an initial that comes first or last.
			int surnameAt = IsInitial(field[0]) ? field.Length - 1 : 0;
			if (!string.Equals(field[surnameAt], owner[0], StringComparison.OrdinalIgnoreCase)) {
				return false;
			}
			int given = 1;
			for (int i = 0; i < field.Length; i++) {
				if (i == surnameAt) {
					continue;
				}
				if (given >= owner.Length) {
					return false;
				}
				string part = field[i];
				string own = owner[given++];
				bool agree = IsInitial(part)
					? own.StartsWith(part.TrimEnd('.'), StringComparison.OrdinalIgnoreCase)
					: string.Equals(part, own, StringComparison.OrdinalIgnoreCase);
				if (!agree) {
					return false;
				}
			}
			return true;
		}

		private static bool IsInitial(string part)
		{
			return part.EndsWith(".") || part.Length == 1;
		}

		/// <summary>The name's parts; initials written together ("N.P.") come apart.</summary>
		private static string[] Split(string name)
		{
			var parts = new List<string>();
			if (string.IsNullOrWhiteSpace(name)) {
				return parts.ToArray();
			}
			foreach (string word in name.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] pieces = word.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
				if (pieces.Length > 1 || word.EndsWith(".")) {
					foreach (string p in pieces) {
						parts.Add(p + ".");
					}
				} else {
					parts.Add(word);
				}
			}
			return parts.ToArray();
		}
	}
}
