/*
 * Holds VAT document edit parameters that record each changed field once, keyed by table, row and
 * field name in a sorted list. It also provides a draw filter that paints list view items as a
 * fixed-width code column followed by a caption.
 */
using System;
using System.Collections.Generic;
using EvreTix.Doc;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using ZvitShared.Const;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using System.Drawing;
using ZvitClientInterface;

namespace EvreTix.Nakl.FiscalAcc
{
    internal class ProtoTabContents
    {
        public UltraListView ListView;
        public RichTextBox RichText;
    }

    public class VATEditParams : DocEditParams
    {
        private List<ChangedField> _ChangedFields;

        private UCDocEdit2 _DocEdit;

        public VATEditParams()
        {
            _ChangedFields = new List<ChangedField>();
        }

        /// <summary>
        /// After the base handling, each change is stored once. The list is re-sorted after every
        /// insert because BinarySearch needs sorted order, and a field already found is not added
        /// again.
        /// </summary>
        public override void OnPostDocValueChanged(IUCDocEdit ucDocEdit, EventArgs e)
        {
            base.OnPostDocValueChanged(ucDocEdit, e);

            var args = e as MELVILIA.Report.DocFieldChangedEventArgs;
            if (args == null) return;

            var chf = new ChangedField(args.DocFieldTable, args.DocFieldRowIndex, args.DocFieldName);

            if (_ChangedFields.BinarySearch(chf) < 0)
            {
                _ChangedFields.Add(chf);
                _ChangedFields.Sort();
            }
        }

        private UCDocEdit2 DocEdit
        {
            get { return _DocEdit; }
            set { _DocEdit = value; }
        }

        private void MarkFieldHandEdited(ChangedField cf)
        {
            if (DocEdit == null) return;

            var visDoc = DocEdit.VisualDoc;
        }

        private class ChangedField : IComparable
        {
            private string _TabName;
            private int    _RecNo;
            private string _FieldName;

            public ChangedField(string tabName, int recNo, string fieldName)
            {
                _TabName   = tabName;
                _FieldName = fieldName;
                _RecNo     = recNo;
            }

            /// <summary>
            /// Orders by table name, then row number, then field name. Anything that is not a
            /// ChangedField compares as -1.
            /// </summary>
            public int CompareTo(object obj)
            {
                var cf = obj as ChangedField;
                if (cf == null) return -1;

                int cmp = _TabName.CompareTo(cf._TabName);
                if (cmp == 0) cmp = _RecNo.CompareTo(cf._RecNo);
                if (cmp == 0) cmp = _FieldName.CompareTo(cf._FieldName);
                return cmp;
            }

            public string TabName { get { return _TabName; } }
            public int RecNo { get { return _RecNo; } }
            public string FieldName { get { return _FieldName; } }
        }
    }

	internal class VATPartsListDrawFilter : IUIElementDrawFilter
	{
        static readonly string CC_MASK = "XXXXXXXX";

		#region IUIElementDrawFilter Members

		/// <summary>
		/// Draws CharCode at the item's left, then NavCaption shifted right by the width of the
		/// mask text in the list's font, so captions line up in one column. Returning true replaces
		/// the default foreground drawing.
		/// </summary>
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			var li = drawParams.Element.SelectableItem as UltraListViewItem;
			if (li == null) return false;

			var docInfo = (VATDocInfo)li.Tag;
			if (docInfo == null) return false;

			Rectangle r = drawParams.Element.Rect;

			int w = (int)drawParams.Graphics.MeasureString(CC_MASK, li.Control.Font).Width;

			drawParams.DrawString(r, docInfo.CharCode, false, false); 
			r.X += w;
			r.Width -= w;
			drawParams.DrawString(r, docInfo.NavCaption, false, false);

			return true;
		}

		/// <summary>
		/// Only elements inside a list view item are filtered, and only in the foreground phase.
		/// </summary>
		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element.GetContext(typeof(UltraListViewItem)) == null)
				return DrawPhase.None;
			return DrawPhase.BeforeDrawForeground;
		}
		#endregion
	}
}
