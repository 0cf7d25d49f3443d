// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Collections.Generic;

namespace ScintillaNet
{
    public class IndicatorCollection
    {
        private readonly Dictionary<int, Indicator> _items = new Dictionary<int, Indicator>();

        public Indicator this[int number]
        {
            get
            {
                Indicator i;
                if (!_items.TryGetValue(number, out i)) _items[number] = i = new Indicator(number);
                return i;
            }
        }
    }
}
