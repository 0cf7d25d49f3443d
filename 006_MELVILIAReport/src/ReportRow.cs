/*
 * Models a report row: an ordered list of cells plus layout and print settings, linked back to its
 * owning ReportShema. Add and Insert keep each cell's Row and CellIndex in step with the list, and
 * GetCellX reads horizontal cell positions from a cached offset list that is rebuilt when the cell
 * count changes. Serialization writes a fixed sequence of values through the SerializationContext
 * carried in the streaming context, and the reading constructor takes the three newest flags only
 * when the stream version is high enough.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReportRow : ISerializable, IDisposable, IReportRow
    {
        /// <summary>
        /// Not serialized, so it is 0 again after a round trip.
        /// </summary>
        private int fragmentGrpIndex = 0;

        public int FragmentGrpIndex
        {
            get { return fragmentGrpIndex; }
            set { fragmentGrpIndex = value; }
        }

        private short grpID = 0;

        public short GrpID
        {
            get { return grpID; }
            set { grpID = value; }
        }

        protected FragRowType fragmentType = FragRowType.FragmentNone;
        public FragRowType FragmentType 
        {
            get
            {
                return fragmentType;
            }
            set
            {
                fragmentType = value;
            }
        }

        private Int16 printSett { get; set; }

        public Int16 PrintSett
        {
            get
            {
                return printSett;
            }
            set
            {
                printSett = value;
            }
        }

        private bool noPrint { get; set; }

        public bool NoPrint
        {
            get 
            {
                return noPrint;
            }
            set
            {
                noPrint = value;
            }
        }

        private bool keepPrevious { get; set; }

        public bool KeepPrevious
        {
            get
            {
                return keepPrevious;
            }
            set
            {
                keepPrevious = value;
            }
        }

        private bool fixedHeight { get; set; }

        public bool FixedHeight
        {
            get
            {
                return fixedHeight;
            }
            set
            {
                fixedHeight = value;
            }
        }

        /// <summary>
        /// Back-reference set by ReportShema.Add; it is not serialized and Dispose clears it.
        /// </summary>
        private ReportShema prShema;

        public ReportShema Shema
        {
            get { return prShema; }
            set { prShema = value; }
        }

        public IReportShema ShemaIntf
        {
            get { return prShema; }
        }

        /// <summary>
        /// Set by ReportShema.Add to the row's position in the schema's list; not serialized.
        /// </summary>
        private Int32 prRowIndex;

        public Int32 RowIndex
        {
            get { return prRowIndex; }
            set { prRowIndex = value; }
        }

        private float prHeight;

        public float Height
        {
            get { return prHeight; }
            // Negative heights are stored as zero.
            set { prHeight = (value < 0) ? 0 : value; }
        }

        private Boolean startFromNewPage = false;

        public Boolean StartFromNewPage
        {
            get { return startFromNewPage; }
            set { startFromNewPage = value; }
        }

        private Boolean portraitPageFormat = true;

        public Boolean PortraitPageFormat
        {
            get { return portraitPageFormat; }
            set { portraitPageFormat = value; }
        }

        public String Table { get; set; }

        /// <summary>
        /// Cached left offsets per cell, filled by BuildCellX; its length is compared with the cell
        /// count to decide when to rebuild.
        /// </summary>
        private List<Single> prCellX = new List<float>();

        private List<ReportCell> prCells = new List<ReportCell>();

        public List<ReportCell> Cells
        {
            get { return prCells; }
        }

        public IList CellList
        {
            get { return prCells; }
        }

        public ReportRow()
        {
        }

        /// <summary>
        /// Values are read in exactly the order GetObjectData writes them, so any change to one
        /// must be mirrored in the other.
        /// </summary>
        public ReportRow(SerializationInfo info, StreamingContext context)
        {
            SerializationContext sc = context.Context as SerializationContext;

            Table = sc.ReadString();

            prHeight = sc.ReadFloat();
            StartFromNewPage = sc.ReadBool();
            PortraitPageFormat = sc.ReadBool();

            printSett = sc.ReadShort();

            fragmentType = (FragRowType)sc.ReadInt();
            grpID = sc.ReadShort();

            Int32 cellCount = sc.ReadInt();
            Cells.Capacity = cellCount;
            for (int i = 0; i < cellCount; i++)
            {
                // Add relinks each cell to this row and renumbers it by position.
                Add(sc.ReadObject<ReportCell>(info, context));
            }

            // Flags absent from older streams default to false; e.g. a stream version of 12 yields
            // NoPrint and KeepPrevious but leaves FixedHeight false.
            this.noPrint = false;
            if (sc.StreamVersion > 10)
            {
                noPrint = sc.ReadBool();
            }
            
            this.keepPrevious = false;
            if (sc.StreamVersion > 11)
            {
                keepPrevious = sc.ReadBool();
            }

            this.fixedHeight = false;
            if (sc.StreamVersion > 12)
            {
                fixedHeight = sc.ReadBool();
            }
        }

        /// <summary>
        /// The three trailing flags are always written, so the output matches the layout that is
        /// read when the stream version is above 12.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationContext sc = context.Context as SerializationContext;

            sc.WriteString(Table);

            sc.WriteFloat(Height);
            sc.WriteBool(StartFromNewPage);
            sc.WriteBool(PortraitPageFormat);
            sc.WriteShort(printSett);

            sc.WriteInt((int)this.fragmentType);
            sc.WriteShort(grpID);

            sc.WriteInt(Cells.Count);
            for (int i = 0; i < Cells.Count; i++)
            {
                sc.WriteObject(Cells[i], info, context);
            }

            sc.WriteBool(noPrint);

            sc.WriteBool(keepPrevious);

            sc.WriteBool(fixedHeight);
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes every cell, then empties both lists and drops the schema link.
        /// </summary>
        public void Dispose()
        {
            foreach (var cell in prCells)
            {
                cell.Dispose();
            }

            prCells.Clear();
            prCellX.Clear();
            prShema = null;
        }

        #endregion

        /// <summary>
        /// Accumulates the widths of printed cells starting from x = 0. Cells with isPrinted false
        /// get -200 and do not advance x; e.g. widths 10, 20 (not printed), 30 give offsets 0,
        /// -200, 10.
        /// </summary>
        private void BuildCellX()
        {
            Single x = 0;
            prCellX.Clear();
            for (int i = 0; i < Cells.Count; i++)
            {
                if (Cells[i].isPrinted == true)
                {
                    prCellX.Add(x);
                    x += Cells[i].Width;
                }
                else
                {
                    prCellX.Add(-200);
                }
            }
        }

        private void CheckCellX()
        {
            // Rebuilds only when the counts differ; changing a width or isPrinted while the cell
            // count stays the same does not trigger a rebuild.
            if (prCellX.Count != Cells.Count)
            {
                BuildCellX();
            }
        }

        public Single GetCellX(Int32 cell_index)
        {
            // Indexes past the last cell return -1.
            if (cell_index >= Cells.Count)
            {
                return -1;
            }

            CheckCellX();
            return prCellX[cell_index];
        }

        public Int32 Add(ReportCell cell)
        {
            // Stamps the back-reference and the list position as CellIndex before adding, so the
            // returned index is the new cell's position.
            cell.Row = this;
            cell.CellIndex = Cells.Count;
            Cells.Add(cell);
            return cell.CellIndex;
        }

        /// <summary>
        /// Вставляет ячейку в требуемое положение и увеличивает индексы следующих ячеек
        /// </summary>
        /// <param name="cell">Вставляемая ячейка</param>
        /// <returns>Значение вставленного индекса</returns>
        public Int32 Insert(ReportCell cell)
        {
            int insertIndex = -1;
            // Ищем место вставки и увеличиваем индексы последующих ячеек
            float lastCellEnd = cell.OffsetX + cell.Width;
            foreach (var currCell in Cells)
            {
                // Every cell starting at or after the new cell's right edge has its index
                // incremented, and the first such cell in list order fixes the insertion point.
                // Example: cells at OffsetX 0 and 50 (indexes 0 and 1) and a new cell at OffsetX
                // 20 with width 10 ending at 30: the new cell takes index 1 and the old second
                // cell becomes 2.
                if (currCell.OffsetX >= lastCellEnd)
                {
                    if(insertIndex == -1)
                    {
                        insertIndex = currCell.CellIndex;
                    }
                    currCell.CellIndex = currCell.CellIndex + 1;
                }
            }
            if(insertIndex == -1)
            {
                // No cell lies beyond the new one, so it is appended.
                insertIndex = Cells.Count;
            }

            // Вставляем ячейку
            cell.Row = this;
            cell.CellIndex = insertIndex;
            // prCellX is not touched here; the count mismatch makes the next GetCellX rebuild it.
            Cells.Insert(insertIndex, cell);

            return cell.CellIndex;
        }

    }//ReportRow
}//MELVILIA.Report
