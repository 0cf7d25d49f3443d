using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZvitInterface;
using ZvitInterface.CustomImport;
using ZvitInterface.RTFDoc;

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

		/// <summary>
		/// Imports one XML file of a customer's format (the folder's file of that name) through the server
		/// (IRTFs.Import_Custom) for the context's firm and user, with the import's parameters; the file's line goes
		/// into the protocol; a file that came in is moved into the folder's SuccessFiles.
		/// </summary>
		public static ImportResultExt ImportCommonItem(string fileName, Ctx ctx, StringBuilder proto, string folderPath, CustomImportType importType,
			List<KeyValuePair<string, string>> parameters = null)
		{
			string path = Path.IsPathRooted(fileName) || string.IsNullOrEmpty(folderPath) ? fileName : Path.Combine(folderPath, fileName);
			var result = new ImportResultExt();
			string message;
			result.Success = ImportThroughServer(ctx, path, out message,
				(stream, param) => ObjHelper.GetRTFs.Import_Custom(stream, param, importType, parameters));
			result.Message = message;
			proto?.AppendLine(message);
			return result;
		}

		/// <summary>Imports one XML file of the Winner program through the server (IRTFs.Import_Winner); message gets the file's line.</summary>
		public static bool ImportXmlFromWinner(Ctx ctx, string fileName, ref string message)
		{
			return ImportThroughServer(ctx, fileName, out message, (stream, param) => ObjHelper.GetRTFs.Import_Winner(stream, param));
		}

		// The file copied to a server stream and imported there, the answer read as the imports of primary documents
		// read it (ImportFromSeltaro): empty is success, else a status character ('0' success with remarks) and the
		// text; a file that came in is moved into SuccessFiles beside it.
		private static bool ImportThroughServer(Ctx ctx, string fileName, out string message, Func<Guid, RTFDocCrtParam, string> import)
		{
			Guid stream;
			try
			{
				stream = GetServerStreamGuid(fileName);
			}
			catch (Exception ex)
			{
				message = "Помилка відкриття файлу \"" + fileName + "\": " + ex.Message;
				return false;
			}
			if (stream == Guid.Empty)
			{
				message = "Файл не знайдено або він заблокований: " + fileName;
				return false;
			}
			bool success;
			try
			{
				string answer = import(stream, new RTFDocCrtParam
				{
					IDOrg = ctx.FirmCode,
					CrtUserId = ctx.IdUser,
					OrgEDRPOU = ctx.FirmEDRPOU,
					_RtfDocPart = RTFDocPart.RTFType
				});
				if (string.IsNullOrEmpty(answer))
				{
					success = true;
					message = "Успішно імпортовано файл - " + fileName;
				}
				else
				{
					success = answer[0] == '0';
					message = (success ? "Успішно імпортовано файл " : "Сталася помилка при імпорті файлу ") + fileName + ":\n" + answer.Substring(1);
				}
			}
			finally
			{
				ObjHelper.Progress.DeleteTempFile(stream);
			}
			if (success)
			{
				try
				{
					string folder = Path.Combine(Path.GetDirectoryName(fileName), "SuccessFiles");
					Directory.CreateDirectory(folder);
					File.Move(fileName, Path.Combine(folder, Path.GetFileName(fileName)));
				}
				catch (Exception ex)
				{
					message = "Сталася помилка при копіюванні файла \"" + fileName + "\": " + ex.Message;
				}
			}
			return success;
		}
	}
}
