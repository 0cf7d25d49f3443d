/*
 * A modal wizard that steps the user through a chain of sheet controls and then, if it ends with
 * OK, creates and opens one document for each code in the shared form-code list, for the chosen
 * period. ShowDogWizard builds the form, installs the welcome sheet with the shared list and shows
 * the dialog. The Next and Previous buttons pass the step to the current sheet, and
 * UpdateCurrentSheet then rescans the form's controls to find the sheet now shown. Closing the
 * form releases the sheets by walking back along their PreviousSheet links.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using Common.UI;
using ZvitShared;

namespace ZvitPlusGUI.galsarix.DogsWizard
{
    public class FormSheetMain : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// The welcome sheet gets this list through CreateSheetSink. After OK, one document is
        /// created per entry, in list order, so a repeated code gives a repeated document.
        /// </summary>
        List<System.Int64> _FormCodes = new List<System.Int64>();
        EPeriodType _PerType = EPeriodType.eptPeriod;
        /// <summary>
        /// Defaults to the first day of the current month. ShowDogWizard overwrites both period
        /// fields before the dialog opens.
        /// </summary>
        DateTime _PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        public Boolean DPSEnable { get; set; }
        public Boolean TELDANEXEnable { get; set; }
        public Boolean TELDANEXEmailEnable { get; set; }
        /// <summary>
        /// Null before setup and after ReleaseResource. While it is null, Next and Previous do
        /// nothing.
        /// </summary>
        ISheetDogs currentSheet = null;
        Boolean _WizardFinished = false;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private SimpleButton ultraBtCancel;
        private SimpleButton ultraBtNext;
        private SimpleButton ultraBtPrevious;

        /// <summary>
        /// Прапор того, що станція майстра закінчилась по кнопці "Завершити"
        /// </summary>
        public Boolean WizardFinished
        {
            get { return _WizardFinished; }
            set { this._WizardFinished = value; }
        }
        /// <summary>
        /// True only for the four listed codes. For example, 7223 gives true and 7226 gives false.
        /// </summary>
        public Boolean CertifFormsExists(long formCode)
        {
            if (formCode == 7224L || formCode == 7225L || formCode == 7120L)
                return true;
            else if (formCode == 7223L) 
                return true;
            else
                return false;
        }

        internal string NextButtonText
        {
            get { return this.ultraBtNext.Text; }
            set { this.ultraBtNext.Text = value; }
        }

        public FormSheetMain()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.imStandalone)
            {
                ///переводимо кнопки в спрощений стиль
                CustomControls.SetButtonsStyle(ultraBtCancel, ultraBtPrevious);
            }
        }


        public static bool ShowDogWizard(EPeriodType perType, DateTime perDate)
        {
            bool result = false;
            FormSheetMain fm = new FormSheetMain();

            fm._PerType = perType;
            fm._PerDate = perDate;

            fm.TELDANEXEnable = fm.TELDANEXEmailEnable = fm.DPSEnable = true;

            UCWelcome sh0 = new UCWelcome();
            // The welcome sheet gets the shared code list and no previous sheet. The sheet it
            // returns becomes the starting current sheet.
            fm.currentSheet = ((ISheetDogsProvider)sh0).CreateSheetSink(fm._FormCodes, null);

            sh0.Dock = DockStyle.Fill;
            sh0.Parent = fm;

            // The first sheet has nothing before it, so going back is disabled from the start.
            fm.ultraBtPrevious.Enabled = false;

            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The dialog is hidden and pending messages are processed, so the wizard is off
                // screen before the documents open.
                fm.Visible = false;
                Application.DoEvents();
                //создание выделенных бланков
                foreach (System.Int64 fcode in fm._FormCodes)
                {
                    fm.OpenDocByForm(fcode);

                }
                result = true;

            }
            // Disposal happens on both the OK path and the cancel path. Run ignores the returned
            // flag.
            fm.Dispose();
            return result;
        }

        /// <summary>
        /// The wizard from the main window's menu (MAINMENU.XML mnuDogsWizard): the agreements are made for the period the
        /// form starts with, the current month.
        /// </summary>
        public static void Run()
        {
            ShowDogWizard(EPeriodType.eptPeriod, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1));
        }
        
        internal void SetEnableOperation(bool next_oper, bool prev_oper)
        {
            ultraBtPrevious.Enabled = prev_oper;
            ultraBtNext.Enabled = next_oper;
        }

        /// <summary>
        /// The sheet does the switch itself, and the rescan then finds the new one. Once
        /// WizardFinished is true, the dialog closes with OK, and only that result makes
        /// ShowDogWizard create documents.
        /// </summary>
        private void ultraBtNext_Click(object sender, EventArgs e)
        {
            if (currentSheet == null)
                return;
            currentSheet.NextSheet();
            UpdateCurrentSheet();

            if (WizardFinished)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void ultraBtPrevious_Click(object sender, EventArgs e)
        {
            if (currentSheet == null)
                return;
            currentSheet.PreviousSheet();

            UpdateCurrentSheet();

        }

        private void ultraBtCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any close that did not set OK is reported as Cancel, whether by the Cancel button or the
        /// title bar, so no documents are made.
        /// </summary>
        private void FormSheetMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;

            ReleaseResource();
        }

        public void ReleaseResource()
        {
            // The previous link is read before each sheet is released, so the walk can continue
            // past it. At the end currentSheet is cleared, and later clicks return early.
            ISheetDogs sh = currentSheet;
            while (sh != null)
            {
                ISheetDogs n_sh = sh;
                sh = ((sh as ISheetDogsProvider).PreviousSheet as ISheetDogs);
                (n_sh as ISheetDogsProvider).ReleaseResource();
            }
            if (currentSheet != null)
            {
                (currentSheet as ISheetDogsProvider).ReleaseResource();
                currentSheet = null;
            }
        }

        

        /// <summary>
        /// Only direct child controls are checked, and the button panel is skipped. If several
        /// children are sheets, the last one found wins. If none is, currentSheet keeps its old
        /// value.
        /// </summary>
        internal void UpdateCurrentSheet()
        {
            foreach (Control ctral in this.Controls)
            {
                if ((ctral is Infragistics.Win.Misc.UltraPanel) == false)
                {
                    if (ctral is ISheetDogs)
                        currentSheet = ctral as ISheetDogs;
                }
            }
        }
        private void OpenDocByForm(System.Int64 FormCode)
        {
            // The parameters come from the global user and firm plus the wizard period. The new
            // document is then opened in a view under the FirmReps subsystem.
            ZvitInterface.DocCrtParam cr = new ZvitInterface.DocCrtParam();

            ZvitInterface.IReps f_reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

            cr.CrtUserId = Client.Globals.UserID;
            cr.FormCode = FormCode;
            cr.IDOrg = Client.Globals.CurrentFirm;
            cr.ModUserId = Client.Globals.UserID;
            cr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            cr.PerType = _PerType;
            cr.PerDate = _PerDate;

            long DocInstanceCode = f_reps.CreateDocument(cr);


            EvreTix.UCDocMain2.OpenDocView(f_reps.OpenDocument(DocInstanceCode, false), SubSystems.FirmReps);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel is docked at the bottom. Next is the AcceptButton, so pressing Enter
        /// acts as Next.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtNext);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtPrevious);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 496);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(674, 32);
            this.ultraPanelOper.TabIndex = 4;
            this.ultraPanelOper.TabStop = false;
            // 
            // ultraBtCancel
            // 
            this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtCancel.Appearance.Options.UseFont = true;
            this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtCancel.Location = new System.Drawing.Point(403, 4);
            this.ultraBtCancel.Name = "ultraBtCancel";
            this.ultraBtCancel.Size = new System.Drawing.Size(100, 23);
            this.ultraBtCancel.TabIndex = 3;
            this.ultraBtCancel.Text = "Скасувати";
            this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
            // 
            // ultraBtNext
            // 
            this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtNext.Appearance.Options.UseFont = true;
            this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtNext.Location = new System.Drawing.Point(286, 4);
            this.ultraBtNext.Name = "ultraBtNext";
            this.ultraBtNext.Size = new System.Drawing.Size(100, 23);
            this.ultraBtNext.TabIndex = 2;
            this.ultraBtNext.Text = "Далі >>";
            this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
            // 
            // ultraBtPrevious
            // 
            this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtPrevious.Appearance.Options.UseFont = true;
            this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtPrevious.Location = new System.Drawing.Point(168, 4);
            this.ultraBtPrevious.Name = "ultraBtPrevious";
            this.ultraBtPrevious.Size = new System.Drawing.Size(100, 23);
            this.ultraBtPrevious.TabIndex = 1;
            this.ultraBtPrevious.Text = "<< Назад";
            this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
            // 
            // FormSheetMain
            // 
            this.AcceptButton = this.ultraBtNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 528);
            this.Controls.Add(this.ultraPanelOper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(429, 350);
            this.Name = "FormSheetMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Майстер створення договорів";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSheetMain_FormClosing);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
