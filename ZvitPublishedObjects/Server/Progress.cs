using System;
using System.Collections.Concurrent;
using System.IO;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The progress of the server's long operations (kept by id until the client drops it) and the server's temporary
	/// files that the client reads by id (files of the server's temporary folder named by the id, as
	/// IArchive.ExportDocument and the registers' Excel exports write them). The members the client's archive manager
	/// and exports do not call throw NotImplementedException.
	/// </summary>
	public class Progress : MarshalByRefObject, IProgress
	{
		private static readonly ConcurrentDictionary<Guid, ProgressParam> Params = new ConcurrentDictionary<Guid, ProgressParam>();

		/// <summary>The names of the temporary files that the server's exports give (INakl.ExportERANData), by their ids.</summary>
		internal static readonly ConcurrentDictionary<Guid, string> Names = new ConcurrentDictionary<Guid, string>();

		/// <summary>How far the client has read each file in parts (ReadTempFileStream with a buffer).</summary>
		private static readonly ConcurrentDictionary<Guid, long> Read = new ConcurrentDictionary<Guid, long>();

		internal static string TempFile(Guid id)
		{
			return Path.Combine(Path.GetTempPath(), id.ToString());
		}

		/// <summary>A new progress (no id given) or the kept one of the id.</summary>
		public IProgressParam GetProgressParam(object id = default)
		{
			if (id == null)
			{
				var param = new ProgressParam { Id = Guid.NewGuid() };
				return Params[param.Id] = param;
			}
			ProgressParam kept;
			return Params.TryGetValue((Guid)id, out kept) ? kept : null;
		}

		public void DelProgressParam(Guid id)
		{
			ProgressParam dropped;
			Params.TryRemove(id, out dropped);
		}

		public byte[] ReadTempFileStream(Guid streamID)
		{
			return File.ReadAllBytes(TempFile(streamID));
		}

		public void DeleteTempFile(Guid fileStreamGuid)
		{
			File.Delete(TempFile(fileStreamGuid));
			string name;
			long read;
			Names.TryRemove(fileStreamGuid, out name);
			Read.TryRemove(fileStreamGuid, out read);
		}

		public Guid CreateEmptyServerFileStream()
		{
			throw new NotImplementedException();
		}

		/// <summary>A new, empty temporary file of the server of the id given, which the client fills (WriteBufferToTempFile).</summary>
		public void CreateTempFile(Guid fileStreamID)
		{
			File.WriteAllBytes(TempFile(fileStreamID), new byte[0]);
		}

		public void DelTmpFileStream(FileStream p1)
		{
			throw new NotImplementedException();
		}

		/// <summary>The name the export gave its temporary file.</summary>
		public string GetTempFileName(Guid resId)
		{
			return Names[resId];
		}

		/// <summary>A new, empty temporary file of the server, by its id.</summary>
		public Guid GetTmpFileId()
		{
			Guid id = Guid.NewGuid();
			File.WriteAllBytes(TempFile(id), new byte[0]);
			return id;
		}

		public FileStream GetTmpFileStream()
		{
			throw new NotImplementedException();
		}

		/// <summary>The file's next bytes, at most length, into the buffer, from where the last read of it stopped; 0 at its end.</summary>
		public int ReadTempFileStream(Guid userFileId, ref byte[] buffer, int length)
		{
			using (var file = new FileStream(TempFile(userFileId), FileMode.Open, FileAccess.Read))
			{
				file.Position = Read.GetOrAdd(userFileId, 0);
				int count = file.Read(buffer, 0, length);
				Read[userFileId] = file.Position;
				return count;
			}
		}

		// Each whole read opens the file anew, at its beginning; a read in parts starts again from the beginning.
		public void SeekToBegin(Guid fileId)
		{
			long read;
			Read.TryRemove(fileId, out read);
		}

		/// <summary>Appends the buffer's first bytesRead bytes (the whole buffer where none are counted) to the file.</summary>
		public void WriteBufferToTempFile(Guid fileStreamID, byte[] buffer, int bytesRead = default)
		{
			using (var file = new FileStream(TempFile(fileStreamID), FileMode.Append, FileAccess.Write))
				file.Write(buffer, 0, bytesRead == 0 ? buffer.Length : bytesRead);
		}
	}
}
