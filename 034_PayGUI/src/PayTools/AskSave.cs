/*
 * Modal prompt asking which recalculations to run after settings or reference edits. Run builds
 * the dialog, and SetView reveals the rows that match the two flags. The FormClosing handler
 * copies the three checkbox states into public fields, but Run passes them out only when the
 * dialog ends with OK, so Cancel, Escape or closing the window yields all false.
 */
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitInterface;
using Infragistics.Win;
using DevExpress.XtraEditors;
using Common.UI;

namespace PayGUI.PayTools
{
    public class AskSave : ZvitClientInterface.FormZBase
    {
        public bool CalcSlr;
        public bool CalcDT;
        public bool CalcBoard;

        /// <summary>
        /// Button styling is applied only outside ModeResBook interop mode; SetView runs last
        /// because it changes controls that InitializeComponent has just created.
        /// </summary>
        public AskSave(bool changeAll, bool changeDT)
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.ModeResBook)
            {
                CustomControls.SetButtonsStyle(btCancel);
            }
            this.FormClosing += new FormClosingEventHandler(AskSave_FormClosing);
            this.KeyDown += new KeyEventHandler(AskSave_KeyDown);

            SetView(changeAll, changeDT);
        }
        /// <summary>
        /// The outputs are preset to false so they are defined even when the dialog is cancelled,
        /// and the using block disposes the form only after its fields are read.
        /// </summary>
        public static void Run(bool changeAll, bool changeDT, out bool calcSlr, out bool calcDT, out bool calcBoard)
        {
            calcSlr = false;
            calcDT = false;
            calcBoard = false;

            using (AskSave ask = new AskSave(changeAll, changeDT))
            {
                if (ask.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    calcSlr = ask.CalcSlr;
                    calcDT = ask.CalcDT;
                    calcBoard = ask.CalcBoard;
                }
            }
        }
        /// <summary>
        /// All rows start hidden from the designer, and the two flags add rows independently. With
        /// both true every row shows and both DT and salary are checked, while the board checkbox
        /// is shown but never pre-checked. With both false no checkbox is visible, so even OK
        /// returns all false.
        /// </summary>
        private void SetView(bool changeAll, bool changeDT)
        {
            // режим пересчета планового рабочего времени с пересчетом заработной платы
            if (changeAll)
            {
                pChangeAll.Visible = true;
                pCalcBoard.Visible = true;
                pCalcSalary.Visible = true;

                cbCalcSalary.Checked = true;
            }
            // режим пересчета планового рабочего времени
            if (changeDT)
            {
                pChangeDT.Visible = true;
                pCalcDT.Visible = true;
                pCalcBoard.Visible = true;
                pCalcSalary.Visible = true;

                cbCalcDT.Checked = true;
                cbCalcSalary.Checked = true;
            }
        }
        /// <summary>
        /// Runs on every close, including Cancel, so these fields may hold checked values that Run
        /// then ignores.
        /// </summary>
        private void AskSave_FormClosing(object sender, FormClosingEventArgs e)
        {
            CalcSlr = cbCalcSalary.Checked;
            CalcDT = cbCalcDT.Checked;
            CalcBoard = cbCalcBoard.Checked;
        }
        /// <summary>
        /// Escape sets Cancel explicitly so Run treats it exactly like the Cancel button.
        /// </summary>
        private void AskSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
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
        /// Panels docked Top are added in reverse of their on-screen order: pChangeAll, added last,
        /// sits at the top and pCalcSalary at the bottom, as their Location values show.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskSave));
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.pImage = new System.Windows.Forms.Panel();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.pMain = new System.Windows.Forms.Panel();
            this.pCalcSalary = new System.Windows.Forms.Panel();
            this.cbCalcSalary = new System.Windows.Forms.CheckBox();
            this.pCalcBoard = new System.Windows.Forms.Panel();
            this.cbCalcBoard = new System.Windows.Forms.CheckBox();
            this.pCalcDT = new System.Windows.Forms.Panel();
            this.cbCalcDT = new System.Windows.Forms.CheckBox();
            this.pChangeDT = new System.Windows.Forms.Panel();
            this.ulChangeDT = new Infragistics.Win.Misc.UltraLabel();
            this.pChangeAll = new System.Windows.Forms.Panel();
            this.ulChangeAll = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.pImage.SuspendLayout();
            this.pMain.SuspendLayout();
            this.pCalcSalary.SuspendLayout();
            this.pCalcBoard.SuspendLayout();
            this.pCalcDT.SuspendLayout();
            this.pChangeDT.SuspendLayout();
            this.pChangeAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPanelOper.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btOk);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 195);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(601, 34);
            this.ultraPanelOper.TabIndex = 7;
            this.ultraPanelOper.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(493, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(387, 6);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Виконати";
            // 
            // pImage
            // 
            this.pImage.Controls.Add(this.ulName);
            this.pImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pImage.Location = new System.Drawing.Point(0, 0);
            this.pImage.Name = "pImage";
            this.pImage.Size = new System.Drawing.Size(77, 195);
            this.pImage.TabIndex = 8;
            // 
            // ulName
            // 
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.ulName.Appearance = appearance1;
            this.ulName.Location = new System.Drawing.Point(8, 12);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(67, 56);
            this.ulName.TabIndex = 123;
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.pCalcSalary);
            this.pMain.Controls.Add(this.pCalcBoard);
            this.pMain.Controls.Add(this.pCalcDT);
            this.pMain.Controls.Add(this.pChangeDT);
            this.pMain.Controls.Add(this.pChangeAll);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(77, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(424, 195);
            this.pMain.TabIndex = 9;
            // 
            // pCalcSalary
            // 
            this.pCalcSalary.Controls.Add(this.cbCalcSalary);
            this.pCalcSalary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCalcSalary.Location = new System.Drawing.Point(0, 156);
            this.pCalcSalary.Name = "pCalcSalary";
            this.pCalcSalary.Size = new System.Drawing.Size(424, 29);
            this.pCalcSalary.TabIndex = 134;
            this.pCalcSalary.Visible = false;
            // 
            // cbCalcSalary
            // 
            this.cbCalcSalary.AutoSize = true;
            this.cbCalcSalary.Location = new System.Drawing.Point(23, 6);
            this.cbCalcSalary.Name = "cbCalcSalary";
            this.cbCalcSalary.Size = new System.Drawing.Size(179, 17);
            this.cbCalcSalary.TabIndex = 129;
            this.cbCalcSalary.Text = "Перерахувати заробітну плату";
            this.cbCalcSalary.UseVisualStyleBackColor = true;
            // 
            // pCalcBoard
            // 
            this.pCalcBoard.Controls.Add(this.cbCalcBoard);
            this.pCalcBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCalcBoard.Location = new System.Drawing.Point(0, 127);
            this.pCalcBoard.Name = "pCalcBoard";
            this.pCalcBoard.Size = new System.Drawing.Size(424, 29);
            this.pCalcBoard.TabIndex = 133;
            this.pCalcBoard.Visible = false;
            // 
            // cbCalcBoard
            // 
            this.cbCalcBoard.AutoSize = true;
            this.cbCalcBoard.Location = new System.Drawing.Point(23, 6);
            this.cbCalcBoard.Name = "cbCalcBoard";
            this.cbCalcBoard.Size = new System.Drawing.Size(243, 17);
            this.cbCalcBoard.TabIndex = 129;
            this.cbCalcBoard.Text = "Перерахувати табелі обліку робочого часу для всіх співробітників";
            this.cbCalcBoard.UseVisualStyleBackColor = true;
            // 
            // pCalcDT
            // 
            this.pCalcDT.Controls.Add(this.cbCalcDT);
            this.pCalcDT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCalcDT.Location = new System.Drawing.Point(0, 98);
            this.pCalcDT.Name = "pCalcDT";
            this.pCalcDT.Size = new System.Drawing.Size(424, 29);
            this.pCalcDT.TabIndex = 132;
            this.pCalcDT.Visible = false;
            // 
            // cbCalcDT
            // 
            this.cbCalcDT.AutoSize = true;
            this.cbCalcDT.Location = new System.Drawing.Point(23, 6);
            this.cbCalcDT.Name = "cbCalcDT";
            this.cbCalcDT.Size = new System.Drawing.Size(284, 17);
            this.cbCalcDT.TabIndex = 128;
            this.cbCalcDT.Text = "Перерахувати показники планового робочого часу";
            this.cbCalcDT.UseVisualStyleBackColor = true;
            // 
            // pChangeDT
            // 
            this.pChangeDT.Controls.Add(this.ulChangeDT);
            this.pChangeDT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pChangeDT.Location = new System.Drawing.Point(0, 44);
            this.pChangeDT.Name = "pChangeDT";
            this.pChangeDT.Size = new System.Drawing.Size(524, 54);
            this.pChangeDT.TabIndex = 131;
            this.pChangeDT.Visible = false;
            // 
            // ulChangeDT
            // 
            this.ulChangeDT.Location = new System.Drawing.Point(11, 6);
            this.ulChangeDT.Name = "ulChangeDT";
            this.ulChangeDT.Size = new System.Drawing.Size(491, 41);
            this.ulChangeDT.TabIndex = 126;
            this.ulChangeDT.Text = "Було виконано редагування довідників групи \"Свята та перенесення\", що може вплинути на показники планового робочого часу та розрахунок заробітної плати...";
            // 
            // pChangeAll
            // 
            this.pChangeAll.Controls.Add(this.ulChangeAll);
            this.pChangeAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pChangeAll.Location = new System.Drawing.Point(0, 0);
            this.pChangeAll.Name = "pChangeAll";
            this.pChangeAll.Size = new System.Drawing.Size(524, 44);
            this.pChangeAll.TabIndex = 130;
            this.pChangeAll.Visible = false;
            // 
            // ulChangeAll
            // 
            this.ulChangeAll.Location = new System.Drawing.Point(11, 10);
            this.ulChangeAll.Name = "ulChangeAll";
            this.ulChangeAll.Size = new System.Drawing.Size(491, 29);
            this.ulChangeAll.TabIndex = 127;
            this.ulChangeAll.Text = "Налаштування було змінено, що може вплинути на розрахунок заробітної плати...";
            // 
            // AskSave
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 229);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.pImage);
            this.Controls.Add(this.ultraPanelOper);
            this.MinimumSize = new System.Drawing.Size(600, 220);
            this.Name = "AskSave";
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.pImage.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pCalcSalary.ResumeLayout(false);
            this.pCalcSalary.PerformLayout();
            this.pCalcBoard.ResumeLayout(false);
            this.pCalcBoard.PerformLayout();
            this.pCalcDT.ResumeLayout(false);
            this.pCalcDT.PerformLayout();
            this.pChangeDT.ResumeLayout(false);
            this.pChangeAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.Panel pImage;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private System.Windows.Forms.Panel pMain;
        private System.Windows.Forms.CheckBox cbCalcBoard;
        private System.Windows.Forms.CheckBox cbCalcDT;
        private Infragistics.Win.Misc.UltraLabel ulChangeDT;
        private System.Windows.Forms.Panel pChangeDT;
        private System.Windows.Forms.Panel pChangeAll;
        private Infragistics.Win.Misc.UltraLabel ulChangeAll;
        private System.Windows.Forms.Panel pCalcBoard;
        private System.Windows.Forms.Panel pCalcDT;
        private System.Windows.Forms.Panel pCalcSalary;
        private System.Windows.Forms.CheckBox cbCalcSalary;
    }
}
