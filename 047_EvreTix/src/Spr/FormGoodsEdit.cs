/*
 * A modal dialog for editing one goods row. Edit copies the caller's GoodsDS into the form's own
 * dataset and filters the binding source to the row whose CODE matches. The bound editors then
 * change that copy, and lookup buttons fill columns from reference pickers returned by
 * FormZvitSpr.GetRecord. The OK button closes the form only after CheckFields passes. Only then
 * does Edit replace the caller's HBGOODS table with the edited copy; on any other close it cancels
 * the pending edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using System.Collections.Generic;
using ZvitInterface;
using ZvitData;
using Common.UI;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace EvreTix.Spr
{
  using Utils = ZvitClientInterface.Utils;
  [ToolboxItem(false)]
  [DesignTimeVisible(false)]
  public class FormGoodsEdit : FormZBase
  {
    /// <summary>
    /// Group id passed to the server-side duplicate-articul check in CheckFields.
    /// </summary>
    private long IdGoodsGrp;
    /// <summary>
    /// Index of the edited row within HBGOODS; CheckFields skips this index when looking for local
    /// duplicates, so it must match the row's real position in the table.
    /// </summary>
    private int currPos;

    private System.ComponentModel.IContainer components;
    private ZvitData.GoodsDS goodsDS;
    private System.Windows.Forms.BindingSource bndSrc;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtArticul;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMeasure;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePrice;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCharcode;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeStrength;
    private System.Windows.Forms.CheckBox checkBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRateExcise;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRateVat;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTYPECARPACK;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private DevExpress.XtraEditors.SimpleButton btnOk;
    private DevExpress.XtraEditors.SimpleButton btnCancel;

    public FormGoodsEdit()
    {
      InitializeComponent();

      // Cancel-button styling is applied only outside the WTS interop mode.
      if (Client.Globals.InteropMode != PrgInteropMode.PrgInteropWTS)
        CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btnCancel });

      new Utils().InitF4Spr(this);
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK. The caller's dataset is changed only on
    /// that path, because all editing happens on the form's private copy.
    /// </summary>
    public static bool Edit(GoodsDS ds, long IdGoods, long IdGoodsGrp, int currPos)
    {
      FormGoodsEdit form = new FormGoodsEdit();
      form.IdGoodsGrp = IdGoodsGrp;

      // The private dataset is cleared before merging so that it holds only the caller's rows,
      // with their row states kept by preserveChanges.
      form.goodsDS.Clear();
      form.goodsDS.Merge(ds, true);
      form.currPos = currPos;
      // The filter is built from the numeric id, for example "CODE = 1520", so the binding
      // source's current row is the one record being edited.
      form.bndSrc.Filter = string.Format("CODE = {0}", IdGoods);

      form.ShowDialog();

      if (form.DialogResult == DialogResult.OK)
      {
        // An empty masked editor means the user cleared the price. Any exception from EndEdit is
        // ignored so that PRICE can still be set to DBNull on the current row.
        if (string.IsNullOrEmpty(form.umePrice.Text))
        {
          try
          {
            form.bndSrc.EndEdit();
          }
          catch
          {
          }
          ((DataRowView)form.bndSrc.Current).Row["PRICE"] = DBNull.Value;
        }

        // Same treatment as the price: an emptied strength editor stores DBNull in STRENGTH.
        if (string.IsNullOrEmpty(form.umeStrength.Text))
        {
          try
          {
            form.bndSrc.EndEdit();
          }
          catch
          {
          }
          ((DataRowView)form.bndSrc.Current).Row["STRENGTH"] = DBNull.Value;
        }

        // The caller's HBGOODS is emptied and refilled from the edited copy; an exception here is
        // swallowed and the method still returns true.
        try
        {
          form.bndSrc.EndEdit();
          ds.HBGOODS.Clear();
          ds.HBGOODS.Merge(form.goodsDS.HBGOODS, true);
        }
        catch { }

        form.Dispose();

        return true;
      }

      // Cancel, Esc or closing the window discards the pending edit on the current row.
      form.bndSrc.CancelEdit();
      form.Dispose();

      return false;
    }

    /// <summary>
    /// The "show" button opens the HBUMEASURE2 picker with the current unit number preselected. A
    /// result with more than two entries counts as a choice, and its NUM, NAME and CHARCODE go to
    /// three row columns. The "del" button clears all three.
    /// </summary>
    private void utxtMeasure_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (bndSrc.Current != null)
      {
        DataRowView drv = (DataRowView)bndSrc.Current;

        if (e.Button.Key.Equals("show"))
        {
          string num = "";
          if (drv.Row["NUMHBUMEASURE"] != DBNull.Value)
            num = Convert.ToString(drv.Row["NUMHBUMEASURE"]);

          Dictionary<string, object> rec = FormZvitSpr.GetRecord("HBUMEASURE2", num);
          if (rec.Count > 2)
          {
            if (rec.ContainsKey("NUM"))
              drv.Row["NUMHBUMEASURE"] = rec["NUM"];

            if (rec.ContainsKey("NAME"))
              drv.Row["NUMHBUMEASURENAME"] = rec["NAME"];

            if (rec.ContainsKey("CHARCODE"))
              drv.Row["CHARCODEUMEASURE"] = rec["CHARCODE"];

            // The editor is read-only, so its text is set directly to show the chosen name at
            // once.
            utxtMeasure.Text = rec["NAME"].ToString();
            return;
          }
        }
        else if (e.Button.Key.Equals("del"))
        {
          // The display name is cleared both in the row and in the editor text, which is bound to
          // NUMHBUMEASURENAME.
          drv.Row["NUMHBUMEASURE"] = DBNull.Value;
          drv.Row["NUMHBUMEASURENAME"] = DBNull.Value;
          utxtMeasure.Text = string.Empty;
          drv.Row["CHARCODEUMEASURE"] = DBNull.Value;
        }
      }
    }

    /// <summary>
    /// Checks run in order: articul not blank, name not blank, no other local row with the same
    /// articul, then the server check. The first failure shows a message, focuses the field and
    /// returns false.
    /// </summary>
    private bool CheckFields()
    {
      if (string.IsNullOrEmpty(utxtArticul.Text.Trim()))
      {
        MsgBox.Show("Заповніть поле \"Артикул\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
        utxtArticul.Focus();
        return false;
      }

      if (string.IsNullOrEmpty(utxtName.Text.Trim()))
      {
        MsgBox.Show("Заповніть поле \"Найменування\"", MessageBoxButtons.OK, MessageBoxIcon.Error);
        utxtName.Focus();
        return false;
      }

      // The articul is read from the bound row, not from the editor, and upper-cased, so the
      // comparison ignores case; DBNull gives an empty string.
      string num = ((DataRowView)bndSrc.Current)["NUM"].ToString().ToUpper();

      int rocount = goodsDS.Tables["HBGOODS"].Rows.Count;
      for (int i = 0; i < rocount; i++)
      {
        // Example: with currPos 3, if row 5 holds "ab-1" and the user typed "AB-1", the check
        // fails; row 3 itself is never compared.
        if (i != currPos && goodsDS.Tables["HBGOODS"].Rows[i]["NUM"] != DBNull.Value && goodsDS.Tables["HBGOODS"].Rows[i]["NUM"].ToString().ToUpper().Equals(num))
        {
          MsgBox.Show("Запис з таким Артикулом вже існує", MessageBoxButtons.OK, MessageBoxIcon.Error);
          utxtArticul.Focus();
          return false;
        }
      }

      // The server check runs only when the provider returns an IGoods implementation; otherwise
      // the local scan is the only duplicate test.
      IGoods iFace = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGoods)) as IGoods;
      if (iFace != null && !iFace.CheckDuplicateArticul(Client.Globals.CurrentFirm, this.IdGoodsGrp, num))
      {
        MsgBox.Show("Запис з таким Артикулом вже існує", MessageBoxButtons.OK, MessageBoxIcon.Error);
        utxtArticul.Focus();
        return false;
      }

      return true;
    }

    /// <summary>
    /// Setting DialogResult closes the modal form; when validation fails, the form stays open.
    /// </summary>
    private void ultraButton1_Click(object sender, EventArgs e)
    {
      if (CheckFields())
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Clearing the price writes DBNull to PRICE right away, instead of waiting for OK.
    /// </summary>
    private void umePrice_ValueChanged(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(umePrice.Text))
        ((DataRowView)bndSrc.Current).Row["PRICE"] = DBNull.Value;
    }

    /// <summary>
    /// Keeps GOODSTYPENAME in step with the type combo, because the code lookup chooses its
    /// reference from that name.
    /// </summary>
    private void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
    {
      ((DataRowView)bndSrc.Current)["GOODSTYPENAME"] = ultraComboEditor1.SelectedItem.DisplayText;
    }

    private void utxtCharcode_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (bndSrc.Current != null)
      {
        DataRowView drv = (DataRowView)bndSrc.Current;

        if (e.Button.Key.Equals("show"))
        {
          string class_name = drv["GOODSTYPENAME"].ToString().Trim();
          // Example: GOODSTYPE 1 displays "Послуги" and selects 2061; "Тара" or "ТМЦ" selects
          // 2062.
          int spr_id = class_name == "Послуги" || class_name == "Роботи" ? 2061 : 2062;

          string num = string.Empty;
          if (drv["CHARCODE"] != DBNull.Value)
            num = drv["CHARCODE"].ToString();
          Dictionary<string, object> rec = FormZvitSpr.GetRecord(spr_id, num);
          // Here more than one entry counts as a choice, and only NUM is stored in CHARCODE.
          if (rec.Count > 1)
          {
            drv["CHARCODE"] = rec["NUM"];
            utxtCharcode.Text = rec["NUM"].ToString();
            return;
          }
        }
        else if (e.Button.Key.Equals("del"))
        {
          drv["CHARCODE"] = DBNull.Value;
          utxtCharcode.Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// A row with no GOODSTYPENAME gets the combo's current display text on load, so the code
    /// lookup has a name even if ValueChanged never fired.
    /// </summary>
    private void FormGoodsEdit_Load(object sender, EventArgs e)
    {
      if (bndSrc != null && bndSrc.Current != null)
      {
        DataRowView rec = (DataRowView)bndSrc.Current;

        if (rec["GOODSTYPENAME"] == DBNull.Value)
        {
          rec["GOODSTYPENAME"] = ultraComboEditor1.SelectedItem.DisplayText;
        }
      }
    }

    /// <summary>
    /// Reference 2167 picker: the chosen NAME is stored as RATEEXCISE; "del" clears it.
    /// </summary>
    private void utxtRateExcise_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (bndSrc.Current != null)
      {
        DataRowView drv = (DataRowView)bndSrc.Current;

        if (e.Button.Key.Equals("show"))
        {
          Dictionary<string, object> rec = FormZvitSpr.GetRecord(2167);
          if (rec.Count > 1)
          {
            drv["RATEEXCISE"] = rec["NAME"];
            utxtRateExcise.Text = rec["NAME"].ToString();
            return;
          }
        }
        else if (e.Button.Key.Equals("del"))
        {
          drv["RATEEXCISE"] = DBNull.Value;
          utxtRateExcise.Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// Reference 2169 picker: the chosen NAME is stored as RATEVAT; "del" clears it.
    /// </summary>
    private void utxtRateVat_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (bndSrc.Current != null)
      {
        DataRowView drv = (DataRowView)bndSrc.Current;

        if (e.Button.Key.Equals("show"))
        {
          Dictionary<string, object> rec = FormZvitSpr.GetRecord(2169);
          if (rec.Count > 1)
          {
            drv["RATEVAT"] = rec["NAME"];
            utxtRateVat.Text = rec["NAME"].ToString();
            return;
          }
        }
        else if (e.Button.Key.Equals("del"))
        {
          drv["RATEVAT"] = DBNull.Value;
          utxtRateVat.Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// Reference 2243 picker: the chosen NAME is stored as TYPECARPACK; "del" clears it.
    /// </summary>
    private void uteTYPECARPACK_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      if (bndSrc.Current != null)
      {
        DataRowView drv = (DataRowView)bndSrc.Current;

        if (e.Button.Key.Equals("show"))
        {
          Dictionary<string, object> rec = FormZvitSpr.GetRecord(2243);
          if (rec.Count > 1)
          {
            drv["TYPECARPACK"] = rec["NAME"];
            uteTYPECARPACK.Text = rec["NAME"].ToString();
            return;
          }
        }
        else if (e.Button.Key.Equals("del"))
        {
          drv["TYPECARPACK"] = DBNull.Value;
          uteTYPECARPACK.Text = string.Empty;
        }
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
    /// Each editor is bound to an HBGOODS column through bndSrc. The cancel button carries
    /// DialogResult.Cancel and is the form's CancelButton, while OK only closes through its click
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.utxtArticul = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.bndSrc = new System.Windows.Forms.BindingSource(this.components);
      this.goodsDS = new ZvitData.GoodsDS();
      this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.utxtMeasure = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.umePrice = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.utxtCharcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.umeStrength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.utxtRateExcise = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.utxtRateVat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.uteTYPECARPACK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
      this.btnOk = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.utxtArticul)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bndSrc)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.goodsDS)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtMeasure)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtCharcode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtRateExcise)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtRateVat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteTYPECARPACK)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(12, 17);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(80, 14);
      this.ultraLabel1.TabIndex = 11;
      this.ultraLabel1.Text = "Артикул:";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(12, 44);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(164, 14);
      this.ultraLabel2.TabIndex = 12;
      this.ultraLabel2.Text = "Найменування:";
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.Location = new System.Drawing.Point(12, 72);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(164, 14);
      this.ultraLabel3.TabIndex = 13;
      this.ultraLabel3.Text = "Одиниця виміру:";
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.Location = new System.Drawing.Point(12, 98);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(80, 14);
      this.ultraLabel4.TabIndex = 14;
      this.ultraLabel4.Text = "Тип:";
      // 
      // utxtArticul
      // 
      this.utxtArticul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.BackColor = System.Drawing.Color.Cornsilk;
      this.utxtArticul.Appearance = appearance1;
      this.utxtArticul.BackColor = System.Drawing.Color.Cornsilk;
      this.utxtArticul.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "NUM", true));
      this.utxtArticul.Location = new System.Drawing.Point(325, 13);
      this.utxtArticul.MaxLength = 64;
      this.utxtArticul.Name = "utxtArticul";
      this.utxtArticul.Size = new System.Drawing.Size(213, 21);
      this.utxtArticul.TabIndex = 0;
      // 
      // bndSrc
      // 
      this.bndSrc.DataMember = "HBGOODS";
      this.bndSrc.DataSource = this.goodsDS;
      // 
      // goodsDS
      // 
      this.goodsDS.DataSetName = "GoodsDS";
      this.goodsDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // utxtName
      // 
      this.utxtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance2.BackColor = System.Drawing.Color.Cornsilk;
      this.utxtName.Appearance = appearance2;
      this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
      this.utxtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "NAME", true));
      this.utxtName.Location = new System.Drawing.Point(325, 40);
      this.utxtName.MaxLength = 1000;
      this.utxtName.Name = "utxtName";
      this.utxtName.Size = new System.Drawing.Size(213, 21);
      this.utxtName.TabIndex = 1;
      // 
      // utxtMeasure
      // 
      this.utxtMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance3.BackColor = System.Drawing.Color.White;
      this.utxtMeasure.Appearance = appearance3;
      this.utxtMeasure.BackColor = System.Drawing.Color.White;
      editorButton1.Key = "show";
      editorButton1.Text = "...";
      editorButton2.Key = "del";
      editorButton2.Text = " X ";
      this.utxtMeasure.ButtonsRight.Add(editorButton1);
      this.utxtMeasure.ButtonsRight.Add(editorButton2);
      this.utxtMeasure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "NUMHBUMEASURENAME", true));
      this.utxtMeasure.Location = new System.Drawing.Point(325, 67);
      this.utxtMeasure.Name = "utxtMeasure";
      this.utxtMeasure.ReadOnly = true;
      this.utxtMeasure.Size = new System.Drawing.Size(213, 21);
      this.utxtMeasure.TabIndex = 2;
      this.utxtMeasure.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtMeasure_EditorButtonClick);
      // 
      // ultraComboEditor1
      // 
      this.ultraComboEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraComboEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bndSrc, "GOODSTYPE", true));
      this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem1.DataValue = 0m;
      valueListItem1.DisplayText = "ТМЦ";
      valueListItem2.DataValue = 1m;
      valueListItem2.DisplayText = "Послуги";
      valueListItem3.DataValue = 2m;
      valueListItem3.DisplayText = "Роботи";
      valueListItem4.DataValue = 3m;
      valueListItem4.DisplayText = "Тара";
      valueListItem5.DataValue = 4m;
      valueListItem5.DisplayText = "Основні засоби";
      valueListItem6.DataValue = 5m;
      valueListItem6.DisplayText = "Нематеріальні активи";
      this.ultraComboEditor1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
      this.ultraComboEditor1.Location = new System.Drawing.Point(325, 94);
      this.ultraComboEditor1.Name = "ultraComboEditor1";
      this.ultraComboEditor1.Size = new System.Drawing.Size(213, 21);
      this.ultraComboEditor1.TabIndex = 3;
      this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(12, 125);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(80, 14);
      this.ultraLabel5.TabIndex = 20;
      this.ultraLabel5.Text = "Ціна:";
      // 
      // umePrice
      // 
      this.umePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance4.TextHAlignAsString = "Right";
      this.umePrice.Appearance = appearance4;
      this.umePrice.CausesValidation = false;
      this.umePrice.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bndSrc, "PRICE", true));
      this.umePrice.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
      this.umePrice.InputMask = "{double:12.12}";
      this.umePrice.Location = new System.Drawing.Point(325, 122);
      this.umePrice.Name = "umePrice";
      this.umePrice.NonAutoSizeHeight = 20;
      this.umePrice.PromptChar = ' ';
      this.umePrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.umePrice.Size = new System.Drawing.Size(213, 20);
      this.umePrice.TabIndex = 4;
      this.umePrice.ValueChanged += new System.EventHandler(this.umePrice_ValueChanged);
      // 
      // utxtCharcode
      // 
      this.utxtCharcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      editorButton3.Key = "show";
      editorButton3.Text = "...";
      editorButton4.Key = "del";
      editorButton4.Text = " X ";
      this.utxtCharcode.ButtonsRight.Add(editorButton3);
      this.utxtCharcode.ButtonsRight.Add(editorButton4);
      this.utxtCharcode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "CHARCODE", true));
      this.utxtCharcode.Location = new System.Drawing.Point(325, 150);
      this.utxtCharcode.MaxLength = 10;
      this.utxtCharcode.Name = "utxtCharcode";
      this.utxtCharcode.Size = new System.Drawing.Size(213, 21);
      this.utxtCharcode.TabIndex = 5;
      this.utxtCharcode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCharcode_EditorButtonClick);
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(12, 153);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(233, 14);
      this.ultraLabel6.TabIndex = 22;
      this.ultraLabel6.Text = "Код УКТЗЕД (Умовн. код) або код послуги:";
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.Location = new System.Drawing.Point(12, 180);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(141, 17);
      this.ultraLabel7.TabIndex = 24;
      this.ultraLabel7.Text = "Міцність (для ТТН):";
      // 
      // umeStrength
      // 
      this.umeStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance5.TextHAlignAsString = "Right";
      this.umeStrength.Appearance = appearance5;
      this.umeStrength.CausesValidation = false;
      this.umeStrength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bndSrc, "STRENGTH", true));
      this.umeStrength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
      this.umeStrength.InputMask = "{double:2.2}";
      this.umeStrength.Location = new System.Drawing.Point(325, 177);
      this.umeStrength.Name = "umeStrength";
      this.umeStrength.NonAutoSizeHeight = 20;
      this.umeStrength.PromptChar = ' ';
      this.umeStrength.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.umeStrength.Size = new System.Drawing.Size(213, 20);
      this.umeStrength.TabIndex = 25;
      // 
      // checkBox1
      // 
      this.checkBox1.AutoSize = true;
      this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bndSrc, "ISIMP", true));
      this.checkBox1.Location = new System.Drawing.Point(325, 231);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(15, 14);
      this.checkBox1.TabIndex = 26;
      this.checkBox1.UseVisualStyleBackColor = true;
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.Location = new System.Drawing.Point(12, 231);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(307, 17);
      this.ultraLabel8.TabIndex = 27;
      this.ultraLabel8.Text = "Ознака імпортованого товару:";
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.Location = new System.Drawing.Point(12, 255);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(72, 14);
      this.ultraLabel9.TabIndex = 28;
      this.ultraLabel9.Text = "Ставка ПДВ:";
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.AutoSize = true;
      this.ultraLabel10.Location = new System.Drawing.Point(12, 282);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(147, 14);
      this.ultraLabel10.TabIndex = 29;
      this.ultraLabel10.Text = "Ставка акцизного податку:";
      // 
      // utxtRateExcise
      // 
      this.utxtRateExcise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      editorButton5.Key = "show";
      editorButton5.Text = "...";
      editorButton6.Key = "del";
      editorButton6.Text = " X ";
      this.utxtRateExcise.ButtonsRight.Add(editorButton5);
      this.utxtRateExcise.ButtonsRight.Add(editorButton6);
      this.utxtRateExcise.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "RATEEXCISE", true));
      this.utxtRateExcise.Location = new System.Drawing.Point(325, 277);
      this.utxtRateExcise.MaxLength = 10;
      this.utxtRateExcise.Name = "utxtRateExcise";
      this.utxtRateExcise.Size = new System.Drawing.Size(213, 21);
      this.utxtRateExcise.TabIndex = 30;
      this.utxtRateExcise.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtRateExcise_EditorButtonClick);
      // 
      // utxtRateVat
      // 
      this.utxtRateVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      editorButton7.Key = "show";
      editorButton7.Text = "...";
      editorButton8.Key = "del";
      editorButton8.Text = " X ";
      this.utxtRateVat.ButtonsRight.Add(editorButton7);
      this.utxtRateVat.ButtonsRight.Add(editorButton8);
      this.utxtRateVat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "RATEVAT", true));
      this.utxtRateVat.Location = new System.Drawing.Point(325, 250);
      this.utxtRateVat.MaxLength = 10;
      this.utxtRateVat.Name = "utxtRateVat";
      this.utxtRateVat.Size = new System.Drawing.Size(213, 21);
      this.utxtRateVat.TabIndex = 31;
      this.utxtRateVat.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtRateVat_EditorButtonClick);
      // 
      // uteTYPECARPACK
      // 
      this.uteTYPECARPACK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      editorButton9.Key = "show";
      editorButton9.Text = "...";
      editorButton10.Key = "del";
      editorButton10.Text = " X ";
      this.uteTYPECARPACK.ButtonsRight.Add(editorButton9);
      this.uteTYPECARPACK.ButtonsRight.Add(editorButton10);
      this.uteTYPECARPACK.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bndSrc, "TYPECARPACK", true));
      this.uteTYPECARPACK.Location = new System.Drawing.Point(325, 203);
      this.uteTYPECARPACK.MaxLength = 10;
      this.uteTYPECARPACK.Name = "uteTYPECARPACK";
      this.uteTYPECARPACK.Size = new System.Drawing.Size(213, 21);
      this.uteTYPECARPACK.TabIndex = 33;
      this.uteTYPECARPACK.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteTYPECARPACK_EditorButtonClick);
      // 
      // ultraLabel11
      // 
      this.ultraLabel11.AutoSize = true;
      this.ultraLabel11.Location = new System.Drawing.Point(12, 208);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new System.Drawing.Size(133, 14);
      this.ultraLabel11.TabIndex = 32;
      this.ultraLabel11.Text = "Вид пакування вантажу:";
      // 
      // btnOk
      // 
      this.btnOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnOk.Appearance.Options.UseFont = true;
      this.btnOk.AutoWidthInLayoutControl = true;
      this.btnOk.Location = new System.Drawing.Point(387, 313);
      this.btnOk.Name = "btnOk";
      this.btnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 34;
      this.btnOk.Text = "ОК";
      this.btnOk.Click += new System.EventHandler(this.ultraButton1_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.btnCancel.Appearance.Options.UseFont = true;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(464, 313);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 35;
      this.btnCancel.Text = "Скасувати";
      // 
      // FormGoodsEdit
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(550, 348);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.uteTYPECARPACK);
      this.Controls.Add(this.ultraLabel11);
      this.Controls.Add(this.utxtRateVat);
      this.Controls.Add(this.utxtRateExcise);
      this.Controls.Add(this.ultraLabel10);
      this.Controls.Add(this.ultraLabel9);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.umeStrength);
      this.Controls.Add(this.ultraLabel8);
      this.Controls.Add(this.ultraLabel7);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.utxtCharcode);
      this.Controls.Add(this.umePrice);
      this.Controls.Add(this.ultraLabel5);
      this.Controls.Add(this.ultraComboEditor1);
      this.Controls.Add(this.utxtMeasure);
      this.Controls.Add(this.utxtName);
      this.Controls.Add(this.utxtArticul);
      this.Controls.Add(this.ultraLabel4);
      this.Controls.Add(this.ultraLabel3);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.ultraLabel1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "FormGoodsEdit";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Номенклатура";
      this.Load += new System.EventHandler(this.FormGoodsEdit_Load);
      ((System.ComponentModel.ISupportInitialize)(this.utxtArticul)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bndSrc)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.goodsDS)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtMeasure)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtCharcode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtRateExcise)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.utxtRateVat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteTYPECARPACK)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
