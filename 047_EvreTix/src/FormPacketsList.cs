using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix
{
    /// <summary>
    /// The choice of the packet a document of a packet form goes into (creating, copying, editing or importing it):
    /// the packets of the organisation for the document's period (IReps.GetAllPacketsByPeriod) in a grid, one of them
    /// or a new packet. The callers read the chosen packet's card code, or, for a new packet, the packet form whose
    /// main form they create (IReps.GetPacketDPAFormList).
    /// </summary>
    public class FormPacketsList : FormZBase
    {
        private readonly DataGridView gridPackets = new DataGridView();
        private readonly RadioButton rbExisting = new RadioButton();
        private readonly RadioButton rbNew = new RadioButton();
        private readonly CheckBox cbKeepChoice = new CheckBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        private FormPacketsList(DataTable packets, bool offerKeepChoice)
        {
            Text = "Вибір пачки документів";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(640, 420);

            rbExisting.Text = "До існуючої пачки";
            rbExisting.Dock = DockStyle.Top;
            rbNew.Text = "Створити нову пачку";
            rbNew.Dock = DockStyle.Top;

            gridPackets.Dock = DockStyle.Fill;
            gridPackets.ReadOnly = true;
            gridPackets.AllowUserToAddRows = false;
            gridPackets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridPackets.MultiSelect = false;
            gridPackets.DataSource = packets;
            gridPackets.DataBindingComplete += (s, e) =>
            {
                foreach (string hidden in new[] { "CODE", "FORM", "PERDATE", "PERTYPE", "STATUS", "CONSOLED" })
                    if (gridPackets.Columns.Contains(hidden))
                        gridPackets.Columns[hidden].Visible = false;
            };

            cbKeepChoice.Text = "Застосувати вибір до наступних документів";
            cbKeepChoice.Dock = DockStyle.Bottom;
            cbKeepChoice.Visible = offerKeepChoice;

            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Text = "Скасувати";
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(gridPackets);
            Controls.Add(rbExisting);
            Controls.Add(rbNew);
            Controls.Add(cbKeepChoice);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            bool any = packets != null && packets.Rows.Count > 0;
            rbExisting.Enabled = any;
            rbExisting.Checked = any;
            rbNew.Checked = !any;
            rbNew.CheckedChanged += (s, e) => gridPackets.Enabled = !rbNew.Checked;
            gridPackets.Enabled = any;
        }

        /// <summary>The card code of the packet picked in the grid; 0 when a new packet is asked for or none is picked.</summary>
        private long SelectedPacketCode
        {
            get
            {
                if (rbNew.Checked || gridPackets.CurrentRow == null)
                    return 0;
                DataRowView row = gridPackets.CurrentRow.DataBoundItem as DataRowView;
                return row == null || row.Row.IsNull("CODE") ? 0 : Convert.ToInt64(row.Row["CODE"]);
            }
        }

        /// <summary>
        /// Asks which packet of the period the document of the form goes into. True when the user chose: then either
        /// packetDocCode is the chosen packet's card code, or it is 0 and packetFormCode is the packet form of the new
        /// packet (the document's own form, whose packet's main form the caller creates). The packets shown are those
        /// given, else the period's; with autoChoice the single packet of the period (or a new one, when there is none)
        /// is taken without asking.
        /// </summary>
        public static bool CallFormPacketsList(long formCode, long cardCode, long idOrg, DateTime perDate, EPeriodType perType,
            out long packetDocCode, out long packetFormCode, DocMoveType moveType, DocPacketOperType operType, DataTable packets = null, bool autoChoice = false)
        {
            packetDocCode = 0;
            packetFormCode = 0;
            DataTable list = packets ?? ObjHelper.GetReps.GetAllPacketsByPeriod(formCode, perDate, perType, idOrg, moveType);
            if (autoChoice && (list == null || list.Rows.Count <= 1))
            {
                if (list != null && list.Rows.Count == 1)
                    packetDocCode = Convert.ToInt64(list.Rows[0]["CODE"]);
                else
                    packetFormCode = formCode;
                return true;
            }
            using (FormPacketsList form = new FormPacketsList(list, false))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                packetDocCode = form.SelectedPacketCode;
                if (packetDocCode == 0)
                    packetFormCode = formCode;
                return true;
            }
        }

        /// <summary>
        /// The import's form of the choice: parentCode is the chosen packet (0 for a new one, mainFormCode then its packet
        /// form); with offerKeepChoice the user may keep the choice for the following files, which packetExists tells.
        /// </summary>
        public static bool CallFormPacketsList(long formCode, long cardCode, long idOrg, DateTime perDate, EPeriodType perType,
            ref long parentCode, ref long mainFormCode, ref bool packetExists, bool offerKeepChoice, DocMoveType moveType)
        {
            DataTable list = ObjHelper.GetReps.GetAllPacketsByPeriod(formCode, perDate, perType, idOrg, moveType);
            using (FormPacketsList form = new FormPacketsList(list, offerKeepChoice))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                parentCode = form.SelectedPacketCode;
                mainFormCode = parentCode == 0 ? formCode : 0;
                packetExists = offerKeepChoice && form.cbKeepChoice.Checked;
                return true;
            }
        }
    }
}
