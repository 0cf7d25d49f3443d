/*
 * Hosts a document editor beside a list of the document's attached files and a viewer for the
 * selected attachment, together with signature information and a zoom slider. The constructor
 * builds three views stacked in pnlView: UC2SIDEDocDoc for the document itself, UC2SIDEDocPdf for
 * rendered attachments and UC2SIDEDocUnk as the fallback viewer. ShowTabContent decides which view
 * is in front. Selecting a list item clears _docSelected and posts ShowTabContent for that
 * attachment. The document button sets _docSelected again and returns to the document view, so
 * ActiveAppendixies, and every toolbar action built on it, is empty while the document is shown.
 * Signer text and a combined stamp image are built from parsed signature blocks and pushed into
 * the PDF view, and dropped files and folders are filtered by extension and name before
 * PDAppendixHelper adds them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Common.UI;

using MELVILIA.Config;
using MELVILIA.Document.Data;
using MELVILIA.DocEngine.OnScreen;

using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;

using EvreTix.RTFDoc.RTFView._2SIDEDOC;
using EvreTix.RTFDoc.RTFView.EveryDoc;

using ZvitInterface;
using ZvitInterface.RTFDoc;

using ZvitInterface.UniCrypt;
using BufferType = ZvitInterface.UniCrypt.VALRERELBuffType;

using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;

namespace EvreTix.RTFDoc.RTFView
{
    public partial class UC2SIDEDoc : UserControl
    {
        /// <summary>
        /// Document being shown; most methods read its card code, send status and archive flag. It
        /// is set once, before InitializeComponent runs.
        /// </summary>
        private readonly ZDocumentImplData _DocImplData;
        /// <summary>
        /// The three views created by CreateViewControls; all share pnlView with Dock Fill, so only
        /// the one brought to front is visible.
        /// </summary>
        private UC2SIDEDocDoc _DocView;
        private UC2SIDEDocPdf _PdfView;
        private UC2SIDEDocUnk _UnkView;
        /// <summary>
        /// Zoom percentage holder passed to the constructor; it is given tbZoom and receives the
        /// current percentage from UpdateZoom and the Zoom setter.
        /// </summary>
        private IZoom _ZoomControl;

        /// <summary>
        /// Current zoom factor, where 1 means 100 on the slider; the Zoom setter keeps it between
        /// 0.4 and 1.5, matching the slider range of 40 to 150 set in the designer.
        /// </summary>
        private float _Zoom = 1F;
        /// <summary>
        /// Set while code writes the slider or the zoom holder, so tbZoom_ValueChanged ignores the
        /// change it causes instead of reentering the Zoom setter.
        /// </summary>
        private bool _LockZoomChange;
        /// <summary>
        /// True while the document itself, not an attachment, is shown; while it is true,
        /// ActiveAppendixies is empty even if list items stay selected.
        /// </summary>
        private bool _docSelected = true;
        /// <summary>
        /// Last send status processed by the parameterless CreateSignInfo. It starts as
        /// short.MaxValue cast to the enum, and a matching status lets that method skip work for a
        /// non-archived document.
        /// </summary>
        private DocSendStt _docSendStt = (DocSendStt)short.MaxValue;

        /// <summary>
        /// Signer text and stamp image from the document's own signature, cached by the
        /// parameterless CreateSignInfo.
        /// </summary>
        private string _SignersInfo;
        private Image _SignImage;
        /// <summary>
        /// Counter set to 1 by each selection change and consumed by lwFiles_ItemEnteringEditMode,
        /// so the click that selects an item cancels the rename editor instead of opening it.
        /// </summary>
        private int loockMouseClickOnListViewItem;

        /// <summary>
        /// Це контрол для редагувнаяя документа і вкладенних до нього файлів - PDF, XLS(X), RTF, TXT (з кодуванням UTF16)
        /// </summary>
        /// <param name="doc">Документ для роботи</param>
        /// <param name="zoom">Дефолтовий зум для вкладення</param>
        public UC2SIDEDoc(ZDocumentImplData doc, IZoom zoom)
        {
            // Stored before InitializeComponent and CreateViewControls because creating the views
            // reloads the document view from it.
            _DocImplData = doc;
            InitializeComponent();

            _ZoomControl = zoom;
            // Hands tbZoom to the zoom holder before any zoom update runs.
            _ZoomControl.ZoomControl = tbZoom;
            
            // The colour of the document subsystem and the left column width are taken from the
            // main window and applied to the left panel, both headers and both toolbars.
            var subSycColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.DOC);
            zvitClrPnlLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            zvitClrPnlLeft.BackColor = subSycColor;
            zclDoc.Appearance.BackColor = subSycColor;
            zclAppendix.Appearance.BackColor = subSycColor;
            tbMgrProps.Appearance.BackColor = subSycColor;
            tbMngAppendix.Appearance.BackColor = subSycColor;

            if (Client.Globals.InteropMode != PrgInteropMode.WEB)
                CustomControls.SetButtonsStyle(btnDocTitle);

            // Disabled because the document view is shown first; it is enabled once an attachment
            // is opened and disabled again by lblDocTitle_Click.
            btnDocTitle.Enabled = false;
            // The views must exist before CreateSignInfo runs, because that method passes the
            // signer data to _PdfView.
            CreateViewControls();
            CreateSignInfo();

            // Replaces toolbar images using the key-to-resource map in _customRes; moveUp and
            // moveDown are not in the map and keep the images set in the designer.
            MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes);
            MenuUtils.ChangeImagesForToolBar(tbMngAppendix, _customRes);

            // Runs last so the views added by CreateViewControls also get the right-click handler;
            // controls added after this point are not wired.
            WireContextMenuToAllChildren(this);
        }

        /// <summary>
        /// Builds the signer text and stamp image for the document's own signature and pushes them
        /// to the PDF view. For a non-archived document it returns early when the send status
        /// equals the one cached in _docSendStt; archived documents are always processed again.
        /// </summary>
        private void CreateSignInfo()
        {
            DocSendStt doccurSideStt = ObjHelper.GetReps.GetDocSTT(_DocImplData.FCardCode);

            if (!_DocImplData.IsArchivedDoc && doccurSideStt == _docSendStt)
                return;
            _docSendStt = doccurSideStt;
            //Про підписантів
            if (doccurSideStt > DocSendStt.NOT_SENT || _DocImplData.IsArchivedDoc)
            {
                byte[] docSignData = null;
                if (_DocImplData.IsArchivedDoc)
                {
                    // Archived documents read the signing file from the first row of the archive's
                    // signing table. A null table clears the cached info and returns before the
                    // PDF view is updated.
                    RepDS.DOCSIGNDataTable signInfo = ObjHelper.GetReps.GetDocumentSigningDataFromArchive(_DocImplData.XMLArchive, _DocImplData.FCardCode);
                    if (signInfo != null)
                        docSignData = signInfo[0].SIGNFILE;
                    else
                    {
                        _SignersInfo = null;
                        _SignImage = null;
                        return;
                    }
                }
                else
                {
                    docSignData = ObjHelper.GetReps.GetDocumentSigningBlob(_DocImplData.FCardCode);
                    // When there is no signing blob and the route is RD_TASK, the data of the last
                    // journal row with OPERTYPE 14, in the order Select returns, is used instead.
                    if (docSignData == null
                        && ObjHelper.GetRTFs.GetDocRoute(_DocImplData.FCardCode) == RTFDocRoute.RD_TASK)
                    {
                        var rows = ObjHelper.GetReps.GetMinCardJournal(_DocImplData.FCardCode).Select("OPERTYPE=14");
                        if (rows.Length > 0)
                            docSignData = ObjHelper.GetReps.GetCardJournalData(Convert.ToInt64(rows[rows.Length - 1]["CODE"]));
                    }
                }
                ZvitInterface.MessageParsingData.OpInfo opInfo = null;
                // If no data was found, _SignersInfo keeps its previous value; the image is
                // refreshed only when parsing produced an operation block.
                if (docSignData != null)
                    _SignersInfo = FillSignersInfo(docSignData, out opInfo);

                if (opInfo != null)
                {
                    _SignImage = FillSignImage(opInfo);
                }
            }
            else
            {
                _SignersInfo = null;
                _SignImage = null;
            }

            // Skipped when the PDF view has not been created yet.
            _PdfView?.SetSignInfo(_SignersInfo, _SignImage);
        }

        /// <summary>
        /// Builds signer info for one attachment buffer rather than for the document, and always
        /// pushes the result, so a null buffer clears the PDF view's signer text, image and QR
        /// list. The stamp image is built only when the parsed block lists at least one signer; the
        /// QR images come from SignersInfoQR, which fills the list passed by reference.
        /// </summary>
        private void CreateSignInfo(byte[] data)
        {
            string signersInfo = null;
            Bitmap signImag = null;
            List<Image> qrImages = null;
            if (data != null)
            {
                ZvitInterface.MessageParsingData.OpInfo opInfo = null;
                signersInfo = FillSignersInfo(data, out opInfo);

                if (opInfo != null && opInfo.Signers != null && opInfo.Signers.Any())
                    signImag = FillSignImage(opInfo);

                SignersInfoQR.FillSignersInfo_QR(opInfo, _DocImplData.FCardCode, _DocImplData, (CtxBase)Client.Globals.Ctx, ref qrImages);
            }

            _PdfView?.SetSignInfo(signersInfo, signImag, qrImages);
        }

        /// <summary>
        /// Parses the signature block into opInfo and formats one line per signer after a header
        /// line. The time for signer i is the i-th timestamp in the block when it exists and is
        /// later than DateTime.MinValue. Otherwise it is the journal date recorded for the send
        /// status that RDUtils maps from the signer's sign state, and it is omitted when neither
        /// exists.
        /// </summary>
        private string FillSignersInfo(byte[] docSignSign, out ZvitInterface.MessageParsingData.OpInfo opInfo)
        {
            DocOpParser.ParseOpBlock(docSignSign, false, out opInfo, true, true);
            // Copied into a list so that a null timestamp collection behaves as empty, and the
            // lookup by signer position can be checked against Count.
            List<DateTime> timeStamps = opInfo.TimeStamps == null ? new List<DateTime>() : new List<DateTime>(opInfo.TimeStamps);
            StringBuilder sb = new StringBuilder("Підписи:");
            sb.AppendLine();
            var opers = ObjHelper.GetReps.GetCardJournalWithoutDataLite(_DocImplData.FCardCode);
            // Maps each journal operation type to its formatted date; when several rows share a
            // type, the later row in the table overwrites the earlier one.
            Dictionary<int, string> dateByState = new Dictionary<int, string>();

            foreach (DocJournalDS.CARDJOURNALOPERRow row in opers)
            {
                if(!row.IsOPERTYPENull() && !row.IsOPERDATENull())
                {
                    dateByState[(int)row.OPERTYPE] = row.OPERDATE.ToString("dd.MM.yyyy HH:mm:ss");
                }
            }

            for (int i = 0; i < opInfo.Signers.Count; i++)
            {
                var signInfo = opInfo.Signers[i];
              var docSendSttForSignState = RDUtils.GetSendSttForSignState(signInfo.SignState);

              // Example: with two signers and one timestamp, signer 0 uses the timestamp and
              // signer 1 falls back to the journal date lookup.
              if (timeStamps.Count > i && timeStamps[i] > DateTime.MinValue)
                    sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}; Тип сертифікату: {5}; Тип підпису: {6}; Тип носія особистого ключа: {7}; Time: {8}",
                        signInfo.DRFO, signInfo.Name, signInfo.Title, signInfo.Issuer, signInfo.SN, signInfo.IsQualified, signInfo.IsKeyInDevice, signInfo.DongleType, timeStamps[i]);
                else
                {
                  // якщо нема часу по підпису він все одно може бути, але він його не доступить до цієї інфи прийде
                  dateByState.TryGetValue((int)docSendSttForSignState, out var timeInDb);

                  // With no journal date for that status the line is written without a Time field.
                  if (string.IsNullOrEmpty(timeInDb))
                    sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}; Тип сертифікату: {5}; Тип підпису: {6}; Тип носія особистого ключа: {7}",
                        signInfo.DRFO, signInfo.Name, signInfo.Title, signInfo.Issuer, signInfo.SN, signInfo.IsQualified, signInfo.IsKeyInDevice, signInfo.DongleType);
                  else
                    sb.AppendFormat("\n\r{0}; {1}; {2}; {3}; SN: {4}; Тип сертифікату: {5}; Тип підпису: {6}; Тип носія особистого ключа: {7}; Time: {8}",
                      signInfo.DRFO,
                      signInfo.Name,
                      signInfo.Title,
                      signInfo.Issuer,
                      signInfo.SN,
                      signInfo.IsQualified,
                      signInfo.IsKeyInDevice,
                      signInfo.DongleType,
                      timeInDb
                      );
                }

                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Combines one image per signer into a single transparent strip, enlarged by a factor of
        /// 1.1, with the images side by side and aligned at the bottom; returns null when no image
        /// was collected. Archived documents use every stored archive image regardless of opInfo.
        /// Other documents take, for each signer, the first stored image with the same DRFO and a
        /// matching sign state, or generate one when none matches.
        /// </summary>
        private Bitmap FillSignImage(ZvitInterface.MessageParsingData.OpInfo opInfo)
        {
            // The tallest height and the total width are tracked so the canvas can hold all images
            // in one row.
            int maxH = 0, totalW = 0;
            List<Image> images = new List<Image>();

            if (_DocImplData.IsArchivedDoc)
            {
                var archImgs = ObjHelper.Arc.GetDocImages(_DocImplData.FCardCode);
                foreach (object hisImg in archImgs)
                {
                    var img = hisImg as SignImagesDS.CARDSIGNIMGRow;
                    if (img.IMG != null)
                    {
                        Image image = Image.FromStream(new MemoryStream(img.IMG));
                        if (image.Height > maxH)
                            maxH = image.Height;
                        totalW += image.Width;
                        images.Add(image);
                    }
                }
            }
            else
            {
                var imgList = ObjHelper.GetRTFs.GetDocImages(_DocImplData.FCardCode);
                foreach (var signErter in opInfo.Signers)
                {
                    bool found = false;
                    foreach (RTFTmplDS.RDIMAGERow row in imgList)
                    {
                        if (row.IsIMGDATANull() || row.IsSIGNSTATENull())
                            continue;
                        // A stored image matches when its SIGNSTATE equals the signer's state, or
                        // when the signer has signed and the stored image is not a PREPARE one.
                        if (row.DRFO == signErter.DRFO
                            && (row.IsSIGNSTATENull() || (int)signErter.SignState == row.SIGNSTATE 
                            || (signErter.SignState == DocSignState.SIGN && row.SIGNSTATE != (int)DocSignState.PREPARE)))
                        {
                            Image image = Image.FromStream(new MemoryStream(row.IMGDATA));
                            if (image.Height > maxH)
                                maxH = image.Height;
                            totalW += image.Width;
                            images.Add(image);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // Without a stored image, a generated one is used: a signature label for
                        // signers past PREPARE, or a stamp built from the name and EDRPOU for
                        // PREPARE.
                        byte[] imgData = (signErter.SignState != DocSignState.PREPARE)
                            ? DocSignHelper.GetImgFileBuffer("ЕП " + signErter.Name, signErter.SignState, 96)
                            : DocSignHelper.GetStampImageData(signErter.Name, signErter.EDRPOU);
                        Image image = Image.FromStream(new MemoryStream(imgData));
                        if (image.Height > maxH)
                            maxH = image.Height;
                        totalW += image.Width;
                        images.Add(image);
                    }
                }
            }
            if (totalW > 0)
            {
                // Example: images of 100x40 and 60x50 give totalW 160 and maxH 50, so the canvas
                // is 176x55; the images are redrawn at 110x44 and 66x55.
                Bitmap resultImage = new Bitmap((int)(totalW * 1.1f), (int)(maxH * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(resultImage))
                {
                    int dX = 0;
                    foreach (var origImage in images)
                    {
                        Bitmap image = new Bitmap((int)(origImage.Width * 1.1f), (int)(origImage.Height * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        using (Graphics g1 = Graphics.FromImage(image))
                            g1.DrawImage(origImage, 0, 0, origImage.Width * 1.1f, origImage.Height * 1.1f);

                        // Makes near-white pixels fully transparent when their Euclidean distance
                        // from white is under 30, keeping their RGB values. For example,
                        // (240,240,240) lies about 25.98 from white, truncated to 25, and becomes
                        // transparent, while (230,230,230) at about 43 is kept.
                        for (int x = 0; x < image.Width; x++)
                        {
                            for (int y = 0; y < image.Height; y++)
                            {
                                var pix = image.GetPixel(x, y);
                                if ((int)Math.Sqrt(
                                    Math.Pow(pix.R - System.Drawing.Color.White.R, 2)
                                    + Math.Pow(pix.G - System.Drawing.Color.White.G, 2)
                                    + Math.Pow(pix.B - System.Drawing.Color.White.B, 2))
                                    < 30)
                                    image.SetPixel(x, y, Color.FromArgb(0, pix.R, pix.G, pix.B));
                            }
                        }

                        // Each image is drawn with its bottom on the canvas bottom; the 110x44
                        // image from the example lands at y 11, and dX advances by each scaled
                        // width. Intermediate and source images are disposed here, and the caller
                        // owns the returned bitmap.
                        g.DrawImage(image, dX, resultImage.Height - image.Height, image.Width, image.Height);
                        dX += image.Width;
                        image.Dispose();
                        origImage.Dispose();
                    }
                }
                return resultImage;
            }
            return null;
        }

        /// <summary>
        /// Shows the document view, fills the attachment list and sets the attachment buttons; any
        /// exception is only written to the trace, so the control still appears.
        /// </summary>
        private void UCEveryDoc_Load(object sender, EventArgs e)
        {
            try
            {
                _DocView.Show();
                LoadApendixes();
                UpdateAppendixMenu();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the list contents with the attachments stored for the card. An exception is
        /// logged; if it comes from the lookup, the previous list stays in place.
        /// </summary>
        private void LoadApendixes()
        {
            try
            {
                IAppendixRD ard = MELVILIAEnvironment.GetObject<IAppendixRD>();
                SetAppendixItems(ard.GetAppendixesForDoc(_DocImplData.FCardCode));
            }
            catch (Exception e)
            {
                Logger.LogException($"{nameof(UC2SIDEDoc)}.{nameof(LoadApendixes)}", e);
            }
        }

        /// <summary>
        /// Turns a data row into an attachment record, or returns null when the row or its CODE is
        /// missing. A row flagged as PDF is named after its document: from the card in CARDCODE
        /// when that is positive, or from history for an archived document. Invalid file name
        /// characters are replaced by underscores, so a name such as "Act 1/2" becomes "Act
        /// 1_2.pdf". Rows that are not PDF, or whose name lookup gives nothing, keep FILENAME.
        /// </summary>
        private RtfAppendixe AddAppendixItem(DataRow approw)
        {
            if (approw == null || approw["CODE"] == DBNull.Value)
                return null;

            var curApp = new RtfAppendixe
            {
                IsPDF = !approw.IsNull("ISPDF") && Convert.ToInt32(approw["ISPDF"]) != 0,
                ImpDate = Convert.ToDateTime(approw["IMPDATE"]),
                Code = Convert.ToInt64(approw["CODE"])
            };

            if (curApp.IsPDF)
            {
                string newName = string.Empty;
                long cardCode = Convert.ToInt64(approw["CARDCODE"]);
                if (cardCode > 0)
                    newName = ObjHelper.GetRTFs.GetDocName(cardCode);
                else if (_DocImplData.IsArchivedDoc)
                    newName = ObjHelper.GetRDHistory.GetDocName(Convert.ToInt64(_DocImplData.FCardCode));
                if (!string.IsNullOrEmpty(newName))
                {
                    foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                        newName = newName.Replace(c, '_');
                    curApp.FileName = newName + ".pdf";
                }
                else
                    curApp.FileName = approw["FILENAME"].ToString();
            }
            else
                curApp.FileName = approw["FILENAME"].ToString();

            curApp.CadesUsed = !approw.IsNull("CADES") && Convert.ToInt32(approw["CADES"]) != 0;
            return curApp;
        }

        /// <summary>
        /// Disables all route buttons first, so they stay off unless the document is being prepared
        /// or is waiting for a signature. Even then, when the journal row with the highest CODE
        /// among rows that have an operation type has type 62, everything stays disabled.
        /// </summary>
        private void UpdateSidesMenu(int currentIndex, int rowsCount)
        {
            tbMgrProps.Tools["moveUp"].SharedProps.Enabled = false;
            tbMgrProps.Tools["moveDown"].SharedProps.Enabled = false;
            tbMgrProps.Tools["add_rec"].SharedProps.Enabled = false;
            tbMgrProps.Tools["del_rec"].SharedProps.Enabled = false;
            tbMgrProps.Tools["edit_rec"].SharedProps.Enabled = false;

            if (ForSignOrPrepare)
            {
                var rows = ObjHelper.GetReps.GetCardJournalWithoutDataLite(_DocImplData.FCardCode);
                if (rows != null && rows.Rows.Count > 0)
                {
                    long maxCode = 0;
                    decimal opertype = -1;
                    foreach (DocJournalDS.CARDJOURNALOPERRow row in rows)
                    {
                        if (row.CODE > maxCode && !row.IsOPERTYPENull())
                        {
                            maxCode = row.CODE;
                            opertype = row.OPERTYPE;
                        }
                    }
                    if (opertype == 62)
                    {
                        tbMgrProps.Tools["moveUp"].SharedProps.Enabled = false;
                        tbMgrProps.Tools["moveDown"].SharedProps.Enabled = false;
                        tbMgrProps.Tools["add_rec"].SharedProps.Enabled = false;
                        tbMgrProps.Tools["del_rec"].SharedProps.Enabled = false;
                        tbMgrProps.Tools["edit_rec"].SharedProps.Enabled = false;
                        return;
                    }
                }

                // Row 0 is fixed: editing, deleting and moving down need an index above 0, and
                // moving up needs one above 1. Example with three rows: index 1 can move down but
                // not up, index 2 can move up but not down, both can be edited and deleted, and
                // deleting needs at least three rows.
                tbMgrProps.Tools["moveUp"].SharedProps.Enabled = currentIndex > 1; //Останній запис підписант не чіпаємо
                tbMgrProps.Tools["moveDown"].SharedProps.Enabled = (currentIndex > 0 && (currentIndex != (rowsCount - 1)));
                tbMgrProps.Tools["add_rec"].SharedProps.Enabled = true;
                tbMgrProps.Tools["del_rec"].SharedProps.Enabled = (currentIndex > 0 && rowsCount > 2);
                tbMgrProps.Tools["edit_rec"].SharedProps.Enabled = currentIndex > 0;
            }
        }

        /// <summary>
        /// True for NEED_SIGN and NOT_SENT; it gates route editing.
        /// </summary>
        private bool ForSignOrPrepare => _DocImplData.FDocSendStt == DocSendStt.NEED_SIGN || _DocImplData.FDocSendStt == DocSendStt.NOT_SENT;

        /// <summary>
        /// Adding needs an unsent document, saving needs a selected attachment while attachments
        /// are shown, and deleting needs both; isDocumentArchive then forces adding and deleting
        /// off.
        /// </summary>
        private void UpdateAppendixMenu()
        {
            tbMngAppendix.Tools["add_attachment"].SharedProps.Enabled = _DocImplData.FDocSendStt == DocSendStt.NOT_SENT;
            tbMngAppendix.Tools["download_document"].SharedProps.Enabled = ActiveAppendixies?.Any() == true;
            tbMngAppendix.Tools["del_appendix"].SharedProps.Enabled = _DocImplData.FDocSendStt == DocSendStt.NOT_SENT && ActiveAppendixies?.Any() == true;

            if (isDocumentArchive())
                hideItemsForArchiveDocument();
        }

        /// <summary>
        /// Returns true when route editing is allowed; otherwise it warns the user and returns
        /// false.
        /// </summary>
        private bool CheckRouteOptionAvailable()
        {
            if (ForSignOrPrepare)
                return true;

            MsgBox.Show("Для редагування маршруту, передайте документ на підпис", "Попередження",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Looks up the partner by EDRPOU in the HBPARTNER reference and copies four fields into
        /// the route row. Returns false without touching the row when nothing was found.
        /// </summary>
        private bool MapDictionaryToTable(string currentEdrpou, IDocumentRow row)
        {
            Dictionary<string, object> nameAndAddress = FormZvitSpr.GetRecord("HBPARTNER", currentEdrpou);
            if (nameAndAddress.Count < 1)
                return false;
            row.SetValue("DOCROUTE_EDRPOU", nameAndAddress["NUM"]);
            row.SetValue("DOCROUTE_DEPT", nameAndAddress["DEPT"]);
            row.SetValue("DOCROUTE_INN", nameAndAddress["INDTAXNUM"]);
            row.SetValue("DOCROUTE_NAME", nameAndAddress["SHORTNAME"]);
            return true;
        }

        public void SetRefreshDelegate(Action callBack)
        {
        }

        /// <summary>
        /// Each call adds another subscriber, and Child_MouseUp invokes all of them.
        /// </summary>
        public void SetContextMenuDelegate(Action callBack)
        {
            ShowPossibleActionsContextMenu += callBack;
        }

        /// <summary>
        /// Maps toolbar tool keys to image resource names for MenuUtils.ChangeImagesForToolBar;
        /// both toolbar managers use it because their keys do not overlap.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            {"del_rec",         "delete_item"},
            {"del_appendix",    "delete_item"},
            {"add_rec",         "add_item"},
            {"edit_rec",        "edit_item"},
            {"add_attachment",  "add_item"},
            {"download_document", "save"},
            {"print_appendix",  "print"}
        };

        /// <summary>
        /// Pushes _Zoom to the zoom holder as a percentage, so 1.25 becomes 125. The lock makes any
        /// slider change this causes be ignored, and the finally block clears the lock even when
        /// the holder throws. Runs on every Layout of this control.
        /// </summary>
        public void UpdateZoom()
        {
            try
            {
                _LockZoomChange = true;
                _ZoomControl.Percent = (int)(_Zoom * 100);
                _ZoomControl.ZoomControl = tbZoom;
            }
            finally
            {
                _LockZoomChange = false;
            }

        }

        /// <summary>
        /// Slider values are integer percentages; decimal division turns 125 into 1.25 before the
        /// setter clamps it.
        /// </summary>
        private void tbZoom_ValueChanged(object sender, EventArgs e)
        {
            if (_LockZoomChange)
                return;
            Zoom = (float)(tbZoom.Value / 100m);
        }

        /// <summary>
        /// A new value is clamped to the range 0.4 to 1.5 and applied to the PDF view. The view's
        /// value is then read back, so the field, the slider and the zoom holder all follow what
        /// the view accepted. Example: 0.3 becomes 0.4 and the slider shows 40. An equal value
        /// returns without touching anything.
        /// </summary>
        public float Zoom
        {
            get => _Zoom;
            set
            {
                if (_Zoom != value)
                {
                    try
                    {
                        if (value < .4)
                            value = .4F;
                        if (value > 1.5)
                            value =1.5F;
                        _LockZoomChange = true;
                        _Zoom = value;
                        _PdfView.Zoom = _Zoom;
                        _Zoom = _PdfView.Zoom;

                        tbZoom.Value = (int)(_Zoom * 100);
                        _ZoomControl.Percent = tbZoom.Value;
                    }
                    finally
                    {
                        _LockZoomChange = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Attachments the toolbar acts on: empty while the document is shown, otherwise the
        /// RtfAppendixe tags of the selected items, with tags of any other type dropped. The query
        /// is lazy and reads the current selection each time it is enumerated.
        /// </summary>
        public IEnumerable<RtfAppendixe> ActiveAppendixies
            => _docSelected || lwFiles == null
                ? Enumerable.Empty<RtfAppendixe>()
                : (from i in lwFiles.SelectedItems select i.Tag as RtfAppendixe).Where(a => a != null);

        /// <summary>
        /// Rebuilds the list from the given attachments, skipping those flagged as PDF. Each item
        /// is keyed by its Code as text, which deletion and the posted reselection use for lookup.
        /// Its text is indented by six spaces, and the rename handler writes the same prefix back.
        /// An empty result switches to the document view.
        /// </summary>
        public void SetAppendixItems(IEnumerable<RtfAppendixe> appendixItems)
        {
            this.lwFiles.Items.Clear();

            if (appendixItems != null)
            {
                string addStr = new string(' ', 6);
                foreach (var appendix in appendixItems)
                {
                    if (!appendix.IsPDF)
                    {
                        var item = lwFiles.Items.Add(appendix.Code.ToString(), addStr + appendix.FileName);
                        // The extension is upper-cased before matching, so ".Pdf" and ".PDF" pick
                        // the same icon; a missing or unknown extension gets the generic icon.
                        switch(Path.GetExtension(appendix.FileName)?.ToUpper())
                        {
                            case ".DOC":
                                item.Appearance.Image = EveryDocRes.EvDocDoc;
                                break;
                            case ".DOCX":
                                item.Appearance.Image = EveryDocRes.EvDocDocx;
                                break;
                            case ".JPEG":
                                item.Appearance.Image = EveryDocRes.EvDocJpeg;
                                break;
                            case ".JPG":
                                item.Appearance.Image = EveryDocRes.EvDocJpg;
                                break;
                            case ".PDF":
                                item.Appearance.Image = EveryDocRes.EvDocPdf;
                                break;
                            case ".PNG":
                                item.Appearance.Image = EveryDocRes.EvDocPng;
                                break;
                            case ".RTF":
                                item.Appearance.Image = EveryDocRes.EvDocRtf;
                                break;
                            case ".TXT":
                                item.Appearance.Image = EveryDocRes.EvDocTxt;
                                break;
                            case ".XLS":
                                item.Appearance.Image = EveryDocRes.EvDocXls;
                                break;
                            case ".XLSX":
                                item.Appearance.Image = EveryDocRes.EvDocXlsx;
                                break;
                            default:
                                item.Appearance.Image = EveryDocRes.EvDocUnk;
                                break;
                        }

                        item.Tag = appendix;
                    }
                }
            }

            if (lwFiles.Items.Count == 0)
            {
                ShowTabContent(null);
                return;
            }
            // When there are items but no selection, the PDF view is hidden so no previous
            // attachment stays visible.
            if (lwFiles.SelectedItems.Count == 0 && _PdfView != null)
                _PdfView.Hide();
        }

        public void EndEdit()
        {
            _DocView.EndEdit();
        }

        /// <summary>
        /// Renaming is allowed only for an unsent document, whatever rdOnly is. The document view
        /// follows rdOnly and is reloaded when it becomes editable, and focus then moves to the
        /// left panel.
        /// </summary>
        public void SetReadonly(bool rdOnly)
        {
            lwFiles.ItemSettings.AllowEdit = DefaultableBoolean.False;
            if(_DocImplData.FDocSendStt == DocSendStt.NOT_SENT)
                lwFiles.ItemSettings.AllowEdit = DefaultableBoolean.True;
            _DocView.SetReadonly(rdOnly);
            _DocView.SelectFileEnabled = !rdOnly;
            UpdateAppendixMenu();
            if (!rdOnly)
                _DocView.Reload(_DocImplData);
            zvitClrPnlLeft.Focus();
        }

        /// <summary>
        /// Selects and activates the last list item, replacing any current selection; does nothing
        /// on an empty list.
        /// </summary>
        public void SelectLast()
        {
            if (lwFiles.Items.Count > 0)
            {
                lwFiles.SelectedItems.Clear();
                lwFiles.SelectedItems.Add(lwFiles.Items[lwFiles.Items.Count - 1]);
                lwFiles.Items[lwFiles.Items.Count-1].Activate();
            }
        }

        /// <summary>
        /// Creates the three views in pnlView; the document view starts hidden but is brought to
        /// front, and Load shows it. File selection in the document view, and save and open
        /// requests from the fallback view, go to this control's handlers, which Dispose detaches.
        /// </summary>
        private void CreateViewControls()
        {
            _DocView = new UC2SIDEDocDoc
            {
                Visible = false,
                Parent = pnlView,
                Dock = DockStyle.Fill,
            };
            _DocView.SelectFile += DocView_SelectFile;
            _DocView.Reload(_DocImplData);

            _PdfView = new UC2SIDEDocPdf
            {
                Visible = true,
                Parent = pnlView,
                Dock = DockStyle.Fill,
            };

            _UnkView = new UC2SIDEDocUnk
            {
                Visible = true,
                Parent = pnlView,
                Dock = DockStyle.Fill
            };
            _UnkView.DownloadAppendix += btnDownload_Click;
            _UnkView.OpenAppendix += btnOpenViewAppendix_Click;

            _DocView.BringToFront();
        }

        /// <summary>
        /// Adds an attachment for the card through PDAppendixHelper. In WEB mode the list and
        /// buttons are reloaded here; in every mode, after a successful add, the main window is
        /// refreshed and the document's signer info is rebuilt.
        /// </summary>
        private void DocView_SelectFile(object sender, EventArgs e)
        {
            string newFName;
            var addData = PDAppendixHelper.AddAppendix(_DocImplData.FCardCode, Client.Globals.CurrentFirm, out newFName, true);

            if (addData)
            {
                if (Client.Globals.InteropMode == PrgInteropMode.WEB)
                {
                    LoadApendixes();
                    UpdateAppendixMenu();
                }
                Client.Globals.MainWindow.RefreshView(true);
                CreateSignInfo();
            }
        }

        /// <summary>
        ///     Удаление аттача
        /// </summary>
        public void DocView_DeleteAttachment(object sender, EventArgs e)
        {
            // An open rename editor is closed before any items are removed.
            if ((lwFiles.ActiveItem?.IsInEditMode) == true)
                lwFiles.PerformAction(UltraListViewAction.ExitEditMode);
            if (ActiveAppendixies?.Any() != true)
                return;

            // ToList takes a snapshot because each deletion switches to the document view, which
            // sets _docSelected and would empty the lazy ActiveAppendixies. Declining any
            // confirmation stops the loop, so the remaining selected attachments are kept.
            foreach (RtfAppendixe activeAppendix in ActiveAppendixies.ToList())
            {
                if (MsgBox.Show("Видалити вкладення?" + "\r\n" + activeAppendix.FileName, MessageBoxButtons.YesNo)
                    != DialogResult.Yes)
                    return;

                IAppendixRD ard = MELVILIAEnvironment.GetObject<IAppendixRD>();
                    if (ard.DeleteAppendix(activeAppendix.Code))
                {
                    // Removal uses the Code key given in SetAppendixItems; a failed delete is only
                    // logged and the item stays in the list.
                    lwFiles.Items.Remove(lwFiles.Items[activeAppendix.Code.ToString()]);
                    lblDocTitle_Click(this, EventArgs.Empty);
                    Client.Globals.MainWindow.RefreshView(true);
                }
                else
                    Logger.LogError($"{nameof(UC2SIDEDoc)}.{nameof(DocView_DeleteAttachment)}",
                        $"Неможливо видалити вкладення {activeAppendix.FileName} з CODE={activeAppendix.Code}");
            }

            // Once the last attachment is gone, printing is disabled and the PDF view is hidden.
            if (lwFiles.Items.Count == 0)
            {
                tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = false;
                _PdfView.Hide();
            }
        }

        /// <summary>
        /// Shows the given attachment, or the document when item is null. Data cached on the record
        /// is used before asking IAppendixRD, and a signed buffer is preferred to the plain one. A
        /// CAdES buffer whose check returns 0 is replaced by its extracted content for display,
        /// while the original buffer still supplies the signer info. If anything fails while
        /// showing it in the PDF view, the fallback view takes the data.
        /// </summary>
        private void ShowTabContent(RtfAppendixe item)
        {
            _DocView.EndEdit();
            if (item == null)
            {
                _DocView.Show();
                _DocView.BringToFront();
                Application.DoEvents();
                _DocView.Reload(_DocImplData);
                tbZoom.Visible = false;
                return;
            }

            var ard = MELVILIAEnvironment.GetObject<IAppendixRD>();

            byte[] data = null;
            if (item.Data == null)
            {
                var itemData = ard.GetAppendixForCode(item.Code);

                if (itemData is not null)
                {
                    data = itemData.Sign == null
                        ? itemData.Data
                        : itemData.Sign.DataWithSign;
                }
            }
            else
                data = item.Sign == null
                    ? item.Data
                    : item.Sign.DataWithSign;

            byte[] presentateData = data;

            if (data != null && UniCryptWrapper.Buffer_GetType(data) == BufferType.CADES)
            {
                var result = UniCryptWrapper.CadesCheckSign(data, out var certificates, out var uaTSInfos, out var datas);
                if (result == 0)
                {
                    data = datas;
                }
            }
            try
            {
                _PdfView.Show();
                object wait = null;
                // Buffers above 500000 bytes show a wait message, which the finally block hides
                // even when loading throws.
                if (presentateData?.Length > 500000)
                    wait = Client.Globals.MainWindow.ShowWait("Зачекайте, здійснюється завантаження файлу ...");
                try
                {
                    CreateSignInfo(presentateData);
                    _PdfView.SetData(item.FileName, data);
                }
                finally
                {
                    if (wait != null)
                        Client.Globals.MainWindow.HideWait(wait);
                }
                tbZoom.Visible = true;
                tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = true;

                // Bringing the PDF view to front is posted to run after the current message. If it
                // throws, the fallback view shows the name and data carried in the anonymous state
                // object, read back through dynamic.
                SynchronizationContext.Current.Post((object state) =>
                {
                    dynamic stateData = state;
                    try
                    {
                        _PdfView.BringToFront();
                    }
                    catch
                    {
                        _UnkView.BringToFront();
                        Application.DoEvents();
                        _UnkView.SetData(stateData.Name, stateData.DbData);
                    }
                },
                 new { Name = item.FileName, DbData = data });
            }
            catch
            {
                // An exception from showing the view, building the signer info or loading the data
                // ends here and switches to the fallback view with zoom and printing off.
                _UnkView.Show();
                _UnkView.BringToFront();
                tbZoom.Visible = false;
                tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = false;
                Application.DoEvents();
                _UnkView.SetData(item.FileName, data);
            }
        }

        /// <summary>
        /// Клики в левой части окна (список файлов)
        /// </summary>
        private void lwFiles_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Arms the rename guard, so the edit mode that the same click may start is cancelled
            // once.
            loockMouseClickOnListViewItem = 1;

            // Any selection switches into attachment mode; an empty selection leaves _docSelected
            // unchanged.
            if (e?.SelectedItems.Count > 0) _docSelected = false;

            // обновление кнопок
            UpdateAppendixMenu();

            //клик по вкладению
            if (e == null || e.SelectedItems.Count != 0)
            {
                var item = (e?.SelectedItems[0]).Tag as RtfAppendixe;

                // Showing is posted so it runs after the list finishes handling the selection. If
                // the selection was emptied by then, the item is selected again by its Code key
                // before it is shown.
                SynchronizationContext.Current.Post((object s) =>
                {
                    if (item != null && lwFiles.SelectedItems.Count == 0)
                        lwFiles.SelectedItems.Add(lwFiles.Items[item.Code.ToString()]);

                    ShowTabContent(item);

                    // обновить checked|unchecked меню
                    (Client.Globals.MainWindow.GetCurTab() as ITabUserControl2)?.UpdateMenu();

                    btnDocTitle.Enabled = true;
                    UpdateAppendixMenu();
                }, null);

                // The panel's own scroll bars are hidden while an attachment is shown and shown
                // again when the selection is empty.
                scrollBarHoriz.Visible = scrollBarVert.Visible = false;
            }
            else
                scrollBarHoriz.Visible = scrollBarVert.Visible = true;

            if (lwFiles.SelectedItems.Count == 0)
                tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Drops each invalid file name character rather than replacing it, so "a:b" becomes "ab".
        /// </summary>
        private string RemoveInvalidChars(string filename)
        {
            return string.Concat(filename.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary> Клик на вкладении  для редактирования имени </summary>
        private void lwFiles_ItemEnteringEditMode(object sender, ItemEnteringEditModeEventArgs e)
        {
            // A non-zero counter means edit mode follows a selecting click; one cancel is consumed
            // and the editor stays closed.
            if (loockMouseClickOnListViewItem > 0)
            {
                //если был просто клик мышкой по элементу не надо заходить в редакторский режим
                loockMouseClickOnListViewItem--;
                e.Cancel = true;
                return;
            }

            if (e.Item.Tag is RtfAppendixe item)
            {
                string extension = Path.GetExtension(item.FileName);

                // Path.GetExtension returns null only for a null path, so a record without a file
                // name cannot be renamed.
                if (extension == null)
                {
                    e.Cancel = true;
                    return;
                }

            }
        }
        /// <summary> Клик на вкладении и  включен режим редактирования имени(вызван из lwFiles_ItemEnteringEditMode) </summary>
        private void lwFiles_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
        {
            // The original extension is kept, so the user edits only the stem. Example: for
            // "scan.pdf", typing "Report.pdf" strips to "Report", removes invalid characters, cuts
            // to 46 characters and appends ".pdf"; typing "Report" also gives "Report.pdf". With
            // no original extension, nothing is stripped or appended. The new name is saved
            // through IAppendixRD, the main window refresh is posted, and any exception is logged.
            try
            {
                if (!e.ApplyChanges)
                    return;

                if (e.Item.Tag is RtfAppendixe item)
                {
                    string fileName = e.Editor.CurrentEditText?.ToString().Trim();

                    if (fileName == null)
                    {
                        e.ApplyChanges = false;
                        return;
                    }

                    string extention = Path.GetExtension(item.FileName);

                    if (extention.Length > 0 && fileName.EndsWith(extention, StringComparison.Ordinal))
                        fileName = fileName.Substring(0, fileName.Length - extention.Length);

                    fileName = RemoveInvalidChars(fileName);

                    if (fileName.Length > 46)
                        fileName = fileName.Substring(0, 46);

                    fileName += extention;

                    item.FileName = fileName;
                    // Uses the same six-space prefix as SetAppendixItems, so the renamed item
                    // lines up with the others.
                    e.Editor.Value = "      " + fileName;


                    MELVILIAEnvironment.GetObject<IAppendixRD>()
                    .UpdateAppendixe(item.Code, new Dictionary<string, object>()
                        {
                            { "FILENAME", item.FileName }
                        });

                    SynchronizationContext.Current.Post((object s) =>
                    {
                        Client.Globals.MainWindow.RefreshView(true);
                    }, null);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary> Завершение работы редактора с элементом </summary>
        private void lwFiles_ItemExitedEditMode(Object sender, ItemExitedEditModeEventArgs e)
        {
            var val = e.Item.CheckState;
        }

        private void lwFiles_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            var curItem = e?.Item;
        }

        private void lwFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Returns to the document. _docSelected is set at once, so ActiveAppendixies is empty
        /// immediately; clearing the list selection and showing the document view are posted to run
        /// after the current event.
        /// </summary>
        private void lblDocTitle_Click(object sender, EventArgs e)
        {
            _docSelected = true;

            // отключить кнопку Документ
            SynchronizationContext.Current.Post((object s) =>
            {
                btnDocTitle.Enabled = false;

                // отключить все Выбрано с маленьких квадратиков
                lwFiles.SelectedItems.Clear();
                lwFiles.ActiveItem = null;

                ShowTabContent(null);

                // обновить checked|unchecked меню
                (Client.Globals.MainWindow.GetCurTab() as ITabUserControl2)?.UpdateMenu();
            }, null);
        }

        private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Handles clicks from both toolbar managers; nothing runs for a document that is both
            // read-only and blocked. Route keys such as moveUp have no case here and are ignored.
            if (_DocImplData.ReadOnly && _DocImplData.IsBlocked) //унетерпеньице! Нельзя подменять информацию в заблокированном документе
                return;

            switch (e.Tool.Key)
            {
                case "del_appendix":
                    DocView_DeleteAttachment(this, EventArgs.Empty);
                    break;
                case "download_document":
                    btnDownload_Click(this, EventArgs.Empty);
                    break;
                case "print_appendix":
                    PrintAppendix();
                    break;
                case "add_attachment":
                    object curItem = lwFiles.ActiveItem;
                    DocView_SelectFile(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Prints each active attachment through the PDF view, loading its data from IAppendixRD
        /// when it is not cached; unlike ShowTabContent, it uses the plain data, not the signed
        /// buffer.
        /// </summary>
        private void PrintAppendix()
        {
            if (ActiveAppendixies?.Any() != true)
                return;
            var ard = MELVILIAEnvironment.GetObject<IAppendixRD>();
            foreach (RtfAppendixe activeAppendix in ActiveAppendixies)
            {
                if (activeAppendix.Data == null)
                {
                    var fileData = ard
                                .GetAppendixForCode(activeAppendix.Code).Data;
                    _PdfView.Print(activeAppendix.FileName, fileData);
                }
                else
                    _PdfView.Print(activeAppendix.FileName, activeAppendix.Data);
            }
        }

        /// <summary>
        /// Opens the selected attachments in the attachment form, read-only unless the document is
        /// editable and unsent; for REVISION documents it refuses with a warning.
        /// </summary>
        private void btnOpenViewAppendix_Click(object sender, EventArgs e)
        {
            if (ActiveAppendixies?.Any() != true)
                return;
            if (_DocImplData.FDocSendStt == DocSendStt.REVISION)
            {
                MsgBox.Show(string.Format("Документ заблоковано!"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            bool processed = false;
            HelperSaveOpenAppendix.CallFormOpenAppendix(_DocImplData.ReadOnly || _DocImplData.FDocSendStt != DocSendStt.NOT_SENT, _DocImplData.IsArchivedDoc, null,
                _DocImplData.FDocSendStt, _DocImplData.FCardCode, ActiveAppendixies, out processed);
        }

        /// <summary>
        /// Saves the selected attachments through the helper, with the same REVISION guard as
        /// opening.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (ActiveAppendixies?.Any() != true)
                return;
            if (_DocImplData.FDocSendStt == DocSendStt.REVISION)
            {
                MsgBox.Show(string.Format("Документ заблоковано!"),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            bool processed = false;
            HelperSaveOpenAppendix.CallFormSaveAppendix(false, _DocImplData.IsArchivedDoc, null, _DocImplData.FDocSendStt, _DocImplData.FCardCode, ActiveAppendixies, out processed);
        }

        /// <summary>
        /// Splits the dropped paths into files to add, files with a disallowed extension and files
        /// whose name is already used, reports the last two groups and adds the first. Folders are
        /// searched recursively. File names are compared with a case-sensitive list lookup, and
        /// each accepted name joins the list, so of two dropped files named "Report.pdf" from
        /// different folders, only the first is added.
        /// </summary>
        private void lwFiles_DragDrop(object sender, DragEventArgs e)
        {
            var content = (string[])e.Data.GetData(DataFormats.FileDrop);
            List<string> filteredFiles = new List<string>();
            List<string> nonIncludedFiles = new List<string>();
            List<string> existingFiles = new List<string>();
            List<string> appendixFileNames = new List<string>();

            // Names of the attachments already stored for the card seed the list of used names.
            foreach (var appendix in MELVILIAEnvironment.GetObject<IAppendixRD>().GetAppendixesForDoc(_DocImplData.FCardCode).ToList())
            {
                appendixFileNames.Add(appendix.FileName);
            }

            foreach (string item in content)
            {
                if (Directory.Exists(item))
                {
                    var files = new List<string>();
                    files.AddRange(System.IO.Directory.GetFiles(item, "*.*", SearchOption.AllDirectories));

                    // This is the same list instance as appendixFileNames, so names accepted from
                    // a folder are also checked against later top-level items.
                    List<string> usedFileNameList = appendixFileNames;
                    foreach (var file in files)
                    {
                        if (IsExtensionIncludedInListOfTypes(file))
                        {
                            if (!IsFileIncludedInAppendixFiles(file, usedFileNameList))
                            {
                                filteredFiles.Add(file);
                                usedFileNameList.Add(new FileInfo(file).Name);
                            }
                            else
                            {
                                existingFiles.Add(file);
                            }
                        }
                        else
                        {
                            nonIncludedFiles.Add(Path.GetFileName(file));
                        }
                    }
                }
                else
                {
                    if (IsExtensionIncludedInListOfTypes(item))
                    {
                        if (!IsFileIncludedInAppendixFiles(item, appendixFileNames))
                        {
                            filteredFiles.Add(item);
                            appendixFileNames.Add(new FileInfo(item).Name);
                        }
                        else
                        {
                            existingFiles.Add(item);
                        }
                    }
                    else
                    {
                        nonIncludedFiles.Add(Path.GetFileName(item));
                    }
                }
            }

            content = filteredFiles.ToArray();

            // Each rejected group gets its own error message; both can appear for one drop.
            if (nonIncludedFiles.Count > 0)
            {
                MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine +
                    string.Join(Environment.NewLine, nonIncludedFiles) + Environment.NewLine + Environment.NewLine +
                     "До документа можливо додати тільки файли з розширенням:\r\nTXT, RTF, DOC, DOCX, XLS, XLSX, PDF, JPEG, JPG, PNG, ZIP",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (existingFiles.Count > 0)
            {
                var str = String.Empty;

                if (existingFiles.Count > 1)
                {
                    str = "Вкладення з такими іменами вже завантажено";
                }
                else
                {
                    str = "Вкладення з таким іменем вже завантажено";
                }

                MsgBox.Show("Наступні файли не буде додано:" + Environment.NewLine
                    + string.Join(Environment.NewLine, existingFiles) + Environment.NewLine + Environment.NewLine
                     + str,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Files are added only when the document view allows file selection; otherwise the
            // filtered files are dropped without a message after the reports.
            if (_DocView.SelectFileEnabled && _DocImplData != null && content != null && content.Length > 0)
            {
                string fName;
                PDAppendixHelper.AddAppendixFiles(content, _DocImplData.FCardCode, Client.Globals.CurrentFirm, out fName, true);
                Client.Globals.MainWindow.RefreshView(true);
            }
        }

        /// <summary>
        /// True when the file name of the path already appears in the list; List.IndexOf compares
        /// strings ordinally, so "report.pdf" and "Report.pdf" count as different.
        /// </summary>
        private bool IsFileIncludedInAppendixFiles(string filePath, List<string> existingFiles)
        {
            // Get the file name from the file path
            string fileName = new FileInfo(filePath).Name;

            // Check if the file name is included in the list
            if (existingFiles.IndexOf(fileName) >= 0)
            {
                // The file is already included in the list
                return true;
            }

            // The file is not included in the list
            return false;
        }

        /// <summary>
        /// Case-insensitive because the extension is lower-cased; a path without an extension gives
        /// an empty string and is rejected. The accepted set matches the extension list shown in
        /// the drop message.
        /// </summary>
        private bool IsExtensionIncludedInListOfTypes(string filePath)
        {
            // Get the file extension from the file path
            string extension = System.IO.Path.GetExtension(filePath).ToLower();

            // Check if the extension is included in the list of allowed file types
            switch (extension)
            {
                case ".doc":
                case ".txt":
                case ".rtf":
                case ".xls":
                case ".pdf":
                case ".jpg":
                case ".png":
                case ".zip":
                case ".docx":
                case ".xlsx":
                case ".jpeg":
                    // The extension is included in the list of allowed file types
                    return true;

                default:
                    // The extension is not included in the list of allowed file types
                    return false;
            }
        }

        /// <summary>
        /// Offers a copy effect only when files are dropped on an editable document; otherwise the
        /// effect is left unset and the drop is refused.
        /// </summary>
        private void lwFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (_DocView.SelectFileEnabled && _DocImplData != null)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Treats the list as archived when its first item carries cached Data; an empty list
        /// counts as not archived.
        /// </summary>
        private bool isDocumentArchive()
        {
            if (lwFiles.Items.Count > 0)
            {
                var item = lwFiles.Items[0].Tag as RtfAppendixe;
                if (item.Data != null)
                    return true;
                return false;
            }
            return false;
        }

        private void hideItemsForArchiveDocument()
        {
            tbMngAppendix.Tools["add_attachment"].SharedProps.Enabled = false;
            tbMngAppendix.Tools["del_appendix"].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Reapplies the zoom on each layout pass.
        /// </summary>
        private void UCEveryDoc_Layout(object sender, LayoutEventArgs e)
        {
            UpdateZoom();
        }

        private event Action ShowPossibleActionsContextMenu;

        /// <summary>
        /// Attaches Child_MouseUp to every descendant of root, depth first; skipped entirely in WEB
        /// mode.
        /// </summary>
        private void WireContextMenuToAllChildren(Control root)
        {
            if(Client.Globals.InteropMode == PrgInteropMode.WEB)
                return;

            foreach (Control child in root.Controls)
            {
                child.MouseUp += Child_MouseUp;

                if (child.HasChildren)
                    WireContextMenuToAllChildren(child);
            }
        }

        private void Child_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Matching is by exact runtime type name, so subclasses such as ZvitColorPanel and
                // ZvitColorLabel from the designer do not match.
                if (sender.GetType().Name == "Panel" || sender.GetType().Name == "TableLayoutPanel" || sender.GetType().Name == "UltraLabel")
                {
                    var control = sender as Control;
                    var localPoints = PointToClient(control.PointToScreen(e.Location));
                    var tag = ((Control)sender).Tag;

                    // A tag whose MatchedField value is set suppresses the menu.
                    if (tag != null && tag.GetType().GetProperty("MatchedField").GetValue(tag) != null)
                        return;

                    ShowPossibleActionsContextMenu?.Invoke();
                }
            }
        }

        /// <summary>
        /// Detaches the handlers added in CreateViewControls before the components and the base
        /// control are disposed; the detaching runs whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_DocView != null)
                _DocView.SelectFile -= DocView_SelectFile;
            if (_UnkView != null)
            {
                _UnkView.DownloadAppendix -= btnDownload_Click;
                _UnkView.OpenAppendix -= btnOpenViewAppendix_Click;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
