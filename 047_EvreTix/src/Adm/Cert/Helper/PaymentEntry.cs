/*
 * Holds one payment record built from text fields. Only the date is parsed; the sum and every
 * other field are kept exactly as the strings given.
 */
using System;

namespace EvreTix.Adm.Cert.Helper
{
    public class PaymentEntry
    {
        public string id { get; set; }
        public DateTime date { get; set; }
        public string sum { get; set; }
        public string assign { get; set; }
        public string bill { get; set; }
        public string edrpou { get; set; }
        public string name { get; set; }
        public int? payment_type { get; set; }

        public PaymentEntry(string id, string Date, string sum, string assign, string bill, string edrpou, string name, int? payment_type)
        {
            this.id = id;
            // TryParse reads the text using the current culture. If the text is null or cannot be
            // parsed, date keeps its default value, DateTime.MinValue, and no exception is thrown.
            if (DateTime.TryParse(Date, out DateTime dt))
            {
                date = dt;
            }
            this.sum = sum;
            this.assign = assign;
            this.bill = bill;
            this.edrpou = edrpou;
            this.name = name;
            this.payment_type = payment_type;
        }
    }
}
