/*
 * Builds report documents from this register's saved data and opens them in document views.
 * ExpReports_GU drives the process: it asks the user to pick forms, gets a parent document either
 * from Exp1 or by creating an empty one, then handles each selected form. Depending on the form's
 * export kind, it passes the form to Exp2, Exp3, Exp5 or Exp6, or creates and opens a child
 * document under that parent. Exp1 and Exp2 both save the register through SaveExecute(true) and
 * read CARDCODE from the first row of FDS.FJ1201501_MAIN, stopping when it is not positive. Exp1
 * fills a new document field by field from two result tables keyed by PKRED and PZOB, while Exp2
 * leaves the building to NaklIntf.ExpRozshKorigSum and can attach the result to an amended packet.
 */
using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitDocFlowInterface;
using ZvitData;
using ZvitShared;
using System.Data;
using MELVILIA.Document;
using ZvitOptions = ZvitInterface.Options;
using System.Windows.Forms;
using ZvitClientInterface;
using Globals = ZvitClientInterface.Client.Globals;

namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        #region Functions
        private double _ToDouble(object obj)
        {
            if (String.IsNullOrEmpty(obj.ToString().Trim()))
                return 0;
            else if (obj == DBNull.Value)
                return 0;
            return Convert.ToDouble(obj);
        }
        /// <summary>
        /// Rounds a raw cell value after converting it through _ToDouble, so DBNull and blank cells
        /// round to 0.
        /// </summary>
        private Double _Round(object obj)
        {
            return _Round(_ToDouble(obj));
        }

        /// <summary>
        /// Rounds to _AfterPoint decimal places with midpoints away from zero. With 0 places, 2.5
        /// becomes 3 and -2.5 becomes -3, where the default banker's rounding would give 2 and -2.
        /// </summary>
        private Double _Round(double val)
        {
            return Math.Round(val, _AfterPoint, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Returns an empty string for DBNull.Value and otherwise Convert.ToString's text for the
        /// value.
        /// </summary>
        private string _ToString(object obj)
        {
            if (obj == DBNull.Value)
                return "";
            return Convert.ToString(obj);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the register's reports through VATReports.MakeReports, passing the register form
        /// code, period, current card code and register type. The final argument is true only when
        /// State is StateRNN.NewZvit. Nothing happens for an Unknown register type.
        /// </summary>
        public void ExpMakeReports()
        {
            if (RstType == NaklGalsaRixType.Unknown)
                return;
            EvreTix.Nakl.FiscalAcc.VATReports.MakeReports((long)GetNaklRstFormCode(), PerType, PerDate, CurrentCARDCODE,
                RstType, null, State == StateRNN.NewZvit);
        }

        /// <summary>
        /// Exports the register into the forms the user chooses. It looks up the report kind and an
        /// end date for the register form and period, shows the selection dialog, obtains one
        /// parent document, then fills in the selected forms under it. It returns without exporting
        /// when the register type is Unknown, when no kind info exists, when the dialog returns
        /// null, or when no parent can be made from a NotSigned entry.
        /// </summary>
        public void ExpReports_GU(long IDOrg, string Edrpou, bool IsJur)
        {
            if (RstType == NaklGalsaRixType.Unknown)
                return;

            DateTime endDate;
            // GetFormVATKindInfo fills endDate, and the selection dialog receives it together with
            // FPerType and FPerDate.
            Const.VATKindInfo info = EvreTix.Nakl.FiscalAcc.VATReports.GetFormVATKindInfo((long)GetNaklRstFormCode(), FPerDate, out endDate);

            if (info == null)
                return;


            // selForms holds the form codes the user picked; a null result ends the method a few
            // lines below, after the mode flags are set.
            List<long> selForms = EvreTix.Nakl.FiscalAcc.FormSelVATReports.ShowForm(
                info.Kind, FPerType, FPerDate, endDate, null);

            long parent = 0;

            // isFull is true for exactly the register types that Exp1 handles in its first group,
            // where the Full flag chooses between two pairs of form codes.
            bool isFull = RstType == NaklGalsaRixType.WithoutAct0101 ||
                RstType == NaklGalsaRixType.WithoutAct0101Doc ||
                    RstType == NaklGalsaRixType.WithoutAct0101And14 ||
                    RstType == NaklGalsaRixType.WithoutAct0101DocAnd14 ||
                    RstType == NaklGalsaRixType.WithoutAct0101And154 ||
                    RstType == NaklGalsaRixType.WithoutAct0101Doc154 ||
                    RstType == NaklGalsaRixType.WithoutAct0101And155 ||
                    RstType == NaklGalsaRixType.WithoutAct0101Doc155 ||
                    RstType == NaklGalsaRixType.SellDS0101 ||
                    RstType == NaklGalsaRixType.SellDS0101Doc ||
                    RstType == NaklGalsaRixType.SellDS0101And154 ||
                    RstType == NaklGalsaRixType.SellDS0101And155;
            // By default the export is private, with isCorp false and isCorpOnly true. In
            // open-by-code mode all three values flip, so every Exp call and every CreateDocument
            // below uses the same mode.
            bool isCorp = false;
            bool isCorpOnly = true;
            DocMoveType docMoveType = DocMoveType.Private;
            if (_openByCodeMode)
            {
                isCorp = true;
                isCorpOnly = false;
                docMoveType = DocMoveType.OpenByCode;
            }

            // be records whether Exp1 supplied the parent. The break after Exp1 and the check
            // after the inner loop stop both loops, so Exp1 runs at most once.
            bool be = false;

            if (selForms == null)
                return;

            // Search order follows selForms, so the first picked form that has a NotSigned entry
            // in info.DocsInfo becomes the parent form.
            foreach(long formCode in selForms)
            {
                foreach (Const.VATDocInfo docInfo in info.DocsInfo)
                {
                    if (docInfo.FormCode == formCode && docInfo.ExportKind == Const.VATExportKind.NotSigned)
                    {
                        // Exp1 returns the created document id, or 0 when it stopped early (no
                        // card code, no form code for this register type, or no access). That
                        // value is used as the parent either way.
                        parent = Exp1(isFull, IDOrg, Edrpou, isCorp, isCorpOnly);
                        be = true;
                        break;
                    }
                }
                if (be)
                    break;
            }

            // When no picked form is a NotSigned one, the code takes the first NotSigned entry in
            // info.DocsInfo and creates an empty document of that form as the parent. If selForms
            // is empty or DocsInfo has no NotSigned entry, frm stays 0 and nothing is exported.
            if (!be)
            {
                long frm = 0;
                foreach (long formCode in selForms)
                {
                    foreach (Const.VATDocInfo docInfo in info.DocsInfo)
                    {
                        if (docInfo.ExportKind == Const.VATExportKind.NotSigned)
                        {
                            frm = docInfo.FormCode;
                            break;
                        }
                    }
                    if (frm > 0)
                        break;
                }

                if (frm == 0)
                    return;

                // The fallback parent carries only the organisation, period, form code and move
                // type; unlike the child documents below, it sets no user id or EDRPOU.
                DocCrtParam par = new DocCrtParam();
                par.IDOrg = IDOrg;
                par.PerType = FPerType;
                par.PerDate = FPerDate;
                par.FormCode = frm;
                par.MoveType = docMoveType;
                parent = RepsIntf.CreateDocument(par);
            }

            // Second pass: each DocsInfo entry whose form was picked is handled once. NotSigned
            // entries were already used for the parent. InRnn, InLS, InP15 and InP16 entries go to
            // Exp2, Exp3, Exp5 and Exp6, which get the parent only when CheckIsDPAPacketForm says
            // the form belongs to the RNN packet, and 0 otherwise.
            foreach (long formCode in selForms)
            {
                foreach (Const.VATDocInfo docInfo in info.DocsInfo)
                {
                    if (docInfo.FormCode == formCode)
                    {
                        bool doSkip = false;
                        switch (docInfo.ExportKind)
                        {
                            case Const.VATExportKind.NotSigned:
                                doSkip = true;
                                break;

                            case Const.VATExportKind.InRnn:
                                // Exp2 receives utoch false here, so this path never opens the
                                // amended-packet dialog.
                                Exp2(isFull, IDOrg, Edrpou, IsJur, isCorp, isCorpOnly, false,
                                    RepsIntf.CheckIsDPAPacketForm(formCode, PacketFormType.RNN) ? parent : 0);
                                doSkip = true;
                                break;

                            case Const.VATExportKind.InLS:
                                Exp3(isFull, IDOrg, Edrpou, IsJur, isCorp, isCorpOnly,
                                    RepsIntf.CheckIsDPAPacketForm(formCode, PacketFormType.RNN) ? parent : 0);
                                doSkip = true;
                                break;

                            case Const.VATExportKind.InP15:
                                Exp5(isFull, IDOrg, Edrpou, IsJur, isCorp, isCorpOnly,
                                    RepsIntf.CheckIsDPAPacketForm(formCode, PacketFormType.RNN) ? parent : 0);
                                doSkip = true;
                                break;

                            case Const.VATExportKind.InP16:
                                Exp6(isFull, IDOrg, Edrpou, IsJur, isCorp, isCorpOnly,
                                    RepsIntf.CheckIsDPAPacketForm(formCode, PacketFormType.RNN) ? parent : 0);
                                doSkip = true;
                                break;
                        }

                        // Any other export kind becomes a new document created from the selection
                        // and opened in a view. Entries whose document type is NonElect are left
                        // out.
                        if (!doSkip && docInfo.DocType != Const.VATDocType.NonElect)
                        {
                            // The wait indicator stays up while the document is created and
                            // opened. The finally block hides it even when creating or opening
                            // throws.
                            object _waitHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.waittextopendoc);
                            try
                            {
                                DocCrtParam par = new DocCrtParam();
                                par.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                                par.FormCode = formCode;
                                par.IDOrg = IDOrg;
                                par.OrgEDRPOU = Edrpou;
                                par.PerDate = FPerDate;
                                par.PerType = FPerType;
                                par.MoveType = docMoveType;
                                
                                // Only forms in the RNN packet get IDParent; other forms are
                                // created without a parent.
                                if (RepsIntf.CheckIsDPAPacketForm(formCode, PacketFormType.RNN))
                                    par.IDParent = parent;

                                // CreateDocument returns the new id, and OpenDocument(crtid,
                                // false) loads that document for the view.
                                long crtid = RepsIntf.CreateDocument(par);
                                EvreTix.Doc.DocManager.OpenDocView(
                                    RepsIntf.OpenDocument(crtid, false),
                                    _SubSystem);
                            }
                            finally
                            {
                                ZvitClientInterface.Client.Globals.MainWindow.HideWait(_waitHandle);
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Creates and fills one document for this register and returns its id, or 0 when it stops
        /// early. FRstType, Full and Globals.IsCurrFirmJur together pick the form code, and
        /// combinations that get no code return 0. The register is saved before CARDCODE is read.
        /// </summary>
        public long Exp1(bool Full, long IDOrg,
            string Edrpou, bool isCorp, bool isCorpMainOnly)
        {
            long res = 0;
            SaveExecute(true);

            // Reads CARDCODE from the first row of the main table, which needs at least one row
            // and a value Convert.ToInt64 accepts; 0 or below ends the method with 0.
            long CardCode = Convert.ToInt64(((DataTable)FDS.FJ1201501_MAIN).Rows[0]["CARDCODE"]);
            if (CardCode <= 0)
                return res; 

			// form_code stays 0 unless a branch below assigns it, and 0 ends the method before the
			// access check or wait indicator. For example, a To0101 register with Full true gets
			// no code, so Exp1 returns 0.
			int form_code = 0;
			DateTime dateBegRnn = ZvitInterface.NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, Globals.IsCurrFirmJur);

            // In this first group every combination has a code: Full with a firm where
            // IsCurrFirmJur is true gives 25260, Full otherwise gives 25273, and not Full gives
            // 2603 or 2625.
            if (FRstType == NaklGalsaRixType.WithoutAct0101
                    || FRstType == NaklGalsaRixType.WithoutAct0101Doc
                    || FRstType == NaklGalsaRixType.WithoutAct0101And14
                    || FRstType == NaklGalsaRixType.WithoutAct0101DocAnd14
                    || FRstType == NaklGalsaRixType.WithoutAct0101And154
                    || FRstType == NaklGalsaRixType.WithoutAct0101Doc154
                    || FRstType == NaklGalsaRixType.WithoutAct0101And155
                    || FRstType == NaklGalsaRixType.WithoutAct0101Doc155
                    || FRstType == NaklGalsaRixType.SellDS0101
                    || FRstType == NaklGalsaRixType.SellDS0101Doc
                    || FRstType == NaklGalsaRixType.SellDS0101And154
                    || FRstType == NaklGalsaRixType.SellDS0101And155)
            {
                if (Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 25260;
                    }
                    else
                    {
                        form_code = 25273;
                    }
                }
                else
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 2603;
                    }
                    else
                    {
                        form_code = 2625;
                    }
                }
            }

            else if (FRstType == NaklGalsaRixType.To0101
                || FRstType == NaklGalsaRixType.To0101Doc
                || FRstType == NaklGalsaRixType.To0101DocAll
                || FRstType == NaklGalsaRixType.To0101And14
                || FRstType == NaklGalsaRixType.To0101DocAnd14
                || FRstType == NaklGalsaRixType.To0101And154
                || FRstType == NaklGalsaRixType.Unknown)
            {
                // The remaining groups assign a code only when Full is false. Except for
                // MoveGUIn0101, they also need Globals.IsCurrFirmJur to be true. Unknown shares
                // this group with the To0101 types.
                if (!Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 11282;
                    }
                }
            }
            else if (FRstType == NaklGalsaRixType.SkladIn0101)
            {
                if (!Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 2609;
                    }
                }
            }
            else if (FRstType == NaklGalsaRixType.MoveGUIn0101)
            {
                if (!Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 2607;
                    }
                    else
                    {
                        form_code = 2629;
                    }
                }
            }
            else if (FRstType == NaklGalsaRixType.From0101
                || FRstType == NaklGalsaRixType.From0101Doc
                || FRstType == NaklGalsaRixType.From0101DocAll
                || FRstType == NaklGalsaRixType.From0101And14
                || FRstType == NaklGalsaRixType.From0101DocAnd14
                || FRstType == NaklGalsaRixType.From0101And154
                || FRstType == NaklGalsaRixType.From0101And155)
            {
                if (!Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 13235;
                    }
                }
            }
            else if (FRstType == NaklGalsaRixType.PostMoveGUIn0101
                || FRstType == NaklGalsaRixType.PostMoveGUIn0101Doc
                || FRstType == NaklGalsaRixType.PostMoveGUIn0101And154
                || FRstType == NaklGalsaRixType.PostMoveGUIn0101And155
                || FRstType == NaklGalsaRixType.PostMoveGUIn0101Doc154
                || FRstType == NaklGalsaRixType.PostMoveGUIn0101Doc155)
            {
                if (!Full)
                {
                    if (Globals.IsCurrFirmJur)
                    {
                        form_code = 13236;
                    }
                }
            }


            if (form_code == 0) return res;
            bool isCorpForm = false;

            // CheckBlankAccess(form_code, true) gates use of the form; a false result means no
            // document is created.
            if (!ZvitClientInterface.Client.BlankAccess.CheckBlankAccess(form_code, true))
                return res;

            object _waitHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.waittextopendoc);
            try
            {
                // DoEvents lets the wait window paint before the blocking work below.
                System.Windows.Forms.Application.DoEvents();

                // Form codes in this list are exported through an IDeclar object instead of being
                // filled here. Of the codes chosen above, only 11282, 13235 and 13236 take this
                // path; the rest fall through to the fill below.
                switch (form_code)
                {
                    case 7571:
                    case 7587:
                    case 7574:
                    case 7565:
                    case 7562:
                    case 6769:
                    case 7014:
                    case 6964:
                    case 6960:
                    case 6938:
                    case 8137:
                    case 8128:
                    case 8127:
                    case 9006:
                    case 9036:
                    case 9039:
                    case 9042:
                    case 9045:
                    case 10410:
                    case 11258:
                    case 11715:
                    case 12682:
                    case 13234:
                    case 14106:
                    case 15790:
                    case 10441:
                    case 11282:
                    case 10443:
                    case 11284:
                    case 11726:
                    case 12688:
                    case 13235:
                    case 10444:
                    case 11283:
                    case 11722:
                    case 12689:
                    case 13236:
                    case 10439:
                    case 11281:
                    case 11730:
                    case 12690:
                    case 13237:
                    case 14111:
                    case 15854:
                    case 18361:
                        // The IDeclar instance is initialised with the card code, form, period,
                        // register type, organisation and user, and ExportDeclar returns the new
                        // document id. A positive id is opened in a view. The early return still
                        // passes through finally, so the wait indicator is hidden.
                        ZvitInterface.IDeclar dcl = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IDeclar>();
                        dcl.Init(CardCode, form_code, FPerDate, FPerType, FRstType, IDOrg, Edrpou, Globals.UserID, false,
                                isCorp, Globals.IsCurrFirmJur, isCorpMainOnly);
                        res = dcl.ExportDeclar();
                        if (res > 0)
                            EvreTix.Doc.DocManager.OpenDocView(RepsIntf.OpenDocument(res, false), _SubSystem);
                        return res;
                    default:
                        break;
                }

                // GetExp1Data receives the card code only when isCorp is true and 0 in its place
                // otherwise.
                System.Data.DataSet DS = null;
                if (isCorp)
                    DS = NaklIntf.GetExp1Data(IDOrg, FPerDate, (int)FPerType, (int)FRstType, CardCode,
                    Globals.IsCurrFirmJur, isCorpMainOnly);
                else
                    DS = NaklIntf.GetExp1Data(IDOrg, FPerDate, (int)FPerType, (int)FRstType, 0,
                    Globals.IsCurrFirmJur, isCorpMainOnly);

                // The new document's move type is set to OpenByCode only in that mode and
                // otherwise keeps DocCrtParam's default.
                ZvitInterface.DocCrtParam cp = new DocCrtParam();
                cp.FormCode = form_code;
                cp.PerDate = FPerDate;
                cp.PerType = FPerType;
                cp.IDOrg = IDOrg;
                cp.OrgEDRPOU = Edrpou;
                cp.CrtUserId = Globals.UserID;
                if (isCorp)
                    cp.MoveType = DocMoveType.OpenByCode;
                res = RepsIntf.CreateDocument(cp);
                ZDocumentImplData doc = RepsIntf.OpenDocument(res, false);

                // The fill writes into the first row of the document's first table, which this
                // line requires to exist.
                System.Data.DataSet _DS = doc.GetDocumentDS();
                System.Data.DataRow row = _DS.Tables[0].Rows[0];
                // These fields are cleared first, so any field that no data row writes ends up
                // empty instead of keeping the value the new document came with.
                row["A1010"] = DBNull.Value;
                row["A1110"] = DBNull.Value;
                row["A1210"] = DBNull.Value;
                row["A1230"] = DBNull.Value;
                row["A1240"] = DBNull.Value;
                row["A1250"] = DBNull.Value;
                row["A1620"] = DBNull.Value;
                row["A1020"] = DBNull.Value;
                row["A1120"] = DBNull.Value;
                row["A1310"] = DBNull.Value;
                row["A1320"] = DBNull.Value;
                row["A1330"] = DBNull.Value;
                row["A1400"] = DBNull.Value;
                row["A1500"] = DBNull.Value;
                // isCorpForm is assigned false above and not reassigned in this method. So this
                // line clears B1630, and each later isCorpForm test runs its else branch.
                if (isCorpForm)
                    row["A1640"] = DBNull.Value;
                else
                    row["B1630"] = DBNull.Value;

                // With zero decimal places, every amount written below is rounded to a whole
                // number with midpoints away from zero: 10.5 becomes 11 and -10.5 becomes -11.
                int DecimalAfterPoint = 0;

                // Each row of the first result table goes to a field chosen by its PKRED code.
                // Most codes overwrite, so when two rows share a code the later row wins. Codes
                // 111, 112, 121, 122, 14 and 15 add to the current value instead. Example: PKRED
                // 111 with TAB1_A11 10.4, then PKRED 112 with TAB1_A13 5.5, give A1400 = 10 + 6 =
                // 16.
                foreach (DataRow row1 in DS.Tables[0].Rows)
                {
                    double TAB1_A7 = _ToDouble(row1["TAB1_A7"]);
                    double TAB1_A8 = _ToDouble(row1["TAB1_A8"]);
                    double TAB1_A9 = _ToDouble(row1["TAB1_A9"]);
                    double TAB1_A11 = _ToDouble(row1["TAB1_A11"]);
                    double TAB1_A13 = _ToDouble(row1["TAB1_A13"]);
                    double TAB1_A10 = _ToDouble(row1["TAB1_A10"]);
                    int PKRED = _ToInt32(row1["PKRED"]);
                    switch (PKRED)
                    {
                        case 2:
                            row["A1110"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 4:
                            row["A1210"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 5:
                            row["A1230"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 6:
                            row["A1240"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 7:
                            row["A1250"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        // In the non-corporate branch, code 13 writes TAB1_A7 to A1620. The
                        // corporate branch instead sums the rounded TAB1_A7 and TAB1_A9 into A1620
                        // and puts TAB1_A8 in B1620.
                        case 13:
                            if (isCorpForm)
                            {
                                row["A1620"] = DBNull.Value;
                                if (TAB1_A7 != 0)
                                    row["A1620"] = Convert.ToDouble(row["A1620"] == DBNull.Value ? 0 : row["A1620"]) + Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                if (TAB1_A9 != 0)
                                    row["A1620"] = Convert.ToDouble(row["A1620"] == DBNull.Value ? 0 : row["A1620"]) + Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                row["B1620"] = Math.Round(TAB1_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            else
                                row["A1620"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 1:
                            row["A1020"] = Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 3:
                            row["A1120"] = Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 8:
                            row["A1310"] = Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 9:
                            row["A1320"] = Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 10:
                            row["A1330"] = Math.Round(TAB1_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 111:
                            // _ToDouble turns the DBNull set above into 0, so the first matching
                            // row adds onto zero.
                            row["A1400"] = _ToDouble(row["A1400"]) + Math.Round(TAB1_A11, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 121:
                            row["A1500"] = _ToDouble(row["A1500"]) + Math.Round(TAB1_A11, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 112:
                            row["A1400"] = _ToDouble(row["A1400"]) + Math.Round(TAB1_A13, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 122:
                            row["A1500"] = _ToDouble(row["A1500"]) + Math.Round(TAB1_A13, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 14:
                            if (isCorpForm)
                            {
                                row["A1640"] = _ToDouble(row["A1640"]) + Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                row["B1640"] = _ToDouble(row["B1640"]) + Math.Round(TAB1_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            else
                                row["B1630"] = _ToDouble(row["B1630"]) + Math.Round(TAB1_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 15:
                            // B1610 and A1610 are not among the fields cleared above, so these
                            // sums start from whatever value the new document already holds, read
                            // through _ToDouble.
                            row["B1610"] = _ToDouble(row["B1610"]) + Math.Round(TAB1_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            if (isCorpForm)
                                row["A1610"] = _ToDouble(row["A1610"]) + Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;

                        // Any PKRED value not listed overwrites A1010 with the rounded TAB1_A7.
                        default:
                            row["A1010"] = Math.Round(TAB1_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                    }

                }
                // A second block of fields is cleared before the second table is read. A700 and
                // A820 are cleared under the same condition that lets PZOB 3 and 4 write them.
                row["A100"] = DBNull.Value;
                if (!isCorpForm || form_code == 5055 || form_code == 5056)
                {
                    row["A700"] = DBNull.Value;
                    row["A820"] = DBNull.Value;
                }
                row["A830"] = DBNull.Value;
                row["A220"] = DBNull.Value;
                row["A300"] = DBNull.Value;
                row["A400"] = DBNull.Value;
                row["A210"] = DBNull.Value;
                if (isCorpForm)
                    row["A840"] = DBNull.Value;
                else
                    row["B840"] = DBNull.Value;

                // Rows of the second result table are routed by PZOB, and each case reads only the
                // columns it writes. Every case overwrites its fields, so the last row with a
                // given PZOB wins. In the corporate branch of case 5, a single row's A7, A9 and
                // A10 values are summed into A830.
                foreach (DataRow row2 in DS.Tables[1].Rows)
                {
                    double TAB2_A7, TAB2_A9, TAB2_A11, TAB2_A10, TAB2_A8;
                    int PZOB = _ToInt32(row2["PZOB"]);
                    switch (PZOB)
                    {
                        case 1:
                            TAB2_A10 = _ToDouble(row2["TAB2_A10"]);
                            row["A300"] = Math.Round(TAB2_A10, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 2:
                            TAB2_A10 = _ToDouble(row2["TAB2_A10"]);
                            row["A400"] = Math.Round(TAB2_A10, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 3:
                            TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                            if (!isCorpForm || form_code == 5055 || form_code == 5056 ||
                                form_code == 5395 || form_code == 5396 || form_code == 5951)
                                row["A700"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 4:
                            TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                            if (!isCorpForm || form_code == 5055 || form_code == 5056 ||
                                form_code == 5395 || form_code == 5396 || form_code == 5951)
                                row["A820"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                        case 5:
                            if (isCorpForm)
                            {
                                row["A830"] = DBNull.Value;
                                TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                                TAB2_A9 = _ToDouble(row2["TAB2_A9"]);
                                TAB2_A11 = _ToDouble(row2["TAB2_A11"]);
                                TAB2_A10 = _ToDouble(row2["TAB2_A10"]);
                                if (TAB2_A7 != 0)
                                    row["A830"] = Convert.ToDouble(row["A830"] == DBNull.Value ? 0 : row["A830"]) + Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                if (TAB2_A9 != 0)
                                    row["A830"] = Convert.ToDouble(row["A830"] == DBNull.Value ? 0 : row["A830"]) + Math.Round(TAB2_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                if (TAB2_A10 != 0)
                                    row["A830"] = Convert.ToDouble(row["A830"] == DBNull.Value ? 0 : row["A830"]) + Math.Round(TAB2_A10, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                TAB2_A8 = _ToDouble(row2["TAB2_A8"]);
                                row["B830"] = Math.Round(TAB2_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                                row["A830"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case 6:
                            if (isCorpForm)
                            {
                                TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                                row["A840"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                TAB2_A8 = _ToDouble(row2["TAB2_A8"]);
                                row["B840"] = Math.Round(TAB2_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                TAB2_A8 = _ToDouble(row2["TAB2_A8"]);
                                row["B840"] = Math.Round(TAB2_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            break;
                        case 7:
                            if (isCorpForm)
                            {
                                TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                                row["A810"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                                TAB2_A8 = _ToDouble(row2["TAB2_A8"]);
                                row["B810"] = Math.Round(TAB2_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                TAB2_A8 = _ToDouble(row2["TAB2_A8"]);
                                row["B810"] = Math.Round(TAB2_A8, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            }
                            break;
                        // Any other PZOB value fills three fields at once: A100 from TAB2_A7, A220
                        // from TAB2_A9 and A210 from TAB2_A11.
                        default:
                            TAB2_A7 = _ToDouble(row2["TAB2_A7"]);
                            row["A100"] = Math.Round(TAB2_A7, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            TAB2_A9 = _ToDouble(row2["TAB2_A9"]);
                            row["A220"] = Math.Round(TAB2_A9, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            TAB2_A11 = _ToDouble(row2["TAB2_A11"]);
                            row["A210"] = Math.Round(TAB2_A11, DecimalAfterPoint, MidpointRounding.AwayFromZero);
                            break;
                    }
                }

                // A blank row is added to each empty table of the document, so every table has a
                // row when the data set is written back and recalculated.
                foreach (DataTable dt in _DS.Tables)
                {
                    if (dt.Rows.Count == 0)
                    {
                        DataRow dr = dt.NewRow();
                        dt.Rows.Add(dr);
                    }
                }

                // The filled data set is written back first, then the document's script
                // recalculates it, so values derived from the fields set above are current when
                // the view opens.
                doc.SetDocumentDS(_DS);
                doc.GetDocumentInstance().Script.CalculateDocument();
                EvreTix.Doc.DocManager.OpenDocView(doc, _SubSystem);
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(_waitHandle);
            }

            return res;
        }

        /// <summary>
        /// Exports through NaklIntf.ExpRozshKorigSum and opens the returned document. With utoch
        /// false, IDParent is used as given. With utoch true, the user first picks the amended
        /// packet, which can change the period and replaces IDParent; if the dialog returns false,
        /// nothing is exported.
        /// </summary>
        public void Exp2(bool Full, long IDOrg, string Edrpou, bool IsJur,
              bool isCorp, bool isCorpMainOnly, bool utoch, long IDParent = 0)
        {
            if (RstType == NaklGalsaRixType.Unknown)
                return;

            SaveExecute(true);

            long CardCode = Convert.ToInt64(((DataTable)FDS.FJ1201501_MAIN).Rows[0]["CARDCODE"]);
            if (CardCode <= 0)
                return;

            DateTime dateBeg = ZvitInterface.NaklFunction.GetDateBegRnnByRstType(PerDate, RstType, Globals.IsCurrFirmJur);
            EPeriodType periodType = FPerType;
            DateTime perDate = FPerDate;
            bool use14, use155;
            
            // GetDod1RnnFormCode picks the form code and sets use14 and use155 from the register
            // type, period, firm type, Full and the current firm. All three are passed on to
            // ExpRozshKorigSum.
            int form_code = GetDod1RnnFormCode(FRstType, perDate, Globals.IsCurrFirmJur, Full, Globals.CurrentFirm,
                out use14, out use155);

            bool be = false;

            if (utoch)
            {
                    long utochMainForm = (long)GetUtochMainForm();
                    DocMoveType docMoveType = isCorp ? DocMoveType.OpenByCode : DocMoveType.Private;
                    // The dialog may rewrite perDate and periodType and hands back the packet's
                    // parent id through IDParent, overwriting the argument; a false return sets
                    // be.
                    if (FormSelPerPackedList.CallFormSelPerPackedListUtoch(form_code, utochMainForm,
                        ref perDate, ref periodType, IDOrg, out IDParent, docMoveType))
                    {
                        // If the chosen packet has no parent document yet, one is made from the
                        // packet's main form for the chosen period, then saved and closed straight
                        // away, and its id becomes IDParent. If GetPacketDPAFormList returns null,
                        // IDParent stays 0.
                        if(IDParent == 0)
                        {
                            DpaPacketInfo dpaPacket = RepsIntf.GetPacketDPAFormList(form_code, perDate, utochMainForm, false, false);
                            if(dpaPacket != null)
                            {
                                DocCrtParam par = new DocCrtParam();
                                par.FormCode = dpaPacket.MainForm;
                                par.PerDate = perDate;
                                par.PerType = periodType;
                                par.IDOrg = IDOrg;
                                par.OrgEDRPOU = Edrpou;
                                par.CrtUserId = Globals.UserID;
                                par.MoveType = docMoveType;
                                long docId = RepsIntf.CreateDocument(par);
                                IDParent = docId;
                                // The using block disposes the opened document once it has been
                                // saved and closed in the repository.
                                using (ZDocumentImplData zdoc = RepsIntf.OpenDocument(docId, false))
                                {
                                    zdoc.SaveDocument(RepsIntf);
                                    RepsIntf.CloseDocument(docId);
                                }
                            }
                        }
                    }
                    else
                    {
                        be = true;
                    }
            }


            if (!be)
            {
                object _waitHandle = null;
                // retDoc is declared outside the try, so the view is opened only after the finally
                // block has hidden the wait indicator.
                ZDocumentImplData retDoc = null;
                try
                {
                    _waitHandle = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.waittextopendoc);
                    (_waitHandle as System.Windows.Forms.UserControl).Refresh();
                    // The export receives both the register's own period (FPerDate, FPerType) and
                    // perDate/periodType; the latter pair differ only when the amendment dialog
                    // changed them. dateBeg comes from GetDateBegRnnByRstType for the register
                    // period.
                    retDoc = NaklIntf.ExpRozshKorigSum(
                           CardCode, use14, use155, form_code, FPerDate, dateBeg, FPerType, IDOrg, Edrpou, Globals.UserID, ((int)FRstType),
                           0, null, isCorp, IsJur, isCorpMainOnly, IDParent, utoch, perDate, periodType);

                    // For an amended export, each header property found on the returned document
                    // is set. HZ is cleared, HZU is set to 1, and NYEARPM and NMONTHP get the
                    // four-digit year and two-digit month of FPerDate, so a March period gives
                    // "03".
                    if (utoch)
                    {
                        VisualDocument doc = (VisualDocument)retDoc.GetDocumentInstance();
                        MELVILIA.Document.MetaInfo.PropertyInfo pInfo = ((MELVILIA.Document.Data.AbstractDocumentRow)doc).GetPropertyInfoByName("HZ");
                        if (pInfo != null)
                            ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(pInfo, null);
                        pInfo = ((MELVILIA.Document.Data.AbstractDocumentRow)doc).GetPropertyInfoByName("HZU");
                        if (pInfo != null)
                            ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(pInfo, 1);
                        pInfo = ((MELVILIA.Document.Data.AbstractDocumentRow)doc).GetPropertyInfoByName("NYEARPM");
                        if (pInfo != null)
                            ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(pInfo, FPerDate.ToString("yyyy"));
                        pInfo = ((MELVILIA.Document.Data.AbstractDocumentRow)doc).GetPropertyInfoByName("NMONTHP");
                        if (pInfo != null)
                            ((MELVILIA.Document.Data.AbstractDocumentRow)doc).SetValue(pInfo, FPerDate.ToString("MM"));
                    }

                }
                finally
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(_waitHandle);
                }

                // A null result from the export opens no view and raises no message here.
                if (retDoc != null)
                    EvreTix.Doc.DocManager.OpenDocView(retDoc, _SubSystem);
            }
        }

        public void Exp3(bool Full, long IDOrg, string OrgEdrpou, bool IsJur,
            bool isCorp, bool isCorpMainOnly, long IDParent = 0)
        {
        }

        #endregion

    }
}
