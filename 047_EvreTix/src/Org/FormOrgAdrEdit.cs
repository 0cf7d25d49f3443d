using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Org
{
	/// <summary>
	/// The editor of an organisation's address (a row of ORGADR) with its phones (the ORGADRTEL rows whose ORGADR
	/// is the address's code): the address's parts as text, whether it is the legal address, and the phones in a
	/// grid. OK keeps the edit and the full address (FULLORGADR) made of its parts where the row holds them; Cancel drops it. Written from its
	/// callers (UCOrg's address page, the wizard's UCWOOrg and UCWOSPD); laid out in code.
	/// </summary>
	public class FormOrgAdrEdit : FormZBase
	{
		/// <summary>The address's parts that are edited, with their captions.</summary>
		private static readonly string[,] Fields =
		{
			{ "ZIP", "Індекс" }, { "REGIONNAME", "Область" }, { "LOCALITYNAME", "Населений пункт" },
			{ "STREETNAME", "Вулиця" }, { "BUILDNUM", "Будинок" }, { "CORPSNUM", "Корпус" },
			{ "APARTNUM", "Квартира (офіс)" }, { "EMAIL", "Електронна пошта" },
		};

		private readonly DataRowView _Row;
		private readonly CheckBox cbJur;

		private FormOrgAdrEdit(DataRowView row, long code, DataTable adrTelTable, string koatuuInfo)
		{
			_Row = row;
			Text = "Адреса";
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(520, 460);
			TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
			fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			for (int i = 0; i < Fields.GetLength(0); i++)
			{
				if (!row.Row.Table.Columns.Contains(Fields[i, 0]))
					continue;
				TextBox box = new TextBox { Dock = DockStyle.Fill, Name = Fields[i, 0] };
				box.DataBindings.Add("Text", row, Fields[i, 0], true, DataSourceUpdateMode.OnPropertyChanged, String.Empty);
				fields.Controls.Add(new Label { Text = Fields[i, 1], AutoSize = true, Anchor = AnchorStyles.Left });
				fields.Controls.Add(Picked(box, row));
			}
			cbJur = new CheckBox { Text = "Юридична адреса", AutoSize = true };
			fields.Controls.Add(cbJur);
			fields.SetColumnSpan(cbJur, 2);
			if (!String.IsNullOrEmpty(koatuuInfo))
			{
				Label koatuu = new Label { Text = koatuuInfo, AutoSize = true };
				fields.Controls.Add(koatuu);
				fields.SetColumnSpan(koatuu, 2);
			}

			// The phones of the address; a new phone row takes the address's code.
			DataView phones = new DataView(adrTelTable) { RowFilter = "ORGADR = " + code };
			adrTelTable.TableNewRow += (s, e) => e.Row["ORGADR"] = code;
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = phones, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			grid.DataBindingComplete += (s, e) =>
			{
				if (grid.Columns.Contains("ORGADR"))
					grid.Columns["ORGADR"].Visible = false;
			};

			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
			Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.Add(grid);
			Controls.Add(fields);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// Edits the address of UCOrg's address page: isAnotherLegalAdrs, another address is the legal one, so this
		/// one cannot become it; koatyy and koatuu (the organisation's KOATUU code and name) are shown for the check of
		/// the locality. Gives the full address and the post index after the edit.
		/// </summary>
		public static bool Edit(bool isAnotherLegalAdrs, DataRowView row, long code, DataTable adrTelTable, string koatyy, string koatuu,
			out string newFullAdr, out string newIndex)
		{
			bool done;
			using (FormOrgAdrEdit form = new FormOrgAdrEdit(row, code, adrTelTable,
				String.IsNullOrEmpty(koatyy) ? null : String.Format("КОАТУУ організації: {0} {1}", koatyy, koatuu)))
			{
				form.cbJur.Checked = Convert.ToString(row["JUR"]) == "1";
				form.cbJur.Enabled = !isAnotherLegalAdrs;
				done = form.Run();
			}
			newFullAdr = Field(row, "FULLORGADR");
			newIndex = Field(row, "ZIP");
			return done;
		}

		/// <summary>
		/// Edits an address of the wizard's organisation pages: jur, the legal address (else the actual one). Gives the
		/// names of the region and of the locality after the edit.
		/// </summary>
		public static bool Edit(DataRowView row, long code, DataTable adrTelTable, bool jur, out string regionName, out string localityName)
		{
			bool done;
			using (FormOrgAdrEdit form = new FormOrgAdrEdit(row, code, adrTelTable, null))
			{
				form.cbJur.Checked = jur;
				form.cbJur.Enabled = false;
				done = form.Run();
			}
			regionName = Field(row, "REGIONNAME");
			localityName = Field(row, "LOCALITYNAME");
			return done;
		}

		/// <summary>
		/// The region's and the locality's boxes with the button of their book (hbregion, hblocality by the row's REGION and
		/// LOCALITY codes, the localities of the region, as AddrHelper picks them); the chosen row's CODE and NAME are kept.
		/// </summary>
		private static Control Picked(TextBox box, DataRowView row)
		{
			string code = box.Name == "REGIONNAME" ? "REGION" : box.Name == "LOCALITYNAME" ? "LOCALITY" : null;
			if (code == null || !row.Row.Table.Columns.Contains(code))
				return box;
			Button pick = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };
			pick.Click += (s, e) =>
			{
				long id = row[code] == DBNull.Value ? 0 : Convert.ToInt64(row[code]);
				long? region = code == "LOCALITY" && row["REGION"] != DBNull.Value ? Convert.ToInt64(row["REGION"]) : (long?)null;
				var record = code == "REGION" ? FormZvitSpr.GetRecord("hbregion", id) : FormZvitSpr.GetRecord("hblocality", id, null, null, region);
				if (record.Count > 1)
				{
					row[code] = record["CODE"];
					box.Text = Convert.ToString(record["NAME"]);
				}
			};
			Panel panel = new Panel { Dock = DockStyle.Fill, Height = box.Height };
			panel.Controls.Add(box);
			panel.Controls.Add(pick);
			return panel;
		}

		/// <summary>A field of the edited row; empty when the cancel dropped the row (a new address).</summary>
		private static string Field(DataRowView row, string name)
		{
			return row.Row.RowState == DataRowState.Detached ? string.Empty : Convert.ToString(row[name]);
		}

		private bool Run()
		{
			if (ShowDialog() != DialogResult.OK)
			{
				_Row.CancelEdit();
				return false;
			}
			_Row["JUR"] = cbJur.Checked ? 1 : 0;
			// The full address is made as the wizard shows it, where the row holds the parts that needs.
			if (_Row.Row.Table.Columns.Contains("FULLORGADR") && _Row.Row.Table.Columns.Contains("AREANAME"))
				_Row["FULLORGADR"] = Utils.GetAddress(_Row.Row);
			_Row.EndEdit();
			return true;
		}
	}
}
