/*
 * Holds one exported document's character code, name and control sum, set once through the
 * constructor.
 */
using System;

namespace EvreTix.Issuers
{
    class DocInfo
    {
        public String CharCode { get; set; }
        public String Name { get; set; }
        public decimal Rep_KS { get; set; }

        public DocInfo(string charcode, string name, decimal rep_ks)
        {
            CharCode = charcode;
            Name = name;
            Rep_KS = rep_ks;
        }
    }
}
