/*
 * Shows the operation card for a protocol item selected in the document view, and handles the
 * protocol, revoke, publish, view-only and dispose actions of the UCDoc control. ShowOperDetails
 * reads the journal row through RepManagerObject and keeps one card at a time in prevUCKvt inside
 * panelDoc. Revoke and publish act on _CurrNav.CardCode and then refresh the journal and images
 * through _PropsTabViewer.
 */
namespace EvreTix.RTFDoc.RTFView
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolbars;
    using TXTextControl;
    using ZvitClientInterface.Client;
    using ZvitData;
    using EvreTix.Doc;
    using ZvitInterface;
    using ZvitInterface.Doc;

    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, DocProps.ITabPropsDocEditAdapter, ITabUserPopUp
    {
        /// <summary>
        /// Показать/скрыть карточку операции
        /// </summary>
        /// <param name="data"></param>
        private void ShowOperDetails(ProtoItemData data)
        {
            if (data == null)
                return;
            long rowCode = 0;

            // An item with status kvkUnknown closes and disposes any open card, so the panel is
            // left without a card.
            if (data.Status == ZvitInterface.DocSendStt.kvkUnknown)
            {
                if (prevUCKvt != null)
                {
                    prevUCKvt.Hide();
                    prevUCKvt.Dispose();
                    prevUCKvt = null;
                }
                return;
            }
            // RowCode is converted through its string form. If it does not parse as a long,
            // nothing changes and the current card stays shown.
            if (long.TryParse(data.RowCode.ToString(), out rowCode))
            {
                DocJournalDS.CARDJOURNALOPERDataTable rows = RepManagerObject.GetCardJournalByCode(rowCode);

                // When no journal row matches the code, the method returns and the current card
                // stays shown.
                if (rows.Count == 0)
                    return;

                DocJournalDS.CARDJOURNALOPERRow row = rows[0];

                // Only the operation types listed here open a card. Any other type leaves the
                // current card as it is.
                if ((row.OPERTYPE == (decimal)6) ||
                     (row.OPERTYPE == (decimal)7) ||
                     (row.OPERTYPE == (decimal)8) ||
                     (row.OPERTYPE == (decimal)35) || //Видаткова накладна КДП
                    (row.OPERTYPE == (decimal)4) ||  //Внутр.переміщення
                    (row.OPERTYPE == (decimal)34) || //Видаткова натурального забезпечення
                    (row.OPERTYPE == (decimal)21) || //Підзвітна особа
                    (row.OPERTYPE == (decimal)16) || //Видаткова (роздрукований бланк строгої звітності)
                    (row.OPERTYPE == (decimal)15) || //Прибуткова (роздрукований бланк строгої звітності)   
                    (row.OPERTYPE == (decimal)48) || //Видаткова внутрішнє переміщення
                    (row.OPERTYPE == (decimal)20) || //Перетворення БСО
                    (row.OPERTYPE == (decimal)19) || //Набуття гуманітарної допомоги
                    (row.OPERTYPE == (decimal)53)    //Набуття від ЗСУ
                    )
                {
                    //Открыть/закрыть КВТ
                    USKVT ucKvt = USKVT.CreateKvtInstance(row);
                    // If no card can be created for the row, the previous card is kept.
                    if (ucKvt == null)
                        return;
                    // The new card is attached to the panel and brought to the front before the
                    // previous card is hidden and disposed. prevUCKvt then points to the new card.
                    ucKvt.Size = panelDoc.ClientArea.ClientSize;
                    ucKvt.Parent = panelDoc.ClientArea;
                    ucKvt.BringToFront();
                    if (prevUCKvt != null)
                    {
                        prevUCKvt.Hide();
                        prevUCKvt.Dispose();
                    }
                    ucKvt.Dock = DockStyle.Fill;
                    ucKvt.Show();
                    prevUCKvt = ucKvt;
                    // The menu is rebuilt in the main window for the card that was just shown.
                    prevUCKvt.UpdateMenu(Client.Globals.MainWindow);
                }
            }
        }

        /// <summary>
        /// Скрыть-отобразить список операций документа
        /// </summary>
        public void ShowHideDocProtocol(bool action)
        {
            this.ultraPanelHeader.Visible = action;
            if (action)
            {
                // Showing the header selects the first journal operation. Hiding it does not close
                // a card that is already open.
                SelectFirstOpJrn();
            }
        }

        

        public IReps RepManagerObject
        {
            // The provider is queried on each access. The result is null if the returned object is
            // not an IReps.
            get { return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps; }
        }

        void show_hide_protocol_Execute(ToolBase tool)
        {
            StateButtonTool stateButtonTool = tool as StateButtonTool;
            bool action = stateButtonTool.Checked;
            ShowHideDocProtocol(action);
        }

        /// <summary>
        /// Відкликати документ
        /// </summary>
        public void revoke_Execute(ToolBase tool)
        {
            // The revoke list holds a single entry, the current card with its document type.
            PDRstUtils.DocInfoList infos = new PDRstUtils.DocInfoList();
            infos.Add(PDRstUtils.GetDocInfo(_CurrNav.CardCode, ObjHelper.GetRTFs.GetSDocType(_CurrNav.CardCode)));

            // Nothing is refreshed when Revoke returns false. On success, the possible actions are
            // recomputed before the context menu is rebuilt, and the "send" menu item is hidden.
            if (PDRstUtils.Revoke(infos))
            {
                _PossibleActions = _CurrNav.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
                SetContextMenu();
                _PropsTabViewer.UpdateCardJournal();
                this.UpdateImages();
                RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "send" });
            }
        }

        public void get_doc_url_Execute(ToolBase tool)
        {
            EvreTix.Doc.OnlinePublishManager.GetDocUrl(_CurrNav.CardCode);
        }

        /// <summary>
        /// Скрыть панель со списком операций в карточке документа
        /// </summary>
        public void HidePanelOper()
        {
            this.panelOper.Visible = false;
        }

        /// <summary>
        /// Включает режим ТОЛЬКО ПРОСМОТР
        /// </summary>
        public void SetShowOnly()
        {
            bSetShowOnly = true;
        }

        private void btSendDocUrl_Click(object sender, EventArgs e)
        {
            // Only the current card is published, and then the journal and images are refreshed.
            EvreTix.Doc.OnlinePublishManager.PublishDocuments(new System.Collections.Generic.List<long>() { _CurrNav.CardCode });
            _PropsTabViewer.UpdateCardJournal();
            this.UpdateImages();
        }

        protected override void Dispose(bool disposing)
        {
            // The components and the Action handler unhook are handled only when components is not
            // null. _TBManager is cleared after base.Dispose in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    _PropsTabViewer.Action -= _PropsTabViewer_Action;
                }
                _ActionHandler = null;
            }
            base.Dispose(disposing);
            if (this._TBManager != null)
            {
                this._TBManager = null;
            }
        }
    }
}
