/*
 * Maps a provider name and a message name to a transform class and creates a new instance for each
 * request. It also returns a new EDITransformSetDesc. Lookups use the default case-sensitive
 * string comparison.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Document.EDI;

namespace EDITransform
{
    public class EDITransformFactory : IEDITransformFactory
    {
        /// <summary>
        /// A two-level table from provider to message name to type. Each listed type needs a public
        /// parameterless constructor, because Activator.CreateInstance calls it.
        /// </summary>
        private static readonly Dictionary<String, Dictionary<String, Type>> TRANSFORMS =
            new Dictionary<string, Dictionary<String, Type>>()
            {
                {
                    "ECOM",
                    new Dictionary<string, Type>()
                    {
                        {"ORDER", typeof(ECOM.ECOM_ORDER)},
                        {"ORDRSP", typeof(ECOM.ECOM_ORDRSP)},
                        {"DESADV", typeof(ECOM.ECOM_DESADV)},
                        {"RECADV", typeof(ECOM.ECOM_RECADV)},
                    } 
                }
            };

        #region IEDITransformFactory Members

        public void GetTransformSetDesc(out IEDITransformSetDesc setDesc)
        {
            setDesc = new EDITransformSetDesc();
        }

        /// <summary>
        /// Throws EEDIDocNotSupportedException for an unknown provider or message name. If the type
        /// does not implement IEDITransform, the as cast leaves transform null.
        /// </summary>
        public void GetTransformDoc(string provider, string doc, out IEDITransform transform)
        {
            Dictionary<String, Type> provDocs;
            Type transType;
            if (TRANSFORMS.TryGetValue(provider, out provDocs) &&
                provDocs.TryGetValue(doc, out transType))
                transform = Activator.CreateInstance(transType) as IEDITransform;
            else
                throw new MELVILIA.Document.EDI.EEDIDocNotSupportedException()
                {
                    Provider = provider,
                    Doc = doc
                };
        }

        #endregion
    }
}
