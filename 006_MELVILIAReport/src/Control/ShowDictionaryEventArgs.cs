/*
 * Event data holding a date, a type code, cell info, part and card codes, a filter, two flags and
 * a list of DocDicData entries. Two indexers look entries up by field name, or by field name and
 * line. Their setters either update the first match in place or append the given object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELVILIA.Report.Control
{
    public class ShowDictionaryEventArgs : System.EventArgs
    {
        protected DateTime docPerDate;
        protected System.Int32 docPerType;
        protected CellInfo dicCellInfo;
        protected System.Int64 docPartCode;
        protected System.Int64 docCardCode;
        protected String filter;
        private bool isDicMultiSelect;
        private bool isDicInited;
        protected List<DocDicData> dicDocData;

        public DateTime DocPerDate
        {
            get
            {
                return docPerDate;
            }

            set
            {
                docPerDate = value;
            }
        }

        public int DocPerType
        {
            get
            {
                return docPerType;
            }

            set
            {
                docPerType = value;
            }
        }

        public CellInfo DicCellInfo
        {
            get
            {
                return dicCellInfo;
            }

            set
            {
                dicCellInfo = value;
            }
        }

        public long DocPartCode
        {
            get
            {
                return docPartCode;
            }

            set
            {
                docPartCode = value;
            }
        }

        public long DocCardCode
        {
            get
            {
                return docCardCode;
            }

            set
            {
                docCardCode = value;
            }
        }

        public string Filter
        {
            get
            {
                return filter;
            }

            set
            {
                filter = value;
            }
        }

        public bool IsDicMultiSelect { get => isDicMultiSelect; set => isDicMultiSelect = value; }

        public bool IsDicInited { get => isDicInited; set => isDicInited = value; }

        /// <summary>
        /// Returns the list itself, so callers can add or remove entries directly. The list is
        /// created in the parameterless constructor, which the other constructors chain to.
        /// </summary>
        public List<DocDicData> DicDocData
        {
            get { return dicDocData; }
        }

        public ShowDictionaryEventArgs()
        {
            dicDocData = new List<DocDicData>();
            isDicInited = false;
        }

        public ShowDictionaryEventArgs(long card_code) : this()
        {
            docCardCode = card_code;
        }

        public ShowDictionaryEventArgs(long card_code, CellInfo curr_cell_info) : this(card_code)
        {
            DicCellInfo = curr_cell_info;
        }

        //если справочник не заполняет значения полей, то смысл теряет следующие свойства и операторы
        public DocDicData this[string field_name]
        {
            get
            {
                // Linear search that returns the first entry with this field name, whatever its
                // table or line, or null when none matches.
                foreach (DocDicData d in dicDocData)
                {
                    if (d.FieldName == field_name)
                    {
                        return d;
                    }
                }
                return null;
            }

            set
            {
                // On a match, Line, Table and Value are copied from value into the stored entry,
                // and the value object itself is not kept. FieldName is never copied. With no
                // match, value is appended as it is.
                DocDicData docDicData = this[field_name];
                if (docDicData != null)
                {
                    docDicData.Line = value.Line;
                    docDicData.Table = value.Table;
                    docDicData.Value = value.Value;
                }
                else
                    dicDocData.Add(value);
            }
        }

        public DocDicData this[string field_name, int line]
        {
            get
            {
                // Both the name and the line must match, and the first such entry wins.
                foreach (DocDicData d in dicDocData)
                {
                    if (d.FieldName == field_name && d.Line == line)
                    {
                        return d;
                    }
                }
                return null;
            }

            set
            {
                DocDicData docDicData = this[field_name, line];
                if (docDicData != null)
                {
                    docDicData.Line = value.Line;
                    docDicData.Table = value.Table;
                    docDicData.Value = value.Value;
                }
                else
                    dicDocData.Add(value);
            }
        }
    }
}
