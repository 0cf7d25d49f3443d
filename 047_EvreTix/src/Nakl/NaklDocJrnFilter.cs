using System;
using System.Windows.Forms;
using System.Data;

using ZvitInterface;
using ZvitShared.Resource;

namespace EvreTix.Nakl
{
    internal class NaklDocJrnFilterFactory : EvreTix.Doc.IDocJrnViewFilterFactory
    {
        public EvreTix.Doc.IDocJrnViewFilter CreateFilter(ZvitInterface.ZDocumentImplData doc)
        {
            // Only form codes recognised as waybills get a filter. Null tells the journal to apply
            // no filtering to other documents.
            if (ZvitInterface.NaklFunction.IsNaklForm(doc.FormCode))
            {
                return new NaklDocJrnFilter(doc);
            }

            return null;
        }
    }

    /// <summary>
    /// Фільтр для поведінки Журналу документів для документів типу "Накл"
    /// </summary>
    internal class NaklDocJrnFilter : EvreTix.Doc.IDocJrnViewFilter, IDisposable
    {
        #region Конструктори ініціалізації та фіналізації
        /// <summary>
        /// Ініціалізувати даний клас
        /// </summary>
        /// <param name="doc"></param>
        public NaklDocJrnFilter(ZDocumentImplData doc)
        {
            _Doc = doc;
        }
        #endregion

        #region IDocJrnFilter
        /// <summary>
        /// Фільтрує запис журналу для накладної та задає назву операції
        /// </summary>
        /// <returns> true - показувати запис в журналі, false - не показувати </returns>
        public bool PreFilterMessage(ref ZvitInterface.DocSendStt operType, ref DateTime operDate, ref String operName)
        {
            // Without a document instance there is nothing to inspect, so the entry is shown
            // unchanged.
            if (_Doc.IsVDocNull)
            {
                return true;
            }

            object naklType = _Doc.GetDocumentInstance().GetValue("NAKL_TYPE");
            int nt;
            // NAKL_TYPE is parsed from its string form. A missing or non-numeric value leaves the
            // entry visible and its name untouched. Only type 0 is filtered.
            if (naklType != null && Int32.TryParse(naklType.ToString(), out nt) && nt == 0)
            {
                switch (operType)
                {
                    // Base-type waybills that were never sent are hidden from the journal.
                    case DocSendStt.None: return false;
                    // Imported and returned entries stay visible but get waybill-specific
                    // operation names. Other states keep the name they came with.
                    case DocSendStt.Imported: operName = NaklResource.ImportedJrnString; break;
                    case DocSendStt.Returned: operName = NaklResource.ReturnedJrnrString; break;
                }
            }

            return true;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Очищує використовувані ресурси.
        /// </summary>
        public void Dispose()
        {
            // Only the document reference is dropped. The filter holds no other resources.
            _Doc = null;
        }
        #endregion

        #region Поля приватні

        /// <summary>
        /// Документ
        /// </summary>
        private ZDocumentImplData _Doc;

        #endregion
    }


}
