/*
 * Declares the fields of a partial WinForms UserControl that also implements ITabUserControl2 and
 * ITabUserControl. These fields hold a reference to the main window interface, a MenuList and a
 * LicSchetEdit, then BindingSource, typed-row and typed-table state, then a long run of standard
 * and Infragistics controls arranged under thirteen UltraTabPageControl pages. Several values are
 * public fields, so code outside the class can read and overwrite them directly. Because the class
 * is partial, any member may use every one of these fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using EvreTix;
using ZvitClientInterface;

namespace PayGUI.PayLicSchet
{
    public partial class LicSchet : UserControl, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// Typed as the IMainWindow interface, so any object implementing it can fill this field.
        /// </summary>
        private IMainWindow _MainWindow;
        private MenuList LSMenu;
        private LicSchetEdit LSEdit;
        private bool isVisibleTool;
        private bool isVisibleSave;
        /// <summary>
        /// Each BindingSource can sit between one data source and the controls bound to it,
        /// tracking a current position. Keeping them in separate fields gives every data set its
        /// own position and its own filtering and sorting state.
        /// </summary>
        private BindingSource dtbindingSrcLS;
        private BindingSource dtbindSrcCharge;
        private BindingSource dtbindSrcDeducate;
        private BindingSource dtbindSrcFund;
        private BindingSource dtbindSrcIndPrices;
        private BindingSource dtbindSrcPilgi;
        private BindingSource dtbindSrcSeniority;
        /// <summary>
        /// A DataRowView exposes a row through a view, such as the list underneath a BindingSource.
        /// It is distinct from the strongly typed LICSCHETRow field that follows, so the same
        /// record may be reachable both ways.
        /// </summary>
        private DataRowView rowViewLS;
        /// <summary>
        /// A generated typed row of the LICSCHET table, whose columns are reached as properties
        /// rather than by name.
        /// </summary>
        private PayData.LicSchet.LICSCHETRow rowLS;
        private bool isRecalcBoard;
        private bool isRecalcBoardByDay;
        /// <summary>
        /// Person, CdvoStart, Graphic, Salary, isEditPack, TabLSPack and _Period are public fields,
        /// not properties. Any caller can assign them with no validation or change notification,
        /// and nothing reacts when they change.
        /// </summary>
        public long Person;
        public long CdvoStart;
        public int Graphic;
        /// <summary>
        /// A second LICSCHETRow field, separate from rowLS, so two rows of the same table type can
        /// be held at once.
        /// </summary>
        private PayData.LicSchet.LICSCHETRow rowLSPack;
        private int CurrTN;
        /// <summary>
        /// Both tabLS and tabLS_copy are typed LICSCHETDataTable fields, so the class can keep two
        /// independent instances of the same table shape.
        /// </summary>
        private PayData.LicSchet.LICSCHETDataTable tabLS;
        private bool isChangeVOZvo;
        public double Salary;
        public bool isEditPack;
        /// <summary>
        /// A public LICSCHETDataTable alongside the private tabLS. It has the same typed table
        /// type, so rows of either share a column layout.
        /// </summary>
        public PayData.LicSchet.LICSCHETDataTable TabLSPack;
        private PayData.LicSchet.LICSCHETDataTable tabLS_copy;
        private BindingSource dtbindingSrcMin;
        private BindingSource dtbindingSrcExp;
        private BindingSource dtbindingSrcAddr;
        private BindingSource dtbindAcc;
        private BindingSource dtbindCatZO;
        private BindingSource dtbindCatCh;
        private BindingSource dtbindCalcPaper;
        private BindingSource dtbindLeaves;
        private BindingSource dtbindLeavesCoeff;
        private BindingSource bindingSourceLicPost;
        /// <summary>
        /// A typed PHYSPERSONSEXPDataTable from PersonDS, so its rows are reached through generated
        /// typed members.
        /// </summary>
        private PersonDS.PHYSPERSONSEXPDataTable persExp;
        /// <summary>
        /// An untyped DataTable: its columns are not checked at compile time and must be accessed
        /// by name or index.
        /// </summary>
        private DataTable persMin;
        public DateTime _Period;
        /// <summary>
        /// Holds a DataRowChangeEventHandler, the delegate type used by DataTable row-change
        /// events. Keeping one instance in a field lets the same delegate be passed to both
        /// subscription and removal, since -= only removes a delegate equal to one that was added.
        /// </summary>
        private DataRowChangeEventHandler rc_handle;
        /// <summary>
        /// Typed by the PayEnv.DOC_STATUS enum, so it takes only that enum's values unless a cast
        /// forces another integer in.
        /// </summary>
        private PayEnv.DOC_STATUS _Status;
        private int _Parent;
        private ContextMenuStrip contexMenu;
        /// <summary>
        /// IContainer is the WinForms type for grouping components so they can be disposed
        /// together.
        /// </summary>
        private IContainer components;
        private Panel pHelp;
        private Splitter splitter1;
        private Panel pMsg;
        private Splitter splitter2;
        private Panel pForm;
        private Panel pPart;
        private UltraLabel ulParts;
        private Panel panel1;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
        private Panel pDoc;
        private UltraLabel ulDoc;
        private UltraLabel ultraLabel6;
        private ToolStrip tsNavPage;
        private ToolStripButton tsbPageFirst;
        private ToolStripButton tsbPagePrev;
        private ToolStripTextBox tstbPage;
        private ToolStripButton tsbPageNext;
        private ToolStripButton tsbPageLast;
        private UltraListView ulvMenu;
        private Panel pBackGround;
        private Panel pPaper;
        private UltraTabControl utcData;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraPanel upLS1;
        private UltraTextEditor uteTitle;
        private UltraTextEditor uteTitleName;
        private UltraLabel ulTitle;
        /// <summary>
        /// DT_END, umeBirthdate and DT_BEG are UltraMaskedEdit controls, so their input follows an
        /// edit mask rather than a date picker.
        /// </summary>
        private UltraMaskedEdit DT_END;
        private UltraMaskedEdit umeBirthdate;
        private UltraMaskedEdit DT_BEG;
        private UltraCheckEditor ucheSPD;
        private UltraCheckEditor ucheNRC;
        private UltraCheckEditor ucheWOFee;
        private UltraCheckEditor ucheWorkBook;
        private UltraCheckEditor ucheSPFU;
        private UltraComboEditor uceSex;
        private UltraLabel ulSex;
        private UltraTextEditor uteINN;
        private UltraLabel ulIndNum;
        private UltraTextEditor uteTn_old;
        private UltraLabel ulTn;
        private UltraLabel ulDT_mod;
        private UltraTextEditor uteSalary;
        private UltraTextEditor uteRank;
        private UltraTextEditor uteRankName;
        private UltraTextEditor uteSpSost;
        private UltraTextEditor uteSpSostName;
        private UltraTextEditor uteSysPayment;
        private UltraTextEditor utePaymentName;
        private UltraTextEditor uteGraphic;
        private UltraTextEditor uteGraphicName;
        private UltraTextEditor utePost;
        private UltraTextEditor utePostName;
        private UltraTextEditor uteDepCode;
        private UltraTextEditor utxtMName;
        private UltraTextEditor utxtFName;
        private UltraLabel ulName1;
        private UltraLabel ulName;
        private UltraTextEditor utxtLName;
        private UltraTextEditor utxtDepartment;
        private UltraLabel ulBithday;
        private UltraLabel ulDismiss;
        private UltraLabel ulEmploy;
        private UltraLabel ulRang;
        private UltraLabel ulSpSost;
        private UltraLabel ulSalary;
        private UltraLabel ulPaySystem;
        private UltraLabel ulGraphic;
        private UltraLabel ulPost;
        private UltraLabel ulDep;
        private UltraLabel ulSoName;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraPanel upLS2;
        private UltraGroupBox ultraGroupBox8;
        private UltraMaskedEdit umeMobTel;
        private UltraMaskedEdit umePhone;
        private UltraLabel ultraLabel16;
        private UltraCheckEditor uchUseMobilePhone;
        private UltraTextEditor utxtEmail;
        private UltraLabel ultraLabel15;
        private UltraTextEditor uteNameD;
        private UltraLabel ulNameD;
        private UltraTextEditor uteNameR;
        private UltraLabel ulNameR;
        private UltraGroupBox ultraGroupBox7;
        private UltraGroupBox ugbAccount;
        private UltraGrid ugAccount;
        private ToolStrip tsAccount;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton tsbAddAcc;
        private ToolStripButton tsbEditAcc;
        private ToolStripButton tsbDelAcc;
        private Panel pAccLeft;
        private UltraLabel ulAccount;
        private UltraGroupBox ultraGroupBox6;
        private UltraMaskedEdit umePension;
        private UltraComboEditor uteInvalid;
        private UltraLabel ulInvalid;
        private UltraLabel ulPension;
        private UltraTextEditor utePayNPP;
        private UltraLabel ulNumbInPlat;
        private UltraTextEditor uteSchetCD;
        private UltraTextEditor uteSchet;
        private UltraTextEditor utlCatZOCD;
        private UltraTextEditor uteCatZO;
        private UltraTextEditor uteTaxInspCD;
        private UltraTextEditor uteTaxInsp;
        private UltraLabel ulSchet;
        private UltraLabel ulCatZO;
        private UltraLabel ulTaxInsp;
        private UltraTextEditor uteRNStrax;
        private UltraLabel ulRNStrax;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGrid ugSeniority;
        private ToolStrip toolStripSen;
        private ToolStripButton tsbAddSen;
        private ToolStripButton tsbDelSen;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGrid ugCalcPaper;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraPanel upCharge;
        private UltraGrid ugCharge;
        private UltraGroupBox ugbChargeDetail;
        private UltraLabel ulCalcCharge;
        private UltraLabel ulChargeSum;
        private UltraLabel ulChargePerc;
        private ToolStrip toolStripCharge;
        private ToolStripButton tsbChargeAdd;
        private ToolStripButton tsbChargeDel;
        private ToolStripButton tsbChargeEdit;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraPanel upDeducate;
        private UltraGrid ugDeducate;
        private UltraGroupBox ugbDeducate;
        private UltraLabel ulCalcDeducate;
        private UltraLabel ulDeducateSum;
        private UltraLabel ulDeducatePerc;
        private ToolStrip toolStripDeducate;
        private ToolStripButton tsbDeducateAdd;
        private ToolStripButton tsbDeducateDel;
        private ToolStripButton tsbDeducateEdit;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraPanel upFund;
        private UltraGrid ugFund;
        private UltraGroupBox ugbFund;
        private UltraLabel ulFundCalc;
        private ToolStrip toolStripFund;
        private ToolStripButton tsbFundAdd;
        private ToolStripButton tsbFundDel;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraPanel upPilgis;
        private UltraGrid ugPilgi;
        private ToolStrip toolStripPilgi;
        private ToolStripButton tsbAddPilgi;
        private ToolStripButton tsbDelPilgi;
        private UltraPanel upPilgi;
        private UltraGroupBox ultraGroupBox1;
        private Panel panel2;
        /// <summary>
        /// ugExp and later ugMin are typed InputGrid, not UltraGrid like the other grids here. Code
        /// written for the UltraGrid fields does not apply to them as written.
        /// </summary>
        private InputGrid ugExp;
        private ToolStrip toolStripEXP;
        private ToolStripButton tsbAddExp;
        private ToolStripButton tsbDelExp;
        private UltraToolbarsDockArea ultraToolbarsDockArea1;
        private UltraToolbarsDockArea ultraToolbarsDockArea2;
        private UltraToolbarsDockArea ultraToolbarsDockArea3;
        private UltraToolbarsDockArea ultraToolbarsDockArea4;
        private CheckBox cbChernobyl;
        private CheckBox cbDiffWork;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraPanel upIndexing;
        private UltraGrid ugIndex;
        private UltraPanel upIndex1;
        private CheckBox cbNotIndexing;
        private CheckBox cbResizeMinZrp;
        private ToolStrip toolStripIndex;
        private ToolStripButton tsbIndexAdd;
        private ToolStripButton tsbIndexDel;
        private ToolStrip toolStripLeavesCoeff;
        private ToolStripButton tsbLeavesCoeffAdd;
        private ToolStripButton tsbLeavesCoeffDel;
        private ToolStripButton tsbLeavesCoeffRefresh;
        private ToolStripButton tsbLeavesCoeffRefreshAll;
        private ToolStripButton tsbLeavesCoeffEdit;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraPanel upPass;
        private UltraGroupBox ultraGroupBox2;
        private UltraMaskedEdit umeWhenGive;
        private UltraCheckEditor ucbUKR;
        private UltraTextEditor utxtDocWhoGive;
        private UltraTextEditor utxtDocNum;
        private UltraTextEditor utxtDocSeries;
        private UltraTextEditor utxtDoc;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel10;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraPanel upAdress;
        private UltraGroupBox ugbAddress3;
        private System.Windows.Forms.Button btAddress3_1;
        private System.Windows.Forms.Button btAddress3;
        private UltraFormattedTextEditor ufteAddress3;
        private UltraGroupBox ugbAddress2;
        private System.Windows.Forms.Button btAddress2_1;
        private System.Windows.Forms.Button btAddress2;
        private UltraFormattedTextEditor ufteAddress2;
        private UltraGroupBox ugbAddress1;
        private System.Windows.Forms.Button btAddress1_1;
        private System.Windows.Forms.Button btAddress1;
        private UltraFormattedTextEditor ufteAddress1;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraPanel upPhoto;
        private PictureBox pbPhoto;
        private ToolStrip toolStripFoto;
        private ToolStripButton tsbLoad;
        private ToolStripButton tsbClear;
        private ToolStripButton tsbSaveOnDisk;
        private Panel pT2;
        private Panel pT2_1;
        private Panel pR2;
        private Panel pT1;
        private Panel pT1_1;
        private Panel pR1;
        private Panel pWrkNav;
        private UltraTextEditor uteWrkNav;
        private UltraLabel ulDeducateHours;
        private UltraLabel ulDeducateDays;
        private UltraLabel ulChargeHours;
        private UltraLabel ulChargeDays;
        private UltraTextEditor edCert;
        private UltraLabel ulCert;
        private UltraTextEditor uteProfyNum;
        private UltraTextEditor uteProfyName;
        private UltraLabel ulFrofy;
        private UltraTextEditor uteDiffNum;
        private UltraTextEditor uteDiffName;
        private UltraLabel ulHardWrk;
        private UltraTextEditor uteQualifNum;
        private UltraTextEditor uteQualifName;
        private UltraLabel ulCvalif;
        private UltraGroupBox ugbCatZO;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton tsbAddCatZO;
        private ToolStripButton tsbEditCatZO;
        private ToolStripButton tsbDelCatZO;
        private UltraGrid ugCatZO;
        /// <summary>
        /// uteTn is an UltraNumericEditor, while uteTn_old earlier is an UltraTextEditor. The two
        /// fields have different control types and are different controls.
        /// </summary>
        private UltraNumericEditor uteTn;
        private UltraGroupBox ultraGroupBox3;
        private UltraTextEditor utxtCatCh;
        private UltraLabel ultraLabel5;
        private UltraMaskedEdit umeWhenGiveCh;
        private UltraTextEditor utxtDocWhoGiveCh;
        private UltraTextEditor utxtDocNumCh;
        private UltraTextEditor utxtDocSeriesCh;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        private UltraComboEditor uteCatCh;
        private UltraTabPageControl ultraTabPageControl13;
        private UltraPanel upLeaves;
        private UltraGrid ugLeaves;
        private UltraGrid ugLeavesCoeff;
        private UltraLabel ultraLabelCoeff1;
        private UltraLabel ultraLabelCoeff2;
        private UltraPanel ultraPanel2;
        /// <summary>
        /// Four standard WinForms CheckBox controls sit beside the Infragistics UltraCheckEditor
        /// fields. The two kinds raise different events and expose different properties.
        /// </summary>
        private CheckBox cbLeave2;
        private CheckBox cbLeave1;
        private CheckBox cbLeave4;
        private CheckBox cbLeave3;
        private UltraLabel ultraLabel7;
        private UltraTextEditor utProf3;
        private UltraTextEditor utProf2;
        private UltraTextEditor utProf1;
        private UltraTextEditor uteREASONSZV;
        private UltraLabel ulREASONSZV;
        private UltraMaskedEdit umeDATEZV;
        private UltraTextEditor uteNAKAZZV;
        private UltraLabel ultraLabel9;
        private UltraMaskedEdit umeDATEPR;
        private UltraTextEditor uteNAKAZPR;
        private UltraLabel ultraLabel8;
        private UltraGroupBox ultraGroupBox4;
        private Panel panel3;
        private InputGrid ugMin;
        private ToolStrip toolStripMin;
        private ToolStripButton tsbAddMin;
        private ToolStripButton tsbDelMin;
        private UltraToolbarsDockArea ultraToolbarsDockArea5;
        private UltraToolbarsDockArea ultraToolbarsDockArea6;
        private UltraToolbarsDockArea ultraToolbarsDockArea7;
        private UltraToolbarsDockArea ultraToolbarsDockArea8;
        private UltraTextEditor uteUNIQEDR;
        private UltraLabel ultraLabel17;
        private UltraLabel ulCatZOHint;
        /// <summary>
        /// uceNEWRM is an UltraCheckEditor, the same control type as ucheSPD, ucheNRC and the other
        /// check editors, not a plain CheckBox.
        /// </summary>
        private UltraCheckEditor uceNEWRM;
    }
}
