/*
 * Extends document editing for tax-authority query documents. After each save it records the query
 * and updates its stored dates or form type, chosen by the template's character code. It also
 * marks excise answer forms as view-only. OnPostSaveDocument runs the base save handling first,
 * then a one-time insert for new request documents, then at most one update chosen by code, and
 * last an optional date read from a form field. All these calls use the document's card code as
 * the key.
 */
using System;
using MELVILIA.Document;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitClientInterface.Client;
using ZvitShared;

namespace EvreTix.Doc.GovQry
{
    /// <summary>
    /// Параметры редактирования документа запроса контролирующих органов,
    /// зарезервированные под формы запроса
    /// </summary>
    class GovQryDocEditParams : DocEditParams
    {
        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        public GovQryDocEditParams()
            : base()
        {
            // The base constructor runs first, so this assignment replaces whatever it set; status
            // flags stay off for these documents.
            EnableStanFlags = false;
        }
        #endregion


        #region Properties

        public string DocNameGovQry { get; set; }

        /// <summary>
        /// Признак текущего узла
        /// имеет смысл только при открытии ведомостей
        /// на глобальном узле, иначе узел документа выставляется
        /// в фильтр
        /// </summary>
        public override bool ShowJrnFromParent
        {
            // Always false, whatever the node the editor was opened from.
            get { return false; }
        }

        #endregion

        #region Methods

        #region DocEditParams members
        public override void OnPostSaveDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostSaveDocument(ucDocEdit, e);

            IGovQry govQry = MELVILIA.Config.MELVILIAEnvironment.GetObject<IGovQry>();

            // A new document whose code is one of the five request query types gets a query row
            // inserted, with both dates set to now. IsNew is then cleared so a later save of the
            // same document does not insert a second row.
            if (ucDocEdit.Doc.IsNew)
            {
                string charCode = ucDocEdit.Doc.FTmpl.FTmplData.CHARCODE;
                if (NaklFunction.isRequestGovQry(GovQryType.Nakl, null, charCode)
                   || NaklFunction.isRequestGovQry(GovQryType.Excise, null, charCode)
                    || NaklFunction.isRequestGovQry(GovQryType.NaklSMKOR, null, charCode)
                    || NaklFunction.isRequestGovQry(GovQryType.NaklFOP, null, charCode)
                    || NaklFunction.isRequestGovQry(GovQryType.ExciseNew, null, charCode))
                {
                    govQry.InsertQry((int)Globals.CurrentFirm, ZFormPart.None,
                                     DateTime.Now, DateTime.Now, null, null, ucDocEdit.Doc.FCardCode, null, ucDocEdit.Doc.FTmpl.FTmplData.CODE);
                    ucDocEdit.Doc.IsNew = false;
                }
            }
            // The branches below are tested in order and at most one runs. The Nakl and SMKOR
            // checks come before the prefix checks, so a code that matches both is handled by the
            // earlier branch.
            string docType = ucDocEdit.Doc.FTmpl.FTmplData.CHARCODE;

            long documNumber = ucDocEdit.Doc.FCardCode;
            if (NaklFunction.isRequestGovQry(GovQryType.Nakl, null, docType))
            {
                govQry.UpdateNaklAccDateReqInGovQry(documNumber);
            }
            else if (NaklFunction.isRequestGovQry(GovQryType.NaklSMKOR, null, docType))
            {
                govQry.UpdateNaklAccDateReqInGovQrySMKOR(documNumber);
            }
            else if (docType == "J1303001" || docType == "F1303001")
            {
                // для акцизов
                govQry.UpdateExciseAccDateReqInGovQry(documNumber);
            }
            else if (docType == "J1305201" || docType == "F1305201")
            {
                // для акцизов только с суммами
                govQry.UpdateNewExciseAccDateReqInGovQry(documNumber);
                // Form type defaults to 0. Field N17 set to "1" gives 1; otherwise N18 set to "1"
                // gives 2. If both are "1", the result is 1.
                int formType = 0;
                if (ucDocEdit.VisualDoc.GetStringValue("N17") == "1")
                {
                    formType = 1;
                }
                else if (ucDocEdit.VisualDoc.GetStringValue("N18") == "1")
                {
                    formType = 2;
                }
                ZvitInterface.ObjHelper.GetGovQry.UpdateFormTypeReqInGovQry(documNumber, formType);
            }
            else if (docType.StartsWith("J13201") || docType.StartsWith("F13201"))
            {
                govQry.UpdateNaklAccDateReqInGovQrySMKOR(documNumber);
            }
            else if (docType.StartsWith("F13206"))
            {
                govQry.UpdateNaklAccDateReqInGovQryFOP(documNumber);
            }

            // Each code in ToDateCharcodes has a case below that names the form field holding its
            // date. An empty field, or text that DateTime.TryParse cannot read under the current
            // culture, leaves the stored date unchanged.
            if (ToDateCharcodes.Contains(docType))
            {
                string fTime = string.Empty;
                switch (docType)
                {
                    case "J1301902":
                    case "J1301903":
                    case "J1300202":
                    case "F1301902":
                    case "F1301903":
                    case "F1300202":
                        fTime = ucDocEdit.VisualDoc.GetStringValue("N4");
                        break;
                    case "J1401902":
                    case "F1401902":
                        fTime = ucDocEdit.VisualDoc.GetStringValue("N2");
                        break;
                    case "J1400202":
                    case "F1400202":
                        fTime = ucDocEdit.VisualDoc.GetStringValue("FORMTIME");
                        break;


                }
                if (!string.IsNullOrEmpty(fTime))
                {
                    if (DateTime.TryParse(fTime, out DateTime parsed))
                        govQry.UpdateNaklAccDateInGovQryByCardCode(documNumber, parsed);
                }
            }
        }

        /// <summary>
        /// Static and shared by all instances; lists the codes whose forms carry a date to copy
        /// into the query record.
        /// </summary>
        static List<string> ToDateCharcodes = new List<string>() { "J1301902", "F1301902", "J1301903", "F1301903", "F1401902", "J1401902", "J1300202", "F1300202", "J1400202", "F1400202" };

        public override void OnGetActionText(ZDocumentImplData doc, GetActionTextEventArgs e)
        {
            // An excise answer form gets a read-only caption and action and is marked performed
            // instead of calling the base handler. Every other form falls back to the base
            // behaviour.
            if (NaklFunction.isAnswerGovQry(GovQryType.ExciseAnswer, (long)doc.FormCode, null))
            {
                e.CaptionText = "Документ тільки для перегляду";
                e.Text = DocEditAction.NDLimited;
                e.Performed = true;
            }
            else
            {
                base.OnGetActionText(doc, e);
            }
        }

        #endregion

        #endregion
    }
}
