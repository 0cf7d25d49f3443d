using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The choice of keys held on a token (TokenClearWizard's step that picks the named keys to delete): lists the
    /// token's keys (UniCryptWrapper.Dongles_EnumTokenKeys), one or, with multiSelect, several to tick.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormSelectTokenKey : Form
    {
        /// <summary>One key of the token: its id and the title shown for it.</summary>
        public class ItemData
        {
            public string KeyId;
            public string Title;

            public override string ToString()
            {
                return Title;
            }
        }

        private readonly CheckedListBox _List = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly bool _MultiSelect;

        public FormSelectTokenKey(UADonglesTokenInfo token, bool multiSelect)
        {
            _MultiSelect = multiSelect;
            Text = "Ключі на захищеному носії " + token.TokenLabel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);
            UADonglesKeyInfo[] keys;
            if (UniCryptWrapper.Dongles_EnumTokenKeys(UADongleId.FromInfo(token), out keys) == 0 && keys != null)
                foreach (UADonglesKeyInfo key in keys)
                    _List.Items.Add(new ItemData { KeyId = key.keyId, Title = key.keyId });
            if (!multiSelect)
                _List.ItemCheck += (s, e) =>
                {
                    if (e.NewValue == CheckState.Checked)
                        foreach (int i in _List.CheckedIndices.Cast<int>().Where(i => i != e.Index).ToList())
                            _List.SetItemChecked(i, false);
                };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The keys ticked (at most one unless the form was made for several).</summary>
        public List<ItemData> GetSelectedKeys()
        {
            List<ItemData> list = _List.CheckedItems.Cast<ItemData>().ToList();
            return _MultiSelect ? list : list.Take(1).ToList();
        }
    }
}
