/*
 * Edits one data row in a modal dialog through the bsBSV binding source, and only writes it back
 * when the user confirms. CallFormBSV binds the row, sets the read-only flag and the comparison
 * rows, then shows the form. Lookup buttons fill the identity fields and the code field from
 * FormZvitSpr.GetRecord, or clear them. On OK, CheckFrm requires the four identity fields and
 * rejects a TAB1_A2/TAB1_A3 pair already present in drs. Only after that does EndEdit commit the
 * row.
 */
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.TELDANEX.MothlyPersonification.BSV
{
	public partial class FormBSV : FormZBase
	{
		/// <summary>
		/// Set by CallFormBSV before the form is shown and read in FormBSV_Load, where true makes
		/// the duration, date and season editors read-only.
		/// </summary>
		private bool isCanceled = false;
		/// <summary>
		/// Rows that CheckFrm compares the edited row against when it looks for duplicates.
		/// </summary>
		private DataRow[] drs;
		
		public FormBSV()
		{
			InitializeComponent();
			
			// The custom button style is applied only outside Excel interop mode, and only to the
			// Cancel button.
			if(Globals.InteropMode != ZvitInterface.PrgInteropMode.Excel)
			{
				CustomControls.SetButtonsStyle(ubtnCancel);
			}
		}
		
		/// <summary>
		/// Passes false for isCanceled, so every duration field stays editable.
		/// </summary>
		public static bool CallFormBSV(DataRowView drv, DataRow[] drs)
		{
			return FormBSV.CallFormBSV(drv,drs,false);
		}
		
		/// <summary>
		/// The fields are assigned before ShowDialog because FormBSV_Load reads isCanceled and
		/// CheckFrm reads drs. OK commits the pending edits on drv with EndEdit, and any other
		/// result reverts them with CancelEdit. The method returns true only for OK.
		/// </summary>
		public static bool CallFormBSV(DataRowView drv, DataRow[] drs, bool isCanceled)
		{
			using(FormBSV f = new FormBSV())
			{
				f.bsBSV.DataSource = drv;
				f.isCanceled = isCanceled;
				f.drs = drs;
				if(f.ShowDialog() == DialogResult.OK)
				{
					f.bsBSV.EndEdit();
					return true;
				}
				else
				{
					f.bsBSV.CancelEdit();
					return false;
				}
			}
		}
		
		/// <summary>
		/// Shared by the identity editors. The "show" key opens a lookup seeded with the current
		/// TAB1_A2, and any other key clears all four identity columns.
		/// </summary>
		void utxtIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if(bsBSV.Current != null)
			{
				DataRowView drv = (DataRowView)bsBSV.Current;
				if(e.Button.Key == "show")
				{
					string s = string.Empty;
					if(drv["TAB1_A2"] != DBNull.Value)
					{
						s = drv["TAB1_A2"].ToString();
					}
					Dictionary<string,object> di = FormZvitSpr.GetRecord("physpersons",s);                   
					// A result with more than one entry counts as a selection. Otherwise the row
					// is left unchanged.
					if(di.Count > 1)
					{
						drv["TAB1_A2"] = di["NUM"].ToString();
						
						string name = string.Empty;
						string s_name = string.Empty;
						string s_s_name = string.Empty;
						string spib = di["NAME"].ToString();
						// Splits NAME at its first two spaces. "X Y Z" gives name "X", s_name "Y"
						// and s_s_name "Z". "X Y Z W" puts "Z W" in the third part. A single word
						// fills only name and leaves the other two empty.
						int nn = spib.IndexOf(' ');
						name = spib;
						if(nn != -1)
						{
							name = name.Remove(nn).Trim();
							spib = spib.Remove(0,nn).Trim();
							
							s_name = spib;
							nn = s_name.IndexOf(' ');
							if(nn != -1)
							{
								s_name = s_name.Remove(nn).Trim();
								spib = spib.Remove(0,nn).Trim();
								
								s_s_name = spib.Trim();
								
							}
						}
						
						drv["TAB1_LN"] = name;
						drv["TAB1_NM"] = s_name;
						drv["TAB1_FTN"] = s_s_name;
						
						utxtIPN.Text = drv["TAB1_A2"].ToString();
						utxtSurname.Text = drv["TAB1_LN"].ToString();
						utxtName.Text = drv["TAB1_NM"].ToString();
						utxtSecondName.Text = drv["TAB1_FTN"].ToString();
					}
				}
				else
				{
					// Clearing writes DBNull to the row and empty text to each editor.
					drv["TAB1_A2"] = DBNull.Value;
					drv["TAB1_LN"] = DBNull.Value;
					drv["TAB1_NM"] = DBNull.Value;
					drv["TAB1_FTN"] = DBNull.Value;
					utxtIPN.Text = string.Empty;
					utxtName.Text = string.Empty;
					utxtSecondName.Text = string.Empty;
					utxtSurname.Text = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Follows the same show/clear pattern as the IPN handler, but for the TAB1_A3 code only.
		/// </summary>
		void utxtSpecExp_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			if(bsBSV.Current != null)
			{
				DataRowView drv = (DataRowView)bsBSV.Current;
				if(e.Button.Key == "show")
				{
					string s = string.Empty;
					if(drv["TAB1_A3"] != DBNull.Value)
					{
						s = drv["TAB1_A3"].ToString();
					}
					Dictionary<string,object> di = FormZvitSpr.GetRecord("hbpfu04",s);                   
					if(di.Count > 1)
					{
						drv["TAB1_A3"] = di["NUM"].ToString();
						utxtSpecExp.Text = drv["TAB1_A3"].ToString();
					}
				}
				else
				{
					drv["TAB1_A3"] = DBNull.Value;
					utxtSpecExp.Text = string.Empty;
				}
			}
		}
		
		void FormBSV_Load(object sender, EventArgs e)
		{
			// Bindings are added on Load with formatting enabled, so the editors show the row that
			// CallFormBSV assigned to bsBSV.
			utxtDays.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_DAYS", true));
			utxtHours.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_HH", true));
			utxtIPN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_A2", true));
			utxtMinutes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_MM", true));
			utxtNormForMonth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_A10", true));
			utxtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_NM", true));
			utxtSecondName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_FTN", true));
			utxtSurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_LN", true));
			utxtRulesChange.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBSV, "TAB1_NORMZ", true));
			utxtSpecExp.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsBSV, "TAB1_A3", true));
			utxtBeg.DataBindings.Add(new Binding("Text", bsBSV, "TAB1_A5", true));
			utxtEnd.DataBindings.Add(new Binding("Text", bsBSV, "TAB1_A6", true));
			uceSeason.DataBindings.Add(new Binding("Value", bsBSV, "TAB1_A9", true));
			
			// The identity and code editors are already read-only from the designer, so this locks
			// the remaining inputs.
			if(isCanceled)
			{
				utxtDays.ReadOnly = true;
				utxtBeg.ReadOnly = true;
				utxtEnd.ReadOnly = true;
				utxtHours.ReadOnly = true;
				utxtMinutes.ReadOnly = true;
				utxtNormForMonth.ReadOnly = true;
				utxtRulesChange.ReadOnly = true;
				uceSeason.ReadOnly = true;
			}
		}
		
		void ubtnOk_Click(object sender, EventArgs e)
		{
			// DialogResult is set only when validation passes, so the dialog stays open after a
			// failed check.
			if(CheckFrm())
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		
		/// <summary>
		/// Checks run in order. The first failure shows a message, focuses the offending editor and
		/// returns false.
		/// </summary>
		bool CheckFrm()
		{
			if(string.IsNullOrEmpty(utxtIPN.Text))
			{
				MsgBox.Show("Поле \"Номер облікової картки ЗО по ДРФО ДПС\" обов\'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtIPN.Focus();
				return false;
			}
			if(string.IsNullOrEmpty(utxtSurname.Text))
			{
				MsgBox.Show("Поле \"Прізвище\" обов\'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtSurname.Focus();
				return false;
			}
			if(string.IsNullOrEmpty(utxtName.Text))
			{
				MsgBox.Show("Поле \"Ім\'я\" обов\'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtName.Focus();
				return false;
			}
			if(string.IsNullOrEmpty(utxtSecondName.Text))
			{
				MsgBox.Show("Поле \"По батькові\" обов\'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				utxtSecondName.Focus();
				return false;
			}
			DataRowView drv = bsBSV.Current as DataRowView;
			
			// A row is a duplicate when both TAB1_A2 and TAB1_A3 match as strings.
			for(int i = 0; i < this.drs.Length; i++)
			{
				if(drv["TAB1_A2"].ToString() == this.drs[i]["TAB1_A2"].ToString() && drv["TAB1_A3"].ToString() == this.drs[i]["TAB1_A3"].ToString())
				{
					MsgBox.Show("Даний запис вже існує", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			return true;
		}
		
		void utxtBeg_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lets through digits, backspace (char 8) and other control characters, and suppresses
			// every other keystroke.
			if(!Char.IsDigit(e.KeyChar)&&e.KeyChar!=(char)8&&!Char.IsControl(e.KeyChar))
			{
				e.Handled = true; 
			}
		}
	}
}
