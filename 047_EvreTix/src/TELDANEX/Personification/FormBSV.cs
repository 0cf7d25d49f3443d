/*
 * A modal dialog edits one table row through a BindingSource: a law, article, point and part
 * picked together from a lookup, month and day counts typed as digits, and a person's card number
 * and name picked from a person lookup. CallFormBSV binds the row, shows the dialog, then commits
 * the edit on OK or suspends the bindings and cancels the edit otherwise. The Load handler binds
 * each text box to its column and, for a read-only dialog, hides the lookup buttons and locks the
 * numeric boxes. The two lookup handlers write the chosen values into the row and copy them into
 * the text boxes, while OK runs the required-field checks before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Common.UI;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using MELVILIA.Config;
using ZvitData;
using DevExpress.XtraEditors;

namespace EvreTix.TELDANEX.Personification
{
   public class FormBSV : FormZBase
   {
      /// <summary>
      /// Report year passed to the reference lookup in utxtLaw_EditorButtonClick.
      /// </summary>
      private int repyear;
      private DataTable dt;
      /// <summary>
      /// When false, OK closes with Cancel, so CallFormBSV takes its cancel path and the row edit
      /// is discarded.
      /// </summary>
      private bool isEditable;

      private System.ComponentModel.IContainer components;
      private UltraGroupBox ultraGroupBox1;
      private UltraTextEditor utxtSecondName;
      private UltraTextEditor utxtName;
      private UltraTextEditor utxtSurname;
      private UltraTextEditor utxtIPN;
      private UltraLabel ultraLabel4;
      private UltraLabel ultraLabel3;
      private UltraLabel ultraLabel2;
      private UltraLabel ultraLabel1;
      private UltraGroupBox ultraGroupBox2;
      private UltraTextEditor utxtDays;
      private UltraTextEditor utxtMonths;
      private UltraTextEditor utxtPoint;
      private UltraTextEditor utxtPart;
      private UltraTextEditor utxtArticle;
      private UltraTextEditor utxtLaw;
      private UltraLabel ultraLabel10;
      private UltraLabel ultraLabel9;
      private UltraLabel ultraLabel8;
      private UltraLabel ultraLabel7;
      private UltraLabel ultraLabel6;
      private UltraLabel ultraLabel5;
      private BindingSource bsvBS;
      private SimpleButton ubtnOk;
      private SimpleButton ubtnCancel;

      public FormBSV()
      {
         InitializeComponent();

         if (Globals.InteropMode != PrgInteropMode.WEB)
         {
            CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });
         }
      }

      /// <summary>
      /// Returns true only when the user confirmed with OK; drv becomes bsvBS.Current, which both
      /// lookup handlers cast back to DataRowView and write into directly.
      /// </summary>
      public static bool CallFormBSV(DataRowView drv, int repyear, DataTable dt, bool isEditable)
      {
         FormBSV frm = new FormBSV();
         frm.bsvBS.DataSource = drv;
         frm.dt = dt;
         frm.isEditable = isEditable;
         frm.repyear = repyear;

         // ShowDialog raises Load, so the bindings set up there see the DataSource assigned above.
         if (frm.ShowDialog() == DialogResult.OK)
         {
            // Pushes pending control values into the row before the caller sees true.
            frm.bsvBS.EndEdit();
            frm.Dispose();
            return true;
         }

         // The bindings are suspended first: Mono's CancelEdit pushes the row back to the controls, and a new row it
         // cancels is removed (RowNotInTableException).
         frm.bsvBS.SuspendBinding();
         frm.bsvBS.CancelEdit();
         frm.Dispose();
         return false;
      }

      // -------------------------------------------------
      // private methods
      // -------------------------------------------------
      #region " private methods "
      private void FormBSV_Load(object sender, EventArgs e)
      {
         // Bindings are added on Load rather than in the constructor because bsvBS gets its
         // DataSource only after construction, in CallFormBSV.
         utxtArticle.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A7", true));
         utxtDays.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A11", true));
         utxtIPN.DataBindings.Add(new Binding("Text", bsvBS, "KPU_INN", true));
         utxtLaw.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A6", true));
         utxtMonths.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A10", true));
         utxtName.DataBindings.Add(new Binding("Text", bsvBS, "KPU_IMJ", true));
         utxtPart.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A9", true));
         utxtPoint.DataBindings.Add(new Binding("Text", bsvBS, "TAB1_A8", true));
         utxtSecondName.DataBindings.Add(new Binding("Text", bsvBS, "KPU_OTC", true));
         utxtSurname.DataBindings.Add(new Binding("Text", bsvBS, "KPU_FAM", true));

         // The lookup-filled boxes are already ReadOnly from the designer, so only Days and Months
         // need locking; hiding "show" removes the only way to change the other eight.
         if (!isEditable)
         {
            utxtArticle.ButtonsRight["show"].Visible = false;
            utxtDays.ReadOnly = true;
            utxtIPN.ButtonsRight["show"].Visible = false;
            utxtLaw.ButtonsRight["show"].Visible = false;
            utxtMonths.ReadOnly = true;
            utxtName.ButtonsRight["show"].Visible = false;
            utxtPart.ButtonsRight["show"].Visible = false;
            utxtPoint.ButtonsRight["show"].Visible = false;
            utxtSecondName.ButtonsRight["show"].Visible = false;
            utxtSurname.ButtonsRight["show"].Visible = false;
         }
      }

      /// <summary>
      /// Checks Text in a fixed order, stops at the first empty box, reports it and focuses it; the
      /// patronymic box is not required, so a person without one passes.
      /// </summary>
      private bool CheckForm()
      {
         if (string.IsNullOrEmpty(utxtLaw.Text))
         {
            MsgBox.Show("Поле \"Закон\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtLaw.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtArticle.Text))
         {
            MsgBox.Show("Поле \"Стаття\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtArticle.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtPart.Text))
         {
            MsgBox.Show("Поле \"Частина\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtPart.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtPoint.Text))
         {
            MsgBox.Show("Поле \"Пункт\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtPoint.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtMonths.Text))
         {
            MsgBox.Show("Поле \"Місяців\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtMonths.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtDays.Text))
         {
            MsgBox.Show("Поле \"Днів\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtDays.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtIPN.Text))
         {
            MsgBox.Show("Поле \"ІПН\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtIPN.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtSurname.Text))
         {
            MsgBox.Show("Поле \"Прізвище\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtSurname.Focus();
            return false;
         }

         if (string.IsNullOrEmpty(utxtName.Text))
         {
            MsgBox.Show("Поле \"Ім'я\" обов'язкове для заповнення", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            utxtName.Focus();
            return false;
         }

         return true;
      }
      #endregion

      // -------------------------------------------------
      // private events
      // -------------------------------------------------
      #region " private events "
      private void ubtnOk_Click(object sender, EventArgs e)
      {
         // A read-only dialog treats OK like Cancel, so nothing typed can be committed.
         if (!isEditable)
         {
            DialogResult = DialogResult.Cancel;
            return;
         }

         // DialogResult is left unset when a check fails, so the dialog stays open for correction.
         if (CheckForm() == true)
         {
            DialogResult = DialogResult.OK;
         }
      }

      /// <summary>
      /// Shared by the Law, Article, Point and Part boxes: "show" picks one reference record that
      /// fills all four columns at once, and any other key clears all four.
      /// </summary>
      private void utxtLaw_EditorButtonClick(object sender, EditorButtonEventArgs e)
      {
         if (bsvBS.Current != null)
         {
            DataRowView drv = (DataRowView)bsvBS.Current;

            if (e.Button.Key == "show")
            {
               IPFU serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU)) as IPFU;
               // Only records of type 3 for the current firm and report year are offered; the
               // table is marked read-only and CODE hidden before display.
               DataTable dt = serv.GetFSPP_SRCByType(Globals.CurrentFirm, repyear, new List<int>() { 3 });
               dt.Columns["NUM"].Caption = "Номер";
               dt.Columns["NAME"].Caption = "Найменування";
               dt.Columns["POSZAK"].Caption = "Законодавство";
               dt.Columns["CODE"].ExtendedProperties.Add("invisible", 0);
               dt.ExtendedProperties.Add("dtreadonly", true);
               Dictionary<string, object> result = FormZvitSpr.GetRecord(dt, string.Empty, "Підстава для пільг страхувальника");
               dt.Dispose();

               // A result with fewer than two entries is taken as no selection and leaves the row
               // untouched.
               if (result.Count > 1)
               {
                  // NUM is sliced by position: characters 0–2 law, 3–5 article, 6 point, and 7
                  // part only when the length is exactly 8; for "12345678" that gives "123",
                  // "456", "7", "8". NUM shorter than 7 characters makes Substring throw.
                  string str = result["NUM"].ToString();

                  string n_5 = str.Substring(6, 1);
                  string n_1 = str.Substring(0, 3);
                  string n_2 = str.Substring(3, 3);
                  string n_4 = string.Empty;
                  if (str.Length == 8) n_4 = str.Substring(7, 1);

                  drv["TAB1_A6"] = n_1;
                  drv["TAB1_A7"] = n_2;
                  drv["TAB1_A8"] = n_5;
                  // With a 7-character NUM the part is cleared in the row; the text box is then
                  // refreshed from the row below.
                  drv["TAB1_A9"] = string.IsNullOrEmpty(n_4) ? (object)DBNull.Value : n_4;

                  // The boxes are refreshed from the row, not from the slices, so a DBNull part
                  // shows as an empty string.
                  utxtArticle.Text = drv["TAB1_A7"].ToString();
                  utxtPoint.Text = drv["TAB1_A8"].ToString();
                  utxtPart.Text = drv["TAB1_A9"].ToString();
                  utxtLaw.Text = drv["TAB1_A6"].ToString();
               }
            }
            else
            {
               // Clearing writes DBNull to the row so the columns become null rather than empty
               // strings.
               drv["TAB1_A6"] = DBNull.Value;
               drv["TAB1_A7"] = DBNull.Value;
               drv["TAB1_A8"] = DBNull.Value;
               drv["TAB1_A9"] = DBNull.Value;

               utxtArticle.Text = string.Empty;
               utxtPoint.Text = string.Empty;
               utxtPart.Text = string.Empty;
               utxtLaw.Text = string.Empty;
            }
         }
      }

      /// <summary>
      /// Shared by the card number, surname, name and patronymic boxes: "show" picks a person and
      /// fills all four columns, any other key clears them.
      /// </summary>
      private void utxtIPN_EditorButtonClick(object sender, EditorButtonEventArgs e)
      {
         if (bsvBS.Current != null)
         {
            DataRowView drv = (DataRowView)bsvBS.Current;

            if (e.Button.Key == "show")
            {
               string ipn = string.Empty;
               // The lookup is seeded with the current card number after DropPassportBK; a null
               // column seeds an empty string.
               if (drv["KPU_INN"] != DBNull.Value) ipn = ZMonthPersValidate.DropPassportBK(drv["KPU_INN"].ToString());

               Dictionary<string, object> result = FormZvitSpr.GetRecord("physpersons", ipn);

               if (result.Count > 1)
               {
                  string n_surname = string.Empty;
                  string n_patron = string.Empty;
                  string n_name = string.Empty;

                  // NAME is split at the first space into surname, at the next into name, and the
                  // rest is the patronymic: "A B C D" gives "A", "B", "C D"; "A B" leaves the
                  // patronymic empty; a name with no space becomes the surname alone.
                  string str = result["NAME"].ToString();

                  int pos = str.IndexOf(' ');
                  n_surname = str;
                  if (pos != -1)
                  {
                     n_surname = n_surname.Remove(pos).Trim();
                     str = str.Remove(0, pos).Trim();
                     n_name = str;
                     pos = n_name.IndexOf(' ');
                     if (pos != -1)
                     {
                        n_name = n_name.Remove(pos).Trim();
                        str = str.Remove(0, pos).Trim();
                        n_patron = str.Trim();
                     }
                  }

                  // The stored card number comes from the record's NUM through FormatINN, not from
                  // the seeded value.
                  drv["KPU_INN"] = ZMonthPersValidate.FormatINN(result["NUM"].ToString());
                  drv["KPU_FAM"] = n_surname;
                  drv["KPU_IMJ"] = n_name;
                  drv["KPU_OTC"] = n_patron;

                  utxtIPN.Text = drv["KPU_INN"].ToString();
                  utxtSurname.Text = drv["KPU_FAM"].ToString();
                  utxtName.Text = drv["KPU_IMJ"].ToString();
                  utxtSecondName.Text = drv["KPU_OTC"].ToString();
               }
            }
            else
            {
               drv["KPU_INN"] = DBNull.Value;
               drv["KPU_FAM"] = DBNull.Value;
               drv["KPU_IMJ"] = DBNull.Value;
               drv["KPU_OTC"] = DBNull.Value;

               utxtIPN.Text = string.Empty;
               utxtSurname.Text = string.Empty;
               utxtName.Text = string.Empty;
               utxtSecondName.Text = string.Empty;
            }
         }
      }

      /// <summary>
      /// Used by both Months and Days: only digits, backspace (8) and other control characters get
      /// through, and with MaxLength 2 each box holds at most two digits.
      /// </summary>
      private void utxtMonths_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && !Char.IsControl(e.KeyChar)) e.Handled = true;
      }
      #endregion

      protected override void Dispose(bool disposing)
      {
         // The container owns bsvBS, so it is disposed here with the form.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Each lookup box gets a "show" button and a hidden "del" button; the four person boxes
      /// route clicks to utxtIPN_EditorButtonClick and the four reference boxes to
      /// utxtLaw_EditorButtonClick. OK carries no DialogResult, so Enter only closes the dialog
      /// once ubtnOk_Click sets one, while Cancel and Esc close with Cancel.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         EditorButton editorButton1 = new EditorButton("show");
         EditorButton editorButton2 = new EditorButton("del");
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         EditorButton editorButton3 = new EditorButton("show");
         EditorButton editorButton4 = new EditorButton("del");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         EditorButton editorButton5 = new EditorButton("show");
         EditorButton editorButton6 = new EditorButton("del");
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         EditorButton editorButton7 = new EditorButton("show");
         EditorButton editorButton8 = new EditorButton("del");
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         EditorButton editorButton9 = new EditorButton("show");
         EditorButton editorButton10 = new EditorButton("del");
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         EditorButton editorButton11 = new EditorButton("show");
         EditorButton editorButton12 = new EditorButton("del");
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         EditorButton editorButton13 = new EditorButton("show");
         EditorButton editorButton14 = new EditorButton("del");
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         EditorButton editorButton15 = new EditorButton("show");
         EditorButton editorButton16 = new EditorButton("del");
         ultraGroupBox1 = new UltraGroupBox();
         utxtSecondName = new UltraTextEditor();
         utxtName = new UltraTextEditor();
         utxtSurname = new UltraTextEditor();
         utxtIPN = new UltraTextEditor();
         ultraLabel4 = new UltraLabel();
         ultraLabel3 = new UltraLabel();
         ultraLabel2 = new UltraLabel();
         ultraLabel1 = new UltraLabel();
         ultraGroupBox2 = new UltraGroupBox();
         utxtDays = new UltraTextEditor();
         utxtMonths = new UltraTextEditor();
         utxtPoint = new UltraTextEditor();
         utxtPart = new UltraTextEditor();
         utxtArticle = new UltraTextEditor();
         utxtLaw = new UltraTextEditor();
         ultraLabel10 = new UltraLabel();
         ultraLabel9 = new UltraLabel();
         ultraLabel8 = new UltraLabel();
         ultraLabel7 = new UltraLabel();
         ultraLabel6 = new UltraLabel();
         ultraLabel5 = new UltraLabel();
         bsvBS = new BindingSource(components);
         ubtnOk = new SimpleButton();
         ubtnCancel = new SimpleButton();
         ((ISupportInitialize)ultraGroupBox1).BeginInit();
         ultraGroupBox1.SuspendLayout();
         ((ISupportInitialize)utxtSecondName).BeginInit();
         ((ISupportInitialize)utxtName).BeginInit();
         ((ISupportInitialize)utxtSurname).BeginInit();
         ((ISupportInitialize)utxtIPN).BeginInit();
         ((ISupportInitialize)ultraGroupBox2).BeginInit();
         ultraGroupBox2.SuspendLayout();
         ((ISupportInitialize)utxtDays).BeginInit();
         ((ISupportInitialize)utxtMonths).BeginInit();
         ((ISupportInitialize)utxtPoint).BeginInit();
         ((ISupportInitialize)utxtPart).BeginInit();
         ((ISupportInitialize)utxtArticle).BeginInit();
         ((ISupportInitialize)utxtLaw).BeginInit();
         ((ISupportInitialize)bsvBS).BeginInit();
         SuspendLayout();
         // 
         // ultraGroupBox1
         // 
         ultraGroupBox1.Controls.Add(utxtSecondName);
         ultraGroupBox1.Controls.Add(utxtName);
         ultraGroupBox1.Controls.Add(utxtSurname);
         ultraGroupBox1.Controls.Add(utxtIPN);
         ultraGroupBox1.Controls.Add(ultraLabel4);
         ultraGroupBox1.Controls.Add(ultraLabel3);
         ultraGroupBox1.Controls.Add(ultraLabel2);
         ultraGroupBox1.Controls.Add(ultraLabel1);
         ultraGroupBox1.Dock = DockStyle.Top;
         ultraGroupBox1.Location = new Point(220, 0);
         ultraGroupBox1.Name = "ultraGroupBox1";
         ultraGroupBox1.Size = new Size(365, 156);
         ultraGroupBox1.TabIndex = 1;
         ultraGroupBox1.Text = "Фізична особа";
         // 
         // utxtSecondName
         // 
         editorButton1.Key = "show";
         editorButton1.Text = "...";
         editorButton2.Key = "del";
         editorButton2.Text = " X ";
         editorButton2.Visible = false;
         utxtSecondName.ButtonsRight.Add(editorButton1);
         utxtSecondName.ButtonsRight.Add(editorButton2);
         utxtSecondName.Location = new Point(102, 111);
         utxtSecondName.MaxLength = 30;
         utxtSecondName.Name = "utxtSecondName";
         utxtSecondName.ReadOnly = true;
         utxtSecondName.Size = new Size(229, 21);
         utxtSecondName.TabIndex = 3;
         utxtSecondName.EditorButtonClick += new EditorButtonEventHandler(utxtIPN_EditorButtonClick);
         // 
         // utxtName
         // 
         appearance1.BackColor = Color.Cornsilk;
         utxtName.Appearance = appearance1;
         utxtName.BackColor = Color.Cornsilk;
         editorButton3.Key = "show";
         editorButton3.Text = "...";
         editorButton4.Key = "del";
         editorButton4.Text = " X ";
         editorButton4.Visible = false;
         utxtName.ButtonsRight.Add(editorButton3);
         utxtName.ButtonsRight.Add(editorButton4);
         utxtName.Location = new Point(102, 84);
         utxtName.MaxLength = 20;
         utxtName.Name = "utxtName";
         utxtName.ReadOnly = true;
         utxtName.Size = new Size(230, 21);
         utxtName.TabIndex = 2;
         utxtName.EditorButtonClick += new EditorButtonEventHandler(utxtIPN_EditorButtonClick);
         // 
         // utxtSurname
         // 
         appearance2.BackColor = Color.Cornsilk;
         utxtSurname.Appearance = appearance2;
         utxtSurname.BackColor = Color.Cornsilk;
         editorButton5.Key = "show";
         editorButton5.Text = "...";
         editorButton6.Key = "del";
         editorButton6.Text = " X ";
         editorButton6.Visible = false;
         utxtSurname.ButtonsRight.Add(editorButton5);
         utxtSurname.ButtonsRight.Add(editorButton6);
         utxtSurname.Location = new Point(102, 57);
         utxtSurname.MaxLength = 30;
         utxtSurname.Name = "utxtSurname";
         utxtSurname.ReadOnly = true;
         utxtSurname.Size = new Size(230, 21);
         utxtSurname.TabIndex = 1;
         utxtSurname.EditorButtonClick += new EditorButtonEventHandler(utxtIPN_EditorButtonClick);
         // 
         // utxtIPN
         // 
         appearance3.BackColor = Color.Cornsilk;
         utxtIPN.Appearance = appearance3;
         utxtIPN.BackColor = Color.Cornsilk;
         editorButton7.Key = "show";
         editorButton7.Text = "...";
         editorButton8.Key = "del";
         editorButton8.Text = " X ";
         editorButton8.Visible = false;
         utxtIPN.ButtonsRight.Add(editorButton7);
         utxtIPN.ButtonsRight.Add(editorButton8);
         utxtIPN.Location = new Point(102, 30);
         utxtIPN.MaxLength = 10;
         utxtIPN.Name = "utxtIPN";
         utxtIPN.ReadOnly = true;
         utxtIPN.Size = new Size(111, 21);
         utxtIPN.TabIndex = 0;
         utxtIPN.EditorButtonClick += new EditorButtonEventHandler(utxtIPN_EditorButtonClick);
         // 
         // ultraLabel4
         // 
         ultraLabel4.AutoSize = true;
         ultraLabel4.Location = new Point(12, 115);
         ultraLabel4.Name = "ultraLabel4";
         ultraLabel4.Size = new Size(72, 14);
         ultraLabel4.TabIndex = 11;
         ultraLabel4.Text = "По батькові :";
         // 
         // ultraLabel3
         // 
         ultraLabel3.AutoSize = true;
         ultraLabel3.Location = new Point(12, 88);
         ultraLabel3.Name = "ultraLabel3";
         ultraLabel3.Size = new Size(30, 14);
         ultraLabel3.TabIndex = 10;
         ultraLabel3.Text = "Ім'я :";
         // 
         // ultraLabel2
         // 
         ultraLabel2.AutoSize = true;
         ultraLabel2.Location = new Point(12, 61);
         ultraLabel2.Name = "ultraLabel2";
         ultraLabel2.Size = new Size(61, 14);
         ultraLabel2.TabIndex = 9;
         ultraLabel2.Text = "Прізвище :";
         // 
         // ultraLabel1
         // 
         ultraLabel1.AutoSize = true;
         ultraLabel1.Location = new Point(12, 34);
         ultraLabel1.Name = "ultraLabel1";
         ultraLabel1.Size = new Size(84, 14);
         ultraLabel1.TabIndex = 8;
         ultraLabel1.Text = "Номер картки :";
         // 
         // ultraGroupBox2
         // 
         ultraGroupBox2.Controls.Add(utxtDays);
         ultraGroupBox2.Controls.Add(utxtMonths);
         ultraGroupBox2.Controls.Add(utxtPoint);
         ultraGroupBox2.Controls.Add(utxtPart);
         ultraGroupBox2.Controls.Add(utxtArticle);
         ultraGroupBox2.Controls.Add(utxtLaw);
         ultraGroupBox2.Controls.Add(ultraLabel10);
         ultraGroupBox2.Controls.Add(ultraLabel9);
         ultraGroupBox2.Controls.Add(ultraLabel8);
         ultraGroupBox2.Controls.Add(ultraLabel7);
         ultraGroupBox2.Controls.Add(ultraLabel6);
         ultraGroupBox2.Controls.Add(ultraLabel5);
         ultraGroupBox2.Dock = DockStyle.Left;
         ultraGroupBox2.Location = new Point(0, 0);
         ultraGroupBox2.Name = "ultraGroupBox2";
         ultraGroupBox2.Size = new Size(220, 217);
         ultraGroupBox2.TabIndex = 0;
         ultraGroupBox2.Text = "БСВ";
         // 
         // utxtDays
         // 
         appearance4.BackColor = Color.Cornsilk;
         utxtDays.Appearance = appearance4;
         utxtDays.BackColor = Color.Cornsilk;
         utxtDays.Location = new Point(99, 165);
         utxtDays.MaxLength = 2;
         utxtDays.Name = "utxtDays";
         utxtDays.Size = new Size(111, 21);
         utxtDays.TabIndex = 5;
         utxtDays.KeyPress += new KeyPressEventHandler(utxtMonths_KeyPress);
         // 
         // utxtMonths
         // 
         appearance5.BackColor = Color.Cornsilk;
         utxtMonths.Appearance = appearance5;
         utxtMonths.BackColor = Color.Cornsilk;
         utxtMonths.Location = new Point(100, 138);
         utxtMonths.MaxLength = 2;
         utxtMonths.Name = "utxtMonths";
         utxtMonths.Size = new Size(110, 21);
         utxtMonths.TabIndex = 4;
         utxtMonths.KeyPress += new KeyPressEventHandler(utxtMonths_KeyPress);
         // 
         // utxtPoint
         // 
         appearance6.BackColor = Color.Cornsilk;
         utxtPoint.Appearance = appearance6;
         utxtPoint.BackColor = Color.Cornsilk;
         editorButton9.Key = "show";
         editorButton9.Text = "...";
         editorButton10.Key = "del";
         editorButton10.Text = " X ";
         editorButton10.Visible = false;
         utxtPoint.ButtonsRight.Add(editorButton9);
         utxtPoint.ButtonsRight.Add(editorButton10);
         utxtPoint.Location = new Point(100, 84);
         utxtPoint.MaxLength = 5;
         utxtPoint.Name = "utxtPoint";
         utxtPoint.ReadOnly = true;
         utxtPoint.Size = new Size(110, 21);
         utxtPoint.TabIndex = 2;
         utxtPoint.EditorButtonClick += new EditorButtonEventHandler(utxtLaw_EditorButtonClick);
         // 
         // utxtPart
         // 
         appearance7.BackColor = Color.Cornsilk;
         utxtPart.Appearance = appearance7;
         utxtPart.BackColor = Color.Cornsilk;
         editorButton11.Key = "show";
         editorButton11.Text = "...";
         editorButton12.Key = "del";
         editorButton12.Text = " X ";
         editorButton12.Visible = false;
         utxtPart.ButtonsRight.Add(editorButton11);
         utxtPart.ButtonsRight.Add(editorButton12);
         utxtPart.Location = new Point(100, 111);
         utxtPart.MaxLength = 5;
         utxtPart.Name = "utxtPart";
         utxtPart.ReadOnly = true;
         utxtPart.Size = new Size(110, 21);
         utxtPart.TabIndex = 3;
         utxtPart.EditorButtonClick += new EditorButtonEventHandler(utxtLaw_EditorButtonClick);
         // 
         // utxtArticle
         // 
         appearance8.BackColor = Color.Cornsilk;
         utxtArticle.Appearance = appearance8;
         utxtArticle.BackColor = Color.Cornsilk;
         editorButton13.Key = "show";
         editorButton13.Text = "...";
         editorButton14.Key = "del";
         editorButton14.Text = " X ";
         editorButton14.Visible = false;
         utxtArticle.ButtonsRight.Add(editorButton13);
         utxtArticle.ButtonsRight.Add(editorButton14);
         utxtArticle.Location = new Point(100, 57);
         utxtArticle.MaxLength = 3;
         utxtArticle.Name = "utxtArticle";
         utxtArticle.ReadOnly = true;
         utxtArticle.Size = new Size(110, 21);
         utxtArticle.TabIndex = 1;
         utxtArticle.EditorButtonClick += new EditorButtonEventHandler(utxtLaw_EditorButtonClick);
         // 
         // utxtLaw
         // 
         appearance9.BackColor = Color.Cornsilk;
         utxtLaw.Appearance = appearance9;
         utxtLaw.BackColor = Color.Cornsilk;
         editorButton15.Key = "show";
         editorButton15.Text = "...";
         editorButton16.Key = "del";
         editorButton16.Text = " X ";
         editorButton16.Visible = false;
         utxtLaw.ButtonsRight.Add(editorButton15);
         utxtLaw.ButtonsRight.Add(editorButton16);
         utxtLaw.Location = new Point(100, 30);
         utxtLaw.MaxLength = 3;
         utxtLaw.Name = "utxtLaw";
         utxtLaw.ReadOnly = true;
         utxtLaw.Size = new Size(110, 21);
         utxtLaw.TabIndex = 0;
         utxtLaw.EditorButtonClick += new EditorButtonEventHandler(utxtLaw_EditorButtonClick);
         // 
         // ultraLabel10
         // 
         ultraLabel10.AutoSize = true;
         ultraLabel10.Location = new Point(8, 169);
         ultraLabel10.Name = "ultraLabel10";
         ultraLabel10.Size = new Size(34, 14);
         ultraLabel10.TabIndex = 25;
         ultraLabel10.Text = "Днів :";
         // 
         // ultraLabel9
         // 
         ultraLabel9.AutoSize = true;
         ultraLabel9.Location = new Point(8, 142);
         ultraLabel9.Name = "ultraLabel9";
         ultraLabel9.Size = new Size(49, 14);
         ultraLabel9.TabIndex = 24;
         ultraLabel9.Text = "Місяців :";
         // 
         // ultraLabel8
         // 
         ultraLabel8.AutoSize = true;
         ultraLabel8.Location = new Point(9, 88);
         ultraLabel8.Name = "ultraLabel8";
         ultraLabel8.Size = new Size(41, 14);
         ultraLabel8.TabIndex = 23;
         ultraLabel8.Text = "Пункт :";
         // 
         // ultraLabel7
         // 
         ultraLabel7.AutoSize = true;
         ultraLabel7.Location = new Point(9, 115);
         ultraLabel7.Name = "ultraLabel7";
         ultraLabel7.Size = new Size(54, 14);
         ultraLabel7.TabIndex = 22;
         ultraLabel7.Text = "Частина :";
         // 
         // ultraLabel6
         // 
         ultraLabel6.AutoSize = true;
         ultraLabel6.Location = new Point(9, 61);
         ultraLabel6.Name = "ultraLabel6";
         ultraLabel6.Size = new Size(47, 14);
         ultraLabel6.TabIndex = 21;
         ultraLabel6.Text = "Стаття :";
         // 
         // ultraLabel5
         // 
         ultraLabel5.AutoSize = true;
         ultraLabel5.Location = new Point(9, 34);
         ultraLabel5.Name = "ultraLabel5";
         ultraLabel5.Size = new Size(42, 14);
         ultraLabel5.TabIndex = 20;
         ultraLabel5.Text = "Закон :";
         // 
         // ubtnOk
         // 
         ubtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         ubtnOk.Appearance.Font = new Font("Segoe UI", 9f);
         ubtnOk.Appearance.Options.UseFont = true;
         ubtnOk.AutoWidthInLayoutControl = true;
         ubtnOk.Location = new Point(417, 181);
         ubtnOk.Name = "ubtnOk";
         ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         ubtnOk.Size = new Size(75, 23);
         ubtnOk.TabIndex = 13;
         ubtnOk.Text = "ОК";
         ubtnOk.Click += new EventHandler(ubtnOk_Click);
         // 
         // ubtnCancel
         // 
         ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         ubtnCancel.Appearance.Font = new Font("Segoe UI", 9f);
         ubtnCancel.Appearance.Options.UseFont = true;
         ubtnCancel.DialogResult = DialogResult.Cancel;
         ubtnCancel.Location = new Point(498, 181);
         ubtnCancel.Name = "ubtnCancel";
         ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         ubtnCancel.Size = new Size(75, 23);
         ubtnCancel.TabIndex = 12;
         ubtnCancel.Text = "Скасувати";
         // 
         // FormBSV
         // 
         AcceptButton = ubtnOk;
         AutoScaleDimensions = new SizeF(6f, 13f);
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = ubtnCancel;
         ClientSize = new Size(585, 217);
         Controls.Add(ubtnOk);
         Controls.Add(ubtnCancel);
         Controls.Add(ultraGroupBox1);
         Controls.Add(ultraGroupBox2);
         FormBorderStyle = FormBorderStyle.FixedSingle;
         MaximizeBox = false;
         Name = "FormBSV";
         StartPosition = FormStartPosition.CenterParent;
         Text = "БСВ";
         Load += new EventHandler(FormBSV_Load);
         ((ISupportInitialize)ultraGroupBox1).EndInit();
         ultraGroupBox1.ResumeLayout(false);
         ultraGroupBox1.PerformLayout();
         ((ISupportInitialize)utxtSecondName).EndInit();
         ((ISupportInitialize)utxtName).EndInit();
         ((ISupportInitialize)utxtSurname).EndInit();
         ((ISupportInitialize)utxtIPN).EndInit();
         ((ISupportInitialize)ultraGroupBox2).EndInit();
         ultraGroupBox2.ResumeLayout(false);
         ultraGroupBox2.PerformLayout();
         ((ISupportInitialize)utxtDays).EndInit();
         ((ISupportInitialize)utxtMonths).EndInit();
         ((ISupportInitialize)utxtPoint).EndInit();
         ((ISupportInitialize)utxtPart).EndInit();
         ((ISupportInitialize)utxtArticle).EndInit();
         ((ISupportInitialize)utxtLaw).EndInit();
         ((ISupportInitialize)bsvBS).EndInit();
         ResumeLayout(false);
      }
   }
}
