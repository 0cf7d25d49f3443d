/*
 * Declares server-side temporary file streams addressed by Guid, which are created, written,
 * sought, read and deleted. It also gives access to IProgressParam records by id.
 */
using System;

namespace ZvitInterface
{
	public interface IProgress
	{
		System.Guid CreateEmptyServerFileStream();
		void CreateTempFile(System.Guid fileStreamID);
		void DelProgressParam(System.Guid id);
		void DelTmpFileStream(System.IO.FileStream p1);
		void DeleteTempFile(System.Guid fileStreamGuid);
		/// <summary>
		/// When id is left out it is null.
		/// </summary>
		ZvitInterface.IProgressParam GetProgressParam(object id = default);
		string GetTempFileName(System.Guid resId);
		System.Guid GetTmpFileId();
		System.IO.FileStream GetTmpFileStream();
		/// <summary>
		/// This overload fills a ref buffer and returns an int; the next one returns a byte array
		/// for the stream id.
		/// </summary>
		int ReadTempFileStream(System.Guid userFileId, ref byte[] buffer, int length);
		byte[] ReadTempFileStream(System.Guid streamID);
		void SeekToBegin(System.Guid fileId);
		/// <summary>
		/// When bytesRead is left out it is 0.
		/// </summary>
		void WriteBufferToTempFile(System.Guid fileStreamID, byte[] buffer, int bytesRead = default);
	}
}
