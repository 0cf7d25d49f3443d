/*
 * Modal dialog that asks for the registration number and date of an incoming document and keeps
 * them only when the user confirms with valid input. Run shows it modally and returns the
 * instance. On an OK close, OnClosing validates the editors and copies their values into the
 * backing fields, which the two getters expose afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc
{

    #region [ -= FormSevovvAccept =- ]

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class FormSevovvAccept : FormZBase
    {
        private string _RegNum;
        
        private DateTime _RegDate;

        public string GetRegNum
        {
            // The field stays null until a validated OK close, so callers get an empty string
            // after Cancel.
            get { return _RegNum ?? String.Empty; }
        }

        public DateTime GetRegDate
        {
            get { return _RegDate; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Validation runs only for OK; Cancel or closing the window skips it and leaves both
            // fields unset.
            if (DialogResult == DialogResult.OK)
            {
                if (String.IsNullOrEmpty(uteRegNum.Text))
                {
                    MsgBox.Show("Заповніть реєстраційний номер");
                    e.Cancel = true;
                    return;
                }
                // A date earlier than today is rejected, and setting e.Cancel keeps the dialog
                // open for correction.
                if (udteRegDate.DateTime < DateTime.Today)
                {
                    MsgBox.Show("Заповніть дату реєстрації");
                    e.Cancel = true;
                    return;
                }

                _RegNum = uteRegNum.Text;
                _RegDate = udteRegDate.DateTime;
            }

            base.OnClosing(e);
        }

        public FormSevovvAccept()
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Ribbon)
            {
                Common.UI.CustomControls.SetButtonsStyle(uBtnCancel);
            }
        }

        public static FormSevovvAccept Run()
        {
            FormSevovvAccept f = new FormSevovvAccept();
            // The caller should check DialogResult on the returned form before reading the
            // getters.
            f.ShowDialog();
            return f;
        }

        private void ultra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Shift)
            {
                // Setting DialogResult closes the form, so Shift+Enter goes through the same
                // OnClosing checks as the OK button.
                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                uteRegNum.Focus();
                uteRegNum.SelectAll();
            }
        }

    }

    #endregion [ -= FormSevovvAccept =- ]

}
