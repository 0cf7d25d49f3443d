// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;

namespace TXTextControl
{
    public class ImageEventArgs : EventArgs
    {
        public ImageEventArgs(TXTextControl.Image image) { Image = image; }

        public TXTextControl.Image Image { get; private set; }
    }
}
