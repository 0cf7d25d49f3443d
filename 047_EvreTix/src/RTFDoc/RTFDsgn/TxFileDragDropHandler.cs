using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// What may be dropped on the template's text: a field dragged from the designer's trees (a kind that is a field,
    /// not a group) or one file the text control opens (RTF, HTML, text); the file's name is kept for the drop.
    /// Written from its callers (FormRTFDsgn.11's DragEnter, DragOver and DragDrop).
    /// </summary>
    internal class TxFileDragDropHandler
    {
        private static readonly string[] Extensions = { ".rtf", ".htm", ".html", ".txt" };

        public bool CanDrop { get; private set; }

        public string FileName { get; private set; }

        public void Reset()
        {
            CanDrop = false;
            FileName = null;
        }

        public void CheckDraggedTreeNode(DragTreeNodeFieldStruct node)
        {
            CanDrop = node != null && FormRTFDsgn.RTFTreeNodeFields.Contains(node.RtfTreeNodeKind);
        }

        public void CheckDraggedFiles(string[] files)
        {
            CanDrop = files != null && files.Length == 1 && Extensions.Contains(Path.GetExtension(files[0]).ToLowerInvariant());
            FileName = CanDrop ? files[0] : null;
        }

        /// <summary>Copy when the source allows it (a field is copied from its tree), else what the source allows.</summary>
        public DragDropEffects GetDragDropEffect(DragDropEffects allowedEffect, int keyState)
        {
            if ((allowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                return DragDropEffects.Copy;
            return allowedEffect & (DragDropEffects.Move | DragDropEffects.Link);
        }
    }
}
