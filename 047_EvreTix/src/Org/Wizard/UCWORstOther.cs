/*
 * A page of a multi-step form that lets the user pick KOATUU, KATOTTG, KVED, the bank financial
 * type and the financial tax inspection from reference pickers, and writes each choice into the
 * current row of orgInstance.OrgDataTable. CreateSheetSink must run first: it stores the previous
 * page and the instance and binds the editors through orgBS. Activate then puts this control into
 * the FormSheetMain, and NextSheet or the explicit PreviousSheet move on. Each picker handler
 * writes the picked fields into orgBS.Current and the editor text, then updateNextButton re-runs
 * CheckReqTxt to enable or disable the next step. The KOATUU and tax inspection pickers are
 * narrowed by the first OrgAdrDataTable row with JUR = 1, and the OZNKOAT and OZNKODIF boxes are
 * kept opposite and decide whether a KOATUU code is required.
 */
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowInterface;
using ZvitInterface;

#nullable disable
namespace EvreTix.Org.Wizard
{
    using Utils = ZvitClientInterface.Utils;
    public class UCWORstOther : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Page to return to in ISheetSink.PreviousSheet; null means going back does nothing.
        /// </summary>
        private ISheetSink previousSheet;
        private ManageOrgInstance orgInstance;
        /// <summary>
        /// Set only in Activate, so updateNextButton does nothing until the page has been shown
        /// once.
        /// </summary>
        private FormSheetMain parent_form;
        /// <summary>
        /// Compared with the LOCALITY of the JUR = 1 address row to choose a fixed KOATUU search
        /// pattern instead of one built from REGIONNUM.
        /// </summary>
        private readonly string KyivCODE = "150308";
        private readonly string SevastopolCODE = "150309";
        private IContainer components;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraTextEditor utxtKoatuuCode;
        private UltraTextEditor utxtKoatuu;
        private UltraTextEditor utxtKvedName;
        private UltraTextEditor utxtKvedCode;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel4;
        private HelpProvider hpRstDoc;
        /// <summary>
        /// Bound to OrgDataTable in CreateSheetSink; its Current row is the one every handler reads
        /// and writes.
        /// </summary>
        private BindingSource orgBS;
        private UltraTextEditor edBankFinType;
        private UltraLabel ultraLabel64;
        private UltraTextEditor edBankFinId;
        private UltraLabel ultraLabel58;
        private UltraGroupBox ultraGroupBox20;
        private UltraTextEditor utxtTInspFin;
        private UltraLabel ultraLabel144;
        private UltraTextEditor utxtKatottgCode;
        private UltraTextEditor utxtKatottg;
        private UltraLabel ultraLabel2;
        private UltraCheckEditor ultraCheckEditorOZNKOAT;
        private UltraCheckEditor ultraCheckEditorOZNKODIF;

        public UCWORstOther()
        {
            this.InitializeComponent();
            // The help file path is built from the application base directory, so the CHM must sit
            // in its help subfolder.
            this.hpRstDoc.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
            this.hpRstDoc.SetHelpNavigator((Control)this, HelpNavigator.TopicId);
            this.hpRstDoc.SetHelpKeyword((Control)this, "62");
            new Utils().InitF4Spr((ContainerControl)this);
        }

        /// <summary>
        /// Bindings are added here rather than in the designer, so this must be called once per
        /// instance, before Activate, which dereferences orgInstance. BANKFINTYPE and TAXINSPNUMFIN
        /// are not bound: their editors show names that the handlers fill in by hand.
        /// </summary>
        public ISheetSink CreateSheetSink(
          ManageOrgInstance org_instance,
          ISheetSink prev_sheet)
        {
            this.previousSheet = prev_sheet;
            this.orgInstance = org_instance;
            this.orgBS.DataSource = (object)org_instance.OrgDataTable;
            this.utxtKoatuuCode.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KOATYY", true));
            this.utxtKoatuu.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KOATUUNAME", true));
            this.utxtKatottgCode.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KATOTTG", true));
            this.utxtKatottg.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KATOTTGNAME", true));
            this.utxtKvedName.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KVEDNAME", true));
            this.utxtKvedCode.DataBindings.Add(new Binding("Text", (object)this.orgBS, "KVEDNUM", true));
            this.edBankFinId.DataBindings.Add(new Binding("Text", (object)this.orgBS, "BANKFINID", true));
            this.utxtTInspFin.DataBindings.Add(new Binding("Text", (object)this.orgBS, "TAXINSPNAMEFIN", true));
            return (ISheetSink)this;
        }

        public ISheetSink PreviousSheet => this.previousSheet;

        /// <summary>
        /// Clears the references to the other pages and the form before disposing, so this page no
        /// longer holds them.
        /// </summary>
        public void ReleaseResource()
        {
            this.previousSheet = (ISheetSink)null;
            this.orgInstance = (ManageOrgInstance)null;
            this.parent_form = (FormSheetMain)null;
            this.Dispose();
        }

        public void NextSheet()
        {
            if (this.orgInstance == null)
                return;
            // EndEdit commits pending bound edits to the row before the editor texts are copied
            // into orgInstance.
            this.orgBS.EndEdit();
            this.orgInstance.KOATUU = this.utxtKoatuuCode.Text;
            this.orgInstance.KVED = this.utxtKvedName.Text;
            ISheetSink sheetSink = (ISheetSink)null;
            // Editing an existing firm, or running with Globals.TELDANEXArm, goes to UCWOLawBlanks;
            // otherwise the next page is UCWOLic.
            if (this.orgInstance.EditCurrFirm)
                sheetSink = new UCWOLawBlanks2().CreateSheetSink(this.orgInstance, (ISheetSink)this);
            else if (Globals.TELDANEXArm)
            {
                // Only this path makes sure FormPackageTable exists before orgInstance is handed
                // on; the EditCurrFirm path passes it as it is.
                if (this.orgInstance.FormPackageTable == null)
                    this.orgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                sheetSink = new UCWOLawBlanks2().CreateSheetSink(this.orgInstance, (ISheetSink)this);
            }
            else
                sheetSink = new UCWOLic().CreateSheetSink(this.orgInstance, (ISheetSink)this);
            // All three branches assign sheetSink, so it is never null here; Parent is the form
            // given to Activate.
            sheetSink.Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Explicit interface implementation, because the class also has a public property of the
        /// same name.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            if (this.previousSheet == null)
                return;
            try
            {
                // Any exception from CancelEdit is swallowed so that returning to the previous
                // page still happens.
                this.orgBS.CancelEdit();
            }
            catch
            {
            }
            this.previousSheet.Activate(this.Parent as FormSheetMain);
        }

        public void Activate(FormSheetMain parentForm)
        {
            this.parent_form = parentForm;
            // Detaches the first non-panel ISheetSink child, which is the page shown before, so
            // only one page is docked at a time.
            foreach (Control control in parentForm.Controls)
            {
                if (!(control is UltraPanel) && control is ISheetSink)
                {
                    control.Parent = (Control)null;
                    break;
                }
            }
            this.Parent = (Control)parentForm;
            this.Dock = DockStyle.Fill;
            // The next step starts disabled and is re-enabled only if the required fields already
            // pass CheckReqTxt.
            parentForm.SetEnableOperation(false, true);
            parentForm.NextButtonText = "Далі >>";
            if (this.CheckReqTxt())
                parentForm.SetEnableOperation(true, true);
            // For IsFiz the KOATUU and KATOTTG clear buttons are shown and the bank fields are
            // hidden; otherwise the reverse, and the bank type name is looked up.
            if (this.orgInstance.IsFiz)
            {
                this.utxtKoatuu.ButtonsRight["del"].Visible = true;
                this.utxtKatottg.ButtonsRight["del"].Visible = true;
                this.ultraLabel64.Visible = false;
                this.edBankFinType.Visible = false;
                this.ultraLabel58.Visible = false;
                this.edBankFinId.Visible = false;
            }
            else
            {
                IRefBook refBook = MELVILIAEnvironment.GetObject<IRefBook>();
                DataRowView current = (DataRowView)this.orgBS.Current;
                this.utxtKoatuu.ButtonsRight["del"].Visible = false;
                this.utxtKatottg.ButtonsRight["del"].Visible = false;
                this.ultraLabel64.Visible = true;
                this.edBankFinType.Visible = true;
                this.ultraLabel58.Visible = true;
                this.edBankFinId.Visible = true;
                if (current != null)
                {
                    if (current["BANKFINTYPE"] == DBNull.Value)
                    {
                        this.edBankFinType.Text = string.Empty;
                    }
                    else
                    {
                        object obj;
                        // BANKFINTYPE holds the NUM of an ORGFINTYPE record; its NAME is shown, or
                        // an empty text if the record or its NAME is missing.
                        Dictionary<string, object> finTypeRecord = refBook.GetRecord(RefBookType.ORGFINTYPE, "NUM", current["BANKFINTYPE"].ToString());
                        if (finTypeRecord != null && finTypeRecord.TryGetValue("NAME", out obj) && obj != null && obj != DBNull.Value)
                            this.edBankFinType.Text = obj.ToString();
                        else
                            this.edBankFinType.Text = string.Empty;
                    }
                }
            }
            this.Show();
        }

        /// <summary>
        /// Requires a KVED code and a KATOTTG code, and a KOATUU code only while OZNKOAT is
        /// checked. Example: OZNKOAT unchecked, KVED and KATOTTG filled, KOATUU empty gives true.
        /// </summary>
        private bool CheckReqTxt()
        {
            return !string.IsNullOrEmpty(this.utxtKvedCode.Text) && (!(string.IsNullOrEmpty(this.utxtKoatuuCode.Text) & this.ultraCheckEditorOZNKOAT.Checked) && !string.IsNullOrEmpty(this.utxtKatottgCode.Text));
        }

        /// <summary>
        /// "show" opens the KOATUU picker, filtered where it can be by the legal address; "del"
        /// clears both KOATUU columns. The next button is refreshed in every case.
        /// </summary>
        private void utxtKoatuu_EditorButtonClick(
          object sender,
          EditorButtonEventArgs e)
        {
            DataRowView current = (DataRowView)this.orgBS.Current;
            if (current != null)
            {
                if (e.Button.Key.Equals("show"))
                {
                    string Code = string.Empty;
                    if (current["KOATYY"] != DBNull.Value)
                        Code = current["KOATYY"].ToString();
                    string str = string.Empty;
                    // Only the first JUR = 1 row is used; with no such row, str stays empty and
                    // the picker opens unfiltered.
                    DataRow[] dataRowArray = this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
                    if (dataRowArray.Length != 0)
                    {
                        str = dataRowArray[0]["LOCALITY"].ToString();
                        if (!string.IsNullOrEmpty(str))
                        {
                            string val = string.Empty;
                            if (str.Equals(this.KyivCODE))
                                val = "80%";
                            if (str.Equals(this.SevastopolCODE))
                                val = "85%";
                            // Any other locality falls back to a REGIONNUM prefix: REGIONNUM "7"
                            // becomes "07%", which the picker applies to NUM with Like.
                            if (string.IsNullOrEmpty(val))
                            {
                                str = dataRowArray[0]["REGIONNUM"].ToString();
                                if (!string.IsNullOrEmpty(str))
                                {
                                    str = str.PadLeft(2, '0');
                                    str += "%";
                                }
                            }
                            else
                                str = val;
                        }
                        else
                        {
                            str = dataRowArray[0]["REGIONNUM"].ToString();
                            if (!string.IsNullOrEmpty(str))
                            {
                                str = str.PadLeft(2, '0');
                                str += "%";
                            }
                        }
                    }
                    Dictionary<string, object> rec;
                    if (string.IsNullOrEmpty(str))
                    {
                        rec = FormZvitSpr.GetRecord("hbkoatuu", Code);
                    }
                    else
                    {
                        List<Dictionary<string, object>> filter = new List<Dictionary<string, object>>()
            {
              new Dictionary<string, object>()
              {
                {
                  "colName",
                  (object) "NUM"
                },
                {
                  "operType",
                  (object) OperType.Like
                },
                {
                  "val",
                  (object) str
                }
              }
            };
                        rec = FormZvitSpr.GetRecord("hbkoatuu", "NUM", Code, new DateTime?(), new DateTime?(), (object)filter);
                    }
                    // More than one entry in the returned record is treated as a confirmed
                    // selection.
                    if (rec.Count > 1)
                    {
                        // Fills KATOTTG as well as KOATUU from the same picked record.
                        this.fillKatottgKoatuu(current, rec);
                        DataRow[] dataRowArray1 = this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
                        if (dataRowArray1.Length != 0 && dataRowArray1[0]["LOCALITY"] != null && dataRowArray1[0]["LOCALITY"] != DBNull.Value)
                        {
                            Dictionary<string, object> recordDirect = ObjHelper.GetRefBook.GetRecordDirect("hblocality", "CODE", dataRowArray1[0]["LOCALITY"].ToString());
                            if (recordDirect.Count > 1)
                            {
                                string localityKoatuu = recordDirect["C_KOATU"].ToString();
                                recordDirect["NAME"].ToString();
                                // A KOATUU different from the one linked to the address locality
                                // only raises a warning; the picked values stay in the row.
                                if (!string.IsNullOrEmpty(localityKoatuu) && !string.IsNullOrEmpty(this.utxtKoatuuCode.Text) && localityKoatuu != this.utxtKoatuuCode.Text)
                                    MsgBox.Show(OrgRes.WrongKOATUU, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    current["KOATYY"] = DBNull.Value;
                    current["KOATUUNAME"] = DBNull.Value;
                    this.utxtKoatuuCode.Text = string.Empty;
                    this.utxtKoatuu.Text = string.Empty;
                }
            }
            this.updateNextButton();
        }

        /// <summary>
        /// The KATOTTG picker's record also carries the KOATUU fields, so one pick fills both
        /// through fillKatottgKoatuu.
        /// </summary>
        private void utxtKatottg_EditorButtonClick(
          object sender,
          EditorButtonEventArgs e)
        {
            DataRowView current = (DataRowView)this.orgBS.Current;
            if (current != null)
            {
                if (e.Button.Key.Equals("show"))
                {
                    Dictionary<string, object> record = FormZvitSpr.GetRecord(214);
                    if (record.Count > 1)
                        this.fillKatottgKoatuu(current, record);
                }
                else if (e.Button.Key.Equals("del"))
                {
                    current["KATOTTG"] = DBNull.Value;
                    current["KATOTTGNAME"] = DBNull.Value;
                    this.utxtKatottg.Text = string.Empty;
                    this.utxtKatottgCode.Text = string.Empty;
                }
            }
            this.updateNextButton();
        }

        private void utxtKvedName_EditorButtonClick(
          object sender,
          EditorButtonEventArgs e)
        {
            DataRowView current = (DataRowView)this.orgBS.Current;
            if (current != null)
            {
                if (e.Button.Key.Equals("show"))
                {
                    // The current KVED column is passed to the picker as the starting key;
                    // Convert.ToInt64 expects it to be numeric.
                    long Key = 0;
                    if (current["KVED"] != DBNull.Value)
                        Key = Convert.ToInt64(current["KVED"]);
                    List<Dictionary<string, object>> filter = new List<Dictionary<string, object>>()
          {
            new Dictionary<string, object>()
            {
              {
                "colName",
                (object) "OFYEAR"
              },
              {
                "operType",
                (object) OperType.Equal
              },
              {
                "val",
                (object) "2010"
              }
            }
          };
                    Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbkved", Key, new DateTime?(), new DateTime?(), (object)filter);
                    if (rec.Count > 1)
                    {
                        // CODE, NUM and NAME go to KVED, KVEDNUM and KVEDNAME; the texts are set
                        // too, so CheckReqTxt sees the new KVED code at once.
                        current["KVED"] = rec["CODE"];
                        current["KVEDNUM"] = rec["NUM"];
                        current["KVEDNAME"] = rec["NAME"];
                        this.utxtKvedName.Text = rec["NAME"].ToString();
                        this.utxtKvedCode.Text = rec["NUM"].ToString();
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    current["KVED"] = DBNull.Value;
                    current["KVEDNUM"] = DBNull.Value;
                    current["KVEDNAME"] = DBNull.Value;
                    this.utxtKvedName.Text = string.Empty;
                    this.utxtKvedCode.Text = string.Empty;
                }
            }
            this.updateNextButton();
        }

        private void edBankFinType_EditorButtonClick(
          object sender,
          EditorButtonEventArgs e)
        {
            DataRowView current = (DataRowView)this.orgBS.Current;
            if (current == null)
                return;
            // Any key other than "show" clears the value. No next-button refresh is needed, as
            // CheckReqTxt does not look at this field.
            if (e.Button.Key == "show")
            {
                string str = string.Empty;
                if (current["BANKFINTYPE"] != DBNull.Value)
                    str = current["BANKFINTYPE"].ToString();
                Dictionary<string, object> record = FormZvitSpr.GetRecord(RefBookType.ORGFINTYPE, (object)str);
                if (record.Count > 1)
                {
                    current["BANKFINTYPE"] = record["NUM"];
                    this.edBankFinType.Text = record["NAME"].ToString();
                }
            }
            else
            {
                current["BANKFINTYPE"] = DBNull.Value;
                this.edBankFinType.Text = string.Empty;
            }
        }

        private void utxtTInspFin_EditorButtonClick(
          object sender,
          EditorButtonEventArgs e)
        {
            // The editor's only button has no key, so any click opens the picker. TAXINSPNUMFIN is
            // the starting code.
            DataRowView dataRowView = (DataRowView)this.orgBS.Current;
            string Code = string.Empty;
            if (dataRowView["TAXINSPNUMFIN"] != DBNull.Value)
                Code = dataRowView["TAXINSPNUMFIN"].ToString();
            long? nullable = new long?();
            DataRow[] jurRows = this.orgInstance.OrgAdrDataTable.Select("JUR = 1");
            if (jurRows.Length != 0)
            {
                try
                {
                    IOrg org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                    // The region is taken first from LOCALITY through IOrg.GetRegionInLocality.
                    if (!jurRows[0].IsNull("LOCALITY"))
                        nullable = new long?((long)org.GetRegionInLocality(Convert.ToInt32(jurRows[0]["LOCALITY"])));
                    if (!jurRows[0].IsNull("REGION"))
                    {
                        long? nullable1 = nullable;
                        long num = 1;
                        // REGION is used when the locality gave no value or one below 1; for
                        // example, locality region 0 and REGION 26 gives 26.
                        if ((nullable1.GetValueOrDefault() < num ? 1 : (!nullable1.HasValue ? 1 : 0)) != 0)
                            nullable = new long?(Convert.ToInt64(jurRows[0]["REGION"]));
                    }
                }
                catch
                {
                }
            }
            long? nullable2 = nullable;
            long num1 = 0;
            // A region of exactly 0 becomes null, so the C_REG filter gets null instead of 0.
            if ((nullable2.GetValueOrDefault() == num1 ? (nullable2.HasValue ? 1 : 0) : 0) != 0)
                nullable = new long?();
            List<Dictionary<string, object>> filter = new List<Dictionary<string, object>>();
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("colName", (object)"C_REG");
            dictionary.Add("operType", (object)OperType.Equal);
            dictionary.Add("val", (object)nullable);
            filter.Add(dictionary);
            dictionary = new Dictionary<string, object>();
            dictionary.Add("colName", (object)"STATUS");
            dictionary.Add("operType", (object)OperType.Equal);
            dictionary.Add("val", (object)"0");
            filter.Add(dictionary);
            // The picker is limited to C_REG equal to the region and STATUS equal to "0".
            Dictionary<string, object> rec = FormZvitSpr.GetRecord("hbtaxinsp", Code, new DateTime?(), new DateTime?(), (object)filter);
            if (rec.Count <= 1)
                return;
            dataRowView["TAXINSPNUMFIN"] = rec["NUM"];
            dataRowView["TAXINSPNAMEFIN"] = rec["NAME"];
            this.utxtTInspFin.Text = rec["NAME"].ToString();
        }

        /// <summary>
        /// Keeps the two boxes opposite: when they match, the other is flipped. Its own handler
        /// then sees them differ and only refreshes the button, so the flipping stops after one
        /// step.
        /// </summary>
        private void ultraCheckEditorOZNKOAT_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ultraCheckEditorOZNKOAT.Checked == this.ultraCheckEditorOZNKODIF.Checked)
                this.ultraCheckEditorOZNKODIF.Checked = !this.ultraCheckEditorOZNKOAT.Checked;
            this.updateNextButton();
        }

        private void ultraCheckEditorOZNKODIF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ultraCheckEditorOZNKOAT.Checked == this.ultraCheckEditorOZNKODIF.Checked)
                this.ultraCheckEditorOZNKOAT.Checked = !this.ultraCheckEditorOZNKODIF.Checked;
            this.updateNextButton();
        }

        /// <summary>
        /// Also runs from the check box handlers during InitializeComponent and data binding, when
        /// parent_form is still null and nothing is done.
        /// </summary>
        private void updateNextButton()
        {
            if (this.parent_form == null)
                return;
            if (this.CheckReqTxt())
                this.parent_form.SetEnableOperation(true, true);
            else
                this.parent_form.SetEnableOperation(false, true);
        }

        /// <summary>
        /// NUM and NAME fill the KOATUU pair, NUM_COD and NAME_COD the KATOTTG pair, in the row and
        /// the editors alike.
        /// </summary>
        private void fillKatottgKoatuu(
          DataRowView rowView,
          Dictionary<string, object> str)
        {
            rowView["KOATYY"] = str["NUM"];
            rowView["KOATUUNAME"] = str["NAME"];
            rowView["KATOTTG"] = str["NUM_COD"];
            rowView["KATOTTGNAME"] = str["NAME_COD"];
            this.utxtKoatuuCode.Text = str["NUM"].ToString();
            this.utxtKoatuu.Text = str["NAME"].ToString();
            this.utxtKatottgCode.Text = str["NUM_COD"].ToString();
            this.utxtKatottg.Text = str["NAME_COD"].ToString();
            // With a KATOTTG code but no KOATUU code, OZNKODIF is checked. Its handler unchecks
            // OZNKOAT, so CheckReqTxt stops requiring the KOATUU code.
            if (!string.IsNullOrEmpty(this.utxtKoatuuCode.Text) || string.IsNullOrEmpty(this.utxtKatottgCode.Text))
                return;
            this.ultraCheckEditorOZNKODIF.Checked = true;
        }

        /// <summary>
        /// components holds orgBS, which was created with it, so the binding source is disposed
        /// here too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button keys "show" and "del" are what the handlers compare. The KOATUU, KVED and KATOTTG
        /// clear buttons start hidden until Activate shows them for IsFiz. The edBankFinType clear
        /// button stays visible. OZNKOAT starts checked and both boxes are bound to orgBS here,
        /// before CreateSheetSink sets its data source.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCWORstOther));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            EditorButton editorButton1 = new EditorButton("show");
            EditorButton editorButton2 = new EditorButton("del");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            EditorButton editorButton3 = new EditorButton("show");
            EditorButton editorButton4 = new EditorButton("del");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            EditorButton editorButton5 = new EditorButton();
            EditorButton editorButton6 = new EditorButton("show");
            EditorButton editorButton7 = new EditorButton("del");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            EditorButton editorButton8 = new EditorButton("show");
            EditorButton editorButton9 = new EditorButton("del");
            this.ultraPanel1 = new UltraPanel();
            this.ultraLabel1 = new UltraLabel();
            this.utxtKoatuuCode = new UltraTextEditor();
            this.utxtKoatuu = new UltraTextEditor();
            this.utxtKvedName = new UltraTextEditor();
            this.utxtKvedCode = new UltraTextEditor();
            this.ultraLabel7 = new UltraLabel();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel4 = new UltraLabel();
            this.hpRstDoc = new HelpProvider();
            this.ultraGroupBox20 = new UltraGroupBox();
            this.utxtTInspFin = new UltraTextEditor();
            this.edBankFinType = new UltraTextEditor();
            this.ultraLabel64 = new UltraLabel();
            this.ultraLabel144 = new UltraLabel();
            this.edBankFinId = new UltraTextEditor();
            this.ultraLabel58 = new UltraLabel();
            this.utxtKatottgCode = new UltraTextEditor();
            this.utxtKatottg = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.orgBS = new BindingSource(this.components);
            this.ultraCheckEditorOZNKOAT = new UltraCheckEditor();
            this.ultraCheckEditorOZNKODIF = new UltraCheckEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.utxtKoatuuCode.BeginInit();
            this.utxtKoatuu.BeginInit();
            this.utxtKvedName.BeginInit();
            this.utxtKvedCode.BeginInit();
            this.ultraGroupBox20.BeginInit();
            this.ultraGroupBox20.SuspendLayout();
            this.utxtTInspFin.BeginInit();
            this.edBankFinType.BeginInit();
            this.edBankFinId.BeginInit();
            this.utxtKatottgCode.BeginInit();
            this.utxtKatottg.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
            this.ultraCheckEditorOZNKOAT.BeginInit();
            this.ultraCheckEditorOZNKODIF.BeginInit();
            this.SuspendLayout();
            appearance1.BackColor = Color.White;
            this.ultraPanel1.Appearance = appearance1;
            this.ultraPanel1.ClientArea.Controls.Add((Control)this.ultraLabel1);
            this.hpRstDoc.SetShowHelp((Control)this.ultraPanel1.ClientArea, (bool)resources.GetObject("ultraPanel1.ClientArea.ShowHelp"));
            resources.ApplyResources((object)this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpRstDoc.SetShowHelp((Control)this.ultraPanel1, (bool)resources.GetObject("ultraPanel1.ShowHelp"));
            appearance2.BackColor = Color.White;
            appearance2.ForeColor = Color.FromArgb(0, 0, 192);
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources((object)this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpRstDoc.SetShowHelp((Control)this.ultraLabel1, (bool)resources.GetObject("ultraLabel1.ShowHelp"));
            appearance3.BackColor = Color.Cornsilk;
            this.utxtKoatuuCode.Appearance = appearance3;
            this.utxtKoatuuCode.BackColor = Color.Cornsilk;
            resources.ApplyResources((object)this.utxtKoatuuCode, "utxtKoatuuCode");
            this.utxtKoatuuCode.Name = "utxtKoatuuCode";
            this.utxtKoatuuCode.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKoatuuCode, (bool)resources.GetObject("utxtKoatuuCode.ShowHelp"));
            appearance4.BackColor = Color.Cornsilk;
            this.utxtKoatuu.Appearance = appearance4;
            this.utxtKoatuu.BackColor = Color.Cornsilk;
            editorButton1.Key = "show";
            resources.ApplyResources((object)editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources((object)editorButton2, "editorButton2");
            editorButton2.Visible = false;
            this.utxtKoatuu.ButtonsRight.Add((EditorButtonBase)editorButton1);
            this.utxtKoatuu.ButtonsRight.Add((EditorButtonBase)editorButton2);
            resources.ApplyResources((object)this.utxtKoatuu, "utxtKoatuu");
            this.utxtKoatuu.MaxLength = 10;
            this.utxtKoatuu.Name = "utxtKoatuu";
            this.utxtKoatuu.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKoatuu, (bool)resources.GetObject("utxtKoatuu.ShowHelp"));
            this.utxtKoatuu.EditorButtonClick += new EditorButtonEventHandler(this.utxtKoatuu_EditorButtonClick);
            appearance5.BackColor = Color.Cornsilk;
            this.utxtKvedName.Appearance = appearance5;
            this.utxtKvedName.BackColor = Color.Cornsilk;
            editorButton3.Key = "show";
            resources.ApplyResources((object)editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources((object)editorButton4, "editorButton4");
            editorButton4.Visible = false;
            this.utxtKvedName.ButtonsRight.Add((EditorButtonBase)editorButton3);
            this.utxtKvedName.ButtonsRight.Add((EditorButtonBase)editorButton4);
            resources.ApplyResources((object)this.utxtKvedName, "utxtKvedName");
            this.utxtKvedName.Name = "utxtKvedName";
            this.utxtKvedName.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKvedName, (bool)resources.GetObject("utxtKvedName.ShowHelp"));
            this.utxtKvedName.EditorButtonClick += new EditorButtonEventHandler(this.utxtKvedName_EditorButtonClick);
            appearance6.BackColor = Color.Cornsilk;
            this.utxtKvedCode.Appearance = appearance6;
            this.utxtKvedCode.BackColor = Color.Cornsilk;
            resources.ApplyResources((object)this.utxtKvedCode, "utxtKvedCode");
            this.utxtKvedCode.Name = "utxtKvedCode";
            this.utxtKvedCode.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKvedCode, (bool)resources.GetObject("utxtKvedCode.ShowHelp"));
            resources.ApplyResources((object)this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.hpRstDoc.SetShowHelp((Control)this.ultraLabel7, (bool)resources.GetObject("ultraLabel7.ShowHelp"));
            resources.ApplyResources((object)this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.hpRstDoc.SetShowHelp((Control)this.ultraLabel6, (bool)resources.GetObject("ultraLabel6.ShowHelp"));
            resources.ApplyResources((object)this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.hpRstDoc.SetShowHelp((Control)this.ultraLabel4, (bool)resources.GetObject("ultraLabel4.ShowHelp"));
            this.ultraGroupBox20.Controls.Add((Control)this.utxtTInspFin);
            this.ultraGroupBox20.Controls.Add((Control)this.edBankFinType);
            this.ultraGroupBox20.Controls.Add((Control)this.ultraLabel64);
            this.ultraGroupBox20.Controls.Add((Control)this.ultraLabel144);
            this.ultraGroupBox20.Controls.Add((Control)this.edBankFinId);
            this.ultraGroupBox20.Controls.Add((Control)this.ultraLabel58);
            resources.ApplyResources((object)this.ultraGroupBox20, "ultraGroupBox20");
            this.ultraGroupBox20.Name = "ultraGroupBox20";
            this.hpRstDoc.SetShowHelp((Control)this.ultraGroupBox20, (bool)resources.GetObject("ultraGroupBox20.ShowHelp"));
            resources.ApplyResources((object)editorButton5, "editorButton5");
            this.utxtTInspFin.ButtonsRight.Add((EditorButtonBase)editorButton5);
            resources.ApplyResources((object)this.utxtTInspFin, "utxtTInspFin");
            this.utxtTInspFin.Name = "utxtTInspFin";
            this.utxtTInspFin.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtTInspFin, (bool)resources.GetObject("utxtTInspFin.ShowHelp"));
            this.utxtTInspFin.EditorButtonClick += new EditorButtonEventHandler(this.utxtTInspFin_EditorButtonClick);
            editorButton6.Key = "show";
            resources.ApplyResources((object)editorButton6, "editorButton6");
            editorButton7.Key = "del";
            resources.ApplyResources((object)editorButton7, "editorButton7");
            this.edBankFinType.ButtonsRight.Add((EditorButtonBase)editorButton6);
            this.edBankFinType.ButtonsRight.Add((EditorButtonBase)editorButton7);
            resources.ApplyResources((object)this.edBankFinType, "edBankFinType");
            this.edBankFinType.Name = "edBankFinType";
            this.edBankFinType.ReadOnly = true;
            this.edBankFinType.EditorButtonClick += new EditorButtonEventHandler(this.edBankFinType_EditorButtonClick);
            resources.ApplyResources((object)this.ultraLabel64, "ultraLabel64");
            this.ultraLabel64.Name = "ultraLabel64";
            resources.ApplyResources((object)this.ultraLabel144, "ultraLabel144");
            this.ultraLabel144.Name = "ultraLabel144";
            resources.ApplyResources((object)this.edBankFinId, "edBankFinId");
            this.edBankFinId.MaxLength = 6;
            this.edBankFinId.Name = "edBankFinId";
            resources.ApplyResources((object)this.ultraLabel58, "ultraLabel58");
            this.ultraLabel58.Name = "ultraLabel58";
            appearance7.BackColor = Color.Cornsilk;
            this.utxtKatottgCode.Appearance = appearance7;
            this.utxtKatottgCode.BackColor = Color.Cornsilk;
            resources.ApplyResources((object)this.utxtKatottgCode, "utxtKatottgCode");
            this.utxtKatottgCode.Name = "utxtKatottgCode";
            this.utxtKatottgCode.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKatottgCode, (bool)resources.GetObject("utxtKatottgCode.ShowHelp"));
            appearance8.BackColor = Color.Cornsilk;
            this.utxtKatottg.Appearance = appearance8;
            this.utxtKatottg.BackColor = Color.Cornsilk;
            editorButton8.Key = "show";
            resources.ApplyResources((object)editorButton8, "editorButton8");
            editorButton9.Key = "del";
            resources.ApplyResources((object)editorButton9, "editorButton9");
            editorButton9.Visible = false;
            this.utxtKatottg.ButtonsRight.Add((EditorButtonBase)editorButton8);
            this.utxtKatottg.ButtonsRight.Add((EditorButtonBase)editorButton9);
            resources.ApplyResources((object)this.utxtKatottg, "utxtKatottg");
            this.utxtKatottg.MaxLength = 10;
            this.utxtKatottg.Name = "utxtKatottg";
            this.utxtKatottg.ReadOnly = true;
            this.hpRstDoc.SetShowHelp((Control)this.utxtKatottg, (bool)resources.GetObject("utxtKatottg.ShowHelp"));
            this.utxtKatottg.EditorButtonClick += new EditorButtonEventHandler(this.utxtKatottg_EditorButtonClick);
            resources.ApplyResources((object)this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpRstDoc.SetShowHelp((Control)this.ultraLabel2, (bool)resources.GetObject("ultraLabel2.ShowHelp"));
            this.ultraCheckEditorOZNKOAT.Checked = true;
            this.ultraCheckEditorOZNKOAT.CheckState = CheckState.Checked;
            this.ultraCheckEditorOZNKOAT.DataBindings.Add(new Binding("Checked", (object)this.orgBS, "OZNKOAT", true));
            resources.ApplyResources((object)this.ultraCheckEditorOZNKOAT, "ultraCheckEditorOZNKOAT");
            this.ultraCheckEditorOZNKOAT.Name = "ultraCheckEditorOZNKOAT";
            this.ultraCheckEditorOZNKOAT.CheckedChanged += new EventHandler(this.ultraCheckEditorOZNKOAT_CheckedChanged);
            this.ultraCheckEditorOZNKODIF.DataBindings.Add(new Binding("Checked", (object)this.orgBS, "OZNKODIF", true));
            resources.ApplyResources((object)this.ultraCheckEditorOZNKODIF, "ultraCheckEditorOZNKODIF");
            this.ultraCheckEditorOZNKODIF.Name = "ultraCheckEditorOZNKODIF";
            this.ultraCheckEditorOZNKODIF.CheckedChanged += new EventHandler(this.ultraCheckEditorOZNKODIF_CheckedChanged);
            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.ultraCheckEditorOZNKODIF);
            this.Controls.Add((Control)this.ultraCheckEditorOZNKOAT);
            this.Controls.Add((Control)this.utxtKatottgCode);
            this.Controls.Add((Control)this.utxtKatottg);
            this.Controls.Add((Control)this.ultraLabel2);
            this.Controls.Add((Control)this.ultraGroupBox20);
            this.Controls.Add((Control)this.utxtKoatuuCode);
            this.Controls.Add((Control)this.utxtKoatuu);
            this.Controls.Add((Control)this.utxtKvedName);
            this.Controls.Add((Control)this.utxtKvedCode);
            this.Controls.Add((Control)this.ultraLabel7);
            this.Controls.Add((Control)this.ultraLabel6);
            this.Controls.Add((Control)this.ultraLabel4);
            this.Controls.Add((Control)this.ultraPanel1);
            this.Name = nameof(UCWORstOther);
            this.hpRstDoc.SetShowHelp((Control)this, (bool)resources.GetObject("$this.ShowHelp"));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.utxtKoatuuCode.EndInit();
            this.utxtKoatuu.EndInit();
            this.utxtKvedName.EndInit();
            this.utxtKvedCode.EndInit();
            this.ultraGroupBox20.EndInit();
            this.ultraGroupBox20.ResumeLayout(false);
            this.ultraGroupBox20.PerformLayout();
            this.utxtTInspFin.EndInit();
            this.edBankFinType.EndInit();
            this.edBankFinId.EndInit();
            this.utxtKatottgCode.EndInit();
            this.utxtKatottg.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
            this.ultraCheckEditorOZNKOAT.EndInit();
            this.ultraCheckEditorOZNKODIF.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
