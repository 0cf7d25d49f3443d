using System;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using static ZvitData.DocJournalDS;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The view's members its other pieces call and the first commit lacks: the rights it checks, the card's
    /// journal in the 1C mode, the operation event of an action and the auto-calculation setting of the documents
    /// it makes.
    /// </summary>
    public partial class UCDoc
    {
        /// <summary>True when the register's rights let the user do that; otherwise, when asked, the user is told.</summary>
        protected bool IsUserAccessible(SettingsType settType, bool showMsg = false)
        {
            return PDRstUtils.IsUserAccessible(settType, AccessSettingsRTFDocs, showMsg);
        }

        /// <summary>The card's journal of operations in the 1C mode's list (the operation and its date).</summary>
        private void UpdateCardJournal()
        {
            JournalultraListView.Items.Clear();
            foreach (CARDJOURNALOPERRow row in ObjHelper.GetReps.GetCardJournalByCode(MainNav.CardCode))
            {
                string text = (row.IsNOTESNull() ? ((DocSendStt)row.OPERTYPE).ToString() : row.NOTES)
                    + (row.IsOPERDATENull() ? string.Empty : " (" + row.OPERDATE.ToString("dd.MM.yyyy HH:mm") + ")");
                JournalultraListView.Items.Add(row.CODE.ToString(), text);
            }
        }

        /// <summary>An operation event of the document telling the state an action left it in.</summary>
        private void CreateOpEventByAction(RTFDocNav nav)
        {
            if (nav == null || nav.CardCode <= 0 || nav.NavDocData == null)
                return;
            ObjHelper.GetRtfDoc.CreateOpEvents((int)Client.Globals.UserID, "Стан документа: " + nav.NavDocData.FDocSendStt, nav.CardCode);
        }

        /// <summary>Whether the document made from the template is calculated on its own (PDRstUtils.IsAutocalcEnabled).</summary>
        private static bool IsAutocalcEnabled(string charCode, bool isRtfDoc = true)
        {
            return PDRstUtils.IsAutocalcEnabled(charCode, isRtfDoc);
        }
    }
}
