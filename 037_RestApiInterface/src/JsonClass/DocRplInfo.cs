using System;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Информация о документе отправителя
	/// </summary>
	[Serializable]
	public class DocRplInfo
	{
		/// <summary>
		/// Принять контрактный документ
		/// </summary>
		public bool Accept { get; set; }
		/// <summary>
		///  Если документ отклоняется то причина  
		/// </summary>
		public string RejectText { get; set; }
	}
}
