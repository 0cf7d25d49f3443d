/*
 * Event data carrying three PropertyXInfo values, the UltraTreeNode they relate to and two flags;
 * the constructor fills every property, and each stays publicly settable afterwards.
 */
using MELVILIA.Document.MetaInfo;
using Infragistics.Win.UltraWinTree;
using System;
namespace EvreTix.RTFDoc.RTFDsgn
{
    public class SaveEditedPropInfoEventArgs : EventArgs
    {
        public PropertyXInfo PropInfoCopy { get; set; }
        public PropertyXInfo TablePropInfo { get; set; }
        public PropertyXInfo PropInfo { get; set; }
        public UltraTreeNode PropTreeNode { get; set; }
        public bool ReadOnly { get; set; }
        public bool IsTablePropInfo { get; set; }
        /// <summary>
        /// The constructor takes pInfo before pTableInfo, the reverse of the property declaration
        /// order, so positional callers must follow this parameter order.
        /// </summary>
        public SaveEditedPropInfoEventArgs(
            PropertyXInfo pInfoCopy, 
            PropertyXInfo pInfo,
            PropertyXInfo pTableInfo,
            UltraTreeNode propNode,
            bool readOnly,
            bool isTablePropInfo)
        {
            this.PropInfoCopy = pInfoCopy;
            this.PropInfo = pInfo;
            this.TablePropInfo = pTableInfo;
            this.PropTreeNode = propNode;
            this.ReadOnly = readOnly;
            // No argument is checked, so null values pass through unchanged.
            this.IsTablePropInfo = isTablePropInfo;
        }
    }
}
