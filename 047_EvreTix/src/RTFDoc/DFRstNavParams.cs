/*
 * Keeps a set of register navigation tabs keyed by filter, where each tab's send-state,
 * document-status and NaklStatuses lists decide which documents it shows. The constructor creates
 * the tabs once, with some tabs only for the outgoing route. Rebuild must then run to fill each
 * tab's lists, choosing RebuildIn or RebuildOut by route. For the outgoing route a second pass
 * then overrides the lists per document type from the sign queues. GetItems and GetSprValues read
 * the tabs and map the All filter onto the None tab, and Merge adds tabs from another instance
 * without replacing existing ones.
 */
using System.Collections.Generic;
using Rsx = ZvitShared.Resource.RTFDocRes;
using ZvitInterface.RTFDoc;
using ZvitInterface;
using ZvitInterface.Doc;
using Nrx = ZvitShared.Resource.NaklResource;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The class is itself the tab dictionary, so there is exactly one item per filter;
    /// Dictionary.Add throws on a second Add of the same filter, including from an override of
    /// InitFilterItemsList.
    /// </summary>
    public class DFRstNavParams : Dictionary<PDRstFilter, MergedStatuesNavItem>, IDFStatusesProvider
    {
        /// <summary>
        /// Set once in the constructor; it decides which tabs InitFilterItemsList creates and which
        /// rebuild path runs, and a value other than In or Out makes Rebuild do nothing.
        /// </summary>
        protected RTFDocRoute _Route;
        /// <summary>
        /// Only read by the outgoing sign-queue pass, when Rebuild runs, so it must not be null by
        /// then; an empty dictionary leaves the RebuildOut lists unchanged.
        /// </summary>
        protected Dictionary<SDoc, SignInfo[]> _SignQueues;
        public DFRstNavParams(RTFDocRoute route, Dictionary<SDoc, SignInfo[]> signQueues)
        {
            _Route = route;
            _SignQueues = signQueues;
            // This virtual call runs an override before a derived constructor body, which is why
            // both fields are assigned first: an override can rely on _Route and _SignQueues but
            // not on fields of its own class.
            InitFilterItemsList();
        }

        /// <summary>
        /// Returns one tab per requested filter, in the same order; All has no tab of its own and
        /// is looked up as None, so [All, Sended] gives [this[None], this[Sended]]. An empty list
        /// gives an empty array, and a filter with no tab throws KeyNotFoundException.
        /// </summary>
        public MergedStatuesNavItem[] GetItems(List<PDRstFilter> filters)
        {
            MergedStatuesNavItem[] res = new MergedStatuesNavItem[filters.Count];
            int i = 0;
            foreach (PDRstFilter filter in filters)
            {
                res[i] = this[filter == PDRstFilter.All ? PDRstFilter.None : filter];
                i++;
            }
            return res;
        }

        /// <summary>
        /// Builds a number-to-caption map of every tab; the key whose number is 0 is reported under
        /// All's number instead, the reverse of the All-to-None mapping in GetItems.
        /// </summary>
        public Dictionary<int, string> GetSprValues()
        {
            Dictionary<int, string> res = new Dictionary<int, string>();
            foreach (KeyValuePair<PDRstFilter, MergedStatuesNavItem> item in this)
            {
                int key = (int)item.Key;
                if (key == 0)
                {
                    key = (int)PDRstFilter.All;
                }
                res.Add(key, item.Value.Name);
            }
            return res;
        }

        /// <summary>
        /// Creates every tab with its route, filter and two caption resources, leaving the state
        /// lists for Rebuild. Doubts is added in both branches with a different first caption, so
        /// each route ends up with exactly one Doubts tab.
        /// </summary>
        protected virtual void InitFilterItemsList()
        {
            //навігаційні закладки
            Add(PDRstFilter.None, new MergedStatuesNavItem(_Route, PDRstFilter.None, GalsaRix.RstNav1, GalsaRix.RstNav1));//Усі
            // Doubts, KVODidnPass, Signs, Signed and WaitingForKvt2 are created only for the
            // outgoing route, so RebuildOut cases for them have nothing to fill on other routes.
            if (_Route == RTFDocRoute.Out)
            {
                Add(PDRstFilter.Doubts, new MergedStatuesNavItem(_Route, PDRstFilter.Doubts, GalsaRix.PrepStt, GalsaRix.PrepSttOne));//Сумнівні
                Add(PDRstFilter.KVODidnPass, new MergedStatuesNavItem(_Route, PDRstFilter.KVODidnPass, GalsaRix.RstNav15, GalsaRix.RstNavOne15));//КВО не пройден
                Add(PDRstFilter.Signs, new MergedStatuesNavItem(_Route, PDRstFilter.Signs, GalsaRix.RstNav3, GalsaRix.RstNavOne3)); //Подписание
                Add(PDRstFilter.Signed, new MergedStatuesNavItem(_Route, PDRstFilter.Signed, GalsaRix.RstNav4, GalsaRix.RstNavOne4)); //Подписан
                Add(PDRstFilter.WaitingForKvt2, new MergedStatuesNavItem(_Route, PDRstFilter.WaitingForKvt2, ZvitInterface.Doc.DocEdit.CaptWaitingForKvt2, ZvitInterface.Doc.DocEdit.CaptWaitingForKvt2)); //Очікування КВТ2
            }
            else //в этом случае Doubts == Edit, "Оформляется"
            {
                Add(PDRstFilter.Doubts, new MergedStatuesNavItem(_Route, PDRstFilter.Doubts, GalsaRix.EditStt, GalsaRix.PrepSttOne));//Оформляется
            }

            // The tabs from here on are created for every route, but RebuildIn has no case for
            // DspReceiveError, DataDeliveredToPartners, PartnerReturnData, OKDAccepted, SentToDpa,
            // SentToPartners, SentToPartnersWithSendError or UnregisteredInDpa, so on the incoming
            // route their lists stay empty after Rebuild.
            Add(PDRstFilter.KVOPassed, new MergedStatuesNavItem(_Route, PDRstFilter.KVOPassed, GalsaRix.RstNav24, GalsaRix.RstNavOne24));//КВО пройден
            Add(PDRstFilter.ReadyToSend, new MergedStatuesNavItem(_Route, PDRstFilter.ReadyToSend, GalsaRix.RstNav6, GalsaRix.RstNavOne6));//Готов к отправке
            Add(PDRstFilter.Sended, new MergedStatuesNavItem(_Route, PDRstFilter.Sended, GalsaRix.RstNav7, GalsaRix.RstNavOne7));//Отправлен
            Add(PDRstFilter.Received, new MergedStatuesNavItem(_Route, PDRstFilter.Received, GalsaRix.RstNav8, GalsaRix.RstNavOne8));//Получен
            Add(PDRstFilter.DeliveryComplete, new MergedStatuesNavItem(_Route, PDRstFilter.DeliveryComplete, GalsaRix.RstNav19, GalsaRix.RstNavOne19));//Доставлен
            Add(PDRstFilter.DspReceiveError, new MergedStatuesNavItem(_Route, PDRstFilter.DspReceiveError, GalsaRix.RstNavVO, GalsaRix.RstNavOneVO));//Ошибка входного контроля DSP
            Add(PDRstFilter.SendingError, new MergedStatuesNavItem(_Route, PDRstFilter.SendingError, Rsx.RstNav21, Rsx.RstNavOne21));//Ошибка отправки
            Add(PDRstFilter.DispatchedToPartners, new MergedStatuesNavItem(_Route, PDRstFilter.DispatchedToPartners, Rsx.PSENt, Rsx.PSENt));//Отправлен партнеру

            // These three tabs are outgoing only; RebuildOut fills just their NaklStatuses and
            // leaves their SendStts empty.
            if (_Route == RTFDocRoute.Out)
            {
                Add(PDRstFilter.TrueFilterOutSendClearISModify, new MergedStatuesNavItem(_Route, PDRstFilter.TrueFilterOutSendClearISModify, Nrx.InRstNav11, Nrx.Nav11));
                Add(PDRstFilter.TrueFilterOutSendRestnWait, new MergedStatuesNavItem(_Route, PDRstFilter.TrueFilterOutSendRestnWait, Nrx.InRstNav12, Nrx.Nav12));
                Add(PDRstFilter.TrueFilterOutSendRestnConfirm, new MergedStatuesNavItem(_Route, PDRstFilter.TrueFilterOutSendRestnConfirm, Nrx.InRstNav13, Nrx.Nav13));
            }

            Add(PDRstFilter.DataDeliveredToPartners, new MergedStatuesNavItem(_Route, PDRstFilter.DataDeliveredToPartners, Rsx.RstNavDeliveredPartn, Rsx.RstNavDeliveredPartn));
            Add(PDRstFilter.PartnerReturnData, new MergedStatuesNavItem(_Route, PDRstFilter.DataDeliveredToPartners, Rsx.RstNavRetPartn, Rsx.RstNavRetPartn));
            Add(PDRstFilter.OKDAccepted, new MergedStatuesNavItem(_Route, PDRstFilter.OKDAccepted, Rsx.RstNavAccPartn, Rsx.RstNavAccPartn));

            Add(PDRstFilter.FormalControlError, new MergedStatuesNavItem(_Route, PDRstFilter.FormalControlError, Rsx.RstNav17, Rsx.RstNavOne17));//Фиаско входного контроля
            Add(PDRstFilter.SentToDpa, new MergedStatuesNavItem(_Route, PDRstFilter.SentToDpa, Rsx.SentToDPA, Rsx.SentToDPA));//Передана в СЕА
            Add(PDRstFilter.SentToPartners, new MergedStatuesNavItem(_Route, PDRstFilter.SentToPartners, Rsx.SentToPartner, Rsx.SentToPartner));//Передана партнеру
            Add(PDRstFilter.SentToPartnersWithSendError, new MergedStatuesNavItem(_Route, PDRstFilter.SentToPartnersWithSendError, Rsx.SendError, Rsx.SendError));//Отправлен (с ошибками)
            Add(PDRstFilter.UnregisteredInDpa, new MergedStatuesNavItem(_Route, PDRstFilter.UnregisteredInDpa, Rsx.NotRegisteredInDpa, Rsx.NotRegisteredInDPAOne));
        }

        /// <summary>
        /// Resets and refills every tab's lists for the current route. On the outgoing route the
        /// sign-queue pass has to come after RebuildOut, because it clears and replaces lists that
        /// RebuildOut has just filled; in the other order RebuildOut would wipe its work.
        /// </summary>
        public virtual void Rebuild()
        {
            if (_Route == RTFDocRoute.In)
            {
                RebuildIn();
            }
            else if (_Route == RTFDocRoute.Out)
            {
                RebuildOut();
                SetStatusesAccordingToSignQueue();
            }
        }

        /// <summary>
        /// For each document type with a non-empty sign queue, it moves that type's states into
        /// per-type subsets: the KVOPassed tab is removed, SendingError gets a per-type list, the
        /// first signer's state picks which of ReadyToSend, Sended, DeliveryComplete and
        /// DspReceiveError gets DocSended for that type, the other three get an empty list for it,
        /// and Received is set from the second signer.
        /// </summary>
        private void SetStatusesAccordingToSignQueue()
        {
            List<DocSendStt> state;
            // The same seven states that RebuildOut gives SendingError; they are copied into each
            // document type's SendingError subset below.
            List<DocSendStt> addUnstartedSends = new List<DocSendStt>();
            addUnstartedSends.Add(DocSendStt.NoSecFileSignErrOnCheckOnSend);
            addUnstartedSends.Add(DocSendStt.NoKeysOnSend);
            addUnstartedSends.Add(DocSendStt.SenderLoadAllPacks);
            addUnstartedSends.Add(DocSendStt.SenderSendAllPacks);
            addUnstartedSends.Add(DocSendStt.NoDspCertOnSend);
            addUnstartedSends.Add(DocSendStt.NoDspKeysOnSend);
            addUnstartedSends.Add(DocSendStt.ClessPackNotFound);

            // Entries whose queue is null or empty are skipped, so those document types keep what
            // RebuildOut assigned.
            foreach (KeyValuePair<SDoc, SignInfo[]> item in _SignQueues)
            {
                if (item.Value != null && item.Value.Length > 0)
                {
                    // The tab is removed from the dictionary, not emptied, and only the
                    // constructor adds tabs, so it stays missing after later Rebuild calls and
                    // GetItems then throws for KVOPassed on this instance.
                    if (ContainsKey(PDRstFilter.KVOPassed))
                        Remove(PDRstFilter.KVOPassed);
                    SignInfo[] queue = item.Value;
                    // The state of the first signer, queue[0], is converted to a send state, and
                    // the branch chain below compares against that value; the length check above
                    // guarantees index 0 exists.
                    DocSendStt signsttSendStts = GetSendSttForSignStt(0, queue);
                    if (ContainsKey(PDRstFilter.SendingError))
                    {
                        // GetDicDocTypeStates returns this type's list already emptied, and it is
                        // the stored list, so adding to state fills the tab's subset directly.
                        state = GetDicDocTypeStates(PDRstFilter.SendingError, item.Key);
                        // Clearing the tab-wide list means the tab's states are held only in its
                        // per-type subsets from here on.
                        this[PDRstFilter.SendingError].SendStts.Clear();
                        state.AddRange(addUnstartedSends);
                        // The last signer's state is appended after the seven fixed ones; with a
                        // queue of three it reads queue[2], and with a queue of one it reads
                        // queue[0], the same signer used for the branch choice.
                        state.Add(GetSendSttForSignStt(queue.Length - 1, queue));
                    }
                    // Exactly one of the four branches can apply, each guarded by its own tab
                    // existing; if the first signer's state matches none of them, none of the four
                    // tabs gets a per-type list for this document type.
                    if (signsttSendStts == DocSendStt.DocSignWaiting && ContainsKey(PDRstFilter.ReadyToSend))
                    {
                        this[PDRstFilter.ReadyToSend].SendStts.Clear();
                        state = GetDicDocTypeStates(PDRstFilter.ReadyToSend, item.Key);
                        state.Add(DocSendStt.DocSended);
                        // Creates or empties this type's list in the three other tabs so the
                        // document type is owned by ReadyToSend alone; those tabs are indexed
                        // without a ContainsKey check, so they must exist, as they do on the
                        // outgoing route.
                        ClearDocTypeStates(item.Key, PDRstFilter.DeliveryComplete, PDRstFilter.Sended, PDRstFilter.DspReceiveError);
                    }
                    else if (signsttSendStts == DocSendStt.DocCryptered && ContainsKey(PDRstFilter.Sended))
                    {
                        this[PDRstFilter.Sended].SendStts.Clear();
                        state = GetDicDocTypeStates(PDRstFilter.Sended, item.Key);
                        state.Add(DocSendStt.DocSended);
                        ClearDocTypeStates(item.Key, PDRstFilter.ReadyToSend, PDRstFilter.DeliveryComplete, PDRstFilter.DspReceiveError);
                    }
                    else if (signsttSendStts == DocSendStt.AcceptedForSendByKeeper && ContainsKey(PDRstFilter.DeliveryComplete))
                    {
                        this[PDRstFilter.DeliveryComplete].SendStts.Clear();
                        state = GetDicDocTypeStates(PDRstFilter.DeliveryComplete, item.Key);
                        state.Add(DocSendStt.DocSended);
                        ClearDocTypeStates(item.Key, PDRstFilter.ReadyToSend, PDRstFilter.Sended, PDRstFilter.DspReceiveError);
                    }
                    else if (signsttSendStts == DocSendStt.StatusReceived && ContainsKey(PDRstFilter.DspReceiveError))
                    {
                        this[PDRstFilter.DspReceiveError].SendStts.Clear();
                        state = GetDicDocTypeStates(PDRstFilter.DspReceiveError, item.Key);
                        state.Add(DocSendStt.DocSended);
                        ClearDocTypeStates(item.Key, PDRstFilter.ReadyToSend, PDRstFilter.Sended, PDRstFilter.DeliveryComplete);
                    }
                    // The Received subset for this type ends up empty unless there is a second
                    // signer whose state is Successful; with a queue of one, queue[1] is never
                    // read.
                    if (ContainsKey(PDRstFilter.Received))
                    {
                        state = GetDicDocTypeStates(PDRstFilter.Received, item.Key);
                        this[PDRstFilter.Received].SendStts.Clear();
                        ClearDocTypeStates(item.Key, PDRstFilter.Received);
                        if (queue.Length > 1 && queue[1].SignState == DocSignState.Successful)
                        {
                            // With a successful second signer, Received takes the three send
                            // states that the branches above hand to ReadyToSend, Sended and
                            // DeliveryComplete.
                            state.AddRange(new DocSendStt[] { DocSendStt.DocSignWaiting, DocSendStt.DocCryptered, DocSendStt.AcceptedForSendByKeeper });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves an empty list for the document type in each listed tab, creating the list if the
        /// tab had none; each filter must be a key of this dictionary or KeyNotFoundException is
        /// thrown.
        /// </summary>
        private void ClearDocTypeStates(SDoc sDocType, params PDRstFilter[] filters)
        {
            foreach (PDRstFilter filter in filters)
            {
                GetDicDocTypeStates(filter, sDocType).Clear();
            }
        }

        /// <summary>
        /// Lazily creates the tab's DocTypeStatusSubSets and the list for the document type, and
        /// empties an existing list, so every caller gets an empty list that is stored in the tab
        /// and can be filled in place.
        /// </summary>
        private List<DocSendStt> GetDicDocTypeStates(PDRstFilter filter, SDoc sDocType)
        {
            Dictionary<SDoc, List<DocSendStt>> stateDoctypes = this[filter].DocTypeStatusSubSets;
            if (stateDoctypes == null)
            {
                stateDoctypes = new Dictionary<SDoc, List<DocSendStt>>();
                this[filter].DocTypeStatusSubSets = stateDoctypes;
            }
            List<DocSendStt> state;
            if (!stateDoctypes.TryGetValue(sDocType, out state))
            {
                state = new List<DocSendStt>();
                stateDoctypes.Add(sDocType, state);
            }
            else
            {
                state.Clear();
            }

            return state;
        }

        /// <summary>
        /// signnum must lie in 0 to signQueue.Length - 1, otherwise the array access throws;
        /// callers pass 0 and Length - 1 only after checking that the queue is not empty.
        /// </summary>
        private DocSendStt GetSendSttForSignStt(int signnum, SignInfo[] signQueue)
        {
            return RDUtils.GetSendSttForSignState(signQueue[signnum].SignState);
        }

        /// <summary>
        /// Maps New, Wait and Successful to the ReadyToSend, Sended and Received tab captions; any
        /// other sign state returns null.
        /// </summary>
        private string GetStatusCaption(DocSignState signState)
        {
            string res = null;
            switch (signState)
            {
                case DocSignState.New:
                    {
                        res = GalsaRix.RstNav6;
                        break;
                    }
                case DocSignState.Wait:
                    {
                        res = GalsaRix.RstNav7;
                        break;
                    }
                case DocSignState.Successful:
                    {
                        res = GalsaRix.RstNav8;
                        break;
                    }
            }
            return res;
        }

        /// <summary>
        /// Changing the lists inside each item is allowed during this foreach because the
        /// dictionary itself is not modified. All three lists are emptied first, so a tab without a
        /// case, and None, ends up with no states. Cases for filters that InitFilterItemsList never
        /// creates only take effect for tabs added by an override or by Merge.
        /// </summary>
        protected void RebuildIn()
        {
            foreach (KeyValuePair<PDRstFilter, MergedStatuesNavItem> item in this)
            {
                //очистим на всякий случай
                item.Value.SendStts.Clear();
                item.Value.Statuses.Clear();
                item.Value.NaklStatuses.Clear();

                switch (item.Key)
                {
                    case PDRstFilter.ReadyToSend:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocSignWaiting);
                            break;
                        }
                    case PDRstFilter.Sended:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocCryptered);
                            break;
                        }
                    case PDRstFilter.Received:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverDownloaded);
                            break;
                        }
                    case PDRstFilter.DeliveryComplete:
                        {
                            item.Value.SendStts.Add(DocSendStt.AcceptedForSendByKeeper);
                            break;
                        }
                    case PDRstFilter.SendingError:
                        {
                            item.Value.SendStts.Add(DocSendStt.NoSecFileSignErrOnCheckOnSend);
                            item.Value.SendStts.Add(DocSendStt.NoKeysOnSend);
                            break;
                        }
                    case PDRstFilter.DispatchedToPartners:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderSendAllPacksSucc);
                            break;
                        }
                    case PDRstFilter.LoadedForPartners:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderLoad);
                            break;
                        }
                    case PDRstFilter.FormalControlError:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverRecvCryptErr);
                            break;
                        }
                    case PDRstFilter.ReturnedByPartner:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverReturned);
                            break;
                        }
                    case PDRstFilter.PartnerDecryptError:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverDecryptErr);
                            break;
                        }
                    case PDRstFilter.AcceptedByPartner:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverRecvApprovePack);
                            break;
                        }
                    // On this route Doubts gathers New, Edit, Sign, Signed and Corrected, which
                    // the outgoing route splits over Doubts, KVODidnPass, Signs and Signed.
                    case PDRstFilter.Doubts:
                        {
                            item.Value.SendStts.Add(DocSendStt.DontSend); //Не призначено для відправки
                            item.Value.SendStts.Add(DocSendStt.DocSent); //Отриманий
                            item.Value.Statuses.Add(DocStatus.New);
                            item.Value.Statuses.Add(DocStatus.Edit);
                            item.Value.Statuses.Add(DocStatus.Sign);
                            item.Value.Statuses.Add(DocStatus.Signed);
                            item.Value.Statuses.Add(DocStatus.Corrected);
                            break;
                        }
                    case PDRstFilter.StatusReceived:
                        {
                            item.Value.SendStts.Add(DocSendStt.StatusReceived);
                            break;
                        }
                    case PDRstFilter.KVOPassed:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocSended);
                            break;
                        }
                    case PDRstFilter.None:
                        break;
                }
            }
        }

        /// <summary>
        /// Clears and refills each tab as RebuildIn does, with the outgoing mapping; the KVOPassed
        /// case only matters before the sign-queue pass has removed that tab.
        /// </summary>
        protected void RebuildOut()
        {
            foreach (KeyValuePair<PDRstFilter, MergedStatuesNavItem> item in this)
            {
                //очистим на всякий случай
                item.Value.SendStts.Clear();
                item.Value.Statuses.Clear();
                item.Value.NaklStatuses.Clear();
                switch (item.Key)
                {
                    // Only New and Edit here, because Corrected, Sign and Signed get their own
                    // outgoing tabs below, each also limited to DontSend.
                    case PDRstFilter.Doubts:
                        {
                            item.Value.SendStts.Add(DocSendStt.DontSend); //Не призначено для відправки
                            item.Value.SendStts.Add(DocSendStt.DocSent); //Отриманий
                            item.Value.Statuses.Add(DocStatus.New);
                            item.Value.Statuses.Add(DocStatus.Edit);
                            break;
                        }
                    case PDRstFilter.KVODidnPass:
                        {
                            item.Value.SendStts.Add(DocSendStt.DontSend); //Не призначено для відправки
                            item.Value.Statuses.Add(DocStatus.Corrected);
                            break;
                        }
                    case PDRstFilter.Signs:
                        {
                            item.Value.SendStts.Add(DocSendStt.DontSend); //Не призначено для відправки
                            item.Value.Statuses.Add(DocStatus.Sign);
                            break;
                        }
                    case PDRstFilter.Signed:
                        {
                            item.Value.SendStts.Add(DocSendStt.DontSend); //Не призначено для відправки
                            item.Value.Statuses.Add(DocStatus.Signed);
                            break;
                        }
                    case PDRstFilter.TrueFilterOutSendClearISModify:
                        {
                            item.Value.NaklStatuses.Add(NaklStatus.DpaResponseUpdate);
                            break;
                        }
                    case PDRstFilter.TrueFilterOutSendRestnWait:
                        {
                            item.Value.NaklStatuses.Add(NaklStatus.DpaResponseWait);
                            break;
                        }
                    case PDRstFilter.TrueFilterOutSendRestnConfirm:
                        {
                            item.Value.NaklStatuses.Add(NaklStatus.DpaResponseConfirm);
                            break;
                        }
                    case PDRstFilter.ReadyToSend:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocSignWaiting);
                            break;
                        }
                    case PDRstFilter.Sended:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocCryptered);
                            break;
                        }
                    case PDRstFilter.Received:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverDownloaded);
                            break;
                        }
                    case PDRstFilter.DeliveryComplete:
                        {
                            item.Value.SendStts.Add(DocSendStt.AcceptedForSendByKeeper);
                            break;
                        }
                    // By default this tab holds the status-received state, and DocSended stays
                    // under KVOPassed. The sign queue logic later picks one owner per document type.
                    case PDRstFilter.DspReceiveError:
                        {
                            item.Value.SendStts.Add(DocSendStt.StatusReceived);
                            break;
                        }
                    // Keep these seven in step with the addUnstartedSends list, which supplies the
                    // per-type SendingError subset on the sign-queue path.
                    case PDRstFilter.SendingError:
                        {
                            item.Value.SendStts.Add(DocSendStt.NoSecFileSignErrOnCheckOnSend);
                            item.Value.SendStts.Add(DocSendStt.NoKeysOnSend);
                            item.Value.SendStts.Add(DocSendStt.SenderLoadAllPacks);
                            item.Value.SendStts.Add(DocSendStt.SenderSendAllPacks);
                            item.Value.SendStts.Add(DocSendStt.NoDspCertOnSend); //Нет сертификатов для подписи
                            item.Value.SendStts.Add(DocSendStt.NoDspKeysOnSend); //нет ключей для подписи отправки
                            item.Value.SendStts.Add(DocSendStt.ClessPackNotFound);
                            break;
                        }
                    // SenderSendAllPacksSucc is also listed under SentToPartners, so a document in
                    // that state matches both tabs.
                    case PDRstFilter.DispatchedToPartners:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderSendStarted);
                            item.Value.SendStts.Add(DocSendStt.SenderSendAllPacksSucc);
                            break;
                        }
                    case PDRstFilter.FormalControlError:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverRecvCryptErr);
                            break;
                        }
                    case PDRstFilter.ReturnedByPartner:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverReturned);
                            break;
                        }
                    case PDRstFilter.PartnerDecryptError:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverDecryptErr);
                            break;
                        }
                    case PDRstFilter.AcceptedByPartner:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverRecvApprovePack);
                            break;
                        }
                    case PDRstFilter.StatusReceived:
                        {
                            item.Value.SendStts.Add(DocSendStt.StatusReceived);
                            break;
                        }
                    case PDRstFilter.KVOPassed:
                        {
                            item.Value.SendStts.Add(DocSendStt.DocSended);
                            break;
                        }
                    case PDRstFilter.DataDeliveredToPartners:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderLoad);
                            item.Value.SendStts.Add(DocSendStt.SenderLoadSucceeded);
                            item.Value.NaklStatuses.Add(NaklStatus.Open);
                            break;
                        }
                    case PDRstFilter.PartnerReturnData:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderProcResp);
                            item.Value.SendStts.Add(DocSendStt.ReceiverReturned);
                            item.Value.NaklStatuses.Add(NaklStatus.OpenFromPartner);
                            break;
                        }
                    case PDRstFilter.OKDAccepted:
                        {
                            item.Value.SendStts.Add(DocSendStt.ReceiverRecvApprovePack);
                            item.Value.SendStts.Add(DocSendStt.ReceiverDecryptSucc);
                            item.Value.NaklStatuses.Add(NaklStatus.Confirm);
                            break;
                        }
                    case PDRstFilter.SentToPartners:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderSendAllPacksSucc);
                            item.Value.NaklStatuses.Add(NaklStatus.Sent);
                            break;
                        }
                    case PDRstFilter.SentToDpa:
                        {
                            item.Value.NaklStatuses.Add(NaklStatus.SentFromPartner);
                            break;
                        }
                    // These four states are also listed under SendingError, so on this route both
                    // tabs match them.
                    case PDRstFilter.SentToPartnersWithSendError:
                        {
                            item.Value.SendStts.Add(DocSendStt.SenderLoadAllPacks);
                            item.Value.SendStts.Add(DocSendStt.SenderSendAllPacks);
                            item.Value.SendStts.Add(DocSendStt.NoDspCertOnSend); //Нет сертификатов для подписи
                            item.Value.SendStts.Add(DocSendStt.NoDspKeysOnSend); //нет ключей для подписи отправки
                            break;
                        }
                    // The only tab selected by a flag rather than by state lists; the lists stay
                    // empty, and the clearing step above does not reset the flag.
                    case PDRstFilter.UnregisteredInDpa:
                        item.Value.UnregisteredInDpa = true;
                        break;
                    // This tab exists only on the outgoing route and matches the single
                    // DpaConfirmWaited state.
                    case PDRstFilter.WaitingForKvt2:
                        {
                            item.Value.SendStts.Add(DocSendStt.DpaConfirmWaited);
                            break;
                        }
                    case PDRstFilter.None:
                        break;
                }
            }
        }

        /// <summary>
        /// Adds each tab of the source whose filter is not yet a key, so existing tabs win on a
        /// clash; a merged tab's lists are reset and refilled the next time Rebuild runs, because
        /// Rebuild loops over every key.
        /// </summary>
        public virtual void Merge(DFRstNavParams sourceNavParams)
        {
            foreach (KeyValuePair<PDRstFilter, MergedStatuesNavItem> item in sourceNavParams)
            {
                if (!ContainsKey(item.Key))
                {
                    Add(item.Key, item.Value);
                }
            }
        }
    }
}
