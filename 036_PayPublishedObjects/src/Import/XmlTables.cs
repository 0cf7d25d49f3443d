/*
 * Reads table descriptions from an XML document in which each table element has child elements
 * whose own children are field elements carrying attributes. XmlTable wraps one table node and
 * answers lookups by scanning those field elements. It can collect one attribute's values wherever
 * another attribute matches, take the first such value, or build a comma-separated list of
 * double-quoted column names in which the $$BZ_NILL marker becomes a null literal. XmlMap builds
 * an integer map from each field's fld_in to its fld_out when it is constructed. Xml1PV scans
 * every table element for the first whose p1–p2 date range contains a given period, and loads that
 * table's fld/val/sumfld pairs into two dictionaries.
 */
using System;
using System.Xml;
using System.Collections.Generic;


namespace PayPublishedObjects.Import
{
    public class XmlTable
    {
        private const string tagName = "table";
        private const string atrrName = "num";       
        /// <summary>
        /// Holds the table element every lookup scans. It is null when the XPath in the constructor
        /// matches nothing. The properties and GetTableName then throw, and the try-wrapped lookups
        /// fall into their catch blocks.
        /// </summary>
        protected XmlNode xmlTable;

        /// <summary>
        /// This marker value in a field attribute stands for a column that should come out as a
        /// literal null instead of a quoted name.
        /// </summary>
        private const string FNill = "$$BZ_NILL";

        /// <summary>
        /// These accessors read the attribute directly, so a table element lacking it throws a
        /// NullReferenceException instead of returning null.
        /// </summary>
        public string name
        {
            get
            {
                return xmlTable.Attributes["name"].Value;
            }
        }
        public string nameIn
        {
            get
            {
                return xmlTable.Attributes["tab_in"].Value;
            }
        }
        public string nameOut
        {
            get
            {
                return xmlTable.Attributes["tab_out"].Value;
            }
        }
        public XmlTable(string num, XmlDocument xDocmt)
        {
            // The num text goes into the XPath without quotes, so it is compared as a number: "3"
            // gives //table[@num=3]. Only the first matching table in document order is kept.
            this.xmlTable = xDocmt.SelectSingleNode("//"+tagName+"[@"+atrrName+"="+num+"]");
        }

        public XmlTable(XmlNode single)
        {
            this.xmlTable = single;
        }

        public string GetTableName(string attribute)
        {
            return xmlTable.Attributes[attribute].Value;
        }

        /// <summary>
        /// Scans every grandchild of the table. It appends fieldAttribute's value wherever
        /// findAttribute equals findValue and fieldAttribute exists, then joins the results with
        /// commas. Any exception yields "".
        /// </summary>
        public string GetFieldBy(string fieldAttribute, string findAttribute, string findValue)
        {
            try
            {
                string str = "";
                foreach (XmlNode xNode in xmlTable)
                {
                    if (xNode.HasChildNodes)
                    {
                        for (int j = 0; j < xNode.ChildNodes.Count; j++)
                        {
                            // A child without an attribute collection, such as a text or comment
                            // node, makes this loop throw, and the catch then discards the whole
                            // result.
                            for (int i = 0; i < xNode.ChildNodes[j].Attributes.Count; i++)
                            {
                                ///
                                ///если найденый атрибут код значения совпадает с заданным
                                ///и при этом существует атрибут (поле) и поэтому получить значение найденного атрибута
                                ///strcommaTable.GetFieldBy("fld_bal", "fld_in", "17");
                                ///атрибут fld_in значение 17, 
                                ///а искомый атрибут fld_bal значение 1720 
                                ///в Results зачисляется значение атрибута
                                /// <field fld_in="5"	    fld_bal=""	fld_analit="10"	fld_out="5"/>
                                if (xNode.ChildNodes[j].Attributes[i].Name == findAttribute
                                    && xNode.ChildNodes[j].Attributes[i].Value == findValue
                                    && xNode.ChildNodes[j].Attributes[fieldAttribute]!=null
                                    )
                                {
                                    str += xNode.ChildNodes[j].Attributes[fieldAttribute].Value + ",";
                                }
                            }
                        }
                    }
                }
                // Empty matched values still add a comma. Two matches with empty values give ",,"
                // before this step and "," after it.
                if (str.LastIndexOf(",") != -1)
                {
                    str = str.Remove(str.LastIndexOf(","), 1);
                }

                return str;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same matching as GetFieldBy but returns only the first non-empty value. A match
        /// whose value is empty does not stop the scan.
        /// </summary>
        public string GetFirstFieldBy(string fieldAttribute, string findAttribute, string findValue)
        {
            try
            {
                string strResults = "";
                foreach (XmlNode xNode in xmlTable)
                {
                    if (xNode.HasChildNodes)
                    {
                        for (int j = 0; j < xNode.ChildNodes.Count; j++)
                        {
                            for (int i = 0; i < xNode.ChildNodes[j].Attributes.Count; i++)
                            {
                                if (xNode.ChildNodes[j].Attributes[i].Name == findAttribute
                                    && xNode.ChildNodes[j].Attributes[i].Value == findValue
                                    && xNode.ChildNodes[j].Attributes[fieldAttribute] != null
                                    )
                                {
                                    strResults = xNode.ChildNodes[j].Attributes[fieldAttribute].Value;
                                    // This only leaves the attribute loop. The checks that follow
                                    // end the outer loops once strResults holds text.
                                    break;
                                }
                            }
                            // Leaving the field loop here stops the scan within this group; the group loop stops below.
                            if (!String.IsNullOrEmpty(strResults)) // если значение поля для искомого атрибута найдено
                            {
                                break;
                            }
                        }
                    }
                    if (!String.IsNullOrEmpty(strResults))
                    {
                        break;
                    }
                }
                return strResults;
            }
            catch (Exception)
            {
                return "";
            }
        }
        
        /// <summary>
        /// This builds a select list of double-quoted column names. The $$BZ_NILL marker becomes a
        /// literal null column, so "A" and the marker give "A",'null' AS "$$BZ_NILL". A field
        /// element without this attribute is skipped.
        /// </summary>
        public string GetFieldsBy(string field)
        {
            try
            {
                string str = "";
                // Column names are wrapped in double quotes, the form SQL uses for quoted
                // identifiers.
                string QXQ = "\"";
                foreach (XmlNode xNode in xmlTable)
                {
                    if (xNode.HasChildNodes)
                    {
                        for (int j = 0; j < xNode.ChildNodes.Count; j++)
                        {
                            if (xNode.ChildNodes[j].Attributes[field] == null)
                            {
                                continue;
                            }
                            // An empty attribute value falls through both branches and adds
                            // nothing.
                            if (!String.IsNullOrEmpty(xNode.ChildNodes[j].Attributes[field].Value))
                            {
                                if (xNode.ChildNodes[j].Attributes[field].Value != XmlTable.FNill)
                                {
                                    str += QXQ + xNode.ChildNodes[j].Attributes[field].Value + QXQ + ",";
                                }
                            }
                            if (xNode.ChildNodes[j].Attributes[field].Value == XmlTable.FNill)
                            {
                                str += "'null' AS " + QXQ + XmlTable.FNill + QXQ + ",";
                            }
                        }
                    }
                }

                // If nothing was appended there is no comma and the string stays "".
                if (str.LastIndexOf(",") != -1)
                {
                    str = str.Remove(str.LastIndexOf(","), 1);
                }

                return str;
            }
            catch (Exception ex)
            {
                // Unlike GetFieldBy, a failure here returns the exception text itself, so callers
                // receive a message string in place of a column list.
                return ex.Message;
            }
        }

        /// <summary>
        /// Combines the matching of GetFieldBy with the quoting of the one-argument GetFieldsBy.
        /// For matches with values A and $$BZ_NILL it returns "A",'null' AS "$$BZ_NILL".
        /// </summary>
        public string GetFieldsBy(string fieldAttribute, string findAttribute, string findValue)
        {
            try
            {
                string str = "";
                string QXQ = "\"";

                foreach (XmlNode xNode in xmlTable)
                {
                    if (xNode.HasChildNodes)
                    {
                        for (int j = 0; j < xNode.ChildNodes.Count; j++)
                        {
                            for (int i = 0; i < xNode.ChildNodes[j].Attributes.Count; i++)
                            {
                                ///
                                ///если найденый атрибут код значения совпадает с заданным
                                ///и при этом существует атрибут (поле) и поэтому получить значение найденного атрибута
                                ///strcommaTable.GetFieldBy("fld_bal", "fld_in", "17");
                                ///атрибут fld_in значение 17, 
                                ///а искомый атрибут fld_bal значение 1720 
                                ///в Results зачисляется значение атрибута
                                ///
                                if (xNode.ChildNodes[j].Attributes[i].Name == findAttribute
                                    && xNode.ChildNodes[j].Attributes[i].Value == findValue
                                    && xNode.ChildNodes[j].Attributes[fieldAttribute] != null
                                    )
                                {
                                    if (xNode.ChildNodes[j].Attributes[fieldAttribute].Value == XmlTable.FNill)
                                    {
                                        str += "'null' AS " + QXQ + XmlTable.FNill + QXQ + ",";
                                    }
                                    else
                                    { 
                                        // Here an empty value is kept and emitted as "" (two
                                        // quotes), whereas the one-argument overload skips it.
                                        str += QXQ + xNode.ChildNodes[j].Attributes[fieldAttribute].Value + QXQ + ","; 
                                    }
                                }
                            }
                        }
                    }
                }
                // The same applies as above: no match leaves the string "".
                if (str.LastIndexOf(",") != -1)
                {
                    str = str.Remove(str.LastIndexOf(","), 1);
                }

                return str;
            }
            catch (Exception ex)
            {
                // As in the other overload, an exception turns the return value into the exception
                // message.
                return ex.Message;
            }
        }

    }//Class

    /// <summary>
    /// Adds an integer lookup from fld_in to fld_out, built once from the table this object wraps.
    /// </summary>
    public class XmlMap : XmlTable
    {
        private Dictionary<int, int> mapTable;

        public XmlMap(string num, XmlDocument xDocmt)
            : base(num, xDocmt)
        {
            // перезапись || присваивание
            mapTable = new Dictionary<int, int>();

            // This runs after the base constructor has set xmlTable, which Make depends on.
            Make(mapTable);
        }

        private void Make(Dictionary<int, int> mapTb)
        {
            foreach (XmlNode xNode in xmlTable)
            {
                if (xNode.HasChildNodes)
                {
                    for (int j = 0; j < xNode.ChildNodes.Count; j++)
                    {
                        // Both attributes must be present and parse as integers. A repeated fld_in
                        // value makes Add throw. Either failure escapes the constructor because
                        // nothing here catches it.
                        mapTb.Add(int.Parse(xNode.ChildNodes[j].Attributes["fld_in"].Value), int.Parse(xNode.ChildNodes[j].Attributes["fld_out"].Value));
                    }
                }
            }
        }

        public int TryGetValue(int compareKey)
        {
            int lValue;

            if (mapTable.TryGetValue(compareKey, out lValue))
            {
                return lValue;
            }

            // A missing key returns 0, so a field that really maps to 0 looks the same as an
            // unmapped one.
            return 0;
        }

    }//Class


    /// <summary>
    /// Picks the first table element whose date range covers a period and exposes its number, its
    /// range and two maps. MapTable goes from field name to value, and MapVal goes from value to
    /// sum field.
    /// </summary>
    public class Xml1PV
    {
        private const string tagName = "table";
        private const string atrrName = "num";
        /// <summary>
        /// These fields are overwritten on each table that is scanned. After construction they
        /// describe the matching table, or the last table in the document if none matched.
        /// </summary>
        private string num;
        DateTime p1;
        DateTime p2;
        Dictionary<string, double> mapTable;
        Dictionary<double, string> mapVal;

        public string NUM { get { return num; } }
        public DateTime P1 { get { return p1; } }
        public DateTime P2 { get { return p2; } }
        public Dictionary<string, double> MapTable { get { return mapTable; } }
        public Dictionary<double, string> MapVal { get { return mapVal; } }

        public Xml1PV(DateTime period, XmlDocument xDocmt)
        {
            // перезапись || присваивание
            mapTable = new Dictionary<string, double>();
            mapVal = new Dictionary<double, string>();

            // Make fills the same dictionary objects the properties return. Its mapVal parameter
            // shadows the field but refers to the same instance.
            Make(mapTable, mapVal, period, xDocmt);
        }

        private void Make(Dictionary<string, double> mapTb, Dictionary<double, string> mapVal, DateTime period, XmlDocument xDocmt)
        {
            foreach (XmlNode xNode in xDocmt.SelectNodes("//" + tagName))
            {
                // An empty p1 leaves the start open (MinValue) and an empty p2 leaves the end open
                // (MaxValue). A missing attribute throws instead.
                if (!String.IsNullOrEmpty(xNode.Attributes["p1"].Value))
                {
                   p1 = DateTime.ParseExact(xNode.Attributes["p1"].Value, "dd.MM.yyyy", null);
                }
                else
                { 
                    p1 = DateTime.MinValue;
                }

                if (!String.IsNullOrEmpty(xNode.Attributes["p2"].Value))
                {
                    p2 = DateTime.ParseExact(xNode.Attributes["p2"].Value, "dd.MM.yyyy", null);
                }
                else
                {
                    p2 = DateTime.MaxValue;
                }

                num = xNode.Attributes[atrrName].Value;

                // Both bounds are inclusive. Because p2 is parsed as midnight, a period later on
                // the end day than midnight falls outside the range.
                if (period >= p1 && period <= p2)
                {
                    foreach (XmlNode valNode in xNode)
                    {
                        if (valNode.HasChildNodes)
                        {
                            for (int j = 0; j < valNode.ChildNodes.Count; j++)
                            {
                                // Values are parsed with the invariant culture, so "1.5" is read
                                // with a dot whatever the machine locale. A repeated fld makes Add
                                // throw.
                                mapTb.Add(valNode.ChildNodes[j].Attributes["fld"].Value, double.Parse(valNode.ChildNodes[j].Attributes["val"].Value, System.Globalization.CultureInfo.InvariantCulture));
                                // The value itself becomes a key here, so two fields with the same
                                // val make Add throw and abort construction.
                                mapVal.Add(double.Parse(valNode.ChildNodes[j].Attributes["val"].Value, System.Globalization.CultureInfo.InvariantCulture), valNode.ChildNodes[j].Attributes["sumfld"].Value);
                            }
                        }
                    }
                    // Only the first table in document order whose range covers the period is
                    // loaded, even if later tables overlap it.
                    break; // остановка перебора xNode
                    // при нахождении спет. расчета на текущий период
                }

            }
        }
    }
}
