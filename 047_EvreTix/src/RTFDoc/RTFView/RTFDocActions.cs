using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using TXTextControl;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.RTFDoc.RTFView
{
    public static class RTFDocActions
    {
        #region -- Автоматизированный порядок подписания --

        /// <summary>
        /// Получает автоматизированный порядок подписания, установленный в настройках АРМ для заданного типа документа, 
        /// или null, если настройки автоматизации подписания не заданы.
        /// </summary>
        private static SignInfo[] GetSignQueue(ZDocumentImplData docData)
        {
            // Из настроек формируем информацию о пользователях и запросах, для каждого из которых необходимо получить подпись (сформировать очередь подписания).
            // При отсутствии настроек - ничего не делаем, подписывать ничем не будем
            ISignSettings signOrder = ZvitInterface.DocFlow.DFFactory.DocFlowObj as ISignSettings;

            // The template is expected to be a ZRTFTemplateImplData. A template without RDCARD
            // rows, or with a null SDOCTYPE, yields null, which means no signing.
            ZDocumentImplData doc = docData as ZDocumentImplData;
            ZRTFTemplateImplData tmpl = doc.FTmpl as ZRTFTemplateImplData;
            SignInfo[] signInfo = null;
            // Only the first RDCARD row decides the document type.
            if (tmpl.TmplDS.RDCARD.Count > 0 && !tmpl.TmplDS.RDCARD[0].IsSDOCTYPENull())
            {
                ZFormPartSubSys signFormPart = SignSettHelper.GetFormPartForSDocType((SDoc)(int)tmpl.TmplDS.RDCARD[0].SDOCTYPE);
                // Подписи из того подаздела, для которого создается документ
                signInfo = signOrder.GetSignInfoList(Client.Globals.CurrentFirm, signFormPart);
                // When the subsection of this document type has no sign requests, the general
                // DocGen signing settings are used. The result can still be null or empty.
                if (signInfo == null || signInfo.Length == 0)
                {
                    // Запросы подписей для общего подраздела Алгоритм подписания
                    signInfo = signOrder.GetSignInfoList(Client.Globals.CurrentFirm, ZFormPartSubSys.DocGen);                    
                }
            }
            return signInfo;
        }
        #endregion
    }
}
