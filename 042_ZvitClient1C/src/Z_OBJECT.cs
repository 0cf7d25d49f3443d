/*
 * COM-facing data holders for the 1C link: firm lists of a 1C database and report detail lists.
 * Zvit1CRepDetails collects header, row and footer entries into one List<IDetail1C> in call order.
 * Each entry's Kind tells which of the three it is.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using ZvitClientInterface;
using ZvitClientInterface.Interop1C;

namespace ZvitClient1C
{
	#region Данные по фирмам
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Zvit1CFirmObject
	{
		public string EDRPOU { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// The parameterless constructor lets COM clients create the object and fill the properties
		/// afterwards.
		/// </summary>
		public Zvit1CFirmObject() { }
		public Zvit1CFirmObject(string edrpou, string name)
		{
			EDRPOU = edrpou;
			Name = name;
		}
	}
	#endregion
	#region Информация об 1С-БД
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Zvit1CDBInfoObject
	{
		/// <summary>
		/// Hidden from COM because a generic list cannot cross the COM boundary; COM clients add
		/// entries through AddFirm instead.
		/// </summary>
		[ComVisible(false)]
		public List<Zvit1CFirmObject> Firms { get { return _Firms; } }
		private List<Zvit1CFirmObject> _Firms = new List<Zvit1CFirmObject>();
		[ComVisible(true)]
		public string Name { get; set; }
		[ComVisible(true)]
		public void AddFirm(string edrpou, string name)
		{
			// There is no duplicate check: the same EDRPOU added twice gives two entries, kept in
			// call order.
			Firms.Add(new Zvit1CFirmObject(edrpou, name));
		}
	}
	#endregion
	#region Детализация
	#region Вид детализации
	public class Detail1CHeader : IDetail1CHeader, IDetail1C
    {
		#region IDetail1C Members

		public Detail1CKind Kind
		{
			// Fixed per class, so the shared Details list can be walked by Kind alone.
			get { return Detail1CKind.Header; }
		}

		#endregion

		#region IDetail1CHeader Members

		public string Caption { get; set; }

		#endregion
	}
	public class Detail1CRow : IDetail1CRow, IDetail1C
    {
		#region IDetail1C Members

		public Detail1CKind Kind
		{
			get { return Detail1CKind.Row; }
		}

		#endregion

		#region IDetail1CRow Members

		public int Id { get; set; }
		public string Caption { get; set; }
		public string Value { get; set; }

		#endregion
	}
	public class Detail1CFooter : IDetail1CFooter, IDetail1C
    {
		#region IDetail1C Members

		public Detail1CKind Kind
		{
			get { return Detail1CKind.Footer; }
		}

		#endregion

		#region IDetail1CFooter Members

		public string Caption { get; set; }

		public string Value { get; set; }

		#endregion
	}
	#endregion

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public class Zvit1CRepDetails : IZvit1CRepDetails
    {
		/// <summary>
		/// Hidden from COM like Firms. COM callers fill the list only through AddHeader, AddRow and
		/// AddFooter, and the list keeps the order of those calls.
		/// </summary>
		[ComVisible(false)]
		public List<IDetail1C> Details { get { return _Details; } }
		private List<IDetail1C> _Details = new List<IDetail1C>();
		/// <summary>
		/// Добавление заголовочного блока в детализацию
		/// </summary>
		/// <param name="caption">Текст заголовка</param>
		[ComVisible(true)]
		public void AddHeader(string caption)
		{
			Detail1CHeader detail = new Detail1CHeader();
			detail.Caption = caption;
			_Details.Add(detail);
		}
		/// <summary>
		/// Добавление строки детализации
		/// </summary>
		/// <param name="id">Номер записи</param>
		/// <param name="caption">Заголовок</param>
		/// <param name="value">Значение</param>
		[ComVisible(true)]
		public void AddRow(int id, string caption, string value)
		{
			Detail1CRow detail = new Detail1CRow();
			// Id is stored as given; nothing checks it against earlier rows for uniqueness or
			// order.
			detail.Id = id;
			detail.Caption = caption;
			detail.Value = value;
			_Details.Add(detail);
		}
		/// <summary>
		/// Добавление итогового блока детализации
		/// </summary>
		/// <param name="caption">Заголовок</param>
		/// <param name="value">Значение</param>
		[ComVisible(true)]
		public void AddFooter(string caption, string value)
		{
			Detail1CFooter detail = new Detail1CFooter();
			detail.Caption = caption;
			detail.Value = value;
			_Details.Add(detail);
		}
	}
	#endregion
}
