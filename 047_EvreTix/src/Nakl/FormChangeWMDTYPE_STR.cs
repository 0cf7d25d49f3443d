/*
 * Shows a modal dialog that collects new field values for invoice records and writes the chosen
 * ones into a WMDTYPE_STRInfo. CallFormChangeWMDTYPE_STR creates the form, adapts its layout to
 * outgoing or incoming invoices, shows it, and on OK copies each checked value into the result
 * while unchecked ones become null. The "..." buttons fill the strWMDTYPE_STR, strTP and strKOD
 * dictionaries from FormZvitSpr.GetRecord, and "del" resets them to placeholders. The check
 * editors and the three tri-state combos share one rule: OK is enabled only while at least one
 * change is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using ZvitInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Nakl
{
public partial class FormChangeWMDTYPE_STR : FormZBase
{
	public FormChangeWMDTYPE_STR()
	{
		InitializeComponent();
		if (Globals.InteropMode != PrgInteropMode.MELVILIA)
			CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] {this.btnCancel});

		// The three dictionaries start as two-entry placeholders, so the result never holds a null
		// dictionary before any lookup has run.
		SetSTREmpty();
		SetTPEmpty();
		SetKODEmpty();
	}

	#region nonvisual proc
	#region SetEmpty
	void SetKODEmpty()
	{
		strKOD = new Dictionary<string, object>();
		strKOD.Add("NUM", String.Empty);
		strKOD.Add("NAME", String.Empty);
	}

	void SetTPEmpty()
	{
		strTP = new Dictionary<string, object>();
		strTP.Add("NUM", String.Empty);
		strTP.Add("NAME", String.Empty);
	}

	void SetSTREmpty()
	{
		strWMDTYPE_STR = new Dictionary<string, object>();
		strWMDTYPE_STR.Add("NUM", String.Empty);
		strWMDTYPE_STR.Add("CHARCODE", String.Empty);
	}
	#endregion SetEmpty
	#endregion nonvisual proc

	/// <summary>
	/// Returns true only when the user closes with OK; res is filled only in that case, and
	/// res.isOutgoing must already be set because it drives the layout and the lookup tables.
	/// </summary>
	public static bool CallFormChangeWMDTYPE_STR(DateTime perDate, NaklGalsaRixType rstType, WMDTYPE_STRInfo res)
	{
		using (FormChangeWMDTYPE_STR fr = new FormChangeWMDTYPE_STR())
		{
			fr.PerDate = perDate;
			fr.RstType = rstType;
			fr.isOutgoing = res.isOutgoing;

			// Index 0 is the -1 "Не змінювати" item, so the flag mapping after OK leaves KM,
			// ArgiculturialOperations and NaklReg untouched unless the user picks another item.
			fr.uceKM.SelectedIndex = 0;
			fr.ucbAgriculturialOperations.SelectedIndex = 0;
			fr.ucbNaklReg.SelectedIndex = 0;
			if (res.isOutgoing)
			{
				// Вихідні накладні 
			    fr.uceKM.Visible = false;
				fr.lKM.Visible = false;
				// The cash-method label and combo are hidden, so the code row moves up by twice
				// the combo height: with a 21 px combo, lblKod goes from Y 340 to 298 and the form
				// shrinks by 42 px.
				var heightElemIn = fr.uceKM.Height*2;
				fr.Size -= new Size(0, fr.uceKM.Height*2);

				fr.lblKod.Location = new Point(fr.lblKod.Location.X, fr.lblKod.Location.Y - heightElemIn);
				fr.ucheKod.Location = new Point(fr.ucheKod.Location.X, fr.ucheKod.Location.Y - heightElemIn);
				fr.utxtKod.Location = new Point(fr.utxtKod.Location.X, fr.utxtKod.Location.Y - heightElemIn);
			}
			else
			{
				// Вхідні накладні  
				fr.utxtTP.Visible = false; 
				fr.ucheTP.Visible = false; 
				fr.ulblTP.Visible = false;
			}
			bool ok = false;
			if (fr.ShowDialog() == DialogResult.OK)
			{
				// CheckedIndex 1 is the "по всім записам" option; index 0 limits the change to the
				// selected records.
				res.isAllRecords = fr.uosType.CheckedIndex == 1;
				res.WMDTYPE_STR = fr.ucheSTR.Checked ? fr.strWMDTYPE_STR : null;
				res.LIT2 = fr.ucheLIT2.Checked ? fr.utxtLIT2.Text : null;
				res.LIT3 = fr.ucheLIT3.Checked ? fr.utxtLIT3.Text : null;
				res.KOD = fr.ucheKod.Checked ? fr.strKOD : null;
				if (res.isOutgoing)
				{
					// Вихідні накладні 
					res.TP = fr.ucheTP.Checked ? fr.strTP : null;
				}
				else
				{
					// Вхідні накладні  
					res.LIT1 = fr.ucheTP.Checked ? fr.utxtTP.Text : null;
				}

				res.Mark7 = fr.uceMark7.Checked;

				// A value of -1 matches neither branch, so res.KM keeps whatever value the caller
				// put there.
				if (Convert.ToInt32(fr.uceKM.Value) == 1)
				{
					res.KM = true;
				}
				else if (Convert.ToInt32(fr.uceKM.Value) == 0)
				{
					res.KM = false;
				}

				if (Convert.ToInt32(fr.ucbAgriculturialOperations.Value) == 1)
				{
					res.ArgiculturialOperations = true;
				}
				else if (Convert.ToInt32(fr.ucbAgriculturialOperations.Value) == 0)
				{
					res.ArgiculturialOperations = false;
				}
                
				if (Convert.ToInt32(fr.ucbNaklReg.Value) == 1)
				{
					res.NaklReg= true;
				}
				else if (Convert.ToInt32(fr.ucbNaklReg.Value) == 0)
				{
					res.NaklReg= false;
				}
                
				ok = true;
			}
			fr.Dispose();
			return ok;
		}
	}

	void utxtSTR_EditorButtonClick(object sender, EditorButtonEventArgs e)
	{
		// PerDate is replaced on every button press, "del" included, and the other lookup handlers
		// then use this adjusted date.
		PerDate = NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, Globals.IsCurrFirmJur);
		if (e.Button.Key == "show")
		{
			if (isOutgoing)
				// Вихідні накладні 
				strWMDTYPE_STR = FormZvitSpr.GetRecord(264, "CHARCODE", utxtSTR.Text, PerDate, PerDate, null);
			else
				// Вхідні накладні  
				strWMDTYPE_STR = FormZvitSpr.GetRecord(263, "CHARCODE", utxtSTR.Text, PerDate, PerDate, null);
			// The text box is updated only when the returned dictionary has more than one entry;
			// otherwise the previous text stays.
			if (strWMDTYPE_STR.Count > 1)
				utxtSTR.Text = strWMDTYPE_STR["CHARCODE"].ToString();
		}
		else if (e.Button.Key == "del")
		{
			SetSTREmpty();
			utxtSTR.Text = String.Empty;
		}
	}

	void ucheSTR_CheckedChanged(object sender, EventArgs e)
	{
		UltraCheckEditor checkEditor = sender as UltraCheckEditor;
		if (checkEditor != null)
		{
			// Finds the paired editor by swapping the first four characters of the name for
			// "utxt": "ucheSTR" gives "utxtSTR", and the recursive search also reaches "utxtLIT3"
			// inside panelKO. "uceMark7" gives "utxtark7", which matches no control, so the length
			// check skips it.
			Control[] ctrls = this.Controls.Find("utxt" + checkEditor.Name.Remove(0, 4), true);
			if(ctrls.Length!=0)
				ctrls[0].Enabled = checkEditor.Checked;
		}
		btnOK.Enabled = uceKM.SelectedIndex > 0 || ucheKod.Checked || ucheLIT2.Checked || ucheSTR.Checked || ucheTP.Checked || uceMark7.Checked || ucheLIT3.Checked || ucbNaklReg.SelectedIndex > 0 || ucbAgriculturialOperations.SelectedIndex > 0;
	}

	void utxtTP_EditorButtonClick(object sender, EditorButtonEventArgs e)
	{
		if (e.Button.Key == "show")
		{
			// Unlike the other lookups, this call passes no field name and searches table 64 by
			// the current text.
			strTP = FormZvitSpr.GetRecord(64, utxtTP.Text, PerDate, PerDate, null);
			if (strTP.Count > 1)
				utxtTP.Text = strTP["NUM"].ToString();
		}
		else if (e.Button.Key == "del")
		{
			SetTPEmpty();
			utxtTP.Text = String.Empty;
		}
	}

	private void FormChangeWMDTYPE_STR_Load(object sender, EventArgs e)
	{
		// From Date01122014 on, mark 7 is hidden. The controlled-operations panel stays visible
		// only for incoming invoices on or after that date; otherwise the group box and the form
		// both shrink by the panel's height.
		if (PerDate >= NaklFunction.Date01122014)
		{
			uceMark7.Visible = false;
		}
		if ((PerDate >= NaklFunction.Date01122014 && isOutgoing) || PerDate < NaklFunction.Date01122014)
		{
			panelKO.Visible = false;
			ultraGroupBox1.Height = ultraGroupBox1.Height - this.panelKO.Height;
			this.Height = this.Height - panelKO.Height;
		}
	}

	private void utxtLIT2_ValueChanged(object sender, EventArgs e)
	{
		// Any non-empty entry is replaced with "У", which together with MaxLength 1 keeps the
		// field to that single letter or empty.
		if (!String.IsNullOrEmpty(utxtLIT2.Text))
			utxtLIT2.Text = "У";
	}

	private void utxtTP_ValueChanged(object sender, EventArgs e)
	{
		if (!String.IsNullOrEmpty(utxtTP.Text))
			utxtTP.Text = "Р";
	}

	private void utxtKod_EditorButtonClick(object sender, EditorButtonEventArgs e)
	{
		if (e.Button.Key == "show")
		{
            int isOutNakl = 0; //0 - шукаємо всі записи, 1- Вихідні накладні, 2- Накладні з ВВ звичайні, 3- Накладні з ВВ с/г операції
			    
			// Listed incoming RstType values select 2 and every other value selects 3, so the
			// initial 0 is always replaced before GetRecord.
			if ((NaklGalsaRixType)RstType==NaklGalsaRixType.NDT_SI2 || (NaklGalsaRixType)RstType==NaklGalsaRixType.NDT_W2 ||
				(NaklGalsaRixType)RstType == NaklGalsaRixType.NDT_ER2 || (NaklGalsaRixType)RstType == NaklGalsaRixType.NDT_WW2 ||
				(NaklGalsaRixType)RstType == NaklGalsaRixType.NDT_WW2_P ||
				(NaklGalsaRixType)RstType==NaklGalsaRixType.NDT_SZPK2 ||
				(NaklGalsaRixType)RstType== NaklGalsaRixType.NDT_SMVZ2 ||
				(NaklGalsaRixType)RstType == NaklGalsaRixType.NDT_SM3M ||
				(NaklGalsaRixType)RstType==NaklGalsaRixType.NDT_SZPK_I || (NaklGalsaRixType)RstType== NaklGalsaRixType.NDT_SMVZP) //Вхідні накладні
			    isOutNakl = 2;
			else 
			    isOutNakl = 3;
            
			// An empty code field, or one that is not a whole number, is sent as 0.
			if (isOutgoing) // Вихідні накладні 
				strKOD = FormZvitSpr.GetRecord(84, ParseKod(), PerDate, PerDate, isOutNakl);
			else           // Вхідні накладні   
				strKOD = FormZvitSpr.GetRecord(85, ParseKod(), PerDate, PerDate, isOutNakl);
			if (strKOD.Count > 1)
				utxtKod.Text = strKOD["NUM"].ToString();
		}
		else if (e.Button.Key == "del")
		{
			SetKODEmpty();
			utxtKod.Text = String.Empty;
		}
	}

	private long ParseKod()
	{
		long kod;
		if (!long.TryParse(utxtKod.Text, out kod))
			kod = 0;
		return kod;
	}

	private void uceKM_ValueChanged(object sender, EventArgs e)
	{
		EnableOk();
	}

	private void ucbAgriculturialOperations_ValueChanged(object sender, EventArgs e)
	{
		EnableOk();
	}

	private void ucbNaklReg_ValueChanged(object sender, EventArgs e)
	{
		EnableOk();
	}

	/// <summary>
	/// SelectedIndex &gt; 0 means a combo holds anything other than "Не змінювати"; the check
	/// editors enforce the same rule through ucheSTR_CheckedChanged.
	/// </summary>
	private void EnableOk()
	{
		btnOK.Enabled = uceKM.SelectedIndex > 0 || ucheKod.Checked || ucheLIT2.Checked || ucheSTR.Checked || ucheTP.Checked || uceMark7.Checked || ucheLIT3.Checked || ucbNaklReg.SelectedIndex > 0 || ucbAgriculturialOperations.SelectedIndex > 0;
	}

	#region private
	/// <summary>
	/// Set by the caller before the dialog is shown, and later replaced inside
	/// utxtSTR_EditorButtonClick.
	/// </summary>
	DateTime PerDate;
	NaklGalsaRixType RstType;
	/// <summary>
	/// Selects the lookup tables: 264 or 263 for the document type and 84 or 85 for the code.
	/// </summary>
	bool isOutgoing;
	Dictionary<string, object> strWMDTYPE_STR;
	Dictionary<string, object> strTP;
	Dictionary<string, object> strKOD;
	#endregion private

	#region Dispose
	/// <summary> 
	/// Освободить все используемые ресурсы.
	/// </summary>
	/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		utxtTP.ValueChanged -= new EventHandler(utxtTP_ValueChanged);
		base.Dispose(disposing);
	}
	#endregion
}
}
