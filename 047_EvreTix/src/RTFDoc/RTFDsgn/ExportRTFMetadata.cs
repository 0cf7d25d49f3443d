using System;
using System.Collections.Generic;

using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

using TXTextControl;

using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// What a template's text shows of its scheme: the names of the fields placed in the text (its text fields, their
    /// marks taken off) and the names of the document's tables placed in it as dynamic tables (a table property whose
    /// "tableid" is the ID of a table of the text). Written from its caller (FormRTFDsgn.14, which keeps the two lists
    /// to light and check the fields of the template).
    /// </summary>
    public class ExportRTFMetadata
    {
        private const string TABLE_ID = "tableid";

        private readonly ZRTFTemplateImplData _Tmpl;
        private readonly TextControl _Tx;

        public ExportRTFMetadata(ZRTFTemplateImplData tmpl, TextControl tx)
        {
            _Tmpl = tmpl;
            _Tx = tx;
        }

        public HashSet<string> GetVisibleFieldsNames()
        {
            HashSet<string> names = new HashSet<string>();
            if (_Tx == null)
                return names;
            foreach (TextField field in _Tx.TextFields)
            {
                string name = RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
                if (!string.IsNullOrEmpty(name))
                    names.Add(name);
            }
            return names;
        }

        public HashSet<string> GetDynamicTablesNames()
        {
            HashSet<string> names = new HashSet<string>();
            RTFDocument doc = _Tmpl?.RtfDocTmpl;
            if (doc == null || _Tx == null)
                return names;
            foreach (PropertyInfo pInfo in doc.Class.Properties)
            {
                PropertyXInfo xInfo = pInfo as PropertyXInfo;
                if (xInfo == null || xInfo.Type != TypeProperty.typeTable || !xInfo.ExtendedProperties.Contains(TABLE_ID))
                    continue;
                if (_Tx.Tables.GetItem(Convert.ToInt32(xInfo.ExtendedProperties[TABLE_ID])) != null)
                    names.Add(xInfo.Name);
            }
            return names;
        }
    }
}
