using System;

namespace EvreTix.Doc.DocProps
{
	/// <summary>
	/// Carries a named document action. The handler sets Perfomed to report that it was carried
	/// out.
	/// </summary>
	public class DocPropsActionEventArgs : EventArgs
	{
		private bool _Perfomed;
		private string _Name;
		private DateTime? _DocDate;//дата документа

		//для документа динамического состава нужно установить даты в таблице
		private bool _SetMainTableDate;
		/// <summary>
		/// These flags are fixed at construction and used only for documents with dynamic
		/// structure. They stay false unless the five-argument constructor is used.
		/// </summary>
		private bool _SetDynTablesDatePN;
		private bool _SetDynTablesDateAdd2;

		/// <summary>
		/// Extra data for the handler, which no constructor sets.
		/// </summary>
		private object _Tag;

		#region Имена действий
		// the names the props tab's tools and links raise (e.Tool.Key, e.LinkRef)
		public const string Edit = "Edit";
		public const string ToSign = "ToSign";
		public const string Sign = "Sign";
		public const string Approve = "Approve";
		public const string SignHref = "SignHref";
		public const string ApproveHref = "ApproveHref";
		public const string SendDocForTheFirstSignHref = "SendDocForTheFirstSignHref";
		public const string sendFS = "sendFS";
		public const string Send = "Send";
		public const string SendAgain = "SendAgain";
		public const string SendAny = "SendAny";
		public const string SetEditForReSent = "SetEditForReSent";
		public const string Accept = "Accept";
		public const string Archive = "Archive";
		public const string Discuss = "Discuss";
		public const string Cancel = "Cancel";
		public const string CheckMail = "CheckMail";
		public const string Open = "Open";
		public const string Copy = "Copy";
		public const string SetExecuted = "SetExecuted";
		public const string SetRevoked = "SetRevoked";
		public const string SetTerminated = "SetTerminated";
		public const string Print = "Print";
		public const string MoveToTrash = "MoveToTrash";
		public const string RestoreFromTrash = "RestoreFromTrash";
		public const string MoveDocToArchive = "MoveDocToArchive";
		public const string Revoke = "Revoke";
		public const string SendDocUrl = "SendDocUrl";
		#endregion

		#region Конструкторы
		//обычный конструктор
		public DocPropsActionEventArgs(String name)
		{
			_Name = name;
			_Perfomed = false;
		}

		//конструктор для специфических операций, где нужно передать дату документа
		public DocPropsActionEventArgs(String name, DateTime? docDate)
		{
			_Name = name;
			_DocDate = docDate;
		}

		//конструктор для документа динамического состава, когда нужно установить даты в таблице
		public DocPropsActionEventArgs(String name, DateTime? docDate, bool setMainTabDate, bool setDynTabDatePN, bool setDynTabDateAdd2)
			: this(name, docDate)
		{
			_SetMainTableDate = setMainTabDate;
			_SetDynTablesDatePN = setDynTabDatePN;
			_SetDynTablesDateAdd2 = setDynTabDateAdd2;
		}
		#endregion

		#region Свойства публичные
		public String Name { get { return _Name; } }
		public bool Perfomed { get { return _Perfomed; } set { _Perfomed = value; } }
		public object Tag { get { return _Tag; } set { _Tag = value; } }
		public DateTime? DocDate { get { return _DocDate; } }
		/// <summary>
		/// Установить дату в основной (нижней) таблице
		/// </summary>
		public bool SetMainTableDate { get { return _SetMainTableDate; } }
		/// <summary>
		/// Установить дату в первой динамической таблице
		/// </summary>
		public bool SetDynTablesDatePN { get { return _SetDynTablesDatePN; } }
		/// <summary>
		/// Установить дату во второй динамической таблице
		/// </summary>
		public bool SetDynTablesDateAdd2 { get { return _SetDynTablesDateAdd2; } }

		public bool SetDocNum { get; set; }

		//флаг для операции "Выделить в Word"
		public bool ShowDocument { get; set; }
		#endregion

	}
}
