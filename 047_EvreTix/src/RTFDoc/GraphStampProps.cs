using System;
using System.Collections.Generic;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Свойства одного графического штампа.
    /// </summary>
    public class GraphStampProps
    {
        /// <summary>
        /// Позиция печати в секвенции.
        /// </summary>
        public Int32 Pos { get; set; }
        /// <summary>
        /// Тип графического штампа.
        /// </summary>
        public GraphStampKind Kind { get; set; }

        public GraphStampProps(GraphStampKind kind, Int32 position)
        {
            Kind = kind;
            Pos = position;
        }
        /// <summary>
        /// Метод соединяет три проиндексированные последовательности
        /// графических штампов (пример: Служебные печати + Электронные печати + Электронные подписи)
        /// в одну последовательность, в котором печати отсортированы по индексу.
        /// </summary>
        public static List<GraphStampProps> GetThreeListsMerged(List<GraphStampProps> lst1, List<GraphStampProps> lst2, List<GraphStampProps> lst3)
        {
            // Merges the first two lists, then merges that result with the third, so every input
            // must already be ordered by Pos.
            return GetPropSequencesMerged(GetPropSequencesMerged(lst1, lst2), lst3);
        }
        /// <summary>
        /// Метод соединяет две проиндексированные последовательности
        /// графических штампов (пример: Служебные печати + Электронные печати)
        /// в одну последовательность, в котором печати отсортированы по индексу.
        /// </summary>
        public static List<GraphStampProps> GetPropSequencesMerged(List<GraphStampProps> lst1, List<GraphStampProps> lst2)
        {
            // A standard two-pointer merge that runs in one pass and leaves both inputs unchanged.
            // If an input is not sorted by Pos, the output is not sorted either. An empty list
            // simply yields the other list in order, and a null list throws.
            List<GraphStampProps> props = new List<GraphStampProps>();
            Int32 propsNum1 = lst1.Count;
            Int32 propsNum2 = lst2.Count;
            Int32 i = 0; //Счетчик элементов первой последовательности штампов.
            Int32 j = 0; //Счетчик элементов второй последовательности штампов.

            //Перебираем элементы последовательностей штампов и проверяем их индексы.
            //Тот штамп, который имеет наименьший индекс добавляем в выходную последовательность.
            while (i < propsNum1 && j < propsNum2)
            {
                // Strict less-than means that on equal Pos the element from the second list goes
                // first. For example, lst1 {1,3} and lst2 {3} give 1, 3 from lst2, 3 from lst1.
                if (lst1[i].Pos < lst2[j].Pos)
                {
                    props.Add(lst1[i]);
                    i++;
                }
                else
                {
                    props.Add(lst2[j]);
                    j++;
                }
            }
            //Добавляем в конец выходной последовательности остаток первой
            //последовательности.
            while (i < propsNum1)
            {
                props.Add(lst1[i]);
                i++;
            }
            //Добавляем в конец выходной последовательности остаток второй
            //последовательности.
            while (j < propsNum2)
            {
                props.Add(lst2[j]);
                j++;
            }
            return props;
        }
    }
}
