using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Adm.Cert.Helper
{
  public partial class FormCertReqAddres : ZvitClientInterface.FormZBase
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteIndex;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDistrict;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRegion;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCountry;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteStreet;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteStreetType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCityDistrict;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCity;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCityType;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteBuildLetter;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteBuilding;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteApartType;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSection;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteApartment;
    private DevExpress.XtraEditors.SimpleButton ubCancel;
    private DevExpress.XtraEditors.SimpleButton ubOK;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteRes;
    private Infragistics.Win.Misc.UltraLabel ultraLabel16;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uteEMAIL;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
      Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("2");
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.uteIndex = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.uteDistrict = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.uteRegion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.uteCountry = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.uteCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.uteCityType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
      this.uteEMAIL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.uteApartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
      this.uteApartType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.uteSection = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.uteBuildLetter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.uteBuilding = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.uteStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.uteStreetType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.uteCityDistrict = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
      this.ubOK = new DevExpress.XtraEditors.SimpleButton();
      this.uteRes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteIndex)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteDistrict)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteRegion)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCountry)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteCity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCityType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteEMAIL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteApartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteApartType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteSection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteBuildLetter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteBuilding)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteStreet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteStreetType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCityDistrict)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteRes)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
      this.ultraGroupBox1.Controls.Add(this.uteIndex);
      this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
      this.ultraGroupBox1.Controls.Add(this.uteDistrict);
      this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
      this.ultraGroupBox1.Controls.Add(this.uteRegion);
      this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
      this.ultraGroupBox1.Controls.Add(this.uteCountry);
      this.ultraGroupBox1.Controls.Add(this.ultraGroupBox3);
      this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new System.Drawing.Size(255, 318);
      this.ultraGroupBox1.TabIndex = 0;
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.Location = new System.Drawing.Point(6, 59);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel4.TabIndex = 8;
      this.ultraLabel4.Text = "Індекс";
      // 
      // uteIndex
      // 
      appearance1.BackColor = System.Drawing.Color.Cornsilk;
      this.uteIndex.Appearance = appearance1;
      this.uteIndex.BackColor = System.Drawing.Color.Cornsilk;
      this.uteIndex.Location = new System.Drawing.Point(6, 78);
      this.uteIndex.MaxLength = 5;
      this.uteIndex.Name = "uteIndex";
      this.uteIndex.Size = new System.Drawing.Size(243, 21);
      this.uteIndex.TabIndex = 3;
      this.uteIndex.TextChanged += new System.EventHandler(this.textChanged);
      this.uteIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.Location = new System.Drawing.Point(6, 149);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel3.TabIndex = 6;
      this.ultraLabel3.Text = "Район";
      // 
      // uteDistrict
      // 
      editorButton1.Key = "1";
      editorButton1.Text = "...";
      editorButton2.Key = "2";
      editorButton2.Text = "Х";
      this.uteDistrict.ButtonsRight.Add(editorButton1);
      this.uteDistrict.ButtonsRight.Add(editorButton2);
      this.uteDistrict.Location = new System.Drawing.Point(6, 167);
      this.uteDistrict.Name = "uteDistrict";
      this.uteDistrict.ReadOnly = true;
      this.uteDistrict.Size = new System.Drawing.Size(243, 21);
      this.uteDistrict.TabIndex = 7;
      this.uteDistrict.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(6, 104);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel2.TabIndex = 4;
      this.ultraLabel2.Text = "Область";
      // 
      // uteRegion
      // 
      editorButton3.Key = "1";
      editorButton3.Text = "...";
      editorButton4.Key = "2";
      editorButton4.Text = "Х";
      this.uteRegion.ButtonsRight.Add(editorButton3);
      this.uteRegion.ButtonsRight.Add(editorButton4);
      this.uteRegion.Location = new System.Drawing.Point(6, 122);
      this.uteRegion.Name = "uteRegion";
      this.uteRegion.ReadOnly = true;
      this.uteRegion.Size = new System.Drawing.Size(243, 21);
      this.uteRegion.TabIndex = 5;
      this.uteRegion.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(6, 14);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel1.TabIndex = 0;
      this.ultraLabel1.Text = "Країна";
      // 
      // uteCountry
      // 
      editorButton5.Key = "1";
      editorButton5.Text = "...";
      editorButton6.Key = "2";
      editorButton6.Text = "Х";
      this.uteCountry.ButtonsRight.Add(editorButton5);
      this.uteCountry.ButtonsRight.Add(editorButton6);
      this.uteCountry.Location = new System.Drawing.Point(6, 32);
      this.uteCountry.Name = "uteCountry";
      this.uteCountry.ReadOnly = true;
      this.uteCountry.Size = new System.Drawing.Size(243, 21);
      this.uteCountry.TabIndex = 1;
      this.uteCountry.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraGroupBox3
      // 
      this.ultraGroupBox3.Controls.Add(this.ultraLabel9);
      this.ultraGroupBox3.Controls.Add(this.uteCity);
      this.ultraGroupBox3.Controls.Add(this.uteCityType);
      this.ultraGroupBox3.Controls.Add(this.ultraLabel10);
      this.ultraGroupBox3.Location = new System.Drawing.Point(6, 194);
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      this.ultraGroupBox3.Size = new System.Drawing.Size(243, 116);
      this.ultraGroupBox3.TabIndex = 2;
      this.ultraGroupBox3.Text = "Населений пункт";
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.Location = new System.Drawing.Point(6, 63);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(88, 17);
      this.ultraLabel9.TabIndex = 12;
      this.ultraLabel9.Text = "Назва";
      // 
      // uteCity
      // 
      editorButton7.Key = "1";
      editorButton7.Text = "...";
      editorButton8.Key = "2";
      editorButton8.Text = "Х";
      this.uteCity.ButtonsRight.Add(editorButton7);
      this.uteCity.ButtonsRight.Add(editorButton8);
      this.uteCity.Location = new System.Drawing.Point(6, 81);
      this.uteCity.Name = "uteCity";
      this.uteCity.ReadOnly = true;
      this.uteCity.Size = new System.Drawing.Size(231, 21);
      this.uteCity.TabIndex = 14;
      this.uteCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // uteCityType
      // 
      editorButton9.Key = "1";
      editorButton9.Text = "...";
      editorButton10.Key = "2";
      editorButton10.Text = "Х";
      this.uteCityType.ButtonsRight.Add(editorButton9);
      this.uteCityType.ButtonsRight.Add(editorButton10);
      this.uteCityType.Location = new System.Drawing.Point(6, 36);
      this.uteCityType.Name = "uteCityType";
      this.uteCityType.ReadOnly = true;
      this.uteCityType.Size = new System.Drawing.Size(231, 21);
      this.uteCityType.TabIndex = 13;
      this.uteCityType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.Location = new System.Drawing.Point(6, 18);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(88, 17);
      this.ultraLabel10.TabIndex = 10;
      this.ultraLabel10.Text = "Тип";
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
      this.ultraGroupBox2.Controls.Add(this.uteEMAIL);
      this.ultraGroupBox2.Controls.Add(this.uteApartment);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel13);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
      this.ultraGroupBox2.Controls.Add(this.uteApartType);
      this.ultraGroupBox2.Controls.Add(this.uteSection);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
      this.ultraGroupBox2.Controls.Add(this.uteBuildLetter);
      this.ultraGroupBox2.Controls.Add(this.uteBuilding);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
      this.ultraGroupBox2.Controls.Add(this.uteStreet);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
      this.ultraGroupBox2.Controls.Add(this.uteStreetType);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
      this.ultraGroupBox2.Controls.Add(this.uteCityDistrict);
      this.ultraGroupBox2.Location = new System.Drawing.Point(273, 12);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new System.Drawing.Size(266, 318);
      this.ultraGroupBox2.TabIndex = 1;
      // 
      // ultraLabel16
      // 
      this.ultraLabel16.Location = new System.Drawing.Point(7, 253);
      this.ultraLabel16.Name = "ultraLabel16";
      this.ultraLabel16.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel16.TabIndex = 32;
      this.ultraLabel16.Text = "Адреса e-mail";
      // 
      // uteEMAIL
      // 
      appearance2.BackColor = System.Drawing.Color.Cornsilk;
      this.uteEMAIL.Appearance = appearance2;
      this.uteEMAIL.BackColor = System.Drawing.Color.Cornsilk;
      this.uteEMAIL.Location = new System.Drawing.Point(7, 276);
      this.uteEMAIL.Name = "uteEMAIL";
      this.uteEMAIL.Size = new System.Drawing.Size(242, 21);
      this.uteEMAIL.TabIndex = 31;
      // 
      // uteApartment
      // 
      this.uteApartment.Location = new System.Drawing.Point(146, 212);
      this.uteApartment.Name = "uteApartment";
      this.uteApartment.Size = new System.Drawing.Size(49, 21);
      this.uteApartment.TabIndex = 12;
      this.uteApartment.TextChanged += new System.EventHandler(this.textChanged);
      this.uteApartment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
      // 
      // ultraLabel13
      // 
      this.ultraLabel13.Location = new System.Drawing.Point(146, 149);
      this.ultraLabel13.Name = "ultraLabel13";
      this.ultraLabel13.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel13.TabIndex = 25;
      this.ultraLabel13.Text = "Корпус";
      // 
      // ultraLabel12
      // 
      this.ultraLabel12.Location = new System.Drawing.Point(6, 195);
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel12.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel12.TabIndex = 24;
      this.ultraLabel12.Text = "Квартира/офіс";
      // 
      // ultraLabel11
      // 
      this.ultraLabel11.Location = new System.Drawing.Point(6, 149);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel11.TabIndex = 23;
      this.ultraLabel11.Text = "Будинок";
      // 
      // uteApartType
      // 
      editorButton11.Key = "1";
      editorButton11.Text = "...";
      editorButton12.Key = "2";
      editorButton12.Text = "Х";
      this.uteApartType.ButtonsRight.Add(editorButton11);
      this.uteApartType.ButtonsRight.Add(editorButton12);
      this.uteApartType.Location = new System.Drawing.Point(6, 212);
      this.uteApartType.Name = "uteApartType";
      this.uteApartType.ReadOnly = true;
      this.uteApartType.Size = new System.Drawing.Size(120, 21);
      this.uteApartType.TabIndex = 11;
      this.uteApartType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // uteSection
      // 
      this.uteSection.Location = new System.Drawing.Point(146, 167);
      this.uteSection.Name = "uteSection";
      this.uteSection.Size = new System.Drawing.Size(103, 21);
      this.uteSection.TabIndex = 10;
      this.uteSection.TextChanged += new System.EventHandler(this.textChanged);
      this.uteSection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uteSection_KeyPress);
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(61, 171);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(10, 15);
      this.ultraLabel5.TabIndex = 20;
      this.ultraLabel5.Text = "/";
      // 
      // uteBuildLetter
      // 
      this.uteBuildLetter.Location = new System.Drawing.Point(77, 167);
      this.uteBuildLetter.Name = "uteBuildLetter";
      this.uteBuildLetter.Size = new System.Drawing.Size(49, 21);
      this.uteBuildLetter.TabIndex = 9;
      this.uteBuildLetter.TextChanged += new System.EventHandler(this.textChanged);
      this.uteBuildLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
      // 
      // uteBuilding
      // 
      this.uteBuilding.Location = new System.Drawing.Point(6, 167);
      this.uteBuilding.Name = "uteBuilding";
      this.uteBuilding.Size = new System.Drawing.Size(49, 21);
      this.uteBuilding.TabIndex = 8;
      this.uteBuilding.TextChanged += new System.EventHandler(this.textChanged);
      this.uteBuilding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPress);
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.Location = new System.Drawing.Point(6, 59);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel8.TabIndex = 16;
      this.ultraLabel8.Text = "Вулиця";
      // 
      // uteStreet
      // 
      appearance3.BackColor = System.Drawing.Color.Cornsilk;
      this.uteStreet.Appearance = appearance3;
      this.uteStreet.BackColor = System.Drawing.Color.Cornsilk;
      editorButton13.Key = "1";
      editorButton13.Text = "...";
      editorButton14.Key = "2";
      editorButton14.Text = "Х";
      this.uteStreet.ButtonsRight.Add(editorButton13);
      this.uteStreet.ButtonsRight.Add(editorButton14);
      this.uteStreet.Location = new System.Drawing.Point(6, 78);
      this.uteStreet.Name = "uteStreet";
      this.uteStreet.ReadOnly = true;
      this.uteStreet.Size = new System.Drawing.Size(243, 21);
      this.uteStreet.TabIndex = 4;
      this.uteStreet.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.Location = new System.Drawing.Point(6, 104);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel7.TabIndex = 14;
      this.ultraLabel7.Text = "Тип вулиці";
      // 
      // uteStreetType
      // 
      editorButton15.Key = "1";
      editorButton15.Text = "...";
      editorButton16.Key = "2";
      editorButton16.Text = "Х";
      this.uteStreetType.ButtonsRight.Add(editorButton15);
      this.uteStreetType.ButtonsRight.Add(editorButton16);
      this.uteStreetType.Location = new System.Drawing.Point(6, 122);
      this.uteStreetType.Name = "uteStreetType";
      this.uteStreetType.ReadOnly = true;
      this.uteStreetType.Size = new System.Drawing.Size(243, 21);
      this.uteStreetType.TabIndex = 6;
      this.uteStreetType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.Location = new System.Drawing.Point(6, 14);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(100, 17);
      this.ultraLabel6.TabIndex = 12;
      this.ultraLabel6.Text = "Район міста";
      // 
      // uteCityDistrict
      // 
      editorButton17.Key = "1";
      editorButton17.Text = "...";
      editorButton18.Key = "2";
      editorButton18.Text = "Х";
      this.uteCityDistrict.ButtonsRight.Add(editorButton17);
      this.uteCityDistrict.ButtonsRight.Add(editorButton18);
      this.uteCityDistrict.Location = new System.Drawing.Point(6, 32);
      this.uteCityDistrict.Name = "uteCityDistrict";
      this.uteCityDistrict.ReadOnly = true;
      this.uteCityDistrict.Size = new System.Drawing.Size(243, 21);
      this.uteCityDistrict.TabIndex = 2;
      this.uteCityDistrict.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editorClick);
      // 
      // ubCancel
      // 
      this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubCancel.Appearance.Options.UseFont = true;
      this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubCancel.Location = new System.Drawing.Point(447, 407);
      this.ubCancel.Name = "ubCancel";
      this.ubCancel.Size = new System.Drawing.Size(75, 23);
      this.ubCancel.TabIndex = 19;
      this.ubCancel.Text = "Скасувати";
      // 
      // ubOK
      // 
      this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubOK.Appearance.Options.UseFont = true;
      this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubOK.Location = new System.Drawing.Point(356, 407);
      this.ubOK.Name = "ubOK";
      this.ubOK.Size = new System.Drawing.Size(75, 23);
      this.ubOK.TabIndex = 18;
      this.ubOK.Text = "ОК";
      // 
      // uteRes
      // 
      appearance4.BackColor = System.Drawing.Color.Cornsilk;
      this.uteRes.Appearance = appearance4;
      this.uteRes.BackColor = System.Drawing.Color.Cornsilk;
      this.uteRes.Location = new System.Drawing.Point(16, 344);
      this.uteRes.Multiline = true;
      this.uteRes.Name = "uteRes";
      this.uteRes.Size = new System.Drawing.Size(518, 47);
      this.uteRes.TabIndex = 17;
      // 
      // FormCertReqAddres
      // 
      this.AcceptButton = this.ubOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(552, 437);
      this.Controls.Add(this.uteRes);
      this.Controls.Add(this.ubOK);
      this.Controls.Add(this.ubCancel);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this.ultraGroupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "FormCertReqAddres";
      this.Text = "Адреса підприємства";
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteIndex)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteDistrict)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteRegion)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCountry)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ultraGroupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteCity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCityType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ultraGroupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uteEMAIL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteApartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteApartType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteSection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteBuildLetter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteBuilding)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteStreet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteStreetType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteCityDistrict)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uteRes)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
