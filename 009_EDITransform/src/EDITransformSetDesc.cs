/*
 * Lists the provider names from the EDIProviders enum. For ECOM only, it also returns document
 * names and descriptions from ECOMDescLoader; for any other provider both methods return null.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Document.EDI;

namespace EDITransform
{
    class EDITransformSetDesc : IEDITransformSetDesc
    {
        #region IEDITransformSetDesc Members

        public List<string> GetProviders()
        {
            List<String> lst = new List<string>();
            foreach (EDIProviders val in Enum.GetValues(typeof(EDIProviders)))
                lst.Add(val.ToString());
            return lst;
        }

        public List<string> GetProviderDocs(string provider)
        {
            List<String> lst = null;
            if (provider == EDIProviders.ECOM.ToString())
                lst = ECOM.ECOMDescLoader.GetDocs();
            return lst;
        }

        public EDITransformDoc GetProviderDoc(string provider, string doc)
        {
            EDITransformDoc ret = null;
            if (provider == EDIProviders.ECOM.ToString())
                ECOM.ECOMDescLoader.LoadDesc(doc, out ret);
            return ret;
        }

        #endregion
    }
}
