/*
 * Adjusts document editing in two ways: after the base menu update it disables the system-field
 * refresh menu item for documents whose card character code starts with any of five prefixes, and
 * on cell clicks in two specific form codes it opens a file attachment stored in table TAB2. To
 * open the file, it decodes the row's base64 data and writes it into a fixed folder under the temp
 * directory, picking a numbered name when an older copy can't be removed. It then hands the file
 * to the shell to open.
 */
using System;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using MELVILIA.Common;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win.UltraWinToolbars;


namespace EvreTix.Ifrs
{
	public class IfrsDocEditParams : DocEditParams
	{
		public IfrsDocEditParams() : base()
		{
		}

		public override void OnUpdateMenu(IUCDocEdit ucDocEdit, System.EventArgs e)
		{
			base.OnUpdateMenu(ucDocEdit, e);
			// Runs after the base update, so the disabled state is the last one set.
			DisableRefreshSysFields(ucDocEdit);
		}

public override void OnViewCellClick(IUCDocEdit ucDocEdit, ViewCellClickPerformedEventArgs e)
{
    // Clicks on any other form code are ignored here.
    if (ucDocEdit.Doc.FormCode == 19632 || ucDocEdit.Doc.FormCode == 19633)
    {
        ShowDocAttachment(ucDocEdit, e.Cell, e.TableRowIndex);
    }
}

		private void DisableRefreshSysFields(IUCDocEdit ucDocEdit)
		{
			// Отключаем возможность пересчета системных полей для некоторых видов документов.
			string charcode = ucDocEdit.Doc.FCardData.CHARCODE;
			if (charcode.StartsWith("I00010") || charcode.StartsWith("X00010") ||
				charcode.StartsWith("R00010") || charcode.StartsWith("Y00010") ||
				charcode.StartsWith("B00010"))
			{
				ToolBase toolBase = Globals.MainWindow.GetMenuItemByName("refresh_sysfld");
				// If the menu has no such item, nothing is changed.
				if (toolBase != null)
					toolBase.SharedProps.Enabled = false;
			}
		}
private void ShowDocAttachment(IUCDocEdit ucDocEdit, ReportCell cell, int tableRowIndex)
{
    ReportDBCell dbCell = cell as ReportDBCell;
    if (dbCell == null)
    {
        return;
    }

    if (ucDocEdit.Doc == null || ucDocEdit.VisualDoc == null)
    {
        return;
    }

    // Only clicks on column TAB2_A21 open an attachment; the data is read from the TAB2 row at the
    // clicked row index.
    if (dbCell.FieldName != "TAB2_A21")
    {
        return;
    }

    // Поля таблицы TAB2
    IDocumentRow tab2Row = ((AbstractDocumentRow)ucDocEdit.VisualDoc).GetTable("TAB2")
                                                .GetRow(tableRowIndex);

    // TAB2_A3 holds the file content as base64; if it is empty there is nothing to open.
    string base64 = tab2Row.GetStringValue("TAB2_A3");
    if (string.IsNullOrEmpty(base64))
    {
        return;
    }

    string fileName = tab2Row.GetStringValue("TAB2_A1");
    if (!string.IsNullOrEmpty(fileName))
    {
        // Strips any directory part, e.g. "C:\a\b.pdf" becomes "b.pdf".
        fileName = System.IO.Path.GetFileName(fileName);
    }
    // A name made only of dots or spaces, such as "..", trims to length 0 and falls back to
    // "doc.pdf".
    if (string.IsNullOrEmpty(fileName) || fileName.Trim('.', ' ').Length == 0)
    {
        fileName = "doc.pdf";
    }
    // An extension the helper rejects shows an error and writes no file.
    if (!ZvitShared.Helpers.PDAppendixHelper.isCorrectFileExtension(System.IO.Path.GetExtension(fileName)))
    {
        ZvitClientInterface.MsgBox.Show("Не вдалось відкрити документ",
            System.Windows.Forms.MessageBoxIcon.Error);
        return;
    }

    // Папка для “Останній файл” (стабильный путь)
    string dir = System.IO.Path.Combine(
        System.IO.Path.GetTempPath(),
        "AA125071-F1FE-417E-927E-8C88A9AE868D" // <-- свой guid, чтобы не конфликтовал
    );

    if (!System.IO.Directory.Exists(dir))
    {
        System.IO.Directory.CreateDirectory(dir);
    }

    // Чистим все файлы внутри папки
    try
    {
        // Emptying the folder keeps only the latest attachment on disk.
        var oldFiles = System.IO.Directory.GetFiles(dir);
        if (oldFiles != null)
        {
            foreach (var f in oldFiles)
            {
                try
                {
                    System.IO.File.Delete(f);
                }
                catch
                {
                    // если вдруг занято процессом, просто пробуем дальше
                }
            }
        }
    }
    catch
    {
        // если каталог не читается — продолжим, всё равно будем писать в него
    }

    // Генерим имя, чтобы не упираться в блокировку старого открытого файла
    string outPath;
    int attempt = 0;
    // For "b.pdf", the loop tries "b.pdf", then "b1.pdf", "b2.pdf", and so on, stopping at the
    // first name that no longer exists after a delete attempt.
    do
    {
        if (attempt == 0)
        {
            outPath = System.IO.Path.Combine(dir, fileName);
        }
        else
        {
            outPath = System.IO.Path.Combine(dir,
                System.IO.Path.GetFileNameWithoutExtension(fileName) + attempt.ToString() +
                System.IO.Path.GetExtension(fileName));
        }

        // если такой файл еще существует и его не получилось удалить — берем следующее имя
        if (System.IO.File.Exists(outPath))
        {
            try
            {
                System.IO.File.Delete(outPath);
            }
            catch
            {
                // значит открыт — старый файл останется там, новый пойдет под другим именем
            }
        }

        attempt++;
    } while (System.IO.File.Exists(outPath));

    try
    {
        // Invalid base64 throws a FormatException, which the catch below shows as an error
        // message.
        byte[] bytes = Convert.FromBase64String(base64);
        if (bytes == null || bytes.Length == 0)
        {
            return;
        }

        System.IO.File.WriteAllBytes(outPath, bytes);

        var res = MELVILIA.Common.WinApi.ShellExecute(IntPtr.Zero, null, outPath, IntPtr.Zero, IntPtr.Zero, 5);
        // A shell result of 32 or less is treated as failure to open the file.
        if (res.ToInt64() <= 32)
        {
            ZvitClientInterface.MsgBox.Show("Не вдалось відкрити документ",
                System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
    catch (Exception ex)
    {
        ZvitClientInterface.MsgBox.Show("Помилка: " + ex.Message);
    }
}
	}
}
