using System;
using System.Reflection;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Предназначен для получения фильтра по подсистеме XC 
	/// </summary>
	[Serializable]
	public class ZSubSysFilter
	{
		/// <summary>
		/// Фильтр по подсистеме
		/// </summary>
		private ZDataset _filtDS;
		/// <summary>
		/// Код подсистемы, по которой получается фильтр
		/// </summary>
		private string subsystem;

		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="SubSystem">Код подсистеме</param>
		public ZSubSysFilter(string SubSystem)
		{
			subsystem = SubSystem;

			// The filter is fetched once in the constructor; a result that is not a ZDataset
			// leaves it null.
			_filtDS = ZApplication.InvokeMethod("ZvitClientInterface.dll", "ZvitClientInterface.Interop1C.FilterDispatcher", "GetFilter", BindingFlags.InvokeMethod, new object[] { subsystem }) as ZDataset;
		}

		/// <summary>
		/// Метод возвращает фильтр по подсистеме XC в виде IDataSet.
		/// </summary>
		/// <returns></returns>
		public ZDataset GetFilter()
		{
			return _filtDS;
		}

		/// <summary>
		/// Вызывает загрузку указанного фильтра в окно в Конфигураторе.
		/// </summary>
		public void ApplyFilter()
		{
			// Uses the subsystem code stored by the constructor.
			ZApplication.InvokeMethod("ZvitClientInterface.dll", "ZvitClientInterface.Interop1C.FilterDispatcher", "ApplyFilter", BindingFlags.InvokeMethod, new object[] { subsystem });
		}
	}
}
