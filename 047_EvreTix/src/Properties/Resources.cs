/*
 * Serves the program's texts and its pictures as static read-only properties. Each text getter
 * returns a fixed literal. Each picture getter passes its own name to Draw, so every read builds a
 * new 16×16 bitmap, and equal names always give equal-looking tiles. ResourceManager gives a
 * by-name lookup object, and that instance is the only thing kept between calls. Reading a text
 * needs no setup. Reading a picture costs one small drawing each time, so code that shows the same
 * picture often can keep the bitmap it got.
 */
using System.Drawing;

namespace EvreTix.Properties
{
	/// <summary>
	/// The texts and pictures of EvreTix that its files read. The first commit holds none of them: each text is the
	/// plain wording of its name in Ukrainian with the places the callers' string.Format fills, and each picture is drawn: a small
	/// tile in a colour taken from the name, with the name's first letter.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Null until ResourceManager is first read; from then on it holds that one
		/// WordedResourceManager, which every later read returns without building another.
		/// </summary>
		private static System.Resources.ResourceManager _ResourceManager;

		/// <summary>The texts and pictures below by their names (the registers caption their columns from it).</summary>
		internal static System.Resources.ResourceManager ResourceManager
		{
			get { return _ResourceManager ?? (_ResourceManager = new WordedResourceManager()); }
		}

		/// <summary>
		/// A C# identifier cannot begin with a digit, hence the leading underscore. Draw hashes the
		/// whole name, underscore included, but trims it for the letter, so this tile shows "9".
		/// </summary>
		internal static Bitmap _90Povorot
		{
			get { return Draw("_90Povorot"); }
		}

		internal static Bitmap _90Povorotzvorot2
		{
			get { return Draw("_90Povorotzvorot2"); }
		}

		/// <summary>
		/// Each Bitmap property returns a freshly drawn image, so two reads give two distinct
		/// objects. The reader owns the one it gets, and keeping it, for example in a control's
		/// Image, avoids drawing it again.
		/// </summary>
		internal static Bitmap Accept
		{
			get { return Draw("Accept"); }
		}

		/// <summary>
		/// Shows "A" because Draw upper-cases the letter. The hash still uses the lower-case
		/// character code, so this tile's colour differs from that of an otherwise equal name
		/// written with a capital.
		/// </summary>
		internal static Bitmap add
		{
			get { return Draw("add"); }
		}

		internal static Bitmap Add_accompanying_documents_fon
		{
			get { return Draw("Add_accompanying_documents_fon"); }
		}

		internal static Bitmap Add_Attachment
		{
			get { return Draw("Add_Attachment"); }
		}

		internal static string AddCertifReq
		{
			get { return "Додати запит на сертифікат"; }
		}

		internal static string AddClassif
		{
			get { return "Додати класифікатор"; }
		}

		internal static string AddData
		{
			get { return "Додати дані"; }
		}

		internal static string AddDepartment
		{
			get { return "Додати підрозділ"; }
		}

		internal static string AddDest
		{
			get { return "Додати адресата"; }
		}

		internal static Bitmap addfolder
		{
			get { return Draw("addfolder"); }
		}

		internal static string AddPerson
		{
			get { return "Додати особу"; }
		}

		internal static string AddRecord
		{
			get { return "Додати запис"; }
		}

		internal static string AddRow
		{
			get { return "Додати рядок"; }
		}

		internal static string AnswerText
		{
			get { return "Текст відповіді"; }
		}

		internal static Bitmap arrow_up
		{
			get { return Draw("arrow_up"); }
		}

		internal static string AskDelRecords
		{
			get { return "Видалити вибрані записи?"; }
		}

		internal static string AskSaveChanges
		{
			get { return "Зберегти зміни?"; }
		}

		/// <summary>
		/// {0} takes the document count after the colon: with 5 the text ends in "Кількість
		/// документів: 5".
		/// </summary>
		internal static string AutoImpStartMsg
		{
			get { return "Розпочато автоматичну обробку документів. Кількість документів: {0}"; }
		}

		/// <summary>
		/// {0} stands before "хв.", so it is meant to be a number of minutes:
		/// String.Format(AutoMailStart, 10) ends in "Інтервал перевірки: 10 хв.".
		/// </summary>
		internal static string AutoMailStart
		{
			get { return "Автоматичне отримання пошти запущено. Інтервал перевірки: {0} хв."; }
		}

		internal static string AutoMailStop
		{
			get { return "Автоматичне отримання пошти зупинено"; }
		}

		internal static Bitmap bankDoc_add
		{
			get { return Draw("bankDoc_add"); }
		}

		internal static Bitmap bankDoc_add_fill
		{
			get { return Draw("bankDoc_add_fill"); }
		}

		internal static Bitmap bankDoc_clip
		{
			get { return Draw("bankDoc_clip"); }
		}

		internal static Bitmap bankDoc_clip_fill
		{
			get { return Draw("bankDoc_clip_fill"); }
		}

		/// <summary>
		/// The banner and button pictures come in Active, Hover and Normal states that differ only
		/// in their name's suffix. The colour comes from the hash of the whole name, so the states
		/// get different colours, while the first letter, and so the drawn character, stays the
		/// same.
		/// </summary>
		internal static Bitmap BannerBadCertEmailsWarning
		{
			get { return Draw("BannerBadCertEmailsWarning"); }
		}

		internal static Bitmap BannerBadCertEmailWarning
		{
			get { return Draw("BannerBadCertEmailWarning"); }
		}

		internal static Bitmap BannerCertExtInvBtnActive
		{
			get { return Draw("BannerCertExtInvBtnActive"); }
		}

		internal static Bitmap BannerCertExtInvBtnHover
		{
			get { return Draw("BannerCertExtInvBtnHover"); }
		}

		internal static Bitmap BannerCertExtInvBtnNormal
		{
			get { return Draw("BannerCertExtInvBtnNormal"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnActive
		{
			get { return Draw("BannerCertExtInvPhBtnActive"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnHover
		{
			get { return Draw("BannerCertExtInvPhBtnHover"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnNormal
		{
			get { return Draw("BannerCertExtInvPhBtnNormal"); }
		}

		internal static Bitmap BannerCertExtLoadBtnActive
		{
			get { return Draw("BannerCertExtLoadBtnActive"); }
		}

		internal static Bitmap BannerCertExtLoadBtnHover
		{
			get { return Draw("BannerCertExtLoadBtnHover"); }
		}

		internal static Bitmap BannerCertExtLoadBtnNormal
		{
			get { return Draw("BannerCertExtLoadBtnNormal"); }
		}

		internal static Bitmap BannerCertExtSendBtnHover
		{
			get { return Draw("BannerCertExtSendBtnHover"); }
		}

		internal static Bitmap BannerCertExtSendBtnNormal
		{
			get { return Draw("BannerCertExtSendBtnNormal"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnActive
		{
			get { return Draw("BannerCertExtSendPhBtnActive"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnHover
		{
			get { return Draw("BannerCertExtSendPhBtnHover"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnNormal
		{
			get { return Draw("BannerCertExtSendPhBtnNormal"); }
		}

		internal static Bitmap BannerContinueBtn
		{
			get { return Draw("BannerContinueBtn"); }
		}

		internal static Bitmap BannerGetCertsBtn
		{
			get { return Draw("BannerGetCertsBtn"); }
		}

		internal static Bitmap bar
		{
			get { return Draw("bar"); }
		}

		internal static Bitmap btnClose
		{
			get { return Draw("btnClose"); }
		}

		internal static Bitmap btnCloseCross
		{
			get { return Draw("btnCloseCross"); }
		}

		internal static Bitmap btnContActive
		{
			get { return Draw("btnContActive"); }
		}

		internal static Bitmap btnContHover
		{
			get { return Draw("btnContHover"); }
		}

		internal static Bitmap btnContNormal
		{
			get { return Draw("btnContNormal"); }
		}

		internal static Bitmap btnCrtInvHoverNw
		{
			get { return Draw("btnCrtInvHoverNw"); }
		}

		internal static Bitmap btnCrtInvNormalNw
		{
			get { return Draw("btnCrtInvNormalNw"); }
		}

		internal static Bitmap btnGetCertsActive
		{
			get { return Draw("btnGetCertsActive"); }
		}

		internal static Bitmap btnGetCertsHover
		{
			get { return Draw("btnGetCertsHover"); }
		}

		internal static Bitmap btnGetCertsNormal
		{
			get { return Draw("btnGetCertsNormal"); }
		}

		internal static Bitmap btnHelpDefault
		{
			get { return Draw("btnHelpDefault"); }
		}

		internal static Bitmap btnHelpHover
		{
			get { return Draw("btnHelpHover"); }
		}

		internal static Bitmap btnPayOnHoverNw
		{
			get { return Draw("btnPayOnHoverNw"); }
		}

		internal static Bitmap btnPayOnNormalNw
		{
			get { return Draw("btnPayOnNormalNw"); }
		}

		internal static Bitmap btnSendRecHoverNw
		{
			get { return Draw("btnSendRecHoverNw"); }
		}

		internal static Bitmap btnSendRecNormalNw
		{
			get { return Draw("btnSendRecNormalNw"); }
		}

		internal static string BuyBankStModuleMsg
		{
			get { return "Для роботи з банківськими виписками потрібно придбати модуль «Банківські виписки»."; }
		}

		internal static Bitmap calendar
		{
			get { return Draw("calendar"); }
		}

		internal static string CantDeleteClassif
		{
			get { return "Неможливо видалити класифікатор: він використовується."; }
		}

		internal static Bitmap CertExtReqHeader
		{
			get { return Draw("CertExtReqHeader"); }
		}

		internal static string CertForPhysRefused
		{
			get { return "Сертифікат фізичної особи не можна використовувати для цієї організації."; }
		}

		internal static string CertGenReqErrorMsg
		{
			// {0} is appended after the colon, so whatever error text the caller passes ends the
			// message.
			get { return "Помилка формування запиту на сертифікат: {0}"; }
		}

		internal static string CertReqEmptyValErrorMsg
		{
			// Two places: {0} is the field's name inside the « » quotes, and {1} goes in the
			// parentheses after it.
			get { return "Не заповнено поле «{0}» ({1})."; }
		}

		internal static string CertReqMsg2
		{
			get { return "Запит на сертифікат ще не сформовано. Сформувати та підписати його?"; }
		}

		internal static string CertReqWrongBeginEndDate
		{
			get { return "Дата початку дії повинна бути меншою за дату закінчення."; }
		}

		internal static string CertReqWrongEdrpou
		{
			get { return "Невірний код ЄДРПОУ."; }
		}

		internal static string CertReqWrongEmail
		{
			get { return "Невірна адреса електронної пошти."; }
		}

		/// <summary>
		/// Three places: {0} is the field's name, and {1} and {2} are the two allowed lengths
		/// joined by "або". String.Format(CertReqWrongLengthErrorMsg, "X", 8, 10) reads "Поле «X»
		/// повинно містити 8 або 10 символів.".
		/// </summary>
		internal static string CertReqWrongLengthErrorMsg
		{
			get { return "Поле «{0}» повинно містити {1} або {2} символів."; }
		}

		internal static string CadesTSPOCSPError
		{
			get { return "Не вдалося з'єднатися з сервером позначок часу (TSP) або перевірки статусу сертифікатів (OCSP). Перевірте підключення до мережі."; }
		}

		internal static string GovTSPError
		{
			get { return "Не вдалося з'єднатися з сервером позначок часу (TSP). Перевірте підключення до мережі."; }
		}

		/// <summary>
		/// Four places, all required: {0} the certificate, {1} its serial number, {2} and {3} the
		/// start and end of its validity. Passing fewer than four arguments makes string.Format
		/// throw.
		/// </summary>
		internal static string CertVerifyError
		{
			get { return "Сертифікат {0} (серійний номер {1}, діє з {2} по {3}) не пройшов перевірку."; }
		}

		internal static string CheckAccountsNDSError1
		{
			get { return "Помилка перевірки рахунків ПДВ (АВІП)."; }
		}

		internal static string CheckAccountsNDSError2
		{
			get { return "Помилка перевірки рахунків ПДВ: не отримано залишок на рахунку."; }
		}

		internal static string CheckAccountsNDSError3
		{
			get { return "Помилка перевірки рахунків ПДВ: не вказано підрозділ."; }
		}

		internal static string CheckAccountsNDSError4
		{
			get { return "Помилка перевірки рахунків ПДВ: документ не є фінансовим."; }
		}

		internal static string CheckAccountsNDSQuest
		{
			get { return "Для перевірки рахунків ПДВ потрібно надіслати запити. Надіслати?"; }
		}

		internal static string CheckConnection
		{
			get { return "Перевірте з'єднання з сервером: {0}"; }
		}

		/// <summary>
		/// The four checked_… pictures all show "C" and differ only in colour, since each name
		/// hashes differently.
		/// </summary>
		internal static Bitmap checked_Ck_active
		{
			get { return Draw("checked_Ck_active"); }
		}

		internal static Bitmap checked_Ck_default
		{
			get { return Draw("checked_Ck_default"); }
		}

		internal static Bitmap checked_file_active
		{
			get { return Draw("checked_file_active"); }
		}

		internal static Bitmap checked_file_default
		{
			get { return Draw("checked_file_default"); }
		}

		internal static string CheckResult
		{
			get { return "Результат перевірки"; }
		}

		internal static Bitmap chk
		{
			get { return Draw("chk"); }
		}

		internal static Bitmap chk1
		{
			get { return Draw("chk1"); }
		}

		internal static Bitmap chk2
		{
			get { return Draw("chk2"); }
		}

		internal static Bitmap CLEAR01
		{
			get { return Draw("CLEAR01"); }
		}

		internal static Bitmap clip
		{
			get { return Draw("clip"); }
		}

		internal static Bitmap close
		{
			get { return Draw("close"); }
		}

		internal static Bitmap closesmall
		{
			get { return Draw("closesmall"); }
		}

		internal static Bitmap closesmallred
		{
			get { return Draw("closesmallred"); }
		}

		/// <summary>
		/// {0} is the signature set's name, placed inside « ».
		/// </summary>
		internal static string CmplEmpty
		{
			get { return "Не знайдено документів для підписання в комплекті «{0}»."; }
		}

		internal static string CmplInvalid
		{
			get { return "Комплект підписів недійсний."; }
		}

		internal static string CommentText
		{
			get { return "Текст коментаря"; }
		}

		internal static Bitmap Continue_active
		{
			get { return Draw("Continue_active"); }
		}

		internal static Bitmap Continue_hover
		{
			get { return Draw("Continue_hover"); }
		}

		internal static Bitmap Continue_normal
		{
			get { return Draw("Continue_normal"); }
		}

		internal static string CorrespJournalCaption
		{
			get { return "Журнал кореспонденції"; }
		}

		internal static string CorrespondenceJournal1C
		{
			get { return "Журнал кореспонденції 1С"; }
		}

		internal static string CorrespondenceJournalCaption
		{
			get { return "Кореспонденція"; }
		}

		internal static string CreateDoc
		{
			get { return "Створити документ"; }
		}

		internal static Bitmap csk_logo
		{
			get { return Draw("csk_logo"); }
		}

		internal static Bitmap dash
		{
			get { return Draw("dash"); }
		}

		internal static string Del
		{
			get { return "Видалити"; }
		}

		internal static string DelCertifReq
		{
			get { return "Видалити запит на сертифікат"; }
		}

		internal static string DelCertReestr
		{
			get { return "Видалити вибрані сертифікати з реєстру?"; }
		}

		internal static string DelClassif
		{
			get { return "Видалити класифікатор"; }
		}

		internal static string DelClsOtherOrg
		{
			get { return "Цей класифікатор використовується в інших організаціях. Все одно видалити?"; }
		}

		internal static string DelClsQry
		{
			get { return "Видалити класифікатор?"; }
		}

		internal static string DelData
		{
			get { return "Видалити дані"; }
		}

		internal static string DelDepartment
		{
			get { return "Видалити підрозділ"; }
		}

		internal static string DelDest
		{
			get { return "Видалити адресата"; }
		}

		internal static Bitmap delfolder
		{
			get { return Draw("delfolder"); }
		}

		internal static string DelPerson
		{
			get { return "Видалити особу"; }
		}

		internal static string DelRecord
		{
			get { return "Видалити запис"; }
		}

		internal static string DelRow
		{
			get { return "Видалити рядок"; }
		}

		internal static string DeptMainAddrEmpty
		{
			get { return "Не вказано основну адресу підрозділу."; }
		}

		internal static string DeptPdrEmpty
		{
			get { return "Не вказано підрозділ."; }
		}

		internal static string DeptXchgCertEmpty
		{
			get { return "Не вказано сертифікат для обміну підрозділу."; }
		}

		internal static Bitmap Detail1C
		{
			get { return Draw("Detail1C"); }
		}

		internal static Bitmap doc_fail
		{
			get { return Draw("doc_fail"); }
		}

		internal static Bitmap doc_ok
		{
			get { return Draw("doc_ok"); }
		}

		internal static string DocCheckScriptMissing
		{
			get { return "Для документа відсутній сценарій перевірки."; }
		}

		internal static Bitmap docedit_1
		{
			get { return Draw("docedit_1"); }
		}

		internal static Bitmap docedit_2
		{
			get { return Draw("docedit_2"); }
		}

		internal static Bitmap docedit_3
		{
			get { return Draw("docedit_3"); }
		}

		internal static string DocKvtAddBlock
		{
			get { return "Квитанція:"; }
		}

		internal static Bitmap document_view
		{
			get { return Draw("document_view"); }
		}

		/// <summary>
		/// dod2 and dod2_accepted both show "D"; only the hash-derived colour tells the two apart.
		/// </summary>
		internal static Bitmap dod2
		{
			get { return Draw("dod2"); }
		}

		internal static Bitmap dod2_accepted
		{
			get { return Draw("dod2_accepted"); }
		}

		internal static Bitmap Dots
		{
			get { return Draw("Dots"); }
		}

		internal static Bitmap dotsGridButton
		{
			get { return Draw("dotsGridButton"); }
		}

		internal static Bitmap down
		{
			get { return Draw("down"); }
		}

		// the heading of the signers without an e-mail, to whom the signing link cannot go (045's FormSSSigner)
		internal static string EmptyPersonEmail
		{
			get { return "Не вказано електронну пошту осіб, яким надсилається посилання для підписання:"; }
		}

		internal static string EditData
		{
			get { return "Змінити дані"; }
		}

		internal static string EditDepartment
		{
			get { return "Змінити підрозділ"; }
		}

		internal static string EditDest
		{
			get { return "Змінити адресата"; }
		}

		internal static Bitmap editfolder
		{
			get { return Draw("editfolder"); }
		}

		internal static string EditRecord
		{
			get { return "Змінити запис"; }
		}

		internal static string EditRow
		{
			get { return "Змінити рядок"; }
		}

		internal static Bitmap elektr_doc
		{
			get { return Draw("elektr_doc"); }
		}

		/// <summary>
		/// Despite the name, Draw fills this like any other picture, a coloured 14×14 square with
		/// the letter "E". empty16x161 shows the same letter in another colour.
		/// </summary>
		internal static Bitmap empty16x16
		{
			get { return Draw("empty16x16"); }
		}

		internal static Bitmap empty16x161
		{
			get { return Draw("empty16x161"); }
		}

		internal static string EmptyEmail
		{
			get { return "Не вказано адресу електронної пошти."; }
		}

		internal static string EmptyLoginMail
		{
			get { return "Не вказано логін поштової скриньки."; }
		}

		internal static string EmptyPop
		{
			get { return "Не вказано сервер вхідної пошти (POP3)."; }
		}

		internal static string EmptySmtp
		{
			get { return "Не вказано сервер вихідної пошти (SMTP)."; }
		}

		internal static string ErrAutoExportWrongPeriod
		{
			get { return "Для автоматичного надсилання вкажіть дату початку періоду реєстру."; }
		}

		internal static string ErrIsproNotFound
		{
			get { return "Не знайдено жодного підключення до облікової системи."; }
		}

		internal static Bitmap error
		{
			get { return Draw("error"); }
		}

		internal static string ErrorOccured
		{
			get { return "Виникла помилка"; }
		}

		internal static string ErrorPDFSavePathNotExists
		{
			get { return "Папку для збереження PDF не знайдено."; }
		}

		internal static string ErrPartnerIsCurrentOrg
		{
			get { return "Контрагент не може бути поточною організацією."; }
		}

		internal static string ErrPathIsInvalid
		{
			// {0} is the path, placed directly before the closing full stop.
			get { return "Невірно вказано шлях {0}."; }
		}

		internal static Bitmap ex_mark
		{
			get { return Draw("ex_mark"); }
		}

		internal static Bitmap excel
		{
			get { return Draw("excel"); }
		}

		internal static Bitmap excl
		{
			get { return Draw("excl"); }
		}

		/// <summary>
		/// The six ExitStrOrgManageMess texts are separate questions, each naming a different
		/// settings window in its wording. The number in the property's name, not the text, is what
		/// the code refers to.
		/// </summary>
		internal static string ExitStrOrgManageMess1
		{
			get { return "Вийти з майстра створення організації?"; }
		}

		internal static string ExitStrOrgManageMess2
		{
			get { return "Вийти з налаштування бланків організації?"; }
		}

		internal static string ExitStrOrgManageMess3
		{
			get { return "Вийти з налаштування зображень підписів та печатки?"; }
		}

		internal static string ExitStrOrgManageMess4
		{
			get { return "Вийти з налаштування організації?"; }
		}

		internal static string ExitStrOrgManageMess5
		{
			get { return "Вийти з керування ліцензіями та бланками організації?"; }
		}

		internal static string ExitStrOrgManageMess6
		{
			get { return "Вийти з керування ліцензіями організації?"; }
		}

		internal static string ExportDocument
		{
			get { return "Експорт документа"; }
		}

		internal static string ExportVariantName
		{
			get { return "Запит на сертифікат"; }
		}

		internal static Bitmap First_baner_bkg
		{
			get { return Draw("First_baner_bkg"); }
		}

		internal static Bitmap FormCrtCertExtReqBorder
		{
			get { return Draw("FormCrtCertExtReqBorder"); }
		}

		internal static Bitmap FormCrtCertReqKindBkgNw
		{
			get { return Draw("FormCrtCertReqKindBkgNw"); }
		}

		internal static Bitmap FormCrtCertReqKindBkgZalsariaNw
		{
			get { return Draw("FormCrtCertReqKindBkgZalsariaNw"); }
		}

		internal static Bitmap FormCrtCertReqKindBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindBtnNw
		{
			get { return Draw("FormCrtCertReqKindBtnNw"); }
		}

		internal static Bitmap FormCrtCertReqKindNewBtn
		{
			get { return Draw("FormCrtCertReqKindNewBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtn
		{
			get { return Draw("FormCrtCertReqKindProlongBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindProlongBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtnNw
		{
			get { return Draw("FormCrtCertReqKindProlongBtnNw"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtn
		{
			get { return Draw("FormCrtCertReqKindReissueBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindReissueBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtnNw
		{
			get { return Draw("FormCrtCertReqKindReissueBtnNw"); }
		}

		internal static Bitmap FormGovTokenWarningBkg
		{
			get { return Draw("FormGovTokenWarningBkg"); }
		}

		internal static Bitmap FormGovTokenWarningBuy
		{
			get { return Draw("FormGovTokenWarningBuy"); }
		}

		internal static Bitmap FormGovTokenWarningCont
		{
			get { return Draw("FormGovTokenWarningCont"); }
		}

		internal static Bitmap FormPayKindBkgdNewV2
		{
			get { return Draw("FormPayKindBkgdNewV2"); }
		}

		internal static Bitmap FormSendSuccessBkgd
		{
			get { return Draw("FormSendSuccessBkgd"); }
		}

		internal static string FreeSpaceWarning
		{
			get { return "На вибраному диску недостатньо вільного місця для резервної копії."; }
		}

		internal static Bitmap galsarix4
		{
			get { return Draw("galsarix4"); }
		}

		internal static Bitmap hf_add
		{
			get { return Draw("hf_add"); }
		}

		internal static Bitmap hf_goto_first
		{
			get { return Draw("hf_goto_first"); }
		}

		internal static Bitmap hf_goto_normal
		{
			get { return Draw("hf_goto_normal"); }
		}

		internal static Bitmap iconAttention
		{
			get { return Draw("iconAttention"); }
		}

		/// <summary>A file dialog's filter (description|pattern): the 1DF import takes the tax office's DBF files.</summary>
		internal static string Imp1DFFilter
		{
			get { return "Файли 1ДФ (*.dbf)|*.dbf"; }
		}

		internal static string ImpDocReplace
		{
			get { return "Такий документ уже існує. Замінити його?"; }
		}

		internal static string ImpFDMUFileFilter
		{
			get { return "Файли ФДМУ (*.PST)|*.PST"; }
		}

		/// <summary>
		/// Two filter entries make four '|'-separated parts: the first entry lists five extensions
		/// joined by ';', and the second takes every file. A file dialog lists them in this order,
		/// and FilterIndex 1 selects the first.
		/// </summary>
		internal static string ImpFileFilter
		{
			get { return "Усі документи (*.xml;*.pfz;*.pck;*.zvb;*.zdi)|*.xml;*.pfz;*.pck;*.zvb;*.zdi|Усі файли (*.*)|*.*"; }
		}

		internal static string ImpNBU2GNAUFileFilter
		{
			// The pattern @*.* matches only file names that begin with '@'.
			get { return "Файли НБУ (@*.*)|@*.*"; }
		}

		internal static string ImpPckZvbFileFilter
		{
			get { return "Пакети (*.pck;*.zvb)|*.pck;*.zvb"; }
		}

		/// <summary>
		/// Matches only DBF files whose names begin with Z21; Windows matches such patterns without
		/// regard to case.
		/// </summary>
		internal static string ImpVATReturnFileFilter
		{
			get { return "Файли відшкодування ПДВ (Z21*.DBF)|Z21*.DBF"; }
		}

		internal static string ImpXmlFileFilter
		{
			get { return "Файли XML (*.xml;*.pfz)|*.xml;*.pfz"; }
		}

		internal static string ImpXmlPckZvbFileFilter
		{
			get { return "Документи та пакети (*.xml;*.pfz;*.pck;*.zvb)|*.xml;*.pfz;*.pck;*.zvb"; }
		}

		internal static string ImpXmlPckZvbZdiFileFilter
		{
			get { return "Документи та пакети (*.xml;*.pfz;*.pck;*.zvb;*.zdi)|*.xml;*.pfz;*.pck;*.zvb;*.zdi"; }
		}

		internal static string ImpZDIFileFilter
		{
			get { return "Файли ZDI (*.zdi)|*.zdi"; }
		}

		/// <summary>
		/// The item… pictures all show "I", so only their colours differ.
		/// </summary>
		internal static Bitmap item18
		{
			get { return Draw("item18"); }
		}

		internal static Bitmap item19
		{
			get { return Draw("item19"); }
		}

		internal static Bitmap item2
		{
			get { return Draw("item2"); }
		}

		internal static Bitmap item88
		{
			get { return Draw("item88"); }
		}

		internal static Bitmap item97
		{
			get { return Draw("item97"); }
		}

		internal static Bitmap item98
		{
			get { return Draw("item98"); }
		}

		internal static Bitmap itemExportExcel
		{
			get { return Draw("itemExportExcel"); }
		}

		/// <summary>
		/// LeftBlack1–4, LeftRed0–1, RightBlack0–9 and RightRed0–9 each draw an "L" or "R" tile.
		/// Within a series only the colour, taken from the hash, tells two members apart.
		/// </summary>
		internal static Bitmap LeftBlack1
		{
			get { return Draw("LeftBlack1"); }
		}

		internal static Bitmap LeftBlack2
		{
			get { return Draw("LeftBlack2"); }
		}

		internal static Bitmap LeftBlack3
		{
			get { return Draw("LeftBlack3"); }
		}

		internal static Bitmap LeftBlack4
		{
			get { return Draw("LeftBlack4"); }
		}

		internal static Bitmap LeftRed0
		{
			get { return Draw("LeftRed0"); }
		}

		internal static Bitmap LeftRed1
		{
			get { return Draw("LeftRed1"); }
		}

		internal static string LicErrorMessage1
		{
			get { return "Не вдалося завантажити ліцензії. Завантажити їх з файлу?"; }
		}

		internal static string LicErrorMessage3
		{
			get { return "Ліцензій не знайдено. Завантажити їх з файлу?"; }
		}

		/// <summary>
		/// Two entries: text files first, then all files, each as a description|pattern pair.
		/// </summary>
		internal static string LicFileFilter
		{
			get { return "Текстові файли (*.txt)|*.txt|Усі файли (*.*)|*.*"; }
		}

		internal static string LicProlongUK
		{
			get { return "Продовження ліцензії"; }
		}

		internal static Bitmap linet
		{
			get { return Draw("linet"); }
		}

		internal static Bitmap linked
		{
			get { return Draw("linked"); }
		}

		internal static Bitmap linked_break2
		{
			get { return Draw("linked_break2"); }
		}

		internal static Bitmap linked_deleteStruct
		{
			get { return Draw("linked_deleteStruct"); }
		}

		internal static Bitmap linked_setStruct
		{
			get { return Draw("linked_setStruct"); }
		}

		internal static Bitmap liqpayBack
		{
			get { return Draw("liqpayBack"); }
		}

		internal static Bitmap Load1C
		{
			get { return Draw("Load1C"); }
		}

		internal static string LoadCert_ChangeSign
		{
			get { return "Сертифікати завантажено. Змінити налаштування підписання?"; }
		}

		internal static string LoadCertAllPresent
		{
			get { return "Усі сертифікати вже завантажено."; }
		}

		internal static string LoadCertError
		{
			get { return "Помилка завантаження сертифікатів."; }
		}

		internal static string LoadCertError1
		{
			get { return "Не вдалося завантажити сертифікати."; }
		}

		internal static string LoadCertErrorConnectACSK
		{
			get { return "Не вдалося з'єднатися з АЦСК для завантаження сертифікатів."; }
		}

		internal static string LoadCertErrorNotFoundInACSK
		{
			get { return "Сертифікати не знайдено в АЦСК."; }
		}

		internal static string LoadCertNotFound
		{
			get { return "Нових сертифікатів не знайдено."; }
		}

		internal static string LoadCertOk
		{
			get { return "Сертифікати завантажено."; }
		}

		/// <summary>
		/// Has no place and ends with a colon and a space, so the path is joined on after it rather
		/// than passed to string.Format.
		/// </summary>
		internal static string LocalAPImportPath
		{
			get { return "Папка імпорту на сервері: "; }
		}

		internal static string LockSendToGov
		{
			get { return "Надсилання документів до контролюючих органів з цього робочого місця заблоковано."; }
		}

		internal static Bitmap Lupa2
		{
			get { return Draw("Lupa2"); }
		}

		internal static Bitmap Lupa2MINUS
		{
			get { return Draw("Lupa2MINUS"); }
		}

		internal static string ManageOrgBlanks
		{
			get { return "Бланки організації"; }
		}

		internal static string ManageOrgBlanksExportOptions
		{
			get { return "Параметри експорту бланків організації"; }
		}

		internal static string ManageOrgLic
		{
			get { return "Ліцензії організації"; }
		}

		internal static Bitmap nakl
		{
			get { return Draw("nakl"); }
		}

		internal static Bitmap nakl_accepted
		{
			get { return Draw("nakl_accepted"); }
		}

		/// <summary>
		/// {0} is formatted by string.Format with the current culture unless the caller gives a
		/// provider. NdsLimitSum treats its sum the same way.
		/// </summary>
		internal static string NdsLimitStan
		{
			get { return "Стан на {0}"; }
		}

		internal static string NdsLimitSum
		{
			get { return "Сума: {0}"; }
		}

		/// <summary>
		/// newCLEAR01 hashes differently from CLEAR01 and shows "N" rather than "C".
		/// </summary>
		internal static Bitmap newCLEAR01
		{
			get { return Draw("newCLEAR01"); }
		}

		internal static Bitmap newLoad1C
		{
			get { return Draw("newLoad1C"); }
		}

		internal static string NoEDRPOU
		{
			get { return "Не вказано код ЄДРПОУ. Продовжити?"; }
		}

		internal static string NoErrors
		{
			get { return "Помилок не знайдено"; }
		}

		internal static string NoExistsJ1400101
		{
			get { return "Немає вибраних запитів J1400101 для експорту."; }
		}

		internal static string NoFileName
		{
			get { return "Не вказано ім'я файлу."; }
		}

		internal static string NoSuccessUpd
		{
			get { return "Оновити не вдалося."; }
		}

		internal static string NotFoundToken
		{
			get { return "Носій ключа не знайдено."; }
		}

		internal static string NotSelectGrp
		{
			get { return "Не вибрано групу."; }
		}

		internal static string OperationAccessError
		{
			get { return "Недостатньо прав для виконання операції."; }
		}

		internal static string PDFAppendixDescription
		{
			get { return "Додаток у форматі PDF"; }
		}

		internal static string PrmRestore
		{
			get { return "Параметри відновлено за замовчуванням."; }
		}

		internal static string RcvMailProcessor
		{
			get { return "Обробка вхідної пошти"; }
		}

		internal static string RefreshChiefAccQst
		{
			get { return "Оновити дані головного бухгалтера з сертифіката?"; }
		}

		internal static string RefreshLeadQst
		{
			get { return "Оновити дані керівника з сертифіката?"; }
		}

		internal static Bitmap Reject
		{
			get { return Draw("Reject"); }
		}

		internal static string ReqSendOk
		{
			get { return "Запити надіслано."; }
		}

		internal static string ReqSendOkSingle
		{
			get { return "Запит надіслано."; }
		}

		internal static string RequestDeleteSelectedRecord
		{
			get { return "Видалити вибраний запис?"; }
		}

		internal static string RequestDeleteSelectedRecords
		{
			get { return "Видалити вибрані записи?"; }
		}

		internal static string RestoreBlnkPrm
		{
			get { return "Відновити параметри бланка за замовчуванням?"; }
		}

		internal static Bitmap RightBlack0
		{
			get { return Draw("RightBlack0"); }
		}

		internal static Bitmap RightBlack1
		{
			get { return Draw("RightBlack1"); }
		}

		internal static Bitmap RightBlack2
		{
			get { return Draw("RightBlack2"); }
		}

		internal static Bitmap RightBlack3
		{
			get { return Draw("RightBlack3"); }
		}

		internal static Bitmap RightBlack4
		{
			get { return Draw("RightBlack4"); }
		}

		internal static Bitmap RightBlack5
		{
			get { return Draw("RightBlack5"); }
		}

		internal static Bitmap RightBlack6
		{
			get { return Draw("RightBlack6"); }
		}

		internal static Bitmap RightBlack7
		{
			get { return Draw("RightBlack7"); }
		}

		internal static Bitmap RightBlack8
		{
			get { return Draw("RightBlack8"); }
		}

		internal static Bitmap RightBlack9
		{
			get { return Draw("RightBlack9"); }
		}

		internal static Bitmap RightRed0
		{
			get { return Draw("RightRed0"); }
		}

		internal static Bitmap RightRed1
		{
			get { return Draw("RightRed1"); }
		}

		internal static Bitmap RightRed2
		{
			get { return Draw("RightRed2"); }
		}

		internal static Bitmap RightRed3
		{
			get { return Draw("RightRed3"); }
		}

		internal static Bitmap RightRed4
		{
			get { return Draw("RightRed4"); }
		}

		internal static Bitmap RightRed5
		{
			get { return Draw("RightRed5"); }
		}

		internal static Bitmap RightRed6
		{
			get { return Draw("RightRed6"); }
		}

		internal static Bitmap RightRed7
		{
			get { return Draw("RightRed7"); }
		}

		internal static Bitmap RightRed8
		{
			get { return Draw("RightRed8"); }
		}

		internal static Bitmap RightRed9
		{
			get { return Draw("RightRed9"); }
		}

		internal static Bitmap Roztiagka
		{
			get { return Draw("Roztiagka"); }
		}

		internal static Bitmap Roztiagka2
		{
			get { return Draw("Roztiagka2"); }
		}

		internal static Bitmap RTFDocBtnClose
		{
			get { return Draw("RTFDocBtnClose"); }
		}

		internal static Bitmap RTFDocBtnHover
		{
			get { return Draw("RTFDocBtnHover"); }
		}

		internal static Bitmap RTFDocBtnNormal
		{
			get { return Draw("RTFDocBtnNormal"); }
		}

		internal static Bitmap RTFDocCloseBtnClick
		{
			get { return Draw("RTFDocCloseBtnClick"); }
		}

		internal static Bitmap RTFDocCloseBtnHover
		{
			get { return Draw("RTFDocCloseBtnHover"); }
		}

		internal static Bitmap RTFDocCloseBtnNormal
		{
			get { return Draw("RTFDocCloseBtnNormal"); }
		}

		internal static Bitmap RTFDocFree
		{
			get { return Draw("RTFDocFree"); }
		}

		internal static Bitmap RTFDocLeft_1
		{
			get { return Draw("RTFDocLeft_1"); }
		}

		internal static Bitmap RTFDocLeft_2_3
		{
			get { return Draw("RTFDocLeft_2_3"); }
		}

		internal static Bitmap RTFDocOut
		{
			get { return Draw("RTFDocOut"); }
		}

		internal static Bitmap save_card
		{
			get { return Draw("save_card"); }
		}

		internal static string SaveOrgDataStr
		{
			get { return "Збереження даних організації..."; }
		}

		internal static string SaveSKFileMsg
		{
			// SaveSKFileMsg and SaveSKFileMsg1 each take the saved file's path as {0}, after the
			// colon.
			get { return "Файл секретного ключа збережено: {0}"; }
		}

		internal static string SaveSKFileMsg1
		{
			get { return "Файл секретного ключа (base64) збережено: {0}"; }
		}

		/// <summary>
		/// {0} is the name of the file that will be overwritten.
		/// </summary>
		internal static string SaveSKFileWarnMsg
		{
			get { return "Файл {0} уже існує і буде перезаписаний."; }
		}

		internal static Bitmap Search
		{
			get { return Draw("Search"); }
		}

		internal static string SecureSignNewPwdMustBeDiff
		{
			get { return "Новий пароль повинен відрізнятися від поточного."; }
		}

		internal static string SecureSignPwdDiff
		{
			get { return "Паролі не збігаються."; }
		}

		internal static string SecureSignPwdExpired
		{
			get { return "Термін дії пароля закінчився."; }
		}

		/// <summary>
		/// {0} is the moment the password expires, formatted by string.Format with the current
		/// culture.
		/// </summary>
		internal static string SecureSignPwdExpireIn
		{
			get { return "Термін дії пароля закінчується {0}."; }
		}

		internal static string SecureSignPwdIsNotComplex
		{
			get { return "Пароль недостатньо складний."; }
		}

		internal static string SecureSignPwdIsNotLongEnough
		{
			// {0} is the minimum number of characters; SecureSignPwdMustBeComplex takes the same
			// number in the same place.
			get { return "Пароль повинен містити не менше {0} символів."; }
		}

		internal static string SecureSignPwdIsTooSimple
		{
			get { return "Пароль занадто простий."; }
		}

		internal static string SecureSignPwdMustBeChanged
		{
			get { return "Пароль потрібно змінити."; }
		}

		internal static string SecureSignPwdMustBeComplex
		{
			get { return "Пароль повинен містити не менше {0} символів, великі та малі літери і цифри."; }
		}

		internal static Bitmap send_r
		{
			get { return Draw("send_r"); }
		}

		internal static string SendReqNaklErr
		{
			get { return "Не вдалося надіслати запит щодо податкових накладних."; }
		}

		internal static string SetPhoneNumber
		{
			get { return "Вкажіть номер телефону."; }
		}

		internal static Bitmap ShowPass
		{
			get { return Draw("ShowPass"); }
		}

		internal static string SignCmplIsEmpty
		{
			get { return "Не налаштовано комплект підписів {0}."; }
		}

		/// <summary>
		/// Two places: {0} is the signer's role inside the first « » and {1} the set's name inside
		/// the second.
		/// </summary>
		internal static string SignSettErrEmptyField
		{
			get { return "Не вказано підписанта «{0}» для комплекту «{1}»."; }
		}

		internal static Bitmap sort_asc
		{
			get { return Draw("sort_asc"); }
		}

		internal static Bitmap sort_desc
		{
			get { return Draw("sort_desc"); }
		}

		internal static Bitmap sort_none
		{
			get { return Draw("sort_none"); }
		}

		internal static Bitmap t337K
		{
			get { return Draw("t337K"); }
		}

		internal static Bitmap t337K_info_new
		{
			get { return Draw("t337K_info_new"); }
		}

		internal static Bitmap t338M
		{
			get { return Draw("t338M"); }
		}

		internal static Bitmap t338M_info
		{
			get { return Draw("t338M_info"); }
		}

		internal static Bitmap t338S
		{
			get { return Draw("t338S"); }
		}

		internal static Bitmap t338S_info
		{
			get { return Draw("t338S_info"); }
		}

		internal static Bitmap tb_edit_cancel
		{
			get { return Draw("tb_edit_cancel"); }
		}

		internal static Bitmap token_shadow
		{
			get { return Draw("token_shadow"); }
		}

		/// <summary>
		/// TokenPwIsTooLong takes the maximum length as {0} and TokenPwIsTooShort the minimum.
		/// TokenUCodeIsTooLong and TokenUCodeIsTooShort follow the same pattern for the unlock
		/// code.
		/// </summary>
		internal static string TokenPwIsTooLong
		{
			get { return "Пароль носія занадто довгий (не більше {0} символів)."; }
		}

		internal static string TokenPwIsTooShort
		{
			get { return "Пароль носія занадто короткий (не менше {0} символів)."; }
		}

		internal static string TokenSelect
		{
			get { return "Виберіть носій ключа."; }
		}

		internal static string TokenUCodeIsTooLong
		{
			get { return "Код розблокування занадто довгий (не більше {0} символів)."; }
		}

		internal static string TokenUCodeIsTooShort
		{
			get { return "Код розблокування занадто короткий (не менше {0} символів)."; }
		}

		internal static string TokenUserPinFinalTry
		{
			get { return "Залишилася остання спроба введення пароля носія, після неї носій буде заблоковано. Продовжити?"; }
		}

		internal static string TokenUserPinLocked
		{
			get { return "Пароль носія заблоковано"; }
		}

		internal static string TokenWrongPassword
		{
			get { return "Невірний пароль носія ключа."; }
		}

		internal static string TokenWrongPasswordBlocked
		{
			get { return "Невірний пароль носія ключа. Носій заблоковано."; }
		}

		/// <summary>
		/// {0} follows the colon, so a list of field names can be passed as one joined string.
		/// </summary>
		internal static string UniqueFieldError
		{
			get { return "Значення полів повинні бути унікальними: {0}"; }
		}

		internal static Bitmap unlock
		{
			get { return Draw("unlock"); }
		}

		internal static Bitmap up
		{
			get { return Draw("up"); }
		}

		internal static string UpdSuccess
		{
			get { return "Оновлення виконано."; }
		}

		internal static string UpgrateBestZvitPlusMess
		{
			get { return "Для цієї дії потрібна версія програми {0} або новіша."; }
		}

		internal static Bitmap urmark
		{
			get { return Draw("urmark"); }
		}

		internal static string WaitCheckDoc
		{
			get { return "Перевірка документа..."; }
		}

		internal static string WaitExport
		{
			get { return "Експорт..."; }
		}

		internal static string Warning
		{
			get { return "Попередження"; }
		}

		internal static string WarnRADDocsPeriod
		{
			get { return "Дата документа не може бути раніше 01.03.2016."; }
		}

		internal static string WebLoadCertMassage
		{
			get { return "Завантаження сертифікатів..."; }
		}

		internal static Bitmap WebNewsLogo
		{
			get { return Draw("WebNewsLogo"); }
		}

		internal static Bitmap window_token_minus
		{
			get { return Draw("window_token_minus"); }
		}

		internal static Bitmap window_token_plus
		{
			get { return Draw("window_token_plus"); }
		}

		/// <summary>
		/// {0} is the rejected tax number, after the colon.
		/// </summary>
		internal static string Wrong1DF_IPN
		{
			get { return "Невірний податковий номер: {0}"; }
		}

		/// <summary>
		/// Here {0} follows the colon at the end. In WrongEdrpouContinue, {0} sits in the
		/// parentheses after "документа", so the two messages place their argument differently.
		/// </summary>
		internal static string WrongEdrpou
		{
			get { return "Код ЄДРПОУ документа не збігається з кодом організації: {0}"; }
		}

		internal static string WrongEdrpouContinue
		{
			get { return "Код ЄДРПОУ документа ({0}) не збігається з кодом організації. Продовжити?"; }
		}

		/// <summary>
		/// Holds the same text as CertReqWrongEmail; the two are separate literals.
		/// </summary>
		internal static string WrongEMail
		{
			get { return "Невірна адреса електронної пошти."; }
		}

		internal static string WrongEmailConfig
		{
			get { return "Невірні налаштування електронної пошти."; }
		}

		internal static string WrongFileFormat
		{
			get { return "Невірний формат файлу."; }
		}

		internal static string WrongVersionUniXml
		{
			get { return "Невірна версія універсального XML."; }
		}

		/// <summary>
		/// Zbilshennia and Zmenshennia both show "Z" and differ only in colour.
		/// </summary>
		internal static Bitmap Zbilshennia
		{
			get { return Draw("Zbilshennia"); }
		}

		internal static Bitmap Zmenshennia
		{
			get { return Draw("Zmenshennia"); }
		}

		/// <summary>
		/// Builds a 16×16 picture for a name: a hash of all its characters picks the tile colour,
		/// and the first character after any leading underscores is drawn on it. The name needs at
		/// least one character other than '_'. For an empty name, or one made only of underscores,
		/// Substring(0, 1) throws ArgumentOutOfRangeException. Each call returns a new Bitmap that
		/// the caller owns. Equal names give equal pictures, while the colour uses only 21 bits of
		/// the hash, so different names can share a colour.
		/// </summary>
		internal static Bitmap Draw(string name)
		{
			// Starting from 0 makes the result depend only on the name. The int multiply wraps on
			// overflow in C#'s default unchecked context, so long names can yield negative hashes.
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			// Each channel masks 7 bits of the hash, so it gets 0 to 127 even when the hash is
			// negative, plus 80, which keeps every value within 80 to 207 and inside FromArgb's
			// range. For "up": 117, then 117×31+112 = 3739, giving red 80+27 = 107, green 80+29 =
			// 109, blue 80+0 = 80.
			Color tile = Color.FromArgb(255, 80 + (hash & 0x7F), 80 + ((hash >> 7) & 0x7F), 80 + ((hash >> 14) & 0x7F));
			// The default pixel format of this constructor has an alpha channel, so the
			// transparent frame drawn below survives.
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			using (SolidBrush body = new SolidBrush(tile))
			using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold, GraphicsUnit.Pixel))
			{
				// Clearing to transparent first leaves a one-pixel transparent frame around the
				// 14×14 square filled next.
				g.Clear(Color.Transparent);
				g.FillRectangle(body, 1, 1, 14, 14);
				// TrimStart skips the leading underscores only for the letter, so "_90Povorot"
				// shows "9". ToUpperInvariant gives the same letter whatever the machine's
				// culture.
				g.DrawString(name.TrimStart('_').Substring(0, 1).ToUpperInvariant(), font, Brushes.White, 3, 3);
			}
			// The using blocks have already disposed the Graphics, the brush and the font.
			// Brushes.White is a shared system brush and is not disposed. The bitmap stays alive
			// for the caller.
			return image;
		}
	}
}
