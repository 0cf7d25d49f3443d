/*
 * Shows a read-only grid of partner history rows (start and end time, agreement number, code,
 * name, branch) for the current firm over a period, hosted as a tab of the main window. Run reuses
 * or creates the tab, stores the period bounds and calls Init, which refills the typed dataset
 * table that the grid is bound to through its default view. UpdateMenu turns on the main window's
 * export and print tools, and the handlers print the grid, export it to Excel, or build an RTF
 * document with TX Text Control. The RTF document holds a caption, firm and period lines, and a
 * table of the visible columns in on-screen order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using Infragistics.Win;
using Infragistics.Win.Misc;
using HorizontalAlignment = TXTextControl.HorizontalAlignment;

namespace EvreTix.Spr.Partner
{
    [ SuppressMessage( "Microsoft.MaintainabilityRules", "SA1407" ) ]
    public class UCPartnerDFRep : UserControl, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// Period bounds, set by Run before each Init; DateTime.MinValue shows as a dash in the
        /// labels, but printing and the RTF export format the value as it is.
        /// </summary>
        private DateTime _DtStart;
        private DateTime _DtEnd;

        public UCPartnerDFRep( )
        {
            InitializeComponent( );

            // Sends the editor values of the DOGNUM column through HistDataFilter.
            ugPtnHistory.DisplayLayout.Bands[ 0 ].Columns[ "DOGNUM" ].Editor.DataFilter = new HistDataFilter( );
            // The designer gives DTEND an ascending sort indicator; clearing it leaves row order
            // to the view sort on the next line: DTSTART, then EDRPOU.
            ugPtnHistory.DisplayLayout.Bands[ 0 ].ResetSortedColumns( );
            _PartnerDS.PARTNDFHIST.DefaultView.Sort = "DTSTART ASC, EDRPOU ASC";

            // The thin strip at the top takes the DocFlow subsystem colour.
            zvitColorLabel1.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor( SubSystems.DocFlow );
        }

        /// <summary>
        /// Reuses the first open tab of this type, so repeated calls refresh one tab rather than
        /// opening new ones. The period fields must be set before Init, because Init reads them.
        /// </summary>
        public static void Run( DateTime dtStart, DateTime dtEnd )
        {
            UCPartnerDFRep _ucBRMRep = null;

            foreach( var ucTemp in Client.Globals.MainWindow.TabUserControls )
            {
                _ucBRMRep = ucTemp as UCPartnerDFRep;
                if( _ucBRMRep != null )
                    break;
            }

            if( _ucBRMRep == null )
            {
                _ucBRMRep = new UCPartnerDFRep( );
                Client.Globals.MainWindow.LinkControl( _ucBRMRep );
            }

            _ucBRMRep._DtStart = dtStart;
            _ucBRMRep._DtEnd = dtEnd;

            _ucBRMRep.Init( );
            Client.Globals.MainWindow.ActivateControl( _ucBRMRep );
        }

        private void Init( )
        {
            // Clear before Merge makes the new result replace the rows of the previous call rather
            // than join them.
            var dsTmp = ObjHelper.GetPartner.GetPartnerDfHistory( Client.Globals.CurrentFirm, _DtStart, _DtEnd );

            _PartnerDS.PARTNDFHIST.Clear( );
            _PartnerDS.PARTNDFHIST.Merge( dsTmp.PARTNDFHIST );

            if( _DtStart == DateTime.MinValue )
                ulDtStart.Text = "—";
            else
                ulDtStart.Text = _DtStart.ToString( "dd.MM.yyyy" );

            if( _DtEnd == DateTime.MinValue )
                ulDtEnd.Text = "—";
            else
                ulDtEnd.Text = _DtEnd.ToString( "dd.MM.yyyy" );
        }

        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );
            // The panel keeps its designed width and is centred across the control. For example, a
            // width of 1100 and a panel of 1046 give X = 27, and a control narrower than the panel
            // gives a negative X.
            pnlGrid.Height = Height;
            pnlGrid.Location = new Point( ( Width - pnlGrid.Width ) / 2, pnlGrid.Location.Y );
        }

        /// <summary>
        /// The tab can always be closed; there is nothing unsaved to ask about.
        /// </summary>
        public bool CloseQuery( )
        {
            return true;
        }

        /// <summary>
        /// Fixed title; assignments are ignored.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Протокол заборони на відправку";
            }
            set
            {
            }
        }

        /// <summary>
        /// Tools the main window lacks come back null and are skipped.
        /// </summary>
        public void UpdateMenu( )
        {
            ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName( "exportExcel" );

            if( tool != null )
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName( "exportRst" );

            if( tool != null )
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName( "exportRTF" );

            if( tool != null )
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetMenuItemByName( "print" );

            if( tool != null )
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;
        }

        public void RefreshView( )
        {
            Init( );
        }

        private void print_Execute( ToolBase tool )
        {
            PrintGrid( );
        }

        /// <summary>
        /// The print header copies the on-screen title, the period captions and their font, so the
        /// printout matches the panel above the grid.
        /// </summary>
        private void PrintGrid( )
        {
            try
            {
                var gPrnDoc = new GridPrintDocument( );
                gPrnDoc.HeaderCaption = ultraLabel1.Text;
                gPrnDoc.RangeStartCaption = ultraLabel2.Text;
                gPrnDoc.RangeEndCaption = ultraLabel5.Text;
                gPrnDoc.FontSize = ultraLabel5.Font.Size;
                gPrnDoc.CaptFontFamily = ultraLabel5.Font.FontFamily;
                gPrnDoc.DtStart = _DtStart;
                gPrnDoc.DtEnd = _DtEnd;

                gPrnDoc.DefaultPageSettings.Landscape = true;
                // Margins are in hundredths of an inch, so about 0.1 inch on each side.
                gPrnDoc.DefaultPageSettings.Margins = new Margins( 10, 10, 10, 10 );
                gPrnDoc.Header.Height = DPIUtil.RD( 80 );

                var prnDialog = new PrintDialog( );
                prnDialog.UseEXDialog = true;
                prnDialog.Document = gPrnDoc;
                prnDialog.AllowCurrentPage = true;
                prnDialog.AllowSomePages = true;

                if( prnDialog.ShowDialog( ) == DialogResult.OK )
                {
                    // The chosen printer settings and the grid are attached only after OK; Cancel
                    // prints nothing. Any exception in this method is shown in a message box.
                    gPrnDoc.PrinterSettings = prnDialog.PrinterSettings;
                    gPrnDoc.RowProperties = RowPropertyCategories.All;
                    gPrnDoc.Grid = ugPtnHistory;

                    gPrnDoc.Print( );
                }
            }
            catch( Exception exc )
            {
                MsgBox.Show( "Під час друку виникла помилка\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void exportExcel_Execute( ToolBase tool )
        {
            new ExportUltraGridToExcel( ugPtnHistory ).Export( );
        }

        private void exportRTF_Execute( ToolBase tool )
        {
            var sfd = new SaveFileDialog( );
            sfd.Filter = "RTF Document (*.rtf)|*.rtf";

            // The suggested name joins the firm code with the start and end dates, in the form
            // code_dd.MM.yyyy-dd.MM.yyyy.rtf.
            var fileName = Client.Globals.CurrentFirmEDRPOU + "_" +
                           _DtStart.ToString( "dd.MM.yyyy" ) + "-" + _DtEnd.ToString( "dd.MM.yyyy" ) + ".rtf";

            sfd.FileName = fileName;

            if( sfd.ShowDialog( ) != DialogResult.OK )
                return;

            if( sfd.FileName.Length == 0 )
                return;

            // Table id passed to Tables.Add and then to GetItem; both uses must stay the same
            // number.
            int tabIdx = 11;

            var txText = new TextControl( );
            txText.CreateControl( );
            txText.PageUnit = MeasuringUnit.Millimeter;
            txText.PageSize = new PageSize( 210, 297 );

            // TextField.Start is 1-based and Select is 0-based, hence the "- 1". The caption is
            // centred and its font size multiplied by 1.5 and truncated, so 200 becomes 300.
            var tf = new TextField( Caption );
            txText.Lines.GetItem( txText.InputPosition.TextPosition );
            tf.Editable = false;
            txText.TextFields.Add( tf );
            txText.Select( tf.Start - 1, tf.Length );
            int savedFontSize = txText.Selection.FontSize;
            txText.Selection.FontSize = (int)( savedFontSize * 1.5f );
            txText.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            // Puts the selection just past the caption field so the newlines go after it and not
            // into it; left alignment and the saved size then apply to the text that follows.
            txText.Select( tf.Start + tf.Length - 1, 1 );
            txText.Selection.Text = "\n\n";
            txText.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            txText.Selection.FontSize = savedFontSize;

            AddTxTextPair( txText, "Звіт організації:", Client.Globals.CurrentFirmName );
            AddTxTextPair( txText, "ЄДРПОУ організації:", Client.Globals.CurrentFirmEDRPOU );
            // A null value writes the label alone, as a heading for the two date lines.
            AddTxTextPair( txText, "Звіт за період:", null );
            AddTxTextPair( txText, "Дата початку періоду:", _DtStart.ToString( "dd.MM.yyyy" ) );
            AddTxTextPair( txText, "Дата закінчення періоду:", _DtEnd.ToString( "dd.MM.yyyy" ) );

            txText.Selection.Text = "\n\n";

            var lstGridCols = new List<UltraGridColumn>( );

            // Hidden columns such as IDPARTNER are left out, and sorting by VisiblePosition gives
            // the table the on-screen column order, not the band's order.
            foreach( UltraGridColumn col in ugPtnHistory.DisplayLayout.Bands[ 0 ].Columns )
            {
                if( col.Hidden == true )
                    continue;

                lstGridCols.Add( col );
            }

            lstGridCols.Sort( UltraColCompareByPos );

            // One extra row holds the column captions. Cell indexes are 1-based (row, column), so
            // data starts at row 2.
            txText.Tables.Add( ugPtnHistory.Rows.Count + 1, lstGridCols.Count, tabIdx );
            var table = txText.Tables.GetItem( tabIdx );

            TableCell tableCell;
            int i = 0;

            foreach( UltraGridColumn col in lstGridCols )
            {
                tableCell = table.Cells.GetItem( 1, i + 1 );
                tableCell.Text = col.Header.Caption;
                i++;
            }

            int rowIdx = 2;

            foreach( UltraGridRow rd in ugPtnHistory.Rows )
            {
                if( rd.IsDataRow == false )
                    continue;

                i = 0;
                foreach( UltraGridColumn col in lstGridCols )
                {
                    tableCell = table.Cells.GetItem( rowIdx, i + 1 );
                    tableCell.Text = rd.Cells[ col ].Text;

                    // Each data cell's paragraph is set to justified alignment.
                    txText.Select( tableCell.Start - 1, tableCell.Length );
                    txText.Selection.ParagraphFormat = new ParagraphFormat( HorizontalAlignment.Justify );

                    i++;
                }

                rowIdx++;
            }

            // On every row the first column is halved and the second doubled, so 1000 and 1000
            // become 500 and 2000. In the designed order these columns are the row number and the
            // name.
            for( rowIdx = 1; rowIdx <= table.Rows.Count; rowIdx++ )
            {
                for( i = 1; i <= 2; i++ )
                {
                    tableCell = table.Cells.GetItem( rowIdx, i );
                    if( i == 1 )
                        tableCell.Width /= 2;
                    else
                        tableCell.Width *= 2;
                }
            }

            try
            {
                // A save error is reported, and the text control is disposed either way.
                txText.Save( sfd.FileName, StreamType.RichTextFormat );
            }
            catch( Exception exc )
            {
                MsgBox.Show( "Під час збереження виникла помилка\n" + exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

            txText.Dispose( );
            txText = null;
        }

        /// <summary>
        /// Writes a label field, two tabs and an optional value field, then bolds the last field
        /// added: the value if one is given, otherwise the label. Turning bold off just past that
        /// field before adding the newline keeps the next line from starting in bold.
        /// </summary>
        private void AddTxTextPair( TextControl txText, string fldDesc, string fldVal )
        {
            var tf = new TextField( fldDesc );

            txText.TextFields.Add( tf );
            txText.Select( tf.Start + tf.Length - 1, 1 );
            txText.Selection.Text = "\t" + "\t";

            if( fldVal != null )
            {
                tf = new TextField( fldVal );
                txText.TextFields.Add( tf );
            }

            txText.Select( tf.Start - 1, tf.Length );
            txText.Selection.Bold = true;

            txText.Select( tf.Start + tf.Length - 1, 1 );
            txText.Selection.Bold = false;
            txText.Selection.Text = "\n";
        }

        /// <summary>
        /// Orders columns by ascending VisiblePosition.
        /// </summary>
        private int UltraColCompareByPos( UltraGridColumn col1, UltraGridColumn col2 )
        {
            return col1.Header.VisiblePosition.CompareTo( col2.Header.VisiblePosition );
        }

        private void ugPtnHistory_InitializeRow( object sender, InitializeRowEventArgs e )
        {
            // Numbers each row from 1 by its visible index when the grid initializes it.
            e.Row.Cells[ "ppNUM" ].Value = e.Row.VisibleIndex + 1;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout. Column captions and VisiblePosition values set here decide the order
        /// and headers of the RTF table, and pnlGrid holds the title panel above the grid.
        /// </summary>
        private void InitializeComponent( )
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance( );
            UltraGridBand ultraGridBand1 = new UltraGridBand( "PARTNDFHIST", -1 );
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn( "DTSTART" );
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn( "DTEND", -1, null, 0, SortIndicator.Ascending, false );
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn( "DOGNUM" );
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn( "IDPARTNER" );
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn( "EDRPOU" );
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn( "SHORTNAME" );
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn( "DEPTCODE" );
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn( "ppNUM", 0 );
            Infragistics.Win.Appearance apPnlTitleLeft = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance apChildBandHeader = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance apColHeader = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance apTemplateAdd = new Infragistics.Win.Appearance( );
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance( );

            this.ugPtnHistory = new Infragistics.Win.UltraWinGrid.UltraGrid( );

            this._PartnerDS = new PartnerDS( );

            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel( );
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel( );
            this.ulDtEnd = new Infragistics.Win.Misc.UltraLabel( );
            this.ulDtStart = new Infragistics.Win.Misc.UltraLabel( );
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel( );
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel( );
            this.pnlGrid = new UltraPanel( );
            this.zvitColorLabel1 = new ZvitColorLabel( );
            ( (System.ComponentModel.ISupportInitialize)( this.ugPtnHistory ) ).BeginInit( );
            ( (System.ComponentModel.ISupportInitialize)( this._PartnerDS ) ).BeginInit( );
            this.ultraPanel1.ClientArea.SuspendLayout( );
            this.ultraPanel1.SuspendLayout( );
            this.pnlGrid.ClientArea.SuspendLayout( );
            this.pnlGrid.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // ugPtnHistory
            // 
            this.ugPtnHistory.DataSource = this._PartnerDS.PARTNDFHIST.DefaultView;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPtnHistory.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn1.Header.Caption = "Дата установки заборони";
            ultraGridColumn1.Header.VisiblePosition = 5;
            ultraGridColumn2.Format = "dd.MM.yyyy HH:mm";
            ultraGridColumn2.Header.Caption = "Дата зняття заборони";
            ultraGridColumn2.Header.VisiblePosition = 6;
            ultraGridColumn2.Width = 148;
            ultraGridColumn3.Header.Caption = "№ договору абонента";
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Код ЄДРПОУ абонента";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn6.Header.Caption = "Назва абонента";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 323;
            ultraGridColumn7.Header.Caption = "Філія";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn8.Header.Caption = "№ П/П";
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.MaxWidth = 70;
            ultraGridColumn8.MinWidth = 50;
            ultraGridColumn8.Width = 50;
            ultraGridBand1.Columns.AddRange( new object[ ] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8} );
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugPtnHistory.DisplayLayout.BandsSerializer.Add( ultraGridBand1 );
            this.ugPtnHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPtnHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            apPnlTitleLeft.BackColor = System.Drawing.SystemColors.ActiveBorder;
            apPnlTitleLeft.BackColor2 = System.Drawing.SystemColors.ControlDark;
            apPnlTitleLeft.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            apPnlTitleLeft.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPtnHistory.DisplayLayout.GroupByBox.Appearance = apPnlTitleLeft;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPtnHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.ugPtnHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPtnHistory.DisplayLayout.GroupByBox.Hidden = true;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPtnHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.ugPtnHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPtnHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPtnHistory.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPtnHistory.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.ugPtnHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPtnHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.ugPtnHistory.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPtnHistory.DisplayLayout.Override.CellAppearance = appearance36;
            this.ugPtnHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPtnHistory.DisplayLayout.Override.CellPadding = 0;
            apChildBandHeader.BackColor = System.Drawing.SystemColors.Control;
            apChildBandHeader.BackColor2 = System.Drawing.SystemColors.ControlDark;
            apChildBandHeader.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            apChildBandHeader.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            apChildBandHeader.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPtnHistory.DisplayLayout.Override.GroupByRowAppearance = apChildBandHeader;
            apColHeader.TextHAlignAsString = "Left";
            this.ugPtnHistory.DisplayLayout.Override.HeaderAppearance = apColHeader;
            this.ugPtnHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugPtnHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.ugPtnHistory.DisplayLayout.Override.RowAppearance = appearance52;
            this.ugPtnHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            apTemplateAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPtnHistory.DisplayLayout.Override.TemplateAddRowAppearance = apTemplateAdd;
            this.ugPtnHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPtnHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPtnHistory.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPtnHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPtnHistory.Location = new System.Drawing.Point( 0, 44 );
            this.ugPtnHistory.Name = "ugPtnHistory";
            this.ugPtnHistory.Size = new System.Drawing.Size( 1046, 437 );
            this.ugPtnHistory.TabIndex = 0;
            this.ugPtnHistory.Text = "ultraGrid1";
            this.ugPtnHistory.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler( this.ugPtnHistory_InitializeRow );
            // 
            // _PartnerDS
            // 
            this._PartnerDS.DataSetName = "PartnerDS";
            this._PartnerDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add( this.ultraLabel5 );
            this.ultraPanel1.ClientArea.Controls.Add( this.ulDtEnd );
            this.ultraPanel1.ClientArea.Controls.Add( this.ulDtStart );
            this.ultraPanel1.ClientArea.Controls.Add( this.ultraLabel2 );
            this.ultraPanel1.ClientArea.Controls.Add( this.ultraLabel1 );
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size( 1046, 44 );
            this.ultraPanel1.TabIndex = 1;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point( 559, 24 );
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size( 20, 17 );
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "до:";
            // 
            // ulDtEnd
            // 
            this.ulDtEnd.Location = new System.Drawing.Point( 585, 24 );
            this.ulDtEnd.Name = "ulDtEnd";
            this.ulDtEnd.Size = new System.Drawing.Size( 100, 14 );
            this.ulDtEnd.TabIndex = 3;
            this.ulDtEnd.Text = "end";
            // 
            // ulDtStart
            // 
            this.ulDtStart.Location = new System.Drawing.Point( 476, 24 );
            this.ulDtStart.Name = "ulDtStart";
            this.ulDtStart.Size = new System.Drawing.Size( 77, 14 );
            this.ulDtStart.TabIndex = 2;
            this.ulDtStart.Text = "strt";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point( 373, 24 );
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size( 100, 14 );
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "За період, від:";
            // 
            // ultraLabel1
            // 
            appearance54.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance54;
            this.ultraLabel1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ) );
            this.ultraLabel1.Location = new System.Drawing.Point( 359, 6 );
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size( 316, 16 );
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "ПРОТОКОЛ ЗАБОРОН НА ВІДПРАВКУ";
            // 
            // pnlGrid
            // 
            this.pnlGrid.ClientArea.Controls.Add( this.ugPtnHistory );
            this.pnlGrid.ClientArea.Controls.Add( this.ultraPanel1 );
            this.pnlGrid.Location = new System.Drawing.Point( 29, 3 );
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size( 1046, 481 );
            this.pnlGrid.TabIndex = 2;
            // 
            // zvitColorLabel1
            // 
            appearance51.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance51;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point( 0, 0 );
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size( 1100, 6 );
            this.zvitColorLabel1.TabIndex = 2;
            // 
            // UCPartnerDFRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.zvitColorLabel1 );
            this.Controls.Add( this.pnlGrid );
            this.Name = "UCPartnerDFRep";
            this.Size = new System.Drawing.Size( 1100, 524 );
            ( (System.ComponentModel.ISupportInitialize)( this.ugPtnHistory ) ).EndInit( );
            ( (System.ComponentModel.ISupportInitialize)( this._PartnerDS ) ).EndInit( );
            this.ultraPanel1.ClientArea.ResumeLayout( false );
            this.ultraPanel1.ResumeLayout( false );
            this.pnlGrid.ClientArea.ResumeLayout( false );
            this.pnlGrid.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        private System.ComponentModel.IContainer components;
        private UltraGrid ugPtnHistory;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraPanel pnlGrid;
        private UltraLabel ultraLabel5;
        private UltraLabel ulDtEnd;
        private UltraLabel ulDtStart;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Typed dataset; the default view of its PARTNDFHIST table is the grid's data source, and
        /// Init refills it.
        /// </summary>
        private PartnerDS _PartnerDS;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
    }
}
