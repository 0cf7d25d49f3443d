/*
 * Periodically reloads a document's journal in the background and hands a copy to a UI control. A
 * System.Threading.Timer calls UpdateDocJournal at once and then every timeTic milliseconds. Each
 * tick refills the shared dataset under a lock and marshals a snapshot to the control's thread
 * through the supplied delegate. Disposing stops the timer.
 */
using System;
using ZvitData;
using MELVILIA.Document;
using System.Threading;
using ZvitDocFlowInterface;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    public class CardJournal: IDisposable
    {
        private DocJournalDS docJournalDS;
        
        private Timer currTimer;

        private DocUpdateJournalEventHandler docUpdateControl;

        private UCDocMain ucDocMain;

        private long docCode;

        private volatile bool getDocRecieveMail;
        private int timeTic;

        public CardJournal(long doc_code, DocUpdateJournalEventHandler control_update_delegate, UCDocMain uc_doc_main)

        {
            timeTic = Client.Globals.DocStateUpdateInterval;

            ucDocMain = uc_doc_main;
            docCode = doc_code;
            docUpdateControl = control_update_delegate;
            docJournalDS = new DocJournalDS();
            // Created last so that the first tick, which fires immediately, sees the fields
            // already assigned.
            currTimer = CreateTimer();

        }

        public CardJournal()

        {
            timeTic = Client.Globals.DocStateUpdateInterval;

            docJournalDS = new DocJournalDS();
            // ucDocMain stays null here, so each tick returns without fetching anything.
            currTimer = CreateTimer();

        }

        private Timer CreateTimer()

        {

            return new Timer(UpdateDocJournal, null, 0, timeTic);

        }

        private void UpdateDocJournal(object param)
        {
            if (ucDocMain == null)
            {
                return;
            }

            DocJournalDS snapshot;
            lock (docJournalDS)
            {

                // Cleared before merging so that rows from the previous fetch do not remain.
                docJournalDS.CARDJOURNALOPER.Clear();
                docJournalDS.Merge(ucDocMain.RepManagerObject.GetDocFileJournal(docCode, getDocRecieveMail));
                // The copy lets the UI read the data outside the lock while later ticks rewrite
                // docJournalDS.
                snapshot = (DocJournalDS)docJournalDS.Copy();


            }

            if (ucDocMain.InvokeRequired)
            {
                ucDocMain.Invoke(docUpdateControl, snapshot);
            }
        }

        public void Dispose()

        {

            currTimer.Dispose();

        }

        ~CardJournal()

        {

            Dispose();
        }

        public int TimeInterval

        {

            set

            {
                timeTic = value;
                // A due time of 0 triggers an immediate refresh before the new period applies.
                currTimer.Change(0, timeTic);
            }
            get
            {
                return timeTic;
            }

        }
    }

}
