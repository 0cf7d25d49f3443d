/*
 * Holds procuration search criteria and converts them to and from an XML fragment with a PROCU
 * root. ToString writes every field except CardCode as a child element, and Parse reads those
 * elements back into the same fields. A round trip turns null strings into empty ones and drops
 * the sub-second part of dates.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using MELVILIA.Config;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class Procuration
    {
        public long CardCode;
        public string RcvEdrpou;
        public string RcvName;
        public string IncProcurationNum;
        public DateTime EndDateRngStart;
        public DateTime EndDateRngEnd;
        public DateTime RcpDateRngStart;
        public DateTime RcpDateRngEnd;
        public string ProcurationPers;
        public string AttireNum;

        /// <summary>
        /// WriteElementString with a null value writes an empty element, which Parse reads back as
        /// an empty string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            using (var xw = XmlWriter.Create(sb))
            {
                xw.WriteStartElement("PROCU");
                xw.WriteElementString("RCVEDRPOU", RcvEdrpou);
                xw.WriteElementString("RCVNAME", RcvName);
                xw.WriteElementString("INCPROCNUM", IncProcurationNum);
                // The invariant culture gives a fixed month/day/year pattern that DateTime.Parse
                // with the same culture accepts on any machine. Seconds are the finest unit kept.
                xw.WriteElementString("ENDDATE1", EndDateRngStart.ToString(CultureInfo.InvariantCulture));
                xw.WriteElementString("ENDDATE2", EndDateRngEnd.ToString(CultureInfo.InvariantCulture));
                xw.WriteElementString("DOCDATE1", RcpDateRngStart.ToString(CultureInfo.InvariantCulture));
                xw.WriteElementString("DOCDATE2", RcpDateRngEnd.ToString(CultureInfo.InvariantCulture));
                xw.WriteElementString("PROCPERS", ProcurationPers);
                xw.WriteElementString("ATTIRENUM", AttireNum);
                xw.WriteEndElement();
            }
            return sb.ToString();
        }
        /// <summary>
        /// Sets only the fields whose elements appear; nothing is reset first, so the other fields
        /// keep their current values. Any exception, such as malformed XML or a date that does not
        /// parse, is swallowed and leaves the fields already set.
        /// </summary>
        public void Parse(string str)
        {
            try
            {
            var sr = new StringReader(str);
            using (var sm = XmlUtils.CreateReader(sr))
                {
                bool readElement = false;
                // ReadElementContentAsString leaves the reader on the next node, so readElement
                // skips the following Read to avoid stepping over it. Trace for
                // <PROCU><RCVNAME>X</RCVNAME><ATTIRENUM>7</ATTIRENUM></PROCU>: PROCU hits default,
                // and Read moves to RCVNAME. After it is read, the reader already sits on
                // ATTIRENUM. The closing PROCU is not an element, so Read runs and returns false.
                while (readElement || sm.Read())
                {
                        if (sm.NodeType != XmlNodeType.Element) { readElement = false; continue; }
                        readElement = true;             // Элемент уже прочитан, читать не надо
                        switch (sm.Name)
                        {
                            case "RCVEDRPOU":
                                RcvEdrpou = sm.ReadElementContentAsString();
                                break;
                            case "RCVNAME":
                                RcvName = sm.ReadElementContentAsString();
                                break;
                            case "INCPROCNUM":
                                IncProcurationNum = sm.ReadElementContentAsString();
                                break;
                            case "ENDDATE1":
                                EndDateRngStart = DateTime.Parse(sm.ReadElementContentAsString(), CultureInfo.InvariantCulture);
                                break;
                            case "ENDDATE2":
                                EndDateRngEnd = DateTime.Parse(sm.ReadElementContentAsString(), CultureInfo.InvariantCulture);
                                break;
                            case "DOCDATE1":
                                RcpDateRngStart = DateTime.Parse(sm.ReadElementContentAsString(), CultureInfo.InvariantCulture);
                                break;
                            case "DOCDATE2":
                                RcpDateRngEnd = DateTime.Parse(sm.ReadElementContentAsString(), CultureInfo.InvariantCulture);
                                break;
                            case "PROCPERS":
                                ProcurationPers = sm.ReadElementContentAsString();
                                break;
                            case "ATTIRENUM":
                                AttireNum = sm.ReadElementContentAsString();
                                break;
                            // Unknown elements, the PROCU root among them, clear the flag so the
                            // next Read moves into their children.
                            default:
                                readElement = false;
                            break;
                        }
                    }
                }
            }
            catch { }
        }
    }
}
