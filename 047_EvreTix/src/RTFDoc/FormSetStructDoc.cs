using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The structure of a group of linked documents (the document flow register's structdocs): the user picks the main
    /// document among them, and the others are put under it (their IDPARENT), as the register links the documents it
    /// makes under the group's main one.
    /// </summary>
    public class FormSetStructDoc : FormZBase
    {
        private readonly RTFDocDS.RDLINKSRSTDataTable _Docs;
        private readonly UltraGrid ugDocs = new UltraGrid { Dock = DockStyle.Fill };

        public FormSetStructDoc(RTFDocDS.RDLINKSRSTDataTable docs)
        {
            _Docs = docs;
            Text = "Структура пов'язаних документів";
            StartPosition = FormStartPosition.CenterScreen;
            ugDocs.DataSource = docs;
            SimpleButton ubMain = new SimpleButton { Text = "Головний документ", Dock = DockStyle.Bottom };
            ubMain.Click += (s, e) => SetMain();
            Controls.Add(ugDocs);
            Controls.Add(ubMain);
        }

        /// <summary>The active row's document becomes the group's main one; the others go under it.</summary>
        private void SetMain()
        {
            if (ugDocs.ActiveRow == null)
                return;
            long main = Convert.ToInt64(ugDocs.ActiveRow.Cells["CODE"].Value);
            foreach (RTFDocDS.RDLINKSRSTRow row in _Docs)
                ObjHelper.GetReps.SetIdParentByCardCode(row.CODE, row.CODE == main ? (long?)null : main);
            DialogResult = DialogResult.OK;
        }
    }
}
