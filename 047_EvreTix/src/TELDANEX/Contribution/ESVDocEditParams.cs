/*
 * Extends the document editor's recalculation step: after the base step runs, the open document's
 * form code selects at most one of three branches. Each branch derives a form code from the card's
 * period and whether the current firm is a legal entity. It then looks up the card with that form
 * under the same parent and, if one is found, writes the recalculated data set into the editor's
 * visual document.
 */
using EvreTix.Doc;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using ZvitInterface;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinGrid;
using static ZvitInterface.ObjHelper;
namespace EvreTix.TELDANEX.Contribution
{
    class ESVDocEditParams : DocEditParams
    {
        public override void OnCalcDocument(IUCDocEdit ucDocEdit, PerformActionEventArgs e)
        {
            // The base recalculation runs first, so the data set copied in below is applied after
            // it.
            base.OnCalcDocument(ucDocEdit, e);
            ////
            //// Пересчёт документов
            ////
            if (ContibutionFunc.IsTab1Contribution4(ucDocEdit.Doc.FormCode))
            {
                //// Перечитати документ

                int form6_4 = ContibutionFunc.GetTab6_4ByPeriod(ucDocEdit.Doc.FCardData.PERDATE, Globals.IsCurrFirmJur);
                long tab6_4_code = GetContribution.GetCardCodeByFormAndIDParent(form6_4, ucDocEdit.Doc.FCardData.IDPARENT);

                // A code of zero or less means no matching card, and the document is left as the
                // base step left it.
                if (tab6_4_code > 0)
                {
                    // This converter only reads the recalculated data set. The second converter
                    // wraps the editor's own visual document and receives that data set through
                    // SetDS, so the change reaches the object the editor shows.
                    VisualDocDSConverter ds_conv = new VisualDocDSConverter(GetContribution.RecalcTAB1Document(tab6_4_code, Globals.CurrentFirm, ucDocEdit.Doc.FCardData.PERDATE, ucDocEdit.VisualDoc));
                    VisualDocDSConverter ds_orig = new VisualDocDSConverter(ucDocEdit.VisualDoc);
                    ds_orig.SetDS(ds_conv.GetDS());
                }
            }
            else if (ContibutionFunc.IsTab2Contribution4(ucDocEdit.Doc.FormCode))
            {
                //// Перечитати документ
                int form8_4 = ContibutionFunc.GetTab8_4ByPeriod(ucDocEdit.Doc.FCardData.PERDATE, Globals.IsCurrFirmJur);
                long tab8_4_code = GetContribution.GetCardCodeByFormAndIDParent(form8_4, ucDocEdit.Doc.FCardData.IDPARENT);

                // If no card exists for the period-dependent form, the lookup is retried with form
                // code 13431 under the same parent. If that also gives zero or less, nothing is
                // recalculated.
                if (tab8_4_code <= 0)
                {
                    tab8_4_code = GetContribution.GetCardCodeByFormAndIDParent(13431, ucDocEdit.Doc.FCardData.IDPARENT);
                }

                if (tab8_4_code > 0)
                {
                    VisualDocDSConverter ds_conv = new VisualDocDSConverter(GetContribution.RecalcTAB2Document(tab8_4_code, ucDocEdit.Doc.FCardData.PERDATE, ucDocEdit.Doc.FormCode, ucDocEdit.VisualDoc));
                    VisualDocDSConverter ds_orig = new VisualDocDSConverter(ucDocEdit.VisualDoc);
					ds_orig.SetDS(ds_conv.GetDS());
                }
            }
            else if (ContibutionFunc.IsTab3Contribution4(ucDocEdit.Doc.FormCode))
            {
                int form9_4 = ContibutionFunc.GetTab9_4ByPeriod(ucDocEdit.Doc.FCardData.PERDATE, Globals.IsCurrFirmJur);
                long tab9_4_code = GetContribution.GetCardCodeByFormAndIDParent(form9_4, ucDocEdit.Doc.FCardData.IDPARENT);

                // This is the same fallback as in the second branch, using form code 13432.
                if (tab9_4_code <= 0)
                {
                    tab9_4_code = GetContribution.GetCardCodeByFormAndIDParent(13432, ucDocEdit.Doc.FCardData.IDPARENT);
                }

                if (tab9_4_code > 0)
                {
                    // Only the card code, period and visual document are passed here, without the
                    // firm or form code used by the other branches.
                    VisualDocDSConverter ds_conv = new VisualDocDSConverter(GetContribution.RecalcTAB3Document(tab9_4_code, ucDocEdit.Doc.FCardData.PERDATE, ucDocEdit.VisualDoc));
                    VisualDocDSConverter ds_orig = new VisualDocDSConverter(ucDocEdit.VisualDoc);
					ds_orig.SetDS(ds_conv.GetDS());
                }
            }
    }
}
}
