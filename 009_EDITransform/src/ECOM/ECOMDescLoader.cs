/*
 * Reads the ECOM document descriptions from an XML resource embedded in the assembly, once per
 * process, and keeps them in a dictionary keyed by document name. LoadDesc looks one description
 * up and GetDocs lists the names; both call Initialize first. Initialize uses double-checked
 * locking and fills a local dictionary, which it publishes only after every document has parsed. A
 * malformed resource therefore throws on each call and never leaves a partial map behind. A name
 * that isn't in the map raises EEDIDocNotSupportedException with ECOM as the provider.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Document.EDI;
using System.Xml;
using MELVILIA.Config;

namespace EDITransform.ECOM
{
    static class ECOMDescLoader
    {
        /// <summary>
        /// Null until Initialize completes. After that it holds every description, keyed by its
        /// name attribute, and is never reassigned.
        /// </summary>
        private static Dictionary<String, EDITransformDoc> _Descs;

        /// <summary>
        /// Fails with EEDIDocNotSupportedException when docName matches no description. Lookup uses
        /// the default case-sensitive string comparison.
        /// </summary>
        public static void LoadDesc(String docName, out EDITransformDoc toDoc)
        {
            Initialize();

            EDITransformDoc res;
            if (_Descs == null ||
                !_Descs.TryGetValue(docName, out res))
                throw new EEDIDocNotSupportedException()
                {
                    Provider = EDIProviders.ECOM.ToString(),
                    Doc = docName
                };

            // The caller receives res.Clone() and never the cached instance itself.
            toDoc = res.Clone();
        }

        /// <summary>
        /// Builds a new list on each call in the dictionary's enumeration order, so callers may
        /// change it freely.
        /// </summary>
        public static List<String> GetDocs()
        {
            List<String> ret = new List<string>();

            Initialize();

            foreach (var kp in _Descs)
                ret.Add(kp.Key);

            return ret;
        }

        private static void Initialize()
        {
            // Fast path once loaded, so later calls skip the lock.
            if (_Descs != null) return;
            // Locks on the type object. The second null check below stops a thread that waited for
            // the lock from parsing the resource again.
            lock (typeof(ECOMDescLoader))
            {
                if (_Descs != null) return;

                XmlDocument doc;
                // Filled locally and assigned to _Descs only at the end. If parsing throws, _Descs
                // stays null and the next call retries the whole load.
                Dictionary<String, EDITransformDoc> descs = new Dictionary<string, EDITransformDoc>();

                // The name must match the embedded resource's namespace-qualified name exactly.
                // GetManifestResourceStream returns null when no such resource exists.
                using (var strm = typeof(ECOMDescLoader).Assembly.GetManifestResourceStream(
                    "EDITransform.ECOM.ecomdocs.xml"))
                    doc = XmlUtils.Load(strm);

                // Each documents/document element becomes one EDITransformDoc. A missing name
                // attribute makes Attributes["name"] null, so reading Value throws and the load
                // aborts.
                foreach (XmlNode dN in doc.SelectNodes("documents/document"))
                {
                    EDITransformDoc trnDoc = new EDITransformDoc();

                    trnDoc.Name = dN.Attributes["name"].Value;

                    XmlNodeList tabFlds = dN.SelectNodes("tables/table");
                    // Tables stays unset when the document has no table elements. FindTable in
                    // ECOMTransformBase checks for that null.
                    if (tabFlds != null && tabFlds.Count > 0)
                    {
                        trnDoc.Tables = new List<EDITransformTable>();
                        
                        foreach (XmlNode tabFldN in tabFlds)
                        {
                            EDITransformTable trnTable = new EDITransformTable();

                            // Both num and desc are required. A non-numeric num throws
                            // FormatException from Int32.Parse and aborts the whole load.
                            trnTable.TableNum = Int32.Parse(tabFldN.Attributes["num"].Value);
                            trnTable.Description = tabFldN.Attributes["desc"].Value;

                            trnDoc.Tables.Add(trnTable);
                        }
                    }

                    tabFlds = dN.SelectNodes("fields/field");
                    if (tabFlds != null && tabFlds.Count > 0)
                    {
                        trnDoc.Fields = new List<EDITransformField>();

                        foreach (XmlNode fldN in tabFlds)
                        {
                            EDITransformField trnFld = new EDITransformField();

                            // xmlPath is required. tableNum, description, dataType and maxLength
                            // are optional and keep the field's default values when absent.
                            trnFld.XmlPath = fldN.Attributes["xmlPath"].Value;
                            XmlNode attrN = fldN.Attributes.GetNamedItem("tableNum");
                            if (attrN != null) trnFld.TableNum = Int32.Parse(attrN.Value);
                            attrN = fldN.Attributes.GetNamedItem("description");
                            if (attrN != null) trnFld.Description = attrN.Value;
                            attrN = fldN.Attributes.GetNamedItem("dataType");
                            // The attribute text must equal an EDIFieldDataType member name
                            // exactly, such as "decimal" or "Int64", because Enum.Parse is
                            // case-sensitive here.
                            if (attrN != null) trnFld.DataType = (EDIFieldDataType)Enum.Parse(typeof(EDIFieldDataType), 
                                attrN.Value);
                            attrN = fldN.Attributes.GetNamedItem("maxLength");
                            if (attrN != null) trnFld.MaxLength = Int32.Parse(attrN.Value);

                            trnDoc.Fields.Add(trnFld);
                        }
                    }

                    // A duplicate document name makes Dictionary.Add throw ArgumentException,
                    // which aborts the load.
                    descs.Add(trnDoc.Name, trnDoc);
                }

                _Descs = descs;
            }
        }
    }
}
