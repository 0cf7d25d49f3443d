/*
 * Picks the adapter control that shows an electronic-form document inside a panel, and answers two
 * related questions from the same template char code and form code: whether the document has a
 * dedicated e-form view and whether its sides go in the property tab. The factory tests its cases
 * in a fixed order and falls back to the generic RTF adapter.
 */
using Infragistics.Win.Misc;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    public static class RTFDocEForm
    {
        public static IRTFDocNavVisualControl CtreateEFormView(ZDocumentImplData doc, UltraPanel panel)
        {
            // Only documents with form code zero reach the every-doc adapter; others with these
            // codes fall through to the later checks.
            if (doc.FormCode == 0)
                if (NaklFunction.IsEveryDoc(doc.FTmpl.CharCode) || doc.FTmpl.CharCode == "VFUkr_r1")
                    return new UCEveryDocAdapter(doc, panel);

            if (doc.FormCode == 0 && doc.FTmpl.CharCode == "SEVOVV")
                return new UCSevOvvDocAdapter(doc, panel);

            if (NaklFunction.IsBankDoc(doc.FTmpl.CharCode))
                return new UCBankDocAdapter(doc, panel);

            if (doc.FTmpl.CharCode == "NDT_MLT1")
                return new UCNdt_Mlt1Adapter(doc, panel);

            // "NP_CRM2" reuses the same adapter as "NDT_MLT1".
            if (doc.FTmpl.CharCode == "NP_CRM2")
                return new UCNdt_Mlt1Adapter(doc, panel);

            if (doc.FTmpl.CharCode == "WinCoC")
                return new UCWinCoCAdapter(doc, panel);

            if (doc.FTmpl.CharCode == "2SIDEDOC")
                return new UC2SIDEDOCAdapter(doc, panel);
            // Anything unmatched gets the generic RTF adapter, so the method always returns an
            // adapter.
            return new UcEDocRtfAdapter(doc, panel);
        }

        public static bool HasEFormView(ZDocumentImplData doc)
        {
            // Unlike the factory, NDT_MLT1, NP_CRM2, WinCoC and 2SIDEDOC count here only when the
            // form code is zero; with a nonzero code this returns false, although the factory
            // still builds their specific adapters.
            if (doc.FormCode == 0)
                if (NaklFunction.IsEveryDoc(doc.FTmpl.CharCode) 
                    || doc.FTmpl.CharCode == "VFUkr_r1" 
                    || doc.FTmpl.CharCode == "NDT_MLT1"
                    || doc.FTmpl.CharCode == "NP_CRM2"
                    || doc.FTmpl.CharCode == "WinCoC"
                    || doc.FTmpl.CharCode == "2SIDEDOC")
                    return true;
            // SEVOVV counts only for this one owner value, a condition the factory does not check.
            if (doc.FormCode == 0 && doc.FTmpl.CharCode == "SEVOVV" && doc.FTmpl.OwnerEDRPOU == "311131113")
                    return true;

            if (NaklFunction.IsBankDoc(doc.FTmpl.CharCode))
                return true;
            return false;
        }

        public static bool HasSidesInPropTab(ZDocumentImplData doc)
        {
            // Returns true for each multi-side template except the form-code-zero codes below, so
            // bank and SEVOVV documents with multiple sides still return true.
            if(doc.GetRTFTemplate().HasMultiSides)
            {
                if (doc.FormCode == 0)
                    if (NaklFunction.IsEveryDoc(doc.FTmpl.CharCode)
                        || doc.FTmpl.CharCode == "VFUkr_r1"
                        || doc.FTmpl.CharCode == "NDT_MLT1"
                        || doc.FTmpl.CharCode == "NP_CRM2"
                        || doc.FTmpl.CharCode == "WinCoC"
                        || doc.FTmpl.CharCode == "2SIDEDOC")
                    return false;

                return true;
            }

            return false;
        }
    }
}
