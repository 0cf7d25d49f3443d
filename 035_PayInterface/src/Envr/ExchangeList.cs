/*
 * Holds a list of Exchange rate sets, created empty, plus a settable error message.
 */
using PayData;
using System;
using System.Collections.Generic;

namespace PayInterface.Envr
{
    [Serializable]
    public class ExchangeList
    {
        public String LasError { get; set; }
        public List<Exchange> _ExchangeList { get; set; }

        public ExchangeList()
        {
            _ExchangeList = new List<Exchange>();
        }
    }
}
