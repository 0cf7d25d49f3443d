using System;
using MELVILIA.Config;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Класс работы с первичным документом
	/// </summary>
	[Serializable]
	public class ZPacketDoc
	{
		/// <summary>
		/// Ссылка на класс Первичных документов
		/// </summary>
		internal static IPacketDocVB _PDocImpl = MELVILIAEnvironment.GetObject<IPacketDocVB>();

		/// <summary>
		/// Добавление родительского первичного документа и дочерного первичного документа.
		/// </summary>
		/// <param name="parentExDocID">Внешний идентификатор родительского первичного документа</param>
		/// <param name="childExDocID">Внешний идентификатор дочернего первичного документа</param>
		/// <returns>0 - успешно</returns>
		public int Add(string parentExDocID, string childExDocID)
		{
			// Passes the service's result code through unchanged.
			return _PDocImpl.Add(parentExDocID, childExDocID);
		}
	}
}
