using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The choice of the certificate requests to print after they were made (DocManager's creation of requests): the
    /// table of requests (CardCode, NeedPrint, ReqType, Name) in a grid whose check column the user sets; the checked
    /// requests' card codes come back.
    /// </summary>
    public class FormCertReqPrint : FormZBase
    {
        private readonly DataTable _Requests;

        public FormCertReqPrint(DataTable requests)
        {
            _Requests = requests;
            Text = "Друк запитів на сертифікати";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 320);

            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            grid.DataSource = requests;
            grid.DataBindingComplete += (s, e) =>
            {
                if (grid.Columns.Contains("CardCode"))
                    grid.Columns["CardCode"].Visible = false;
                foreach (DataGridViewColumn column in grid.Columns)
                    column.ReadOnly = column.Name != "NeedPrint";
            };
            Button btnOk = new Button { Text = "Друк", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Whether any request is checked for printing.</summary>
        public bool ExistsCheckedItem()
        {
            return GetCardCodesList().Count > 0;
        }

        /// <summary>The card codes of the requests checked for printing.</summary>
        public List<long> GetCardCodesList()
        {
            List<long> codes = new List<long>();
            foreach (DataRow row in _Requests.Rows)
                if (row.RowState != DataRowState.Deleted && !row.IsNull("NeedPrint") && (bool)row["NeedPrint"] && !row.IsNull("CardCode"))
                    codes.Add(Convert.ToInt64(row["CardCode"]));
            return codes;
        }
    }
}
