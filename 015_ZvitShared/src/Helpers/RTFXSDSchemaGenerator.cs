/*
 * Builds the XSD text of a template's fields and tables into a string with an XmlWriter.
 * GenerateSchema first asks ShownFields for the field names of the designer's text; a null set
 * means no filtering. Each top-level property is written by WriteProperty, which recurses into a
 * table's columns and takes simple types from XmlType. The template and text given to the
 * constructor are only read, so GenerateSchema can be called again.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using MELVILIA.Document.MetaInfo;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The XSD schema of a primary document's template, kept with the template (RDTEMPLATE.RTFXSD) and shown in the
    /// designer: the document an element named by the template's code, each field an element of the XML type of its
    /// kind, each table an element repeating its rows with the row's fields. With the designer's text, only the fields
    /// and tables that the text shows are written.
    /// </summary>
    public class RTFXSDSchemaGenerator
    {
        /// <summary>
        /// The prefix xs is bound to this namespace on the schema element, which the "xs:" type
        /// values written later depend on.
        /// </summary>
        private const string Xs = "http://www.w3.org/2001/XMLSchema";

        private readonly ZRTFTemplateImplData _Template;
        private readonly TXTextControl.TextControl _Text;

        public RTFXSDSchemaGenerator(ZRTFTemplateImplData template, TXTextControl.TextControl text)
        {
            _Template = template;
            _Text = text;
        }

        public string GenerateSchema()
        {
            // A null set writes every property. A text with no fields gives an empty set, so no
            // property is written.
            HashSet<string> shown = ShownFields();
            StringBuilder result = new StringBuilder();
            using (XmlWriter xml = XmlWriter.Create(new StringWriter(result), new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false }))
            {
                xml.WriteStartElement("xs", "schema", Xs);
                xml.WriteAttributeString("elementFormDefault", "qualified");
                xml.WriteStartElement("element", Xs);
                // The root element is named by the template's CharCode, or "DOCUMENT" when that
                // code is empty.
                xml.WriteAttributeString("name", string.IsNullOrEmpty(_Template.CharCode) ? "DOCUMENT" : _Template.CharCode);
                xml.WriteStartElement("complexType", Xs);
                xml.WriteStartElement("sequence", Xs);
                // With no RtfDocTmpl the schema still comes back, with an empty root sequence.
                if (_Template.RtfDocTmpl != null)
                {
                    foreach (PropertyInfo info in _Template.RtfDocTmpl.Class.Properties)
                    {
                        // A table is kept when its own name or any of its columns is shown. Once
                        // kept, WriteProperty writes all its columns, shown or not.
                        if (shown != null && !shown.Contains(info.Name) && !IsShownTable(info, shown))
                            continue;
                        WriteProperty(xml, info);
                    }
                }
                // These four closes end sequence, complexType, element and schema, matching the
                // four opens above.
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
            }
            // The writer is disposed at the end of the using block, which flushes it, so the
            // builder is read only after that block.
            return result.ToString();
        }

        /// <summary>The names of the |NAME| fields of the designer's text, or null when no text is given.</summary>
        private HashSet<string> ShownFields()
        {
            if (_Text == null)
                return null;
            HashSet<string> names = new HashSet<string>();
            foreach (TXTextControl.TextField field in _Text.TextFields)
                names.Add(RtfFieldsHelper.RemoveLeftAndRightCharField(string.IsNullOrEmpty(field.Name) ? field.Text : field.Name));
            return names;
        }

        private static bool IsShownTable(PropertyInfo info, HashSet<string> shown)
        {
            if (info.Type != TypeProperty.Table)
                return false;
            // Only a table's direct columns are checked; a table nested inside a column is not
            // searched.
            foreach (PropertyInfo column in info.PropertyTable)
            {
                if (shown.Contains(column.Name))
                    return true;
            }
            return false;
        }

        private static void WriteProperty(XmlWriter xml, PropertyInfo info)
        {
            xml.WriteStartElement("element", Xs);
            xml.WriteAttributeString("name", info.Name);
            // A table becomes an optional element holding ROW, repeated from zero to unbounded.
            // Each column is written by recursion, so a nested table nests the same way.
            if (info.Type == TypeProperty.Table)
            {
                xml.WriteAttributeString("minOccurs", "0");
                xml.WriteStartElement("complexType", Xs);
                xml.WriteStartElement("sequence", Xs);
                xml.WriteStartElement("element", Xs);
                xml.WriteAttributeString("name", "ROW");
                xml.WriteAttributeString("minOccurs", "0");
                xml.WriteAttributeString("maxOccurs", "unbounded");
                xml.WriteStartElement("complexType", Xs);
                xml.WriteStartElement("sequence", Xs);
                foreach (PropertyInfo column in info.PropertyTable)
                    WriteProperty(xml, column);
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndElement();
                // Five closes, matching the five opens of the table branch.
                xml.WriteEndElement();
            }
            else
            {
                xml.WriteAttributeString("type", "xs:" + XmlType(info.Type));
                // Every simple field is optional, so a document may leave it out.
                xml.WriteAttributeString("minOccurs", "0");
            }
            xml.WriteEndElement();
        }

        private static string XmlType(TypeProperty type)
        {
            switch (type)
            {
                case TypeProperty.typeLong: return "long";
                case TypeProperty.typeFloat:
                // Both float and decimal-as-text kinds map to decimal. Any kind not listed falls
                // to string.
                case TypeProperty.typeDecimalAsText: return "decimal";
                case TypeProperty.typeBool: return "boolean";
                case TypeProperty.typeDate: return "date";
                case TypeProperty.typeTime: return "time";
                case TypeProperty.typeDateTime: return "dateTime";
                default: return "string";
            }
        }
    }
}
