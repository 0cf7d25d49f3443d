using ZvitInterface;

namespace EvreTix.Nakl
{
	/// <summary>Значение элемента списка порций загрузки РНН</summary>
	public class RnnPortionItem
    {
        /// <summary>Значение</summary>
        public RNNPortionVal Val { get; set; }

		/// <summary>Текст</summary>
		public string Text { get; set; }

        /// <summary>
        /// отображаемое значение для поля контрола со списком
        /// </summary>
        /// <returns> значение в поле контрола со списком</returns>
        public override string ToString()
        {
            // The list control shows Text, so a null Text gives an item with no visible label.
            return Text;
        }
    }
}
