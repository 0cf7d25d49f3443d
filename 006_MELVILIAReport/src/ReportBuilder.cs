/*
 * Turns a report schema's template rows into the flat list of ReportDataRow entries that is
 * rendered, each pairing a template row with the data-table row index it shows. BuildPagedReport
 * splits one data table across pages and repeats the MAIN rows on every page.
 * BuildGroupDetailReport walks the schema once and collects page header and footer rows by group
 * id into dictionaries the caller passes in. It also expands each table either row by row or
 * grouped by a numeric field read through GetGrpDetailRowIndexList. IsHiddenRow checks document
 * global variables to decide whether a row is left out of printing.
 */
namespace MELVILIA.Report
{
    using System;
    using System.Collections.Generic;
    using MELVILIA.Common;
    using MELVILIA.Report.Document;

    public static class ReportBuilder
    {
        /// <summary>
        /// Builds the paged list in two passes: first it finds how many data rows the first
        /// non-MAIN table has and how many fit on a page, then it emits MAIN rows and repeated
        /// table row blocks page by page. The document may gain a row when that table is empty.
        /// </summary>
        public static List<ReportDataRow> BuildPagedReport( MELVILIA.Report.Document.IDocumentReport Document, ReportShema prShema, string doc_char_code )
        {
            int num_rows = 0;
            int num_table_rows = 0;
            List<ReportDataRow> ht = new List<ReportDataRow>();

            // With no document nothing is expanded and the caller gets an empty list.
            if( Document == null )
            {
                return ht;
            }

            // Every branch below ends in break, so only the first row whose Table is not MAIN
            // decides num_rows and num_table_rows. If every row is MAIN both stay 0.
            for( int i = 0; i < prShema.Rows.Count; i++ )
            {
                ReportRow ReportRow = prShema.Rows[ i ];

                if( ReportRow.Table != "MAIN" )
                {
                    num_rows = Document.GetTableRowCount( ReportRow.Table );

                    // When the table has no rows the method asks the document to add one and
                    // re-reads the count, so the page arithmetic below works on the updated count.
                    if( num_rows == 0 )
                    {
                        Document.AddTableRow( ReportRow.Table, -1 );
                        num_rows = Document.GetTableRowCount( ReportRow.Table );
                    }

                    // A schema PageRowsCount above 1 wins. Otherwise the per-page size comes from
                    // doc_char_code, and any code not listed gets 5.
                    num_table_rows = prShema.PageRowsCount;

                    if( num_table_rows > 1 )
                    {
                        break;
                    }

                    if( doc_char_code == "СП_ПІД_П" )
                    {
                        num_table_rows = 20;
                        break;
                    }
                    else if( doc_char_code == "ФПЕН5" )
                    {
                        num_table_rows = 25;
                        break;
                    }
                    else if( doc_char_code == "ФПЕН6" )
                    {
                        num_table_rows = 12;
                        break;
                    }
                    else if( doc_char_code == "СП" )
                    {
                        num_table_rows = 10;
                        break;
                    }
                    else if( doc_char_code == "P0303001" )
                    {
                        num_table_rows = 10;
                        break;
                    }
                    else if( doc_char_code == "P0304001" )
                    {
                        num_table_rows = 15;
                        break;
                    }
                    else
                    {
                        num_table_rows = 5;
                        break;
                    }
                }
            }

            // Worked example: 23 rows at 10 per page gives 2 full pages and a remainder of 3, so
            // num_pages becomes 3 and the last page holds 3 rows. With 20 rows the remainder is 0,
            // so there are 2 pages and the last one holds a full 10.
            int num_pages = ( num_table_rows > 0 ) ? ( num_rows / num_table_rows ) : 1;
            int num_last_page_row = ( num_table_rows > 0 ) ? ( num_rows % num_table_rows ) : 0;

            // When num_table_rows is 0 (all rows MAIN), there is one page and num_last_page_row
            // ends at 0, so no table rows are emitted.
            if( num_last_page_row > 0 )
            {
                num_pages++;
            }
            else
            {
                num_last_page_row = num_table_rows;
            }

            // A single running data-row index shared by all pages and all non-MAIN blocks, so each
            // emitted block points at the next table row in order.
            int StartRepTableRowIndex = 0;

            for( int page = 1; page <= num_pages; page++ )
            {
                int i_table_start = 0;
                int i_table_end = -1;

                for( int i = 0; i < prShema.Rows.Count; i++ )
                {
                    // Only the first schema row of each page's pass is marked to start a new page.
                    // Because the same ReportRow objects are reused on every pass, their flags are
                    // rewritten each time.
                    if( i == 0 )
                    {
                        prShema.Rows[ i ].StartFromNewPage = true;
                    }
                    else
                    {
                        prShema.Rows[ i ].StartFromNewPage = false;
                    }

                    // MAIN template rows are added once per page pass, so every page repeats them
                    // with no table row index set here.
                    if( prShema.Rows[ i ].Table == "MAIN" )
                    {
                        ReportDataRow ReportDataRow = new ReportDataRow();
                        ReportDataRow.RowTemplate = prShema.Rows[ i ];
                        ht.Add( ReportDataRow );
                    }

                    // i_table_start and i_table_end bound the contiguous run of schema rows that
                    // share one Table value.
                    if( i > 0 && ( prShema.Rows[ i - 1 ].Table != prShema.Rows[ i ].Table ) )
                    {
                        i_table_start = i;
                    }

                    // i_table_end is set only on the last row of a run. Until then it still points
                    // at the previous run's end (or -1), which lies before i_table_start.
                    if( i == ( prShema.Rows.Count - 1 ) || ( prShema.Rows[ i + 1 ].Table != prShema.Rows[ i ].Table ) )
                    {
                        i_table_end = i;
                    }

                    // Full pages take num_table_rows data rows and the final page takes the
                    // remainder computed above.
                    int num_get_rows = ( ( page == num_pages ) ? num_last_page_row : num_table_rows );

                    // MAIN rows skip this loop entirely.
                    for( int j = 1; ( ( j <= num_get_rows ) && ( prShema.Rows[ i ].Table != "MAIN" ) ); j++ )
                    {
                        bool isRowDataAdded = false;

                        // For rows MAIN, T, T, MAIN, this loop is empty at i = 1 because the end
                        // is still 0. At i = 2 the end becomes 2, so schema rows 1..2 are emitted
                        // once for each data row on the page.
                        for( int k = i_table_start; k <= i_table_end; k++ )
                        {
                            ReportDataRow ReportDataRow = new ReportDataRow();
                            ReportDataRow.TableRowIndex = StartRepTableRowIndex;
                            ReportDataRow.RowTemplate = prShema.Rows[ k ];
                            ht.Add( ReportDataRow );

                            isRowDataAdded = true;
                        }

                        // The index advances only when a block was actually written, so the empty
                        // passes on non-final rows of a run do not skip data rows.
                        if( isRowDataAdded )
                        {
                            StartRepTableRowIndex++;
                        }

                    }
                }
            }

            return ht;
        }

        /// <summary>
        /// Walks the schema once and appends a ReportDataRow per kept template row. Page header and
        /// footer rows go into the ref dictionaries keyed by GrpID instead. Group-detail tables are
        /// expanded per group value and other tables per data row. When the REP_KS row is not
        /// hidden and no row is given yet, the method stores the last such row in
        /// _RepKSFooterPageRow.
        /// </summary>
        public static List<ReportDataRow> BuildGroupDetailReport( MELVILIA.Report.Document.IDocumentReport Document, ReportShema prShema, ref Dictionary<int, List<ReportDataRow>> pageHeaderRows, ref Dictionary<int, List<ReportDataRow>> pageFooterRows, bool _RepKSRowHiden, ref ReportDataRow _RepKSFooterPageRow )
        {
            List<ReportDataRow> ht = new List<ReportDataRow>();
            int i_group_table_start = 0;
            int i_group_table_end = -1;

            for( int i = 0; i < prShema.Rows.Count; i++ )
            {
                ReportDataRow ReportDataRow = new ReportDataRow();
                ReportDataRow.RowTemplate = prShema.Rows[ i ];

                // Header rows with PrintSett 3 or 0 are collected by group id. Only PrintSett 0
                // also puts them in the output list. The continue means they never take part in
                // the table range tracking below.
                if( ( ReportDataRow.RowTemplate.FragmentType == FragRowType.PageHeader ) && ( ( ReportDataRow.RowTemplate.PrintSett == 3 ) || ( ReportDataRow.RowTemplate.PrintSett == 0 ) ) )
                {
                    if( !pageHeaderRows.ContainsKey( ( int ) ReportDataRow.RowTemplate.GrpID ) )
                    {
                        pageHeaderRows.Add( ( int ) ReportDataRow.RowTemplate.GrpID, new List<ReportDataRow>() );
                    }

                    pageHeaderRows[ ( int ) ReportDataRow.RowTemplate.GrpID ].Add( ReportDataRow );

                    if( ReportDataRow.RowTemplate.PrintSett == 0 )
                    {
                        ht.Add( ReportDataRow );
                    }
                    continue;
                }
                else if( ( ReportDataRow.RowTemplate.FragmentType == FragRowType.PageFooter ) && ( ( ReportDataRow.RowTemplate.PrintSett == 3 ) || ( ReportDataRow.RowTemplate.PrintSett == 0 ) ) )
                {
                    if( !pageFooterRows.ContainsKey( ( int ) ReportDataRow.RowTemplate.GrpID ) )
                    {
                        pageFooterRows.Add( ( int ) ReportDataRow.RowTemplate.GrpID, new List<ReportDataRow>() );
                    }

                    pageFooterRows[ ( int ) ReportDataRow.RowTemplate.GrpID ].Add( ReportDataRow );

                    if( ReportDataRow.RowTemplate.PrintSett == 0 )
                    {
                        ht.Add( ReportDataRow );
                    }
                    continue;
                }
                else if( ReportDataRow.RowTemplate.FragmentType == FragRowType.Summary )
                {
                    // Summary rows are kept only for PrintSett 0, 1, 2 or 4. Any other value drops
                    // the row before table tracking.
                    if( !( ( ReportDataRow.RowTemplate.PrintSett == 0 ) || ( ReportDataRow.RowTemplate.PrintSett == 1 ) || ( ReportDataRow.RowTemplate.PrintSett == 2 ) || ( ReportDataRow.RowTemplate.PrintSett == 4 ) ) )
                    {
                        continue;
                    }

                    ht.Add( ReportDataRow );
                }
                else
                {
                    ht.Add( ReportDataRow );
                }

                // Same run tracking as in BuildPagedReport: i_group_table_start and
                // i_group_table_end bound the current run of rows that share a Table.
                if( i > 0 && ( prShema.Rows[ i - 1 ].Table != ReportDataRow.RowTemplate.Table ) )
                {
                    i_group_table_start = i;
                }

                if( i == ( prShema.Rows.Count - 1 ) || ( prShema.Rows[ i + 1 ].Table != ReportDataRow.RowTemplate.Table ) )
                {
                    i_group_table_end = i;
                }

                // Without a document the template rows are returned as they are, with no data-row
                // expansion.
                if( Document != null )
                {
                    string grp_field_name;

                    if( Document.IsGrpDetailTable( ReportDataRow.RowTemplate.Table, out grp_field_name ) )
                    {
                        // The row just appended for i is taken back out, because the group
                        // expansion below emits this table's template rows itself.
                        string table_name = ReportDataRow.RowTemplate.Table;
                        // жирно но зате ошибок не будет
                        if( ht[ ht.Count - 1 ].RowTemplate.Table == table_name )
                        {
                            ht.Remove( ht[ ht.Count - 1 ] );
                        }
                        // A group-detail table must report a group field name; otherwise the build
                        // fails with an exception.
                        if( string.IsNullOrEmpty( grp_field_name ) )
                        {
                            throw new Exception( string.Format( "Cannot fing grp field in table {0}", table_name ) );
                        }

                        bool is_forw_direction = false;
                        // Maps each group value to the ascending indexes of table rows carrying
                        // it. This can write "1" into the document when there is a single row with
                        // an empty group field.
                        Dictionary<long, List<int>> dic_group_row_indexes = GetGrpDetailRowIndexList( Document, table_name, grp_field_name );
                        int i_data_row_start = -1;
                        int i_data_row_end = -1;
                        int i_head_row_end = -1;
                        int i_foot_row_start = -1;
                        int j = 0;
                        j = i;

                        // Scans forward from i over every schema row of this table. j ends on the
                        // first row of another table or on Rows.Count.
                        for( ; j < prShema.Rows.Count; j++ )
                        {
                            ReportRow ReportRow = prShema.Rows[ j ];

                            if( ReportRow.Table != table_name )
                            {
                                break;
                            }

                            foreach( ReportCell ReportCell in ReportRow.Cells )
                            {
                                ReportDBCell ReportDBCell = ReportCell as ReportDBCell;

                                if( ReportDBCell != null )
                                {
                                    bool is_grp_header;
                                    bool is_grp_footer;
                                    string grp_value;
                                    Document.GetGrpDetailFieldInfo( ReportDBCell.FieldName, ReportDBCell.Table, out grp_value, out is_grp_header, out is_grp_footer );

                                    // The direction is decided by the first DB cell seen before
                                    // any start row has been found. If that cell reports a group
                                    // header, the block is treated as header-first.
                                    if( ( i_data_row_start == -1 ) && ( i_foot_row_start == -1 ) )
                                    {
                                        is_forw_direction = is_grp_header;
                                    }

                                    // i_data_row_start records the first row holding a
                                    // group-header cell and i_foot_row_start the first row holding
                                    // a group-footer cell. The names do not match their roles
                                    // below, so read the ranges from the loops.
                                    if( is_grp_header && ( i_data_row_start == -1 ) )
                                    {
                                        i_data_row_start = j;
                                    }

                                    if( is_grp_footer && ( i_foot_row_start == -1 ) )
                                    {
                                        i_foot_row_start = j;
                                    }
                                }
                            }
                        }

                        // Header-first: rows from the header start up to the row before the footer
                        // start are the once-per-group part, and rows from the footer start to the
                        // table's last row repeat per data row. Otherwise the per-row part runs
                        // from the footer start to just before the header start, and the header
                        // start to the end is the once-per-group part.
                        if( is_forw_direction )
                        {
                            i_head_row_end = i_foot_row_start - 1;
                            i_data_row_end = ( j - 1 );
                        }
                        else
                        {
                            i_data_row_end = ( i_data_row_start - 1 );
                            i_head_row_end = ( j - 1 );
                        }

                        // Groups are emitted in the dictionary's enumeration order, each one fully
                        // before the next.
                        foreach( KeyValuePair<long, List<int>> pair in dic_group_row_indexes )
                        {
                            long grp_val = pair.Key;
                            List<int> data_row_idx_list = pair.Value;

                            if( is_forw_direction )
                            {
                                for( int k = i_data_row_start; k <= i_head_row_end; k++ )
                                {
                                    ReportDataRow ReportDataRow_ = new ReportDataRow();
                                    // The once-per-group rows are bound to the group's first data
                                    // row index.
                                    ReportDataRow_.TableRowIndex = data_row_idx_list[ 0 ];
                                    ReportDataRow_.RowTemplate = prShema.Rows[ k ];
                                    ht.Add( ReportDataRow_ );
                                }

                                // Each data row of the group gets its own copy of the repeated
                                // rows, bound to that row's index.
                                foreach( int data_row_idx in data_row_idx_list )
                                {
                                    for( int k = i_foot_row_start; k <= i_data_row_end; k++ )
                                    {
                                        ReportDataRow ReportDataRow_ = new ReportDataRow();
                                        ReportDataRow_.TableRowIndex = data_row_idx;
                                        ReportDataRow_.RowTemplate = prShema.Rows[ k ];
                                        ht.Add( ReportDataRow_ );
                                    }
                                }
                            }
                            else
                            {
                                // Footer-first layout: the per-row copies come first and the
                                // once-per-group rows follow, again bound to the first index of
                                // the group.
                                foreach( int data_row_idx in data_row_idx_list )
                                {
                                    for( int k = i_foot_row_start; k <= i_data_row_end; k++ )
                                    {
                                        ReportDataRow ReportDataRow_ = new ReportDataRow();
                                        ReportDataRow_.TableRowIndex = data_row_idx;
                                        ReportDataRow_.RowTemplate = prShema.Rows[ k ];
                                        ht.Add( ReportDataRow_ );
                                    }
                                }

                                for( int k = i_data_row_start; k <= i_head_row_end; k++ )
                                {
                                    ReportDataRow ReportDataRow_ = new ReportDataRow();
                                    ReportDataRow_.TableRowIndex = data_row_idx_list[ 0 ];
                                    ReportDataRow_.RowTemplate = prShema.Rows[ k ];
                                    ht.Add( ReportDataRow_ );
                                }
                            }
                        }

                        // The outer loop resumes at the first row after this table, because its
                        // for-increment moves past j - 1.
                        i = ( j - 1 );
                    }
                    else
                    {
                        // Copies start at table row index 1, because the template row itself was
                        // already added once above. The k range is empty until i is the last row
                        // of its run, since i_group_table_end still lies before the start.
                        for( int j = 1; j < Document.GetTableRowCount( ReportDataRow.RowTemplate.Table ); j++ )
                        {
                            for( int k = i_group_table_start; k <= i_group_table_end; k++ )
                            {
                                ReportDataRow ReportDataRow_ = new ReportDataRow();
                                ReportDataRow_.TableRowIndex = j;
                                ReportDataRow_.RowTemplate = prShema.Rows[ k ];
                                ht.Add( ReportDataRow_ );
                            }
                        }

                        // After a run has been expanded, the range is reset so the next run starts
                        // fresh at i + 1.
                        if( i_group_table_start <= i_group_table_end )
                        {
                            i_group_table_start = ( i + 1 );
                            i_group_table_end = -1;
                        }
                    }
                }
            }

            // Runs only when the REP_KS row is shown and the caller has not already supplied one.
            if( !_RepKSRowHiden && ( _RepKSFooterPageRow == null ) )
            {
                // The scan goes backwards, so the last output row holding a REP_KS DB cell is the
                // one chosen.
                for( int i = ( ht.Count - 1 ); i >= 0; i-- )
                {
                    // The inner break only leaves the cell loop, so this check stops the outer
                    // scan once a row has been found.
                    if( _RepKSFooterPageRow != null )
                    {
                        break;
                    }

                    ReportDataRow ReportDataRow = ht[ i ];
                    ReportRow ReportRow1 = ReportDataRow.RowTemplate;

                    for( int j = 0; j < ReportRow1.Cells.Count; j++ )
                    {
                        ReportDBCell ReportDBCell = ReportRow1.Cells[ j ] as ReportDBCell;

                        if( ( ReportDBCell != null ) && ( ReportDBCell.FieldName == "REP_KS" ) )
                        {
                            _RepKSFooterPageRow = ReportDataRow;
                            break;
                        }
                    }
                }
            }

            return ht;
        }

        /// <summary>
        /// Groups every table row by the int64 value of grpFieldName, keeping row indexes in
        /// ascending order.
        /// </summary>
        private static Dictionary<long, List<int>> GetGrpDetailRowIndexList( MELVILIA.Report.Document.IDocumentReport Document, string table, string grpFieldName )
        {
            Dictionary<long, List<int>> resultDict = new Dictionary<long, List<int>>();

            int tableRowCount = Document.GetTableRowCount( table );

            // Это для того что бы нормально обрабатывался быстрый выбор примечания
            if( ( tableRowCount == 1 ) && string.IsNullOrEmpty( Document.GetTableField( table, 0, grpFieldName, false ) ) )
            {
                Document.SetTableField( table, 0, grpFieldName, "1" );
            }

            for( int i = 0; i < tableRowCount; i++ )
            {
                string grpFieldValue = Document.GetTableField( table, i, grpFieldName, false );

                // Any other empty group value fails the whole build.
                if( string.IsNullOrEmpty( grpFieldValue ) )
                {
                    throw new Exception( string.Format( "Grp field {0} cannot be null", grpFieldName ) );
                }

                // Convert.ToInt64 throws for non-numeric text or values outside the long range.
                long grpVal = Convert.ToInt64( grpFieldValue );

                if( !resultDict.ContainsKey( grpVal ) )
                {
                    List<int> rowIndexList = new List<int>();
                    rowIndexList.Add( i );
                    resultDict.Add( grpVal, rowIndexList );
                }
                else
                {
                    List<int> rowIndexList = resultDict[ grpVal ];
                    if( !rowIndexList.Contains( i ) )
                    {
                        rowIndexList.Add( i );
                    }
                }
            }

            return resultDict;
        }

        /// <summary>
        /// Returns, in ascending order, the indexes of the table rows whose group field equals
        /// grpFieldVal. This overload has no single-row fallback, so an empty field always throws.
        /// </summary>
        internal static List<int> GetGrpDetailRowIndexList( IDocumentReport Document, string table, string grpFieldName, long grpFieldVal )
        {
            List<int> resultDict = new List<int>();

            int tableRowCount = Document.GetTableRowCount( table );

            for( int i = 0; i < tableRowCount; i++ )
            {
                string grpFieldValue = Document.GetTableField( table, i, grpFieldName, false );

                if( string.IsNullOrEmpty( grpFieldValue ) )
                {
                    throw new Exception( string.Format( "Grp field {0} cannot be null", grpFieldName ) );
                }

                long grpVal = Convert.ToInt64( grpFieldValue );

                if( grpVal == grpFieldVal )
                {
                    resultDict.Add( i );
                }
            }

            return resultDict;
        }

        /// <summary>
        /// Returns true only when printing of hidden rows is switched on in the document and at
        /// least one DB cell of the row is marked hidden. Missing input or a row without cells
        /// counts as not hidden.
        /// </summary>
        internal static bool IsHiddenRow( IDocumentReport doc, IReportRow row )
        {
            if( ( row == null ) || ( doc == null ) || ( row.CellList == null ) || ( row.CellList.Count == 0 ) )
            {
                return false;
            }

            // The global HIDDENROWS_FORPRINT must read "1" as text; any other value or null leaves
            // every row visible.
            object result = doc.GetGlobalVar( "HIDDENROWS_FORPRINT" );

            // not hidden
            if( ( result == null ) || ( result.ToString() != "1" ) )
            {
                return false;
            }

            // Cells that are not ReportDBCell, or have no FieldName, are ignored.
            foreach( object cell in row.CellList )
            {
                ReportDBCell dbCell = cell as ReportDBCell;
                if( ( dbCell != null ) && ( dbCell.FieldName != null ) )
                {
                    // For a cell with FieldName "SUM" the variable read is "ROW_SUM_HIDDEN", and a
                    // value of "1" hides the row.
                    result = doc.GetGlobalVar( "ROW_" + dbCell.FieldName + "_HIDDEN" );

                    // user hidden
                    if( ( result != null ) && ( result.ToString() == "1" ) )
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
