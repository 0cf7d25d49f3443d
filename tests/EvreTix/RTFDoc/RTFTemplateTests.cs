/*
 * Builds a template design in memory through the MELVILIA setter helpers, wraps it in document
 * data and checks what GetRTFTemplate(0) derives from it, with no database involved. The same call
 * on empty document data gives null.
 */
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using Xunit;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// What the RTF view reads of an open document's template (ZDocumentImplData.GetRTFTemplate): a template the
    /// designer made three-sided, with a field marked as the signer's, gives its route sides and its signer field.
    /// </summary>
    public class RTFTemplateTests
    {
        [Fact]
        public void MultiSidedTemplateGivesItsSidesAndSignerFields()
        {
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", null);
            var director = new PropertyXInfo { Description = "DIRECTOR" };
            SetterPropertyInfo.SetParam(director, "name", "DIRECTOR");
            SetterPropertyInfo.SetParam(director, "type", TypeProperty.typeText);
            // The field counts as the signer's only through this extended property. The assert on
            // SignChekerFields expects exactly ["DIRECTOR"], and PartnerSignChekerFields stays
            // empty because nothing marks a partner field.
            director.ExtendedProperties["SignerField"] = true;
            SetterClassInfo.AddPropertyInfo(design.Class, director);
            // The attributes are strings. The assert at the end expects "3" to come back as the
            // integer DocRouteSides.
            design.Attributes["doc_Multisided"] = "true";
            design.Attributes["doc_TTNsides"] = "3";
            // Each list holds one field name per side, by position. The asserts read side 0's
            // EDRPOU as "FIRM_EDRPOU" and side 1's department as "SIDE_DEPT_K".
            SetterVisualDocument.SetParam(design, "doc-route-sides-edrpou", new List<string> { "FIRM_EDRPOU", "SIDE_EDRPOU_K" });
            SetterVisualDocument.SetParam(design, "doc-route-sides-dept", new List<string> { "FIRM_DEPT", "SIDE_DEPT_K" });

            var docData = new ZDocumentImplData { FTmpl = new ZRTFTemplateImplData { CharCode = "ACT", RtfDocTmpl = design } };
            RTFTemplate template = docData.GetRTFTemplate(0);

            Assert.True(template.HasMultiSides);
            Assert.Equal(3, template.DocRouteSides);
            Assert.Equal("FIRM_EDRPOU", template.Sides[0].SideEDRPOU);
            Assert.Equal("SIDE_DEPT_K", template.Sides[1].SideDept);
            Assert.Equal(new[] { "DIRECTOR" }, template.SignChekerFields);
            Assert.Empty(template.PartnerSignChekerFields);
            // Document data with no template set yields null rather than throwing.
            Assert.Null(new ZDocumentImplData().GetRTFTemplate(0));
        }
    }
}
