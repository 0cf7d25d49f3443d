using System;
using System.Collections.Generic;


namespace EvreTix.TELDANEX.Package
{
	/// <summary>
	/// Структура представляющая один сформированый документ.
	/// </summary>
	internal class REPSTRUCT
    {
		/// <summary>
		/// имя файла.
		/// </summary>
		public String Filename;
		public string Num; // Номер Формы
		public string Name_Doc;	// Имя формы
		public int CardCode;  // Номер Карточки
		public string FormDate; 
		public int Num_Reg;   // Общий номер регистрации - Индекс в родительском тегите тег - REPSTRRUCT
		public int Lines;   //Количество строк.
		public int Lists;      // Количество Листов.
		public int IDFORM;
		public DateTime crtDate;
		/// <summary>
		/// представляет список Индексов Регистрации формируемых бух. документов.
		/// </summary>
		public List<REPSTRUCT> childList;
		/// <summary>
		/// Every string starts empty and crtDate starts at DateTime.MinValue, so a fresh record has
		/// no null fields; a record with no children still has an empty, non-null childList.
		/// </summary>
		public REPSTRUCT()
		{
			Filename = String.Empty;
			Num = String.Empty;
			Name_Doc = string.Empty;
			FormDate = string.Empty;
			CardCode = 0;
			Num_Reg = 0;
			Lines = 0;
			Lists = 0;
			IDFORM = 0;
			crtDate = new DateTime();
			childList = new List<REPSTRUCT>();
		}
		~REPSTRUCT()
		{
			childList.Clear();
		}
	};
}
