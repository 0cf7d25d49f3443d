/*
 * Shows and edits, per reporting subsystem, which signer positions sign documents and which
 * persons fill each position, in a two-level grid: subsystem rows over signer rows. Init filters a
 * settings table, and LoadGrid turns it into a DataSet of CMPL and SIGN tables joined by CMPLCODE.
 * Each subsystem's chosen default set is stored as a number, with 0 meaning none. Picking a set in
 * the dropdown makes ugSign_AfterCellUpdate call ReloadChildRows, which rebuilds the signer rows
 * from certificates; the cell button opens EditNode's dialog instead. GetSettings reads the grid
 * back into a settings table, and CheckError reports the first signer with no DRFO. The counter
 * _LockCellUpdateEvent is shared by every code path that writes cells, so that only user edits
 * trigger a reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;
using ZvitClientInterface;
using MELVILIA.Config;
using ZvitData;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using EvreTix.Properties;
using EvreTix.Adm;
using EvreTix.Adm.Cert;
using DevExpress.XtraEditors;
using ZvitInterface.ExeCryptor;

namespace EvreTix
{
    public class UCSignSettings : UserControl
    {
        /// <summary>
        /// Organisation id given to Init. Zero means no organisation: Init then builds the table
        /// from the certificate, and AutoLoadSigners checks it with `&lt; 1`.
        /// </summary>
        private long _IdOrg;
        /// <summary>
        /// Compared with DefSignCmpl.IsJur, both when matching existing rows in LoadGrid and when
        /// filling the dropdown in ugSign_InitializeRow_Band0, so sets marked for the other
        /// organisation kind are never offered.
        /// </summary>
        private bool _IsOrgJur;
        /// <summary>
        /// Nesting counter, not a flag. Every method that writes grid cells raises it and lowers it
        /// in a finally block. ugSign_AfterCellUpdate acts only when it is 0, so writes made by the
        /// code never trigger ReloadChildRows.
        /// </summary>
        private int _LockCellUpdateEvent;
        /// <summary>
        /// Certificates passed to Init, possibly null. ReloadChildRows falls back to the
        /// organisation's certificate registry when this is null, and EditNode hands it to the edit
        /// dialog.
        /// </summary>
        private CertDS.CERTIFDataTable _Certif;

        /// <summary>
        /// Default signer sets per subsystem. A set at array index j is stored in the grid's
        /// DEFCMPL column as j + 1, because 0 is reserved for "not used".
        /// </summary>
        private ZvitInterface.DefSignCmplList _DefCmpl;

        /// <summary>
        /// The four licence flags are only ever set to true, in LoadLicSubSystems. If Init runs
        /// with checkLic false and they were never set, IsNoLicAccess hides rdelv, clBankIncome,
        /// trl and sev_ovv.
        /// </summary>
        private bool isNbu2Gnau;
        private bool isVATRet;
        private bool isSevOvv;
        private bool isBankInc;
        /// <summary>
        /// Set to true in EditNode's finally block after the dialog returns OK. It is never reset
        /// here, so the owner decides when the edits count as saved.
        /// </summary>
        public bool Changes = false;
        /// <summary>
        /// Subsystems whose DEFCMPLNAME dropdown list has already been built. LoadGrid clears it
        /// before each bind, so rebinding builds fresh lists for the new rows.
        /// </summary>
        List<ZFormPartSubSys> _AlreadyInitializedValueListForSubsystems = new List<ZFormPartSubSys>();

        private System.ComponentModel.IContainer components;
        private BindingSource allSettingsBindingSource;
        private UltraToolbarsManager tbMgr;
        private UltraToolbarsDockArea _UCSignSettings_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCSignSettings_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCSignSettings_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _UCSignSettings_Toolbars_Dock_Area_Bottom;
        private UltraGrid ugSign;

        /// <summary>
        /// With no table, Init skips all filtering and LoadGrid returns at once, so the grid stays
        /// empty until Init is called again with data.
        /// </summary>
        public UCSignSettings() : this(0, false)
        {
        }

        public UCSignSettings(bool checkLic) : this(0, false, null, checkLic)
        {
        }

        public UCSignSettings(long idOrg, bool isOrgJur) : this(idOrg, isOrgJur, null)
        {
        }

        /// <summary>
        /// InitializeComponent must run before Init, because LoadGrid binds and formats ugSign,
        /// which it creates. Any exception from Init is written to the console and dropped, so the
        /// control is still constructed, possibly with an empty grid.
        /// </summary>
        public UCSignSettings(long idOrg, bool isOrgJur, SignSetDS.AllSettingsDataTable setTable, bool checkLic = true )
        {
            InitializeComponent();

            MenuUtils.ChangeImagesForToolBarOld( tbMgr, false );
            try
            {
                Init(idOrg, isOrgJur, setTable, null, checkLic);
            }
            catch ( Exception ex )
            {
                Console.WriteLine( ex );
            }
        }

     /// <summary>
     /// Stores the organisation context, loads the licence flags and the default sets, filters the
     /// incoming table, then fills the grid. If the ISignSettings service cannot be obtained, it
     /// returns before any field or the grid is touched.
     /// </summary>
     public void Init(long idOrg, bool isOrgJur, SignSetDS.AllSettingsDataTable setTable, CertDS.CERTIFDataTable certif, bool checkLic = true)
        {
            ISignSettings obj;

            try
            {
                obj = MELVILIAEnvironment.GetObject<ISignSettings>();
            }
            catch
            {
                return;
            }

            _IdOrg = idOrg;
            _IsOrgJur = isOrgJur;
            _Certif = certif;

            // Passing false keeps whatever licence flags are already set; on first use they are
            // all false.
            if ( checkLic )
            {
                LoadLicSubSystems();
            }

            // nbu2gnau is always removed from the default sets. Its rows are also dropped from the
            // table below, so it never reaches the grid.
            _DefCmpl = obj.GetDefCmpl();
            _DefCmpl.Remove(ZFormPartSubSys.nbu2gnau);
            if ( !ZvitClientInterface.Client.Globals.CanUseBankStatementsFeatures )
            {
                _DefCmpl.Remove( ZFormPartSubSys.clBankIncomeError );
            }


           
            if ( setTable != null)
            {
                // With no organisation but a certificate table, the incoming table is replaced by
                // one that AutoSetSign builds from the certificates. The caller's row values are
                // then not used, beyond the table not being null.
                if(idOrg == 0 && certif != null)
                    setTable = MELVILIAEnvironment.GetObject<ISignSettings>().AutoSetSign(certif, idOrg);

                // Rows are only collected during the loop and removed afterwards, because removing
                // rows from a DataTable while a foreach walks it breaks the enumeration.
                List<DataRow> rows = new List<DataRow>();
                foreach ( SignSetDS.AllSettingsRow row in setTable )
                {
                    if(row.HBSIGNSCODE == (int) ZFormPartSubSys.nbu2gnau)
                    {
                        rows.Add( row );
                    }
                    else if(row.HBSIGNSCODE == (int) ZFormPartSubSys.dn )
                    {
                        // dn and unddoc keep their rows but get fixed display names, which
                        // LoadGrid copies into CMPLNAME.
                        row.HBSIGNSNAME = "Податкові накладні, Додаток 2 та Первинні документи";
                    }
                    else if ( row.HBSIGNSCODE == (int) ZFormPartSubSys.unddoc )
                    {
                        row.HBSIGNSNAME = "Первинні документи";
                    }
                    else if ( row.HBSIGNSCODE == ( int ) ZFormPartSubSys.clBankIncomeError && !ZvitClientInterface.Client.Globals.CanUseBankStatementsFeatures )
                    {
                        rows.Add( row );
                    }
                    else if ( row.HBSIGNSCODE == ( int ) ZFormPartSubSys.moz && !ZvitClientInterface.Client.Globals.CanUseMOZ )
                    {
                        rows.Add( row );
                    }
                    else if (row.HBSIGNSCODE == (int)ZFormPartSubSys.sev_ovv &&  !ZvitClientInterface.Client.Globals.CanUseSevOvv)
                    {
                        rows.Add( row );
                    }
                    else if ( row.HBSIGNSCODE == ( int ) ZFormPartSubSys.UpdatePrims )
                    {
                        rows.Add( row );
                    }
                }
                foreach ( DataRow row in rows )
                {
                    setTable.Rows.Remove( row );
                }
            }
            

            // setTable may be null here, and LoadGrid then returns without changing the grid.
            LoadGrid( setTable );
        }

        /// <summary>
        /// Перевіряє правильність заповнення для збереження пдп реквізитів.
        /// </summary>
        /// <returns> Дающає повідомлення у випадку некоректного заповнення полів (або порожнє значення) </returns>
        public string CheckError()
        {
            // Stops at the first SIGN row with an empty DRFO, so at most one problem is reported.
            // An empty string means every row of a licensed subsystem has a DRFO.
            string message = string.Empty;
            DataTable dtblCMPL = ((DataSet)ugSign.DataSource).Tables["CMPL"];
            foreach(DataRow row in ((DataSet)ugSign.DataSource).Tables["SIGN"].Rows)
            {
                if ( row["SIGNERDRFO"] == DBNull.Value || row["SIGNERDRFO"] == null || string.IsNullOrEmpty( row["SIGNERDRFO"].ToString() ) )
                {
                    int defCmpl = Convert.ToInt32(row["CMPLCODE"]);
                    // Enum.Parse on a numeric string also succeeds for numbers the enum does not
                    // define, so an unknown code gives an unnamed value instead of an exception.
                    var subSys = (ZFormPartSubSys) Enum.Parse( typeof ( ZFormPartSubSys ), defCmpl.ToString() );
                    if ( IsNoLicAccess( subSys ) ) continue;
                    var cmpl = dtblCMPL.Select( "CMPLCODE = " + defCmpl.ToString() );
                    
                     // The message is filled with the position name from the hidden
                     // SIGNERKINDNAME_HD column, which every row of a group carries, and with the
                     // subsystem name looked up in CMPL, or an empty string if none is found.
                     message = string.Format( EvreTix.Properties.Resources.SignSettErrEmptyField, row["SIGNERKINDNAME_HD"].ToString(),
                            cmpl != null && cmpl.Length > 0 ? cmpl[0]["CMPLNAME"].ToString() : string.Empty );
                    
                    break;
                }
            }
            return message;
        }

        /// <summary>
        /// Базывається на інформації введеній в компонент і повертає таблицю пдп реквізитів
        /// </summary>
        /// <returns> Таблиця з пдп реквізитами </returns>
        public SignSetDS.AllSettingsDataTable GetSettings()
        {
            // Works in two passes. Each SIGN row becomes an enabled row (ENABLED 1). Then each
            // licensed subsystem with no SIGN rows becomes a single disabled row with zero codes,
            // so that loading the result back through LoadGrid still shows its header with no
            // signers.
            SignSetDS.AllSettingsDataTable table = new SignSetDS.AllSettingsDataTable();

            DataTable dtblCMPL = ((DataSet)ugSign.DataSource).Tables["CMPL"];
            DataTable dtblSIGN = ((DataSet)ugSign.DataSource).Tables["SIGN"];
            List<int> hbsignscodeIncludes = new List<int>();
            foreach(DataRow signRow in dtblSIGN.Rows)
            {
                int defCmpl = Convert.ToInt32(signRow["CMPLCODE"]);
                var subSys = (ZFormPartSubSys)Enum.Parse( typeof( ZFormPartSubSys ), defCmpl.ToString() );
                if(IsNoLicAccess(subSys) ) continue;

                var cmpl = dtblCMPL.Select("CMPLCODE = " + defCmpl.ToString() );
                // The array values must follow the column order of AllSettingsDataTable: code,
                // subsystem name, NUM, CMPLSIGNERCODE, CMPLSIGNERNAME, ENABLED, DRFO, name,
                // department, an empty column, SIGNLEVEL. GetRowSettingsTable uses the same order.
                table.LoadDataRow( new object[]
                {                                       
                     defCmpl,                            
                     cmpl != null && cmpl.Length> 0 ? cmpl[0]["CMPLNAME"].ToString() : string.Empty,  
                     Convert.ToInt32( signRow["SIGNNUM"] ),                                     
                     Convert.ToInt32(signRow["SIGNER"]),       
                     signRow["SIGNERKINDNAME_HD"].ToString(), 
                     1,                                      
                     signRow["SIGNERDRFO"].ToString(),                                          
                     signRow["SIGNERNAME"].ToString(),                                          
                     signRow["SIGNERDEPT"].ToString(),
                     string.Empty,
                     signRow["SIGNLEVEL"].ToString()
                }, true );

                // Records which subsystems got at least one enabled row, so the second pass skips
                // them. Example: SIGN rows for codes 4, 4, 7 give the list [4, 7].
                if(!hbsignscodeIncludes.Contains(defCmpl))
                {
                    hbsignscodeIncludes.Add(defCmpl);
                }
            }

            //Заносим не выбранные подсистемы 
            foreach ( DataRow row in dtblCMPL.Rows )
            {
                int defCmpl = Convert.ToInt32(row["CMPLCODE"]);
                var subSys = (ZFormPartSubSys)Enum.Parse( typeof( ZFormPartSubSys ), defCmpl.ToString() );
                if(IsNoLicAccess(subSys) ) continue;
                if ( hbsignscodeIncludes.Contains( defCmpl ) ) continue;
                table.LoadDataRow( new object[]
                {                                       
                     defCmpl,                            
                     row["CMPLNAME"].ToString(),  
                     0,                                     
                     0,
                     string.Empty, 
                     0,                                      
                     string.Empty,                                          
                     string.Empty,                                          
                     string.Empty,
                     string.Empty                    
                }, true );
            }

            // Any exception from ReSetOrgInfo is ignored, so the settings table is still returned.
            try
            {
                EvreTix.Doc.DocSigner.ReSetOrgInfo();
            }
            catch
            {
            }
           
            return table;
        }

        /// <summary>
        /// Builds the CMPL (subsystem) and SIGN (signer) tables, derives each subsystem's matching
        /// default set, binds the grid, then sets column widths, visibility and sort order. A null
        /// table leaves the current grid as it is.
        /// </summary>
        private void LoadGrid( SignSetDS.AllSettingsDataTable table )
        {
            DataSet grdDataSet;
            DataTable dtblCMPL; DataTable dtblSIGN;
            // The input must list each subsystem's rows together. A CMPL row is added only when
            // the code differs from the previous row's code. The relation below makes CMPLCODE
            // unique in CMPL, so a code that comes back later, after another code, raises a
            // constraint exception.
            int prevHBSignsCode = -1, prevSignNum = -1;
            if(table == null)
                return;
            _LockCellUpdateEvent++;
            try
            {
                dtblCMPL = new DataTable("CMPL");
                dtblCMPL.Columns.Add("CMPLCODE", typeof(int));
                dtblCMPL.Columns.Add("CMPLNAME", typeof(string));
                dtblCMPL.Columns.Add("DEFCMPL", typeof(int));
                dtblCMPL.Columns.Add("DEFCMPLNAME", typeof(string));
                dtblCMPL.Columns.Add("SORTORDER", typeof(Int16));

                dtblSIGN = new DataTable("SIGN");
                dtblSIGN.Columns.Add("CMPLCODE", typeof(int));
                dtblSIGN.Columns.Add("SIGNNUM", typeof(int));
                dtblSIGN.Columns.Add("SIGNER", typeof(string));
                dtblSIGN.Columns.Add("SIGNERKINDNAME_HD", typeof(string));
                dtblSIGN.Columns.Add("SIGNERKINDNAME", typeof(string));
                dtblSIGN.Columns.Add("SIGNERNAME", typeof(string));
                dtblSIGN.Columns.Add("SIGNERDRFO", typeof(string));
                dtblSIGN.Columns.Add("SIGNERDEPT", typeof(string));
                dtblSIGN.Columns.Add("SIGNLEVEL", typeof(string));

                grdDataSet = new DataSet();
                grdDataSet.Tables.Add(dtblCMPL);
                grdDataSet.Tables.Add(dtblSIGN);
                // Band 0 of the grid shows CMPL and band 1 shows the SIGN rows under their
                // subsystem through this relation. Every SIGN row's CMPLCODE must already exist in
                // CMPL.
                grdDataSet.Relations.Add(dtblCMPL.Columns["CMPLCODE"], dtblSIGN.Columns["CMPLCODE"]);

                foreach ( SignSetDS.AllSettingsRow row in table )
                {
                    // In PrgInteropMode.Adastrat only the listed HBSIGNSCODE values are shown.
                    // Rows with any other code are skipped before a CMPL row is made for them.
                    if ( ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Adastrat &&
                        row.HBSIGNSCODE != 0 &&
                        row.HBSIGNSCODE != 26 &&
                        row.HBSIGNSCODE != 02 &&
                        row.HBSIGNSCODE != 09 &&
                        row.HBSIGNSCODE != 10 &&
                        row.HBSIGNSCODE != 11 &&
                        row.HBSIGNSCODE != 12 &&
                        row.HBSIGNSCODE != 13 &&
                        row.HBSIGNSCODE != 25 &&
                        row.HBSIGNSCODE != 21 &&
                        row.HBSIGNSCODE != 22 &&
                        row.HBSIGNSCODE != 14 &&
                        row.HBSIGNSCODE != 16 &&
                        row.HBSIGNSCODE != 17 &&
                         row.HBSIGNSCODE != 24 &&
                          row.HBSIGNSCODE != 18 &&
                          row.HBSIGNSCODE != 19 &&
                          row.HBSIGNSCODE != 27 &&
                          row.HBSIGNSCODE != 28 &&
                          row.HBSIGNSCODE != 30 &&
                          row.HBSIGNSCODE != 32 &&
                          row.HBSIGNSCODE != 35 &&
                          row.HBSIGNSCODE != 36
                        ) continue;

                    ZFormPartSubSys subSys = (ZFormPartSubSys)Enum.Parse( typeof( ZFormPartSubSys ), row.HBSIGNSCODE.ToString() );
                    // Unlicensed subsystems are skipped before their header row is made, so they
                    // do not appear at all.
                    if ( IsNoLicAccess( subSys ) ) continue;

                    if ( row.HBSIGNSCODE != prevHBSignsCode )
                    {
                        prevHBSignsCode = row.HBSIGNSCODE;
                        // Resets the NUM tracking, so the first signer row of each subsystem
                        // always shows its position name.
                        prevSignNum = -1;                        
                        // DEFCMPL starts at 0 and is set by the matching loop below. DEFCMPLNAME
                        // stays null until ugSign_InitializeRow_Band0 writes the dropdown's
                        // display text into it.
                        dtblCMPL.LoadDataRow( new object[]
                        {                                       
                            row.HBSIGNSCODE,                 
                            row.HBSIGNSNAME,
                            0,
                            null,
                            DefSignCmpl.GetSortOrderForSubSys((ZFormPartSubSys)row.HBSIGNSCODE)

                        }, true );

                    }

                    // Disabled rows still produce their subsystem header above, but no signer
                    // rows. This is the same shape that GetSettings writes for subsystems with no
                    // signers.
                    if ( row.IsENABLEDNull() || row.ENABLED == 0 )
                    {
                        continue;
                    }

                    //Second table
                    dtblSIGN.LoadDataRow(new object[]
                    {                        
                        row.HBSIGNSCODE,
                        row.NUM, // SIGNNUM   номер подписавантов  ( "Первый или второй" )
                        row.CMPLSIGNERCODE, // SIGNER   Код должности для подписавантов
                        row.CMPLSIGNERNAME, // SIGNERKINDNAME_HD Должность для подписавантов    
                        prevSignNum != row.NUM ? row.CMPLSIGNERNAME : string.Empty, // SIGNERKINDNAME Должность для подписавантов
                        row.IsCMPLCERTNAMENull() ? ( row.IsSIGNERNAMENull() ? string.Empty : row.SIGNERNAME ) : row.CMPLCERTNAME, // SIGNERNAME  ФИО подписавантов 					
                        row.IsSIGNERDRFONull() ? string.Empty : row.SIGNERDRFO, // SIGNERDRFO ИНДА подписавантов
                        row.IsSIGNERDEPTNull() ? string.Empty : row.SIGNERDEPT, // SIGNERDEPT Отдел подписавантов
                        row.IsSIGNLEVELNull() ? string.Empty : row.SIGNLEVEL,// SIGNLEVEL  Уровень подписантов (для СЭВ).
                    }, true );

                    prevSignNum = row.NUM;
                }

                //Синхронно заполняем комбо, индексы соответствуют индексам комбобокса
                foreach ( DataRow row in dtblCMPL.Rows )
                {
                    ZFormPartSubSys indexOfNode = ( ZFormPartSubSys ) Enum.Parse( typeof ( ZFormPartSubSys ),
                                                                                  row["CMPLCODE"].ToString() );
                    DataRow[] signRows = dtblSIGN.Select( "CMPLCODE = " + ( ( int ) indexOfNode ).ToString() );
                    if ( signRows == null || signRows.Length == 0 )
                    {
                        row["DEFCMPL"] = 0;
                        continue;
                    }

                    DefSignCmpl[] defValues;
                   
                    if ( !_DefCmpl.TryGetValue( indexOfNode, out defValues ) )
                    {
                        row["DEFCMPL"] = 0;
                        continue;
                    }

                    for ( int j = 0; j < defValues.Length; j++ )
                    {
                        if ( defValues[j].IsJur.HasValue )
                        {
                            if ( defValues[j].IsJur != _IsOrgJur )
                                continue;
                        }

                        // Keeps the SIGNER code of the first row for each distinct SIGNNUM, in row
                        // order. Example: rows (SIGNNUM 1, SIGNER 3), (1, 3), (2, 5) give
                        // rowSignerNum [1, 2] and rowSigners [3, 5].
                        List<int> rowSigners = new List<int>();
                        List<int> rowSignerNum = new List<int>();
                        foreach ( DataRow childRow in signRows )
                        {
                            int signerCode = Convert.ToInt32( childRow["SIGNER"] );
                            int signerNum = Convert.ToInt32( childRow["SIGNNUM"] );
                            if ( rowSignerNum.IndexOf( signerNum ) < 0 )
                            {
                                rowSignerNum.Add( signerNum );
                                rowSigners.Add( signerCode );
                            }
                        }
                        bool match;
                        // A set matches only if it has the same number of positions and each
                        // Signers[k], cast to int, equals rowSigners[k] in order. Continuing the
                        // example, a set whose Signers cast to [3, 5] matches, and [5, 3] does
                        // not.
                        if ( defValues[j].Signers.Length == rowSignerNum.Count )
                        {
                            match = true;
                            for ( int k = 0; k < rowSigners.Count; k++ )
                            {
                                if ( ( int ) defValues[j].Signers[k] != rowSigners[k] )
                                {
                                    match = false;
                                    break;
                                }
                            }
                        }
                        else
                            match = false;
                        if ( match )
                        {
                            // Stores index + 1, so the first set becomes 1. The first matching set
                            // wins. If no set matches, DEFCMPL keeps the 0 it was given when the
                            // row was created.
                            row["DEFCMPL"] = j + 1;
                            break;
                        }
                    }
                }

                // Marks the loaded rows as unchanged, so later row states reflect only user edits.
                dtblCMPL.AcceptChanges();
                dtblSIGN.AcceptChanges();

                ugSign.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                // Cleared before binding so that the InitializeRow events raised by binding build
                // the dropdown lists for the new rows.
                _AlreadyInitializedValueListForSubsystems.Clear();
                // If binding throws, it is tried once more, and a second failure is ignored. The
                // formatting below then assumes both bands exist.
                try
                {
                    ugSign.DataSource = grdDataSet;              
                }
                catch
                {
                    try
                    {
                        ugSign.DataSource = grdDataSet;
                    }
                    catch
                    {
                    }
                }

                try
                {
                    ugSign.DisplayLayout.Bands[0].ResetSortedColumns();
                    // Sorts the subsystem rows by the hidden SORTORDER column, ascending (false
                    // means not descending), instead of by the order of the settings table.
                    ugSign.DisplayLayout.Bands[0].SortedColumns.Add("SORTORDER", false);
                }
                catch
                {
                }
                ugSign.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                ugSign.DisplayLayout.Bands[0].Columns["CMPLNAME"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                ugSign.DisplayLayout.Bands[0].Columns["CMPLNAME"].CellAppearance.FontData.SizeInPoints = 10f;
                ugSign.DisplayLayout.Bands[1].ColHeadersVisible = false;
                ugSign.DisplayLayout.Bands[1].Indentation = 4;
                // Only SIGNERKINDNAME and SIGNERNAME remain visible in the signer band. The other
                // columns are kept because GetSettings, CheckError and EditNode read them.
                ugSign.DisplayLayout.Bands[1].Columns["CMPLCODE"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNNUM"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNER"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERDRFO"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERDEPT"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERKINDNAME_HD"].Hidden = true; 
                ugSign.DisplayLayout.Bands[1].Columns["SIGNLEVEL"].Hidden = true;
                    
                // SIGNERKINDNAME is sized to fit its longest text across all signer rows, but
                // never narrower than 25 pixels.
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERKINDNAME"].MinWidth = 25;
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERKINDNAME"].AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                ugSign.DisplayLayout.Bands[1].Columns["SIGNERKINDNAME"].PerformAutoResize();

                UltraGridColumn columnDefCmpl = ugSign.DisplayLayout.Bands[0].Columns["DEFCMPLNAME"];
                columnDefCmpl.CellAppearance.TextHAlign = HAlign.Left;
                columnDefCmpl.CellAppearance.BorderColor = Color.Black;
                columnDefCmpl.CellAppearance.BorderAlpha = Alpha.Default;
                // One click on the set name opens its dropdown for editing, while a click on the
                // subsystem name only selects the row.
                columnDefCmpl.CellClickAction = CellClickAction.Edit;
                ugSign.DisplayLayout.Bands[0].Columns["CMPLNAME"].CellClickAction = CellClickAction.RowSelect;
            }
            finally
            {
                _LockCellUpdateEvent--;
            }
        }

        /// <summary>
        /// Returns settings loaded automatically when there is nothing saved. Example: _IdOrg 5
        /// with empty settings loads signers for organisation 5 and returns GetAllSettings(5).
        /// _IdOrg 0 with a certificate table returns what AutoLoadSigners builds from it. Otherwise
        /// it returns null.
        /// </summary>
        private SignSetDS.AllSettingsDataTable AutoLoadSigners()
        {
            var eObj = MELVILIAEnvironment.GetObject<ISignSettings>();
            // `_IdOrg < 1` is checked first, so IsSettingsEmpty is only called for a real
            // organisation id.
            if ( _IdOrg < 1 || eObj.IsSettingsEmpty( _IdOrg ) )
            {
                if ( _IdOrg > 0 )
                {
                    eObj.AutoLoadSigners( _IdOrg );
                    return eObj.GetAllSettings( _IdOrg );
                }
                else if ( _Certif != null )
                {
                    return eObj.AutoLoadSigners( _Certif, _IsOrgJur );
                }
            }
            return null;
        }
        /// <summary>
        /// Edits the first selected row. EditNode ignores subsystem rows, so this does nothing when
        /// a header is selected.
        /// </summary>
        private void EditCurNode()
        {
            object[] rows = GridController.GetSelectedRows( ugSign, false );
            if ( rows == null || rows.Length <= 0 )
                return;
            EditNode( rows[0] as UltraGridRow );
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal in a DataTable.Select
        /// expression. Example: a'b becomes a''b. Null becomes an empty literal.
        /// </summary>
        private static string EscapeFilterValue( string value )
        {
            return value == null ? string.Empty : value.Replace( "'", "''" );
        }

        /// <summary>
        /// Opens the signer dialog for the group (CMPLCODE plus SIGNNUM) of the clicked signer row.
        /// If the chosen people are already used in another position of the same subsystem, it
        /// refuses. Otherwise it replaces the group's rows with the dialog's rows at the same place
        /// in the table.
        /// </summary>
        private void EditNode(UltraGridRow  row)
        {
            // Only signer rows, which have a parent band, can be edited.
            if ( row == null || row.Band.ParentBand == null )
                return;
            DataRow signRow = ( ( DataRowView ) row.ListObject ).Row;

            int CMPLCODE =  Convert.ToInt32( signRow["CMPLCODE"] );
            int SIGNNUM = Convert.ToInt32( signRow["SIGNNUM"] );
            int SIGNER = Convert.ToInt32(signRow["SIGNER"]);
            string SIGNERKINDNAME = signRow["SIGNERKINDNAME_HD"].ToString();
            // Where the group's new rows will be inserted. It is lowered below to the group's
            // first row.
            int rowIndex = signRow.Table.Rows.IndexOf( signRow );

            using ( var f = new FormEditSigners( CMPLCODE, SIGNER, SIGNNUM, SIGNERKINDNAME, GetRowSettingsTable( signRow ), this._Certif, SelectMode.ForEdrpouBySign ) )
            {
                // On Cancel nothing changes: the lock is not taken and Changes stays as it was.
                if ( f.ShowDialog( this ) != DialogResult.OK )
                    return;
                SignSetDS.AllSettingsDataTable tbl = new SignSetDS.AllSettingsDataTable();
                f.SaveToTable( tbl );
                _LockCellUpdateEvent++;
                try
                {
                    List<DataRow> forRemove = new List<DataRow>();
                    DataTable dtblSIGN = ( ( DataSet ) ugSign.DataSource ).Tables["SIGN"];
                    
                    int HBSIGNSCODE = -1;
                    if ( tbl != null && tbl.Count > 0 )
                    {
                        HBSIGNSCODE = Convert.ToInt32( ( tbl[0] ).HBSIGNSCODE );
                    }

                    // Builds an extra filter that limits the duplicate search to the chosen
                    // people. For rdelv, rows ("1","A") and ("2","B") give "AND (SIGNERDRFO='1'
                    // AND SIGNLEVEL='A' OR SIGNERDRFO='2' AND SIGNLEVEL='B' )". Otherwise the
                    // result is "and SIGNERDRFO in ('1', '2')". The closing parenthesis is added
                    // after the loop.
                    string addExpress = string.Empty;
                    foreach ( SignSetDS.AllSettingsRow rowSetting in tbl )
                    {
                        if ( HBSIGNSCODE == (int)ZFormPartSubSys.rdelv)
                        {
                            addExpress += addExpress == string.Empty ?
                                "AND (SIGNERDRFO='" + EscapeFilterValue( rowSetting.SIGNERDRFO ) + "' AND SIGNLEVEL='" + EscapeFilterValue( rowSetting.SIGNLEVEL ) + "' " :
                                "OR SIGNERDRFO='" + EscapeFilterValue( rowSetting.SIGNERDRFO ) + "' AND SIGNLEVEL='" + EscapeFilterValue( rowSetting.SIGNLEVEL ) + "' ";
                        }
                        else {
                            addExpress += addExpress == string.Empty ?
                                "and SIGNERDRFO in ('" + EscapeFilterValue( rowSetting.SIGNERDRFO ) + "'" :
                                ", '" + EscapeFilterValue( rowSetting.SIGNERDRFO ) + "'";
                        }
                        

                    }
                    if ( !string.IsNullOrEmpty( addExpress ) )
                        addExpress += ")";


                    // Searches the same subsystem's other positions (SIGNNUM differs from the
                    // edited one) for rows whose SIGNER code fits the bracketed condition against
                    // the edited position's code and whose person is in the extra filter. Any hit
                    // counts as a duplicate.
                    DataRow[] rowsForRemove = dtblSIGN.Select(	  

string.Format(@"( SIGNER = {0} OR SIGNER <> 2 AND {0} = 6 OR SIGNER = 6 AND {0} <> 2 ) 
                            and CMPLCODE = {1} and SIGNNUM <> {2} {3} ",
                                tbl[0]["CMPLSIGNERCODE"].ToString(),       
                                tbl[0]["HBSIGNSCODE"].ToString(), 
                                tbl[0]["NUM"].ToString()  ,
                                addExpress



                                ) );

                    if ( rowsForRemove.Length > 0 )
                    {
                        // Index 5 of a SIGN row is SIGNERNAME, so the message names the person who
                        // is already assigned.
                        MsgBox.Show(
                            String.Format(
                                "Підписант {0} вже обраний. Вкажіть іншу відповідальну особу.",
                                rowsForRemove[0][5].ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning from inside try still runs the finally block, which releases
                        // the lock, sets Changes and restores focus, although the table is left
                        // untouched.
                        return;
                    }
                         

                    // Collects every row of the edited group and moves rowIndex to the first of
                    // them. Example: the group fills rows 3, 4 and 5 and the user clicked row 4,
                    // so rowIndex becomes 3.
                    for ( int i = 0; i < dtblSIGN.Rows.Count; i++ )
                    {
                        DataRow dtblSignRow = dtblSIGN.Rows[i];
                        if ( Convert.ToInt32( dtblSignRow["CMPLCODE"] ) == CMPLCODE &&
                            Convert.ToInt32( dtblSignRow["SIGNNUM"] ) == SIGNNUM )
                        {
                            if(i < rowIndex)
                                rowIndex = i;
                            forRemove.Add( dtblSignRow );
                        }
                    }
                    foreach ( DataRow removeRow in forRemove )
                    {
                        dtblSIGN.Rows.Remove( removeRow );
                    }

                    // As in LoadGrid, only the first new row shows the position name, so only it
                    // gets an edit button.
                    bool isFirtstRow = true;
                    foreach ( SignSetDS.AllSettingsRow rowSetting in tbl )
                    {
                        DataRow newRow = dtblSIGN.NewRow();
                        newRow["CMPLCODE"] = CMPLCODE;
                        newRow["SIGNNUM"] = SIGNNUM;
                        newRow["SIGNER"] = SIGNER;
                        newRow["SIGNERKINDNAME_HD"] = SIGNERKINDNAME;
                        if ( isFirtstRow )
                        {
                            newRow["SIGNERKINDNAME"] = SIGNERKINDNAME;
                            isFirtstRow = false;
                        }
                        newRow["SIGNERNAME"] = rowSetting.SIGNERNAME;
                        newRow["SIGNERDRFO"] = rowSetting.SIGNERDRFO;
                        newRow["SIGNERDEPT"] = rowSetting.SIGNERDEPT;
                        newRow["SIGNLEVEL"] =  rowSetting.SIGNLEVEL;

                        // Inserts each new row at rowIndex and then moves on one, so the rows keep
                        // the dialog's order. Continuing the example, they land at 3, 4, and so
                        // on. If rowIndex is past the end, the row is appended.
                        if ( rowIndex < dtblSIGN.Rows.Count )
                        {
                            dtblSIGN.Rows.InsertAt( newRow, rowIndex );
                        }
                        else
                        {
                            dtblSIGN.Rows.Add( newRow );
                        }
                        rowIndex++;

                    }
                }
                finally
                {
                    _LockCellUpdateEvent--;
                    Changes = true;
                    
                    // Focus is given to the parent form and then to the grid, so the grid has
                    // focus again after the modal dialog. Any exception here is ignored.
                    try
                    {
                        Form parentForm = ugSign.FindForm();
                        if (parentForm != null)
                        {
                            parentForm.Focus();    
                        }
                        
                        ugSign.Focus();
                    }
                    catch
                    {
                    }

                }
                
                
            }
        }

        /// <summary>
        /// Copies one group's SIGN rows (same CMPLCODE and SIGNNUM) into an AllSettingsDataTable
        /// for the dialog. The subsystem name is empty, ENABLED is 1, and the column order is the
        /// one GetSettings uses. Example: CMPLCODE 4 with SIGNNUM 2 selects only the rows of the
        /// second position of subsystem 4.
        /// </summary>
        private SignSetDS.AllSettingsDataTable GetRowSettingsTable( DataRow row )
        {
            SignSetDS.AllSettingsDataTable table = new SignSetDS.AllSettingsDataTable();
            DataRow[] signDate = row.Table.Select( "CMPLCODE = " + row["CMPLCODE"].ToString() + " and SIGNNUM = " + row["SIGNNUM"].ToString() );
            foreach ( DataRow item in signDate )
            {
                table.LoadDataRow( new object[]
                {                       
                     Convert.ToInt32(item["CMPLCODE"] ),
                     string.Empty,
                     Convert.ToInt32(item["SIGNNUM"]), 
                     Convert.ToInt32(item["SIGNER"]),
                     Convert.ToString( item["SIGNERKINDNAME_HD"] ),
                     1,
                     Convert.ToString( item["SIGNERDRFO"] ),
                     Convert.ToString( item["SIGNERNAME"] ),
                     Convert.ToString( item["SIGNERDEPT"] ),
                     string.Empty,
                      Convert.ToString( item["SIGNLEVEL"] ) 
                }, true );
            }
            return table;
        }

        /// <summary>
        /// Enables the edit tool only when the selected row is a signer row, which is the same test
        /// that EditNode uses.
        /// </summary>
        private void UpdateMenu()
        {
           
            object[] rows = GridController.GetSelectedRows( ugSign, false );

            bool editOn = rows != null && rows.Length > 0 && ( ( UltraGridRow ) rows[0] ).Band.ParentBand != null;
            this.tbMgr.Tools["edit_rec"].SharedProps.Enabled = editOn;
        }

       

        /// <summary>
        /// Rebuilds a subsystem's signer rows from the set now stored in DEFCMPL. It first removes
        /// all the subsystem's SIGN rows, then adds rows for each position from matching
        /// certificates. The signer rows stay empty if the set is 0, if no certificates can be
        /// found, or if the subsystem has no default sets.
        /// </summary>
        private void ReloadChildRows( UltraGridRow parentGridRow )
        {

            DataRow parentRow = ( ( DataRowView ) parentGridRow.ListObject ).Row;
            DataTable dtblSIGN = ( ( DataSet ) ugSign.DataSource ).Tables["SIGN"];
            ZFormPartSubSys indexOfNode = ( ZFormPartSubSys )Enum.Parse( typeof( ZFormPartSubSys ), parentRow["CMPLCODE"].ToString() );

            List<DataRow> deleteRows = new List<DataRow>();
            for ( int i = 0; i < dtblSIGN.Rows.Count; i++ )
            {
                if ( Convert.ToInt32( dtblSIGN.Rows[i]["CMPLCODE"] ) == ( int ) indexOfNode )
                {
                    deleteRows.Add( dtblSIGN.Rows[i] );
                }
            }
            foreach ( DataRow removeRow in deleteRows )
            {
                dtblSIGN.Rows.Remove( removeRow );
            }
            // Commits the removal before any early return, so a subsystem set to "not used" is
            // left with no signer rows.
            dtblSIGN.AcceptChanges();
            object item = parentRow["DEFCMPL"];
            int selected = Convert.ToInt32(item);
            if ( selected == 0 )
                return;

            CertDS.CERTIFDataTable cert = this._Certif;
            if ( cert == null )
            {
                // With no certificate table from Init, the organisation's signing certificates are
                // loaded. If that also returns null, the group stays empty.
                cert = MELVILIAEnvironment.GetObject<ZvitInterface.ICert>().GetOrgCertReestr( _IdOrg,
                                                                               ZvitInterface.CertAppointment.SignCert );
                if ( cert == null )
                    return;
            }

            DefSignCmpl[] defValues;
            if ( !this._DefCmpl.TryGetValue( indexOfNode, out defValues ) )
                return;
            // Default position names for each DocSignState. A state with no entry gets an empty
            // name.
            Dictionary<DocSignState, string> rowName = MELVILIAEnvironment.GetObject<ZvitInterface.ISignSettings>   ().GetSignerDefNames();

            // Positions are numbered from 1 in the order of the set's Signers, and this number
            // becomes SIGNNUM.
            int index = 1;
            // selected - 1 reverses the j + 1 stored in DEFCMPL. Example: DEFCMPL 2 uses
            // defValues[1].
            foreach ( DocSignState item1 in defValues[selected-1].Signers )
            {
                string signLevelName;
                if ( !rowName.TryGetValue( item1, out signLevelName ) )
                    signLevelName = string.Empty;
                // For rdelv, the first two positions get fixed names in place of the default ones.
                if ( indexOfNode == ZFormPartSubSys.rdelv )
                {
                    if ( index == 1 )
                        signLevelName = "Перша відповідальна особа";
                    if ( index == 2 )
                        signLevelName = "Друга відповідальна особа";
                }

                // Stays true until a certificate row is added for this position. It both limits
                // the position name to the first row and decides whether an empty placeholder row
                // is needed.
                bool isSigner = true;
                HashSet<Tuple<string, string>> seenHolders = new HashSet<Tuple<string, string>>();
               
                // The plain signer state always gets exactly one row with no certificate details,
                // whatever certificates exist.
                if ( item1 == DocSignState.signer )
                {
                    dtblSIGN.LoadDataRow( new object[]
                    {
                        ( int )indexOfNode,
                        index, // номер подписавантов  ( "Первый или второй" )
                        ( int )item1,
                        signLevelName,
                        signLevelName,
                        null, //Наименование ЭСК. Если подписант не с ЭСК - пусто.
                        null//ИНДА подписанта 	
                    }, true );
                }
                else
                {
                    DataView view = new DataView( cert );
                    // Certificates with the highest FORCRYPT come first, so when two share the
                    // same DRFO and department, the first one by this order is the one kept.
                    view.Sort = "FORCRYPT DESC";

                    foreach ( DataRowView rw in view )
                    {
                        CertDS.CERTIFRow crow = rw.Row as CertDS.CERTIFRow;
                        // Skips certificates that are explicitly marked FORSIGN 0. Certificates
                        // with no FORSIGN value are still considered.
                        if ( !crow.IsFORSIGNNull() && crow.FORSIGN == 0 )
                            continue;
                        // A certificate is used for the position whose DocSignState code equals
                        // its SIGNLEVEL.
                        if ( crow.SIGNLEVEL == ( int ) item1 )
                        {
                            string group = crow.IsISNAMENull() ? string.Empty : crow.ISNAME;
                            string drfo = crow.IsDRFONull() ? string.Empty : crow.DRFO;
                            string dept = crow.IsDEPTNull() ? string.Empty : crow.DEPT;
                            // A certificate adds a row only if its DRFO and DEPT pair has not been
                            // added for this position yet. The view is ordered by FORCRYPT only.
                            if ( seenHolders.Add( Tuple.Create( drfo, dept ) ) )
                            {
                                dtblSIGN.LoadDataRow( new object[]
                                {
                                    ( int )indexOfNode,
                                    index, // номер подписавантов  ( "Первый или второй" )
                                    ( int )item1,
                                    signLevelName,
                                    isSigner ? signLevelName : string.Empty,
                                    group, //Наименование ЭСК. Если подписант не с ЭСК - пусто.
                                    drfo,//ИНДА подписанта 	
                                    dept//Отдел
                                }, true );

                                isSigner = false;
                            }
                        }
                    }
                    // No certificate matched, so one row with empty person fields keeps the
                    // position visible and editable.
                    if ( isSigner )
                    {
                        dtblSIGN.LoadDataRow( new object[]
                        {
                            ( int )indexOfNode,
                            index, // номер подписавантов  ( "Первый или второй" )
                            ( int )item1,
                            signLevelName,
                            signLevelName,
                            string.Empty, //Наименование ЭСК. Если подписант не с ЭСК - пусто.
                            string.Empty,//ИНДА подписанта 	
                            string.Empty//Отдел
                        }, true );
                    }
                }

                index++;
            }
            // Commits the rebuilt rows, like the initial load.
            dtblSIGN.AcceptChanges();
        }
     

        void tbMgr_ToolClick( object sender, ToolClickEventArgs e )
        {
            // Only the edit_rec key is handled. Other tool keys fall through and do nothing.
            switch ( e.Tool.Key )
            {
                case "edit_rec":
                    EditCurNode();                        
                    break;
            }
        }

        /// <summary>
        /// Инициализация строк для 0 и 1 бэнда.
        /// Для 0 - субсистема, 1 - подписант
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugSign_InitializeRow( object sender, InitializeRowEventArgs e )
        {
            // Band 0 holds subsystem rows and every other band holds signer rows.
            if ( e.Row.Band.Index == 0 )
            {
                ugSign_InitializeRow_Band0( sender, e );
            }
            else
            {
                ugSign_InitializeRow_Band1( sender, e );
            }
        }

        /// <summary>
        /// Once per subsystem, builds the dropdown of default sets for its row: item 0 is "not
        /// used", then each allowed set under its j + 1 value. It also shows the current choice's
        /// text and colours the cell red when the set is 0.
        /// </summary>
        private void ugSign_InitializeRow_Band0( object sender, InitializeRowEventArgs e )
        {
            if ( e.Row.Band.Index != 0 )
                return;

            // The lock stops the DEFCMPLNAME write below from reaching ugSign_AfterCellUpdate and
            // rebuilding the signer rows.
            _LockCellUpdateEvent++;
            try
            {
                ZFormPartSubSys indexOfNode = ( ZFormPartSubSys ) Enum.Parse( typeof ( ZFormPartSubSys ), e.Row.Cells["CMPLCODE"].Value.ToString() );

                DefSignCmpl[] defValues;
                if ( _DefCmpl.TryGetValue( indexOfNode, out defValues ) )
                {
                    // InitializeRow can fire again for the same row when its data changes. This
                    // check keeps a second value list from being created and attached to the row.
                    if ( !_AlreadyInitializedValueListForSubsystems.Contains( indexOfNode ) )
                    {
                        #region Dropdown значений для колонки DEFCMPL

                        // Item 0 is always present, so a subsystem with default sets can always be
                        // set to "not used".
                        ValueList vl = ugSign.DisplayLayout.ValueLists.Add();

                        vl.ValueListItems.Add( 0, "Не використовується" ).Appearance.ForeColor = Color.Red;
                        for ( int j = 0; j < defValues.Length; j++ )
                        {
                            DefSignCmpl valuesitem = defValues[j];
                            if ( valuesitem.IsJur == null || valuesitem.IsJur.Value == _IsOrgJur )
                            {
                                //Пропускаем наборы, одним из подписантов которого является корп. ключ, если таковой отсуствут.
                                if ( valuesitem.Signers != null && valuesitem.Signers.Length == 1 &&
                                    valuesitem.Signers[0] == DocSignState.corp )
                                {
                                    // Skips the set when there is no main window.
                                    if ( ZvitClientInterface.Client.Globals.MainWindow == null )
                                        continue;
                                    ZvitInterface.ExeCryptor.LicInfo lic = ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo;
                                    if ( lic == null || lic.CorpKeys == null ||
                                        lic.CorpKeys.Count == 0 )
                                        continue;
                                }

                                // Uses j + 1 rather than the item's position in the list, so
                                // skipped sets leave gaps. Example: for a non-legal organisation
                                // with sets [legal-only, B, C], the items are 0, 2 and 3, which
                                // still map back to defValues through selected - 1.
                                vl.ValueListItems.Add( j + 1, valuesitem.Name );
                            }
                        }
                        // Makes the dropdown tall enough to show every item without scrolling.
                        vl.MaxDropDownItems = vl.ValueListItems.Count;
                        // Both cells share the list. DEFCMPLNAME shows the display text, while its
                        // value stays the set number.
                        e.Row.Cells["DEFCMPL"].ValueList = vl;
                        e.Row.Cells["DEFCMPLNAME"].ValueList = vl;
                        int rowValue = Convert.ToInt32(e.Row.Cells["DEFCMPL"].Value);
                        // If DEFCMPL holds a number the list does not contain, DEFCMPLNAME keeps
                        // its previous value, which is null for freshly loaded rows.
                        ValueListItem item = vl.FindByDataValue( rowValue );
                        if ( item != null )
                        {
                            e.Row.Cells["DEFCMPLNAME"].Value = item.DisplayText;
                        }

                        #endregion

                        _AlreadyInitializedValueListForSubsystems.Add( indexOfNode );
                    }
                }


                e.Row.Expanded = true;
                // Only a real 0 turns the text red. A DBNull DEFCMPL is shown in black.
                bool e1 = e.Row.Cells["DEFCMPL"].Value != DBNull.Value && Convert.ToInt32( e.Row.Cells["DEFCMPL"].Value ) == 0;
                e.Row.Cells["DEFCMPLNAME"].Appearance.ForeColor = e1 ? Color.Red : Color.Black;
                e.Row.Cells["DEFCMPLNAME"].ActiveAppearance.ForeColor = e1 ? Color.Red : Color.Black;
            }
            finally
            {
                _LockCellUpdateEvent--;
            }
        }

        /// <summary>
        /// Gives the dots edit button only to rows with a position name, which are the first row of
        /// each signer group. The other rows show no button.
        /// </summary>
        private void ugSign_InitializeRow_Band1( object sender, InitializeRowEventArgs e )
        {
            _LockCellUpdateEvent++;

            try
            {
                if ( string.IsNullOrEmpty( Convert.ToString( e.Row.Cells["SIGNERKINDNAME"].Value ) ) )
                {
                    e.Row.Cells["SIGNERKINDNAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                }
                else
                {
                    e.Row.Cells["SIGNERKINDNAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                }
            }
            finally
            {
                _LockCellUpdateEvent--;
            }
        }

        /// <summary>
        /// Reacts only to a user change of DEFCMPLNAME on a subsystem row while no code path holds
        /// the lock.
        /// </summary>
        private void ugSign_AfterCellUpdate( object sender, CellEventArgs e )
        {
            if ( _LockCellUpdateEvent != 0 )
                return;

            if ( e.Cell.Band.Index != 0 )
                return;

            if ( e.Cell.Column.Key != "DEFCMPLNAME" )
                return;

            // Taking the lock keeps the DEFCMPL write and the row rebuild from raising this
            // handler again.
            _LockCellUpdateEvent++;
            try
            {
                // The dropdown cell holds the set number, not its text, so it is converted and
                // copied into DEFCMPL for ReloadChildRows.
                e.Cell.Row.Cells["DEFCMPL"].Value = Convert.ToInt32( e.Cell.Value );
                ReloadChildRows( e.Cell.Row );
            }
            finally
            {
                _LockCellUpdateEvent--;
            }
        }



        /// <summary>
        /// Commits the row as soon as the dropdown closes, so the chosen set is written to the
        /// cell, and the signer rows are rebuilt, without waiting for the user to leave the row.
        /// </summary>
        private void ugSign_AfterCellListCloseUp( object sender, CellEventArgs e )
        {
            ugSign.PerformAction( UltraGridAction.CommitRow );
        }

        private void ugSign_AfterCellActivate( object sender, EventArgs e )
        {
            UpdateMenu();
        }

        private void ugSign_AfterRowActivate( object sender, EventArgs e )
        {
            UpdateMenu();

        }
        #region Код лицензии

        /// <summary>
        /// Asks the protection service which modules are enabled for the current firm and turns on
        /// the matching flags. Flags that were already true stay true.
        /// </summary>
        private void LoadLicSubSystems()
        {
            List<int> licSubSystems = MELVILIAEnvironment.GetObject<IProtect>().GetEnabledModules(
            ZvitClientInterface.Client.Globals.CurrentFirm );

            if ( licSubSystems.Contains( ( int ) PrgIniLicence.VATRet ) )
                isVATRet = true;

            if ( licSubSystems.Contains( ( int ) PrgIniLicence.NBU2GNAU ) )
                isNbu2Gnau = true;

            if ( licSubSystems.Contains( ( int ) PrgIniLicence.BankIncomeError ) )
                isBankInc = true;

            if ( licSubSystems.Contains( ( int)PrgIniLicence.RestSign ) )
                isSevOvv = true;
        }

        /// <summary>
        /// Returns true when a subsystem needs a licence flag that is not set. Example: trl with
        /// isVATRet false returns true, so that subsystem is left out of the grid, the checks and
        /// the saved settings. Subsystems other than the four listed are always allowed.
        /// </summary>
        private bool IsNoLicAccess( ZFormPartSubSys subSys )
        {
            if ( subSys == ZFormPartSubSys.rdelv && !isNbu2Gnau )
                return true;
            if ( subSys == ZFormPartSubSys.clBankIncome && !isBankInc )
                return true;
            if ( subSys == ZFormPartSubSys.trl && !isVATRet )
                return true;
            if ( subSys == ZFormPartSubSys.sev_ovv && !isSevOvv)
                return true;
            return false;
        }

        private void ugSign_InitializeLayout( object sender, InitializeLayoutEventArgs e )
        {
            // The position-name column shows its dots button on every row and uses the
            // dotsGridButton image. Its cells are disabled and clicking them selects the row.
            UltraGridColumn columnSIGNERKINDNAME = e.Layout.Bands[1].Columns["SIGNERKINDNAME"];
            columnSIGNERKINDNAME.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            columnSIGNERKINDNAME.CellActivation = Activation.Disabled;
            Infragistics.Win.Appearance appDots = new Infragistics.Win.Appearance();
            {
                appDots.Image = Resources.dotsGridButton;
                appDots.ImageHAlign = HAlign.Center;
                appDots.ImageVAlign = VAlign.Middle;
                columnSIGNERKINDNAME.CellButtonAppearance = appDots;
            }

            columnSIGNERKINDNAME.CellClickAction = CellClickAction.RowSelect;
        }

        private void ugSign_ClickCellButton( object sender, CellEventArgs e )
        {
            // Only signer rows open the edit dialog. Buttons on subsystem rows do nothing here.
            if ( e.Cell.Column.Band.Index == 1 ) // band 0 -- subsystems, band 1 -- signers
            {
                EditNode( e.Cell.Row );
            }
        }

        private void ugSign_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            // Ctrl+Alt+L logs the conversion of old sign settings for the current firm, reloads
            // all of that firm's settings and runs Init again. The current firm and its legal
            // status replace _IdOrg and _IsOrgJur, while _Certif is kept.
            if ( e.Alt && e.Control && e.KeyCode == Keys.L )
            {
                MELVILIAEnvironment.GetObject<ZvitInterface.RTFDoc.IRTFSignSettings>().LogConvertOldSignSettings(
                                ZvitClientInterface.Client.Globals.CurrentFirm );

                var tbl = MELVILIAEnvironment.GetObject<ZvitInterface.ISignSettings>().GetAllSettings(
                                ZvitClientInterface.Client.Globals.CurrentFirm );
                Init( ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.IsCurrFirmJur, tbl, _Certif );
            }
        }

     
        #endregion

        protected override void Dispose( bool disposing )
        {
            // Disposing the container also disposes tbMgr and the binding source, which were
            // created with it.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the toolbar manager and the grid and sets their design-time layout. It also
        /// defines the columns of both bands, which LoadGrid's data source later fills, and
        /// connects the grid and toolbar events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar( "UltraToolbar1" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "edit_rec" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "edit_rec" );
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "btSwitchRTFCmpl" );
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand( "Band 0", -1 );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "CMPLCODE" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "CMPLNAME" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "DEFCMPL" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "DEFCMPLNAME" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Band 1" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "SORTORDER", 0 );
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand( "Band 1", -1 );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "SIGNNUM" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "SIGNER" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "SIGNERKINDNAME" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "SIGNERNAME" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "CMPLCODE" );
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._UCSignSettings_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
            this._UCSignSettings_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSignSettings_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCSignSettings_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ugSign = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.allSettingsBindingSource = new System.Windows.Forms.BindingSource( this.components );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.tbMgr ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ugSign ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.allSettingsBindingSource ) ).BeginInit();
            this.SuspendLayout();
            // 
            // _UCSignSettings_Toolbars_Dock_Area_Left
            // 
            this._UCSignSettings_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSignSettings_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCSignSettings_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCSignSettings_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSignSettings_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point( 0, 35 );
            this._UCSignSettings_Toolbars_Dock_Area_Left.Name = "_UCSignSettings_Toolbars_Dock_Area_Left";
            this._UCSignSettings_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size( 0, 397 );
            this._UCSignSettings_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
            // 
            // tbMgr
            // 
            this.tbMgr.DesignerFlags = 1;
            this.tbMgr.DockWithinContainer = this;
            this.tbMgr.ImageSizeSmall = new System.Drawing.Size( 24, 24 );
            this.tbMgr.LockToolbars = true;
            this.tbMgr.ShowFullMenusDelay = 500;
            this.tbMgr.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1} );
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbMgr.Toolbars.AddRange( new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1} );
            appearance1.Image = global::EvreTix.Properties.Resources.docedit_1;
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool2.SharedPropsInternal.Caption = "Змінити";
            appearance2.Image = global::EvreTix.Properties.Resources.item98;
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool3.SharedPropsInternal.Caption = "Відображення спеціалізованих комплектів підписання первинних документів";
            this.tbMgr.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3} );
            this.tbMgr.Visible = false;
            this.tbMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.tbMgr_ToolClick );
            // 
            // _UCSignSettings_Toolbars_Dock_Area_Right
            // 
            this._UCSignSettings_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSignSettings_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCSignSettings_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCSignSettings_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSignSettings_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point( 756, 35 );
            this._UCSignSettings_Toolbars_Dock_Area_Right.Name = "_UCSignSettings_Toolbars_Dock_Area_Right";
            this._UCSignSettings_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size( 0, 397 );
            this._UCSignSettings_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
            // 
            // _UCSignSettings_Toolbars_Dock_Area_Top
            // 
            this._UCSignSettings_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSignSettings_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCSignSettings_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCSignSettings_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSignSettings_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point( 0, 0 );
            this._UCSignSettings_Toolbars_Dock_Area_Top.Name = "_UCSignSettings_Toolbars_Dock_Area_Top";
            this._UCSignSettings_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size( 756, 35 );
            this._UCSignSettings_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
            // 
            // _UCSignSettings_Toolbars_Dock_Area_Bottom
            // 
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point( 0, 432 );
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.Name = "_UCSignSettings_Toolbars_Dock_Area_Bottom";
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size( 756, 0 );
            this._UCSignSettings_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
            // 
            // ugSign
            // 
            this.ugSign.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 245;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 573;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn3.Width = 321;
            ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn4.Width = 162;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.DataType = typeof( short );
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridBand1.Columns.AddRange( new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6} );
            ultraGridBand1.Indentation = 0;
            appearance3.BackColor = System.Drawing.Color.PaleGreen;
            ultraGridBand1.Override.RowAppearance = appearance3;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 250;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 124;
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Width = 126;
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Width = 626;
            ultraGridColumn11.Header.VisiblePosition = 4;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 211;
            ultraGridBand2.Columns.AddRange( new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11} );
            ultraGridBand2.Indentation = 4;
            this.ugSign.DisplayLayout.BandsSerializer.Add( ultraGridBand1 );
            this.ugSign.DisplayLayout.BandsSerializer.Add( ultraGridBand2 );
            this.ugSign.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugSign.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugSign.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.ugSign.DisplayLayout.InterBandSpacing = 4;
            this.ugSign.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugSign.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSign.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSign.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ugSign.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.ugSign.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugSign.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugSign.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this.ugSign.DisplayLayout.Override.BorderStyleSpecialRowSeparator = Infragistics.Win.UIElementBorderStyle.None;
            this.ugSign.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugSign.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
            this.ugSign.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ugSign.DisplayLayout.Override.RowAppearance = appearance4;
            this.ugSign.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this.ugSign.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.ugSign.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugSign.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugSign.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugSign.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugSign.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugSign.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugSign.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSign.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 204 ) ) );
            this.ugSign.Location = new System.Drawing.Point( 0, 35 );
            this.ugSign.Name = "ugSign";
            this.ugSign.Size = new System.Drawing.Size( 756, 397 );
            this.ugSign.TabIndex = 5;
            this.ugSign.Text = "ultraGrid1";
            this.ugSign.AfterCellActivate += new System.EventHandler( this.ugSign_AfterCellActivate );
            this.ugSign.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler( this.ugSign_AfterCellUpdate );
            this.ugSign.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler( this.ugSign_InitializeLayout );
            this.ugSign.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler( this.ugSign_InitializeRow );
            this.ugSign.AfterRowActivate += new System.EventHandler( this.ugSign_AfterRowActivate );
            this.ugSign.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler( this.ugSign_ClickCellButton );
            this.ugSign.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler( this.ugSign_AfterCellListCloseUp );
            this.ugSign.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ugSign_KeyDown );
            // 
            // allSettingsBindingSource
            // 
            this.allSettingsBindingSource.DataMember = "AllSettings";
            this.allSettingsBindingSource.DataSource = typeof( ZvitData.SignSetDS );
            // 
            // UCSignSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.ugSign );
            this.Controls.Add( this._UCSignSettings_Toolbars_Dock_Area_Left );
            this.Controls.Add( this._UCSignSettings_Toolbars_Dock_Area_Right );
            this.Controls.Add( this._UCSignSettings_Toolbars_Dock_Area_Bottom );
            this.Controls.Add( this._UCSignSettings_Toolbars_Dock_Area_Top );
            this.Name = "UCSignSettings";
            this.Size = new System.Drawing.Size( 756, 432 );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.tbMgr ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.ugSign ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.allSettingsBindingSource ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        /// <summary>
        /// Base of a small node hierarchy that only records which kind of node it is.
        /// </summary>
        private class NodeDataBase
        {
            public NodeKind Kind;

            public NodeDataBase( NodeKind kind )
            {
                Kind = kind;
            }
        }

        /// <summary>
        /// Holds a subsystem's code and name.
        /// </summary>
        private class NodeDataCmpl : NodeDataBase
        {
            public int HBSignsCode;
            public string HBSignsName;

            public NodeDataCmpl( NodeKind kind, int hbSignsCode, string hbSignsName ) : base( kind )
            {
                HBSignsCode = hbSignsCode;
                HBSignsName = hbSignsName;
            }
        }

        /// <summary>
        /// Holds a position's number, signer code, name and enabled value, as in the AllSettings
        /// columns NUM, CMPLSIGNERCODE, CMPLSIGNERNAME and ENABLED.
        /// </summary>
        private class NodeDataNum : NodeDataBase
        {
            public int Num;
            public int CmplSignerCode;
            public string CmplSignerName;
            public int Enabled;

            public NodeDataNum( NodeKind kind, int num, int cmplSignerCode, string cmplSignerName, int enabled ) : base( kind )
            {
                Num = num;
                CmplSignerCode = cmplSignerCode;
                CmplSignerName = cmplSignerName;
                Enabled = enabled;
            }
        }

        /// <summary>
        /// Holds one person's DRFO, name and department.
        /// </summary>
        private class NodeDataSigner : NodeDataBase
        {
            public string SignerDRFO;
            public string SignerName;
            public string SignerDEPT;

            public NodeDataSigner( NodeKind kind, string signerDRFO, string signerName, string signerDEPT ) : base( kind )
            {
                SignerDRFO = signerDRFO;
                SignerName = signerName;
                SignerDEPT = signerDEPT;
            }
        }

        /// <summary>
        /// Matches the three node classes: subsystem, position and signer.
        /// </summary>
        private enum NodeKind
        {
            Cmpl = 0,
            Num = 1,
            Signer = 2,
        }
    }
}
