/*
 * Holds EDI transform metadata for each document provider, keyed by provider name, and can make a
 * deep copy of it.
 */
using System;
using System.Collections.Generic;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EDITransformDesc
    {
        #region Properties
        public Dictionary<string /*Провайдер документа*/, EDITransformDoc /*Метадані*/ > ProviderDoc { get; set; }
        #endregion

        /// <summary>
        /// A null ProviderDoc stays null; each entry is copied through EDITransformDoc.Clone, so a
        /// null value would throw.
        /// </summary>
        public EDITransformDesc Clone()
        {
            EDITransformDesc edit = new EDITransformDesc();
            if (this.ProviderDoc != null)
            {
                edit.ProviderDoc = new Dictionary<string, EDITransformDoc>();
                foreach (KeyValuePair<string, EDITransformDoc> k in this.ProviderDoc)
                    edit.ProviderDoc.Add(k.Key, k.Value.Clone());
            }
            return edit;
        }
    }
}
