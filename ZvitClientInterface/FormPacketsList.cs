using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The choice of the packet (a tax service's packet of reports) that a report of a packet form goes into: one of
    /// the packets of the organisation and period (IReps.GetAllPacketsByPeriod), or a new packet of the form.
    /// </summary>
    public class FormPacketsList : FormZBase
    {
        private readonly RadioButton rbNew = new RadioButton();
        private readonly RadioButton rbExisting = new RadioButton();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        private readonly CheckBox cbKeepChoice = new CheckBox();

        public FormPacketsList()
        {
            Text = "Вибір пачки";
            Size = new Size(640, 420);
            rbNew.Text = "Нова пачка";
            rbNew.SetBounds(12, 10, 200, 22);
            rbExisting.Text = "Наявна пачка";
            rbExisting.SetBounds(220, 10, 200, 22);
            grid.SetBounds(12, 40, 600, 290);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            btnOK.Text = "OK";
            btnOK.SetBounds(430, 345, 85, 26);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Скасувати";
            btnCancel.SetBounds(525, 345, 85, 26);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            cbKeepChoice.Text = "Застосувати вибір до наступних документів";
            cbKeepChoice.SetBounds(12, 348, 400, 22);
            cbKeepChoice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbKeepChoice.Visible = false;
            Controls.AddRange(new Control[] { rbNew, rbExisting, grid, cbKeepChoice, btnOK, btnCancel });
            rbNew.CheckedChanged += (s, e) => RefreshState();
            rbExisting.CheckedChanged += (s, e) => RefreshState();
        }

        /// <summary>The packets of the period, one a row (the CODE column is the packet's card).</summary>
        public DataTable Packets
        {
            get { return grid.DataSource as DataTable; }
            set
            {
                grid.DataSource = value;
                rbExisting.Enabled = value != null && value.Rows.Count > 0;
                if (rbExisting.Enabled)
                    rbExisting.Checked = true;
                else
                    rbNew.Checked = true;
            }
        }

        /// <summary>A new packet may not be chosen.</summary>
        public bool ExistingOnly
        {
            get { return !rbNew.Enabled; }
            set { rbNew.Enabled = !value; RefreshState(); }
        }

        /// <summary>The chosen packet's row, or null for a new packet.</summary>
        public DataRow SelectedPacket
        {
            get
            {
                if (!rbExisting.Checked || grid.CurrentRow == null)
                    return null;
                DataRowView view = grid.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? null : view.Row;
            }
        }

        /// <summary>Selects the packet whose card is <paramref name="packetCode"/>, where the list holds it.</summary>
        public void SelectPacket(long packetCode)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                if (view != null && view.Row.Table.Columns.Contains("CODE") && view.Row["CODE"] != DBNull.Value
                    && Convert.ToInt64(view.Row["CODE"]) == packetCode)
                {
                    grid.CurrentCell = row.Cells[0];
                    return;
                }
            }
        }

        private void RefreshState()
        {
            grid.Enabled = rbExisting.Checked;
            btnOK.Enabled = rbExisting.Checked ? grid.Rows.Count > 0 : rbNew.Checked && rbNew.Enabled;
        }

        /// <summary>
        /// Asks for the packet that the report of <paramref name="formCode"/> (the card <paramref name="cardCode"/>,
        /// 0 for a report not made yet) goes into, among the packets of the organisation and period. True on OK:
        /// <paramref name="packetCode"/> is then the chosen packet's card, or 0 for a new packet of the packet form
        /// <paramref name="packetFormCode"/> (the caller makes it). The packet that holds the card already is
        /// chosen first; <paramref name="caption"/> names the window; <paramref name="existingOnly"/> allows no new
        /// packet. The operation kind is the caller's: the choice is the same for each.
        /// </summary>
        public static bool CallFormPacketsList(decimal formCode, long cardCode, long idOrg, DateTime perDate, EPeriodType perType,
            out long packetCode, out long packetFormCode, DocMoveType moveType, DocPacketOperType operType,
            string caption = null, bool existingOnly = false)
        {
            packetCode = 0;
            packetFormCode = (long)formCode;
            using (FormPacketsList frm = new FormPacketsList())
            {
                if (!string.IsNullOrEmpty(caption))
                    frm.Text = caption;
                frm.Packets = ObjHelper.GetReps.GetAllPacketsByPeriod((long)formCode, perDate, perType, idOrg, moveType);
                frm.ExistingOnly = existingOnly;
                if (cardCode > 0)
                    frm.SelectPacket(ObjHelper.GetReps.GetPacketParentDoc(cardCode));
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                DataRow row = frm.SelectedPacket;
                if (row != null)
                {
                    packetCode = Convert.ToInt64(row["CODE"]);
                    if (row.Table.Columns.Contains("FORM") && row["FORM"] != DBNull.Value)
                        packetFormCode = Convert.ToInt64(row["FORM"]);
                }
                return true;
            }
        }

        /// <summary>
        /// The import's form of the choice: <paramref name="parentCode"/> is the chosen packet (0 for a new one,
        /// <paramref name="mainFormCode"/> then its packet form); with <paramref name="offerKeepChoice"/> the user may
        /// keep the choice for the following files, which <paramref name="packetExists"/> tells.
        /// </summary>
        public static bool CallFormPacketsList(long formCode, long cardCode, long idOrg, DateTime perDate, EPeriodType perType,
            ref long parentCode, ref long mainFormCode, ref bool packetExists, bool offerKeepChoice, DocMoveType moveType)
        {
            using (FormPacketsList frm = new FormPacketsList())
            {
                frm.Packets = ObjHelper.GetReps.GetAllPacketsByPeriod(formCode, perDate, perType, idOrg, moveType);
                frm.cbKeepChoice.Visible = offerKeepChoice;
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                DataRow row = frm.SelectedPacket;
                parentCode = row == null ? 0 : Convert.ToInt64(row["CODE"]);
                mainFormCode = parentCode == 0 ? formCode : 0;
                packetExists = offerKeepChoice && frm.cbKeepChoice.Checked;
                return true;
            }
        }
    }
}
