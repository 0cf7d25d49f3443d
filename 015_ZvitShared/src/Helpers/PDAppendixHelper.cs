/*
 * Saves, opens, exports, deletes and imports document attachments (RtfAppendixe records), getting
 * the IAppendixRD repository from MELVILIAEnvironment. Attachment bytes come from the record
 * itself or are fetched from the repository by code, then written to a chosen folder or the temp
 * folder. Import runs in stages: AddAppendix shows a file picker, filesToAdd filters the picked
 * paths by extension and by existing names, and AddAppendixFiles applies name-length, size and
 * count limits before reading each file and storing it through AddFile. File reads go through
 * DoWaitFormCallback, so a subscriber to WaitFormCallback can wrap them in a wait form.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitShared.GUIDispatchers;

namespace ZvitShared.Helpers
{
	public class PDAppendixHelper
	{
		/// <summary>
		/// Extensions accepted by isCorrectFileExtension, each lower-case with its leading dot, so
		/// they can be compared with the result of Path.GetExtension or FileInfo.Extension after
		/// ToLower.
		/// </summary>
		private static readonly string[] correctExtensions = new string[] { 
		".txt",
		".doc",
		".docx",
		".rtf",
		".xls",
		".xlsx",
		".pdf",
		".jpeg",
		".jpg",
		".png",
		".xml"
	};

		/// <summary>
		/// Win32 error codes that IsFileLocked compares with the low 16 bits of an exception's
		/// HRESULT.
		/// </summary>
		private const int ERROR_SHARING_VIOLATION = 32;
		private const int ERROR_LOCK_VIOLATION = 33;

		/// <summary>
		/// When set, DoWaitFormCallback hands file-reading work to this handler instead of running
		/// it directly.
		/// </summary>
		public static event PDAppendixHelper.WaitFormCallbackEventHandler WaitFormCallback;

		/// <summary>
		/// Returns false when data is null, when no bytes are found in the record or the
		/// repository, or on an IO or access error, which is reported in a message box.
		/// </summary>
		public static bool SaveAppendix(string SavePath, RtfAppendixe data)
		{
			if (data == null)
			{
				return false;
			}
			IAppendixRD externalForMelviliaRep = MELVILIAEnvironment.GetObject<IAppendixRD>();
			byte[] source = data.Data;
			if (source == null)
			{
				// Bytes not held in memory are fetched by code; a missing repository record gives
				// null, and the method then returns false.
				source = externalForMelviliaRep.GetAppendixForCode(data.Code)?.Data;
			}
			byte[] @byte = source;
			if (@byte == null)
			{
				return false;
			}
			string path = string.Empty;
			try
			{
				
				string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(data.FileName);
				string fileName = fileNameWithoutExtension + Path.GetExtension(data.FileName);
				// Picks a name not yet used in SavePath: if report.pdf exists, report(1).pdf is
				// tried, then report(2).pdf, and so on.
				for (int i = 1; File.Exists(Path.Combine(SavePath, fileName)); i++)
				{
					fileName = string.Format("{0}({1}){2}", fileNameWithoutExtension, i, Path.GetExtension(data.FileName));
				}
				path = Path.Combine(SavePath, fileName);
				using (FileStream stream = File.Create(path, @byte.Length))
				{
					stream.Write(@byte, 0, @byte.Length);
					stream.Flush();
					stream.Dispose();
				}
				if (data.Sign != null)
				{
					// The signature file is named after the original file name, not after the
					// numbered name chosen above.
					File.WriteAllBytes(Path.Combine(SavePath, string.Format(data.CadesUsed ? "{0}.CADES" : "{0}.(1).p7s", Path.GetFileName(data.FileName))), data.Sign.DataWithSign);
				}
			}
			catch (IOException ex)
			{
				StringBuilder Mess = new StringBuilder();
				// path is still empty if the failure happened before the target name was chosen.
				if (IsFileLocked(ex))
				{
					Mess.AppendLine(string.Format("Файл вкладення '{0}' заблоковано іншим процесом ", path));
				}
				else
				{
					Mess.AppendLine(string.Format("Під час зберження вкладення '{0}' виникла помилка: ", path) + ex.Message);
				}
				MsgBox.Show(Mess.ToString(), MessageBoxIcon.Hand);
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				MsgBox.Show(string.Format(DocEdit.SaveFileErrorMsg, data.FileName, GalsaRix.FileAccessDenied), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// For an archived document the bytes are looked up by Code in archivedAppendixes only;
		/// otherwise in-memory data comes first, then the repository.
		/// </summary>
		public static bool OpenAppendix(RtfAppendixe data, bool isArchivedDoc, IEnumerable<RtfAppendixe> archivedAppendixes)
		{
			if (data == null)
			{
				return false;
			}
			byte[] source;
			if (!isArchivedDoc)
			{
				source = data.Data ?? MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixForCode(data.Code)?.Data;
			}
			else
			{
				source = archivedAppendixes.FirstOrDefault((RtfAppendixe a) => a.Code == data.Code)?.Data;
			}
			byte[] @byte = source;
			if (@byte == null)
			{
				return false;
			}
			try
			{
				// Only the file-name part of FileName is used, so each attachment is written
				// directly into the temp folder, replacing an earlier copy with the same name.
				string path = Path.Combine(Path.GetTempPath(), Path.GetFileName(data.FileName));
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				using (FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				{
					stream.Write(@byte, 0, @byte.Length);
					stream.Flush();
					stream.Close();
				}
				// The path is passed to Process.Start so the written file is opened; every
				// exception here, including one from Process.Start, makes the method return false.
				using (System.Diagnostics.Process.Start(path))
				{
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Throws if data is null, since Code is read without a check.
		/// </summary>
		public static bool DeleteAppendix(RtfAppendixe data)
		{
			return DeleteAppendix(data.Code);
		}

		public static bool DeleteAppendix(long appendixcode)
		{
			return MELVILIAEnvironment.GetObject<IAppendixRD>().DeleteAppendix(appendixcode);
		}

		/// <summary>
		/// Saves every non-PDF attachment of the card into SavePath; resmess lists only the files
		/// that SaveAppendix reported as saved and stays empty when the card has none.
		/// </summary>
		public static void ExportAppendixes(string SavePath, long cardcode, out string resmess)
		{
			resmess = string.Empty;
			IEnumerable<RtfAppendixe> appendixesForDoc = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(cardcode);
			if (!appendixesForDoc.Any())
			{
				return;
			}
			StringBuilder Mess = new StringBuilder();
			foreach (RtfAppendixe item in appendixesForDoc)
			{
				if (!item.IsPDF && SaveAppendix(SavePath, item))
				{
					Mess.AppendLine(string.Format("Файл вкладення: {0}", item.FileName));
				}
			}
			resmess = Mess.ToString();
		}

		/// <summary>
		/// Case-insensitive and exact, so the argument must include the leading dot; a null
		/// argument throws on ToLower.
		/// </summary>
		public static bool isCorrectFileExtension(string extension)
		{
			string tmpExtention = extension.ToLower();

			foreach (string vExtension in correctExtensions)
				if (tmpExtention == vExtension)
					return true;

			return false;
		}

		/// <summary>
		/// Returns false when the dialog is cancelled; otherwise the result of AddAppendixFiles,
		/// which is true if at least one file was stored.
		/// </summary>
		public static bool AddAppendix(long cardcode, long idOrg, out string resmess, bool useCades = true, long custom_max_size = -1L)
		{
			resmess = string.Empty;
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;
			openFileDialog.Filter = "Файли вкладень (*.txt;*.doc;*.docx;*.rtf;*.xls;*.xlsx;*.pdf;*.jpeg;*.jpg;*.png)|*.txt;*.doc;*.docx;*.rtf;*.xls;*.xlsx;*.pdf;*.jpeg;*.jpg;*.png";
			bool result = false;
			try
			{
				if (openFileDialog.ShowDialog() != DialogResult.OK)
				{
					return result;
				}

				result = AddAppendixFiles(filesToAdd(openFileDialog.FileNames, cardcode), cardcode, idOrg, out resmess, useCades, custom_max_size);
			}
			finally
			{
				((IDisposable)openFileDialog).Dispose();
			}
			return result;
		}

		/// <summary>
		/// Sorts the chosen paths into files to add, unsupported files and files whose names are
		/// already attached, shows one message box for each non-empty rejection list, and returns
		/// the files to add.
		/// </summary>
		private static string[] filesToAdd(string[] files, long cardcode)
		{
			List<string> filesToAdd = new List<string>();
			List<string> filesNotSupported = new List<string>();
			List<string> filesIncluded = new List<string>();
			List<string> appendixFiles = new List<string>();

			using (IEnumerator<RtfAppendixe> enumerator = MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(cardcode).ToList().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					RtfAppendixe item = enumerator.Current;
					// Existing attachment names are collected once so every chosen path can be
					// checked against them.
					appendixFiles.Add(item.FileName);
				}
			}

			foreach (var file in files) 
			{  
				// Every file in a chosen folder, including nested folders, is taken by extension
				// alone; these files are not compared with the names already attached.
				if (Directory.Exists(file))
				{
					List<string> directoryFiles = new List<string>();
					directoryFiles.AddRange(Directory.GetFiles(file, "*.*", SearchOption.AllDirectories));
					foreach (var dirFile in directoryFiles)
					{
						if (IsExtensionIncludedInListOfTypes(dirFile))								
						{ 
							filesToAdd.Add(dirFile); 
						}
						else
						{
							filesNotSupported.Add(Path.GetFileName(dirFile)); 
						}
					}
				} 
				else
				{
					if (IsExtensionIncludedInListOfTypes(file))
					{ 
						// The comparison uses the bare file name and is case-sensitive, so
						// Report.pdf and report.pdf count as different names.
						if (!IsFileIncludedInAppendixFiles(file, appendixFiles))
						{ 
							filesToAdd.Add(file);
						} 
						else
						{
							filesIncluded.Add(file);
						}
					} 
					else
					{
						filesNotSupported.Add(Path.GetFileName(file));
					}
				}
			}

			files = filesToAdd.ToArray();

			if (filesNotSupported.Count > 0)
			{ 
				MsgBox.Show("Наступні файли не буде додано:" 
					+ Environment.NewLine 
					+ string.Join(Environment.NewLine, filesNotSupported) 
					+ Environment.NewLine 
					+ Environment.NewLine 
					+ "До документа можливо додати тільки файли з розширенням:"
					+ "\r\nTXT, RTF, DOC, DOCX, XLS, XLSX, PDF, JPEG, JPG, PNG", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if (filesIncluded.Count > 0)
			{
				string addInfo = string.Empty;

				if (filesIncluded.Count > 1)
				{ 
					addInfo = "Вкладення з такими іменами вже завантажено"; 
				}
				else 
				{ 
					addInfo = "Вкладення з таким іменем вже завантажено"; 
				}

				MsgBox.Show("Наступні файли не буде додано:" 
					+ Environment.NewLine 
					+ string.Join(Environment.NewLine, filesIncluded) 
					+ Environment.NewLine 
					+ Environment.NewLine
					+ addInfo,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return files;
		}

		/// <summary>
		/// Same set of extensions as correctExtensions, checked through the path's extension in
		/// lower case.
		/// </summary>
		private static bool IsExtensionIncludedInListOfTypes(string filePath)
		{
			switch (Path.GetExtension(filePath).ToLower())
			{
				case ".doc":
				case ".txt":
				case ".xml":
				case ".rtf":
				case ".xls":
				case ".pdf":
				case ".jpg":
				case ".png":
				case ".docx":
				case ".xlsx":
				case ".jpeg":
					return true;

				default:
					return false;
			}
		}

		private static bool IsFileIncludedInAppendixFiles(string filePath, List<string> existingFiles)
		{
			FileInfo fileInfo = new FileInfo(filePath);
			string fileName = fileInfo.Name;

			if (existingFiles.IndexOf(fileName) >= 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Applies its checks in order: the 32-bit count limit, name length, per-file size and
		/// emptiness, extension, total size, and the count limit again with the new files, before
		/// it reads and stores any file.
		/// </summary>
		public static bool AddAppendixFiles(ICollection<string> files, long cardcode, long idOrg, out string resmess, bool useCades = true, long custom_max_size = -1L)
		{
			resmess = string.Empty;
			bool result = false;
			IAppendixRD externalForMelviliaRep = MELVILIAEnvironment.GetObject<IAppendixRD>();
			int attachedCount = 0;
			// IntPtr.Size is 4 only in a 32-bit process; there a card may hold at most 50
			// attachments.
			if (IntPtr.Size == 4)
			{
				attachedCount = externalForMelviliaRep.GetAppendixesForDoc(cardcode).Count();
				if (attachedCount >= 50)
				{
					MsgBox.Show("Для 32-розрядної версії прорами максимальна кількість вкладень - 50 для одного документа", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			}
			// Cancellation-certificate forms always get the 10,000,000-byte limit; other forms use
			// custom_max_size when it is positive, else 20,000,000 bytes.
			bool isCertCancelForm = CertReqFunction.IsCertCancelForm(MELVILIAEnvironment.GetObject<IReps>().GetFormCodeByCardCode(cardcode));
			long maxSize = 20000000L;
			if (isCertCancelForm)
			{
				maxSize = 10000000L;
			}
			else if (custom_max_size > 0L)
			{
				maxSize = custom_max_size;
			}
			string[] paths = files.ToArray();
			List<string> accepted = new List<string>();
			if (paths.Length == 0)
			{
				return result;
			}
			long totalSize = 0L;
			List<string> tooLongNames = new List<string>();
			List<string> emptyFiles = new List<string>();
			// The limit applies to the file name with its extension, not to the full path.
			int maxNameLength = 100;
			foreach (string filePath in paths)
			{
				if (Path.GetFileName(filePath).Length > maxNameLength)
				{
					tooLongNames.Add(filePath);
				}
				else
				{
					accepted.Add(filePath);
				}
			}

			if (tooLongNames.Count > 0)
			{
				MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine + string.Join(Environment.NewLine, tooLongNames) + Environment.NewLine + string.Format("Максимальна довжина імені файла вкладення - {0} символів", maxNameLength), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			paths = accepted.ToArray();
			accepted.Clear();
			List<string> tooLargeFiles = new List<string>();

			foreach (string filePath in paths)
			{
				FileInfo fileInfo = new FileInfo(filePath);
				// A file larger than the limit, an empty file and a file with an unsupported
				// extension are each dropped; only the remaining files add to the running total
				// totalSize.
				if (fileInfo.Length > maxSize)
				{
					tooLargeFiles.Add(filePath);
				}
				else if (fileInfo.Length <= 0L)
				{
					emptyFiles.Add(filePath);
				}
				else if (isCorrectFileExtension(fileInfo.Extension))
				{
					totalSize += fileInfo.Length;
					accepted.Add(filePath);
				}

			}
			if (emptyFiles.Count > 0)
			{
				MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine + string.Join(Environment.NewLine, emptyFiles) + Environment.NewLine + "Вкладення не містить даних", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			if (tooLargeFiles.Count > 0)
			{
				// The limit is shown in decimal megabytes, so 20000000 is shown as 20.
				MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine + string.Join(Environment.NewLine, tooLargeFiles) + Environment.NewLine + "Максимальний розмір файла вкладення - " + (Convert.ToDecimal(maxSize) / 1000000m).ToString("#0") + " МБ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// A file with an unsupported extension ends up in none of the three lists, so the
			// counts differ when at least one such file was dropped.
			if (paths.Length != tooLargeFiles.Count + accepted.Count + emptyFiles.Count)
			{
				MsgBox.Show("До документа можливо додати тільки файли" + "\r" + "з розширенням TXT, RTF, DOC, DOCX, XLS, XLSX, PDF, JPEG, JPG, PNG");
			}

			if (accepted.Count == 0)
			{
				return false;
			}

			IAppendixRD externalForMelviliaRep2 = MELVILIAEnvironment.GetObject<IAppendixRD>();
			// The limit covers the card as a whole: with 15,000,000 bytes already attached and a
			// 20,000,000 limit, new files of 6,000,000 bytes in total are all rejected.
			if (totalSize + externalForMelviliaRep2.GetAttachmentsSize(cardcode) > maxSize)
			{
				MsgBox.Show("Перевищено максимальний розмір вкладень", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			// attachedCount is non-zero only in the 32-bit case; with 48 attached and 3 accepted,
			// 51 exceeds 50 and nothing is added.
			if (IntPtr.Size == 4 && attachedCount + accepted.Count > 50)
			{
				MsgBox.Show("Для 32-розрядної версії прорами максимальна кількість вкладень - 50 для одного документа", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			StringBuilder Mess = new StringBuilder();
			using (List<string>.Enumerator enumerator = accepted.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string file = enumerator.Current;
					string fileName = Path.GetFileName(file);
					RtfAppendixe AppFile = new RtfAppendixe
					{
						FileName = fileName,
						CardCode = cardcode,
						CadesUsed = useCades
					};
					try
					{
						// An IOException from the read is passed on to the catch below; any other
						// error is logged and leaves AppFile.Data unset before AddFile is called.
						DoWaitFormCallback(delegate
						{
							try
							{
								using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
								{
									byte[] data = new byte[stream.Length];
									stream.Read(data, 0, data.Length);
									stream.Close();
									stream.Dispose();
									AppFile.Data = data;
								}
							}
							catch (IOException ex2)
							{
								throw ex2;
							}
							catch (Exception exception2)
							{
								Logger.LogException("FormDocParams.SaveValues", exception2);
							}
						}, "Зачекайте, здійснюється відкриття файлу...");
						// Only a positive return from AddFile counts as success and sets result to
						// true.
						if (externalForMelviliaRep.AddFile(idOrg, AppFile) > 0)
						{
							Mess.AppendLine(string.Format("Вкладення '{0}' додано успішно", AppFile.FileName));
							result = true;
						}
					}
					catch (IOException ex)
					{
						if (IsFileLocked(ex))
						{
							Mess.AppendLine(string.Format("Файл вкладення '{0}' заблоковано іншим процесом ", AppFile.FileName));
						}
						else
						{
							Mess.AppendLine(string.Format("Під час імпорту файлу вкладення '{0}' виникла помилка: ", AppFile.FileName) + ex.Message);
						}
						// Each IO failure shows a message box with everything in Mess so far,
						// including earlier success lines.
						MsgBox.Show(Mess.ToString(), MessageBoxIcon.Hand);
					}
				}
			}
			resmess = Mess.ToString();
			return result;
		}

		/// <summary>
		/// With a subscriber, the work and the message go to the handler, which is then the one
		/// that runs it; with none, runDelegate runs directly on the calling thread.
		/// </summary>
		public static void DoWaitFormCallback(Action runDelegate, string msg)
		{
			if (WaitFormCallback != null)
			{
				WaitFormCallback(runDelegate, msg, null);
				return;
			}
			runDelegate();
		}

		public static bool IsFileLocked(Exception exception)
		{
			// Masking keeps the Win32 code inside the HRESULT: 0x80070020 gives 0x20, which is 32,
			// a sharing violation.
			int num = Marshal.GetHRForException(exception) & 65535;
			return num == ERROR_SHARING_VIOLATION || num == ERROR_LOCK_VIOLATION;
		}

		/// <summary>
		/// The optional cancel handler is always passed as null by DoWaitFormCallback.
		/// </summary>
		public delegate void WaitFormCallbackEventHandler(Action runDelegate, string msg, EventHandler CancelButtonClick = null);
	}
}
