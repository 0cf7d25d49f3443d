/*
 * Dialog that collects a section name typed by the user and a type chosen from a picker, and
 * exposes both through its public properties. Each input handler updates the properties and then
 * re-evaluates whether OK may be pressed, so OK is enabled only when all three values are
 * non-empty.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitShared;


namespace EvreTix.Spr.MedicalInstitutions
{
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class FormEditLpuSect : FormZBase
    {
        public string Sect_NAME { get; set; }
        public string Sect_TYPE_NUM { get; set; }
        public string Sect_TYPE_NAME { get; set; }

        public FormEditLpuSect()
        {
            InitializeComponent();
        }

        private void utxtType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The type is taken only when the returned record has more than one entry; otherwise
            // the previously chosen type stays.
            var rec = FormZvitSpr.GetRecord(2016);
            if (rec.Count > 1)
            {
                Sect_TYPE_NUM = rec["NUM"].ToString().Trim();
                Sect_TYPE_NAME = rec["NAME"].ToString().Trim();

                this.utxtType.Text = Sect_TYPE_NAME;

            }
            EnableOKBtn();
        }

        private void utxtName_ValueChanged(object sender, EventArgs e)
        {
            Sect_NAME= utxtName.Text;
            EnableOKBtn();
        }

        private void EnableOKBtn()
        {
            this.ultraBtOK.Enabled = !string.IsNullOrEmpty(Sect_TYPE_NUM)
                                    && !string.IsNullOrEmpty(Sect_TYPE_NAME)
                                    && !string.IsNullOrEmpty(Sect_NAME);
        }

        private void FormEditLpuSect_Load(object sender, EventArgs e)
        {
            // OK starts disabled, so it is recomputed on load; values set on the properties before
            // the form is shown can then enable it.
            EnableOKBtn();
        }
    }
}
