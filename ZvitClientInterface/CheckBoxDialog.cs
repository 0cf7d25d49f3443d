using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZvitClientInterface
{
    /// <summary>
    /// A question answered by ticking some of the offered items: the items are given as one text split by "|", those
    /// written with a leading "#" start ticked; OK needs at least the given number of ticks. The answer is the ticked
    /// items' texts joined by "|", or an empty text when the dialog is cancelled.
    /// </summary>
    public static class CheckBoxDialog
    {
        public static string Show(string question, int minChecked, string items)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = question, Left = 12, Top = 12, Width = 360, AutoSize = false, Height = 36 };
                CheckedListBox list = new CheckedListBox { Left = 12, Top = 52, Width = 360, Height = 110, CheckOnClick = true };
                foreach (string item in (items ?? string.Empty).Split('|'))
                {
                    bool ticked = item.StartsWith("#", StringComparison.Ordinal);
                    string text = ticked ? item.Substring(1) : item;
                    if (text.Length > 0)
                        list.Items.Add(text, ticked);
                }
                Button ok = new Button { Text = "OK", Left = 216, Top = 172 };
                ok.Click += (s, e) =>
                {
                    if (list.CheckedItems.Count < minChecked)
                    {
                        MsgBox.Show(string.Format("Оберіть хоча б {0}.", minChecked));
                        return;
                    }
                    form.DialogResult = DialogResult.OK;
                };
                Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 297, Top = 172 };
                form.Controls.AddRange(new Control[] { label, list, ok, cancel });
                form.Text = Client.Globals.PrgName;
                form.ClientSize = new System.Drawing.Size(384, 206);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = form.MinimizeBox = false;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return string.Empty;
                List<string> chosen = new List<string>();
                foreach (object item in list.CheckedItems)
                    chosen.Add(item.ToString());
                return string.Join("|", chosen);
            }
        }
    }
}
