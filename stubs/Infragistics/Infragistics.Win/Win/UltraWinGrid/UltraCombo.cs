// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraCombo): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A combo whose list is a grid of its data source's rows; Value is the selected row's value member.</summary>
    public class UltraCombo : UltraDropDownBase
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        private readonly Button dropButton = new Button { Dock = DockStyle.Right, Width = 18, Text = "▼", FlatStyle = FlatStyle.Flat, TabStop = false };
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private UltraGridRow selectedRow;
        private UltraComboStyle dropDownStyle;

        public UltraCombo()
        {
            Controls.Add(textBox);
            Controls.Add(dropButton);
            Size = new Size(120, 21);
            View.Size = new Size(300, 200);
            View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dropDown.Items.Add(new ToolStripControlHost(View) { AutoSize = false, Size = View.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            dropButton.Click += delegate { ToggleDropdown(); };
            View.CellClick += delegate (object s, DataGridViewCellEventArgs e)
            {
                UltraGridRow row = ViewRow(e.RowIndex);
                if (row == null) return;
                SelectedRow = row;
                dropDown.Close();
            };
            dropDown.Closed += delegate { AfterCloseUp?.Invoke(this, EventArgs.Empty); };
            textBox.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            textBox.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            textBox.Leave += delegate { MatchText(); };
        }

        public Appearance Appearance { get; set; } = new Appearance();
        public bool AlwaysInEditMode { get; set; }
        /// <summary>
        /// Only stored in this stub: the text box does no auto-completion, whereas the real combo
        /// completes typed text from its list.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        /// <summary>
        /// Only stored in this stub: text that matches no row stays when the control is left,
        /// whereas the real combo with LimitToList set refuses such text.
        /// </summary>
        public bool LimitToList { get; set; }
        /// <summary>
        /// Only stored in this stub: a null value shows as empty text, whereas the real combo shows
        /// NullText.
        /// </summary>
        public string NullText { get; set; }
        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; dropButton.Enabled = !value; } }

        public UltraComboStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; textBox.ReadOnly = value == UltraComboStyle.DropDownList; }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public bool IsDroppedDown { get { return dropDown.Visible; } }

        public UltraGridRow SelectedRow
        {
            get { return selectedRow; }
            set
            {
                if (selectedRow == value) return;
                selectedRow = value;
                UltraGridColumn display = Column(DisplayMember ?? ValueMember);
                textBox.Text = value == null || display == null ? string.Empty : value.Cells[display].Text;
                ActiveRow = value;
                RowSelected?.Invoke(this, new RowSelectedEventArgs(value));
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return selectedRow == null ? -1 : selectedRow.Index; }
            set { SelectedRow = value >= 0 && value < Rows.Count ? Rows[value] : null; }
        }

        /// <summary>
        /// The selected row's value member; null when none is selected. A checked list whose value is its checked items
        /// gives the value members of the rows checked in its CheckStateMember (a List&lt;object&gt;; null when none).
        /// </summary>
        public object Value
        {
            get
            {
                if (CheckedListSettings.EditorValueSource == EditorWithComboValueSource.CheckedItems && CheckedListSettings.CheckStateMember != null)
                {
                    UltraGridColumn check = Column(CheckedListSettings.CheckStateMember), member = Column(ValueMember);
                    List<object> values = new List<object>();
                    foreach (UltraGridRow row in Rows)
                        if (check != null && true.Equals(row.GetCellValue(check)))
                            values.Add(member == null ? row.ListObject : row.GetCellValue(member));
                    return values.Count == 0 ? null : values;
                }
                if (selectedRow != null)
                {
                    UltraGridColumn column = Column(ValueMember);
                    return column == null ? selectedRow.ListObject : selectedRow.GetCellValue(column);
                }
                return dropDownStyle == UltraComboStyle.DropDownList || textBox.Text.Length == 0 ? null : textBox.Text;
            }
            set
            {
                UltraGridRow row = FindRow(value);
                if (row != null) SelectedRow = row;
                else
                {
                    selectedRow = null;
                    textBox.Text = value == null || value is DBNull ? string.Empty : value.ToString();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event RowSelectedEventHandler RowSelected;
        public event EventHandler ValueChanged;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;

        public void ToggleDropdown()
        {
            if (dropDown.Visible)
            {
                dropDown.Close();
                return;
            }
            CancelEventArgs args = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, args);
            if (args.Cancel) return;
            View.Width = Math.Max(Width, DropDownWidth > 0 ? DropDownWidth : View.Width);
            dropDown.Items[0].Size = View.Size;
            dropDown.Show(this, new Point(0, Height));
            EnsureSynced();
        }

        private void MatchText()
        {
            if (selectedRow != null || textBox.Text.Length == 0) return;
            object value = GetValue(textBox.Text);
            UltraGridRow row = FindRow(value);
            if (row != null) SelectedRow = row;
        }
    }
}
