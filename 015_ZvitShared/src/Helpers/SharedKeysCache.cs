using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The secret keys loaded for one organisation, found again by certificate serial and appointment;
	/// a sessional key stays only until ClearTempKeys.
	/// </summary>
	[Serializable]
	public class SharedKeysCache : IEnumerable<CertSk>
	{
		private readonly List<CertSk> _Keys = new List<CertSk>();

		/// <summary>
		/// The key of the certificate with this serial whose appointment shares a flag with the one asked; null when none.
		/// </summary>
		public CertSk Get(string serial, CertAppointment appointment)
		{
			lock (_Keys)
				return _Keys.FirstOrDefault(k => string.Equals(k.Serial, serial, StringComparison.OrdinalIgnoreCase) &&
					(k.CertAppointment & appointment) != 0);
		}

		/// <summary>
		/// The key loaded for the sign level (the signer's role in the certificate) whose appointment shares a flag with the
		/// one asked; null when none.
		/// </summary>
		public CertSk Get(DocSignState signState, CertAppointment appointment)
		{
			lock (_Keys)
				return _Keys.FirstOrDefault(k => k.SignState == signState && (k.CertAppointment & appointment) != 0);
		}

		/// <summary>
		/// Keeps the key, in place of an earlier one of the same certificate and appointment.
		/// </summary>
		public void Put(CertSk certSk)
		{
			lock (_Keys)
			{
				_Keys.RemoveAll(k => string.Equals(k.Serial, certSk.Serial, StringComparison.OrdinalIgnoreCase) &&
					k.CertAppointment == certSk.CertAppointment);
				_Keys.Add(certSk);
			}
		}

		public void ClearTempKeys()
		{
			lock (_Keys)
				_Keys.RemoveAll(k => k.Sessional);
		}

		/// <summary>Keeps each of the keys, as Put does one (another organisation's context takes over the loaded keys so).</summary>
		public void Put(List<CertSk> certSks)
		{
			foreach (CertSk certSk in certSks)
				Put(certSk);
		}

		/// <summary>Forgets every key kept, sessional or not (after a wrong password, or when all keys are cleared).</summary>
		public void ClearCache()
		{
			lock (_Keys)
				_Keys.Clear();
		}

		/// <summary>The keys held now (a copy, so that the cache may change while they are read).</summary>
		public IEnumerator<CertSk> GetEnumerator()
		{
			lock (_Keys)
				return _Keys.ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
