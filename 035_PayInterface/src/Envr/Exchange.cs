/*
 * Holds currency rates for one date, parsed from XML whose exchange element has one child element
 * per currency, and converts sums by dividing them by a rate. Each child becomes a Valut that
 * reads its rate, exchangedate, cc, txt and r030 tags and appends a line to its own error text for
 * each missing tag. Lookups scan the list by numeric code or by char code ignoring case. When
 * nothing matches they write LasError and return 0 or an empty string, while the Convert methods
 * throw. LasError holds only the latest message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Xml;
using MELVILIA.Config;

namespace PayInterface.Envr
{
    [Serializable]
    public class Exchange
    {
        public DateTime ExchangeDate   { get; private set; }
        /// <summary>
        /// The XML constructor sets it to the creation time; callers may change it.
        /// </summary>
        public DateTime LastAccess     { get; set; }
        public String LasError { get; private set; }

        private List<Valut> valuts;

        public Exchange(String error, DateTime exchangedate)
        {
            LasError = error;
            valuts = new List<Valut>();
        }
        public Exchange(DateTime exchangedate, String xml)
        {
            ExchangeDate = exchangedate;
            LastAccess = DateTime.Now;

            valuts = new List<Valut>();

            try
            {
                // The string is encoded as code page 1251 bytes before it is loaded.
                XmlElement root = XmlUtils.Load(Encoding.GetEncoding(1251).GetBytes(xml))["exchange"];

                if (root != null)
                {
                    foreach(XmlElement item in root.ChildNodes)
                    {
                        valuts.Add(new Valut(item));
                    }
                }
            }
            catch(Exception ex)
            {
                // Rates parsed before the failure stay in the list.
                LasError = "Помилка завантаження XML-файлу: " + ex.Message;
            }

            // Runs even after a load error, so when no rates were read, this no-rates message for
            // the date replaces the load message.
            if (valuts.Count < 1)
            {
                LasError = "Не знайдено курсу жодної валюти на дату: " + exchangedate.ToString();
            }
        }

        /// <summary>
        /// Divides the sum by the rate: with rate 27.5, a sum of 55 gives 2. A rate of 0, whether
        /// the currency is missing or its rate did not parse, throws instead of dividing.
        /// </summary>
        public void Convert(String valuteName, Double sum, out Double value)
        {
            value = 0;
            Double rate = GetRate(valuteName);

            if (rate != 0)
            {
                value = sum / rate;
            }
            else
            {
                throw new Exception("Курс валюти \"" + valuteName + "\" не знайдено!");
            }
        }
        /// <summary>
        /// Same as the char-code overload, but looks the currency up by numeric code.
        /// </summary>
        public void Convert(int codeValute, Double sum, out Double value)
        {
            value = 0;
            Double rate = GetRate(codeValute);
            
            if (rate != 0)
            {
                value = sum / rate;
            }
            else
            {
                throw new Exception("Курс валюти під кодом \"" + codeValute.ToString() + "\" не знайдено!");
            }
        }

        /// <summary>
        /// Returns the rate of the first currency whose char code matches ignoring case, or 0 with
        /// LasError set when none does.
        /// </summary>
        public Double GetRate(String charcode)
        {
            Double rate = 0;

            Valut currValute = null;

            foreach (Valut iValut in valuts)
            {
                if (iValut.Charcode.ToUpper() == charcode.ToUpper())
                {
                    currValute = iValut;
                    rate = currValute.Rate;
                    break;
                }
            }

            if (currValute == null)
            {
                LasError = "Валюту під чаркодом \"" + charcode + "\" не знайдено!";
            }

            return rate;
        }
        /// <summary>
        /// The first currency with the matching numeric code wins.
        /// </summary>
        public Double GetRate(int codeValut)
        {
            Valut currValute = null;

            foreach (Valut iValut in valuts)
            {
                if (iValut.Code == codeValut)
                {
                    currValute = iValut;
                    break;
                }
            }

            if (currValute == null)
            {
                LasError = "Валюта під кодом \"" + codeValut.ToString() + "\" не знайдено!";
                return 0;
            }

            return currValute.Rate;
        }

        /// <summary>
        /// An empty result sets LasError, whether no code matched or the matching entry has an
        /// empty char code.
        /// </summary>
        public String GetValuteCharcode(int codeValut)
        {
            String result = "";

            foreach (Valut iValut in valuts)
            {
                if (iValut.Code == codeValut)
                {
                    result = iValut.Charcode;
                    break;
                }
            }

            if(String.IsNullOrEmpty(result))
            {
                LasError = "Чаркод валюти під кодом \"" + codeValut.ToString() + "\" не знайдено!";
            }

            return result;
        }
        public String GetValuteName(int codeValut)
        {
            String result = "";

            foreach (Valut iValut in valuts)
            {
                if (iValut.Code == codeValut)
                {
                    result = iValut.Name;
                    break;
                }
            }

            if (String.IsNullOrEmpty(result))
            {
                LasError = "Назву валюти під кодом \"" + codeValut.ToString() + "\" не знайдено!";
            }

            return result;
        }
        public String GetValuteName(String charcode)
        {
            String result = "";

            foreach (Valut iValut in valuts)
            {
                if (iValut.Charcode.ToUpper() == charcode.ToUpper())
                {
                    result = iValut.Name;
                    break;
                }
            }

            if (String.IsNullOrEmpty(result))
            {
                LasError = "Назву валюти під чаркодом \"" + charcode + "\" не знайдено!";
            }

            return result;
        }
    }

    /// <summary>
    /// One currency entry read from an XML element. Each missing tag appends a line to LasError,
    /// and the field that tag would fill keeps its default of 0, null or DateTime.MinValue.
    /// </summary>
    [Serializable]
    class Valut
    {
        private Double  _rate;
        private int     _code;
        private String  _cc;
        private String  _name;

        private DateTime _exchangedate;

        public  int     Code            { get { return _code; } private set { _code = value; } }
        public  String  Charcode        { get { return _cc; }   private set { _cc = value; } }
        public  String  Name            { get { return _name; } private set { _name = value; } }

        public  Double  Rate            { get { return _rate; } private set { _rate = value; } }

        public  String  LasError        { get; private set; }

        public Valut(XmlElement e)
        {
            XmlElement _item;

            _item = e["rate"];
            if (_item != null)
            {
                // Swaps ',' for '.' and parses with the invariant culture, so the value parses
                // the same on every machine; an unparsable rate stays 0.
                Double.TryParse(_item.InnerText.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _rate);
            }
            else
            {
                LasError += ErrorParam("rate");
            }

            _item = e["exchangedate"];
            if (_item != null)
            {
                // Parsed with the current culture, unlike the rate; a failed parse leaves
                // DateTime.MinValue.
                DateTime.TryParse(_item.InnerText, out _exchangedate);
            }
            else
            {
                LasError += ErrorParam("exchangedate");
            }

            _item = e["cc"];
            if (_item != null)
            {
                _cc = _item.InnerText;
            }
            else
            {
                LasError += ErrorParam("cc");
            }

            _item = e["txt"];
            if (_item != null)
            {
                _name = _item.InnerText;
            }
            else
            {
                LasError += ErrorParam("txt");
            }

            _item = e["r030"];
            if (_item != null)
            {

                // This code is what the int lookups match on; an unparsable value leaves 0.
                int.TryParse(_item.InnerText, out _code);
            }
            else
            {
                LasError += ErrorParam("r030");
            }
        }        

        /// <summary>
        /// Message for one missing tag, ending in a newline so that several messages append as
        /// separate lines.
        /// </summary>
        private String ErrorParam(String nameParam)
        {
            return String.Format("Дні під тегом \"{0}\" не знайдено у XML{1}", nameParam, Environment.NewLine);
        }
    }
}
