/*
 * Carries the settings for an export: input and output column maps, a catalog name, a date range,
 * registration filters, and output format choices (CSV with a delimiter, or Fox format).
 */
using System;
using System.Collections.Generic;

namespace EvreTix.Nakl
{
    public class NaklKVTExpDBFInfo
    {
        public Dictionary<string, string> LstInCols;
        public Dictionary<string, string> LstOutCols;
        public string CatalogName;
        public DateTime DateFrom;
        public DateTime DateTo;
        public bool IsRegistered;
        public bool IsNotRegistered;
        public bool AppendNull;

        public bool IsCSVFormat;
        public string Delimiter;
        public bool UseFoxFormat;

        public NaklKVTExpDBFInfo()
        {
            this.LstInCols = new Dictionary<string, string>();
            this.LstOutCols = new Dictionary<string, string>();
            this.CatalogName = string.Empty;
            // The defaults span 1899-01-01 to 2100-01-01, and only registered records are
            // selected; the format fields keep their language defaults, false and null.
            this.DateFrom = new DateTime(1899, 1, 1);
            this.DateTo = new DateTime(2100, 1, 1);
            this.IsRegistered = true;
            this.IsNotRegistered = false;
            this.AppendNull = false;
        }        
    }
}
