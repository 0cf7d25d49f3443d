/*
 * Asks how many of each of the four waybill copies to print, one spinner per copy. The spinners
 * sit in an array indexed 0 to 3, and Inst1Cnt to Inst4Cnt read and write them in that order.
 * ForExport is kept as the constructor received it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.WayBill
{
    /// <summary>
    /// Asks, before a waybill is printed, how many of each of its four copies to print; a count of 0 skips
    /// that copy (UCDocEdit2's print reads Inst1Cnt..Inst4Cnt in copy order).
    /// </summary>
    public class FormPrintWayBillParams : MELVILIA.Designer.Forms.PrintDialogExt
    {
        private readonly NumericUpDown[] _Counts = new NumericUpDown[4];

        public FormPrintWayBillParams(bool forExport)
        {
            ForExport = forExport;
            Text = "Друк ТТН";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 170);
            for (int i = 0; i < _Counts.Length; i++)
            {
                Controls.Add(new Label { Text = "Примірник " + (i + 1), Location = new Point(12, 15 + i * 28), AutoSize = true });
                // Each count runs from 0 to 99 and starts at 1; rows are 28 px apart, so copy 4 (i
                // = 3) sits at y = 12 + 3 * 28 = 96, its label 3 px lower.
                _Counts[i] = new NumericUpDown { Minimum = 0, Maximum = 99, Value = 1, Location = new Point(150, 12 + i * 28), Width = 90 };
                Controls.Add(_Counts[i]);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(84, 135) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(165, 135) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Set once by the constructor; nothing in this form reads it.
        /// </summary>
        public bool ForExport { get; }

        /// <summary>
        /// The getter casts the spinner's decimal to int; a set outside 0..99 makes NumericUpDown
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public int Inst1Cnt { get { return (int)_Counts[0].Value; } set { _Counts[0].Value = value; } }
        public int Inst2Cnt { get { return (int)_Counts[1].Value; } set { _Counts[1].Value = value; } }
        public int Inst3Cnt { get { return (int)_Counts[2].Value; } set { _Counts[2].Value = value; } }
        public int Inst4Cnt { get { return (int)_Counts[3].Value; } set { _Counts[3].Value = value; } }
    }
}
