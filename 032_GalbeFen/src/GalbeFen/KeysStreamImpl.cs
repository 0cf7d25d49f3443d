/*
 * Implements IStream so native code can write into it: Write splits each buffer into unsigned
 * 32-bit values and appends them to a list, and Reset empties that list so one instance can be
 * reused.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;

namespace GalbeFen
{
	public class KeysStreamImpl : IStream
	{
		/// <summary>
		/// Values build up across every Write call until Reset; Keys returns this same list rather
		/// than a copy, so later writes show through it.
		/// </summary>
		List<UInt32> _Keys = new List<UInt32>();
		public List<UInt32> Keys
		{
			get
			{
				return _Keys;
			}
		}
		#region IStream Members

		public void Reset()
		{
			_Keys.Clear();
		}

		public void Clone(out IStream ppstm)
		{
			throw new NotImplementedException();
		}

		public void Commit(int grfCommitFlags)
		{
			throw new NotImplementedException();
		}

		public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
		{
			throw new NotImplementedException();
		}

		public void LockRegion(long libOffset, long cb, int dwLockType)
		{
			throw new NotImplementedException();
		}

		public void Read(byte[] pv, int cb, IntPtr pcbRead)
		{
			throw new NotImplementedException();
		}

		public void Revert()
		{
			throw new NotImplementedException();
		}

		public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
		{
			throw new NotImplementedException();
		}

		public void SetSize(long libNewSize)
		{
			throw new NotImplementedException();
		}

		public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
		{
			throw new NotImplementedException();
		}

		public void UnlockRegion(long libOffset, long cb, int dwLockType)
		{
			throw new NotImplementedException();
		}

		public void Write(byte[] pv, int cb, IntPtr pcbWritten)
		{
			// Reads the buffer four bytes at a time, one value per chunk; on a little-endian
			// machine, bytes 01 00 00 00 02 00 00 00 with cb 8 add 1 and then 2.
			for (int i = 0; i < cb; i += 4)
			{
				_Keys.Add(BitConverter.ToUInt32(pv, i));
			}
		}
		#endregion
	}
}
