/*
 * Builds the signature, visa and stamp images for one document card, along with a text list of its
 * signers. The constructor sets the card code, the route and the director and accountant tax
 * numbers, then calls RefreshImages. For archived documents RefreshImages copies the stored image
 * rows. For live documents it matches each signer, taken from the signing blob or from a supplied
 * list, to an image row, creates any missing rows and saves changed rows. _UnboundImages holds the
 * result between calls, and PrepareForDisplay turns it into report items. On the live path
 * FillSigners builds SignersInfo, and SignQRImageList is filled only when the context enables
 * signers in QR codes.
 */
using DevExpress.Spreadsheet;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ReportSignerItem = MELVILIA.DocEngine.ReportSignerItem;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.MessageParsingData;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
    public class RtfDocImages
    {

        #region Private Fields

        /// <summary>
        /// Supplies the firm code, the firm EDRPOU, the director and accountant numbers and the QR
        /// flags that are read during a live refresh.
        /// </summary>
        protected CtxBase _Ctx;
        /// <summary>
        /// Copied from the context in the constructor; DetermineSignState compares a certificate's
        /// DRFO with this value and with _DirINN to detect the accountant or the director.
        /// </summary>
        protected string _BuhINN;
        protected string _DirINN;
        protected const string IMAGEFIELD = "IMAGEFIELD";
        protected const string MN_IMAGEFIELD = "MAINIMAGEFIELD";
        protected const string MN_POSNAME = "MAINPOSNAME";
        protected const int ROT_PI_DIV = 15;
        /// <summary>
        /// The card whose routes, journal and image rows are read; it falls back to
        /// docData.FCardCode when the constructor argument is zero or negative.
        /// </summary>
        protected long _CardCode;
        protected bool _ForAccept;
        /// <summary>
        /// Taken from the template's first RDCARD row and then replaced from the card store when a
        /// positive card code is given; RefreshLiveImages checks it to decide on the journal
        /// fallback for incoming documents.
        /// </summary>
        protected RTFDocRoute _DocRoute;
        protected ZDocumentImplData _DocData;
        /// <summary>
        /// Read from the same template card row as the route.
        /// </summary>
        protected string _CharCode;

        /// <summary>
        /// When not null, this list replaces parsing of the signing blob as the source of signers.
        /// </summary>
        protected List<DoneSignInfo> _SignInfoList;
        #endregion
        #region Public Properties
        /// <summary>
        /// Set by FillSigners on the live path; reset to null at the start of each live refresh,
        /// and left unchanged by the archive path.
        /// </summary>
        public string SignersInfo
        {
            get
            {
                return _SignersInfo;
            }
        }
        protected string _SignersInfo;
        /// <summary>
        /// Reset to null by each live refresh and set only after FillSigners, when both
        /// FillSignerInfo and ShowSignersInQR are on in the context.
        /// </summary>
        public List<Image> SignQRImageList { get; set; }
        public bool ForAccept { get; set; }
        #endregion
        /// <summary>
        /// The template route is applied first, and a positive cardCode then overrides it with the
        /// stored route. RefreshImages runs last, so the object already holds its images when
        /// construction finishes.
        /// </summary>
        public RtfDocImages(CtxBase context, long cardCode, ZDocumentImplData docData, bool forAccept = false, List<DoneSignInfo> signInfoList = null)
        {
            _UnboundImages = new List<SignImageInfo>();

            // Example: a cardCode of 0 makes docData.FCardCode the card used for every later store
            // call.
            _CardCode = cardCode > 0 ? cardCode : docData.FCardCode;
            _Ctx = context;
            _SignInfoList = signInfoList;
            ForAccept = forAccept;
            if (docData != null)
            {
                _DocData = docData;
                ZRTFTemplateImplData tmpl = docData.FTmpl as ZRTFTemplateImplData;
                // These checks skip templates that have no card rows or that have a null ROUTE,
                // leaving _DocRoute and _CharCode at their defaults.
                if (tmpl != null && tmpl.TmplDS.RDCARD.Count > 0 && !tmpl.TmplDS.RDCARD[0].IsROUTENull())
                {
                    _DocRoute = (RTFDocRoute)tmpl.TmplDS.RDCARD[0].ROUTE;
                    _CharCode = tmpl.TmplDS.RDCARD[0].CHARCODE;
                }
            }
            if (cardCode > 0)
            {
                _DocRoute = ObjHelper.GetRTFs.GetDocRoute(cardCode);
            }
            _Ctx = context;
            _DirINN = context.DirINN;
            _BuhINN = context.BuhINN;
            _ForAccept = forAccept;
            // Runs after every field above has been set, because both refresh paths read _DocData,
            // _CardCode, _DocRoute and the INN fields.
            RefreshImages();
        }


        /// <summary>
        /// Created before the first refresh; both refresh paths refill it, and PrepareForDisplay
        /// reads it.
        /// </summary>
        protected List<SignImageInfo> _UnboundImages;

        /// <summary>
        /// Archived documents read their images from the archive store and never create or save
        /// rows. Live documents go through RefreshLiveImages. The archive branch clears
        /// _UnboundImages before it adds the archived rows.
        /// </summary>
        public void RefreshImages()
        {
            // A null _DocData also takes the live path, because the null-conditional result is not
            // true.
            if (_DocData?.IsArchivedDoc != true)
            {
                RefreshLiveImages();
                return;
            }
            IArchive archive = MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IArchive>();
            bool isArchPresent;
            string archPath = archive.GetPathforDoc(_DocData.FCardCode, out isArchPresent);
            // When no archive exists for the card, the method returns without clearing, so the
            // images from the previous refresh remain.
            if (!isArchPresent || string.IsNullOrEmpty(archPath))
            {
                return;
            }
            archive.pathConn = archPath;
            ZvitData.RTFTmplDS.RDIMAGEDataTable archImages = archive.GetDocImagesPD(_DocData.FCardCode);
            // The route is read from the archived template's first card row, not from the card
            // store; this assumes FTmpl is an RTF template with at least one card row.
            RTFDocRoute archRoute = (RTFDocRoute)((ZRTFTemplateImplData)_DocData.FTmpl).TmplDS.RDCARD[0].ROUTE;
            _UnboundImages.Clear();
            foreach (ZvitData.RTFTmplDS.RDIMAGERow img in archImages)
            {
                try
                {
                    // Route mapping: outgoing documents keep the row's ROUTE, while for any other
                    // route a row value of 2 is reported as 1 and every other value as 2. Side is
                    // not assigned on this path.
                    _UnboundImages.Add(new SignImageInfo
                    {
                        Data = img.IMGDATA,
                        SignState = (DocSignState)img.SIGNSTATE,
                        PosName = img["SIGNERPOSNAME"].ToString(),
                        Drfo = img["DRFO"].ToString(),
                        Name = img["SIGNERNAME"].ToString(),
                        Route = (RTFDocRoute)(archRoute == RTFDocRoute.Outgoing ? img.ROUTE : img.ROUTE == 2 ? 1 : 2),
                    });
                }
                catch { }
            }
        }

        /// <summary>
        /// Live path: the store image rows are matched to signers by sign state, route and DRFO (or
        /// EDRPOU when DRFO is empty). Missing rows are created, and multi-sided documents may be
        /// re-placed by side. The result is then published, changed rows are saved, and the signer
        /// text and QR images are built from the same signer data.
        /// </summary>
        public void RefreshLiveImages()
        {
            // All outputs are reset first, so no value from an earlier refresh survives a refresh
            // that returns early.
            _UnboundImages.Clear();
            SignQRImageList = null;
            _SignersInfo = null;
            IReps reps = ObjHelper.GetReps;
            IRTFs rtfs = ObjHelper.GetRTFs;
            IOrg org = ObjHelper.GetOrg;
            // This route is read fresh from the store and drives the output route mapping, while
            // _DocRoute only selects the journal fallback below.
            RTFDocRoute docRoute = rtfs.GetDocRoute(_CardCode);
            DocSendStt docState = reps.GetDocSTT(_CardCode);
            ZvitData.RTFTmplDS.RDIMAGEDataTable imagesTable = rtfs.GetDocImages(_CardCode);
            byte[] docBlob = reps.GetDocumentSigningBlob(_CardCode, null);

            rtfs.GetShortPartnerInfo(_CardCode, out string edrpou, out string email);
            // True when the EDRPOU returned for the card's partner equals the current firm's
            // EDRPOU.
            bool fromSent = _Ctx.FirmEDRPOU == edrpou;
            // A value of -1 disables the multi-sided rebuild below and leaves SIDE unset on newly
            // created rows.
            int routePosition = rtfs.GetCurrentPosition(_CardCode);
            // For an incoming document with no signing blob, the journal rows with operation type
            // 14 are selected, and the data of the last such row becomes the blob.
            if (docBlob == null && _DocRoute == RTFDocRoute.Incoming)
            {
                DataRow[] minCardOper = ((DataTable)reps.GetMinCardJournal(_CardCode)).Select("OPERTYPE=14");
                if (minCardOper.Length > 0)
                    docBlob = reps.GetCardJournalData(Convert.ToInt64(minCardOper[minCardOper.Length - 1]["CODE"]));
            }
            if (docBlob == null)
            {
                //Если не нашли данных подписи - просто добавляем все штампы/визы и тд
                foreach (ZvitData.RTFTmplDS.RDIMAGERow img in imagesTable)
                {
                    try
                    {
                        _UnboundImages.Add(new SignImageInfo
                        {
                            Data = img.IMGDATA,
                            SignState = (DocSignState)img.SIGNSTATE,
                            PosName = img["SIGNERPOSNAME"].ToString(),
                            Drfo = img["DRFO"].ToString(),
                            Name = img["SIGNERNAME"].ToString(),
                            Route = (RTFDocRoute)(docRoute == RTFDocRoute.Outgoing ? img.ROUTE : img.ROUTE == 2 ? 1 : 2),
                            Side = img.IsSIDENull() ? -1 : img.SIDE,
                        });
                    }
                    catch { }
                }
                // This early return skips saving, FillSigners and the QR step, so SignersInfo and
                // SignQRImageList stay null.
                return;
            }
            OpInfo opInfo;
            // Without a supplied list, the signers are parsed from the blob; otherwise each
            // DoneSignInfo is copied into an OpSigner, with the certificate taken from CertSk when
            // present.
            if (_SignInfoList == null)
                DocOpParser.ParseOpBlock(docBlob, false, out opInfo, true, true);
            else
            {
                opInfo = new OpInfo();
                foreach (var signer in _SignInfoList)
                {
                    opInfo.Signers.Add(new OpSigner
                    {
                        SignState = signer.SignState,
                        DRFO = signer.Drfo,
                        EDRPOU = signer.EDRPOU,
                        Title = signer.PosName,
                        Name = signer.SignerName,
                        Cert = signer.CertSk?.Cert
                    });
                }
            }
            // список строк БД которые должны остаться в таблице (нужно чтобы удалить неиспользованные)
            List<ZvitData.RTFTmplDS.RDIMAGERow> srvRows = new List<ZvitData.RTFTmplDS.RDIMAGERow>();
            // список идентификаторов строк которые уже обработаны
            // если подписантов с одинаковым СН несколько (два штампа, например), то необходимо перебрать
            // все строки БД, т.к. выбирать по VNSN нельзя (оно используется для отправки по коммуникаторам)
            List<int> handledCodes = new List<int>();


            foreach (OpSigner signer in opInfo.Signers)
            {
                // копия маршрута документа для каждого подписанта
                int signerRoute = _Ctx.FirmEDRPOU == signer.EDRPOU ? (int)RTFDocRoute.Outgoing : (int)RTFDocRoute.Incoming;
                // Если отправитель текущая организация, то все реквизиты подписей нужно отображать от ее имени
                if (fromSent)
                    signerRoute = docRoute == RTFDocRoute.Incoming ? (int)RTFDocRoute.Incoming : (int)RTFDocRoute.Outgoing;
                // Resolves a negative sign state where possible; a signer that stays negative is
                // skipped here, but still appears in the signer text.
                DetermineSignstate(signer);

                if ((int)signer.SignState >= 0)
                {
                    // требования поиска строк
                    string filter = string.Format("SIGNSTATE = {0} AND ROUTE = {1} AND DRFO = '{2}'",
                        (int)signer.SignState, signerRoute, string.IsNullOrEmpty(signer.DRFO) ? signer.EDRPOU : signer.DRFO);

                    ZvitData.RTFTmplDS.RDIMAGERow[] images = imagesTable.Select(filter) as ZvitData.RTFTmplDS.RDIMAGERow[];

                    // если это подпись от той же организации что и текущая организация, то:
                    // 1) искать строки с другим маршрутом и перемещать их
                    // 2) если строка не найдена, то создавать ее с другим маршрутом
                    bool isHandled = images.Length > 0 && handledCodes.Contains(images[0].CODE);
                    // Example: fromSent is true and the signer route is outgoing, but no rows
                    // match, so the incoming route is searched. If that also finds nothing, the
                    // route stays outgoing for an unhandled signer and flips to incoming for a
                    // handled one, and the new row is created with that route.
                    if (fromSent && (images.Length == 0 || isHandled))
                    {
                        filter = string.Format("SIGNSTATE = {0} AND ROUTE = {1} AND DRFO = '{2}'",
                            (int)signer.SignState, signerRoute == (int)RTFDocRoute.Outgoing ? (int)RTFDocRoute.Incoming : (int)RTFDocRoute.Outgoing,
                            string.IsNullOrEmpty(signer.DRFO) ? signer.EDRPOU : signer.DRFO);

                        images = imagesTable.Select(filter) as ZvitData.RTFTmplDS.RDIMAGERow[];
                        if (images.Length == 0)
                            signerRoute = isHandled ? (signerRoute == (int)RTFDocRoute.Outgoing ? (int)RTFDocRoute.Incoming : (int)RTFDocRoute.Outgoing) : (int)RTFDocRoute.Outgoing;
                    }

                    // The first row not yet handled is reused. Passing the images array only matters to CreateImageRowForSigner's
                    // signature. A created row is added to imagesTable, so later lookups in this
                    // loop can find it.
                    ZvitData.RTFTmplDS.RDIMAGERow imgRow = images.FirstOrDefault(r => !handledCodes.Contains(r.CODE)) ?? CreateImageRowForSigner(images, imagesTable, signer, signerRoute, reps, org, routePosition);
                    // Recording the code stops a later signer with the same key from reusing this
                    // row, so two identical stamps get two rows.
                    handledCodes.Add(imgRow.CODE);
                    srvRows.Add(imgRow);
                }
            }

            // Если это входяш/состоявшийся и все строки с ненулевыми идентификаторами сторон или строк в любом случае нет
            // то перестраиваем изображения
            if (routePosition > -1 && (imagesTable.Rows.Count == 0 || !imagesTable.Any(row => row.IsSIDENull())))
            {
                // The rebuild result replaces the matched rows, so the output then contains every
                // row of the table, not only those matched above.
                srvRows = PlaceImagesForMultisidedDocument(opInfo.Signers, imagesTable, routePosition, docState, reps, org);
            }

            // формируем вывод
            foreach (ZvitData.RTFTmplDS.RDIMAGERow img in srvRows)
            {
                try
                {
                    // Uses the same route mapping as the archive path; a null SIDE is reported as
                    // -1.
                    _UnboundImages.Add(new SignImageInfo
                    {
                        Data = img.IMGDATA,
                        SignState = (DocSignState)img.SIGNSTATE,
                        PosName = img["SIGNERPOSNAME"].ToString(),
                        Drfo = img["DRFO"].ToString(),
                        Name = img["SIGNERNAME"].ToString(),
                        Route = (RTFDocRoute)(docRoute == RTFDocRoute.Outgoing ? img.ROUTE : img.ROUTE == 2 ? 1 : 2),
                        Side = img.IsSIDENull() ? -1 : img.SIDE,
                    });
                }
                catch { }
            }
            // GetChanges returns only added or modified rows, and it returns null when nothing
            // changed, in which case neither the save nor the duplicate cleanup runs.
            DataTable dtChanged = imagesTable.GetChanges();
            if (dtChanged != null)
            {
                rtfs.SaveRDImages(_Ctx.FirmCode, dtChanged as ZvitData.RTFTmplDS.RDIMAGEDataTable);
                // Duplicate cleanup runs in the store after the save; the rows already copied into
                // _UnboundImages are not reloaded.
                reps.DeleteDuplicateRDIMAGEByCardCode(_CardCode);
            }
            // Builds the signer text from the same opInfo, including signers whose sign state
            // stayed negative.
            FillSigners(opInfo);
            if (_Ctx.FillSignerInfo && _Ctx.ShowSignersInQR)
            {
                SignersInfoQR.FillSignersInfo_QR(opInfo, _CardCode, _DocData, _Ctx.FirmCode, out List<Image> qrImageList);
                SignQRImageList = qrImageList;
            }
        }

        /// <summary>
        /// Acts only on a negative sign state. It first classifies the signer from the
        /// certificate's extension data when UCL_Cert_GetExtStructB returns 0. If the state is
        /// still negative, it takes SIGNLEVEL from the first signing certificate found by serial.
        /// If both steps fail, the state stays negative.
        /// </summary>
        private void DetermineSignstate(OpSigner signer)
        {
            UAExtCertInfo extCertInfo = default;
            if ((int)signer.SignState < 0)
            {
                if (signer.Cert != null && UniCryptWrapper.UCL_Cert_GetExtStructB(signer.Cert, ref extCertInfo) == 0)
                {
                    signer.SignState = DetermineSignState(extCertInfo, _DirINN, _BuhINN);
                }
                if ((int)signer.SignState < 0)
                {
                    ZvitData.CertDS.CERTIFDataTable certTable = ObjHelper.GetCert.GetCertBySerial(signer.Serial, CertAppointment.cs_SIGN);
                    if (certTable.Count > 0)
                    {
                        signer.SignState = (DocSignState)certTable[0].SIGNLEVEL;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for route position 0, or for a positive position with the DOC_REGISTRED state.
        /// Rows on earlier sides are counted as handled, and that many leading signers are skipped.
        /// Each remaining signer gets rows on the current side up to its group's count. The caller
        /// invokes this only when no row has a null SIDE, so reading SIDE here never meets a null.
        /// </summary>
        private List<ZvitData.RTFTmplDS.RDIMAGERow> PlaceImagesForMultisidedDocument(List<OpSigner> signers, ZvitData.RTFTmplDS.RDIMAGEDataTable imagesTable, int routePosition, DocSendStt sendStt, IReps reps, IOrg org)
        {
            List<ZvitData.RTFTmplDS.RDIMAGERow> result = new List<ZvitData.RTFTmplDS.RDIMAGERow>();
            // Если это исходящий документ или маршрут входящий с состоянием отправлен
            // то сохраняем то таблицу изображения для сканов и поиск будем осуществлять не в
            // той части документа, которую нужно, а где они хранятся
            if (routePosition == 0 || (routePosition > 0 && sendStt == DocSendStt.DOC_REGISTRED))
            {
                // число строк по которым все получилось сопоставить
                int handledRows = imagesTable.Where(row => row.SIDE < routePosition).Count();
                // группируем и пересчитываем подписи, чтобы не было дублирований в необработанных подписях
                IEnumerable<ImgGroupCount> imgGroups = signers.Skip(handledRows)
                    .GroupBy(s => new ImgGroupCount(s.SignState, s.EDRPOU, s.DRFO))
                    .Select(g => { g.Key.Count = g.Count(); return g.Key; });
                for (int i = handledRows; i < signers.Count; i++)
                {
                    OpSigner signer = signers[i];
                    DetermineSignstate(signer);
                    string filter = string.Format("SIGNSTATE = {0} AND SIDE = {1} AND DRFO = '{2}'",
                        (int)signer.SignState, routePosition, string.IsNullOrEmpty(signer.DRFO) ? signer.EDRPOU : signer.DRFO);

                    ZvitData.RTFTmplDS.RDIMAGERow[] images = imagesTable.Select(filter) as ZvitData.RTFTmplDS.RDIMAGERow[];

                    // Example: two unhandled stamps share one EDRPOU and no side-1 rows exist, so
                    // the first stamp gets a count of 2 and two rows are created. The second stamp
                    // then finds two rows, and nothing more is created.
                    int missing = imgGroups.FirstOrDefault(g => g.CompareTo(signer) == 0)?.Count ?? 0;
                    // The images array is not re-queried inside this loop, so each pass lowers
                    // missing until it reaches the number of rows found.
                    for (; images.Length < missing; missing--)
                    {
                        CreateImageRowForSigner(images, imagesTable, signer, (int)RTFDocRoute.Outgoing, reps, org, routePosition);
                    }
                }
            }

            // Returns every row of the table, including rows on other sides and the rows just
            // created.
            foreach (ZvitData.RTFTmplDS.RDIMAGERow img in imagesTable)
            {
                result.Add(img);
            }
            return result;
        }

        /// <summary>
        /// Chooses the image in this order: the person's own image found by DRFO (not used for
        /// stamps); then, for route value 2, the organisation's stamp, director or accountant image
        /// when the organisation uses user images; then a generated text image for signers or the
        /// built-in stamp for stamps. The row is added to the table and returned.
        /// </summary>
        private ZvitData.RTFTmplDS.RDIMAGERow CreateImageRowForSigner(System.Data.DataRow[] rws, ZvitData.RTFTmplDS.RDIMAGEDataTable imgTable,
            OpSigner signer, int imgRoute, IReps reps, IOrg org, int routePosition)
        {
            ZvitData.RTFTmplDS.RDIMAGERow dataRow = imgTable.NewRDIMAGERow();
            dataRow.CARDCODE = (int)_CardCode;
            dataRow.ROUTE = (short)imgRoute;
            // Uses the same DRFO-or-EDRPOU key as the row filters, so later lookups match this
            // row.
            dataRow.DRFO = string.IsNullOrEmpty(signer.DRFO) ? signer.EDRPOU : signer.DRFO;
            dataRow.SIGNSTATE = (short)signer.SignState;
            // SIDE is set only when a route position is known; otherwise it stays null, and the
            // output reports -1.
            if (routePosition > -1)
            {
                dataRow.SIDE = (short)routePosition;
            }
            object[] parms = null;
            if (signer.SignState != DocSignState.SSAbsent && !string.IsNullOrEmpty(signer.DRFO))
            {
                byte[] bytes = reps.GetPhysPersImage(signer.DRFO, _Ctx.FirmCode);
                if (bytes != null && bytes.Length > 0)
                {
                    dataRow.IMGDATA = bytes;
                }
            }
            if (dataRow.IsIMGDATANull() && imgRoute == 2)
            {
                // Sign states other than these three leave parms null, so the fallback below
                // supplies the image.
                switch (signer.SignState)
                {
                    case DocSignState.SSAbsent:
                        { parms = org.GetOrgFieldsByCode(_Ctx.FirmCode, "IMGPREDSTAMP"); break; }
                    case DocSignState.SSDirector:
                        { parms = org.GetOrgFieldsByCode(_Ctx.FirmCode, "IMGDIRSIGN"); break; }
                    case DocSignState.SSChiefAccountant:
                        { parms = org.GetOrgFieldsByCode(_Ctx.FirmCode, "IMGBUHSIGN"); break; }
                }
                // The organisation image is used only when a value is actually present and the
                // organisation has user images enabled.
                if (parms != null && parms.Length > 0 && parms[0] != null && parms[0] != DBNull.Value && org.IsUserImagesUsed(_Ctx.FirmCode))
                {
                    dataRow.IMGDATA = parms[0] as byte[];
                }
            }
            if (dataRow.IsIMGDATANull())
            {
                if (signer.SignState != DocSignState.SSAbsent)
                {
                    if (dataRow.IsIMGDATANull())
                    {
                        string signerInfo = string.Format("ЕП {0}", signer.Name);
                        dataRow.IMGDATA = DocSignHelper.GetImgFileBuffer(signerInfo, signer.SignState, 96, true);
                    }
                }
                else
                {
                    // A stamp row with no other image gets the built-in stamp resource.
                    dataRow.IMGDATA = ZvitInterface.Properties.Resources.Stamp_png;
                }
            }
            dataRow.SIGNERPOSNAME = signer.Title;
            dataRow.SIGNERNAME = signer.Name;
            imgTable.AddRDIMAGERow(dataRow);
            return dataRow;
        }

        /// <summary>
        /// Writes one line per distinct certificate serial, with DRFO, name, title, issuer and
        /// serial. The time comes from the timestamp at the signer's index when it is present and
        /// later than MinValue. Otherwise it is the journal date of the operation matching the sign
        /// state, or it is omitted. When document data exists, the text is written to SIGNERINFO
        /// and read back after the document script runs.
        /// </summary>
        private void FillSigners(OpInfo opInfo)
        {
            List<DateTime> ts = opInfo.TimeStamps == null ? new List<DateTime>() : new List<DateTime>(opInfo.TimeStamps);
            StringBuilder si = new StringBuilder("Підписи документа:");
            si.AppendLine();
            ObjHelper.GetReps.GetDocSTT(_CardCode);
            Dictionary<int, string> oper_dates = new Dictionary<int, string>();
            foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow rw in ObjHelper.GetReps.GetCardJournalWithoutDataLite(_CardCode))
            {
                if (!rw.IsOPERTYPENull() && !rw.IsOPERDATENull())
                {
                    // A later journal row of the same operation type overwrites an earlier one, so
                    // the last date listed is kept.
                    oper_dates[(int)rw.OPERTYPE] = rw.OPERDATE.ToString("dd.MM.yyyy HH:mm:ss");
                }
            }
            List<string> sns = new List<string>();
            for (int i = 0; i < opInfo.Signers.Count; i++)
            {
                var signer = opInfo.Signers[i];
                // A serial seen before is skipped, but i still advances, so timestamps stay
                // aligned with signer positions.
                if (!sns.Contains(signer.SN))
                {
                    sns.Add(signer.SN);
                    ZvitInterface.DocSendStt stt = RDUtils.GetSendSttForSignState(signer.SignState);
                    if (ts.Count > i && ts[i] > DateTime.MinValue)
                    {
                        si.AppendFormat("{0}; {1}; {2}; {3}; SN: {4}; Time: {5}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN, ts[i]);
                    }
                    else
                    {
                        string optime;
                        oper_dates.TryGetValue((int)stt, out optime);
                        if (string.IsNullOrEmpty(optime))
                        {
                            si.AppendFormat("{0}; {1}; {2}; {3}; SN: {4}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN);
                        }
                        else
                        {
                            si.AppendFormat("{0}; {1}; {2}; {3}; SN: {4}; Time: {5}", signer.DRFO, signer.Name, signer.Title, signer.Issuer, signer.SN, optime);
                        }

                    }
                    si.AppendLine();
                }
            }
            _SignersInfo = si.ToString();
            if (_DocData == null)
                return;
            VisualDocument doc = _DocData.GetDocumentInstance();
            bool isScriptAllow = doc.Script.isScriptAllow;
            try
            {
                // Scripts are off while the value is written and are turned on only for
                // OpenDocument. If the property does not exist, the text stays as built, and the
                // finally block always restores the original flag.
                doc.Script.isScriptAllow = false;
                PropertyInfo pi = doc.GetPropertyInfoByName("SIGNERINFO");
                if (pi != null)
                {
                    doc.SetValue(pi, _SignersInfo);
                    doc.Script.isScriptAllow = true;
                    doc.Script.OpenDocument();
                    _SignersInfo = doc.GetStringValue(pi);
                }
            }
            finally
            {
                doc.Script.isScriptAllow = isScriptAllow;
            }
        }

        #region Static Methods
        /// <summary>
        /// Grouping key for signers: sign state plus DRFO, or EDRPOU when DRFO is empty. Equals and
        /// GetHashCode use this same key, so GroupBy merges signers with equal keys, and Count is
        /// filled with the group size afterwards. Example: two signers with the same DRFO but
        /// different EDRPOU fall into one group.
        /// </summary>
        private class ImgGroupCount : IComparable<ImgGroupCount>, IEquatable<ImgGroupCount>
        {
            public ImgGroupCount(DocSignState signState, string edrpou, string drfo)
            {
                SignState = signState;
                DRFO = drfo;
                EDRPOU = edrpou;
            }

            public DocSignState SignState { get; }
            public string EDRPOU { get; }
            public string DRFO { get; }
            public int Count { get; set; }

            public int CompareTo(ImgGroupCount other)
            {
                int res = SignState.CompareTo(other.SignState);
                if (res == 0)
                {
                    res = (string.IsNullOrEmpty(DRFO) ? EDRPOU : DRFO).CompareTo(
                        string.IsNullOrEmpty(other.DRFO) ? other.EDRPOU : other.DRFO);
                }
                return res;
            }

            public int CompareTo(OpSigner other)
            {
                int res = SignState.CompareTo(other.SignState);
                if (res == 0)
                {
                    // Uses the same key as the overload above, with null keys treated as empty
                    // strings, so a group lookup also matches signers that have neither number.
                    res = ((string.IsNullOrEmpty(DRFO) ? EDRPOU : DRFO) ?? string.Empty).CompareTo(
                        (string.IsNullOrEmpty(other.DRFO) ? other.EDRPOU : other.DRFO) ?? string.Empty);
                }
                return res;
            }

            public bool Equals(ImgGroupCount other)
            {
                if (other == null)
                    return false;

                return CompareTo(other) == 0;
            }
            public override bool Equals(object obj) => Equals(obj as ImgGroupCount);

            /// <summary>
            /// Sums the key hash and the state hash; keys that are equal under CompareTo always
            /// produce equal hashes.
            /// </summary>
            public override int GetHashCode() => ((string.IsNullOrEmpty(DRFO) ? EDRPOU : DRFO) ?? string.Empty).GetHashCode() + SignState.GetHashCode();
        }

        /// <summary>
        /// Example: an empty DRFO gives SSAbsent. A DRFO equal to an 8-character EDRPOU also gives
        /// SSAbsent. A DRFO equal to a 10-character EDRPOU gives SSDirector or SSChiefAccountant
        /// when it matches the firm's numbers, and SSSender otherwise. Every branch assigns a
        /// value, so Undefined is never returned.
        /// </summary>
        static DocSignState DetermineSignState(UAExtCertInfo certInfo, string orgDirInn, string orgBuhInn)
        {
            DocSignState signState = DocSignState.Undefined;
            // ЕП юр лица
            if (string.IsNullOrEmpty(certInfo.DRFO))
            {
                signState = DocSignState.SSAbsent;
            }
            // ЕП ФЛП
            // У ФЛП ЄДРПОУ и и DRFO одинаковые
            else if (certInfo.EDRPOU == certInfo.DRFO)
            {
                // ЕП юр лица (у ФЛП 10 символов, у Юр. лица 8 и 12 символов)
                if (!string.IsNullOrEmpty(certInfo.EDRPOU) && certInfo.EDRPOU.Length <= 8)
                {
                    signState = DocSignState.SSAbsent;
                }
                // ЕП Руководителя организации
                else if (!string.IsNullOrEmpty(orgDirInn) && certInfo.DRFO == orgDirInn)
                {
                    signState = DocSignState.SSDirector;
                }
                // ЕП Бухгалтера организации
                else if (!string.IsNullOrEmpty(orgBuhInn) && certInfo.DRFO == orgBuhInn)
                {
                    signState = DocSignState.SSChiefAccountant;
                }
                // ФЛП
                else
                {
                    signState = DocSignState.SSSender;
                }
            }
            // ЕП Руководителя организации
            else if (!string.IsNullOrEmpty(orgDirInn) && certInfo.DRFO == orgDirInn)
            {
                signState = DocSignState.SSDirector;
            }
            // ЕП Бухгалтера организации
            else if (!string.IsNullOrEmpty(orgBuhInn) && certInfo.DRFO == orgBuhInn)
            {
                signState = DocSignState.SSChiefAccountant;
            }
            else
            {
                signState = DocSignState.SSSender;
            }
            return signState;
        }
        #endregion

        /// <summary>
        /// Maps the images from the last refresh into report items without refreshing. IsStamp is
        /// true for SSAbsent, and IsOutgoing follows the already mapped route.
        /// </summary>
        public List<ReportSignerItem> PrepareForDisplay()
        {
            List<ReportSignerItem> list = new List<ReportSignerItem>();
            foreach (SignImageInfo item in _UnboundImages)
            {
                list.Add(new ReportSignerItem
                {
                    ImageData = item.Data,
                    IsStamp = item.SignState == DocSignState.SSAbsent,
                    SignerName = item.Name,
                    PosName = item.PosName,
                    IsOutgoing = item.Route == RTFDocRoute.Outgoing,
                    Side = item.Side,
                });
            }
            return list;
        }
    }

}
