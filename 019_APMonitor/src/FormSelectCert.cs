/*
 * Shows organisations and their proposed certificates in a two-level grid, lets the user tick
 * certificates, and on OK collects a key for the ticked certificates. The constructor builds an
 * ORG/CERT DataSet linked by FCODE and pre-ticks serials remembered in the user config.
 * Grid_CellChange and grid_InitializeRow keep organisation ticks in step with their certificate
 * ticks. When the form closes with OK, the closing handler validates the choice and opens a
 * FormSelectSingleCert dialog per matched certificate to fill Keys, SelectedSerials and
 * orgToSkipStart. After that it writes the ticked serials back to the config.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;

namespace APMonitor
{
	public partial class FormSelectCert : FormZBase
	{
		/// <summary>
		/// Config key under which ticked serials are stored as one '|'-joined string, in the config
		/// section named after this form's type.
		/// </summary>
		private readonly string SETK_SELCERT = "selectedCerts";
		private Dictionary<BasicOrgInfo, ProposedCertList> _PreStartData;
		private bool _SaveKeysOnServer;
		private bool _InitSaveKeysOnServer;
		/// <summary>
		/// Guards Grid_CellChange against re-entry while it writes CHECK values into other rows
		/// itself.
		/// </summary>
		private bool _LockProcCellChange;
		private bool _AllowNotToChooseCert;

		public List<SendingKey> Keys { get; set; }
		public List<string> SelectedSerials { get; set; }
		/// <summary>
		/// Setting uceSaveKeys.Checked can raise CheckedChanged, whose handler writes the same
		/// value back to _SaveKeysOnServer.
		/// </summary>
		public bool SaveKeysOnServer
		{ 
			get { return _SaveKeysOnServer; }
			set 
			{ 
				_SaveKeysOnServer = value;
				_InitSaveKeysOnServer = value;
				uceSaveKeys.Checked = value;
			} 
		}
		/// <summary>
		/// Filled on OK with the codes of organisations for which no key was collected.
		/// </summary>
		public List<long> orgToSkipStart { get; set; }
		public FormSelectCert(Dictionary<BasicOrgInfo, ProposedCertList> preStartData, bool allowNotToChooseCert)
		{
			InitializeComponent();
			CenterToParent();

			_PreStartData = preStartData;
			_AllowNotToChooseCert = allowNotToChooseCert;


			DataSet ds = new DataSet();
			DataTable dtOrg = new DataTable("ORG");
			ds.Tables.Add(dtOrg);

			DataTable dtCert = new DataTable("CERT");
			ds.Tables.Add(dtCert);

			dtOrg.Columns.Add("CHECK", typeof(bool));
			dtOrg.Columns.Add("FCODE", typeof(Int64));
			dtOrg.Columns.Add("FNAME");
			dtOrg.Columns.Add("FEDRPOU");
			dtOrg.Columns.Add("FDEPT");

			dtCert.Columns.Add("CHECK", typeof(bool));
			dtCert.Columns.Add("DRFO");
			dtCert.Columns.Add("DTSTART", typeof(System.DateTime));
			dtCert.Columns.Add("DTEND", typeof(System.DateTime));
			dtCert.Columns.Add("OWNER");
			dtCert.Columns.Add("LEVEL", typeof(Int16));
			dtCert.Columns.Add("CA");
			dtCert.Columns.Add("APP", typeof(Int16));

			dtCert.Columns.Add("FCODE", typeof(Int64));
			dtCert.Columns.Add("CODE", typeof(Int64));
			dtCert.Columns.Add("ISKEYINDEVICE", typeof(Int16));
			
			// The relation makes the grid show CERT rows as a child band under each ORG row with
			// the same FCODE; its name matches the "CERT" band in the designer layout.
			ds.Relations.Add("CERT", dtOrg.Columns["FCODE"], dtCert.Columns["FCODE"]);

			var  selectedCerts = LoadSelectedCerts();

			foreach (var kv in _PreStartData)
			{
				// Duplicate check is per organisation: serials A, B, A under one organisation give
				// two rows, but the same serial under two organisations gives a row in each.
				List<string> serials = new List<string>();

				DataRow row = dtOrg.NewRow();
				row["CHECK"] = false;
				row["FCODE"] = kv.Key.Code;
	            row["FNAME"] = kv.Key.Name;
	            row["FEDRPOU"] = kv.Key.EDRPOU;
	            row["FDEPT"] = kv.Key.DEPT;
				dtOrg.Rows.Add(row);

				foreach (CertData cd in kv.Value)
				{
					if (serials.Contains(cd.Serial))
						continue;

					serials.Add(cd.Serial);
					DataRow row1 = dtCert.NewRow();
					row1["FCODE"] = kv.Key.Code;
					row1["DRFO"] = cd.DRFO;
					// Null dates become DBNull because a typed DataColumn does not accept null.
					row1["DTSTART"] = cd.DtStart != null ? (object)cd.DtStart.Value : DBNull.Value;
					row1["DTEND"] = cd.DtEnd != null ? (object)cd.DtEnd.Value : DBNull.Value;
					row1["OWNER"] = cd.Owner;
					row1["CA"] = cd.Issuer;
					row1["LEVEL"] = (int)cd.Level;
					row1["CODE"] = cd.Code;
					// Only certificate rows are pre-ticked here; the organisation CHECK stays
					// false until grid_InitializeRow sets it.
					bool checkedCert = selectedCerts.Contains(cd.Serial);
					row1["CHECK"] = checkedCert;
					row1["APP"] = (int)cd.App;
					row1["ISKEYINDEVICE"] = cd.IsKeyInDevice;
					dtCert.Rows.Add(row1);

				}
			}

			grid.DataSource = ds;
			this.FormClosing += APMonitor_FormClosing;
			grid.CellChange += Grid_CellChange;
		}

        /// <summary>
        /// Reads the stored string, splits it on '|' dropping empty parts and trims each part, so
        /// "S1|S2|" gives S1 and S2; a missing key gives an empty list.
        /// </summary>
        private List<string> LoadSelectedCerts()
        {
            List<string> result = new List<string>();
            if (UserConfig.GetConfig(GetType().Name).TryGetValue(SETK_SELCERT, out var strSerials))
            {
                var serials = strSerials?.Split( new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				if (serials != null)
				{
					foreach (var serial in serials)
						result.Add(serial?.Trim() ?? string.Empty);
				}
            }
            return result;
        }
        /// <summary>
        /// For each ticked certificate row, finds the first entry in its organisation's list with
        /// the same Code and appends its serial plus '|'. The stored value is overwritten, so
        /// serials not ticked now are forgotten.
        /// </summary>
        private void SaveSelectedCerts()
        {
            StringBuilder serials = new StringBuilder();
            Dictionary<string, string> data;
            foreach (var org in grid.Rows)
            {
                if (org.ParentRow == null)
                {
                    var orgId = Convert.ToInt64(org.Cells["FCODE"].Value);
                    // The lookup needs BasicOrgInfo keys to compare equal by Code alone; otherwise
                    // the indexer throws KeyNotFoundException.
                    BasicOrgInfo basic = new BasicOrgInfo() { Code = orgId };
                    var certList = _PreStartData[basic];
                    foreach (var certRow in org.ChildBands[0].Rows)
                    {
                        if (Convert.ToBoolean(certRow.Cells["CHECK"].Value))
                        {
                            Int64 id = Convert.ToInt64(certRow.Cells["CODE"].Value);
                            foreach (CertData cd in certList)
                            {
                                if (id == cd.Code)
                                {
                                    serials.Append(cd.Serial);
                                    serials.Append("|");
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            data = UserConfig.GetConfig(GetType().Name);
            data[SETK_SELCERT] = serials.ToString();
            UserConfig.SaveConfig(GetType().Name, data);
        }

        /// <summary>
        /// The edited cell's Text is parsed because during CellChange the edit may not yet be
        /// committed to Value.
        /// </summary>
        private void Grid_CellChange(object sender, CellEventArgs e)
		{
			if (_LockProcCellChange)
				return;
			_LockProcCellChange = true;
			try
			{
				// An organisation row: its new tick is copied to every certificate row under it.
				if (e.Cell.Row.ChildBands != null && e.Cell.Row.ChildBands.Count > 0)
				{
					foreach (var childRow in e.Cell.Row.ChildBands[0].Rows)
					{
						childRow.Cells["CHECK"].Value = bool.Parse(e.Cell.Text);
					}
				}
				else if (e.Cell.Row.HasParent() && e.Cell.Row.ParentRow.ChildBands.Count > 0)
				{
					bool checkParent = true;
					bool uncheckParent = true;
					foreach (var childRow in e.Cell.Row.ParentRow.ChildBands[0].Rows)
					{
						if (bool.Parse(childRow.Cells["CHECK"].Text))
							uncheckParent = false;
						else
							checkParent = false;
					}
					// Mixed ticks leave the parent unchanged, e.g. two of three ticked clears both
					// flags.
					if (checkParent)
						e.Cell.Row.ParentRow.Cells["CHECK"].Value = true;
					if (uncheckParent)
						e.Cell.Row.ParentRow.Cells["CHECK"].Value = false;
				}
			}
			finally
			{
				_LockProcCellChange = false;
			}
		}

		/// <summary>
		/// Runs only when closing with OK; setting e.Cancel keeps the form open so the user can
		/// correct the choice.
		/// </summary>
		private void APMonitor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;


			if (uceSaveKeys.Checked && MsgBox.Show("Ключі будуть передані на сервер автоматичної обробки і збережені в файловій системі. Продовжити?",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				e.Cancel = true;
				return;
			}

			Keys = new List<SendingKey>();
			SelectedSerials = new List<string>();
			orgToSkipStart = new List<long>();
			string SkPath;
			// With two or more organisations the per-organisation check below is skipped and only
			// the overall check after the loop applies.
			bool hasMoreOrg = grid.Rows.Count > 1;
			bool checkedAnyCert = false;
			foreach (UltraGridRow row in grid.Rows)
			{
				if (row.ParentRow == null)
				{
					bool checkedOrgCert = false;
					foreach (var row1 in row.ChildBands[0].Rows)
						if (Convert.ToBoolean(row1.Cells["CHECK"].Value))
						{
							checkedOrgCert = true;
							checkedAnyCert = true;
							break;
						}
					if (!checkedOrgCert && !hasMoreOrg && !_AllowNotToChooseCert)
					{
						MsgBox.Show(string.Format("Для підприємства {0}{1} «{2}» не обрано жодного сертифіката",
							row.Cells["FEDRPOU"].Value,
							row.Cells["FDEPT"].Value.ToString().Length == 0 ? null : string.Concat("(", row.Cells["FDEPT"].Value, ")"),
							row.Cells["FNAME"].Value));
						e.Cancel = true;
						return;
					}
				}
			}
			if (!checkedAnyCert && !_AllowNotToChooseCert)
			{
				MsgBox.Show("Не обрано жодного сертифіката");
				e.Cancel = true;
				return;
			}
			foreach (var row in grid.Rows)
			{
				// Reset per top-level row, so a key path picked in one dialog is passed on only to
				// later dialogs for the same organisation.
				SkPath = null;
				if (row.ParentRow == null)
				{
					Int64 orgId = Convert.ToInt64(row.Cells["FCODE"].Value);
					SendingKey key = new SendingKey();
					BasicOrgInfo basic = new BasicOrgInfo();
					basic.Code = orgId;
					var certList = _PreStartData[basic];
					int uploadCount = 0;
					foreach (var row1 in row.ChildBands[0].Rows)
						if (Convert.ToBoolean(row1.Cells["CHECK"].Value))
						{
							Int64 id = Convert.ToInt64(row1.Cells["CODE"].Value);
							foreach (CertData cd in certList)
							{
								if (id == cd.Code)
								{
									// Added before the dialog, so a cancelled dialog still leaves
									// its serial in the list.
									SelectedSerials.Add(cd.Serial);
									using (FormSelectSingleCert fc = new FormSelectSingleCert(cd))
									{
										if (fc.SkPath == null)
											fc.SkPath = SkPath;

										// Cancelling any single-certificate dialog keeps this form
										// open; Keys and SelectedSerials hold the entries added so
										// far until the next OK rebuilds them.
										if (fc.ShowDialog(this) != DialogResult.OK)
										{
											e.Cancel = true;
											return;
										}
										fc.Key.IdOrg = orgId;
										Keys.Add(fc.Key);
										SkPath = fc.SkPath;
										uploadCount++;
										break;
									}
								}
							}
						}
					// An organisation with no collected key is recorded here instead of in Keys.
					if (uploadCount == 0)
					{
						orgToSkipStart.Add(orgId);
					}
				}
			}
            // Reached only after every dialog returned OK, so a cancelled close does not change
            // the stored selection.
            SaveSelectedCerts();
        }

		private void uceSaveKeys_CheckedChanged(object sender, EventArgs e)
		{
			_SaveKeysOnServer = uceSaveKeys.Checked;
		}

		/// <summary>
		/// Ticks an organisation row when any of its certificates is ticked and expands it; it
		/// never clears the tick. Rows without children hide the expansion indicator.
		/// </summary>
		private void grid_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (e.Row.HasChild())
			{
				foreach (var row in e.Row.ChildBands[0].Rows)
				{
					if (Convert.ToBoolean(row.Cells["CHECK"].Value))
					{
						e.Row.Cells["CHECK"].Value = true;
						break;
					}
				}
				e.Row.ExpandAll();
			}
			else
				e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
		}
	}
}
