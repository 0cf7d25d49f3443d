using System;
using System.IO;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The client's side of the imports of primary documents.
	/// </summary>
	public static class HelperImport
	{
		/// <summary>
		/// Copies the file into a server temporary stream, a megabyte at a time, and seeks it to its start, so that
		/// the server's import reads it whole; Guid.Empty when there is no such file.
		/// </summary>
		public static Guid GetServerStreamGuid(string fileName)
		{
			Guid stream = Guid.Empty;
			if (File.Exists(fileName))
			{
				using (FileStream file = File.OpenRead(fileName))
				{
					stream = ObjHelper.Progress.CreateEmptyServerFileStream();
					int read;
					byte[] buffer = new byte[1048576];
					while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
						ObjHelper.Progress.WriteBufferToTempFile(stream, buffer, read);
					ObjHelper.Progress.SeekToBegin(stream);
				}
			}
			return stream;
		}
	}
}
