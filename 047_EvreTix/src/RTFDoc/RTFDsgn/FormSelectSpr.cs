using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The choice of a reference book (IRefBook.GetZvitSprList: its code and name). Written from its caller
    /// (FormEditRTFSpr, which reads the code as a number and shows the name); the constructor's flag is read as
    /// "books of every subsystem": false lists the reporting books only (apptype ZVIT), as the books' list of the
    /// main window shows them.
    /// </summary>
    public class FormSelectSpr : FormZBase
    {
        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value", ValueMember = "Key" };

        public FormSelectSpr(bool allSubSystems)
        {
            Text = "Вибір довідника";
            Width = 420;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(_List);
            Controls.Add(ok);
            AcceptButton = ok;
            _List.DoubleClick += (sender, e) => { if (_List.SelectedItem != null) { DialogResult = DialogResult.OK; Close(); } };
            foreach (KeyValuePair<string, Dictionary<string, string>> spr in ObjHelper.GetRefBook.GetZvitSprList()
                .Where(s => allSubSystems || !s.Value.ContainsKey("apptype") || s.Value["apptype"] == SubSysType.ZVIT.ToString())
                .OrderBy(s => s.Value.ContainsKey("name") ? s.Value["name"] : s.Key))
            {
                _List.Items.Add(new KeyValuePair<string, string>(spr.Key, spr.Value.ContainsKey("name") ? spr.Value["name"] : spr.Key));
            }
        }

        /// <summary>The chosen book's code, empty when none is chosen.</summary>
        public string Selected
        {
            get { return _List.SelectedItem is KeyValuePair<string, string> item ? item.Key : string.Empty; }
        }

        public string SelectedName
        {
            get { return _List.SelectedItem is KeyValuePair<string, string> item ? item.Value : string.Empty; }
        }
    }
}
