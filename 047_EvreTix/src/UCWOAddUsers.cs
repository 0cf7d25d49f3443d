/*
 * A wizard page where the user names up to five people, picks a position for each and sets a
 * password for each, then adds a user row for each slot that has a password to the shared org
 * instance's user table. CreateSheetSink must run first: it stores the org instance and the
 * previous page, which NextSheet and PreviousSheet both rely on. Activate swaps this page into the
 * host form. NextSheet validates the names, writes the rows, then builds and activates the final
 * page. Each slot ties together controls whose names end in the same digit N (utxtFioN, ubtnPswdN,
 * ucPositionN) and the entry pswd[N-1].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinEditors;
using ZvitData;
using ZvitClientInterface;

namespace EvreTix
{
  namespace Org
  {
    namespace Wizard
    {
      [ToolboxItem(false), DesignTimeVisible(false)]
      public class UCWOAddUsers : UserControl, ISheetSinkProvider, ISheetSink
      {
        #region private data
        /// <summary>
        /// Five password slots, where the index is the slot number minus one. An empty dictionary
        /// means no password has been set; NextSheet reads a filled one by the keys "pswd" and
        /// "lgn".
        /// </summary>
        private List<Dictionary<string, string>> pswd;
        private ISheetSink previousSheet = null;
        /// <summary>
        /// Left null until CreateSheetSink runs, so NextSheet does nothing before then.
        /// </summary>
        private ManageOrgInstance orgInstance = null;
        #endregion

        private IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private UltraCheckEditor ucheAddUsers;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private UltraTextEditor utxtFio1;
        private UltraTextEditor utxtFio2;
        private UltraTextEditor utxtFio3;
        private UltraTextEditor utxtFio4;
        private UltraTextEditor utxtFio5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private SimpleButton ubtnPswd1;
        private SimpleButton ubtnPswd2;
        private SimpleButton ubtnPswd3;
        private SimpleButton ubtnPswd4;
        private SimpleButton ubtnPswd5;
        private UltraComboEditor ucPosition1;
        private UltraComboEditor ucPosition2;
        private UltraComboEditor ucPosition3;
        private UltraComboEditor ucPosition4;
        private UltraComboEditor ucPosition5;

        /// <summary>
        /// Builds the layout, then fills all five slots with empty dictionaries so indexes 0–4
        /// exist for the RemoveAt/Insert in the button handler and for the Count check in
        /// NextSheet.
        /// </summary>
        public UCWOAddUsers()
        {
          InitializeComponent();
          // The shared button styling is applied only when not running in Host interop mode.
          if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Host)
          {
            Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { this.ubtnPswd1, this.ubtnPswd2, this.ubtnPswd3, this.ubtnPswd4, this.ubtnPswd5 });
          }
          this.pswd = new List<Dictionary<string, string>>(5);
          this.pswd.Add(new Dictionary<string, string>());
          this.pswd.Add(new Dictionary<string, string>());
          this.pswd.Add(new Dictionary<string, string>());
          this.pswd.Add(new Dictionary<string, string>());
          this.pswd.Add(new Dictionary<string, string>());
        }

        /// <summary>
        /// Returns this same instance as the sink, so the page keeps the org instance and previous
        /// sheet it was handed.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
          previousSheet = prev_sheet;
          orgInstance = org_instance;
          return this;
        }

        void ISheetSink.NextSheet()
        {
          if (orgInstance == null)
          {
            return;
          }
          // The checks run only while the checkbox is ticked. The first rejected name shows the
          // message, takes focus and stops, so no rows are added.
          if (this.ucheAddUsers.Checked && OrgFunc.ContainsDigitAndLatinChar(utxtFio1.Text))
          {
            ShowErrMsg(utxtFio1);
            return;
          }
          if (this.ucheAddUsers.Checked && OrgFunc.ContainsDigitAndLatinChar(utxtFio2.Text))
          {
            ShowErrMsg(utxtFio2);
            return;
          }
          if (this.ucheAddUsers.Checked && OrgFunc.ContainsDigitAndLatinChar(utxtFio3.Text))
          {
            ShowErrMsg(utxtFio3);
            return;
          }
          if (this.ucheAddUsers.Checked && OrgFunc.ContainsDigitAndLatinChar(utxtFio4.Text))
          {
            ShowErrMsg(utxtFio4);
            return;
          }
          if (this.ucheAddUsers.Checked && OrgFunc.ContainsDigitAndLatinChar(utxtFio5.Text))
          {
            ShowErrMsg(utxtFio5);
            return;
          }
          // Slot i maps to the controls numbered i + 1; for example, i = 2 reads utxtFio3 and
          // ucPosition3. A slot with a typed name but no password adds no row.
          for (int i = 0; i < 5; i++)//від 0-4
          {
            //якщо є пароль то 
            if (this.ucheAddUsers.Checked && pswd[i].Count > 0)
            {
              UsersDS.UserRow user = this.orgInstance.UserDT.NewUserRow();
              user.PASSWD = pswd[i]["pswd"];
              user.NAME = pswd[i]["lgn"];
              // Searching only direct children works because InitializeComponent adds every slot
              // control straight to this control.
              Control[] ctrl = this.Controls.Find("utxtFio" + (i + 1).ToString(), false);
              if (ctrl.Length != 0)
              {
                user.FIO = (ctrl[0] as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text;
              }
              ctrl = this.Controls.Find("ucPosition" + (i + 1).ToString(), false);
              if (ctrl.Length != 0)
              {
                // The position is stored as the text shown in the combo.
                user.JOB = (ctrl[0] as UltraComboEditor).Text;
              }
              // The rows go into the table shared with the other pages; this page's PreviousSheet
              // clears that table as a whole.
              this.orgInstance.UserDT.Rows.Add(user);
            }
          }
          ISheetSink next_sheet = null;
          // A new final page is made on each Next, with this page as its previous sheet.
          next_sheet = (new UCWOFinal() as ISheetSinkProvider).CreateSheetSink(this.orgInstance, this);
          if (next_sheet != null)
          {
            next_sheet.Activate(this.Parent as FormSheetMain);
          }
        }

        /// <summary>
        /// With a null control this does nothing; otherwise it shows the error box and moves focus
        /// to the bad field.
        /// </summary>
        private void ShowErrMsg(Control ctrlError)
        {
          if (ctrlError != null)
          {
            MsgBox.Show("Введені неправильні символи", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ctrlError.Focus();
            return;
          }
        }

        void ISheetSink.PreviousSheet()
        {
          if (this.previousSheet == null)
          {
            return;
          }
          // Clears every row in UserDT, not only the rows this page added, before returning to the
          // previous page.
          this.orgInstance.UserDT.Clear();
          this.previousSheet.Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Detaches the first non-UltraPanel child that is an ISheetSink, which is the sheet
        /// currently shown. It stops after one, then docks this page to fill the form and shows it.
        /// </summary>
        void ISheetSink.Activate(FormSheetMain parent_form)
        {
          foreach (Control ctrl in parent_form.Controls)
          {
            if (!(ctrl is Infragistics.Win.Misc.UltraPanel))
            {
              if (ctrl is ISheetSink)
              {
                ctrl.Parent = null;
                break;
              }
            }
          }
          this.Parent = parent_form;
          this.Dock = DockStyle.Fill;
          parent_form.SetEnableOperation(true, true);
          this.Show();
        }

        /// <summary>
        /// Only the name boxes follow the checkbox; the buttons and combos follow each box's text
        /// through its TextChanged handler.
        /// </summary>
        private void ucheAddUsers_CheckedChanged(object sender, EventArgs e)
        {
          if (this.ucheAddUsers.Checked)
          {
            this.utxtFio1.Enabled = true;
            this.utxtFio2.Enabled = true;
            this.utxtFio3.Enabled = true;
            this.utxtFio4.Enabled = true;
            this.utxtFio5.Enabled = true;
          }
          else
          {
            this.utxtFio1.Enabled = false;
            this.utxtFio2.Enabled = false;
            this.utxtFio3.Enabled = false;
            this.utxtFio4.Enabled = false;
            this.utxtFio5.Enabled = false;
          }
        }

        /// <summary>
        /// Shared by all five name boxes: the last character of the sender's name picks the slot,
        /// so "utxtFio3" drives ubtnPswd3 and ucPosition3. The button and combo are enabled only
        /// while the box has text.
        /// </summary>
        private void utxtFio1_TextChanged(object sender, EventArgs e)
        {
          UltraTextEditor utxt = sender as UltraTextEditor;
          if (!String.IsNullOrEmpty(utxt.Text))
          {
            //button
            Control[] ctrl = this.Controls.Find("ubtnPswd" + utxt.Name.Substring(utxt.Name.Length - 1), false);
            if (ctrl.Length != 0)
            {
              (ctrl[0] as SimpleButton).Enabled = true;
            }
            //combo
            ctrl = this.Controls.Find("ucPosition" + utxt.Name.Substring(utxt.Name.Length - 1), false);
            if (ctrl.Length != 0)
            {
              (ctrl[0] as UltraComboEditor).Enabled = true;
            }
          }
          else
          {
            //button
            Control[] ctrl = this.Controls.Find("ubtnPswd" + utxt.Name.Substring(utxt.Name.Length - 1), false);
            if (ctrl.Length != 0)
            {
              (ctrl[0] as SimpleButton).Enabled = false;
            }
            //combo
            ctrl = this.Controls.Find("ucPosition" + utxt.Name.Substring(utxt.Name.Length - 1), false);
            if (ctrl.Length != 0)
            {
              (ctrl[0] as UltraComboEditor).Enabled = false;
            }
          }
        }

        /// <summary>
        /// One list is the data source of all five combos, and each combo starts on its first
        /// entry. The combos use DropDown style, so typed text is also possible, and NextSheet
        /// stores the combo's Text.
        /// </summary>
        private void UCWOAddUsers_Load(object sender, EventArgs e)
        {
          List<Position> listPosition = new List<Position>(3);
          listPosition.Add(new Position("Керівник"));
          listPosition.Add(new Position("Головний бухгалтер"));
          listPosition.Add(new Position("Бухгалтер"));
          this.ucPosition1.DataSource = listPosition;
          this.ucPosition1.DisplayMember = "PositionName";
          this.ucPosition1.SelectedIndex = 0;

          this.ucPosition2.DataSource = listPosition;
          this.ucPosition2.DisplayMember = "PositionName";
          this.ucPosition2.SelectedIndex = 0;

          this.ucPosition3.DataSource = listPosition;
          this.ucPosition3.DisplayMember = "PositionName";
          this.ucPosition3.SelectedIndex = 0;

          this.ucPosition4.DataSource = listPosition;
          this.ucPosition4.DisplayMember = "PositionName";
          this.ucPosition4.SelectedIndex = 0;

          this.ucPosition5.DataSource = listPosition;
          this.ucPosition5.DisplayMember = "PositionName";
          this.ucPosition5.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared by the five buttons: for example, "ubtnPswd4" gives index 3. The slot is replaced
        /// by removing and then inserting at the same index, which keeps the list at five entries.
        /// </summary>
        private void ubtnPswd1_Click(object sender, EventArgs e)
        {
          SimpleButton btn = sender as SimpleButton;
          this.pswd.RemoveAt(Int32.Parse(btn.Name.Substring(btn.Name.Length - 1)) - 1);
          this.pswd.Insert(Int32.Parse(btn.Name.Substring(btn.Name.Length - 1)) - 1, FormPswd.GetPswd());
        }

        /// <summary>
        /// Drops single keystrokes that fail the check; NextSheet checks the whole text again
        /// because KeyPress sees only typed characters.
        /// </summary>
        private void utxtFio1_KeyPress(object sender, KeyPressEventArgs e)
        {
          e.Handled = OrgFunc.ContainsDigitAndLatinChar(e.KeyChar.ToString());
        }

        #region Properties
        /// <summary>
        /// Returns the sheet passed to CreateSheetSink, or null before that call.
        /// </summary>
        ISheetSink ISheetSinkProvider.PreviousSheet
        {
          get { return this.previousSheet; }
        }
        #endregion
        

        #region release
        /// <summary>
        /// Drops the slots, the previous sheet and the org instance, then disposes the control; the
        /// page can't be used after this.
        /// </summary>
        public void ReleaseResource()
        {
          this.pswd = null;
          this.previousSheet = null;
          this.orgInstance = null;
          this.Dispose();

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
          if (disposing && (components != null))
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. All slot controls start disabled, the five name boxes share one
        /// TextChanged and one KeyPress handler, and the five buttons share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
          Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
          Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
          this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
          this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
          this.ucheAddUsers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
          this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
          this.utxtFio1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
          this.utxtFio2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
          this.utxtFio3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
          this.utxtFio4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
          this.utxtFio5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
          this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
          this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
          this.ubtnPswd1 = new DevExpress.XtraEditors.SimpleButton();
          this.ubtnPswd2 = new DevExpress.XtraEditors.SimpleButton();
          this.ubtnPswd3 = new DevExpress.XtraEditors.SimpleButton();
          this.ubtnPswd4 = new DevExpress.XtraEditors.SimpleButton();
          this.ubtnPswd5 = new DevExpress.XtraEditors.SimpleButton();
          this.ucPosition1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
          this.ucPosition2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
          this.ucPosition3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
          this.ucPosition4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
          this.ucPosition5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
          this.ultraPanel1.ClientArea.SuspendLayout();
          this.ultraPanel1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition5)).BeginInit();
          this.SuspendLayout();
          // 
          // ultraPanel1
          // 
          appearance1.BackColor = System.Drawing.Color.White;
          this.ultraPanel1.Appearance = appearance1;
          // 
          // ultraPanel1.ClientArea
          // 
          this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
          this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
          this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
          this.ultraPanel1.Name = "ultraPanel1";
          this.ultraPanel1.Size = new System.Drawing.Size(721, 65);
          this.ultraPanel1.TabIndex = 8;
          this.ultraPanel1.Text = "ultraPanel1";
          // 
          // ultraLabel1
          // 
          appearance2.BackColor = System.Drawing.Color.White;
          appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
          this.ultraLabel1.Appearance = appearance2;
          this.ultraLabel1.AutoSize = true;
          this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
          this.ultraLabel1.Location = new System.Drawing.Point(50, 21);
          this.ultraLabel1.Name = "ultraLabel1";
          this.ultraLabel1.Size = new System.Drawing.Size(241, 21);
          this.ultraLabel1.TabIndex = 0;
          this.ultraLabel1.Text = "Облікові записи користувачів";
          // 
          // ultraLabel10
          // 
          this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
          this.ultraLabel10.Location = new System.Drawing.Point(50, 83);
          this.ultraLabel10.Name = "ultraLabel10";
          this.ultraLabel10.Size = new System.Drawing.Size(451, 33);
          this.ultraLabel10.TabIndex = 59;
          this.ultraLabel10.Text = "Визначте осіб, що будуть користуватися програмою БЕСТ-ЗВІТ. Майстер автоматично створить для них нові записи.";
          // 
          // ucheAddUsers
          // 
          this.ucheAddUsers.Location = new System.Drawing.Point(50, 133);
          this.ucheAddUsers.Name = "ucheAddUsers";
          this.ucheAddUsers.Size = new System.Drawing.Size(473, 20);
          this.ucheAddUsers.TabIndex = 60;
          this.ucheAddUsers.Text = "Я хочу визначити користувачів програми БЕСТ-ЗВІТ";
          this.ucheAddUsers.CheckedChanged += new System.EventHandler(this.ucheAddUsers_CheckedChanged);
          // 
          // ultraLabel2
          // 
          this.ultraLabel2.AutoSize = true;
          this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel2.Location = new System.Drawing.Point(68, 168);
          this.ultraLabel2.Name = "ultraLabel2";
          this.ultraLabel2.Size = new System.Drawing.Size(236, 14);
          this.ultraLabel2.TabIndex = 61;
          this.ultraLabel2.Text = "Прізвище, ім'я та по батькові користувача";
          // 
          // ultraLabel3
          // 
          this.ultraLabel3.AutoSize = true;
          this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel3.Location = new System.Drawing.Point(380, 168);
          this.ultraLabel3.Name = "ultraLabel3";
          this.ultraLabel3.Size = new System.Drawing.Size(45, 14);
          this.ultraLabel3.TabIndex = 62;
          this.ultraLabel3.Text = "Посада";
          // 
          // utxtFio1
          // 
          this.utxtFio1.Enabled = false;
          this.utxtFio1.Location = new System.Drawing.Point(68, 188);
          this.utxtFio1.MaxLength = 100;
          this.utxtFio1.Name = "utxtFio1";
          this.utxtFio1.Size = new System.Drawing.Size(306, 21);
          this.utxtFio1.TabIndex = 63;
          this.utxtFio1.TextChanged += new System.EventHandler(this.utxtFio1_TextChanged);
          this.utxtFio1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio1_KeyPress);
          // 
          // utxtFio2
          // 
          this.utxtFio2.Enabled = false;
          this.utxtFio2.Location = new System.Drawing.Point(68, 215);
          this.utxtFio2.MaxLength = 100;
          this.utxtFio2.Name = "utxtFio2";
          this.utxtFio2.Size = new System.Drawing.Size(306, 21);
          this.utxtFio2.TabIndex = 64;
          this.utxtFio2.TextChanged += new System.EventHandler(this.utxtFio1_TextChanged);
          this.utxtFio2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio1_KeyPress);
          // 
          // utxtFio3
          // 
          this.utxtFio3.Enabled = false;
          this.utxtFio3.Location = new System.Drawing.Point(68, 242);
          this.utxtFio3.MaxLength = 100;
          this.utxtFio3.Name = "utxtFio3";
          this.utxtFio3.Size = new System.Drawing.Size(306, 21);
          this.utxtFio3.TabIndex = 65;
          this.utxtFio3.TextChanged += new System.EventHandler(this.utxtFio1_TextChanged);
          this.utxtFio3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio1_KeyPress);
          // 
          // utxtFio4
          // 
          this.utxtFio4.Enabled = false;
          this.utxtFio4.Location = new System.Drawing.Point(68, 269);
          this.utxtFio4.MaxLength = 100;
          this.utxtFio4.Name = "utxtFio4";
          this.utxtFio4.Size = new System.Drawing.Size(306, 21);
          this.utxtFio4.TabIndex = 66;
          this.utxtFio4.TextChanged += new System.EventHandler(this.utxtFio1_TextChanged);
          this.utxtFio4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio1_KeyPress);
          // 
          // utxtFio5
          // 
          this.utxtFio5.Enabled = false;
          this.utxtFio5.Location = new System.Drawing.Point(68, 296);
          this.utxtFio5.MaxLength = 100;
          this.utxtFio5.Name = "utxtFio5";
          this.utxtFio5.Size = new System.Drawing.Size(306, 21);
          this.utxtFio5.TabIndex = 67;
          this.utxtFio5.TextChanged += new System.EventHandler(this.utxtFio1_TextChanged);
          this.utxtFio5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio1_KeyPress);
          // 
          // ultraLabel4
          // 
          this.ultraLabel4.AutoSize = true;
          this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel4.Location = new System.Drawing.Point(48, 192);
          this.ultraLabel4.Name = "ultraLabel4";
          this.ultraLabel4.Size = new System.Drawing.Size(14, 14);
          this.ultraLabel4.TabIndex = 68;
          this.ultraLabel4.Text = "1.";
          // 
          // ultraLabel5
          // 
          this.ultraLabel5.AutoSize = true;
          this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel5.Location = new System.Drawing.Point(48, 222);
          this.ultraLabel5.Name = "ultraLabel5";
          this.ultraLabel5.Size = new System.Drawing.Size(14, 14);
          this.ultraLabel5.TabIndex = 69;
          this.ultraLabel5.Text = "2.";
          // 
          // ultraLabel6
          // 
          this.ultraLabel6.AutoSize = true;
          this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel6.Location = new System.Drawing.Point(48, 246);
          this.ultraLabel6.Name = "ultraLabel6";
          this.ultraLabel6.Size = new System.Drawing.Size(14, 14);
          this.ultraLabel6.TabIndex = 70;
          this.ultraLabel6.Text = "3.";
          // 
          // ultraLabel7
          // 
          this.ultraLabel7.AutoSize = true;
          this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel7.Location = new System.Drawing.Point(48, 273);
          this.ultraLabel7.Name = "ultraLabel7";
          this.ultraLabel7.Size = new System.Drawing.Size(14, 14);
          this.ultraLabel7.TabIndex = 71;
          this.ultraLabel7.Text = "4.";
          // 
          // ultraLabel8
          // 
          this.ultraLabel8.AutoSize = true;
          this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
          this.ultraLabel8.Location = new System.Drawing.Point(48, 300);
          this.ultraLabel8.Name = "ultraLabel8";
          this.ultraLabel8.Size = new System.Drawing.Size(14, 14);
          this.ultraLabel8.TabIndex = 72;
          this.ultraLabel8.Text = "5.";
          // 
          // ubtnPswd1
          // 
          this.ubtnPswd1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
          this.ubtnPswd1.Appearance.Options.UseFont = true;
          this.ubtnPswd1.Enabled = false;
          this.ubtnPswd1.Location = new System.Drawing.Point(543, 187);
          this.ubtnPswd1.Name = "ubtnPswd1";
          this.ubtnPswd1.Size = new System.Drawing.Size(100, 23);
          this.ubtnPswd1.TabIndex = 78;
          this.ubtnPswd1.Text = "Задати пароль";
          this.ubtnPswd1.Click += new System.EventHandler(this.ubtnPswd1_Click);
          // 
          // ubtnPswd2
          // 
          this.ubtnPswd2.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
          this.ubtnPswd2.Appearance.Options.UseFont = true;
          this.ubtnPswd2.Enabled = false;
          this.ubtnPswd2.Location = new System.Drawing.Point(543, 214);
          this.ubtnPswd2.Name = "ubtnPswd2";
          this.ubtnPswd2.Size = new System.Drawing.Size(100, 23);
          this.ubtnPswd2.TabIndex = 79;
          this.ubtnPswd2.Text = "Задати пароль";
          this.ubtnPswd2.Click += new System.EventHandler(this.ubtnPswd1_Click);
          // 
          // ubtnPswd3
          // 
          this.ubtnPswd3.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
          this.ubtnPswd3.Appearance.Options.UseFont = true;
          this.ubtnPswd3.Enabled = false;
          this.ubtnPswd3.Location = new System.Drawing.Point(543, 241);
          this.ubtnPswd3.Name = "ubtnPswd3";
          this.ubtnPswd3.Size = new System.Drawing.Size(100, 23);
          this.ubtnPswd3.TabIndex = 80;
          this.ubtnPswd3.Text = "Задати пароль";
          this.ubtnPswd3.Click += new System.EventHandler(this.ubtnPswd1_Click);
          // 
          // ubtnPswd4
          // 
          this.ubtnPswd4.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
          this.ubtnPswd4.Appearance.Options.UseFont = true;
          this.ubtnPswd4.Enabled = false;
          this.ubtnPswd4.Location = new System.Drawing.Point(543, 268);
          this.ubtnPswd4.Name = "ubtnPswd4";
          this.ubtnPswd4.Size = new System.Drawing.Size(100, 23);
          this.ubtnPswd4.TabIndex = 81;
          this.ubtnPswd4.Text = "Задати пароль";
          this.ubtnPswd4.Click += new System.EventHandler(this.ubtnPswd1_Click);
          // 
          // ubtnPswd5
          // 
          this.ubtnPswd5.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
          this.ubtnPswd5.Appearance.Options.UseFont = true;
          this.ubtnPswd5.Enabled = false;
          this.ubtnPswd5.Location = new System.Drawing.Point(543, 294);
          this.ubtnPswd5.Name = "ubtnPswd5";
          this.ubtnPswd5.Size = new System.Drawing.Size(100, 23);
          this.ubtnPswd5.TabIndex = 82;
          this.ubtnPswd5.Text = "Задати пароль";
          this.ubtnPswd5.Click += new System.EventHandler(this.ubtnPswd1_Click);
          // 
          // ucPosition1
          // 
          this.ucPosition1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
          this.ucPosition1.Enabled = false;
          this.ucPosition1.Location = new System.Drawing.Point(380, 188);
          this.ucPosition1.Name = "ucPosition1";
          this.ucPosition1.Size = new System.Drawing.Size(157, 21);
          this.ucPosition1.TabIndex = 83;
          // 
          // ucPosition2
          // 
          this.ucPosition2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
          this.ucPosition2.Enabled = false;
          this.ucPosition2.Location = new System.Drawing.Point(380, 215);
          this.ucPosition2.Name = "ucPosition2";
          this.ucPosition2.Size = new System.Drawing.Size(157, 21);
          this.ucPosition2.TabIndex = 84;
          // 
          // ucPosition3
          // 
          this.ucPosition3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
          this.ucPosition3.Enabled = false;
          this.ucPosition3.Location = new System.Drawing.Point(380, 242);
          this.ucPosition3.Name = "ucPosition3";
          this.ucPosition3.Size = new System.Drawing.Size(157, 21);
          this.ucPosition3.TabIndex = 85;
          // 
          // ucPosition4
          // 
          this.ucPosition4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
          this.ucPosition4.Enabled = false;
          this.ucPosition4.Location = new System.Drawing.Point(380, 269);
          this.ucPosition4.Name = "ucPosition4";
          this.ucPosition4.Size = new System.Drawing.Size(157, 21);
          this.ucPosition4.TabIndex = 86;
          // 
          // ucPosition5
          // 
          this.ucPosition5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
          this.ucPosition5.Enabled = false;
          this.ucPosition5.Location = new System.Drawing.Point(380, 296);
          this.ucPosition5.Name = "ucPosition5";
          this.ucPosition5.Size = new System.Drawing.Size(157, 21);
          this.ucPosition5.TabIndex = 87;
          // 
          // UCWOAddUsers
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.ucPosition5);
          this.Controls.Add(this.ucPosition4);
          this.Controls.Add(this.ucPosition3);
          this.Controls.Add(this.ucPosition2);
          this.Controls.Add(this.ucPosition1);
          this.Controls.Add(this.ubtnPswd5);
          this.Controls.Add(this.ubtnPswd4);
          this.Controls.Add(this.ubtnPswd3);
          this.Controls.Add(this.ubtnPswd2);
          this.Controls.Add(this.ubtnPswd1);
          this.Controls.Add(this.ultraLabel8);
          this.Controls.Add(this.ultraLabel7);
          this.Controls.Add(this.ultraLabel6);
          this.Controls.Add(this.ultraLabel5);
          this.Controls.Add(this.ultraLabel4);
          this.Controls.Add(this.utxtFio5);
          this.Controls.Add(this.utxtFio4);
          this.Controls.Add(this.utxtFio3);
          this.Controls.Add(this.utxtFio2);
          this.Controls.Add(this.utxtFio1);
          this.Controls.Add(this.ultraLabel3);
          this.Controls.Add(this.ultraLabel2);
          this.Controls.Add(this.ucheAddUsers);
          this.Controls.Add(this.ultraLabel10);
          this.Controls.Add(this.ultraPanel1);
          this.Name = "UCWOAddUsers";
          this.Size = new System.Drawing.Size(721, 486);
          this.Load += new System.EventHandler(this.UCWOAddUsers_Load);
          this.ultraPanel1.ClientArea.ResumeLayout(false);
          this.ultraPanel1.ClientArea.PerformLayout();
          this.ultraPanel1.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.utxtFio5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.ucPosition5)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// A wrapper that gives the combos a PositionName property to bind through DisplayMember.
        /// </summary>
        private class Position
        {
          private string posName;

          public Position(string posName)
          {
            this.posName = posName;
          }

          public string PositionName
          {
            get { return posName; }
            set { posName = value; }
          }
        }
      }
    }
  }
}
