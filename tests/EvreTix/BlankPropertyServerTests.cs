/*
 * Opens the properties dialog of one shipped form in-process and checks what it shows and how its
 * OK button behaves. Client service calls go through FakeServices: IReps calls reach a server-side
 * Reps object, and IManageRolesData calls get canned empty answers. Each test saves Globals.Ctx
 * and swaps in a detached context for user 1. It also clears SubSystemAccess's cache before and
 * after, so access is worked out for that user and later tests see nothing left from this one. The
 * dialog is built through its non-public constructor, given a BindingContext, shown, and pumped
 * with DoEvents before its controls are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// Звітність → Дії → Властивості (FormBlankProperty) of a shipped form, on the PostgreSQL database through the server's Reps
    /// (the user's roles leave its subsystem open).
    /// </summary>
    public class BlankPropertyServerTests
    {
        /// <summary>The dialog shows the form's code and name (its unset check boxes bound before them) under its tabs' header.</summary>
        [Fact]
        public void TheFormsPropertiesShowItsCodeAndNameUnderItsTabs()
        {
            // Clears any ambient transaction on this thread, so the server object's database work
            // is not enlisted in one left behind by an earlier test.
            System.Transactions.Transaction.Current = null;
            // The server object is created once, and the IReps handler below calls straight into
            // it.
            var server = new global::ZvitPublishedObjects.Server.Reps();
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1 };
            // Cleared after the context changes so subsystem access is computed again for user 1
            // rather than read from a cache filled under another context.
            SubSystemAccess.ResetCache();
            try
            {
                using (var services = new FakeServices())
                {
                    // Each handler takes the called method's name and its argument array. IReps
                    // calls are matched by name and argument count only, and the first method
                    // found wins.
                    services.Add<IReps>((method, args) => typeof(IReps).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args));
                    // GetBannedSubSystems gets an empty dictionary, so no subsystem is banned.
                    // Every other IManageRolesData call gets an empty SubSystemSettingsCollection.
                    services.Add<IManageRolesData>((method, args) =>
                        method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
                    // the dialog FormBlankProperty.Edit shows (its constructor is private)
                    using (var dialog = (Form)Activator.CreateInstance(typeof(global::EvreTix.Blnk.FormBlankProperty), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                        null, new object[] { 13002L }, null))
                    {
                        // the bindings are pushed as its showing does (where an error would wait on the error dialog)
                        dialog.BindingContext = new BindingContext();
                        dialog.Show();
                        // Runs the messages queued by Show, so loading and binding have happened
                        // before any control is read.
                        Application.DoEvents();
                        // Find with true searches every nested container. Single fails when no
                        // control, or more than one, has that name.
                        Assert.Equal("J1300203", dialog.Controls.Find("utxtCode", true).Single().Text);
                        Assert.Equal("Запит про отримання витягу щодо розрахунків з бюджетом", dialog.Controls.Find("utxtName", true).Single().Text);
                        // The header is the one plain WinForms TabControl among the tab control's
                        // direct children.
                        TabControl header = dialog.Controls.Find("ultraTabControl1", true).Single().Controls.OfType<TabControl>().Single();
                        // A header shorter than its tabs' item height would cut off their
                        // captions. The failure message carries the actual height.
                        Assert.True(header.Height >= header.ItemSize.Height, "the header's height " + header.Height);
                        dialog.Close();
                    }
                }
            }
            finally
            {
                // Restored in finally so a failing assertion cannot leave the detached context in
                // place for other tests.
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>OK on a changed form whose change the user does not confirm leaves the dialog open with the change.</summary>
        [Fact]
        public void AnUnconfirmedChangeKeepsTheDialogOpen()
        {
            System.Transactions.Transaction.Current = null;
            var server = new global::ZvitPublishedObjects.Server.Reps();
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IReps>((method, args) => typeof(IReps).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args));
                    services.Add<IManageRolesData>((method, args) =>
                        method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
                    using (var dialog = (Form)Activator.CreateInstance(typeof(global::EvreTix.Blnk.FormBlankProperty), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                        null, new object[] { 13002L }, null))
                    {
                        dialog.BindingContext = new BindingContext();
                        dialog.Show();
                        Application.DoEvents();
                        // the user enters the name's box and edits the name
                        Control name = dialog.Controls.Find("utxtName", true).Single();
                        // The name box is made active first, as when a user enters it, before its
                        // text is changed.
                        dialog.ActiveControl = name;
                        name.Text += " (змінено)";
                        // Set by the timer to the caption of the modal box it closes; it stays
                        // null if no box appears.
                        string asked = null;
                        // PerformClick does not return while a modal box is open, so a timer on
                        // the same UI thread polls every 200 ms for that box and closes it.
                        using (var timer = new Timer { Interval = 200 })
                        {
                            timer.Tick += delegate
                            {
                                // The last open form flagged Modal is taken as the box; until one
                                // exists, each tick does nothing.
                                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                                if (box == null)
                                    return;
                                // Stopped before closing, so a later tick cannot close some other
                                // modal form.
                                timer.Stop();
                                asked = box.Text;
                                box.Close();
                            };
                            timer.Start();
                            ((IButtonControl)dialog.Controls.Find("ubtnOK", true).Single()).PerformClick();
                        }
                        Assert.Equal("Підтвердження", asked);
                        // None means the OK handler set no result and left the dialog open after
                        // the box was closed without a choice.
                        Assert.Equal(DialogResult.None, dialog.DialogResult);
                        dialog.Close();
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
