/*
 * Keeps a registry of entries keyed by id, each holding two callbacks, plus a table of the record
 * identifiers that each id has reserved under each interface component. Callers register an id
 * with ConnectUAcc and can then read its live state, send it messages through its message
 * callback, or list every id with its status in a UACCDataTable. The editing callback is invoked
 * on each state read, so no state is cached. SetBlock reserves items for an id only when no other
 * id already holds any of them, IsBlock tests for that, and DelBlock releases them. Lookups by an
 * unregistered id return null, NONE or DialogResult.None rather than throwing.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using static PayData.Params;

namespace PayInterface.Calculate
{
    /// <summary>
    /// The two dictionaries created in the constructor are the whole state of the class.
    /// </summary>
    [Serializable]
    public class UserAccount
    {
        /// <summary>
        /// Registered entries by id: ConnectUAcc adds them, DisConnectUAcc removes them, and every
        /// query reads them. Keys are case-sensitive because the dictionary uses the default string
        /// comparer.
        /// </summary>
        private Dictionary<string, UAccItem> _UAcc;

        //Key - id, того, від кого блокують, Value - список компонентів інтерфейсу, та список ідентифікаторів записів, що блокуються
        private Dictionary<string, Dictionary<string, List<string>>> _UAccBlockList;

        public UserAccount()
        {
            this._UAcc = new Dictionary<string, UAccItem>();

            // The field has no initializer, so it is always null at this point and the block table
            // always starts empty.
            if (this._UAccBlockList == null)
            {
                this._UAccBlockList = new Dictionary<string, Dictionary<string, List<string>>>();
            }
        }

        /// <summary>
        /// If the id is already present, the first entry and its callbacks are kept and the new
        /// ones are dropped. True is returned either way.
        /// </summary>
        public bool ConnectUAcc(string id, IsEditing_t exec, SendMessage_t sendmsg)
        {
            if (!this._UAcc.ContainsKey(id))
            {
                this._UAcc.Add(id, new UAccItem(id, exec, sendmsg));
            }

            return true;
        }

        /// <summary>
        /// Removing an unregistered id does nothing, and the result is always true. Blocks the id
        /// holds in _UAccBlockList stay in place, so IsBlock still counts them against other ids.
        /// </summary>
        public bool DisConnectUAcc(string id)
        {
            if (this._UAcc.ContainsKey(id))
            {
                this._UAcc.Remove(id);
            }

            return true;
        }

        /// <summary>
        /// Returns the stored entry itself, or null for an unregistered id.
        /// </summary>
        public UAccItem GetUAcc(string id)
        {
            if (this._UAcc.ContainsKey(id))
            {
                return this._UAcc[id];
            }

            return null;
        }

        /// <summary>
        /// An unregistered id gives NONE. Otherwise _State runs the entry's editing callback at
        /// this moment, so the answer is never cached.
        /// </summary>
        public UAccState GetState(string id)
        {
            UAccState state = UAccState.NONE;
            if (this._UAcc.ContainsKey(id))
            {
                state = this._UAcc[id]._State;
            }

            return state;
        }

        /// <summary>
        /// Forwards to the entry's callback and returns its answer. An unregistered id gives
        /// DialogResult.None without any call.
        /// </summary>
        public DialogResult SendMsg(string id, string message, int type)
        {
            if (_UAcc.ContainsKey(id))
            {
                return _UAcc[id].SendMessage(message, type);
            }

            return DialogResult.None;
        }

        public void SendMsg(string id, string message)
        {
            if (_UAcc.ContainsKey(id))
            {
                _UAcc[id].SendMessage(message);
            }
        }

        /// <summary>
        /// Sends to each id in turn through the single-id overload, which skips unregistered ids. A
        /// null list throws.
        /// </summary>
        public void SendMsg(List<string> id, string message)
        {
            foreach (string item in id)
            {
                SendMsg(item, message);
            }
        }

        /// <summary>
        /// True as soon as any entry other than excludeID reports ACTIVE, and a null or empty
        /// excludeID excludes nothing. Each visited entry's editing callback runs, and the loop
        /// stops at the first ACTIVE one. Example: with a editing and b not editing, IsActive("a")
        /// is false and IsActive("b") is true.
        /// </summary>
        public bool IsActive(string excludeID)
        {
            foreach (var item in this._UAcc)
            {
                if (!string.IsNullOrEmpty(excludeID) && item.Key == excludeID)
                {
                    continue;
                }

                if (item.Value._State == UAccState.ACTIVE)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Tells whether some id other than excludeID already holds any of items under component
        /// part. Entries of excludeID itself are skipped, so an id never blocks itself. Example: if
        /// x holds [1, 2] under P, IsBlock("y", "P", [2, 3]) is true and IsBlock("x", "P", [2, 3])
        /// is false.
        /// </summary>
        public bool IsBlock(string excludeID, string part, List<string> items)
        {
            foreach (var item in this._UAccBlockList)
            {
                if (!string.IsNullOrEmpty(excludeID) && item.Key == excludeID)
                {
                    continue;
                }

                foreach (var item_part in item.Value)
                {
                    if (item_part.Key == part)
                    {
                        foreach (string str in item_part.Value)
                        {
                            if (items.Contains(str))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Returns this so calls can be chained. If another id holds any of items, nothing is
        /// added. Otherwise missing levels are created and only items not yet listed are appended,
        /// so repeating a call adds no duplicates.
        /// </summary>
        public UserAccount SetBlock(string excludeID, string part, List<string> items)
        {
            try
            {
                if (this.IsBlock(excludeID, part, items))
                {
                    return this;
                }

                if (!this._UAccBlockList.ContainsKey(excludeID))
                {
                    this._UAccBlockList.Add(excludeID, new Dictionary<string, List<string>>());
                }
                if (!this._UAccBlockList[excludeID].ContainsKey(part))
                {
                    this._UAccBlockList[excludeID].Add(part, new List<string>());
                }

                foreach (string item in items)
                {
                    if (!_UAccBlockList[excludeID][part].Contains(item))
                    {
                        _UAccBlockList[excludeID][part].Add(item);
                    }
                }
            }
            catch 
            {
                // A null excludeID or part makes the dictionary throw. The method then ends here,
                // and whatever was added before the exception is kept.
                return this;
            }
            return this;
        }
        /// <summary>
        /// Removes the listed items from excludeID's list for part and ignores items that are not
        /// present. Returns false when excludeID or part has no list, or when any exception is
        /// raised, such as for a null key. Emptied lists and dictionaries stay in place, and
        /// IsBlock treats them as holding nothing.
        /// </summary>
        public bool DelBlock(string excludeID, string part, List<string> items)
        {
            try
            {
                if (!this._UAccBlockList.ContainsKey(excludeID))
                {
                    return false;
                }
                if (!this._UAccBlockList[excludeID].ContainsKey(part))
                {
                    return false;
                }
                foreach (string item in items)
                {
                    if (_UAccBlockList[excludeID][part].Contains(item))
                    {
                        _UAccBlockList[excludeID][part].Remove(item);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool IsActive()
        {
            return this.IsActive(string.Empty);
        }

        /// <summary>
        /// Builds a fresh table with one row per entry except excludeID. NAME is the id, while
        /// STATUSNAME and STATUS come from GetStatus, which invokes the entry's editing callback.
        /// </summary>
        public UACCDataTable GetUserAccounts(string excludeID)
        {
            int stat;
            UACCRow row;
            UACCDataTable tab = new UACCDataTable();
            foreach (var item in this._UAcc)
            {
                if (!string.IsNullOrEmpty(excludeID) && item.Key == excludeID)
                {
                    continue;
                }

                row = tab.NewRow() as UACCRow;
                row.NAME = item.Key;
                row.STATUSNAME = item.Value.GetStatus(out stat);
                row.STATUS = stat;
                row.Table.Rows.Add(row);
                // Accepting after each add marks the rows as unchanged, so the returned table
                // reports no pending additions.
                row.Table.AcceptChanges();
            }

            return tab;
        }

        public UACCDataTable GetUserAccounts()
        {
            return this.GetUserAccounts(string.Empty);
        }
    }

    /// <summary>
    /// Pairs an id with the two callbacks given at connection. Its state is computed from the
    /// editing callback rather than stored.
    /// </summary>
    [Serializable]
    public class UAccItem
    {
        private string _id;
        public string _ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private UAccState _state;
        /// <summary>
        /// The getter ignores _state and recomputes through getState on every read. The private
        /// setter is the only writer of _state.
        /// </summary>
        public UAccState _State
        {
            get { return getState(); }
            private set { _state = value; }
        }

        private IsEditing_t IsEdExec;
        private SendMessage_t SendMsg;

        public UAccItem(string id, IsEditing_t exec, SendMessage_t sendmsg)
        {
            this._id = id;
            this.IsEdExec = exec;
            this.SendMsg = sendmsg;
        }

        /// <summary>
        /// NONE when no editing callback was given. Otherwise ACTIVE when the callback returns true
        /// and PASSIVE when it returns false.
        /// </summary>
        private UAccState getState()
        {
            UAccState state = UAccState.NONE;
            if (this.IsEdExec != null)
            {
                state = (IsEdExec() == true ? UAccState.ACTIVE : UAccState.PASSIVE);
            }

            return state;
        }

        /// <summary>
        /// Passes this entry's own id as the callback's first argument. With no message callback
        /// the result is DialogResult.None.
        /// </summary>
        public DialogResult SendMessage(string message, int type)
        {
            if (SendMsg != null)
            {
                return SendMsg(this._id, message, type);
            }

            return DialogResult.None;
        }

        /// <summary>
        /// Uses message type 0.
        /// </summary>
        public DialogResult SendMessage(string message)
        {
            return SendMessage(message, 0);
        }

        /// <summary>
        /// Maps the current state to a code and a display text: NONE gives 0, ACTIVE gives 1 and
        /// PASSIVE gives 2. stat is set to 0 first so the out parameter is assigned even if no case
        /// matches, in which case the text is empty.
        /// </summary>
        public string GetStatus(out int stat)
        {
            stat = 0;
            string name = string.Empty;
            switch (this._State)
            {
                case UAccState.NONE:
                    stat = 0;
                    name = "Відключений";
                    break;
                case UAccState.ACTIVE:
                    stat = 1;
                    name = "В режимі редагування";
                    break;
                case UAccState.PASSIVE:
                    stat = 2;
                    name = "Підключений";
                    break;
            }
            return name;
        }

    }
}
