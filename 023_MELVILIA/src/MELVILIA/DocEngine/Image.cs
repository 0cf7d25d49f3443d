/*
 * Image content item that holds the raw image bytes and a decoded Bitmap, together with wrap and
 * below-text layout flags, two bitmap indexes that start at -1, and its property source.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace MELVILIA.DocEngine
{
    [LightweightSerializable]
    public class Image : ContentItem, IDisposable
    {
        public byte[] Data;
        public Bitmap Img { get; set; }
        public int BitmapIndex = -1;
        public bool BelowTheText;
        internal BRATAVEX.RtfToHtml.ImageTextWrap Wrap;
        public SimpleVisualDocument.PropertyInfo PropSource;
        public bool FromTemplate;
        public int NonTrasparentBitmapIndex = -1;

        /// <summary>
        /// The type is fixed at Image, and assigning it throws InvalidOperationException.
        /// </summary>
        public override ContentItemType Type
        {
            get
            {
                return ContentItemType.Image;
            }
            set
            {
                throw new InvalidOperationException();
            }
        }

        public Image()
        {
        }

        /// <summary>
        /// Copies the byte array and clones the bitmap, so the copy can be disposed without
        /// affecting the source.
        /// </summary>
        public Image(Image src) : base(src)
        {
            if (src.Data == null)
            {
                this.Data = null;
            }
            else
            {
                this.Data = new byte[src.Data.Length];
                Buffer.BlockCopy(src.Data, 0, this.Data, 0, Data.Length);
            }
            this.Img = src.Img == null ? null : src.Img.Clone() as Bitmap;
            this.BitmapIndex = src.BitmapIndex;
            BelowTheText = src.BelowTheText;
            Wrap = src.Wrap;
            PropSource = src.PropSource;
            FromTemplate = src.FromTemplate;
            NonTrasparentBitmapIndex = src.NonTrasparentBitmapIndex;
        }

        /// <summary>
        /// Frees only the bitmap and sets it to null, so a second call does nothing; Data is kept.
        /// </summary>
        public void Dispose()
        {
            if (Img != null)
            {
                Img.Dispose();
                Img = null;
            }
        }

        public override object Clone()
        {
            return new Image(this);
        }
    }
}
