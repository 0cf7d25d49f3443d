/*
 * Gives cooperating processes a block of memory shared under a name, of a size fixed when it is
 * made. On Windows the constructor opens a named file mapping, or creates one backed by the page
 * file if none exists. Other platforms map a file in the temporary folder. Write and Read each map
 * a view only for the length of the call and copy bytes between a managed array and offset 0 of
 * the block. Lock maps the whole block and hands out one stream that stays valid until Unlock.
 * Write, Read and Lock throw while that stream is out, and Dispose releases it before closing the
 * mapping.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;


namespace MELVILIA.Common
{
	public class SharedMemory : IDisposable
	{
		/// <summary>
		/// Windows mapping handle. It stays IntPtr.Zero on the file path, which tells Dispose
		/// whether there is a handle to close.
		/// </summary>
		IntPtr _Handle = IntPtr.Zero;
		/// <summary>
		/// Base address of the view mapped by Lock on Windows, kept so Unlock can unmap it.
		/// </summary>
		IntPtr _LockedMem = IntPtr.Zero;
		/// <summary>
		/// Stream handed out by Lock. Non-null means locked, and Write, Read and Lock throw while
		/// it is set.
		/// </summary>
		UnmanagedMemoryStream _LockedStream = null;
		/// <summary>
		/// Size of the block; Lock maps exactly this many bytes.
		/// </summary>
		uint _MaxSize;
		// Under Mono, which has no Windows file mapping: a map over a file of the temporary folder named by the id,
		// which both processes are given; the process that made the file deletes it.
		MemoryMappedFile _File = null;
		/// <summary>
		/// Path to delete on Dispose. It is non-null only when this instance found no file at
		/// construction.
		/// </summary>
		string _MadeFile = null;

		public SharedMemory(string name, uint maxSize)
		{
			_MaxSize = maxSize;
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				string path = Path.Combine(Path.GetTempPath(), name + ".shm");
				// Existence is tested before CreateFromFile, so an instance that opens a file made
				// by another process records nothing to delete.
				_MadeFile = File.Exists(path) ? null : path;
				_File = MemoryMappedFile.CreateFromFile(path, FileMode.OpenOrCreate, null, maxSize);
				return;
			}
			// An existing mapping is tried first, so a second process using the same name attaches
			// to the same memory instead of making a new block.
			_Handle = WinApi.OpenFileMapping(
				WinApi.FileMapAccess.FileMapWrite | WinApi.FileMapAccess.FileMapRead,
				false,
				name);
			if (_Handle == IntPtr.Zero)
			{
				//Create new mapped file
				_Handle = WinApi.CreateFileMapping(
					WinApi.INVALID_HANDLE_VALUE,
					IntPtr.Zero,
					WinApi.FileMapProtection.PageReadWrite,
					0,
					maxSize,
					name);
				// If both opening and creating fail, the Win32 error code is thrown as a hex
				// string.
				if (_Handle == IntPtr.Zero)
					throw new Exception(string.Format("0x{0:X}", Marshal.GetLastWin32Error()));
			}
		}

		public void Dispose()
		{
			// An open lock is released first, so its view is unmapped before the handle or file it
			// belongs to is closed.
			if (_LockedStream != null)
				Unlock();

			if (_File != null)
			{
				_File.Dispose();
				_File = null;
				if (_MadeFile != null)
					File.Delete(_MadeFile);
			}

			if (_Handle != IntPtr.Zero)
			{
				WinApi.CloseHandle(_Handle);
				_Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Copies all of data to offset 0 of the block through a view exactly data.Length long.
		/// lock(this) orders calls on this instance only and does nothing to coordinate with other
		/// processes.
		/// </summary>
		public unsafe void Write(byte[] data)
		{
			lock (this)
			{
				if (_LockedStream != null)
					throw new Exception("SharedMemory already locked!");
				if (_File != null)
				{
					using (Stream view = _File.CreateViewStream(0, data.Length, MemoryMappedFileAccess.Write))
						view.Write(data, 0, data.Length);
					return;
				}
				IntPtr mem = WinApi.MapViewOfFile(
					_Handle,
					WinApi.FileMapAccess.FileMapWrite,
					0,
					0,
					data.Length);
				if (mem == IntPtr.Zero)
					throw new Exception(string.Format("0x{0:X}", Marshal.GetLastWin32Error()));
				try
				{
					using (UnmanagedMemoryStream stream = new UnmanagedMemoryStream(
						(byte*)mem.ToPointer(),
						data.Length,
						data.Length,
						FileAccess.Write))
						stream.Write(data, 0, data.Length);
				}
				finally
				{
					// Unmapping in finally keeps the view from staying mapped if the stream write
					// throws.
					WinApi.UnmapViewOfFile(mem);
				}
			}
		}

		/// <summary>
		/// Reads size bytes from offset 0 into a new array. Nothing records how many bytes Write
		/// stored, so the caller has to know the length.
		/// </summary>
		public unsafe void Read(int size, out byte[] data)
		{
			lock (this)
			{
				if (_LockedStream != null)
					throw new Exception("SharedMemory already locked!");
				if (_File != null)
				{
					using (Stream view = _File.CreateViewStream(0, size, MemoryMappedFileAccess.Read))
					{
						data = new byte[size];
						view.Read(data, 0, size);
					}
					return;
				}
				IntPtr mem = WinApi.MapViewOfFile(
					_Handle,
					WinApi.FileMapAccess.FileMapRead,
					0,
					0,
					size);
				if (mem == IntPtr.Zero)
					throw new Exception(string.Format("0x{0:X}", Marshal.GetLastWin32Error()));
				try
				{
					using (UnmanagedMemoryStream stream = new UnmanagedMemoryStream(
						(byte*)mem.ToPointer(),
						size,
						size,
						FileAccess.Read))
					{
						data = new byte[size];
						stream.Read(data, 0, size);
					}
				}
				finally
				{
					WinApi.UnmapViewOfFile(mem);
				}
			}
		}

		/// <summary>
		/// Returns a read/write stream over all _MaxSize bytes. It stays usable until Unlock, which
		/// disposes it, so the caller should not dispose it.
		/// </summary>
		public unsafe Stream Lock()
		{
			lock (this)
			{
				if (_LockedStream != null)
					throw new Exception("SharedMemory already locked!");
				if (_File != null)
					return _LockedStream = _File.CreateViewStream(0, _MaxSize);
				_LockedMem = WinApi.MapViewOfFile(
					_Handle,
					WinApi.FileMapAccess.FileMapWrite | WinApi.FileMapAccess.FileMapRead,
					0,
					0,
					(int)_MaxSize);
				if (_LockedMem == IntPtr.Zero)
					throw new Exception(string.Format("0x{0:X}", Marshal.GetLastWin32Error()));
				// Length and capacity are both _MaxSize, so existing contents can be read across
				// the whole block, not just written.
				_LockedStream = new UnmanagedMemoryStream(
					(byte*)_LockedMem.ToPointer(),
					(int)_MaxSize,
					_MaxSize,
					FileAccess.ReadWrite);
				return _LockedStream;
			}
		}

		/// <summary>
		/// Throws if nothing is locked, so each Lock must be matched by exactly one Unlock.
		/// </summary>
		public void Unlock()
		{
			lock (this)
			{
				if (_LockedStream != null)
				{
					_LockedStream.Dispose();
					_LockedStream = null;
					// _LockedMem is set only on the Windows path, so on the file path only the
					// view stream is disposed.
					if (_LockedMem != IntPtr.Zero)
					{
						WinApi.UnmapViewOfFile(_LockedMem);
						_LockedMem = IntPtr.Zero;
					}
				}
				else throw new Exception("SharedMemory not locked!");
			}
		}
	}
}
