/*
 * Edits one economic unit row, held by a caller's BindingSource, in a modal dialog: CreateForm
 * builds the form, shows it and reports whether it closed with OK. The constructor binds most
 * controls directly to row columns and builds a navigation list from the tabs. When editing, it
 * also fills the unbound controls from the row and from reference books, then sets which land and
 * rent fields are enabled. Every row access goes through CurrentView, so the source must be
 * positioned on a DataRowView. The zip code and apartment type handlers call FillFullAddressCtrl
 * after changes, and the zip code is limited to digits while typing and to exactly five digits on
 * validation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Linq;

using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Common.UI;
using Globals = ZvitClientInterface.Client.Globals;

namespace EvreTix.Spr.EconomicUnits
{
	/// <summary>
	/// Форма для створення або редагування економічної одиниці
	/// </summary>
	public partial class FormEconomUnits : FormZBase
	{
		/// <summary>
		/// Holds the caller's source itself, so the bindings and CurrentView all read and write its
		/// current row.
		/// </summary>
		private BindingSource BindingSource;

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinListView.UltraListView lstNav;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtzip;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDistrict;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRegion;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCityType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCity;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStreetType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStreet;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBudW;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBud;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKorpus;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtApartType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFullAdress;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxIdentifier;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxIdentifierName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxIdentifierObject;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxTypeName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxTypeCode;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxRegNum;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAkcizNum;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAkcizWarehouse;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNameDoc;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdiStop;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdiReg;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdiEnd;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdiStart;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtEdiDate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel26;
		private Infragistics.Win.Misc.UltraLabel ultraLabel25;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDocNum;
		private Infragistics.Win.Misc.UltraLabel ultraLabel24;
		private Infragistics.Win.Misc.UltraLabel ultraLabel23;
		private Infragistics.Win.Misc.UltraLabel ultraLabel28;
		private Infragistics.Win.Misc.UltraLabel ultraLabel27;
		/// <summary>
		/// Not data-bound; LoadDictionaoryData checks it only when EXCWARE holds 1.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkWarehouse;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKATOTTG;
		private Infragistics.Win.Misc.UltraLabel ultraLabel29;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Panel panel2;
		private Panel panel9;
		private Infragistics.Win.Misc.UltraLabel ulLANDTYPE;
		private Panel panel8;
		private Infragistics.Win.Misc.UltraLabel ulASSESSMENT;
		private Panel panel7;
		private Infragistics.Win.Misc.UltraLabel ulAREA_SQM;
		private Panel panel6;
		private Infragistics.Win.Misc.UltraLabel ulAREA_HECT;
		private Panel panel5;
		private Infragistics.Win.Misc.UltraLabel ulREGIONID;
		private Panel panel4;
		private Infragistics.Win.Misc.UltraLabel ulCADASTRENUM;
		private Panel panel3;
		private Infragistics.Win.Misc.UltraLabel ulACRESID;
		private Panel panel1;
		/// <summary>
		/// Neither the rent nor the land check box is data-bound. LoadDictionaoryData sets them
		/// from RENT and LAND, and the constructor then disables rent whenever land is unchecked.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkRENT;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkLAND;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtACRESID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtREGIONID;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLANDTYPE;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeAREA_HECT;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeAREA_SQM;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeASSESSMENT;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeCADASTRENUM;
		/// <summary>
		/// Shows a name looked up by TAXINSPNUM rather than the stored number, and is left empty
		/// when the lookup finds nothing.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKONTRORG;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private UltraToolTipManager ultraToolTipMgr;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDistrictCity;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
		private Panel panel17;
		private Infragistics.Win.Misc.UltraLabel ulCARRIEDAREA;
		private Panel panel18;
		private Panel panel19;
		private Infragistics.Win.Misc.UltraLabel ulNOTCARRIED;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
		private Panel panel16;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDATEREGISTR;
		private Infragistics.Win.Misc.UltraLabel ulDATEREGISTR;
		private Panel panel15;
		private Infragistics.Win.Misc.UltraLabel ulNUMREGISTR;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtNUMREGISTR;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Panel panel14;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDATEENDRENT;
		private Infragistics.Win.Misc.UltraLabel ulDATEENDRENT;
		private Panel panel13;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDATEBASEDOC;
		private Infragistics.Win.Misc.UltraLabel ulDATEBASEDOC;
		private Panel panel12;
		private Infragistics.Win.Misc.UltraLabel ulNUMBASEDOC;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtNUMBASEDOC;
		private Panel panel11;
		private Infragistics.Win.Misc.UltraLabel ulSNUMBASEDOC;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSNUMBASEDOC;
		private Panel panel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLAWTYPE;
		private Infragistics.Win.Misc.UltraLabel ulLAWTYPE;
		private Infragistics.Win.Misc.UltraLabel ulSHARERIL;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeCARRIEDAREA;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeNOTCARRIED;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeSHARERIL;
		private UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDATETERMINOWNER;
		private Infragistics.Win.Misc.UltraLabel ulDATETERMINOWNER;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDATEREGISTROWNER;
		private Infragistics.Win.Misc.UltraLabel ulDATEREGISTROWNER;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSIZEOWNER;
		private Infragistics.Win.Misc.UltraLabel ulSIZEOWNER;
		private Infragistics.Win.Misc.UltraLabel ulAREA_TAX;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeAREA_TAX;

		/// <summary>
		/// Throws InvalidCastException if the source's current item is not a DataRowView; with no
		/// current item the cast yields null and the first column access fails.
		/// </summary>
		private DataRowView CurrentView => (DataRowView)BindingSource.Current;

		/// <summary>
		/// Створення форми для роботи з довідником
		/// </summary>
		public static bool CreateForm(BindingSource source, bool update)
		{
			DialogResult result;
			// The using block disposes the dialog as soon as ShowDialog returns, so the result is
			// copied out first and nothing on the form should be read afterwards.
			using (var dialog = new FormEconomUnits(source, update))
			{
				result = dialog.ShowDialog();
			}
			// Any close other than OK, including Cancel or the window's close box, gives false.
			return result == DialogResult.OK;
		}

		/// <summary>
		/// Binds controls to columns of the current row with formatting enabled; with the default
		/// update mode a value is written back when its control validates. The row must have every
		/// named column, or adding that binding throws.
		/// </summary>
		private void InitBindingSource()
		{
			utxtzip.DataBindings.Add("Text", BindingSource, "ZIP", true);
			utxtBud.DataBindings.Add("Text", BindingSource, "BUILDNUM", true);
			utxtBudW.DataBindings.Add("Text", BindingSource, "BUILDLETTER", true);
			utxtKorpus.DataBindings.Add("Text", BindingSource, "CORPSNUM", true);
			utxtKv.DataBindings.Add("Text", BindingSource, "APARTNUM", true);
			utxtFullAdress.DataBindings.Add("Text", BindingSource, "ADRESS", true);
			utxIdentifier.DataBindings.Add("Text", BindingSource, "IDENTIFIER", true);
			utxIdentifierObject.DataBindings.Add("Text", BindingSource, "IDENTO", true);
			utxIdentifierName.DataBindings.Add("Text", BindingSource, "NAME", true);
			utxRegNum.DataBindings.Add("Text", BindingSource, "REGNUM", true);
			txtNameDoc.DataBindings.Add("Text", BindingSource, "NAMEDOC", true);
			txtDocNum.DataBindings.Add("Text", BindingSource, "NUMDOC", true);
			txtAkcizNum.DataBindings.Add("Text", BindingSource, "NUMEXC", true);
			dtEdiDate.DataBindings.Add("Value", BindingSource, "DATEDOC", true);
			dtEdiEnd.DataBindings.Add("Value", BindingSource, "DATEEND", true);
			dtEdiReg.DataBindings.Add("Value", BindingSource, "DATEREG", true);
			dtEdiStart.DataBindings.Add("Value", BindingSource, "DATEBEG", true);
			dtEdiStop.DataBindings.Add("Value", BindingSource, "DATECANC", true);
			txtAkcizWarehouse.DataBindings.Add("Value", BindingSource, "KINDEXC", true);

			// Address part names are written back on every property change rather than on
			// validation, so the row already holds the new text while the user is still in the
			// editor.
			utxtRegion.DataBindings.Add("Text", BindingSource, "REGIONNAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtDistrict.DataBindings.Add("Text", BindingSource, "AREANAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtCityType.DataBindings.Add("Text", BindingSource, "CITYTYPENAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtCity.DataBindings.Add("Text", BindingSource, "LOCALITYNAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtStreetType.DataBindings.Add("Text", BindingSource, "STREETCATNAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtStreet.DataBindings.Add("Text", BindingSource, "STREETNAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtApartType.DataBindings.Add("Text", BindingSource, "APARTTYPENAME", true, DataSourceUpdateMode.OnPropertyChanged);
			utxtDistrictCity.DataBindings.Add("Text", BindingSource, "DISTRICTNAME", true, DataSourceUpdateMode.OnPropertyChanged);
			umeCADASTRENUM.DataBindings.Add("Text", BindingSource, "CADASTRENUM", true);
			umeAREA_HECT.DataBindings.Add("Text", BindingSource, "AREA_HECT", true);
			umeAREA_SQM.DataBindings.Add("Text", BindingSource, "AREA_SQM", true);
			umeASSESSMENT.DataBindings.Add("Text", BindingSource, "ASSESSMENT", true);
			umeSHARERIL.DataBindings.Add("Text", BindingSource, "SHARERIL", true);
			umeCARRIEDAREA.DataBindings.Add("Text", BindingSource, "CARRIEDAREA", true);
			umeNOTCARRIED.DataBindings.Add("Text", BindingSource, "NOTCARRIED", true);
			umeAREA_HECT.DataBindings.Add("Value", BindingSource, "AREA_HECT", true);
			umeAREA_SQM.DataBindings.Add("Value", BindingSource, "AREA_SQM", true);
			umeASSESSMENT.DataBindings.Add("Value", BindingSource, "ASSESSMENT", true);
			umeSHARERIL.DataBindings.Add("Value", BindingSource, "SHARERIL", true);
			umeCARRIEDAREA.DataBindings.Add("Value", BindingSource, "CARRIEDAREA", true);
			umeNOTCARRIED.DataBindings.Add("Value", BindingSource, "NOTCARRIED", true);

			utxtSNUMBASEDOC.DataBindings.Add("Text", BindingSource, "SNUMBASEDOC", true);
			utxtNUMBASEDOC.DataBindings.Add("Text", BindingSource, "NUMBASEDOC", true);
			udteDATEBASEDOC.DataBindings.Add("Text", BindingSource, "DATEBASEDOC", true);
			udteDATEENDRENT.DataBindings.Add("Text", BindingSource, "DATEENDRENT", true);
			utxtNUMREGISTR.DataBindings.Add("Text", BindingSource, "NUMREGISTR", true);
			udteDATEREGISTR.DataBindings.Add("Text", BindingSource, "DATEREGISTR", true);
			dtDATEREGISTROWNER.DataBindings.Add("Text", BindingSource, "DATEREGISTROWNER", true);
			dtDATETERMINOWNER.DataBindings.Add("Text", BindingSource, "DATETERMINOWNER", true);
			utxtSIZEOWNER.DataBindings.Add("Text", BindingSource, "SIZEOWNER", true);
			umeAREA_TAX.DataBindings.Add("Text", BindingSource, "AREA_TAX", true);
		}

		private bool RefreshFullAddress = true;

		public FormEconomUnits(BindingSource source,  bool update)
		{
			// InitializeComponent creates the controls, so it must run before anything below
			// touches them.
			InitializeComponent();
			// Button styling is applied only when not running as a local client.
			if (Client.Globals.InteropMode != PrgInteropMode.eValue_RunAsLocalClient)
			{
				CustomControls.SetButtonsStyle(btnCancel);
			} 
			BindingSource = source;

			// Must come after the BindingSource assignment, since each binding takes that field as
			// its data source.
			InitBindingSource();

			// Adds one navigation item per tab, in tab order, carrying the tab in Tag so
			// lstNav_ItemActivated can switch to it.
			foreach (UltraTab tab in ultraTabControl1.Tabs)
			{
				var listItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(tab.Key);
				listItem.Value = tab.Text;

				listItem.Tag = tab;
				this.lstNav.Items.Add(listItem);
			}

			// Lookups run only for an existing row; for a new row the unbound controls keep
			// whatever values they start with.
			if (update)
			{
				LoadDictionaoryData();
			}
			// Runs after loading so the check boxes reflect the row. Rent can only be set while
			// land use is on, so a row with RENT 1 but LAND 0 ends with rent unchecked and
			// disabled, and falls into the non-rent branch below.
			if (!uchkLAND.Checked)
			{
				uchkRENT.Enabled = false;
				uchkRENT.Checked = false;
			}
			// Rent and non-rent fields exclude each other. Rent enables the base document number,
			// its date and the rent end date, and disables the law type and SNUMBASEDOC; otherwise
			// the reverse holds.
			if (uchkRENT.Checked)
			{
				utxtLAWTYPE.Enabled = false;
				utxtSNUMBASEDOC.Enabled = false;
				utxtNUMBASEDOC.Enabled = true;
				udteDATEBASEDOC.Enabled = true;
				udteDATEENDRENT.Enabled = true;
			}
			else
			{
				utxtLAWTYPE.Enabled = true;
				utxtSNUMBASEDOC.Enabled = true;
				utxtNUMBASEDOC.Enabled = false;
				udteDATEBASEDOC.Enabled = false;
				udteDATEENDRENT.Enabled = false;
			}
			// cf is the primary screen's pixel width as a percentage of the WPF device-independent
			// width; for example, 1920 and 1280 give 150. Only values above 150 enlarge the form.
			double cf = 100 * (double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 
				(double)System.Windows.SystemParameters.PrimaryScreenWidth;
			if (cf > 150)
			{
				this.Height = 980;
				this.ultraTabControl1.Height = 750;
			}
			else
			{
				// The 1366 by 768 case shrinks the form only when cf compares exactly equal to
				// 125; any other ratio leaves the height unchanged.
				if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 1366)
				{
					if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 768 && cf == 125)
					{
						this.Height = 700;
						this.ultraTabControl1.Height = 550;
					}
				}
			}
		}

		/// <summary>
		/// Copies the values of columns that have no binding into their controls, looking up
		/// display names in reference books through IRefBook. A column that is DBNull is skipped,
		/// so its control keeps its current content.
		/// </summary>
		private void LoadDictionaoryData()
		{
			// Used only by the TAXINSPNUM and LAWTYPE lookups below.
			var provider = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
			//вид господарської діяльності
			if (CurrentView["TAXNUM"] != DBNull.Value)
			{
				// Only the code is tested for DBNull; a DBNull name converts to an empty string.
				utxTypeCode.Text = CurrentView["TAXNUM"].ToString();
				utxTypeName.Text = CurrentView["TAXNAME"].ToString();
			}

			//КАТОТТГ
			if (CurrentView["KATOTTG"] != DBNull.Value)
			{
				utxtKATOTTG.Text = CurrentView["KATOTTG"].ToString();
			}
			//контрольна організація
			if (CurrentView["TAXINSPNUM"] != DBNull.Value)
			{
				var taxincInspNum = CurrentView["TAXINSPNUM"].ToString();
				string cmdName;
				// Reference book 6 is fetched for the main organisation and filtered on NUM
				// against the stored number; for example, TAXINSPNUM 2650 gives the filter NUM =
				// 2650.
				var dt = provider.GetSpr(6, Globals.MainOrg, true, true, out cmdName);
				// If no row matches, indexing [0] throws and the catch clears the editor; any
				// other failure in the filter is handled the same way.
				try
				{
					var name = dt.Select("NUM = " + taxincInspNum)[0]["NAME"].ToString();
					utxtKONTRORG.Text = string.IsNullOrEmpty(name) ? string.Empty : name;
				}
				catch
				{
					utxtKONTRORG.Text = string.Empty;
				}
			}

			// Flag columns count as set only when their text is exactly 1; any other value leaves
			// the check box as it was rather than clearing it.
			if (CurrentView["EXCWARE"] != DBNull.Value && CurrentView["EXCWARE"].ToString() == "1") 
			{
				uchkWarehouse.Checked = true;
			}

			//Землекористування
			if (CurrentView["LAND"] != DBNull.Value && CurrentView["LAND"].ToString() == "1")
			{
				uchkLAND.Checked = true;
			}

			//Оренда
			if (CurrentView["RENT"] != DBNull.Value && CurrentView["RENT"].ToString() == "1")
			{
				uchkRENT.Checked = true;
			}

			//Код території
			if (CurrentView["ACRESID"] != DBNull.Value)
			{
				utxtACRESID.Text = CurrentView["ACRESID"].ToString();
			}

			//Код відомства
			if (CurrentView["REGIONID"] != DBNull.Value)
			{
				utxtREGIONID.Text = CurrentView["REGIONID"].ToString();
			}

			//Код виду земель
			if (CurrentView["LANDTYPE"] != DBNull.Value)
			{
				utxtLANDTYPE.Text = CurrentView["LANDTYPE"].ToString();
			}

			//Вид підстави використання
			if (CurrentView["LAWTYPE"] != DBNull.Value)
			{
				// The raw code is shown unless a name looked up from the reference book
				// replaces it on the next line.
				utxtLAWTYPE.Text = CurrentView["LAWTYPE"].ToString();
				// Reference book 2353 is searched by CODE; the out command name is discarded.
				var row = provider.GetSpr(2353, Globals.MainOrg, true, true, out _)
					.Select("CODE = " + CurrentView["LAWTYPE"].ToString());
				if (row.Length > 0)
					utxtLAWTYPE.Text =  row[0]["NAME"].ToString();
			}
		}

		private void lstNav_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
		{
			// Tag holds the UltraTab stored by the constructor; an item without one is ignored.
			var map = ((Infragistics.Win.UltraWinListView.ItemEventArgs)e).Item.Tag as UltraTab;
			if (map != null)
			{
				map.Active = true;
				map.Selected = true;
			}
		}

		private void utxtCountry_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
		}

		/// <summary>
		/// Each change of the zip text calls FillFullAddressCtrl.
		/// </summary>
		private void utxtzip_TextChanged(object sender, EventArgs e)
		{
			FillFullAddressCtrl();
		}

		private void utxtzip_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A read-only editor shows no warning and leaves the key to the control.
			if (utxtzip.ReadOnly)
			{
				return;
			}

			// Control characters such as Backspace pass, so the user can still edit; any other
			// non-digit is swallowed through Handled after the message. char.IsDigit also accepts
			// non-ASCII digits, which only the Validating pattern rejects.
			if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
			{
				MsgBox.Show("Необхідно ввести цифри", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				(sender as Control).Focus();
				e.Handled = true;
			}	
		}

		private void utxtzip_Validating(object sender, CancelEventArgs e)
		{
			// An empty zip code is allowed. Pasted text does not raise KeyPress, so this check
			// also covers it.
			if (!string.IsNullOrEmpty(utxtzip.Text))
			{
				// Requires exactly five ASCII digits up to the very end; \z rejects a trailing
				// newline that $ would accept. For example, 0100 and 010011 fail, and 01001
				// passes.
				const string pattern = @"^[0-9]{5}\z";
				if (!Regex.IsMatch(utxtzip.Text, pattern))
				{
					MsgBox.Show("Необхідно внести  5 цифр індекса адресата.", Globals.PrgName, 
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Cancelling keeps focus in the editor until the value is fixed or emptied.
					e.Cancel = true;
				}
			}
		}

		private void utxtApartType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The show button asks FormZvitSpr.GetRecord for a record from HBDMAINO_KVTYPE,
			// passing the stored code or an empty code when there is none; any other button clears
			// the type.
			if (e.Button.Key == "show")
			{
				var code = string.Empty;
				if (CurrentView["APARTTYPE"] != DBNull.Value)
				{
					code = CurrentView["APARTTYPE"].ToString();
				}
				var record = FormZvitSpr.GetRecord("HBDMAINO_KVTYPE", code);
				// The choice is applied only when the record has more than one entry; otherwise
				// the row is left unchanged.
				if (record.Count > 1)
				{
					// APARTTYPE has no binding and is set on the row directly, while setting Text
					// also writes APARTTYPENAME through its property-change binding.
					CurrentView["APARTTYPE"] = record["NUM"];
					utxtApartType.Text = record["NAME"].ToString();
				}
			}
			else
			{
				// Clears both the code in the row and the editor, which also empties APARTTYPENAME
				// through its binding.
				CurrentView["APARTTYPE"] = DBNull.Value;
				utxtApartType.Text = string.Empty;
				utxtApartType.Value = null;
			}
			// Runs for both paths, after the row holds the new values.
			FillFullAddressCtrl();
		}

		private void ultraTextEditor4_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
