#region Using directives

using System;
using System.Data;
using System.Text;

using MELVILIA.Document;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitClientInterface;

#endregion

namespace EvreTix.Doc
{
    #region Класс DocDPI04001EditParams
    /// <summary>
    /// Editing rules for the DPI04001 document window. It locks row commands in the menu, writes
    /// saved data back to the journal row and builds the action hint for each document status.
    /// </summary>
    class DocDPI04001EditParams : DocEditParams
    {
        #region Поля
        /// <summary> Ссылка на элемент управления, отображающий документ. </summary>
        private UCDPI04001 _DocEdit;

        /// <summary> Ссылка на структуру, содержащую информацию о 
        /// строке таблицы "Service.NAKLJURNAL". </summary>
        private DataRow _RstDataRow;
        #endregion

        #region Конструктор
        /// <summary>
        /// Изменненый конструктор класса. Создает экземпляр класса DocDPI04001EditParams() и инициализирует переменные класса.
        /// </summary>
        /// <param name="docEdit"> Ссылка на элемент управления, отображающий документ. </param>
        /// <param name="rstDataRow"> Ссылка на структуру, содержащую информацию о 
        /// строке таблицы "Service.NAKLJURNAL". </param>
        public DocDPI04001EditParams(UCDPI04001 docEdit, DataRow rstDataRow)
        {
            _DocEdit = docEdit;
            _RstDataRow = rstDataRow;
        }
        #endregion

        #region Процедуры и функции
        /// <summary>
        /// Освобождает все используемые ресурсы,
        /// обнуляет ссылки на все используемые объекты.
        /// </summary>
        public override void Dispose()
        {
            // After this, handlers that use _DocEdit or _RstDataRow throw NullReferenceException,
            // so the object must not receive events once disposed.
            base.Dispose();
            _DocEdit = null;
            _RstDataRow = null;
        }
        #endregion

        #region Обработка событий
        /// <summary>
        /// Вызывает обработчик события ZvitInterface.Doc.DocEditParams.OnUpdateMenu
        /// указанного объекта IUCDocEdit.
        /// </summary>
        /// <param name="ucDocEdit"> Указанный объект IUCDocEdit. </param>
        /// <param name="e"> Параметр содержит дополнительную информацию о
        /// обрабатывемом событии. </param>
        public override void OnUpdateMenu(IUCDocEdit ucDocEdit, EventArgs e)
        {
            // The base handler runs first so that the locks below are applied last and stay in
            // force. A menu item that is not found is skipped.
            base.OnUpdateMenu(ucDocEdit, e);
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tool != null)
                tool.SharedProps.Enabled = false;
            tool = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if (tool != null)
                tool.SharedProps.Enabled = false;
        }

        /// <summary>
        /// Вызывает обработчик события ZvitInterface.Doc.DocEditParams.OnPostSaveDocument
        /// указанного объекта IUCDocEdit.
        /// </summary>
        /// <param name="ucDocEdit"> Указанный объект IUCDocEdit. </param>
        /// <param name="e"> Параметр содержит дополнительную информацию о
        /// обрабатывемом событии. </param>
        public override void OnPostSaveDocument(IUCDocEdit ucDocEdit, EventArgs e)
        {
            // Copies the saved visual document into the journal row passed to the constructor.
            _DocEdit.SaveRowDocData(_RstDataRow, ucDocEdit.VisualDoc);
        }

        /// <summary>
        /// Вызывает обработчик события ZvitInterface.Doc.DocEditParams.OnGetActionText
        /// </summary>
        /// <param name="doc"> Указанный объект ZDocumentImplData. </param>
        /// <param name="e"> Параметр содержит дополнительную информацию о
        /// обрабатывемом событии. </param>
        public override void OnGetActionText(ZDocumentImplData doc, GetActionTextEventArgs e)
        {
            var result = new StringBuilder();
            // Set before any branch, so the read-only return and statuses with no case below still
            // count as handled.
            e.Performed = true;

            // Read-only mode takes precedence over every send status.
            if (_DocEdit.ReadOnly)
            {
                e.CaptionText = "Документ тільки для перегляду";
                e.Text = "Відсутні";
                return;
            }

            // A send status with no case, or a NonSended document whose FStatus has no case,
            // leaves CaptionText unset and Text as an empty string.
            switch (doc.FDocSendStt)
            {
                case DocSendStt.NonSended:

                    switch (doc.FStatus)
                    {
                        case DocStatus.dsNew:
                        case DocStatus.dsChanged:
                            e.CaptionText = DocEditAction.TitleNew;
                            result.Append(DocEditAction.DOT);
                            result.Append(DocEditAction.Check);
                            result.Append(DocEditAction.BR);
                            break;

                        case DocStatus.dsImported:
                            e.CaptionText = DocEditAction.TitleImported;
                            result.Append(DocEditAction.DOT);
                            result.Append(DocEditAction.Check);
                            result.Append(DocEditAction.BR);
                            break;

                        case DocStatus.dsChecked:
                            e.CaptionText = DocEditAction.TitleChecked;
                            result.Append(DocEditAction.DOT);
                            result.Append(DocEditAction.CheckedCheck);
                            result.Append(DocEditAction.BR);
                            break;

                        case DocStatus.dsAccepted:
                            e.CaptionText = DocEditAction.TitleError;
                            result.Append(DocEditAction.DOT);
                            result.Append(DocEditAction.CheckedCheck);
                            result.Append(DocEditAction.BR);
                            break;
                    }
                    break;

                // All signing and in-transit stages offer no actions to the user.
                case DocSendStt.Signing:
                case DocSendStt.InSending:
                case DocSendStt.SigningStarted:
                case DocSendStt.SendedForSigning:
                case DocSendStt.ReSigning:
                    e.CaptionText = "Звіт передано на підпис";
                    result.Append("Відсутні");
                    break;

                case DocSendStt.Sign:
                case DocSendStt.Sended:
                    e.CaptionText = DocEditAction.TitleSent;
                    result.Append("Відсутні");
                    break;

                case DocSendStt.Delivered:
                    e.CaptionText = DocEditAction.TitleDelivered;
                    result.Append(DocEditAction.DOT);
                    result.Append(DocEditAction.ReadKvt1);
                    result.Append(DocEditAction.BR);
                    break;

                case DocSendStt.Accepted:
                    e.CaptionText = DocEditAction.TitleAccepted;
                    result.Append(DocEditAction.DOT);
                    result.Append(DocEditAction.ReadLastKvt);
                    result.Append(DocEditAction.BR);
                    break;

                case DocSendStt.Rejected:
                    e.CaptionText = DocEditAction.TitleRejected;
                    result.Append(DocEditAction.DOT);
                    result.Append(DocEditAction.ReadLastKvt);
                    result.Append(DocEditAction.BR);
                    break;
            }

            e.Text = result.ToString();
        }

        public override void OnEditTableRow(IUCDocEdit ucDocEdit, PerformedEventArgs e)
        {
            // Performed is set only after EditTableRow returns, so an exception leaves the event
            // marked as not handled.
            _DocEdit.EditTableRow();
            e.Performed = true;
        }
        #endregion
    }
    #endregion
}
