/*
 * Builds UCLogsSetting over served IJournalEvents answers: one group and three events given as
 * in-memory tables. It then walks the control tree for the check boxes the control created. The
 * test checks that the boxes follow each event's ORDERING, that an event is ticked only when its
 * logon value is set, and that the third event is not offered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvreTix.Adm;
using Infragistics.Win.UltraWinEditors;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The event journal's settings (EvreTix.Adm.UCLogsSetting): each group offers its events in their order, ticked when
    /// they are written to the journal; an event of a subsystem the licence check refuses is not offered.
    /// </summary>
    public class LogsSettingTests
    {
        [Fact]
        public void GroupsOfferTheirEventsTickedWhenJournalledAndNoneOfAnUnlicensedSubsystem()
        {
            // One group with CODE 1, which every event row refers to through LOGGROUPCODE.
            var groups = new DataTable();
            groups.Columns.Add("CODE", typeof(int));
            groups.Columns.Add("NAME", typeof(string));
            groups.Rows.Add(1, "Документи");
            // Column names and types match what the served GetListLogOn returns to the control.
            var events = new DataTable();
            events.Columns.Add("code", typeof(string));
            events.Columns.Add("name", typeof(string));
            events.Columns.Add("logon", typeof(int));
            events.Columns.Add("LOGGROUPCODE", typeof(int));
            events.Columns.Add("ORDERING", typeof(int));
            // Columns in order: code, name, logon, group, ordering. DocPrint is journalled and
            // ordered second.
            events.Rows.Add("DocPrint", "Друк документа", 1, 1, 2);
            // A DBNull logon means the event is not written, so its box should stay unticked;
            // ORDERING 1 puts it first.
            events.Rows.Add("DocSaved", "Збереження документа", DBNull.Value, 1, 1);
            // The third event is journalled and ordered last, yet the assertion below expects only
            // two boxes, so it must not be offered.
            events.Rows.Add("Подання", "Подання звітності", 1, 1, 3);

            // Only these three journal calls are answered; the served days value is 30.
            using (new ServedObjects()
                .Serve<IJournalEvents>("GetLogsGroup", a => groups)
                .Serve<IJournalEvents>("GetListLogOn", a => events)
                .Serve<IJournalEvents>("GetDaysSaveJournal", a => 30))
            {
                Ctx previous = Globals.Ctx;
                // The control reads the global context, so a detached one is put in place and
                // restored in finally.
                Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
                try
                {
                    using (var settings = new UCLogsSetting(null))
                    {
                        // The boxes sit inside nested panels, so the whole tree is walked rather
                        // than the top-level Controls.
                        List<UltraCheckEditor> offered = All(settings).OfType<UltraCheckEditor>().ToList();
                        // Box names are the event codes, in ORDERING order: DocSaved (1), then
                        // DocPrint (2).
                        Assert.Equal(new[] { "DocSaved", "DocPrint" }, offered.Select(b => b.Name));
                        Assert.False(offered[0].Checked);
                        Assert.True(offered[1].Checked);
                    }
                }
                finally
                {
                    Globals.Ctx = previous;
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order: each control is yielded before its children. Order among
        /// siblings follows each Controls collection.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c))
                    yield return inner;
            }
        }
    }
}
