/*
 * Dialog for editing a report type, a position number and a copies flag. Each public property
 * reads or writes its control directly, so a caller sets values before showing the form and reads
 * them back after it closes with OK. The report type can also be filled from a lookup opened by
 * the editor's button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using Common.UI;

namespace EvreTix.Blnk
{
	public partial class FormSprAppendixDoc : FormZBase
    {
        public String SORTNUM
        {
            get { return uteSORTNUM.Text; }
            set { uteSORTNUM.Text = value; }
        }
        public String ZVIT_TYPE
        {
            get { return utxtZVIT_TYPE.Text; }
            set { utxtZVIT_TYPE.Text = value; }
        }
        public bool C_DOC_SET
        {
            get { return uceC_DOC_SET.Checked; }
            set { uceC_DOC_SET.Checked = value; }
        }
        public FormSprAppendixDoc()
		{
			InitializeComponent();
			// стилі встановлюємо у випадку роботи не у процесі ZvitNative
			if (Globals.InteropMode != PrgInteropMode.Native)
			{
				// Only the Cancel button gets the custom style; OK keeps its designer look.
				CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnCancel });
			}
		}

        private void utxtZVIT_TYPE_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // A null result, or a record without NUM, leaves the current text unchanged.
            Dictionary<String, Object> record = FormZvitSpr.GetRecord(2042);
            if (record != null && record.ContainsKey("NUM"))
            {
               utxtZVIT_TYPE.Text = record["NUM"].ToString();                    
            }
        }
    }
}
