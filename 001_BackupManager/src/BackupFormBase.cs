/*
 * Replaces the standard window frame of derived forms with a custom-painted one: a light caption
 * band, a white border around the client area, drawn close, maximize and minimize glyphs, the icon
 * and the title text. WndProc intercepts non-client paint, hit-test, cursor, click and activation
 * messages and routes them to DrawNC, NCHintTestForMsg, SetCursor and NCClick, while CreateParams
 * adjusts the window style to match. Every geometry helper derives its rectangles from the live
 * window rectangle plus the system caption and sizing-frame metrics, so painting, hit-testing and
 * clicking agree on where each element sits. When _Is1C is set, none of the custom handling runs
 * and the form behaves as a plain Form.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing;
using MELVILIA.Common;

namespace BackupManager
{
    /// <summary>
    /// Enhanced Window Form with blue chrome title and window caption.
    /// </summary>
    public class BackupFormBase :Form
    {
        /// <summary>
        /// Handled together with WM_NCPAINT in WndProc, so these frame-drawing requests also end in
        /// DrawNC instead of default painting.
        /// </summary>
        private const uint WM_NCUAHDRAWCAPTION = 0xAE;
        private const uint WM_NCUAHDRAWFRAME = 0xAF;

        /// <summary>
        /// CreateHandle, WndProc and CreateParams all branch on this copy rather than on the live
        /// configuration, so later configuration changes do not affect an existing form.
        /// </summary>
        private readonly bool _Is1C = false;
        private SizeF? _ScaleFactor;
        Color BaseGreen = Color.FromArgb(58, 181, 74); // #3ab54a
        /// <summary>
        /// Constructs an enhanced window.
        /// </summary>
        public BackupFormBase()
        {
            this.KeyPreview = true;
            this.TopLevel = true;
            this.BackColor = Color.White;
            // GlobalCfg.Init has to run before the first form is constructed; before Init the flag
            // reads false and the custom chrome is used.
            _Is1C = GlobalCfg.Is1CZvit;

        }
        protected override void CreateHandle()
        {
            base.CreateHandle();

            if (!_Is1C)
            {
                // Runs after base.CreateHandle because Handle only exists from that point; with
                // _Is1C set the window keeps its default theme.
                WinApi.SetWindowTheme(Handle, "", "");
            }

        }

        /// <summary>
        /// Processes window messages.
        /// </summary>
        /// <param name="m">Corresponding message struct.</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (DesignMode) //Чтобы форма правильно отображалась в редакторе
            {
                base.WndProc(ref m);
                return;
            }

            // Any exception raised by the custom handling below is swallowed, and the message then
            // falls through to base.WndProc at the end, so a painting failure degrades to default
            // handling instead of propagating out of the window procedure.
            try
            {
                if (!_Is1C)
                {

                    switch ((uint)m.Msg)
                    {
                        // Non-client paint requests are answered entirely by DrawNC with result
                        // zero, and base is not called, so Windows does not paint its own frame
                        // over the custom one.
                        case WinApi.WM_NCPAINT:
                        case WM_NCUAHDRAWCAPTION:
                        case WM_NCUAHDRAWFRAME:
                            DrawNC(m.HWnd);
                            m.Result = IntPtr.Zero;
                            return;

                        case WinApi.WM_SETCURSOR:
                            // The low word of LParam is the hit-test code produced by
                            // WM_NCHITTEST. SetCursor returns false after setting a sizing cursor
                            // itself, and result 1 then tells Windows the cursor is handled; for
                            // any other code the default handler picks the cursor.
                            if (SetCursor(m.LParam.ToInt32() & 0xffff))
                            {
                                base.WndProc(ref m);
                            }
                            else
                            {
                                m.Result = new IntPtr(1);
                            }
                            return;

                        case WinApi.WM_NCACTIVATE:
                            // Outside the minimized state, a nonzero result is returned and base
                            // is skipped, so the default caption repaint on activation changes
                            // does not run; DrawNC repaints the custom frame in its place.
                            // Minimized windows keep default handling.
                            if (WindowState != FormWindowState.Minimized)
                            {
                                m.Result = new IntPtr(-1);
                            }
                            else
                            {
                                base.WndProc(ref m);
                            }
                            DrawNC(m.HWnd);
                            return;

                        // Default handling runs first and the frame is repainted afterwards, so
                        // the custom chrome ends up on top of anything the default handler drew.
                        case WinApi.WM_SETTEXT:
                        case WinApi.WM_WINDOWPOSCHANGED:
                        case WinApi.WM_CAPTURECHANGED:
                            base.WndProc(ref m);
                            DrawNC(m.HWnd);
                            return;

                        // Same pattern for the remaining non-client mouse messages: default
                        // handling first, then a repaint of the custom frame.
                        case WinApi.WM_NCLBUTTONUP:
                        case WinApi.WM_NCLBUTTONDBLCLK:
                        case WinApi.WM_NCRBUTTONDOWN:
                        case WinApi.WM_NCRBUTTONUP:
                        case WinApi.WM_NCRBUTTONDBLCLK:
                        case WinApi.WM_NCMBUTTONDOWN:
                        case WinApi.WM_NCMBUTTONUP:
                        case WinApi.WM_NCMBUTTONDBLCLK:
                            base.WndProc(ref m);
                            DrawNC(m.HWnd);
                            // A right button release on the non-client area also opens the
                            // system menu at the screen point packed into LParam.
                            if ((uint)m.Msg == WinApi.WM_NCRBUTTONUP)
                                ShowSysMenu(new Point(m.LParam.ToInt32()));
                            return;

                        case WinApi.WM_SIZE:
                            // Only restore and maximize sizes trigger a repaint here; other
                            // WM_SIZE kinds, such as minimizing, leave the switch and reach
                            // base.WndProc at the end of the method.
                            if (m.WParam.ToInt32() == WinApi.SIZE_RESTORED || m.WParam.ToInt32() == WinApi.SIZE_MAXIMIZED)
                            {
                                base.WndProc(ref m);
                                DrawNC(m.HWnd);
                                return;
                            }
                            break;

                        case WinApi.WM_NCHITTEST:
                            // LParam carries screen coordinates, low word X and high word Y.
                            // Subtracting Left and Top makes them window-relative: a click at
                            // screen (310,120) on a form at (300,100) tests point (10,20). The
                            // words are read as signed, so monitors at negative coordinates map
                            // correctly.
                            m.Result = new IntPtr(NCHintTestForMsg(m.HWnd, new Point((short)m.LParam.ToInt32() - Left, (short)(m.LParam.ToInt32() >> 16) - Top)));
                            return;
                        // The coordinates are converted to window-relative exactly as for
                        // WM_NCHITTEST. NCClick returns true when a drawn button consumed the
                        // press, and base is skipped; otherwise the default handler processes the
                        // press and the frame is repainted afterwards.
                        case WinApi.WM_NCLBUTTONDOWN:
                            if (NCClick(m.HWnd, new Point((short)m.LParam.ToInt32() - Left, (short)(m.LParam.ToInt32() >> 16) - Top)))
                                return;

                            base.WndProc(ref m);
                            DrawNC(m.HWnd);
                            return;

                    }

                }
            }
            catch (Exception)
            {
            }

            base.WndProc(ref m);
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // Style adjustments apply only with custom chrome. Fixed border styles such as
                // FixedSingle or FixedDialog get WS_THICKFRAME added, while Sizable,
                // SizableToolWindow and None are left alone. WS_SYSMENU is removed in this branch,
                // and ShowSysMenu puts it back when the menu is requested.
                System.Windows.Forms.CreateParams p = base.CreateParams;
                if (!_Is1C)
                {
                    if (this.FormBorderStyle != FormBorderStyle.Sizable && this.FormBorderStyle != FormBorderStyle.SizableToolWindow && this.FormBorderStyle != FormBorderStyle.None)
                        p.Style |= WinApi.WS_THICKFRAME;
                    p.Style &= ~WinApi.WS_SYSMENU;
                }
                return p;
            }
        }




  
        /// <summary>
        /// Puts WS_SYSMENU back on the live window style before fetching the system menu, because
        /// CreateParams strips it. TPM_RETURNCMD makes TrackPopupMenuEx return the chosen command
        /// id instead of sending it, and zero means the menu was dismissed. A chosen command is
        /// posted as WM_SYSCOMMAND, so it runs after this handler returns.
        /// </summary>
        private void ShowSysMenu(Point pt)
        {
            int s = WinApi.GetWindowLong(Handle, WinApi.GWL_STYLE);
            s |= WinApi.WS_SYSMENU;
            WinApi.SetWindowLong(Handle, WinApi.GWL_STYLE, s);

            int command = WinApi.TrackPopupMenuEx(WinApi.GetSystemMenu(Handle, 0),
                WinApi.TPM_LEFTBUTTON | WinApi.TPM_RETURNCMD,
                pt.X, pt.Y, Handle, IntPtr.Zero);

            if (command == 0)
                return;

            WinApi.PostMessage(Handle, WinApi.WM_SYSCOMMAND, new IntPtr(command), IntPtr.Zero);
        }




        /// <summary>
        /// Maps a hit-test code to a resize cursor. It returns false when it has set the cursor
        /// itself, telling WndProc to skip the default handler, and true for every other code,
        /// including caption, buttons and client. Diagonal pairs share a cursor, so top-left and
        /// bottom-right both get SizeNWSE.
        /// </summary>
        private bool SetCursor(int htest)
        {
            switch (htest)
            {
                case WinApi.HTBOTTOM:
                case WinApi.HTTOP:
                    WinApi.SetCursor(System.Windows.Forms.Cursors.SizeNS.Handle);
                    return false;

                case WinApi.HTLEFT:
                case WinApi.HTRIGHT:
                    WinApi.SetCursor(System.Windows.Forms.Cursors.SizeWE.Handle);
                    return false;

                case WinApi.HTTOPLEFT:
                case WinApi.HTBOTTOMRIGHT:
                    WinApi.SetCursor(System.Windows.Forms.Cursors.SizeNWSE.Handle);
                    return false;

                case WinApi.HTBOTTOMLEFT:
                case WinApi.HTTOPRIGHT:
                    WinApi.SetCursor(System.Windows.Forms.Cursors.SizeNESW.Handle);
                    return false;

                default:
                    return true;
            }
        }


        /// <summary>
        /// Hit test used for WM_NCHITTEST. The three drawn buttons are reported as HTCAPTION rather
        /// than as button codes; which button was pressed is decided later in NCClick through
        /// NCHintTest. Checks run in order and the first match wins: buttons, icon, caption text,
        /// then the four corners before the edge strips, because each edge strip also covers its
        /// two corners. With a 4x4 frame and a 300x200 window, point (298,1) lies in both the top
        /// strip and the top-right corner box (296,0,4,4), and it returns HTTOPRIGHT because
        /// corners are checked first.
        /// </summary>
        private int NCHintTestForMsg(IntPtr hWnd, Point pos)
        {
            Rectangle rect;
            Size frame = this.GetFormBorderSz();
            Rectangle winrect;
            WinApi.RECT wr;
            // True only for Sizable and SizableToolWindow. For every other border style, corner
            // and edge hits return HTNOWHERE, so the WS_THICKFRAME added in CreateParams does not
            // offer resizing here.
            bool fixedbrd = FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow;
            WinApi.GetWindowRect(hWnd, out wr);
            // The window rectangle is moved to the origin to match the window-relative point that
            // WndProc passes in.
            winrect = new Rectangle(0, 0, wr.Right - wr.Left, wr.Bottom - wr.Top);

            rect = this.GetButtonRect(hWnd, 0);
            if (rect.Contains(pos)) return WinApi.HTCAPTION;
            rect = this.GetButtonRect(hWnd, 2);
            if (rect.Contains(pos)) return WinApi.HTCAPTION;
            rect = this.GetButtonRect(hWnd, 1);
            if (rect.Contains(pos)) return WinApi.HTCAPTION;
            rect = this.GetSysIconRect();
            if (rect.Contains(pos)) return WinApi.HTSYSMENU;
            rect = this.GetTextRect(hWnd);
            if (rect.Contains(pos)) return WinApi.HTCAPTION;

            rect = new Rectangle(0, 0, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTTOPLEFT : WinApi.HTNOWHERE;

            rect = new Rectangle(winrect.Width - frame.Width, 0, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTTOPRIGHT : WinApi.HTNOWHERE;

            rect = new Rectangle(0, winrect.Height - frame.Height, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTBOTTOMLEFT : WinApi.HTNOWHERE;

            rect = new Rectangle(winrect.Width - frame.Width, winrect.Height - frame.Height, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTBOTTOMRIGHT : WinApi.HTNOWHERE;

            rect = new Rectangle(0, 0, winrect.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTTOP : WinApi.HTNOWHERE;

            rect = new Rectangle(0, winrect.Height - frame.Height, winrect.Width, frame.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTBOTTOM : WinApi.HTNOWHERE;

            rect = new Rectangle(0, 0, frame.Width, winrect.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTLEFT : WinApi.HTNOWHERE;

            rect = new Rectangle(winrect.Width - frame.Width, 0, frame.Width, winrect.Height);
            if (rect.Contains(pos))
                return fixedbrd ? WinApi.HTRIGHT : WinApi.HTNOWHERE;

            if (winrect.Contains(pos))
                return WinApi.HTCLIENT;

            return WinApi.HTNOWHERE;

        }

        /// <summary>
        /// Uses the same geometry and order as NCHintTestForMsg, but returns distinct button codes,
        /// and resize codes for every border style. Only NCClick uses it, to tell which drawn
        /// button was pressed.
        /// </summary>
        private int NCHintTest(IntPtr hWnd, Point pos)
        {
            Rectangle rect;
            Size frame = this.GetFormBorderSz();
            Rectangle winrect;
            WinApi.RECT wr;

            WinApi.GetWindowRect(hWnd, out wr);
            winrect = new Rectangle(0, 0, wr.Right - wr.Left, wr.Bottom - wr.Top);

            rect = this.GetButtonRect(hWnd, 0);
            if (rect.Contains(pos)) return WinApi.HTCLOSE;
            rect = this.GetButtonRect(hWnd, 2);
            if (rect.Contains(pos)) return WinApi.HTMAXBUTTON;
            rect = this.GetButtonRect(hWnd, 1);
            if (rect.Contains(pos)) return WinApi.HTMINBUTTON;
            rect = this.GetSysIconRect();
            if (rect.Contains(pos)) return WinApi.HTSYSMENU;
            rect = this.GetTextRect(hWnd);
            if (rect.Contains(pos)) return WinApi.HTCAPTION;

            rect = new Rectangle(0, 0, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTTOPLEFT;

            rect = new Rectangle(winrect.Width - frame.Width, 0, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTTOPRIGHT;

            rect = new Rectangle(0, winrect.Height - frame.Height, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTBOTTOMLEFT;

            rect = new Rectangle(winrect.Width - frame.Width, winrect.Height - frame.Height, frame.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTBOTTOMRIGHT;

            rect = new Rectangle(0, 0, winrect.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTTOP;

            rect = new Rectangle(0, winrect.Height - frame.Height, winrect.Width, frame.Height);
            if (rect.Contains(pos))
                return WinApi.HTBOTTOM;

            rect = new Rectangle(0, 0, frame.Width, winrect.Height);
            if (rect.Contains(pos))
                return WinApi.HTLEFT;

            rect = new Rectangle(winrect.Width - frame.Width, 0, frame.Width, winrect.Height);
            if (rect.Contains(pos))
                return WinApi.HTRIGHT;

            if (winrect.Contains(pos))
                return WinApi.HTCLIENT;

            return WinApi.HTNOWHERE;

        }

        /// <summary>
        /// Returns true when the press landed on a drawn button, so WndProc skips default handling.
        /// The click is consumed even when MaximizeBox or MinimizeBox is false and nothing changes.
        /// Other hit codes return false. The minimize glyph on an already minimized window restores
        /// it through ShowWindow rather than through WindowState.
        /// </summary>
        private bool NCClick(IntPtr hWnd, Point pos)
        {
            int hit;

            hit = NCHintTest(hWnd, pos);

            switch (hit)
            {
                case WinApi.HTMAXBUTTON:
                    if (MaximizeBox)
                    {
                        if (WindowState == FormWindowState.Maximized)
                            WindowState = FormWindowState.Normal;
                        else
                            WindowState = FormWindowState.Maximized;
                    }
                    return true;

                case WinApi.HTMINBUTTON:
                    if (MinimizeBox)
                    {
                        if (WindowState == FormWindowState.Minimized)
                            WinApi.ShowWindow(hWnd, WinApi.SW_RESTORE);
                        else
                            WindowState =FormWindowState.Minimized;
                    }
                    return true;

                case WinApi.HTCLOSE:
                    Close();
                    return true;
            }

            return false;
        }


        /// <summary>
        /// GetWindowDC yields a device context for the whole window including the non-client area,
        /// so drawing coordinates start at the window's outer top-left. The DC is released in
        /// finally even when drawing throws.
        /// </summary>
        private void DrawNC(IntPtr hWnd)
        {
            IntPtr hDC = WinApi.GetWindowDC(hWnd);
            try
            {
                using (Graphics g = Graphics.FromHdc(hDC))
                {
                    DrawNonClient(g, hWnd);
                }
            }
            finally
            {
                WinApi.ReleaseDC(hWnd, hDC);
            }
        }

        /// <summary>
        /// Builds the frame off screen: the current window pixels are copied into a bitmap the size
        /// of the form, the non-client parts are painted over them, and the finished bitmap is
        /// drawn onto wgr in one call, leaving client content as it was copied. Returns at once for
        /// FormBorderStyle.None.
        /// </summary>
        private void DrawNonClient(Graphics wgr, IntPtr hWnd)
        {
            Rectangle rect, winrect;
            WinApi.RECT wr;
            int capH;
            Size frame = this.GetFormBorderSz();

            if (this.FormBorderStyle == FormBorderStyle.None) return;

            Bitmap membmp = new Bitmap(this.Width, this.Height);
            try
            {

                IntPtr dc = WinApi.GetWindowDC(this.Handle);
                Graphics gr = Graphics.FromImage(membmp);
                try
                {
                    //Захватываем изображение в памяти.
                    WinApi.BitBlt(gr.GetHdc(), 0, 0, this.Width, this.Height, dc, 0, 0, WinApi.TernaryRasterOperations.SRCCOPY);
                    gr.ReleaseHdc();
                    WinApi.ReleaseDC(this.Handle, dc);

                    WinApi.GetWindowRect(hWnd, out wr);
                    winrect = new Rectangle(wr.Left, wr.Top, wr.Right - wr.Left, wr.Bottom - wr.Top);
                    // Offsetting by its own origin turns the screen rectangle into one starting at
                    // (0,0), so Right and Bottom equal width and height.
                    winrect.Offset(-winrect.Left, -winrect.Top);

                    capH = WinApi.GetSystemMetrics(WinApi.SM_CYCAPTION); //Высота строки заголовка

                    using (Brush primBrush = new SolidBrush(Color.FromArgb(225, 232, 240)))
                    {
                        using (Brush secBrush = new SolidBrush(Color.White))
                        {

                            //Закрашиваем рабочие области фона.
                            rect = new Rectangle(0, 0, winrect.Width, capH + frame.Height);
                            // The caption band spans the full width and is capH plus the top frame
                            // thickness tall. The next three fills cover the left, right and
                            // bottom frame strips below it.
                            gr.FillRectangle(primBrush, rect);

                            using (Pen gPen = new Pen(secBrush))
                            {
                                rect = new Rectangle(0, capH + frame.Height, frame.Width, winrect.Height - capH - frame.Height);
                                gr.FillRectangle(primBrush, rect);
                                // The right strip starts one pixel further right and is one pixel
                                // narrower than frame.Width, and the bottom strip is shortened the
                                // same way; with width 316 and frame 4 the right strip starts at x
                                // 313 and is 3 wide.
                                rect = new Rectangle(winrect.Right - frame.Width + 1, capH + frame.Height, frame.Width - 1, winrect.Height - capH - frame.Height);
                                gr.FillRectangle(primBrush, rect);
                                rect = new Rectangle(0, winrect.Bottom - frame.Height + 1, winrect.Width, frame.Height - 1);
                                gr.FillRectangle(primBrush, rect);

                                // Worked example: a 316x239 window with a 300x200 client gives
                                // differences 16 and 39; the smaller is 16, halved to 8, minus 2
                                // gives 6 outlines. A zero or negative result draws no border.
                                int num = System.Math.Min(winrect.Width - ClientRectangle.Width, winrect.Height - ClientRectangle.Height) / 2 - 2; //Толщина стандартной белой рамки

                                // The first outline starts one pixel inside the side frame strips
                                // and just below the caption band.
                                rect = new Rectangle(frame.Width - 1, capH + frame.Height - 1, winrect.Width - 2 * frame.Width + 1, winrect.Height - capH - 2 * frame.Height + 1);

                                //Отрисовываем белую рамку вокруг клиентской области окна.
                                while (num > 0)
                                {
                                    gr.DrawRectangle(gPen, rect);
                                    rect.X++;
                                    rect.Y++;
                                    rect.Width = rect.Width - 2;
                                    // Each pass moves the outline one pixel right and down and
                                    // narrows it by two. The height shrinks by two only while more
                                    // than two passes remain, so on the last two passes the bottom
                                    // edge moves down one pixel instead of staying put.
                                    if (num > 2)
                                        rect.Height -= 2;
                                    num--;
                                }


                                // Draw buttons
                                using (Pen gBlack = new Pen(Color.Gray, 2f))
                                {
                                    using (Pen gGray = new Pen(Color.Gray, 2f))
                                    {
                                        //// Close button
                                        rect = GetButtonRect(hWnd, 0);
                                        gr.DrawLine(gBlack, new Point(rect.Left, rect.Top), new Point(rect.Right, rect.Bottom));
                                        gr.DrawLine(gBlack, new Point(rect.Right, rect.Top), new Point(rect.Left, rect.Bottom));

                                        // The maximize and minimize glyphs appear only when at
                                        // least one of the two boxes is enabled, so a form with
                                        // both disabled shows only the close cross. The maximize
                                        // glyph is a thick top line plus an outline that is white
                                        // when enabled and gray when disabled. The minimize glyph
                                        // is a line along the bottom of its box.
                                        if (MaximizeBox || MinimizeBox)
                                        {
                                            // Maximize button
                                            rect = GetButtonRect(hWnd, 2);
                                            Pen gWhite, gTemp;

                                            if (MaximizeBox)
                                            {
                                                gWhite = Pens.White;
                                                gTemp = gBlack;
                                            }
                                            else
                                            {
                                                gWhite = Pens.Gray;
                                                gTemp = gGray;
                                            }
                                            gr.DrawLine(gTemp, new Point(rect.Left, rect.Top + 1), new Point(rect.Right, rect.Top + 1));
                                            gr.DrawRectangle(gWhite, rect);

                                            // Minimize button

                                            rect = GetButtonRect(hWnd, 1);
                                            if (MinimizeBox)
                                                gTemp = gBlack;
                                            else
                                                gTemp = gGray;
                                            gr.DrawLine(gTemp, new Point(rect.Left, rect.Bottom), new Point(rect.Right, rect.Bottom));
                                        }
                                    }
                                }


                                // Draw icon
                                using (Bitmap iconBmp = this.Icon.ToBitmap())
                                    gr.DrawImage(iconBmp, GetSysIconRect());


                                //Рисуем текст заголовка.
                                using (StringFormat format = new StringFormat())
                                {
                                    // The title is drawn on one line, vertically centred in
                                    // GetTextRect and cut with an ellipsis when it does not fit; a
                                    // null Text is drawn as empty.
                                    format.Trimming = StringTrimming.EllipsisCharacter;
                                    format.Alignment = StringAlignment.Near;
                                    format.LineAlignment = StringAlignment.Center;
                                    format.FormatFlags |= StringFormatFlags.NoWrap;
                                    using (Font f = new Font("Verdana", 9.0f))
                                    {
                                        gr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                                        gr.DrawString(this.Text ?? string.Empty, f, Brushes.Black, GetTextRect(hWnd), format);
                                    }
                                }

                                gr.Flush();
                            }
                        }
                    }
                }
                finally
                {
                    if (gr != null)
                        ((IDisposable)gr).Dispose();
                }

                // Draws the composed bitmap at the window origin, which is the origin of the
                // window DC supplied by DrawNC.
                wgr.DrawImage(membmp, new Point(0, 0));
            }
            finally
            {
                if (membmp != null) ((IDisposable)membmp).Dispose();
            }

        }

        /// <summary>
        /// Computes a button box in window coordinates, measured from the right edge. Index 0 is
        /// close, 2 is maximize and 1 is minimize; anything else gives Rectangle.Empty, which
        /// contains no point, so hit tests skip it. Buttons are 11 pixels square, vertically
        /// centred in the caption plus top frame, with 6 pixels between them.
        /// </summary>
        private Rectangle GetButtonRect(IntPtr hWnd, int button)
        {
            int ButtonSize = 11;
            int ButtonPad = 6;

            Rectangle buttonrect;
            WinApi.RECT wr;

            int captionh; //Высота строки заголовка
            Size frame = this.GetFormBorderSz();

            WinApi.GetWindowRect(hWnd, out wr);
            captionh = WinApi.GetSystemMetrics(WinApi.SM_CYCAPTION) + frame.Height;

            if (captionh <= ButtonSize)
            {
                buttonrect = new Rectangle(0, ButtonPad, captionh - 2 * ButtonPad, captionh - 2 * ButtonPad);
            }
            else
            {
                // Example with SM_CYCAPTION 23 and a 4x4 frame: captionh is 27, so the box is (0,
                // 8, 11, 11). For a 316-wide window the offsets place close at 316-4-11-1 = 300,
                // maximize at 316-4-22-6-1 = 283 and minimize at 316-4-33-12-1 = 266, each 6
                // pixels left of its neighbour.
                buttonrect = new Rectangle(0, (captionh - ButtonSize) / 2, ButtonSize, ButtonSize);
            }

            switch (button)
            {
                case 0: //Close
                    buttonrect.Offset(wr.Right - wr.Left - frame.Width - buttonrect.Width - 1, 0);
                    break;
                case 2: //Maximize
                    buttonrect.Offset(wr.Right - wr.Left - frame.Width - 2 * buttonrect.Width - ButtonPad - 1, 0);
                    break;
                case 1: //Minimize
                    buttonrect.Offset(wr.Right - wr.Left - frame.Width - 3 * buttonrect.Width - 2 * ButtonPad - 1, 0);
                    break;
                default: //Not match
                    buttonrect = Rectangle.Empty;
                    break;
            }

            return buttonrect;

        }

        /// <summary>
        /// Square box for the window icon at the top left, inset by the horizontal frame thickness
        /// from the top and left. Its side is the caption plus top frame minus twice that inset;
        /// caption 23 and frame 4x4 give (4, 4, 19, 19).
        /// </summary>
        private Rectangle GetSysIconRect()
        {
            Rectangle rect;

            int captionh; //Высота строки заголовка
            Size frame = this.GetFormBorderSz();

            captionh = WinApi.GetSystemMetrics(WinApi.SM_CYCAPTION) + frame.Height;

            rect = new Rectangle(frame.Width, frame.Width, captionh - 2 * frame.Width, captionh - 2 * frame.Width);

            return rect;
        }

        /// <summary>
        /// The title area lies between the icon and the minimize button, with a frame-width gap on
        /// each side, and shares the icon's top and height. An icon right edge of 23, a minimize
        /// left of 266 and a frame width of 4 give x 27 and width 266-23-8 = 235. It uses the
        /// minimize position even when that glyph is not drawn.
        /// </summary>
        private Rectangle GetTextRect(IntPtr hWnd)
        {
            Rectangle sysiconrect;
            Rectangle minbuttonrect;
            Rectangle rect;

            Size frame = this.GetFormBorderSz();

            sysiconrect = GetSysIconRect();
            minbuttonrect = GetButtonRect(hWnd, 1);
            rect = new Rectangle(sysiconrect.Right + frame.Width, sysiconrect.Top, minbuttonrect.Left - sysiconrect.Right - 2 * frame.Width, sysiconrect.Height);

            return rect;
        }

        /// <summary>
        /// Reads the system sizing-frame thickness, not this form's own border, so painting and
        /// hit-testing use the same measurements whatever FormBorderStyle is set.
        /// </summary>
        private Size GetFormBorderSz()
        {

            Size frame = Size.Empty;
            frame.Width = WinApi.GetSystemMetrics(WinApi.SM_CXSIZEFRAME);
            frame.Height = WinApi.GetSystemMetrics(WinApi.SM_CYSIZEFRAME);

            return frame;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // BackupFormBase
            //
            this.Name = "BackupFormBase";
            this.ResumeLayout(false);

        }

        private Size GetScaledTabSize(Size original)
        {
            return new Size(
                original.Width, // ширину не трогаем
                (int)(original.Height * (_ScaleFactor.Value.Height > 1.1f ? 1.15f : 1f))
            );
        }

        /// <summary>
        /// Math.Max clamps the position so that a form larger than the working area is pinned to
        /// its top-left corner. Area (0,0,1920,1040) and a form of 800x600 give (560,220); a
        /// 2000-pixel-wide form gives X = (1920-2000)/2 = -40, clamped to 0.
        /// </summary>
        public void ReallyCenterToScreen()
        {
            // Найдем монитор, где находится форма
            Rectangle workingArea = Screen.FromControl(this).WorkingArea;

            // Центрирование относительно рабочей области (экран минус панели)
            this.Location = new Point(
                Math.Max(workingArea.X, workingArea.X + (workingArea.Width - this.Width) / 2),
                Math.Max(workingArea.Y, workingArea.Y + (workingArea.Height - this.Height) / 2)
            );
        }
    }
}
