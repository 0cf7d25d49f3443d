/*
 * Builds the entries of the main window's "addPachkaDoc" popup menu, with one button per appendix
 * form that the report service allows to be added to a given packet card, and creates a document
 * when one of them is clicked. The constructor finds the popup and its toolbars manager and keeps
 * them in static fields shared by every instance, so AddButtons depends on that lookup having run
 * first. AddButtons stores the period, fetches and filters the appendixes, and rebuilds everything
 * after the popup's first tool. Each button key encodes the form code and the parent card code,
 * which the click handler parses back to build the creation parameters.
 */
using System;
using System.Collections.Generic;

using ZvitInterface;
using ZvitInterface.Adm;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using ZvitClientInterface.Client;



namespace EvreTix.Doc
{

    public class PacketDropDownBtn
    {

        /// <summary>
        /// Іменована форма-приложення та номер
        /// </summary>
        private Dictionary<long, string> formNames = new Dictionary<long, string>();

        /// <summary>
        /// Список кнопок в пакеті
        /// </summary>
        private List<ButtonTool> _CustomButtonTools = new List<ButtonTool>();


        /// <summary>
        /// Set lazily by RepManagerObject; AddButtons uses this field directly after its first
        /// property call has filled it.
        /// </summary>
        private ZvitInterface.IReps reps;
        /// <summary>
        /// Period saved by AddButtons and read later by CreateDoc when a button is clicked.
        /// </summary>
        private DateTime _PerDate;
        private ZvitInterface.EPeriodType _PerType;
        /// <summary>
        /// Static, so each new instance's constructor overwrites the popup used by all instances.
        /// </summary>
        private static PopupMenuTool _CurrPopupTool;
        private static UltraToolbarsManager _CurrUToolbarManager;


        public IReps RepManagerObject
        {
            get
            {
                // The lookup happens once; the "as" cast leaves null if the provider returns
                // something that is not an IReps.
                if (reps == null)
                {
                    reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
                }
                return reps;
            }
        }

        public void AddButtons(long mainCardCode, long FormCode, DateTime PerDate, EPeriodType PerType)
        {

            _PerDate = PerDate;
            _PerType = PerType;

            List<long> numForms = new List<long>();
            // This property call initializes reps, which the loop below uses directly.
            ZvitInterface.DpaPacketInfo dpaPacket = RepManagerObject.GetPacketDPAFormList(FormCode, PerDate, 0, true, false);
            // With no appendixes, the packet menu is hidden and the popup is left untouched.
            if (dpaPacket != null && dpaPacket.Appendixes != null && dpaPacket.Appendixes.Count > 0)
            {
                foreach (long d in dpaPacket.Appendixes)
                {
                    if (reps.CheckAddDocToPacket(mainCardCode, d))
                    {
                        if (!formNames.ContainsKey(d))
                        {
                            // The caption comes from the NAME column of the first property row,
                            // cleaned and cut to 40 characters plus "...", so a 55-character name
                            // becomes 43 characters.
                            string name = GetFormattedFormName(reps.GetFormProperty(d).Rows[0]["NAME"].ToString());
                            if (name.Length > 40)
                            {
                                name = name.Substring(0, 40) + "...";
                            }
                            formNames.Add(d, name);
                        }

                        // Repeated appendix codes produce only one button.
                        if (!numForms.Contains(d))
                        {
                            numForms.Add(d);
                        }
                    }
                }
            }
            else
            {
                Hide();
                return;
            }

            // Replaces the plain "add" item with the packet items.
            Client.Globals.MainWindow.GetMenuItemByName("add").SharedProps.Visible = false;
            Client.Globals.MainWindow.GetMenuItemByName("addNewDoc").SharedProps.Visible = true;
            Client.Globals.MainWindow.GetMenuItemByName("addNewDoc").SharedProps.Enabled = true;
            Client.Globals.MainWindow.GetMenuItemByName("addPachkaDoc").SharedProps.Enabled = true;

            // Removes tools from the end, from both the popup and the manager, until only the
            // first tool remains; that tool is kept and made bold below.
            while (_CurrPopupTool.Tools.Count > 1)
            {
                ToolBase tool = _CurrPopupTool.Tools[_CurrPopupTool.Tools.Count - 1];
                _CurrPopupTool.Tools.Remove(tool);
                _CurrUToolbarManager.Tools.Remove(tool);
            }

            _CustomButtonTools.Clear();



            _CurrPopupTool.SharedProps.Visible = true;
            if (!_CurrPopupTool.SharedProps.Enabled) _CurrPopupTool.SharedProps.Enabled = true;

            foreach (long numForm in numForms)
            {
                // For example, form 12 and card 345 give "add_doc12_345", the format that
                // bt_ToolClick splits apart.
                string key = KEY_ADDDOC + numForm + "_" + mainCardCode;

                // After the trimming loop only the first tool survives, so this branch matches
                // only when that tool already has the key.
                if (_CurrPopupTool.Tools.Exists(key))
                {
                    _CurrPopupTool.Tools[key].SharedProps.Visible = true;
                    _CurrPopupTool.Tools[key].SharedProps.Enabled = true;
                    _CustomButtonTools.Add(_CurrPopupTool.Tools[key] as ButtonTool);
                }
                else
                {
                    ButtonTool bt = new ButtonTool(key);
                    bt.SharedProps.Enabled = true;
                    bt.SharedProps.Visible = true;
                    bt.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                    _CustomButtonTools.Add(bt);
                    // formNames always holds this code, because every code in numForms was added
                    // to both collections together.
                    bt.SharedProps.Caption = formNames[numForm];
                }
            }

            // Orders by caption with spaces removed, placing null captions first.
            _CustomButtonTools.Sort(delegate (ButtonTool x, ButtonTool y)
            {
                if (x.SharedProps.Caption == null && y.SharedProps.Caption == null) return 0;
                else if (x.SharedProps.Caption == null) return -1;
                else if (y.SharedProps.Caption == null) return 1;
                else
                    return x.SharedProps.Caption.Replace(" ", "").CompareTo(y.SharedProps.Caption.Replace(" ", ""));
            });

            _CurrPopupTool.Tools[0].SharedProps.AppearancesSmall.Appearance.FontData.Bold = DefaultableBoolean.True;

            foreach (ToolBase tool in _CustomButtonTools)
            {
                // A tool is registered in the manager before it is added to the popup, because
                // AddTool refers to the manager's tool by key.
                if (!_CurrUToolbarManager.Tools.Exists(tool.Key)) _CurrUToolbarManager.Tools.Add(tool);

                if (!_CurrPopupTool.Tools.Exists(tool.Key)) _CurrPopupTool.Tools.AddTool(tool.Key);
            }
        }

        /// <summary>
        /// Drops each '$' and the characters after it that lie strictly between '0' and 'z'; the
        /// first character outside that range ends the skip and is kept. For example, "$12 Form"
        /// drops "12", keeps the space, and trims to "Form".
        /// </summary>
        private string GetFormattedFormName(string name)
        {
            string result = "";
            bool flag = false;
            foreach (char c in name)
            {
                if (c == '$')
                {
                    flag = true;
                }
                else
                {
                    if (flag)
                    {
                        if (c <= '0' || c >= 'z')
                        {
                            flag = false;
                            result += c;
                        }
                    }
                    else
                    {
                        result += c;
                    }
                }
            }

            // Removes the leading whitespace that the skip logic can leave behind.
            return result.TrimStart();
        }

        public PacketDropDownBtn()
        {

            _CurrPopupTool = Client.Globals.MainWindow.GetPopupMenuToolByName("addPachkaDoc");

            // If the popup is not found, the manager field keeps whatever an earlier instance
            // stored.
            if (_CurrPopupTool != null)
            {
                _CurrUToolbarManager = _CurrPopupTool.Owner as UltraToolbarsManager;
            }
        }

        private void bt_ToolClick(object sender, ToolClickEventArgs e)
        {
            // If the access check fails, the click does nothing.
            if (!SubSystemAccess.IsAccess((SubSystems)4097, (SettingsType)11, true))
            {
                return;
            }

            long numForm, idParent;
            // Strips the prefix and splits the key on '_'; "add_doc12_345" becomes ["12","345"],
            // and a document is created only if both parts parse.
            string[] numbers = ((ButtonTool)e.Tool).Key.Replace(KEY_ADDDOC, "").Split('_');

            if (long.TryParse(numbers[0], out numForm) && long.TryParse(numbers[1], out idParent))
            {
                CreateDoc(numForm, idParent);
            }
        }

        private void CreateDoc(long formCode, long idParent)
        {

            // The finally block hides the wait cursor again, even after the early return or an
            // exception.
            Client.Globals.MainWindow.ShowWaitCursor();
            try
            {

                // Asks the provider for a new reference instead of using the cached field.
                ZvitInterface.IReps rm = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;


                ZvitInterface.DocCrtParam doc_crt_info = new ZvitInterface.DocCrtParam();

                doc_crt_info.FormCode = formCode;

                doc_crt_info.PerDate = _PerDate;
                doc_crt_info.PerType = _PerType;

                doc_crt_info.IDOrg = Client.Globals.CurrentFirm;
                doc_crt_info.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                doc_crt_info.CrtUserId = Client.Globals.UserID;
                // A parent is set only for positive card codes. When the period type is None, the
                // parent card's PERDATE and PERTYPE replace the stored period, and if the card is
                // not found nothing is created.
                if (idParent > 0)
                {
                    doc_crt_info.IDParent = idParent;
                    if (doc_crt_info.PerType == EPeriodType.None)
                    {
                        using (System.Data.DataTable table = rm.GetCardInfoByCardCode(idParent))
                        {
                            if (table != null && table.Rows.Count > 0)
                            {
                                doc_crt_info.PerDate = Convert.ToDateTime(table.Rows[0]["PERDATE"]);
                                doc_crt_info.PerType = (EPeriodType)Convert.ToInt32(table.Rows[0]["PERTYPE"]);
                            }
                            else return;
                        }
                    }
                }
                // The value returned by CreateDocument is passed straight to the document viewer.
                EvreTix.galsarix.GalsaRixEng.OpenDocViewDirect(rm.CreateDocument(doc_crt_info), formCode, -1, 0, null);
            }
            finally
            {
                Client.Globals.MainWindow.HideWaitCursor();
            }



        }

        /// <summary>
        /// Скрывает выпадающее меню для кнопки пакета
        /// </summary>
        public void Hide()
        {
            // Restores the plain "add" item and hides both packet items; each item is skipped if
            // it is not found.
            ToolBase t = null;
            t = Client.Globals.MainWindow.GetMenuItemByName("add");
            if (t != null)
            {
                t.SharedProps.Visible = true;
            }
            t = Client.Globals.MainWindow.GetMenuItemByName("addPachkaDoc");
            if (t != null)
            {
                t.SharedProps.Visible = false;
            }
            t = Client.Globals.MainWindow.GetMenuItemByName("addNewDoc");
            if (t != null)
            {
                t.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Удаляет все кнопки с контекстного меню
        /// </summary>
        public void RemoveAll()
        {
            // Detaches each tracked button from the manager and then from the popup; the list
            // itself is not cleared here.
            foreach (var button in _CustomButtonTools)
            {
                _CurrUToolbarManager.Tools.Remove(button);
                _CurrPopupTool.Tools.Remove(button);
            }
        }


        #region ToolKeys
        /// <summary>
        /// Ключ для кнопок добавления отчета из контекстного меню
        /// </summary>
        static private string KEY_ADDDOC = "add_doc"; 
        #endregion
    }

}
