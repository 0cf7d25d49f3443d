using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// One side of a template's route (the sender, then each receiver): its EDRPOU code and department, typed or taken
    /// from a field of the template's scheme (the field's name between its marks), kept in the route's two lists at the
    /// side's place; a receiver after the first may be taken out. Written from its caller
    /// (UCRtfDocDsgnContainer.PopulateSides, which hands the side's caption, place, whether it may be taken out, its
    /// values, the two lists, a copy of the scheme's tree and what to call on a change).
    /// </summary>
    public class UCSidesInfo : UserControl
    {
        private readonly int _Index;
        private readonly List<string> _EdrpouList;
        private readonly List<string> _DeptList;
        private readonly CopyTree _CloneTree;
        private readonly NotifyAboutChanges _Notify;
        private readonly TextBox _Edrpou = new TextBox { Left = 150, Top = 4, Width = 160 };
        private readonly TextBox _Dept = new TextBox { Left = 150, Top = 30, Width = 160 };

        public UCSidesInfo(string caption, int index, bool removable, string edrpou, string dept,
            List<string> edrpouList, List<string> deptList, CopyTree cloneTree, NotifyAboutChanges notify)
        {
            _Index = index;
            _EdrpouList = edrpouList;
            _DeptList = deptList;
            _CloneTree = cloneTree;
            _Notify = notify;
            Dock = DockStyle.Top;
            Height = 58;
            Controls.Add(new Label { Text = caption, Left = 4, Top = 6, Width = 140 });
            Controls.Add(new Label { Text = "Підрозділ", Left = 4, Top = 32, Width = 140 });
            _Edrpou.Text = edrpou;
            _Dept.Text = dept;
            Controls.Add(_Edrpou);
            Controls.Add(_Dept);
            Button fromField = new Button { Text = "Поле...", Left = 316, Top = 3, Width = 70 };
            fromField.Click += (sender, e) => ChooseField();
            Controls.Add(fromField);
            if (removable)
            {
                Button remove = new Button { Text = "Видалити", Left = 316, Top = 29, Width = 70 };
                remove.Click += (sender, e) => RemoveSide();
                Controls.Add(remove);
            }
            _Edrpou.TextChanged += (sender, e) => Store(_EdrpouList, _Edrpou.Text);
            _Dept.TextChanged += (sender, e) => Store(_DeptList, _Dept.Text);
        }

        private void Store(List<string> list, string value)
        {
            if (list == null || _Index >= list.Count || list[_Index] == value)
                return;
            list[_Index] = value;
            _Notify?.Invoke();
        }

        private void ChooseField()
        {
            if (_CloneTree == null)
                return;
            UltraTree tree = _CloneTree();
            tree.Dock = DockStyle.Fill;
            using (Form form = new Form { Text = "Поле схеми", Width = 360, Height = 460, StartPosition = FormStartPosition.CenterParent })
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(tree);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(this) == DialogResult.OK && tree.ActiveNode != null)
                    _Edrpou.Text = RtfFieldsHelper.AddLeftAndRightCharField(tree.ActiveNode.Text);
            }
        }

        private void RemoveSide()
        {
            if (_EdrpouList != null && _Index < _EdrpouList.Count)
                _EdrpouList.RemoveAt(_Index);
            if (_DeptList != null && _Index < _DeptList.Count)
                _DeptList.RemoveAt(_Index);
            _Notify?.Invoke();
            Parent?.Controls.Remove(this);
        }
    }
}
