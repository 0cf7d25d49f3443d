using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc
{
    // The registers' operations that open documents in the editors, send tax invoices through the invoices' manager
    // or ask for a certificate (out of the build with DocManager, NaklManager, FormSelectCert and the views).
    public static partial class PDRstUtils
    {
        /// <summary>
        /// The order of the paid tariff after the free exchange is used up (the free documents' banner): the dealer's
        /// invoice (PD010125) of the licence's dealers, as the banners' queue makes it (CreatePD01, in its tab).
        /// </summary>
        public static void CreatePD010125WithBusiness()
        {
            LicenseActionParams actionParams = WebSupportActionHelper.GetActionParams(Client.Globals.Action);
            if (actionParams == null || actionParams.Dealers == null || actionParams.Dealers.Count == 0)
            {
                MsgBox.Show("Відсутній звязок з сервером. Спробуйте пізніше");
                return;
            }
            CreatePD01(actionParams.Dealers, "PD010125", false);
        }

        /// <summary>
        /// The licence invoice to the dealer (the primary document of the template charCode, PD010125): made for the
        /// current firm from the global template and opened in its RTF view, in a tab of the main window or, when
        /// asked, in a window of its own. The dealers (their details, the licences sold) are not written into it: the
        /// template's fields for them are not known here.
        /// </summary>
        public static void CreatePD01(DealersList dealers, string charCode, bool openModal)
        {
            RTFDocCrtParam param = new RTFDocCrtParam
            {
                IsUserTmpl = false,
                CharCode = charCode,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
                _RtfDocPart = RTFDocPart.Data,
                GenGUID = true,
            };
            long cardCode = ObjHelper.GetRTFs.CreateRTFDocument(param, true);
            if (cardCode < 1)
            {
                MsgBox.Show("Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            OpenDocView(cardCode, false, true, charCode, Client.Globals.CurrentFirmResolved, openModal, true, SubSystems.RTFDocs);
        }

        /// <summary>
        /// The group of the templates of the primary waybills (1-ТТН as an RTF document): the templates' choice of the
        /// waybills' "add" shows only it, and an RTF document of its templates gets the waybills' create menu.
        /// </summary>
        public static int GetWayBillRTFGroup()
        {
            return WayBillRTFGroup;
        }

        /// <summary>The code of the waybills' group of templates (RDTMPLGRP.CODE, beside 100 and 102 of the common ones).</summary>
        private const int WayBillRTFGroup = 101;

        /// <summary>
        /// A supplementary invoice (Appendix 2) on the chosen tax invoice of the register, as UCPDRst2's own handler
        /// makes it: of an invoice of NAKL_TYPE 1, for the period picked, its fields carried over; opened in the
        /// form editor. Its card code, 0 when none was made.
        /// </summary>
        public static long adddodonnakl_Execute(DocInfoList docInfoList)
        {
            if (docInfoList == null || docInfoList.Count == 0 || docInfoList[0] == null || docInfoList[0].CardCode <= 0)
                return 0;
            ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(docInfoList[0].CardCode, false);
            ZDocumentImplData newDataDoc = null;
            try
            {
                MELVILIA.Document.VisualDocument oldDocument = docData.GetDocumentInstance();
                object naklType = oldDocument.GetValue("NAKL_TYPE");
                if (naklType == null || naklType == DBNull.Value || Convert.ToInt32(naklType) != 1)
                    return 0;
                DateTime periodDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                if (!EvreTix.Nakl.FormSelecPeriodForDod2.CallFormSelecPeriodForDod2(ref periodDate))
                    return 0;
                DocCrtParam param = new DocCrtParam
                {
                    FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl((DateTime)docData.FCardData.PERDATE, true),
                    PerDate = periodDate,
                    PerType = EPeriodType.Year,
                    IDOrg = Client.Globals.CurrentFirm,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    CrtUserId = Client.Globals.UserID,
                };
                if (param.FormCode <= 0)
                    return 0;
                long newCode = ObjHelper.GetReps.CreateDocument(param);
                if (newCode <= 0)
                    return 0;
                newDataDoc = ObjHelper.GetReps.OpenDocument(newCode, false);
                MELVILIA.Document.VisualDocument newDocument = newDataDoc.GetDocumentInstance();
                newDocument.SetValue("NAKL_TYPE", 1);
                foreach (var property in oldDocument.Properties)
                {
                    if (property.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                    {
                        var oldTable = oldDocument.GetTable(property.Name);
                        var newTable = newDocument.GetTable(property.Name);
                        if (newTable == null)
                            continue;
                        for (int j = 0; j < oldTable.GetRowCount(); ++j)
                        {
                            var oldRow = oldTable.GetRow(j);
                            if (oldRow == null)
                                continue;
                            var newRow = newTable.GetRow(j == 0 ? 0 : newTable.NewRow());
                            foreach (var column in property.PropertyTable)
                            {
                                string target = Dod2FieldTarget(column.Name);
                                var targetProperty = target == null ? null : newTable.GetPropertyByName(target);
                                if (targetProperty != null)
                                    newRow.SetValue(targetProperty, oldRow.GetValue(column));
                            }
                        }
                    }
                    string name = Dod2FieldTarget(property.Name);
                    var copyProperty = name == null ? null : newDocument.GetPropertyInfoByName(name);
                    if (copyProperty != null)
                        newDocument.SetValue(copyProperty, oldDocument.GetValue(property));
                }
            }
            finally
            {
                docData?.Dispose();
            }
            if (newDataDoc == null)
                return 0;
            DocManager.OpenDocView(newDataDoc, new EvreTix.Nakl.OutNaklEditParams(), SubSystems.eZNakl | SubSystems.eAllowChangeSubsystem, false, null, true);
            return newDataDoc.FCardCode;
        }

        // The invoice's fields an Appendix 2 takes, under their names there (UCPDRst2's lists).
        private static readonly List<string> Dod2CopiedFields = new List<string> { "N2_13", "N2_11", "N2_12", "N10", "N3", "N4", "N5", "N6", "N7", "N8", "N81", "N82", "N9", "PZOB", "PKRED", "EDR_POK", "PHON" };
        private static readonly Dictionary<string, string> Dod2RenamedFields = new Dictionary<string, string>
        {
            { "N12", "N16" }, { "N13", "N17" }, { "N14", "N18" }, { "N2", "K2" }, { "N17", "N19" }, { "N18", "N20" }, { "N11", "N2" },
            { "TAB1_A16", "TAB1_A6" }, { "TAB1_A13", "TAB1_A3" }, { "TAB1_A131", "TAB1_A31" }, { "TAB1_A14", "TAB1_A4" },
        };

        private static string Dod2FieldTarget(string name)
        {
            string target;
            if (Dod2RenamedFields.TryGetValue(name, out target))
                return target;
            return Dod2CopiedFields.Contains(name) ? name : null;
        }

        /// <summary>
        /// Sends the tax invoices among the documents (those that may go to the tax office) to the tax office through
        /// the invoices' manager, between the register's hold (back) and release (front), refreshing after; the
        /// protocol shown unless collected into the one given. Returns the protocol's text.
        /// </summary>
        public static string SendDPA(DocInfoList docInfoList, SubSystemSettingsCollection accessSettings, MethodInvoker backAction,
            MethodInvoker frontAction, MethodInvoker refreshAction, bool checkAccess = true, bool showProtocol = true, bool onlyFailed = false,
            SendProto proto = null)
        {
            if (checkAccess && !IsUserAccessible(SettingsType.DpaSend, accessSettings, true))
                return string.Empty;
            var cardCodes = new List<long>();
            foreach (DocInfo info in docInfoList)
                if (CanProcessSendToDPAOperation(info))
                    cardCodes.Add(info.CardCode);
            if (cardCodes.Count == 0)
                return string.Empty;
            bool collect = proto != null;
            if (proto == null)
                proto = new SendProto();
            backAction?.Invoke();
            try
            {
                NaklMainTableList naklList = new NaklMainTableList();
                naklList.AddRange(ObjHelper.GetNakl.GetMainTableDataList(cardCodes));
                proto.AddRange(EvreTix.Nakl.NaklManager.Shared.SendNaklToDPAAction(naklList, false, -1, true, true, false, null, 1, null, null,
                    false, false, null, null, null, false, false, null));
            }
            finally
            {
                frontAction?.Invoke();
            }
            refreshAction?.Invoke();
            if (showProtocol && !collect)
                BuildAndShowProtocol(proto, onlyFailed);
            var sb = new System.Text.StringBuilder();
            foreach (SendMessageProtoItem item in proto)
                if (!onlyFailed || item.Failed)
                    sb.AppendLine(string.Format("({0}) {1}{2}", item.CardCode, item.Failed ? "Помилка: " : string.Empty, item.Message));
            return sb.ToString().TrimEnd();
        }

        /// <summary>The tax invoices among the documents exported for SAP, as UCPDRst2's own handler does it.</summary>
        public static void exportSAP_Execute(DocInfoList docInfoList)
        {
            var docs = new List<long>();
            foreach (DocInfo info in docInfoList)
                if (NaklFunction.IsNaklForm(ObjHelper.GetReps.GetFormCodeByCardCode(info.CardCode)))
                    docs.Add(info.CardCode);
            if (docs.Count > 0)
                new EvreTix.Nakl.ExportSAP.ExportSAP().Export(docs);
        }

        /// <summary>
        /// Signs the blobs (a template to publish) with a key of the administrator's firm (EDRPOU) that the user
        /// picks among its certificates; false when none is there or the user gives up.
        /// </summary>
        public static bool CallCertFormForCheckAndSignBlob(Dictionary<string, byte[]> blobs, string adminEDRPOU, out Dictionary<string, byte[]> sign)
        {
            sign = null;
            CertDS.CERTIFDataTable certs = ObjHelper.GetCert.GetCertReestr(string.Empty, adminEDRPOU);
            if (certs == null || certs.Count == 0)
            {
                MsgBox.Show("Не знайдено сертифікатів адміністратора (" + adminEDRPOU + ")", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            using (FormSelectCert form = new FormSelectCert(DocSignState.dsReady, certs, null))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                var signed = new Dictionary<string, byte[]>();
                foreach (KeyValuePair<string, byte[]> blob in blobs)
                {
                    byte[] data;
                    var error = new System.Text.StringBuilder();
                    if (SignHelper.MakeSignWithTSP(Client.Globals.Ctx, blob.Value, out data, form.SelSKeyBuffer, form.TokenId, form.SelCertBuffer,
                            form.SelSKeyPwd, false, ZFormPart.None, false, false, Client.Globals.CurrentFirm, SubSystems.RTFDocs, false, true, false,
                            false, Client.Globals.Ctx.UseOCSP_TSP, error) != 0)
                    {
                        MsgBox.Show(error.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    signed[blob.Key] = data;
                }
                sign = signed;
                return true;
            }
        }
    }
}
