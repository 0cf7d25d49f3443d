/*
 * Drives FormSectionOperations through its ISectionView interface the way a host would, then works
 * its private controls found by reflection. It checks several rules. Adding the same table twice
 * leaves one combo item, and adding tables raises no Action. With SetProperties(null) the fields
 * come from the current table's footer summaries, typed String. Add takes the name and type from
 * the editors, Rem removes by name, and choosing another table raises exactly one Save.
 */
using System.Collections.Generic;
using System.Reflection;
using EvreTix.RTFDoc.RTFDsgn;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using MELVILIA.Document.MetaInfo;
using Xunit;
using ZvitShared.TextControl;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The template designer's section operations: the fields a table's section offers, offered from its summary
    /// items by default, added and removed by name with their types, and the host asked to keep them when
    /// another table is chosen.
    /// </summary>
    public class FormSectionOperationsTests
    {
        /// <summary>
        /// Reads a private field by name; if the field is renamed, GetField returns null and the
        /// call throws.
        /// </summary>
        private static T Control<T>(FormSectionOperations form, string name)
        {
            return (T)typeof(FormSectionOperations).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ATablesSectionIsOfferedFromItsSummariesThenEditedByName()
        {
            FormSectionOperations form = new FormSectionOperations();
            ISectionView view = form;
            List<SectionOperKind> asked = new List<SectionOperKind>();

            form.Show();
            System.Windows.Forms.Application.DoEvents();
            view.AddTable("Товари", 3);
            view.AddTable("Товари", 3);
            // Action is subscribed only now, so the later AddTable("Послуги", 5) is what shows
            // that adding a table raises nothing.
            view.Action += asked.Add;
            view.AddTable("Послуги", 5);
            DocumentSummariesContent summaries = new DocumentSummariesContent();
            summaries.FooterItems.Add("SUMA");
            summaries.FooterItems.Add("PDV");
            view.SetSummariesContent(new Dictionary<int, DocumentSummariesContent> { { 3, summaries } });
            // With null, the fields default to the footer items of table 3, which stays current as
            // the first table added.
            view.SetProperties(null);

            Assert.Equal(3, view.GetTable());
            Assert.Equal(2, Control<UltraComboEditor>(form, "ucbTable").Items.Count);
            Assert.Empty(asked);
            Assert.Equal(new[] { "SUMA", "PDV" }, view.GetProperties().Keys);
            Assert.Equal(TypeProperty.String, view.GetProperties()["PDV"]);

            Control<UltraTextEditor>(form, "uteName").Text = "KOL";
            Control<UltraComboEditor>(form, "ucbType").Value = 0;
            Control<UltraButton>(form, "ubAdd").PerformClick();
            // Changing the type after the click leaves KOL as typeFloat, so the type is read at
            // the moment of Add.
            Control<UltraComboEditor>(form, "ucbType").Value = 1;
            Assert.Equal(TypeProperty.typeFloat, view.GetProperties()["KOL"]);

            Control<UltraTextEditor>(form, "uteName").Text = "SUMA";
            Control<UltraButton>(form, "ubRem").PerformClick();
            Assert.Equal(new[] { "PDV", "KOL" }, view.GetProperties().Keys);

            // Switching tables asks the host once to Save the current fields, then makes 5 the
            // current table.
            Control<UltraComboEditor>(form, "ucbTable").Value = 5;
            Assert.Equal(SectionOperKind.Save, Assert.Single(asked));
            Assert.Equal(5, view.GetTable());
            form.Dispose();
        }
    }
}
