/*
 * A WinForms control that loads a picture from a file path or a byte array and shows it fitted to
 * its parent's client area, with zoom, rotation, contrast and variants produced by
 * ImageBinarizeUtil. It draws a set of dashed rectangles over the picture, which the mouse can
 * move or resize. Setting FileName or FileData runs InitContent, and layout waits until the parent
 * has a non-zero client size. PrepareForZoomAndRotate resizes the control and records the rotated
 * canvas size. SaveRegions redraws the rotated picture on that canvas at picture resolution and
 * crops every rectangle into its own bitmap, and SaveRegionsToByteBlks encodes each crop as PNG.
 */
using MELVILIA.Report.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTix.Org.Wizard
{

    public class UCImageEditor : UserControl
    {
        /// <summary>
        /// Default count of overlay rectangles; the last one is created square, the others as flat
        /// bars.
        /// </summary>
        public const int DEF_REGIONS = 3;

        /// <summary>
        /// Index into _SelectableRegions of the rectangle under the pointer, or -1 for none.
        /// </summary>
        int _SelectedRegion = -1;
        /// <summary>
        /// User zoom on top of _FitZoom; the setter accepts only values strictly between 0.1 and
        /// 10.
        /// </summary>
        float _Zoom = 1.0f;
        float _Contrast = 1.0f;

        private Bitmap _Bmp;
        private Bitmap _BmpOrig;
        private ImageBinarizeUtil _Binarize;
        /// <summary>
        /// Built only by the Contrast setter; DrawInContext reads it only when _Contrast differs
        /// from 1, which only that setter can cause, so it is never read while null.
        /// </summary>
        private float[][] _ColorMatrix;
        /// <summary>
        /// Rectangles in unzoomed control coordinates, that is picture pixels times _FitZoom; mouse
        /// positions are divided by _Zoom to match.
        /// </summary>
        Rectangle[] _SelectableRegions;
        private MoveType _MoveType;
        Point _CurPos;
        /// <summary>
        /// Region bounds captured while hovering, used as the fixed baseline for edge resizing
        /// during a drag.
        /// </summary>
        Rectangle _InitRect;
        /// <summary>
        /// Parent client size used for fitting; zero width or height suspends layout and painting.
        /// </summary>
        Size _InitCtrlSize;
        /// <summary>
        /// Scale that maps picture pixels to the fitted on-screen size before _Zoom is applied.
        /// </summary>
        float _FitZoom;
        float _RotateDeg;
        float _RotateRad;
        bool _Drag;
        string _FileName;
        byte[] _FileData;
        bool _Initialized;
        /// <summary>
        /// Bounding size of the rotated picture in picture pixels; SaveRegions uses it as the
        /// canvas size.
        /// </summary>
        Size _RotImgSize;

        /// <summary>
        /// Read only by InitContent, so a change takes effect on the next load.
        /// </summary>
        [Browsable(false)]
        public int NumSelectableRegions { get; set; }
        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Double buffering plus UserPaint and AllPaintingInWmPaint let the Paint handler draw the
        /// whole control itself, which limits flicker during drags.
        /// </summary>
        public UCImageEditor()
        {
            InitializeComponent();
            NumSelectableRegions = DEF_REGIONS;
            DoubleBuffered = true;
            SetStyle(ControlStyles.ContainerControl
                | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            this.MouseDown += UCImageEditor_MouseDown;
            this.MouseUp += UCImageEditor_MouseUp;
            this.MouseMove += UCImageEditor_MouseMove;
            this.Paint += UCImageEditor_Paint;
            this.ParentChanged += UCImageEditor_ParentChanged;
            this.Disposed += UCImageEditor_Disposed;
        }

        private void UCImageEditor_Disposed(object sender, EventArgs e)
        {
            Dispose_();
        }

        /// <summary>
        /// _BmpOrig may be the same object as _Bmp, so it is disposed only when it differs, to
        /// avoid disposing one bitmap twice.
        /// </summary>
        private void Dispose_()
        {
            if (_Binarize != null)
            {
                _Binarize.Dispose();
                _Binarize = null;
            }
            if (_Bmp != null) 
                _Bmp.Dispose();
            if (_BmpOrig != null && _Bmp != _BmpOrig)
                _BmpOrig.Dispose();
            _Bmp = _BmpOrig = null;
            _Initialized = false;
        }

        /// <summary>
        /// Requires a loaded picture, because _Binarize exists only after InitContent; the result
        /// replaces _Bmp while _BmpOrig stays available for ReturnOriginal.
        /// </summary>
        public void SetGrayscale()
        {
            _Bmp = _Binarize.GetBinarized(true);
            Refresh_();
        }

        public void ChangeColor(Color c)
        {
            _Bmp = _Binarize.GetBinarized(true, c);
            Refresh_();
        }

        public void ReturnOriginal()
        {
            _Bmp = _BmpOrig;
            Refresh_();
        }

        /// <summary>
        /// Refresh after Invalidate repaints at once instead of waiting for the message queue.
        /// </summary>
        void Refresh_()
        {
            Invalidate();
            Refresh();
        }

        private void UCImageEditor_ParentChanged(object sender, EventArgs e)
        {
            // Removing the handler before adding it keeps repeated calls, including the one from
            // InitContent, from subscribing twice.
            if (Parent != null)
            {
                _InitCtrlSize = Parent.ClientSize;
                Parent.SizeChanged -= Parent_SizeChanged;
                Parent.SizeChanged += Parent_SizeChanged;
            }
        }

        /// <summary>
        /// Refits only once, on the first resize that gives the parent a non-zero size, and then
        /// unsubscribes, so later parent resizes do not refit.
        /// </summary>
        private void Parent_SizeChanged(object sender, EventArgs e)
        {
            _InitCtrlSize = Parent.ClientSize;
            if (_InitCtrlSize.Width == 0 || _InitCtrlSize.Height == 0) return;
            PrepareForZoomAndRotate();
            Parent.SizeChanged -= Parent_SizeChanged; //one time
        }

        public void InitContent()
        {
            // Frees the previous bitmaps and resets _Initialized before loading the new content.
            Dispose_();
            _SelectableRegions = new Rectangle[NumSelectableRegions];
            // _FileData wins whenever it is non-null, even when this call came from the FileName
            // setter.
            _Bmp = new Bitmap(_FileData == null ? new MemoryStream(File.ReadAllBytes(_FileName)) : new MemoryStream(_FileData));
            _BmpOrig = _Bmp;
            _Binarize = new ImageBinarizeUtil(_Bmp);
            using (Bitmap bmpTmp = new Bitmap(1, 1))
            {
                // Giving the picture the default resolution of a new bitmap makes DrawImage at a
                // point draw one pixel per unit, so the transforms alone control the displayed
                // size.
                _Bmp.SetResolution(bmpTmp.HorizontalResolution, bmpTmp.VerticalResolution); //important for proper drawing with scalling
            }
            int top = 10;
            for (int i = 0; i < _SelectableRegions.Length; i++)
            {
                // With three regions this gives (10,10,150,30), (10,60,150,30) and
                // (10,110,150,150).
                _SelectableRegions[i] = new Rectangle(10, top, 150, i == _SelectableRegions.Length - 1 ? 150 : 30);
                top += 50;
            }
            _Initialized = true;
            // Captures the parent size and hooks SizeChanged in case the control was parented
            // before any content existed.
            UCImageEditor_ParentChanged(null, null);
            PrepareForZoomAndRotate();
        }

        public string FileName
        {
            get { return _FileName; }
            set 
            {
                // Null or empty values are ignored and keep the current picture.
                if (!string.IsNullOrEmpty(value))
                {
                    _FileName = value;
                    InitContent();
                }
            }
        }

        public byte[] FileData
        {
            get { return _FileData; }
            set
            {
                if (value != null)
                {
                    _FileData = value;
                    InitContent();
                }
            }
        }

        public float Zoom
        {
            get { return _Zoom; }
            set 
            {
                // Values outside the open range 0.1 to 10 are ignored silently.
                if (value > 0.1f && value < 10)
                {
                    _Zoom = value;
                    PrepareForZoomAndRotate();
                }
            }
        }

        public float Contrast
        {
            get { return _Contrast; }
            set 
            {
                // Values outside the open range 0.5 to 2 are ignored silently.
                if (value > 0.5f && value < 2)
                {
                    _Contrast = value;
                    // Scales red, green and blue by the contrast factor and leaves alpha
                    // unchanged.
                    _ColorMatrix = new float[][]{
                        new float[] {_Contrast, 0, 0, 0, 0},
                        new float[] {0, _Contrast, 0, 0, 0},
                        new float[] {0, 0, _Contrast, 0, 0},
                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                        };
                    Refresh_();
                }
            }
        }

        /// <summary>
        /// Positive degrees add to the angle; RotateRight subtracts, and both normalise and refit.
        /// </summary>
        public void RotateLeft(int degrees)
        {
            _RotateDeg += degrees;
            CheckAngle();
            _RotateRad = (float)(Math.PI / 180) * _RotateDeg;
            PrepareForZoomAndRotate();
        }

        public void RotateRight(int degrees)
        {
            _RotateDeg -= degrees;
            CheckAngle();
            _RotateRad = (float)(Math.PI / 180) * _RotateDeg;
            PrepareForZoomAndRotate();
        }

        void CheckAngle()
        {
            // C# remainder keeps the sign, so adding 360 before the second remainder maps -90 to
            // 270 and keeps the angle in [0, 360).
            _RotateDeg = ((_RotateDeg % 360) + 360) % 360;
        }

        void PrepareForZoomAndRotate()
        {
            if (_InitCtrlSize.Width == 0 || _InitCtrlSize.Height == 0 || !_Initialized) return; //wait form initialized
            double w1, h1;
            // A landscape picture is fitted to the parent width and a portrait or square one to
            // the parent height; the other side follows the same ratio.
            if (_Bmp.Width > _Bmp.Height)
            {
                _FitZoom = (float)_InitCtrlSize.Width / (float)_Bmp.Width;
                w1 = _InitCtrlSize.Width;
                h1 = _Bmp.Height * _FitZoom;
            }
            else
            {
                _FitZoom = (float)_InitCtrlSize.Height / (float)_Bmp.Height;
                h1 = _InitCtrlSize.Height;
                w1 = _Bmp.Width * _FitZoom;
            }
            // Splits the angle into whole quarter turns and a remainder under 90 degrees, so the
            // sine and cosine used below are never negative.
            int times90 = (int)((_RotateRad / Math.PI) * 2);
            double angle = _RotateRad - times90 * Math.PI / 2;
            Size rotSz;
            // For 30 degrees with a 400 by 300 fit: width is ceil(300*0.5 + 400*0.866) = 497 and
            // height is ceil(300*0.866 + 400*0.5) = 460; odd quarter turns swap the roles of width
            // and height.
            if (times90 % 2 == 0)
                rotSz = new Size((int)Math.Ceiling(h1 * Math.Sin(angle) + w1 * Math.Cos(angle)), (int)Math.Ceiling(h1 * Math.Cos(angle) + w1 * Math.Sin(angle)));
            else
                rotSz = new Size((int)Math.Ceiling(w1 * Math.Sin(angle) + h1 * Math.Cos(angle)), (int)Math.Ceiling(w1 * Math.Cos(angle) + h1 * Math.Sin(angle)));
            _RotImgSize = rotSz;
            // Dividing by _FitZoom turns the fitted bounding box back into picture pixels for the
            // save canvas.
            _RotImgSize.Width = (int)Math.Ceiling(_RotImgSize.Width / _FitZoom);
            _RotImgSize.Height = (int)Math.Ceiling(_RotImgSize.Height / _FitZoom);
            rotSz.Width = (int)Math.Ceiling(rotSz.Width * _Zoom);
            rotSz.Height = (int)Math.Ceiling(rotSz.Height * _Zoom);
            // The control itself grows or shrinks with zoom and rotation, so its size always
            // matches the displayed content.
            Size = rotSz;
            Invalidate();
            Refresh();
        }

        private void UCImageEditor_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = this.ClientRectangle;
            // Draws a green frame 5 pixels inside the control edge before the picture.
            r.Inflate(-5, -5);
            e.Graphics.DrawRectangle(Pens.Green, r);
            DrawInContext(e.Graphics, false);
        }

        /// <summary>
        /// On screen the picture is scaled by _FitZoom times _Zoom and centred in the control; when
        /// saving it is drawn unscaled, centred on the _RotImgSize canvas, so both outputs share
        /// one geometry.
        /// </summary>
        void DrawInContext(Graphics g, bool forSaving)
        {
            if (_InitCtrlSize.Width == 0 || _InitCtrlSize.Height == 0 || _FitZoom == 0f || !_Initialized) return; //wait form initialized
            var gs = g.Save();
            try
            {
                if (!forSaving)
                {
                    g.TranslateTransform(this.Width / 2f, this.Height / 2f);
                    g.ScaleTransform(_FitZoom * _Zoom, _FitZoom * _Zoom);
                }
                else
                {
                    g.TranslateTransform(_RotImgSize.Width / 2f, _RotImgSize.Height / 2f);
                }
                // Drawing the bitmap centred on the origin makes the rotation turn about the
                // picture's centre.
                g.RotateTransform(_RotateDeg);
                // A contrast within 0.001 of 1 skips the ImageAttributes path.
                if (Math.Abs(_Contrast - 1f) < 0.001f)
                {
                    g.DrawImage(_Bmp, -_Bmp.Width / 2, -_Bmp.Height / 2);
                }
                else
                {
                    using (ImageAttributes ia = new ImageAttributes())
                    {
                        ia.ClearColorMatrix();
                        ColorMatrix cm = new ColorMatrix(_ColorMatrix);
                        ia.SetColorMatrix(cm);
                        Rectangle rct = new Rectangle(-_Bmp.Width / 2, -_Bmp.Height / 2, _Bmp.Width, _Bmp.Height);
                        g.DrawImage(_Bmp, rct, 0, 0, _Bmp.Width, _Bmp.Height, GraphicsUnit.Pixel, ia);
                    }
                }
            }
            finally
            {
                // The state is restored before the rectangles are drawn, so they are not rotated
                // or fit-scaled and only _Zoom below applies to them.
                g.Restore(gs);
            }
            if (!forSaving)
            {
                g.ScaleTransform(_Zoom, _Zoom);
                using (Pen p = new Pen(System.Drawing.Brushes.LightGreen, 3f))
                {
                    p.DashPattern = new float[] { 3f, 1f };
                    foreach (var rct in _SelectableRegions)
                    {
                        g.DrawRectangle(p, rct);
                    }
                }
            }
        }

        public List<Bitmap> SaveRegions()
        {
            List<Bitmap> result = new List<Bitmap>();
            
            // Canvas in picture pixels, sized as _RotImgSize. Areas
            // not covered by the rotated picture stay transparent, because a new ARGB bitmap
            // starts fully transparent.
            Bitmap outbmp = new Bitmap(_RotImgSize.Width,
                _RotImgSize.Height, PixelFormat.Format32bppArgb);
            try
            {
                using (var g = Graphics.FromImage(outbmp))
                {
                    // The canvas is drawn with forSaving true, so the rectangles are not drawn on
                    // it.
                    g.FillRectangle(Brushes.Transparent, new Rectangle(0, 0, outbmp.Size.Width, outbmp.Size.Height));
                    DrawInContext(g, true); //same as in OnPaint
                }
                Rectangle[] rcts = new Rectangle[_SelectableRegions.Length];
                for (int i = 0; i < _SelectableRegions.Length; i++)
                {
                    rcts[i] = new Rectangle();
                    // Dividing by _FitZoom turns control coordinates into canvas pixels, since the
                    // canvas is the on-screen layout at unit scale.
                    rcts[i].X = (int)(_SelectableRegions[i].X / _FitZoom);
                    rcts[i].Y = (int)(_SelectableRegions[i].Y / _FitZoom);
                    rcts[i].Width = (int)(_SelectableRegions[i].Width / _FitZoom);
                    rcts[i].Height = (int)(_SelectableRegions[i].Height / _FitZoom);
                    int width = rcts[i].Width;
                    int height = rcts[i].Height;
                    // The longest side of a crop is limited to 180 pixels for the last region and
                    // 110 for the others, keeping the aspect ratio.
                    float max = i == _SelectableRegions.Length - 1 ? 180 : 110;
                    if (width > max || height > max)
                    {
                        // For example, a 100 by 50 region at _FitZoom 0.5 becomes 200 by 100; f =
                        // 110/200 = 0.55, giving a 110 by 55 bitmap.
                        float f = width > height ? max / width : max / height;
                        width = (int)Math.Ceiling(f * width);
                        height = (int)Math.Ceiling(f * height);
                    }
                    Bitmap img = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                    using (var g = Graphics.FromImage(img))
                    {
                        // SourceCopy writes the scaled pixels, alpha included, straight into the
                        // new bitmap, so transparent canvas areas stay transparent.
                        g.CompositingMode = CompositingMode.SourceCopy;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.DrawImage(outbmp, new Rectangle(0, 0, img.Width, img.Height), rcts[i], GraphicsUnit.Pixel);
                    }
                    result.Add(img);
                }
            }
            finally
            {
                outbmp?.Dispose();
            }
            // The caller owns the returned bitmaps and must dispose them.
            return result;
        }

        public List<byte[]> SaveRegionsToByteBlks()
        {
            List<Bitmap> bmpLst = SaveRegions();
            List<byte[]> result = new List<byte[]>();
            foreach (var bmp in bmpLst)
            {
                // Each crop is disposed once it has been encoded, so only the PNG bytes are kept.
                using (bmp)
                using (var memstrm = new MemoryStream())
                {
                    bmp.Save(memstrm, ImageFormat.Png);
                    result.Add(memstrm.ToArray());
                }
            }
            return result;
        }
       
        private void UCImageEditor_MouseMove(Object sender, MouseEventArgs e)
        {
            if (!_Initialized) return;
            // Dividing by _Zoom puts the pointer into the same coordinates as _SelectableRegions.
            Point mouse = new Point((int)(e.X / _Zoom), (int)(e.Y / _Zoom));
            if (_Drag)
            {
                if (_SelectedRegion > -1)
                {
                    if (_MoveType == MoveType.Rectangle)
                    {
                        // A move shifts the rectangle by the step since the previous event;
                        // _CurPos is advanced below.
                        _SelectableRegions[_SelectedRegion].Offset(mouse.X - _CurPos.X, mouse.Y - _CurPos.Y);
                    }
                    if ((_MoveType & MoveType.Left) == MoveType.Left)
                    {
                        // A left-edge drag keeps the right edge fixed: for a baseline
                        // (10,10,150,30) and mouse X 0, X becomes 0 and Width 160.
                        _SelectableRegions[_SelectedRegion].X = mouse.X;
                        _SelectableRegions[_SelectedRegion].Width = _InitRect.Width + _InitRect.X - mouse.X;
                    }
                    if ((_MoveType & MoveType.Right) == MoveType.Right)
                    {
                        // A right-edge drag keeps the left edge at the baseline: Width = Width +
                        // mouse.X - Right, and X = mouse.X - Width works out to the baseline X.
                        _SelectableRegions[_SelectedRegion].Width = _InitRect.Width + mouse.X - _InitRect.Right;
                        _SelectableRegions[_SelectedRegion].X = mouse.X - _SelectableRegions[_SelectedRegion].Width;
                    }
                    if ((_MoveType & MoveType.Up) == MoveType.Up)
                    {
                        _SelectableRegions[_SelectedRegion].Y = mouse.Y;
                        _SelectableRegions[_SelectedRegion].Height = _InitRect.Height + _InitRect.Y - mouse.Y;
                    }
                    if ((_MoveType & MoveType.Down) == MoveType.Down)
                    {
                        _SelectableRegions[_SelectedRegion].Height = _InitRect.Height + mouse.Y - _InitRect.Bottom;
                        _SelectableRegions[_SelectedRegion].Y = mouse.Y - _SelectableRegions[_SelectedRegion].Height;
                    }

                    _CurPos.X = mouse.X;
                    _CurPos.Y = mouse.Y;
                    // Width and height are held at a minimum of 20 after the edges are applied.
                    if (_SelectableRegions[_SelectedRegion].Width < 20)
                        _SelectableRegions[_SelectedRegion].Width = 20;
                    if (_SelectableRegions[_SelectedRegion].Height < 20)
                        _SelectableRegions[_SelectedRegion].Height = 20;
                    Invalidate();
                    return;
                }
            }
            else
            {
                // Hover updates run only while no button is down, so _InitRect and _CurPos keep
                // the bounds from the moment dragging began.
                int prevSelRegion = _SelectedRegion;
                MoveType prevMoveType = _MoveType;
                _MoveType = MoveType.None;
                _SelectedRegion = -1;
                for (int i = 0; i < _SelectableRegions.Length; i++)
                {
                    // The hit test allows one pixel outside each border, and the first rectangle
                    // in array order that matches wins.
                    if (_SelectableRegions[i].Left - 1 <= mouse.X && _SelectableRegions[i].Right + 1 >= mouse.X &&
                                _SelectableRegions[i].Top - 1 <= mouse.Y && _SelectableRegions[i].Bottom + 1 >= mouse.Y)
                    {
                        _SelectedRegion = i;
                        DetectMoveType(_SelectableRegions[i], mouse);
                        _CurPos = mouse;
                        _InitRect = _SelectableRegions[i];
                        break;
                    }
                }
                // The cursor changes only when the region or the grip type differs from the
                // previous event.
                if (prevSelRegion != _SelectedRegion || _MoveType != prevMoveType)
                {
                    if (_SelectedRegion == -1)
                    {
                        Cursor = Cursors.Arrow;
                        return;
                    }
                    // Rectangle has the same value as None, so this holds whenever the pointer is
                    // inside the inner area.
                    if (_MoveType == MoveType.Rectangle)
                    {
                        Cursor = Cursors.SizeAll;
                        return;
                    }
                    if (_MoveType == (MoveType.Left | MoveType.Up) || _MoveType == (MoveType.Right | MoveType.Down))
                    {
                        Cursor = Cursors.SizeNWSE;
                        return;
                    }
                    if (_MoveType == (MoveType.Right | MoveType.Up) || _MoveType == (MoveType.Left | MoveType.Down))
                    {
                        Cursor = Cursors.SizeNESW;
                        return;
                    }
                    if ((_MoveType & MoveType.Left) == MoveType.Left || (_MoveType & MoveType.Right) == MoveType.Right)
                    {
                        Cursor = Cursors.SizeWE;
                        return;
                    }
                    if ((_MoveType & MoveType.Up) == MoveType.Up || (_MoveType & MoveType.Down) == MoveType.Down)
                    {
                        Cursor = Cursors.SizeNS;
                        return;
                    }
                }
            }
        }

        private void UCImageEditor_MouseUp(Object sender, MouseEventArgs e)
        {
            _Drag = false;
        }

        private void UCImageEditor_MouseDown(Object sender, MouseEventArgs e)
        {
            _Drag = true;
        }

        /// <summary>
        /// Shrinks the rectangle by 10 pixels per side; the pointer left, right, above or below
        /// that inner area sets the matching flag, and corners combine two flags. For
        /// (10,10,150,30), the point (15,25) gives only Left.
        /// </summary>
        private void DetectMoveType(Rectangle rect, Point point)
        {
            _MoveType = MoveType.None;
            rect.Inflate(-10, -10);
            if (point.X < rect.Left)
            {
                _MoveType |= MoveType.Left;
            }
            else
                if (point.X > rect.Right)
                {
                    _MoveType |= MoveType.Right;
                }
            if (point.Y < rect.Y)
            {
                _MoveType |= MoveType.Up;
                return;
            }
            if (point.Y > rect.Bottom)
            {
                _MoveType |= MoveType.Down;
                return;
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components; the bitmaps are freed by Dispose_ through the Disposed
            // event.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The size set here applies only until PrepareForZoomAndRotate resizes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImageEditor";
            this.Size = new System.Drawing.Size(614, 434);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Edge flags are powers of two from 2, so they combine with bitwise OR; None and Rectangle
        /// both stand for no edge, which means a move.
        /// </summary>
        [Flags]
        enum MoveType
        {        
            None = 0,
            Rectangle = 0,
            Left = 1 << 1,
            Right = 1 << 2,
            Down = 1 << 3,
            Up = 1 << 4,
        }
    }
}
