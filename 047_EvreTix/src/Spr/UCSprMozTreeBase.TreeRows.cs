/*
 * Finds the data row that is the parent of the tree's active node and copies a given row into a
 * new LEVEL01 row. Both methods work on the tree's dataset, and disposal releases the designer
 * components.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using ZvitData;

namespace EvreTix.Spr
{
    public partial class UCSprMozTreeBase : UserControl, IZvitSprWindow
    {
        #region Designer generated code

        public DataRow GetParentRow()
        {
            if (this.ultraTree1.ActiveNode != null)
            {
                // The active node's key is parsed as a row position in the dataset's second table,
                // so it must be an integer within that table's range.
                int index = int.Parse(this.ultraTree1.ActiveNode.Key);
                // A null parent code marks a top-level row, which has no parent to return.
                if (this.dsTree.Tables[1].Rows[index][indexParentCodeColumn] == DBNull.Value)
                {
                    return null;
                }
                
                int parentCode = (int)(this.dsTree.Tables[1].Rows[index][indexParentCodeColumn]);
                // The parent is found by matching its CODE to this row's parent code, and the
                // first match is returned.
                DataRow[] foundRows = this.dsTree.Tables[1].Select(String.Format(" CODE = {0}", parentCode));
                return foundRows[0];
            }

            return null;
        }
        public DataRow GetCloneLEVEL01Row(DataRow row)
        {
            if(row == null)
                return null;

            // NewRow creates a row with the LEVEL01 schema that stays detached until it is added
            // to the table.
            DataRow res = this.dsTree.LEVEL01.NewRow();
            res.ItemArray = row.ItemArray.Clone() as object[];
            return res;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
