/*
 * Runs the register control's toolbar and menu commands: keeping the shared main-window tools
 * visible or enabled to match the current view, and carrying out autonumbering, printing, PDF
 * export, import, packet and per-form export, opening and saving. Most commands first check access
 * to _DocNaklRst._SubSystem for editing, printing or export, and return without a message when
 * access is denied. The real work goes to _DocNaklRst or to the child views _DocNaklRst1,
 * _DocNaklRst2 and _DocNaklSelect, picked by CurrentView. The PDF form export and both import
 * paths call SaveExecute before they start. save_Execute ends by calling UpdateMenu so the tool
 * states follow the saved data.
 */
#pragma warning disable

namespace EvreTix.Nakl
{
    using DevExpress.Pdf;
    using DevExpress.XtraPdfViewer;
    using MELVILIA.Document;
    using MELVILIA.Report;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.DocumentExport;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.Web.WebView2.WinForms;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Policy;
    using System.Windows.Forms;
    using System.Xml.Schema;

    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IDocNaklRstTab, FiscalAcc.IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
    {
        /// <summary>
        /// Brings the shared main-window tools in line with this control's state. It first hands
        /// CurrentView down and lets the active child view update its own tools, then finds the
        /// tools by name and sets their visibility and enabled flags, and finally raises the
        /// portion and read-only notifications. save_Execute calls it again after a save.
        /// </summary>
        public void UpdateMenu()
        {
            // Copied first so _DocNaklRst sees the same view as this control when its
            // EnableMenuItems and ExpCaptionChange run further down.
            this._DocNaklRst.CurrentView = this.CurrentView;
            // Only the child view that matches CurrentView updates its menu. A child that is still
            // null is skipped, and any other view kind updates none.
            switch (this.CurrentView)
            {
            case ZvitInterface.CurrentViewKind.FormGR:
                if (this._DocNaklRst1 != null)
                {
                    this._DocNaklRst1.UpdateMenu();
                }
                break;
            case ZvitInterface.CurrentViewKind.FormGRS:
                if (this._DocNaklRst2 != null)
                {
                    this._DocNaklRst2.UpdateMenu();
                }
                break;
            case ZvitInterface.CurrentViewKind.FormSelect:
                if (this._DocNaklSelect != null)
                {
                    this._DocNaklSelect.UpdateMenu();
                }
                break;
            }

            ToolBase tool;
            // In fake mode tsLblStatus is hidden. tsState and tslblState end up hidden for an
            // EnterpriseSelect portion and shown for any other portion type. The reload tool is
            // hidden in both branches.
            if (this._FakeMode)
            {
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tsLblStatus.Name);
                if (tool != null) tool.SharedProps.Visible = false;
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tslblState.Name);
                if (tool != null) tool.SharedProps.Visible = true;
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tsState.Name);
                if (tool != null)
                {
                    // An EnterpriseSelect portion hides the state selector. Any other portion
                    // type, for example Xml as set by Import, shows it.
                    if (_DocNaklRst.CurPortion.Type == ZvitInterface.RNNPortionType.EnterpriseSelect)
                        tool.SharedProps.Visible = false;
                    else
                        tool.SharedProps.Visible = true;
                }
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tslblState.Name);
                if (tool != null)
                {
                    if (_DocNaklRst.CurPortion.Type == ZvitInterface.RNNPortionType.EnterpriseSelect)
                        tool.SharedProps.Visible = false;
                    else
                        tool.SharedProps.Visible = true;
                }
                
                    tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tsReload.Name);
                    if (tool != null) tool.SharedProps.Visible = false;
            }
            else
            {
                // --- hide "reload" button
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(this.tsReload.Name);
                if (tool != null) tool.SharedProps.Visible = false;
            }

            // This tool is found with GetButtonToolByName rather than GetMenuItemByName. It is
            // visible only while _DocNaklRst reports InteropAvailable.
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(this.btLoad1C5.Name);
            if (tool != null)
                tool.SharedProps.Visible = this._DocNaklRst.InteropAvailable;

            // Consolidation is offered only when PerType is Quarter. A period of any other type
            // hides the tool.
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("consolidateRNN");
            if (tool != null)
                tool.SharedProps.Visible = (this._DocNaklRst.PerType == ZvitInterface.EPeriodType.Quarter);

            // Both notifications fire only when something is subscribed. The read-only event
            // receives the current IsReadonly value, so listeners can lock or unlock their own
            // controls.
            if (this._DocNaklRst.NaklPortionHandler != null)
            {
                this._DocNaklRst.NaklPortionHandler();
            }
            if (this._DocNaklRst.NaklRstReadOnlyEvent != null)
            {
                this._DocNaklRst.NaklRstReadOnlyEvent(this._DocNaklRst.IsReadonly);
            }

            // Editing tools are enabled only when the register is neither blocked nor read-only.
            // The second overload passes the same flag plus the view's enum value increased by
            // one, so view-specific items are switched together with the general ones.
            this._DocNaklRst.EnableMenuItems(!this._DocNaklRst.IsBlocked && !this._DocNaklRst.IsReadonly);
            this._DocNaklRst.EnableMenuItems(!this._DocNaklRst.IsBlocked && !this._DocNaklRst.IsReadonly, (int)this.CurrentView + 1);
            // When gridController is null the filter state is simply not refreshed.
            if (gridController != null)
                this.gridController.ActualizeFilterState();
            this._DocNaklRst.ExpCaptionChange();

            var tscbep = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(tslDept.Name);
            var tsdept = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(tscbDeptCode.Name);
            // The department label and the department code combo are shown only outside FormGR and
            // only when the main window reports a hardware key. In every other case both are
            // hidden.
            if(CurrentView != ZvitInterface.CurrentViewKind.FormGR && ZvitClientInterface.Client.Globals.MainWindow.HWKeyPresent)
            {
                tscbep.SharedProps.Visible = true;
                tsdept.SharedProps.Visible = true;
            } else
            {
                tscbep.SharedProps.Visible = false;
                tsdept.SharedProps.Visible = false;
            }

            // The delete tool is enabled only in FormGR or FormGRS, when the main table has a row,
            // and when that row's count for the view's table is non-null and above zero. FormGR
            // reads TAB1ROWCOUNT and FormGRS reads TAB2ROWCOUNT. For example, FormGRS with
            // TAB2ROWCOUNT = 0, FormSelect, or an empty main table all fall through to disabling
            // it.
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
            if (tool != null)
            {
                if (CurrentView != ZvitInterface.CurrentViewKind.FormSelect && _DocNaklRst.DS.FJ1201501_MAIN.Count > 0)
                {
                    if ((CurrentView == ZvitInterface.CurrentViewKind.FormGR && !(this._DocNaklRst.DS.FJ1201501_MAIN[0].IsTAB1ROWCOUNTNull()) && this._DocNaklRst.DS.FJ1201501_MAIN[0].TAB1ROWCOUNT>0)
                        || (CurrentView == ZvitInterface.CurrentViewKind.FormGRS && !(this._DocNaklRst.DS.FJ1201501_MAIN[0].IsTAB2ROWCOUNTNull()) && this._DocNaklRst.DS.FJ1201501_MAIN[0].TAB2ROWCOUNT > 0))
                    {
                        tool.SharedProps.Enabled = true;
                        // Returning here keeps the tool enabled, because the line after the block
                        // disables it.
                        return;
                    }
                }

                tool.SharedProps.Enabled = false;
            }
        }


        /// <summary>
        /// Copies the checked state of the shared autonumber state button into _DocNaklRst.AutoNum.
        /// The tool is cast straight to StateButtonTool, so it must exist under that name with that
        /// type. Without editing access AutoNum keeps its previous value.
        /// </summary>
        private void DocNaklRst_autonum_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            var checkedflag = ((StateButtonTool)ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_autonum")).Checked;
            this._DocNaklRst.AutoNum = checkedflag;
        }

        private void print_selected_rows_Execute(ToolBase tool)
        {
            // Printing needs printing access and an active view tab. If either is missing the
            // command ends without a message.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Printing)) return;

            if (tcView.ActiveTab == null) return;
            this.PrintSelectedRows();
        }


        /// <summary>
        /// Saves the register and prints its form document to PDF through DocPrint. Three
        /// conditions must hold, in this order: the module licence check passes, printing access is
        /// granted with the extra true argument, and the first main row has a positive CARDCODE. A
        /// missing protection object counts as a failed licence check and shows the licence
        /// warning.
        /// </summary>
        private void exportPDF_Execute(ToolBase tool)
        {
            var protCheck = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            if (protCheck == null || !protCheck.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.RptApp))
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Printing, true)) return;

            long cardcode = 0;
            // With no main row, or a CARDCODE of zero or less, the command does nothing and does
            // not save.
            if (this._DocNaklRst.DS.FJ1201501_MAIN.Count > 0)
                if (this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE > 0)
                {
                    // The register is saved before the card is opened, so the document built from
                    // CARDCODE carries the current edits.
                    this._DocNaklRst.SaveExecute();

                    cardcode = this._DocNaklRst.DS.FJ1201501_MAIN[0].CARDCODE;

                    ZvitInterface.ZDocumentImplData doc = null;
                    try
                    {
                        MELVILIA.Document.DocAttributes attrs = new MELVILIA.Document.DocAttributes();
                        // The form code looked up for the character code P1201508 is passed as the
                        // FORMCODE attribute when the card is opened.
                        attrs.Add("FORMCODE", ZvitInterface.ObjHelper.GetReps.GetFormCodeByCHARCODE("P1201508").ToString());
                        doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardcode, false, attrs);

                        // The document script is recalculated before printing so that computed
                        // fields hold values. FORMNAME is then set to the template name as
                        // translated by the document instance.
                        doc.GetDocumentInstance().Script.CalculateDocument();

                        doc.FCardData["FORMNAME"] = doc.GetDocumentInstance().GetTranslatedName(doc.FTmpl.FTmplData.NAME);

                        using (EvreTix.Doc.DocPrint localprint = new Doc.DocPrint())
                        {
                            // exportPath is passed in and read back after printing, so whatever
                            // path DocPrint ends with is kept in this field for the next export.
                            localprint.ExportPath = exportPath;

                            localprint.PrintDocumentsToPdf(new List<ZvitInterface.ZDocumentImplData>{doc}, _DocNaklRst._SubSystem);

                            exportPath = localprint.ExportPath;
                        }
                    }
                    finally
                    {
                        // The finally block closes the card by its code and disposes the document
                        // whenever it was opened, even if calculation or printing throws. If
                        // OpenDocument itself throws, doc is still null and nothing is closed.
                        if (doc != null)
                        {
                            ZvitInterface.ObjHelper.GetReps.CloseDocument(cardcode);
                            doc.Dispose();
                        }
                    }
                }
        }


        /// <summary>
        /// Exports the grid of the current view to a landscape PDF with a header and footer that
        /// repeat on each page. It uses the same licence and printing-access checks as
        /// exportPDF_Execute and also needs an active view tab.
        /// </summary>
        private void exportGridPDF_Execute(ToolBase tool)
        {
            var protCheck = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            if (protCheck == null || !protCheck.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.RptApp))
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Printing, true))
                return;
            if (tcView.ActiveTab == null)
                return;
            UltraGrid localgrid = null;
            // The grid comes from the child view that matches CurrentView. For any other view kind
            // localgrid stays null.
            if (CurrentView == ZvitInterface.CurrentViewKind.FormGR)
                localgrid = this._DocNaklRst1.FGrid;
            else if (this.CurrentView == ZvitInterface.CurrentViewKind.FormGRS)
                localgrid = this._DocNaklRst2.FGrid;
            else if (this.CurrentView == ZvitInterface.CurrentViewKind.FormSelect)
                localgrid = this._DocNaklSelect.FGrid;
            // Any exception from the dialog, from building the report or from publishing is caught
            // here and shown with its full text.
            try
            {
                SaveFileDialog savedlg = new SaveFileDialog();
                UltraGridDocumentExporter defExporter = new UltraGridDocumentExporter();
                // The suggested file name ends with the period as two-digit month, a dot and
                // four-digit year. For example, month 3 gives 03 followed by the year.
                string sFile = "Реєстр виданих та отриманих податкових накладних за " + this.PerDate.ToString("MM.yyyy")+".pdf";

                savedlg.FileName = sFile;
                savedlg.DefaultExt = "pdf";
                savedlg.Filter = "PDF (*.pdf)|*.pdf";

                // Cancel ends the command without writing a file. Any other result goes on with
                // the path the user chose.
                if (savedlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;
                string sFilePath = savedlg.FileName;

                // --- create report
                //
                defExporter.AutoSize = Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize.None;
                // The exporter's size and orientation settings are applied before Export runs.
                defExporter.TargetPaperOrientation = Infragistics.Documents.Reports.Report.PageOrientation.Landscape;

                // The report has a single section. All content, including the grid, is added to
                // it, and nothing is written to disk until Publish.
                Infragistics.Documents.Reports.Report.Report report = new Infragistics.Documents.Reports.Report.Report();
                Infragistics.Documents.Reports.Report.Section.ISection section = report.AddSection();
                Infragistics.Documents.Reports.Report.Section.ISectionHeader header = section.AddHeader();
                // Repeat makes the header appear on every page. The header holds three texts
                // stacked below one another.
                header.Repeat = true;
                header.Height = 40f;
                Infragistics.Documents.Reports.Report.Text.IText text = header.AddText(0, 0);
                text.Paddings.Top = 20;
                text.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Center);
                text.AddContent("Реєстр виданих та отриманих податкових накладних за " + this.PerDate.ToString("MM.yyyy"));

                // The subtitle names the current view. For a view kind other than the three
                // handled below it stays empty.
                Infragistics.Documents.Reports.Report.Text.IText subtext = header.AddText(0, 0);
                subtext.Paddings.Top = 5;
                subtext.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Left);

                if (CurrentView == ZvitInterface.CurrentViewKind.FormGR)
                    subtext.AddContent("Отримані документи");
                else if (CurrentView == ZvitInterface.CurrentViewKind.FormGRS)
                    subtext.AddContent("Видані документи");
                else if (CurrentView == ZvitInterface.CurrentViewKind.FormSelect)
                    subtext.AddContent("Відсутні у реєстрі");


                // The creation date uses the short date pattern of the current culture.
                Infragistics.Documents.Reports.Report.Text.IText createdtext = header.AddText(0, 0);
                createdtext.Paddings.Top = 20;
                createdtext.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Left);
                createdtext.AddContent("Дата формування " + (System.DateTime.Now.ToString("d")));

                Infragistics.Documents.Reports.Report.Section.ISectionFooter footer = section.AddFooter();
                footer.Repeat = true;
                footer.Height = 40f;

                // The footer shows a page label followed by the running page number.
                Infragistics.Documents.Reports.Report.Text.IText pagetext = footer.AddText(0, 0);
                pagetext.Alignment = new Infragistics.Documents.Reports.Report.TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Left);
                pagetext.AddContent("Сторінка: ");
                pagetext.AddPageNumber();

                // The grid is added to the section only after the header and footer are set up.
                // Publish then writes the whole report to the chosen path as PDF.
                defExporter.Export(localgrid, section);
                report.Publish(sFilePath, Infragistics.Documents.Reports.Report.FileFormat.PDF);
            }
            catch (Exception exc)
            {
                MessageBox.Show("export pdf fallito: " + exc.ToString());
            }
        }

        /// <summary>
        /// Only FormSelect has this action. In any other view the command does nothing once the
        /// access and tab checks pass.
        /// </summary>
        private void change_naklSelect_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            if (tcView.ActiveTab == null) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.FormSelect)
                _DocNaklSelect.ChangenaklSelect();

           
        }


        private void change_wmdtype_str_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            if (tcView.ActiveTab == null) return;

            // FormGR sends the change to _DocNaklRst1 and FormGRS sends it to _DocNaklRst2.
            // FormSelect has no such action, so nothing happens there.
            if (CurrentView == ZvitInterface.CurrentViewKind.FormGR)
                _DocNaklRst1.ChangeWmdTypeStr();
            else if (CurrentView == ZvitInterface.CurrentViewKind.FormGRS)
                _DocNaklRst2.ChangeWmdTypeStr();
        }

        /// <summary>
        /// <para>Вызов диалога импорта накладных из xml (сформированных модулем ZVIT_SYNCRONIZED) </para>
        /// </summary>
        /// <param name="tool"></param>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            // The access check comes before Import, so a denied user triggers neither the save nor
            // the import.
            Import(EvreTix.Doc.ImportKind.XmlPckZvbZdi);
        }

        /// <summary>
        /// Импорт по заданному типу
        /// </summary>
        /// <param name="kind"></param>
        private void Import(EvreTix.Doc.ImportKind kind)
        {
            // The register is saved with the true flag before the document list import runs.
            // Afterwards, in modern view and only when a properties tab exists, the register card
            // for the same period, period type, firm, register type and IsCurrFirmJur flag is
            // looked up.
            _DocNaklRst.SaveExecute(true);
            EvreTix.Doc.DocManager.ImportDocumentList(false, false, kind);
            if (ZvitClientInterface.Client.Globals.ModernView)
            {
                if (_DocNaklRst._PropsTabViewer != null)
                {
                    var nakl = ZvitInterface.ObjHelper.GetNakl.GetCardcodeByPeriodAndNaklType(_DocNaklRst.PerDate, (int)_DocNaklRst.PerType, ZvitClientInterface.Client.Globals.CurrentFirm, (long)_DocNaklRst.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
                    // A result of zero or less means no card was found, and so does the current
                    // card's own code. Either way the properties tab, the next-action tab and
                    // ImportedWithReplace stay untouched. A different positive code switches the
                    // control to that card.
                    if (nakl > 0 && _DocNaklRst.CurrentCARDCODE != nakl)
                    {
                        _DocNaklRst.CurrentCARDCODE = nakl;
                        // The properties tab is reloaded from the new card, and the next-action
                        // tab is rebuilt only after CurrentCARDCODE has been set.
                        _DocNaklRst._PropsTabViewer.DocData = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(nakl, false);
                        _DocNaklRst.FillNextActionTab();
                        this.ImportedWithReplace = true;
                    }
                }
            }
            // Set on every import, whether or not a card was switched, so the view restarts at the
            // first XML portion.
            _DocNaklRst.CurPortion = new ZvitInterface.RNNPortionVal { Type = ZvitInterface.RNNPortionType.Xml, PortionNum = 1 };
        }

        /// <summary>
        /// <para>Упакованно экспортировать все документы списке реестра. </para>
        /// </summary>
        /// <param name="tool"></param>
        private void DocNaklRst_ExportPacket_Execute(ToolBase tool)
        {
            // Both packet commands need export access. The GU variant passes the current firm, its
            // EDRPOU code and the IsCurrFirmJur flag.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.ExpMakeReports();
        }
        private void DocNaklRst_ExportPacket_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.ExpReports_GU(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
        }

        /// <summary>
        /// The Exp handlers below differ only in which method they call and in literal flags. Full
        /// variants pass true as the first argument and Small variants pass false. Each one passes
        /// the current firm and its EDRPOU code, and every call except Exp1 also passes
        /// IsCurrFirmJur.
        /// </summary>
        private void DocNaklRst_Exp1Full_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp1(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, false, false);
        }
        private void DocNaklRst_Exp1Small_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp1(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, false, false);
        }
        private void DocNaklRst_Exp2Full_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, false, 0);
        }
        private void DocNaklRst_Exp2Small_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, false, 0);
        }
        /// <summary>
        /// The Exp7 commands reuse Exp2. They differ from the matching Exp2 commands only by
        /// passing true as the seventh argument.
        /// </summary>
        private void DocNaklRst_Exp7Full_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, true, 0);
        }
        private void DocNaklRst_Exp7Small_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, true, 0);
        }
        /// <summary>
        /// Exp3 and Exp5 take the same argument layout and both end with a literal 0, as Exp2 does.
        /// </summary>
        private void DocNaklRst_Exp3Full_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp3(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, 0);
        }
        private void DocNaklRst_Exp3Small_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp3(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, 0);
        }
        private void DocNaklRst_Exp5Full_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp5(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, 0);
        }
        private void DocNaklRst_Exp5Small_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp5(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, false, 0);
        }

        /// <summary>
        /// Each _GU variant passes true where the plain variant passes false. That is the fifth
        /// argument for Exp1 and the sixth for Exp2, Exp3, Exp4 and Exp5.
        /// </summary>
        private void DocNaklRst_Exp1Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp1(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, false, true);
        }
        private void DocNaklRst_Exp1Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp1(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, false, true);
        }
        private void DocNaklRst_Exp2Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, false, 0);
        }
        private void DocNaklRst_Exp2Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, false, 0);
        }
        private void DocNaklRst_Exp7Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, true, 0);
        }
        private void DocNaklRst_Exp7Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp2(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, true, 0);
        }
        private void DocNaklRst_Exp3Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp3(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, 0);
        }
        private void DocNaklRst_Exp3Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp3(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, 0);
        }
        /// <summary>
        /// Exp4 appears here only in the _GU form. Its call has no trailing numeric argument.
        /// </summary>
        private void DocNaklRst_Exp4Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp4(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true);
        }
        private void DocNaklRst_Exp4Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp4(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true);
        }
        private void DocNaklRst_Exp5Full_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp5(true, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, 0);
        }
        private void DocNaklRst_Exp5Small_GU_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Export)) return;
            _DocNaklRst.Exp5(false, ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false, true, 0);
        }

        private void DocNaklRst_OpenNotImpNakl_Execute(ToolBase tool)
        {
        }

        /// <summary>
        /// Like Import, it saves with the true flag before loading the register from disk, and it
        /// requires editing access.
        /// </summary>
        private void DocNaklRst_ImpRstFromTxtDbf_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            _DocNaklRst.SaveExecute(true);
            _DocNaklRst.ImpNaklRstFromDisk();
        }

        /// <summary>
        /// Opens the register document. Unlike most commands here, it runs no access check.
        /// </summary>
        private void show_Execute(ToolBase tool)
        {
            _DocNaklRst.OpenRstDocument();
        }

        private void save_Execute(ToolBase tool)
        {
            // Saves through the button path, then refreshes the main window and this control,
            // rebuilds the next-action tab and recomputes the tools.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(this._DocNaklRst._SubSystem, ZvitInterface.Adm.SettingsType.Editing)) return;
            _DocNaklRst.SaveExecuteByBtn();
            ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
            CustomRefreshView(true);
            _DocNaklRst.FillNextActionTab();
            // UpdateMenu runs last so that tool states, such as the delete tool's row-count test,
            // use the data as it stands after saving and refreshing.
            UpdateMenu();
        }


    }
}
