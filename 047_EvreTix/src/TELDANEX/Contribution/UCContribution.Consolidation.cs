/*
 * Runs the toolbar commands of the contribution control: signing the current package into the
 * signing register, exporting it to DBF, importing DBF files, and consolidating either the cards
 * listed in the document tree or the whole corporation. Each command first checks subsystem access
 * rights, and most also check the licence, then shows a wait window while it works. Signing and
 * export run on the UI thread. Consolidation and import start a worker thread, and the UI thread
 * joins it every 100 ms and pumps messages in between so the window stays responsive. Data reaches
 * the workers through the field cp or a parameter object, and the UI thread reads results back
 * from that object after the join.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.TELDANEX.MothlyPersonification.Export;
using EvreTix.Properties;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Adm;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix.TELDANEX.Contribution {
    public partial class UCContribution : UserControl, ITabUserControl2, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter {
        #region Private Methods
        /// <summary>
        /// Signs the package behind the selected tree row. It stops quietly when rights, the form
        /// version, duplicate form types or a blocked document forbid it, when no document is
        /// loaded, or when every signature for REPORT and KPRG already exists. A `return` inside
        /// the try still runs the finally block, which releases the document, hides the wait window
        /// and marks the document changed, but it skips the closing `RefreshGrid`.
        /// </summary>
        private void sign_reestr_Execute( Infragistics.Win.UltraWinToolbars.ToolBase tool ) {
            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.SignDocReestr, true ) )
                return;

            if( !CheckActualForm() ) return;
            if( !CheckDuplicateFormType() ) return;
            if( TELDANEXFunc.CheckBlockingDoc( ugDocTree ) )
                return;
            if( DocYrl == null )
                return;

            // The subsystem mask combines REPORT and KPRG, so the command counts as already done
            // only when the signatures for both exist.
            if( DocSigner.IsAllSignMake( DocYrl.FDocSignData, DocYrl.SubSystemType, ZvitInterface.SubSystems.REPORT | ZvitInterface.SubSystems.KPRG ) )
                return;

            // `GetShortCutCode` returns the package card id (0 or less when nothing usable is
            // selected) and, through `dedRow`, the tree row whose child band holds the package's
            // documents.
            UltraGridRow dedRow = null;
            Int64 id = GetShortCutCode( out dedRow );
            bool printWarning = false;
            Guid newResourceId = Guid.Empty;
            id = GetShortCutCode( out dedRow );
            ZDocumentImplData currRptspr = DocYrl;

            // A child document counts as unfinished when it has a card code and its STATUS is null
            // or any value other than "2". One such child is enough to flag the warning and end
            // the scan.
            if( dedRow != null ) {
                foreach( UltraGridRow row in dedRow.ChildBands[0].Rows ) {
                    if( row.Cells["CARDCODE"].Value != DBNull.Value ) {
                        if( row.Cells["STATUS"].Value == DBNull.Value || !row.Cells["STATUS"].Value.ToString().Equals( "2" ) ) {
                            printWarning = true;
                            break;
                        }
                    }
                }
            }
            // The user is asked to confirm only for a real package that is still Created.
            // Answering anything but Yes cancels before any document is opened or signed.
            if( id > 0 ) {
                if( printWarning && currRptspr.FDocSendStt == DocSendStt.Created ) {
                    if( MsgBox.Show( EvreTix.Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes ) {
                        return;
                    }
                }
            }

            object wait = null;
            try {
                try {
                    wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait( EvreTix.Properties.MonthPers.Waiting );
                    ( wait as UserControl ).Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    // For this fixed set of form codes the package and its child cards are signed
                    // together as one list. Every other form takes the path that first places the
                    // package into the signing register.
                    if( ( DocYrl.FormCode == 13119 ) || ( DocYrl.FormCode == 13148 ) || ( DocYrl.FormCode == 13423 )
                            || ( DocYrl.FormCode == 13433 ) || ( DocYrl.FormCode == 16151 ) || ( DocYrl.FormCode == 16194 )
                            || ( DocYrl.FormCode == 19738 ) || ( DocYrl.FormCode == 19776 ) ) {
                        List<Int64> documentIds = new List<Int64>();
                        documentIds.Add( id );

                        // The list starts with the package id, then adds each child card code that
                        // is present and positive. For example, package 500 with children 501 and
                        // 502 gives the list [500, 501, 502].
                        using( DataTable childs = ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent( id ) ) {
                            foreach( DataRow row in childs.Rows ) {
                                if( row["CODE"] != null && row["CODE"] != DBNull.Value ) {
                                    Int64 childId = Convert.ToInt64( row["CODE"] );
                                    if( childId > 0 ) {
                                        documentIds.Add( childId );
                                    }
                                }
                            }
                        }

                        // The licence is checked only while the package is Created. In the
                        // DraviDor interop mode, a passing date check still fails with -14 when
                        // the REPORT module cannot run. Result -4 shows CmplInvalid, and every
                        // other non-zero result shows the licence warning.
                        if( currRptspr.FDocSendStt == DocSendStt.Created ) {
                            int res = 0;

                            IProtect exeCryp = MELVILIAEnvironment.GetObject<IProtect>();
                            res = ( int ) exeCryp.CanProcessDocDate( ZvitClientInterface.Client.Globals.CurrentFirm, this.DocYrl.FTmpl.FTmplData.CHARCODE, this.DocYrl.FCardData.PERDATE, this.DocYrl.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.KPRG, ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor );
                            if( res == 0 && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor ) {
                                if( !exeCryp.CanRunModule( ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.REPORT ) ) {
                                    res = -14;
                                }
                            }
                            if( res != 0 ) {
                                ZvitClientInterface.MsgBox.Show( res == -4
                                                                 ? EvreTix.Properties.Resources.CmplInvalid
                                                                 : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                                return;
                            }
                        }

                        // When the document has no signing data yet, it is loaded from storage. If
                        // that loaded row already carries every signature across all subsystems,
                        // nothing is signed.
                        if( currRptspr.FDocSignData == null ) {
                            RepDS.DOCSIGNDataTable ds = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData( currRptspr.FCardCode);
                            if( ( ds != null ) && ds.Rows.Count != 0 ) {
                                currRptspr.FDocSignData = ds[0];
                                if( DocSigner.IsAllSignMake( currRptspr.FDocSignData, currRptspr.SubSystemType, ZvitInterface.SubSystems.ALL ) )
                                    return;
                            }
                        }
                        // The begin and end calls on `DocSigner` bracket the whole list. The
                        // finally block ends the crypto transaction even when signing throws. The
                        // log event is written only when `SignDocumentList` reports success.
                        try {
                            DocSigner.BeginCryptoTrans();
                            if( DocManager.SignDocumentList( documentIds, false, ZvitInterface.SubSystems.ALL ) ) {
                                AddLogEvent( id, LogEnum.SignedReportStatements );
                            }
                        } finally {
                            DocSigner.EndCryptoTrans();
                        }

                        // Signing data is read again after signing, so that `FDocSignData` holds
                        // the stored signatures. When the read returns no rows, the previous value
                        // is kept.
                        RepDS.DOCSIGNDataTable dSign = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData( currRptspr.FCardCode);
                        if( ( dSign != null ) && dSign.Rows.Count > 0 ) {
                            currRptspr.FDocSignData = dSign[0];
                        }

                    } else {
                        // The package is opened with the flag set to true. In network mode, its
                        // resource id is registered for the lifetime of the client so that the
                        // finally block can release it.
                        if( id > 0 ) {
                            ZvitInterface.ObjHelper.GetReps.OpenDocument( id, true );
                            if( ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization ) {
                                newResourceId = ZvitInterface.ObjHelper.GetBlockedResource.GetDocResourceID( id );
                                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource( newResourceId );
                            }
                        }
                        // Only a Created package is recalculated and placed into the register. A
                        // package in any later state goes straight to loading its signing data and
                        // signing.
                        if( currRptspr.FDocSendStt == DocSendStt.Created ) {
                            int res = 0;

                            IProtect exeCryp = MELVILIAEnvironment.GetObject<IProtect>();
                            res = ( int ) exeCryp.CanProcessDocDate( ZvitClientInterface.Client.Globals.CurrentFirm, this.DocYrl.FTmpl.FTmplData.CHARCODE, this.DocYrl.FCardData.PERDATE, this.DocYrl.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.KPRG, ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor );
                            if( res == 0 && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor ) {
                                if( !exeCryp.CanRunModule( ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.REPORT ) ) {
                                    res = -14;
                                }
                            }
                            if( res != 0 ) {
                                ZvitClientInterface.MsgBox.Show( res == -4
                                                                 ? EvreTix.Properties.Resources.CmplInvalid
                                                                 : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
                                return;
                            }
                            // The per-person shortcut data is recalculated with the current
                            // auto-calc and recalc flags for tabs 1 to 3 before the package goes
                            // to the register.
                            iContribution.UpdateShortCutForPerson( id, AutoCalcTab1 , AutoCalcTab2, AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, RecalTab1 , RecalTab2, RecalTab3 );
                            List<ExpItemInfo> packagePrintforms;
                            // Puts the package into the signing register for KPRG. The call
                            // returns the signing row table and, through `packagePrintforms`, the
                            // print forms of the package.
                            RepDS.DOCSIGNDataTable signTable = ZvitClientInterface.DocOperations.SetDocumentToSigningReestr( currRptspr.FCardCode, true, out packagePrintforms, ZvitInterface.SubSystems.KPRG, true );

                            // A null or empty table leaves the document without signing data, so
                            // its send status stays as it was.
                            if( signTable == null ) {
                                currRptspr.FDocSignData = null;
                            } else {
                                if( signTable.Count == 0 ) {
                                    currRptspr.FDocSignData = null;
                                } else {
                                    // The first print form's data becomes the SIGNFILE of the
                                    // signing row. `AcceptChanges` then marks the row unchanged,
                                    // so the assigned value is not reported as a pending edit.
                                    if( packagePrintforms != null ) {
                                        signTable[0].SIGNFILE = packagePrintforms[0].Data;
                                        signTable[0].AcceptChanges();
                                    }
                                    currRptspr.FDocSignData = signTable[0];
                                }
                            }
                            // Once a signing row exists, the package moves to the Sign status, and
                            // that status is saved for the package card.
                            if( currRptspr.FDocSignData != null ) {
                                DocYrl.FDocSendStt = DocSendStt.Sign;
                                Reps.SavePackDocSTT( DocYrl.FCardCode, DocYrl.FDocSendStt );
                            }
                        }
                        // This covers packages that were not Created, or whose register step
                        // produced no row. Their existing signing data is loaded, and signing
                        // stops if every KPRG signature is already made.
                        if( currRptspr.FDocSignData == null ) {
                            RepDS.DOCSIGNDataTable ds = Reps.GetDocumentSigningData( currRptspr.FCardCode);
                            if( ( ds != null ) && ds.Rows.Count != 0 ) {
                                currRptspr.FDocSignData = ds[0];
                                if( DocSigner.IsAllSignMake( currRptspr.FDocSignData, currRptspr.SubSystemType, ZvitInterface.SubSystems.KPRG ) )
                                    return;
                            }
                        }
                        // A `DocSigner` bound to the document and its signing row signs the whole
                        // package in packet mode for KPRG. The send status is then saved again.
                        if( currRptspr.FDocSignData != null ) {
                            DocSigner docSigner = new DocSigner( ZvitInterface.ZFormPartSubSys.SubSystems, ZvitInterface.SubSystems.KPRG );
                            docSigner.docSignRow = DocYrl.FDocSignData;
                            docSigner.SetDocInfo = DocYrl;
                            docSigner.usePacketSign = true;
                            docSigner.MakeSpecialDocAllSign( false, true, true, ZvitInterface.SubSystems.KPRG );

                            Reps.SavePackDocSTT( DocYrl.FCardCode, DocYrl.FDocSendStt );
                        }
                    }
                } catch( Exception ex ) {
                    // Rethrows the exception two levels down when one exists, and otherwise the
                    // caught exception itself. In that way an `ExportZDocXMlException` wrapped
                    // twice by lower layers can still reach the handler below.
                    throw ex?.InnerException?.InnerException ?? ex;
                }
            } catch( ExportZDocXMlException exportException ) {
                // Export error code 10 is passed on to the caller. Any other export error is only
                // shown to the user, after which the grid is refreshed as normal.
                if( exportException.ExportErrorCode == 10 ) {
                    throw;
                } else {
                    ZvitClientInterface.MsgBox.Show( exportException.Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            } finally {
                // Runs on every exit: it releases the network resource and closes the package
                // opened earlier, hides the wait window, restores the cursor, refreshes the
                // next-action tab in modern view and marks the current card as changed.
                if( id > 0 ) {
                    if( ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization ) {
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource( newResourceId );
                    }
                    ZvitInterface.ObjHelper.GetReps.CloseDocument( id );
                }
                if( wait != null ) {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait( wait );
                    this.Cursor = Cursors.Default;
                }

                if( ZvitClientInterface.Client.Globals.ModernView ) {
                    FillNextActionTab();
                }
                TELDANEXFunc.SetChangeDocActive( CurrYrlCardCode );
            }
            RefreshGrid();
        }

        /// <summary>
        /// Exports the selected package to DBF once the same licence check used for signing passes.
        /// Unlike signing, this check runs whatever the package's send status is. Result -4 shows
        /// CmplInvalid, and every other non-zero result shows the licence warning.
        /// </summary>
        private void exportMonthPersDBF_Execute( Infragistics.Win.UltraWinToolbars.ToolBase tool ) {
            if( DocYrl == null )
                return;

            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.SignDocReestr, true ) )
                return;

            if( TELDANEXFunc.CheckBlockingDoc( ugDocTree ) )
                return;

            int res = 0;
            IProtect exeCryp = MELVILIAEnvironment.GetObject<IProtect>();
            res = ( int ) exeCryp.CanProcessDocDate( ZvitClientInterface.Client.Globals.CurrentFirm, this.DocYrl.FTmpl.FTmplData.CHARCODE, this.DocYrl.FCardData.PERDATE, this.DocYrl.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.KPRG, ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor );
            // In DraviDor interop mode, a passing date check is turned into -14 when the REPORT
            // module may not run. That takes the failure branch below.
            if( res == 0 && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.DraviDor ) {
                if( !exeCryp.CanRunModule( ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.REPORT ) ) {
                    res = -14;
                }
            }
            if( res == 0 ) {
                UltraGridRow dedRow = null;
                Int64 id = GetShortCutCode( out dedRow );
                if( id > 0 ) {
                    object wait = null;
                    try {
                        wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait( EvreTix.Properties.MonthPers.WaitingExportDBF );
                        ( wait as UserControl ).Refresh();
                        ExportMonthPers export = new ExportMonthPers();
                        // Periods before `ZMonthPersValidate.Date01_2016` use a fixed char code.
                        // Periods from that date onward get their char code from the period and
                        // from whether the current firm is a legal entity.
                        string charcode = "E0400I01";
                        if( PerDate >= ZMonthPersValidate.Date01_2016 ) {
                            charcode = ContibutionFunc.GetYrl4CharCodeByPeriod( perDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur );
                        }
                        export.ExportToDBF( id, charcode, PerDate );
                    } finally {
                        // The wait window is hidden even when the export throws. The exception
                        // itself is not caught here.
                        if( wait != null )
                            ZvitClientInterface.Client.Globals.MainWindow.HideWait( wait );
                    }
                }
            } else {
                ZvitClientInterface.MsgBox.Show( res == -4
                                                 ? EvreTix.Properties.Resources.CmplInvalid
                                                 : ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        /// <summary>
        /// Returns true only when the licence check for the current firm gives `KeyChkResult.Ok`.
        /// Any other result returns false, and the warning is shown only when `showMsg` is set.
        /// </summary>
        private bool CanProcess( bool showMsg ) {
            if( MELVILIAEnvironment.GetObject<IProtect>().CanProcess( ZvitClientInterface.Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization ) != KeyChkResult.Ok ) {
                if( showMsg ) {
                    ZvitClientInterface.MsgBox.Show( ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Consolidates contributions across the corporation for the current period. The form list
        /// comes from the child rows of the first tree row, and it is stored together with the
        /// other settings in the field cp, which the worker thread reads.
        /// </summary>
        private void addcons_Execute( Infragistics.Win.UltraWinToolbars.ToolBase tool ) {

            if( !CanProcess( true ) ) return;

            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.CalcContribution, true ) )
                return;

            if( !CheckActualForm() ) return;

            // An empty tree is refused here. That guarantees `GetFormCodesForConsCorp` receives
            // rows and so returns a dictionary rather than null.
            if( ugDocTree.Rows.Count == 0 ) {
                ZvitClientInterface.MsgBox.Show( EvreTix.Properties.MonthPers.NoConsolidate, MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            Dictionary<Int64, string> formCodes = new Dictionary<Int64, string>();
            formCodes = GetFormCodesForConsCorp();
            cp = new ConsolidationProperty();
            cp.GenInfoInc = true;
            cp.IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            cp.consOrgLinkType = ConsOrgLinkType.KPRGAllCorp;
            cp.PerType = PerType;
            cp.PerDate = PerDate;
            cp.Consoled = ConsolidateStatus.Contribution;
            cp.Forms = new List<ConsolidationForms>();
            // Each distinct form code becomes one `ConsolidationForms` entry carrying its char
            // code.
            foreach( Int64 formCode in formCodes.Keys ) {
                ConsolidationForms cForm = new ConsolidationForms();
                cForm.Code = formCode;
                cForm.CharCode = formCodes[formCode];
                cp.Forms.Add( cForm );
            }

            object wait = null;
            try {
                wait = _MainWindow.ShowWait( EvreTix.Properties.MonthPers.ConsolidateProcess );
                this.Cursor = Cursors.WaitCursor;
                // cp is fully built before the thread starts, because `ConsolidateForCorp` reads
                // it from the worker. The thread uses the application culture so that formatting
                // and resources match the UI.
                Thread thread = new Thread( ConsolidateForCorp );
                thread.CurrentCulture = MELVILIAEnvironment.AppCulture;
                thread.CurrentUICulture = MELVILIAEnvironment.AppCulture;
                thread.Start();

                // The UI thread waits in 100 ms steps and pumps messages between them, so the wait
                // window keeps painting until the worker finishes.
                while( !thread.Join( 100 ) ) {
                    System.Windows.Forms.Application.DoEvents();
                }
            } finally {
                this.Cursor = Cursors.Default;
                _MainWindow.HideWait( wait );
            }
            RefreshGrid();
        }

        /// <summary>
        /// Runs on the worker thread. It passes the shared cp to the contribution service, so cp
        /// must not be reassigned while the thread is running.
        /// </summary>
        private void ConsolidateForCorp( object data ) {
            IContribution teldanex = MELVILIAEnvironment.GetObject<IContribution>();
            teldanex.ConsolidateContributionForCorp( cp );
        }

        /// <summary>
        /// Returns null when the tree is empty. Otherwise it maps each form code found among the
        /// first top row's children to that child's CHARCODE. Rows with a null FORMCODE are
        /// skipped, and for a repeated code the first char code wins.
        /// </summary>
        private Dictionary<Int64, string> GetFormCodesForConsCorp() {
            Dictionary<Int64, string> ret = new Dictionary<Int64, string>();
            if( ugDocTree.Rows.Count == 0 ) {
                return null;
            }
            foreach( UltraGridRow row in ugDocTree.Rows[0].ChildBands[0].Rows ) {
                if( row.Cells["FORMCODE"].Value != DBNull.Value ) {
                    Int64 formCode = Convert.ToInt64( row.Cells["FORMCODE"].Value );
                    if( !ret.ContainsKey( formCode ) ) {
                        ret.Add( formCode, Convert.ToString( row.Cells["CHARCODE"].Value ) );
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Picks the top-level cards that can be consolidated. A card is skipped when its stored
        /// state is anything other than NotProcessed or UnSigned. It is also skipped when any child
        /// has a non-null FORM_TYPE other than 1, or when any child's card is blocked as a
        /// resource.
        /// </summary>
        private List<Int64> GetMainCardsForCons() {
            string prevCharCode = string.Empty;
            List<Int64> ret = new List<Int64>();
            foreach( UltraGridRow row in ugDocTree.Rows ) {
                if( row.Cells["CARDCODE"].Value != DBNull.Value ) {
                    Int64 mainCardCode = Convert.ToInt64( row.Cells["CARDCODE"].Value );
                    if( mainCardCode > 0 ) {
                        // The document is opened only to read its state, and it is disposed on
                        // every path before the loop moves on. Signing data is loaded first when
                        // it is missing.
                        ZDocumentImplData doc = Reps.OpenDocument( mainCardCode, false );
                        if( doc != null ) {
                            if( doc.FDocSignData == null ) {
                                RepDS.DOCSIGNDataTable sign = Reps.GetDocumentSigningData( mainCardCode);
                                if( ( sign != null ) && sign.Rows.Count != 0 ) {
                                    doc.FDocSignData = sign[0];
                                }
                            }
                            if( doc.FDocState != DocState.NotProcessed && doc.FDocState != DocState.UnSigned ) {
                                doc.Dispose();
                                doc = null;
                                continue;
                            }
                        }
                        if( doc != null ) {
                            doc.Dispose();
                        }
                        doc = null;
                    }
                }
                bool canprocess = true;
                foreach( UltraGridRow childRow in row.ChildBands[0].Rows ) {
                    if( childRow.Cells["FORM_TYPE"].Value != DBNull.Value && Convert.ToInt32( childRow.Cells["FORM_TYPE"].Value ) != 1 ) {
                        canprocess = false;
                        break;
                    }
                    if( childRow.Cells["CARDCODE"].Value != DBNull.Value ) {
                        Int64 mainCardId = Convert.ToInt64( childRow.Cells["CARDCODE"].Value );
                        if( ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.IsResourceBlocking( mainCardId ) ) {
                            canprocess = false;
                            break;
                        }
                    }
                }
                if( canprocess ) {
                    string charCodeToTest = ( row.Cells["CHARCODE"].Value ).ToString();
                    // Every accepted card must share one char code, compared without regard to
                    // case. The first mismatch empties the whole result. For example, X, x, then Y
                    // gives [] rather than two cards, and the caller then reports that there is
                    // nothing to consolidate.
                    if( prevCharCode != string.Empty && prevCharCode.ToUpper() != charCodeToTest.ToUpper() ) {
                        ret.Clear();
                        break;
                    }
                    prevCharCode = charCodeToTest;
                    ret.Add( Convert.ToInt64( row.Cells["CARDCODE"].Value ) );
                }
            }
            return ret;
        }

        /// <summary>
        /// Consolidates the cards chosen by `GetMainCardsForCons` on a worker thread, and only when
        /// at least two qualify. One card or none leads to the NoConsolidate message.
        /// </summary>
        private void consolidate_mnthPers_Execute( Infragistics.Win.UltraWinToolbars.ToolBase tool ) {
            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.CalcContribution, true ) )
                return;

            if( !CheckActualForm() ) return;

            if( ugDocTree.Rows.Count > 0 ) {
                List<Int64> mainCards = new List<Int64>();
                mainCards = GetMainCardsForCons();
                if( mainCards.Count > 1 ) {
                    object wait = null;
                    try {
                        wait = _MainWindow.ShowWait( EvreTix.Properties.MonthPers.ConsolidateProcess );
                        this.Cursor = Cursors.WaitCursor;
                        Thread thread = new Thread( Consolidate );
                        thread.CurrentCulture = MELVILIAEnvironment.AppCulture;
                        thread.CurrentUICulture = MELVILIAEnvironment.AppCulture;
                        thread.Start( mainCards );

                        while( !thread.Join( 100 ) ) {
                            System.Windows.Forms.Application.DoEvents();
                        }
                    } finally {
                        this.Cursor = Cursors.Default;
                        _MainWindow.HideWait( wait );
                    }
                    RefreshGrid();
                } else {
                    ZvitClientInterface.MsgBox.Show( EvreTix.Properties.MonthPers.NoConsolidate, MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            } else {
                ZvitClientInterface.MsgBox.Show( EvreTix.Properties.MonthPers.NoConsolidate, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
        }

        /// <summary>
        /// Static worker that receives the card list as the thread argument. It does nothing when
        /// the argument is not a list or is empty.
        /// </summary>
        private static void Consolidate( object data ) {
            List<Int64> mainCards = data as List<Int64>;
            if( mainCards != null && mainCards.Count > 0 ) {
                IContribution teldanex = MELVILIAEnvironment.GetObject<IContribution>();
                teldanex.ConsolidateContribution( mainCards );
            }
        }

        /// <summary>
        /// Imports DBF files that the user picks, together with their code page, in a dialog. A
        /// cancelled dialog does nothing, including skipping the grid refresh.
        /// </summary>
        private void importMonthPersDBF_Execute( Infragistics.Win.UltraWinToolbars.ToolBase tool ) {
            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.CalcContribution, true ) )
                return;

            string[] pathes;
            CodePage enc;
            if( EvreTix.TELDANEX.Contribution.ImportDBF.FormImportContribution.CallFormImportContribution( PerDate, out pathes, out enc ) ) {
                _wait_object = null;
                try {
                    // The progress window is sized to the number of chosen files, and later the
                    // worker's progress values drive it.
                    _wait_object = _MainWindow.ShowProgress( EvreTix.Properties.MonthPers.WaitingImportDBF, pathes.Length );
                    this.Cursor = Cursors.WaitCursor;
                    IDBFImport iim = MELVILIAEnvironment.GetObject<IDBFImport>();
                    // The progress parameter's id is handed to the worker through
                    // `ImportDBFParams`, so that the import service reports into the same object
                    // this thread polls.
                    IProgressParam prParam = ( MELVILIAEnvironment.CurrEnvironment.Provider.GetObject( typeof( IProgress ) ) as IProgress ).GetProgressParam();
                    ImportDBFParams idbfprm = new ImportDBFParams( pathes, enc, PerType, PerDate, AutoCalcTab1, AutoCalcTab2, AutoCalcTab3, RecalTab1, RecalTab2, RecalTab3 );
                    idbfprm.ProgressParamId = prParam.Id;
                    Thread thread = new Thread( ImportDBF );
                    thread.CurrentCulture = MELVILIAEnvironment.AppCulture;
                    thread.CurrentUICulture = MELVILIAEnvironment.AppCulture;
                    thread.Start( idbfprm );

                    // While the worker runs, the current progress is copied into the window every
                    // 100 ms. Once progress has started, the waiting caption is shown in front of
                    // the current text.
                    while( !thread.Join( 100 ) ) {
                        if( prParam.ProgressCur != 0 ) {
                            _MainWindow.UpdateProgress( _wait_object, prParam.ProgressMax, prParam.ProgressCur, EvreTix.Properties.MonthPers.WaitingImportDBF + prParam.TextCur );
                            System.Windows.Forms.Application.DoEvents();
                        } else {
                            _MainWindow.UpdateProgress( _wait_object, prParam.ProgressMax, prParam.ProgressCur, prParam.TextCur );
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }

                    // `ErrMsg` is filled on the worker thread and read only after the join. A
                    // non-null value is shown as an import protocol.
                    if( idbfprm.ErrMsg != null ) {
                        ZvitClientInterface.FormTextPrm.CallFormTextPrm( DateTime.Now.Year, idbfprm.ErrMsg, "Протокол імпорту даних" );
                    }
                } finally {
                    this.Cursor = Cursors.Default;
                    _MainWindow.HideWait( _wait_object );
                }
                RefreshGrid();
            }
        }

        /// <summary>
        /// Called by a file transfer with its progress. It forwards the values through
        /// `_updateProgressBarDelegate` to the progress window stored in `_wait_object`.
        /// </summary>
        private void OnFileSent( int max, int current ) {
            //Invoke Method on the Main thread - updating UI only  on the Main UI Thread
            this.Invoke( _updateProgressBarDelegate, _wait_object, max, current );
        }

        /// <summary>
        /// Target of the marshalled progress call. It updates the given progress window with the
        /// maximum and current values.
        /// </summary>
        public void UpdateProgressBar( object waitObject, int max, int current ) {
            _MainWindow.UpdateProgress( waitObject, max, current );
        }

        /// <summary>
        /// Worker body for the DBF import. It uploads the chosen files, imports them through
        /// `IDBFImport` with the flags and period from the parameter object, and leaves the error
        /// text in `ErrMsg` for the UI thread.
        /// </summary>
        private void ImportDBF( object data ) {
            if( !SubSystemAccess.IsAccess( SubSystems.TELDANEX, ZvitInterface.Adm.SettingsType.CalcContribution, true ) )
                return;

            ImportDBFParams idbfprm = data as ImportDBFParams;
            if( idbfprm != null ) {
                List<FileNamesSrv> fileParams = new List<FileNamesSrv>();
                int i = 0;
                // Each local path starts with an empty server name, and `GoFilesOnServer` returns
                // the list with server names filled in. An empty result ends the import with no
                // message.
                foreach( string path in idbfprm.Pathes ) {
                    FileNamesSrv fns = new FileNamesSrv();
                    fns.clientFileName = path;
                    fns.serverFileName = "";
                    fileParams.Add( fns );
                }
                fileParams = GoFilesOnServer( fileParams );

                if( fileParams.Count == 0 )
                    return;
                // The server paths are copied in list order, using the counter declared before the
                // upload loop, which stays at zero until here.
                string[] serverPathes = new string[fileParams.Count];
                foreach( FileNamesSrv fileP in fileParams ) {
                    serverPathes[i] = fileP.serverFileName;
                    i++;
                }

                IDBFImport iim = MELVILIAEnvironment.GetObject<IDBFImport>();
                IProgress pr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject( typeof( IProgress ) ) as IProgress;
                // The call returns a pair: the first element becomes the import protocol in
                // `ErrMsg`. The deconstruction assigns mess after the call returns, so mess ends
                // up holding the second element whatever the `ref` argument received. Non-empty
                // text is shown as an error.
                string mess = string.Empty;
                ( idbfprm.ErrMsg, mess ) = iim.ImportESVDBF( idbfprm.ProgressParamId, serverPathes, idbfprm.Encoding, idbfprm.AutoCalc1, idbfprm.AutoCalc2, idbfprm.AutoCalc3, idbfprm.RecalcTab1, idbfprm.RecalcTab2, idbfprm.RecalcTab3,
                                                                           ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                                                           ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.UserID,
                                                                           idbfprm.PerType, idbfprm.PerDate, ref mess, true );
                if( mess != string.Empty ) {
                    ZvitClientInterface.MsgBox.Show( mess, MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }
        }

        #endregion Private Methods
    }
}
