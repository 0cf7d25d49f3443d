/*
 * Builds the next-action text for a document's properties tab, returns a sent document to editing,
 * and lists the report types for a period. FillNextActionTab reads the send stage and check status
 * of CurrCardCode, or of each portion in FakeMode, through RepsIntf. It collects a title and a
 * bulleted action list from DocEditAction pieces (DOT before an item, BR between items) and passes
 * both strings to _PropsTabViewer.SetActionContent. EditDoc deletes signatures, resets both
 * statuses and then calls FillNextActionTab in the modern view. GetRstTypes is static and depends
 * only on its arguments and Globals.IsCurrFirmJur.
 */
using ZvitInterface;
using ZvitInterface.Doc;
using System;
using System.Collections.Generic;
using System.Text;
using ZvitShared.Resource;
using EvreTix.Doc.DocProps;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.Adm;
using EvreTix.Nakl.FiscalAcc;

namespace EvreTix.Nakl {
    using Utils = ZvitClientInterface.Utils;
    public partial class DocNaklRst : IDisposable {

        /// <summary>
        /// Builds two strings side by side: title holds status headings and content holds action
        /// items. There are three paths: the viewer exists but has no DocData (early return),
        /// FakeMode, and the normal send workflow. Any status or stage value not named in a switch
        /// adds nothing, so both strings can end up empty and are still passed to SetActionContent.
        /// </summary>
        internal void FillNextActionTab() {
            StringBuilder title = new StringBuilder();
            StringBuilder content = new StringBuilder();
            // Both values are read for CurrCardCode up front. The FakeMode path overwrites them
            // inside its loop, so after that loop they hold the last portion's values.
            Int32 sttVal =
                RepsIntf.GetDocSendStt(CurrCardCode);
            Int32 statusVal =
                RepsIntf.GetDocStatus(CurrCardCode);

            // Taken only when a viewer exists and DocData is not loaded; it always returns. With
            // no viewer at all, the code falls through to the later branches, which skip
            // SetActionContent but still query the portions and statuses.
            if (_PropsTabViewer != null && _PropsTabViewer.DocData == null) {
                if (FakeMode) {
                    title.Append(DocEditAction.TitleNew);

                    content.Append(DocEditAction.DOT);
                    content.Append(DocEditAction.Check);
                    //нет тех. поддержки для проверки или чтения декл. 2009
                    if (RstType >= ZvitInterface.NaklGalsaRixType.Q2008T1_N2FZ
                        || PerDate.Year >= 2011) {
                        // The two subsystem flags are OR-ed into one Int64 mask before the
                        // UserInclude check. This block is reached only when RstType is at or past
                        // Q2008T1_N2FZ in the enum order, or the period year is 2011 or later.
                        if (SubSystemAccess.IsAccess((Int64)SubSystems.Nakl |
                        (Int64)SubSystems.Market,
                        SettingsType.UserInclude,
                        false)) {
                            content.Append(DocEditAction.BR);
                            content.Append(DocEditAction.DOT);
                            content.Append(DocEditAction.MakeReports);
                        }
                    }
                    // Edit is offered only with StateWriteAccess and only for the ten stages
                    // listed below. IsNew and any other stage add no Edit item.
                    if (SubSystemAccess.IsAccess(_SubSystem,
                        SettingsType.StateWriteAccess,
                        false)) {
                        switch ((DocSendStt)sttVal) {
                            case DocSendStt.Sent:
                            case DocSendStt.BuhSigned:
                            case DocSendStt.DirSigned:
                            case DocSendStt.SignSuccess:
                            case DocSendStt.SendSuccess:
                            case DocSendStt.RplSendWaiting:
                            case DocSendStt.Delivered:
                            case DocSendStt.Kvt1Read:
                            case DocSendStt.Accepted:
                            case DocSendStt.Rejected:
                                content.Append(DocEditAction.BR);
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Edit);
                                break;
                        }
                    }
                    // The reload item needs all four conditions: not readonly, not blocked,
                    // _IsActual false, and write access. It adds a line to both the title and the
                    // content, each preceded by BR.
                    if (!IsReadonly && !IsBlocked &&
                        !_IsActual &&
                        SubSystemAccess.IsAccess(_SubSystem,
                        SettingsType.StateWriteAccess,
                        false)) {
                        title.Append(DocEditAction.BR);
                        title.Append(FiscalAccRes.HandEditAutoLoad);
                        content.Append(DocEditAction.BR);
                        content.Append(DocEditAction.DOT);
                        content.Append(FiscalAccRes.ReloadRNN);
                    }
                } else {
                    // Without FakeMode the only possible text is NoRNN with CreateRNN, and only
                    // with write access. Otherwise empty strings are passed.
                    if (SubSystemAccess.IsAccess(_SubSystem,
                        SettingsType.StateWriteAccess,
                        false)) {
                        title.Append(NaklResource.NoRNN);
                        content.Append(DocEditAction.DOT);
                        content.Append(NaklResource.CreateRNN);
                    }
                }
                // Called even when nothing was appended, so the viewer always receives this
                // branch's result.
                _PropsTabViewer.SetActionContent(title.ToString(), content.ToString());
                return;
            }
            if (FakeMode) {
                // Keys are card codes and values are portion numbers, as the loop below shows by
                // reading status with Key and printing Value as the portion label.
                Dictionary<Int64, Int32> tmpCodes =
                   NaklIntf.GetCardCodesAndPortion_ASCByPeriodAndNaklType(
                   PerDate, (Int32)PerType,
                   Globals.CurrentFirm, (Int64)RstType,
                   Globals.IsCurrFirmJur);
                // For any portion type other than All, the query result is discarded and replaced
                // by the current card alone. Its label is PortionNum for the Portion type and 1
                // otherwise, so allPortions is always false here.
                if (CurPortion.Type != RNNPortionType.All) {
                    tmpCodes.Clear();
                    tmpCodes.Add(CurrCardCode,
                        CurPortion.Type == RNNPortionType.Portion ? CurPortion.PortionNum : 1);
                }
                // True only for two or more entries. Example: three portions give a title of three
                // lines such as "PortionNum 2 - TitleChecked", separated by BR. The per-document
                // content is then skipped and only MakeReports is added after the loop. With zero
                // entries the loop never runs and both strings stay empty.
                bool allPortions = tmpCodes.Count > 1;
                foreach (KeyValuePair<Int64, Int32> tmpCode in tmpCodes) {
                    // Each portion's own stage and status drive its title line, replacing the
                    // values read for CurrCardCode.
                    sttVal =
                        RepsIntf.GetDocSendStt(tmpCode.Key);
                    statusVal =
                        RepsIntf.GetDocStatus(tmpCode.Key);
                    // Each of the four handled statuses follows the same pattern. With several
                    // portions it appends the portion label (BR first unless the title is still
                    // empty) and a heading. With a single document it also adds content items.
                    switch ((DocStatus)statusVal) {
                        case DocStatus.IsNotChecked:
                        case DocStatus.IsFilledByDF:
                            if (allPortions) {
                                if (title.Length > 0) {
                                    title.Append(DocEditAction.BR);
                                }
                                title.Append(NaklResource.PortionNum);
                                title.Append(tmpCode.Value);
                                title.Append(" - ");
                            }
                            title.Append(DocEditAction.TitleNew);
                            if (!allPortions) {
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Check);
                                // For unchecked or filled documents MakeReports depends on the
                                // year alone, not on RstType. The Length check always passes here
                                // because Check was just appended.
                                if (PerDate.Year >= 2011 &&
                                SubSystemAccess.IsAccess((Int64)SubSystems.Nakl |
                                (Int64)SubSystems.Market,
                                SettingsType.UserInclude,
                                false)) {
                                    if (content.Length > 0) {
                                        content.Append(DocEditAction.BR);
                                    }
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.MakeReports);
                                }
                            }
                            break;
                        case DocStatus.IsImportant:
                            if (allPortions) {
                                if (title.Length > 0) {
                                    title.Append(DocEditAction.BR);
                                }
                                title.Append(NaklResource.PortionNum);
                                title.Append(tmpCode.Value);
                                title.Append(" - ");
                            }
                            title.Append(DocEditAction.TitleImported);
                            if (!allPortions) {
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Check);
                                // The imported status uses the same year-only rule for MakeReports
                                // as the unchecked case above.
                                if (PerDate.Year >= 2011 &&
                                SubSystemAccess.IsAccess((Int64)SubSystems.Nakl |
                                (Int64)SubSystems.Market,
                                SettingsType.UserInclude,
                                false)) {
                                    if (content.Length > 0) {
                                        content.Append(DocEditAction.BR);
                                    }
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.MakeReports);
                                }
                            }
                            break;
                        case DocStatus.IsOk:
                            if (allPortions) {
                                if (title.Length > 0) {
                                    title.Append(DocEditAction.BR);
                                }
                                title.Append(NaklResource.PortionNum);
                                title.Append(tmpCode.Value);
                                title.Append(" - ");
                            }
                            title.Append(DocEditAction.TitleChecked);
                            // For a checked document ErrorCheck is offered only when editable. If
                            // readonly, content may still be empty, which is why the Length check
                            // before MakeReports matters here.
                            if (!allPortions && !IsReadonly) {
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.ErrorCheck);
                            }
                            if (!allPortions) {
                                // Same RstType-or-year rule as the no-DocData branch. The error
                                // status below uses the year-only rule instead.
                                if (RstType >= ZvitInterface.NaklGalsaRixType.Q2008T1_N2FZ ||
                               PerDate.Year >= 2011) {
                                    if (SubSystemAccess.IsAccess((Int64)SubSystems.Nakl |
                                    (Int64)SubSystems.Market,
                                    SettingsType.UserInclude,
                                    false)) {
                                        if (content.Length > 0) {
                                            content.Append(DocEditAction.BR);
                                        }
                                        content.Append(DocEditAction.DOT);
                                        content.Append(DocEditAction.MakeReports);
                                    }
                                }
                            }
                            break;
                        case DocStatus.IsError:
                            if (allPortions) {
                                if (title.Length > 0) {
                                    title.Append(DocEditAction.BR);
                                }
                                title.Append(NaklResource.PortionNum);
                                title.Append(tmpCode.Value);
                                title.Append(" - ");
                            }
                            title.Append(DocEditAction.TitleError);
                            // As for checked documents, ErrorCheck is hidden when readonly.
                            // MakeReports can then be the first item, so the Length check again
                            // decides whether BR is prepended.
                            if (!allPortions && !IsReadonly) {
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.ErrorCheck);
                            }
                            if (!allPortions && PerDate.Year >= 2011 &&
                                SubSystemAccess.IsAccess((Int64)SubSystems.Nakl |
                                (Int64)SubSystems.Market,
                                SettingsType.UserInclude,
                                false)) {
                                if (content.Length > 0) {
                                    content.Append(DocEditAction.BR);
                                }
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.MakeReports);
                            }
                            break;
                    }
                    // Edit and reload apply only to a single document. Here BR is always
                    // prepended, even if content was still empty at this point.
                    if (!allPortions &&
                        SubSystemAccess.IsAccess(_SubSystem,
                        SettingsType.StateWriteAccess,
                        false)) {
                        switch ((DocSendStt)sttVal) {
                            case DocSendStt.Sent:
                            case DocSendStt.BuhSigned:
                            case DocSendStt.DirSigned:
                            case DocSendStt.SignSuccess:
                            case DocSendStt.SendSuccess:
                            case DocSendStt.RplSendWaiting:
                            case DocSendStt.Delivered:
                            case DocSendStt.Kvt1Read:
                            case DocSendStt.Accepted:
                            case DocSendStt.Rejected:
                                content.Append(DocEditAction.BR);
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Edit);
                                break;
                        }
                    }
                    if (!allPortions && !IsReadonly && !IsBlocked &&
                        !_IsActual &&
                        SubSystemAccess.IsAccess(_SubSystem,
                        SettingsType.StateWriteAccess,
                        false)) {
                        title.Append(DocEditAction.BR);
                        title.Append(FiscalAccRes.HandEditAutoLoad);
                        content.Append(DocEditAction.BR);
                        content.Append(DocEditAction.DOT);
                        content.Append(FiscalAccRes.ReloadRNN);
                    }
                }
                // With several portions, one MakeReports item is appended without a preceding BR
                // and shown regardless of IsBlocked. A single document hides its content when
                // IsBlocked, but, unlike the normal path, not when IsReadonly.
                if (_PropsTabViewer != null) {
                    if (allPortions) {
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.MakeReports);
                        _PropsTabViewer.SetActionContent(title.ToString(), content.ToString());
                    } else {
                        _PropsTabViewer.SetActionContent(title.ToString(),
                        IsBlocked ? string.Empty : content.ToString());
                    }
                }
            } else {
                // Read once and reused by every Send item below.
                bool hasSendAccess = SubSystemAccess.IsAccess(_SubSystem,
                    SettingsType.NaklSend, false);
                // The outer switch is on the send stage. Only IsNew looks at the check status,
                // choosing the heading and the first action. The signing stages offer Send alone.
                // From SendSuccess onward the actions are reading replies or receipts and never
                // Send. Unlisted stages leave both strings empty.
                switch ((DocSendStt)sttVal) {
                    case DocSendStt.IsNew:
                        switch ((DocStatus)statusVal) {
                            case DocStatus.IsNotChecked:
                            case DocStatus.IsFilledByDF:
                                title.Append(DocEditAction.TitleNew);
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Check);
                                if (hasSendAccess) {
                                    content.Append(DocEditAction.BR);
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.Send);
                                }
                                break;
                            case DocStatus.IsImportant:
                                title.Append(DocEditAction.TitleImported);
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.Check);
                                if (hasSendAccess) {
                                    content.Append(DocEditAction.BR);
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.Send);
                                }
                                break;
                            // A checked new document gets no Check item, so Send is the first item
                            // and takes no BR.
                            case DocStatus.IsOk:
                                title.Append(DocEditAction.TitleChecked);
                                if (hasSendAccess) {
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.Send);
                                }
                                break;
                            case DocStatus.IsError:
                                title.Append(DocEditAction.TitleError);
                                content.Append(DocEditAction.DOT);
                                content.Append(DocEditAction.ErrorCheck);
                                if (hasSendAccess) {
                                    content.Append(DocEditAction.BR);
                                    content.Append(DocEditAction.DOT);
                                    content.Append(DocEditAction.Send);
                                }
                                break;
                        }
                        break;
                    case DocSendStt.Sent:
                        title.Append(DocEditAction.TitleForBuhSign);
                        if (hasSendAccess) {
                            content.Append(DocEditAction.DOT);
                            content.Append(DocEditAction.Send);
                        }
                        break;
                    case DocSendStt.BuhSigned:
                        title.Append(DocEditAction.TitleForDirSign);
                        if (hasSendAccess) {
                            content.Append(DocEditAction.DOT);
                            content.Append(DocEditAction.Send);
                        }
                        break;
                    case DocSendStt.DirSigned:
                        title.Append(DocEditAction.TitleForStampSign);
                        if (hasSendAccess) {
                            content.Append(DocEditAction.DOT);
                            content.Append(DocEditAction.Send);
                        }
                        break;
                    case DocSendStt.SignSuccess:
                        title.Append(DocEditAction.TitleSigned);
                        if (hasSendAccess) {
                            content.Append(DocEditAction.DOT);
                            content.Append(DocEditAction.Send);
                        }
                        break;
                    case DocSendStt.SendSuccess:
                    case DocSendStt.RplSendWaiting:
                        title.Append(DocEditAction.TitleSent);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.CheckRpl);
                        break;
                    case DocSendStt.Delivered:
                        title.Append(DocEditAction.TitleDelivered);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.ReadKvt1);
                        content.Append(DocEditAction.BR);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.CheckMail);
                        break;
                    case DocSendStt.Kvt1Read:
                        title.Append(DocEditAction.TitleHasKvt1);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.ReadKvt2);
                        content.Append(DocEditAction.BR);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.CheckMail);
                        break;
                    case DocSendStt.Accepted:
                        title.Append(DocEditAction.TitleAccepted);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.ReadLastKvt);
                        break;
                    case DocSendStt.Rejected:
                        title.Append(DocEditAction.TitleRejected);
                        content.Append(DocEditAction.DOT);
                        content.Append(DocEditAction.ReadLastKvt);
                        break;
                    default:
                        break;
                }

                // The title is always shown; content is blanked when the document is blocked or
                // readonly.
                if (_PropsTabViewer != null) {
                    _PropsTabViewer.SetActionContent(title.ToString(),
                        IsBlocked || IsReadonly ? string.Empty : content.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the document to an editable state. It returns early for the raw stage values 0
        /// and 15, and when Utils.CheckSigners reports false. Status reset and UI refresh happen
        /// only if deleting the signing-register entry returned true.
        /// </summary>
        public void EditDoc() {
            int sttVal = RepsIntf.GetDocSendStt(CurrCardCode);
            if (sttVal == 0 || sttVal == 15) {
                return;
            }
            if (!Utils.CheckSigners(CurrCardCode, false)) {
                return;
            }
            // The result of the register deletion is kept, but the journal signatures are deleted
            // regardless of it.
            bool docDelSign = RepsIntf.DeleteFromDocSigningReestr(null, CurrCardCode);
            RepsIntf.DeleteFromCardJournalAllSign(CurrCardCode);
            if (docDelSign) {
                // Resetting to IsNotChecked and IsNew makes a later FillNextActionTab on the
                // normal path show TitleNew with Check, and Send when allowed.
                RepsIntf.SaveDocStatus(CurrCardCode, (Int32)DocStatus.IsNotChecked);
                RepsIntf.SaveDocSTT(CurrCardCode, (Int32)DocSendStt.IsNew);
                // The backing field is cleared directly. The event below is then raised with the
                // IsReadonly property value.
                _isReadonly = false;
                // In the modern view the cached DocData, when loaded, is updated in place to match
                // the saved statuses, then the tab and the action list are rebuilt from it.
                // Reversing this order would show the old status.
                if (Globals.ModernView) {
                    // When DocData is not loaded, only the action list is rebuilt. Because the
                    // viewer exists, FillNextActionTab then takes its no-DocData branch.
                    if (_PropsTabViewer.DocData != null) {
                        _PropsTabViewer.DocData.FDocSendStt = DocSendStt.IsNew;
                        _PropsTabViewer.DocData.FStatus = DocStatus.IsNotChecked;
                        // Cleared because the signatures were just deleted from storage.
                        _PropsTabViewer.DocData.FDocSignData = null;
                        _PropsTabViewer.UpdatePropsTab();
                    }
                    FillNextActionTab();
                }
                // The event and the menu update run in both views. Menu items are enabled only
                // when the document is neither blocked nor readonly.
                NaklRstReadOnlyEvent(IsReadonly);
                EnableMenuItems(!IsBlocked && !IsReadonly, 0);
            }
        }

        /// <summary>
        /// Returns selectable report types for a period. isRVODDoc is checked first and ignores the
        /// date. The date tests then run from newest to oldest, and the first match wins. A
        /// juridical current firm gets several entries per range; any other firm gets one. The list
        /// always has at least one item.
        /// </summary>
        public static List<NaklRstTypeItem> GetRstTypes(DateTime perDate, bool isRVODDoc) {
            List<NaklRstTypeItem> list = new List<NaklRstTypeItem>();
            bool isCurrJur = Globals.IsCurrFirmJur;
            if (isRVODDoc) {
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.RNNRVOD_TaxG1 });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.RNNRVOD_Not });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.RNNRVOD_Posv });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.RNNRVOD_Z });
                } else {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.RNNRVOD_NotJ });
                }
            } else if (perDate >= NaklFunction.Date01122014) {

                // This boundary compares the full date with NaklFunction.Date01122014, unlike the
                // year and month tests below. A period on or after that date gets the 1q2015 set;
                // an earlier 2014 date falls to the next branch.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.RNN1q2015_TaxG1 });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.RNN1q2015_Not });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.RNN1q2015_Posv });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.RNN1q2015_Z });
                } else {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.RNN1q2015_NotJ });
                }
            } else if (perDate.Year >= 2014) {
                // Every year from 2014 on that did not match the date above lands here.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.RNN2014_TaxG1 });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.RNN2014_Not });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.RNN2014_Posv });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.RNN2014_Z });
                } else {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.RNN2014_NotJ });
                }

            } else if (perDate.Year >= 2013 && perDate.Month >= 3) {
                // Years from 2014 on are already taken above, so the Month test limits this branch
                // to March through December 2013. January and February 2013 fall through to the
                // 2011 branch.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.RNN2013m3_TaxG1 });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.RNN2013m3_Not });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.RNN2013m3_Posv });
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.RNN2013m3_Z });
                } else {
                    list.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.RNN2013m3_NotJ });
                }

            } else if (perDate.Year >= 2011) {
                // Covers 2011, 2012 and the first two months of 2013.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.RNN2011m2_TaxG1 });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.RNN2011m2_Not });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.RNN2011m2_Posv });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.RNN2011m2_Z });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.RNN2011m2_NotJ });
                }
            } else if (perDate.Year >= 2010 && perDate.Month >= 6) {
                // Later years are already handled, so this is June through December 2010. A
                // non-juridical firm gets the RNN2010m6_All entry alone.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.RNN2010m6_All });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype6, ID = NaklGalsaRixType.RNN2010m6_US });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype7, ID = NaklGalsaRixType.RNN2010m6_UNY });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype8, ID = NaklGalsaRixType.RNN2010m6_UPrV });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.RNN2010m6_All });
                }
            } else if (perDate.Year >= 2010) {
                // January through May 2010. The juridical set has three entries, one fewer than
                // the June set.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.RNN2010_All });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype6, ID = NaklGalsaRixType.RNN2010_US });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype7, ID = NaklGalsaRixType.RNN2010_UNY });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.RNN2010_All });
                }
            } else if (perDate.Year == 2009 && perDate.Month >= 3) {
                // Only 2009 passes the year test, so this is March through December 2009. That
                // range adds RNN2008_US alongside RNN2009m3_UNY.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype1, ID = NaklGalsaRixType.RNN2008_US });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype4, ID = NaklGalsaRixType.RNN2009m3_UNY });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                }
            } else if (perDate.Year >= 2009) {
                // After the branches above, only January and February 2009 reach here. The
                // juridical list has two entries.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype4, ID = NaklGalsaRixType.RNN2009_UNY });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                }
            } else if (perDate.Year >= 2008) {
                // Only 2008 reaches here, and it has the largest juridical set at four entries.
                if (isCurrJur) {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype1, ID = NaklGalsaRixType.RNN2008_US });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype2, ID = NaklGalsaRixType.RNN2008_UNY });
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype3, ID = NaklGalsaRixType.RNN2008_SL });
                } else {
                    list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
                }
            } else {
                // Periods before 2008 get the single RNN2008_All entry whatever the firm type.
                list.Add(new NaklRstTypeItem { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.RNN2008_All });
            }
            return list;
        }
    }
}
