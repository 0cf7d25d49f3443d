using System;
using System.Collections.Generic;

namespace MELVILIA.Report.Control
{
	/// <summary>
	/// Клас, за допомогою якого можна передавати дані у форму для
	/// противоправильного відображення таблиць.
	/// </summary>
	public class ReportAddSection
	{
		private string _Name;
		
		/// <summary>
		/// Назва секції звітів: pg_HEADER, pg_LVE_CAP, pg_SUMMARY  
		/// </summary>
		public string Name 
		{ 
			get{ return _Name; }
			// Name is not checked; any string, including null, is accepted.
			set	{ _Name = value; } 
		}

		private List<string>	_Captions;
		/// <summary>
		/// Масив з заогловками стовпців у таблиці звіту
		/// </summary>
		public List<string> Captions { get { return _Captions; }}
		
		private List<string>	_ContentItems;
		/// <summary>
		/// Масив зі значеннями комірок
		/// </summary>
		public List<string> ContentItems { get { return _ContentItems; }}

		/// <summary>
		/// Конструктор, у якому вказуються відповідні масиви даних
		/// **параметри є обовязкові**
		/// </summary>
		public ReportAddSection(List<string> capts, List<string> items)
		{
			// Null lists and lists of different lengths are rejected, so each caption always has
			// exactly one matching value at the same index.
			if (capts == null || items == null || capts.Count != items.Count)
			{
				throw new ArgumentException("capts and items counts must be equals");
			}
			// The lists are kept by reference, so later changes by the caller to either list show
			// up here and can break the equal-count rule.
			_Captions = capts;
			_ContentItems = items;
		}
	}

	/// <summary>
	/// With the parameterless constructor, DocumentData and Sections start as null and
	/// CreateDocument starts as false.
	/// </summary>
	public class ReportAddInfo
	{
		/// <summary>
		/// Чи створювати з нуля документ (true) або використовувати існуючий (false)
		/// </summary>
		public bool CreateDocument { get; set; }

		/// <summary>
		/// Дані документу у масиві байтів
		/// </summary>
		public byte[] DocumentData { get; set; }

		/// <summary>
		/// Додаткова інформація для доповнення документу Секції можуть бути різними
		/// </summary>
		public List<ReportAddSection> Sections { get; set; }

		public ReportAddInfo()
		{
		}
	}
}
