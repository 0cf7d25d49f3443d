/*
 * Supplies the document editor's user messages as fixed Ukrainian strings, and its status stamps
 * as bitmaps. Each string property returns a constant literal. Those containing {0}, {1} or {2}
 * are patterns a caller fills with string.Format, and the Det1C group builds a small HTML table
 * when its pieces are joined in order. Each Bitmap property calls DrawStamp on every read, so each
 * access returns a new image that the caller then owns. No member keeps state between calls.
 */
using System.Drawing;

namespace ZvitInterface.Doc
{
	/// <summary>
	/// Messages of the document editor. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian,
	/// with the places that the callers' string.Format fills. The status stamps that the editor lays over the document
	/// (accepted, returned, in the trash ...) are pictures: each is drawn as a framed stamp bearing the wording of its name.
	/// </summary>
	public static class DocEdit
	{
		/// <summary>
		/// A yes/no question with no placeholders, asked before a document locked by someone else
		/// is opened for viewing only.
		/// </summary>
		public static string BlockDocMessage
		{
			get { return "Документ заблоковано іншим користувачем. Відкрити його лише для перегляду?"; }
		}

		/// <summary>
		/// {0} takes the user who holds the lock and {1} the computer. The text is identical to
		/// RstDocBlockMessageNet.
		/// </summary>
		public static string BlockDocMessageNet
		{
			get { return "Документ заблоковано користувачем {0} на комп'ютері {1}."; }
		}

		/// <summary>
		/// A statement rather than a question, for a document that has already been opened
		/// read-only because of a lock.
		/// </summary>
		public static string BlockDocMsg
		{
			get { return "Документ заблоковано іншим користувачем, його відкрито лише для перегляду."; }
		}

		public static string CannotExportDocTo1C
		{
			get { return "Документ не можна експортувати до 1С."; }
		}

		public static string CaptWaitingForKvt2
		{
			get { return "Очікування КВТ2"; }
		}

		/// <summary>
		/// This and CharcodeEmpty are the two outcomes of checking a template's code: it is already
		/// taken, or it is blank.
		/// </summary>
		public static string CharcodeDupl
		{
			get { return "Шаблон з таким кодом уже існує."; }
		}

		public static string CharcodeEmpty
		{
			get { return "Не вказано код шаблону."; }
		}

		public static string CheckStateStr
		{
			get { return "Перевірку документа завершено."; }
		}

		public static string CheckWaiting
		{
			get { return "Перевірка документа..."; }
		}

		/// <summary>
		/// The limit of 1 000 000 is only written into the wording; nothing here compares a sum
		/// against it.
		/// </summary>
		public static string DF1Message1
		{
			get { return "Сума перевищує 1 000 000. Перевірте, чи правильно її введено."; }
		}

		/// <summary>
		/// The plural form of DF1Message8, for a tax number found in several rows. Each row number
		/// is then appended through DF1Message9.
		/// </summary>
		public static string DF1Message10
		{
			get { return "Цей податковий номер уже є в рядках:"; }
		}

		public static string DF1Message2
		{
			get { return "Дата прийняття на роботу не може бути пізніше за дату звільнення."; }
		}

		public static string DF1Message3
		{
			get { return "Дата має належати звітному кварталу."; }
		}

		/// <summary>
		/// The range 1 to 63 is fixed in the text. DF1Message41 carries the same sentence with the
		/// bounds open, e.g. string.Format(DF1Message41, 1, 63) yields this exact message.
		/// </summary>
		public static string DF1Message4
		{
			get { return "Ознака доходу має бути від 1 до 63."; }
		}

		public static string DF1Message41
		{
			get { return "Ознака доходу має бути від {0} до {1}."; }
		}

		public static string DF1Message5
		{
			get { return "Ознака податкової соціальної пільги не може бути більшою за 4."; }
		}

		public static string DF1Message6
		{
			get { return "Для цієї ознаки доходу ознака пільги має бути від 0 до 4."; }
		}

		public static string DF1Message7
		{
			get { return "Для ознаки доходу {0} пільга не надається: ознака пільги має бути 0."; }
		}

		public static string DF1Message8
		{
			get { return "Цей податковий номер уже є в рядку:"; }
		}

		/// <summary>
		/// Ends in CRLF, so appending it once per row lists one number per line;
		/// string.Format(DF1Message9, 5) gives "№ 5" followed by a line break.
		/// </summary>
		public static string DF1Message9
		{
			get { return "№ {0}\r\n"; }
		}

		/// <summary>
		/// Closes the table, body and html elements that Det1CHeader opens, so it must come last.
		/// </summary>
		public static string Det1CFooter
		{
			get { return "</table></body></html>"; }
		}

		public static string Det1CHeader
		{
			// Declares UTF-8 so the Cyrillic cell texts display correctly. It opens a bordered
			// table with collapsed spacing, whose rows are three cells wide.
			get { return "<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">"; }
		}

		public static string Det1CRow
		{
			// {0} and {1} fill the first two cells. {2} becomes part of the third cell's id, e.g.
			// 7 gives id="v7", and {3} is that cell's value. Values are inserted as they are, with
			// no HTML escaping.
			get { return "<tr><td>{0}</td><td>{1}</td><td id=\"v{2}\">{3}</td></tr>"; }
		}

		public static string Det1CRowFooter
		{
			// A bold summary row: {0} spans the first two columns and {1} sits under the value
			// column.
			get { return "<tr><td colspan=\"2\"><b>{0}</b></td><td><b>{1}</b></td></tr>"; }
		}

		public static string Det1CRowHeader
		{
			// A heading row spanning all three columns, used to open a group of Det1CRow rows.
			get { return "<tr><th colspan=\"3\">{0}</th></tr>"; }
		}

		/// <summary>
		/// The DocSendSttStr texts form a numbered set that skips 6. Only 3 and 5 take a
		/// placeholder ({0}), and 15 to 19 and 23 begin in lower case with no closing full stop.
		/// </summary>
		public static string DocSendSttStr1
		{
			get { return "Документ збережено"; }
		}

		public static string DocSendSttStr10
		{
			get { return "Отримано з помилками"; }
		}

		public static string DocSendSttStr11
		{
			get { return "Відкликано"; }
		}

		public static string DocSendSttStr12
		{
			get { return "Відкликано отримувачем"; }
		}

		public static string DocSendSttStr13
		{
			get { return "Заблоковано"; }
		}

		public static string DocSendSttStr14
		{
			get { return "Передано до ОВД"; }
		}

		public static string DocSendSttStr15
		{
			get { return "є помилки"; }
		}

		public static string DocSendSttStr16
		{
			get { return "помилок немає"; }
		}

		public static string DocSendSttStr17
		{
			get { return "обробляється користувачем"; }
		}

		public static string DocSendSttStr18
		{
			get { return "обробляється в ДПС"; }
		}

		public static string DocSendSttStr19
		{
			get { return "доставлено на сервер"; }
		}

		public static string DocSendSttStr2
		{
			get { return "Підписати"; }
		}

		public static string DocSendSttStr20
		{
			get { return "Документ не перевірено"; }
		}

		public static string DocSendSttStr21
		{
			get { return "Документ на перевірці у ФСС"; }
		}

		public static string DocSendSttStr22
		{
			get { return "Документ підписано"; }
		}

		public static string DocSendSttStr23
		{
			get { return "очікується квитанція"; }
		}

		public static string DocSendSttStr24
		{
			get { return "Отримано відмову"; }
		}

		public static string DocSendSttStr3
		{
			get { return "Документ перевірено: {0}"; }
		}

		public static string DocSendSttStr4
		{
			get { return "Документ прийнято на перевірку"; }
		}

		public static string DocSendSttStr5
		{
			get { return "Документ відправлено: {0}"; }
		}

		public static string DocSendSttStr7
		{
			get { return "Відправити"; }
		}

		public static string DocSendSttStr8
		{
			get { return "Обробляється отримувачем"; }
		}

		public static string DocSendSttStr9
		{
			get { return "Отримано для перевірки"; }
		}

		public static string ECPMsg
		{
			get { return "ЕЦП"; }
		}

		/// <summary>
		/// Like every Bitmap property here, it draws a new stamp from the wording of its name on
		/// each read.
		/// </summary>
		public static Bitmap ERAN_Reg
		{
			get { return DrawStamp("Eran reg"); }
		}

		public static string EditBuhDoc
		{
			get { return "Документ уже отримано або оброблено. Редагувати його?"; }
		}

		/// <summary>
		/// {1} follows the word for version. {0} comes first and is separated from it by a comma.
		/// </summary>
		public static string ErrorHeaderStr
		{
			get { return "{0}, версія {1}"; }
		}

		public static string ErrorsAbsent
		{
			get { return "Помилок немає"; }
		}

		public static string ExportProtocol
		{
			get { return "Протокол експорту"; }
		}

		public static string IBANProtocolHeader
		{
			get { return "Протокол експорту документів"; }
		}

		public static string ImportProtoCaption
		{
			get { return "Протокол імпорту"; }
		}

		public static string LoadDocError
		{
			get { return "Помилка завантаження документа."; }
		}

		public static string MainOrgAddrAbsent
		{
			get { return "Не вказано адресу основної організації."; }
		}

		public static string MoveDocToArchive
		{
			get { return "Перемістити документ до архіву?"; }
		}

		public static string MovedToArchiveFew
		{
			get { return "Документи переміщено до архіву."; }
		}

		public static string MovedToArchiveOne
		{
			get { return "Документ переміщено до архіву."; }
		}

		public static string NameEmpty
		{
			get { return "Не вказано найменування шаблону."; }
		}

		public static string NeedSendDPA
		{
			get { return "Документ створено на запит ДПС. Надішліть його до ДПС."; }
		}

		public static string NewOperStr2
		{
			get { return "Документ очікує відправлення. Підготувати його до відправлення повторно?"; }
		}

		public static string NewOperStr3WithDocName
		{
			get { return "Перевірити документ «{0}»?"; }
		}

		public static string NewOperStr4
		{
			get { return "Документи пакета містять помилки. Відправити їх з помилками?"; }
		}

		/// <summary>
		/// {0} comes straight after the word for document with no space, so the caller supplies any
		/// leading space or quoting, e.g. " «Звіт»".
		/// </summary>
		public static string NewOperStr4WithDocName
		{
			get { return "Документ{0} містить помилки. Продовжити?"; }
		}

		/// <summary>
		/// The blocking counterpart of NewOperStr4: it says the package cannot be sent until the
		/// errors are fixed, instead of asking whether to send.
		/// </summary>
		public static string NewOperStr6
		{
			get { return "Документи пакета містять помилки і не можуть бути відправлені, доки помилки не виправлено."; }
		}

		public static string NoSendMess
		{
			get { return "Документ «{0}» не відправляється."; }
		}

		public static string NoVerify
		{
			get { return "Документ не перевірено"; }
		}

		public static string NotFoundPacketDoc
		{
			get { return "Не знайдено документів пакета за {0}."; }
		}

		/// <summary>
		/// Overdue texts come in pairs: a header ending in a colon, above the list of forms, and a
		/// footer below it. The One variants are the singular forms for a single form.
		/// </summary>
		public static string OverdueFootter
		{
			get { return "Ці форми більше не приймаються."; }
		}

		public static string OverdueFootterOne
		{
			get { return "Ця форма більше не приймається."; }
		}

		public static string OverdueHeader
		{
			get { return "Строк подання цих форм минув:"; }
		}

		public static string OverdueHeaderOne
		{
			get { return "Строк подання цієї форми минув:"; }
		}

		public static string ProtSendCaption
		{
			get { return "Протокол відправлення"; }
		}

		public static string ProtSendStateMess2
		{
			get { return "Не підписано документи:"; }
		}

		public static string ProtSendStateMess3
		{
			get { return "Помилка підписання документів:"; }
		}

		public static string ProtSendStateMess4
		{
			get { return "Документи підписано не всіма підписантами:"; }
		}

		public static string ProtSendStateMess5
		{
			get { return "Потрібно оновити шаблони документів:"; }
		}

		public static string ProtSendStateMess6
		{
			get { return "Потрібно відновити служби програми:"; }
		}

		/// <summary>
		/// {0} is the file name; the text asks whether to replace the existing file.
		/// </summary>
		public static string ReplaceFile
		{
			get { return "Файл {0} уже існує. Замінити його?"; }
		}

		public static string RstDocBlockMessageNet
		{
			get { return "Документ заблоковано користувачем {0} на комп'ютері {1}."; }
		}

		public static string SaveCryptedDoc
		{
			get { return "Збереження зашифрованих документів"; }
		}

		public static string SaveDocStr
		{
			get { return "Зберегти зміни в документі «{0}»?"; }
		}

		public static string SaveExpFileMess
		{
			get { return "Файл збережено:"; }
		}

		public static string SaveExpFilesMess
		{
			get { return "Файли збережено:"; }
		}

		/// <summary>
		/// {0} is the file and {1} the reason the save failed.
		/// </summary>
		public static string SaveFileErrorMsg
		{
			get { return "Не вдалося зберегти файл {0}: {1}"; }
		}

		public static string SaveFileMess
		{
			get { return "Файл збережено."; }
		}

		public static string SendResMessWithName
		{
			get { return "Документ «{0}» уже відправлено. Відправити повторно?"; }
		}

		public static string SendWaiting
		{
			get { return "Відправлення документа..."; }
		}

		public static string SignWaiting
		{
			get { return "Підписання документа..."; }
		}

		/// <summary>
		/// The lower-case fragment reporting available pages; StatusRepPageCountStr is the
		/// capitalised total.
		/// </summary>
		public static string StatusRepPageAvailableCountStr
		{
			get { return "доступно сторінок: {0}"; }
		}

		public static string StatusRepPageCountStr
		{
			get { return "Сторінок: {0}"; }
		}

		/// <summary>
		/// {0} names the checked item, {1} the value stored in the document, and {2} the value
		/// recalculated by the check.
		/// </summary>
		public static string SysCheckErrorStr
		{
			get { return "{0}: записане значення {1} не збігається з розрахованим {2}"; }
		}

		/// <summary>
		/// A new transparent bitmap on each read; repeated reads do not share one image.
		/// </summary>
		public static Bitmap docApproved
		{
			get { return DrawStamp("Doc approved"); }
		}

		public static Bitmap docInTrash
		{
			get { return DrawStamp("Doc in trash"); }
		}

		public static Bitmap docRejected
		{
			get { return DrawStamp("Doc rejected"); }
		}

		public static Bitmap docRestoreFromTrash
		{
			get { return DrawStamp("Doc restore from trash"); }
		}

		public static Bitmap imageAccepted3
		{
			get { return DrawStamp("Image accepted3"); }
		}

		public static Bitmap imageReturned3
		{
			get { return DrawStamp("Image returned3"); }
		}

		public static Bitmap imgAccepted2
		{
			get { return DrawStamp("Img accepted2"); }
		}

		public static Bitmap imgNotAccepted2
		{
			get { return DrawStamp("Img not accepted2"); }
		}

		public static Bitmap imgPartnDelivered2
		{
			get { return DrawStamp("Img partn delivered2"); }
		}

		public static Bitmap imgPartnImported2
		{
			get { return DrawStamp("Img partn imported2"); }
		}

		public static Bitmap imgPartnImported3
		{
			get { return DrawStamp("Img partn imported3"); }
		}

		public static Bitmap imgPartnReturned2
		{
			get { return DrawStamp("Img partn returned2"); }
		}

		/// <summary>
		/// Draws the given text as a framed stamp on a transparent 240×80 bitmap, in one blue
		/// colour for both frame and lettering. All the stamp properties above are built through
		/// this method.
		/// </summary>
		private static Bitmap DrawStamp(string text)
		{
			// The two-integer Bitmap constructor creates a 32-bit ARGB image, so the transparent
			// fill set below is kept.
			Bitmap image = new Bitmap(240, 80);
			// The using blocks release the graphics, pen, brush, font and format before returning.
			// The bitmap is left undisposed because it is the result.
			using (Graphics g = Graphics.FromImage(image))
			using (Pen frame = new Pen(Color.FromArgb(40, 60, 160), 4))
			using (SolidBrush ink = new SolidBrush(Color.FromArgb(40, 60, 160)))
			using (Font font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				// A transparent background means only the frame and the letters cover the document
				// beneath the stamp.
				g.Clear(Color.Transparent);
				// The 4-pixel pen is centred on the outline. With the rectangle spanning x 4 to
				// 235 and y 4 to 75, the frame covers pixels 2 to 237 and 2 to 77, inside the
				// 240×80 image.
				g.DrawRectangle(frame, 4, 4, 231, 71);
				// The text box spans 8 to 231 across and 8 to 71 down, inside the frame's inner
				// edge at 6 and 233. The text is centred both ways and wraps when it is too wide.
				g.DrawString(text, font, ink, new RectangleF(8, 8, 223, 63), centre);
			}
			// The caller owns the returned bitmap and must dispose it.
			return image;
		}
	}
}
