/*
 * Parses table descriptions from text held in a string, using TableInfo.LoadFromReader, and
 * exposes the resulting list through Tables.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Report.Info;
using System.IO;
using MELVILIA.Tgr;


namespace MELVILIA.Report.Convertor
{
    public class FldToXML
    {
        private List<TableInfo> prTables;
        public List<TableInfo> Tables
        {
            get { return prTables; }
        }

        /// <summary>
        /// fld_file is the text itself, not a path, because it is wrapped in a StringReader.
        /// </summary>
        public FldToXML(string fld_file)
        {
            TextReader stream = new StringReader(fld_file);
            prTables = TableInfo.LoadFromReader(stream);
            stream.Close();
        }

        private string EscapeString(string str)
        {
            return str.Replace("\"", "&quot;");
        }
    }
}
