/*
 * Saves, opens or deletes the appendixes attached to a document, one at a time. Each public entry
 * point creates an instance that holds the card code and send status, and passes one of its click
 * handlers to a shared loop. For each allowed file, the loop stores the item in _Data and runs the
 * handler while SavePath is still empty. tryAppendixSaveOpen then picks open, export, save or
 * delete from the SaveApp and DelApp flags and the read-only state. The instance fields carry the
 * chosen folder and the mode from one item to the next, and success messages appear once, after
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using TXTextControl;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc.RTFView
{
    public class HelperSaveOpenAppendix
    {
        /// <summary>
        /// Save mode: ubSave_Click shows a folder dialog for the first item, and later items reuse
        /// that folder.
        /// </summary>
        public static void CallFormSaveAppendix(bool readonlyDoc, bool isArchivedDoc, IEnumerable<ZvitInterface.RtfAppendixe> archivedAppendixes,
            ZvitInterface.DocSendStt sendStt, long cardCode, IEnumerable<ZvitInterface.RtfAppendixe> appendixItems, out bool delApp)
        {

            var form = new HelperSaveOpenAppendix() { _CardCode = cardCode, _DocSendStt = sendStt };

            callFormSaveOpenAppendix(readonlyDoc, isArchivedDoc, archivedAppendixes, form, appendixItems, form.ubSave_Click, out delApp);

        }
        /// <summary>
        /// Open mode: ubOpen_Click only clears SaveApp, so every allowed item takes the open
        /// branch.
        /// </summary>
        public static void CallFormOpenAppendix(bool readonlyDoc, bool isArchivedDoc, IEnumerable<ZvitInterface.RtfAppendixe> archivedAppendixes,
            ZvitInterface.DocSendStt sendStt, long cardCode, IEnumerable<ZvitInterface.RtfAppendixe> appendixItems, out bool delApp)
        {
            HelperSaveOpenAppendix form = new HelperSaveOpenAppendix { _CardCode = cardCode, _DocSendStt = sendStt };

            callFormSaveOpenAppendix(readonlyDoc, isArchivedDoc, archivedAppendixes, form, appendixItems, form.ubOpen_Click, out delApp);
        }
        private static void callFormSaveOpenAppendix(bool readonlyDoc, bool isArchivedDoc, IEnumerable<ZvitInterface.RtfAppendixe> archivedAppendixes,
            HelperSaveOpenAppendix form, IEnumerable<ZvitInterface.RtfAppendixe> appendixItems, Action<object, EventArgs> saveOrOpenMethod, out bool delApp)
        {
            var savedSomething = false;
            var deletedSomething = false;
     

            delApp = false;
            foreach (var appendixItem in appendixItems)
            {
                // Files whose extension PDAppendixHelper rejects get a message and are skipped
                // without touching the flags.
                if (!PDAppendixHelper.isCorrectFileExtension(new FileInfo(appendixItem.FileName).Extension))
                {
                    ZvitClientInterface.MsgBox.Show("Заборонено відкриття файлів з розширенням, що мають виконуватись");
                    continue;
                }
                form._Data = appendixItem;
                // The handler runs only while no folder is set. If the first of three items gets a
                // folder, the other two skip the dialog. In open mode SavePath stays empty, so the
                // handler runs for every item.
                if (string.IsNullOrEmpty(form.SavePath))
                {
                    saveOrOpenMethod(null, EventArgs.Empty);

                    // SaveApp set with an empty path means the folder dialog was cancelled. The
                    // loop stops there, and items saved before it still get the success message.
                    if (form.SaveApp && string.IsNullOrEmpty(form.SavePath))
                    {
                        break;
                    }
                }
                tryAppendixSaveOpen(form, readonlyDoc, isArchivedDoc, archivedAppendixes, out bool deleted, out bool saved);

                delApp = delApp && deleted;
                // Flags are OR-ed over all items, so a single success is enough for the message.
                savedSomething = savedSomething || saved;
                deletedSomething = deletedSomething || deleted;

            }
            if (savedSomething)
            {
                var message = "Вкладення збережено успішно";
                ZvitClientInterface.MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (deletedSomething)
            {
                var message = "Вкладення видалено успішно";
                ZvitClientInterface.MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private static void tryAppendixSaveOpen(HelperSaveOpenAppendix form, bool readonlyDoc, bool isArchivedDoc,
            IEnumerable<ZvitInterface.RtfAppendixe> archivedAppendixes, out bool delApp, out bool saveApp)
        {
            delApp = false;
            saveApp = false;
            // In demo mode for the PerTaxPayer route, nothing is opened or saved, and both outputs
            // stay false.
            if (ZvitClientInterface.Client.Globals.DemoMode && !form.DelApp && ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(form._CardCode) == ZvitInterface.RTFDoc.RTFDocRoute.PerTaxPayer)
            {
                return;
            }
            // A read-only document always opens, whatever the save or delete flags say.
            if (readonlyDoc || (!form.SaveApp && !form.DelApp))
            {
                PDAppendixHelper.OpenAppendix(form._Data, isArchivedDoc, archivedAppendixes);
            }
            else if (form.SaveApp && !readonlyDoc)
            {
                // CAdES-signed appendixes of a document whose send status is neither NotSend nor
                // SaveOutside are exported instead. saveApp stays false, so they add no success
                // message.
                if (form._Data.CadesUsed && form._DocSendStt != ZvitInterface.DocSendStt.NotSend && form._DocSendStt != ZvitInterface.DocSendStt.SaveOutside)
                {
                    PDRstUtils.ExportAppendix(isArchivedDoc, form._Data, archivedAppendixes, true, false, false, form.SavePath);
                }
                else if (!string.IsNullOrEmpty(form.SavePath) && PDAppendixHelper.SaveAppendix(form.SavePath, form._Data))
                {
                    // Reported as saved only when a folder is set and SaveAppendix returns true.
                    saveApp = true;
                }
            }
            else if (form.DelApp)
            {
                if (PDAppendixHelper.DeleteAppendix(form._Data))
                {
                    // Only a successful DeleteAppendix counts toward the deletion message.
                    delApp = true;
                }
            }
        }
        /// <summary>
        /// Folder picked in the save dialog, kept across items.
        /// </summary>
        public string SavePath { get; set; }
        public bool SaveApp { get; set; }
        public bool DelApp { get; set; }

        #region EventHandler Methods

        /// <summary>
        /// In demo mode for the PerTaxPayer route, this shows the license warning and returns
        /// before SaveApp is set.
        /// </summary>
        public void ubSave_Click(object sender, EventArgs e)
        {
            if (ZvitClientInterface.Client.Globals.DemoMode && ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(_CardCode) == ZvitInterface.RTFDoc.RTFDocRoute.PerTaxPayer)
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return;
            }
            SaveApp = true;
            // The dialog starts in the user's Personal folder. Cancelling leaves SavePath empty,
            // which the caller reads as an abort.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (fbd.ShowDialog() != DialogResult.OK)
                    return;
                SavePath = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Same demo check as ubSave_Click, then marks the mode as open.
        /// </summary>
        public void ubOpen_Click(object sender, EventArgs e)
        {
            if (ZvitClientInterface.Client.Globals.DemoMode && ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(_CardCode) == ZvitInterface.RTFDoc.RTFDocRoute.PerTaxPayer)
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
                return;
            }
            SaveApp = false;
        }
        public void ubDelete_Click(object sender, EventArgs e)
        {
            // Marks delete mode, which tryAppendixSaveOpen checks after the open and save
            // branches.
            DelApp = true;
        }


        #endregion
        /// <summary>
        /// Card code used for the demo-mode route lookup.
        /// </summary>
        private long _CardCode;
        /// <summary>
        /// Appendix currently being processed, replaced on each loop pass.
        /// </summary>
        private ZvitInterface.RtfAppendixe _Data;
        private ZvitInterface.DocSendStt _DocSendStt;

    }
}
