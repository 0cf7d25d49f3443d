/*
 * Dialog for editing a report type, a period code and a copies flag, each exposed as a property
 * bound straight to its control. Values set before showing and read after OK pass through the
 * editors unchanged. Both text fields have a button that fills them from a lookup with the chosen
 * record's NUM value.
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
    public partial class FormSprParentDoc : FormZBase
    {
        /// <summary>
        /// Raw editor text; it is not parsed or checked here.
        /// </summary>
        public String PERIOD_COD
        {
            get { return utePERIOD_COD.Text; }
            set { utePERIOD_COD.Text = value; }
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
        public FormSprParentDoc()
		{
			InitializeComponent();
			// стилі встановлюємо у випадку роботи не у процесі ZvitNative
			if (Globals.InteropMode != PrgInteropMode.Native)
			{
				CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnCancel });
			}
		}

        private void utePERIOD_COD_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // This picker asks the lookup for list 2043, while the report type picker uses 2042; a
            // null result or no NUM keeps the existing text.
            Dictionary<String, Object> record = FormZvitSpr.GetRecord(2043);
            if (record != null && record.ContainsKey("NUM"))
            {
                utePERIOD_COD.Text = record["NUM"].ToString();
            }
        }

        private void utxtZVIT_TYPE_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Dictionary<String, Object> record = FormZvitSpr.GetRecord(2042);
            if (record != null && record.ContainsKey("NUM"))
            {
                utxtZVIT_TYPE.Text = record["NUM"].ToString();
            }
        }
    }
}
