/*
 * Shows a modal dialog where the user picks a bundle of report documents for one document: a new
 * bundle of a chosen parent form, an existing bundle from a period, or the current parent bundle.
 * The static entry points CopyOrMove (reached through CopyChild and MoveChild) and
 * CallFormSelPerPackedListUtoch fill the form's private fields, call ShowDialog, and then read the
 * choice back through GetSelectedCardCode and the PerDate and PerType properties. Load builds the
 * period combos and the grid. Each change of the option set or of either period combo runs
 * RefreshGrid, which reloads the rows for the chosen mode and period. After the dialog closes,
 * CopyOrMove creates a bundle if one is needed, copies the document or restores it from the
 * archive, and links it to the bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win.Misc;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface;
using ZvitData;
using MELVILIA.Config;
using Common.UI;

namespace EvreTix
{
    /// <summary>
    /// Each instance lives only inside a using block in a static method, and its fields must be set
    /// before ShowDialog because Load reads them.
    /// </summary>
    public class FormSelPerPackedList : FormZBase
    {
        #region Fields
        /// <summary>
        /// Passed to GetAllPacketsByPeriod as an extra argument; it is only set by
        /// CallFormSelPerPackedListUtoch and stays 0 on the CopyOrMove path.
        /// </summary>
        private long utochFormCode = 0;
        /// <summary>
        /// Card of the document being copied or moved; when above 0, Load uses its DOCNAME for the
        /// document label.
        /// </summary>
        private long CardCode = 0;
        private long FormCode = 0;
        /// <summary>
        /// Main form from the packet info; GetSelectedParentFormCode falls back to it when no grid
        /// row supplies a FORM value.
        /// </summary>
        private long FormCodeMain = 0;
        /// <summary>
        /// Organisation code passed to every bundle query, so the grid lists only bundles of that
        /// organisation.
        /// </summary>
        private long IDOrg;
        //perioddoc
        private DateTime _PerDate;
        private EPeriodType _PerType;
        //параметры выбраной пакети
        private System.Data.DataTable dt = null;
        /// <summary>
        /// Parent forms from which a new bundle may be created; RefreshGrid shows them in NewPacket
        /// mode.
        /// </summary>
        private System.Data.DataTable ParentFormsTable = null;
        private DocMoveType MoveType;
        /// <summary>
        /// Compared case-insensitively with the trimmed NOTES cell to make a row bold and active;
        /// while it is null or empty, neither happens.
        /// </summary>
        private string dpaInsp;

        /// <summary>
        /// Created in Load; PerDate, PerType and RefreshGrid depend on it, so they are only usable
        /// once the form has loaded.
        /// </summary>
        private PerComboInfragistics per_combo = null;

        /// <summary>
        /// Starting period that Load passes to the combos; the combos then hold the live selection.
        /// </summary>
        private DateTime _PrevPerDate;
        private EPeriodType _PrevPerType;
        #endregion Fields

        #region attributes
        /// <summary>
        /// Reads the combo's current value, so after the dialog closes it reflects the user's
        /// choice rather than the period passed in.
        /// </summary>
        public DateTime PerDate
        {
            get { return per_combo.UPerDate; }
        }

        public EPeriodType PerType
        {
            get { return per_combo.UPerType; }
        }
        #endregion attributes
        
        public FormSelPerPackedList()
        {
            InitializeComponent();

            // The custom button style is applied only when the interop mode is not InteropStrict.
            if (Client.Globals.InteropMode != PrgInteropMode.InteropStrict)
            {
                SimpleButton[] buttons = { btnCancel };
                CustomControls.SetButtonsStyle(buttons);
            }
        }

        //Менеджер получения данных
        private static IReps reps;
        /// <summary>
        /// Resolved on first use through the environment provider and cached in the static field,
        /// so every later call reuses the same manager.
        /// </summary>
        public static IReps RepManagerObject
        {
            get
            {
                if (reps == null)
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                return reps;
            }
        }

        
        /// <summary>
        /// Returns the FORM of the first property row for the card, or 0 when the card has no
        /// property rows.
        /// </summary>
        public static long GetFormCode(long cardCode)
        {
            TmplDS.FormPropertyDataTable formPropertyTable = RepManagerObject.GetFormPropertyByCardCode(cardCode);
            if (formPropertyTable.Count == 0) return 0;
            return formPropertyTable[0].FORM;
        }

        /// <summary>
        /// Copy variant: the given parent bundle can be offered as the current bundle.
        /// </summary>
        public static long CopyChild(long cardCode, long codeParent, DateTime perDate, EPeriodType perType, DocMoveType movetype, long idorg)
        {
            return CopyOrMove(cardCode, codeParent, perDate, perType, true, movetype, idorg);
        }

        /// <summary>
        /// Move variant: it passes parent 0, so the current-bundle option is removed and the
        /// document is relinked, not copied.
        /// </summary>
        public static long MoveChild(long cardCode, DateTime perDate, EPeriodType perType, DocMoveType movetype, long idorg)
        {
            return CopyOrMove(cardCode, 0, perDate, perType, false, movetype, idorg);
        }

        /// <summary>
        /// Обработка документов для перемещения или копирования
        /// </summary>
        /// <param name="cardCode">код карточки документа для копирования\перемещения</param>
        /// <param name="codeParent"></param>
        /// <param name="perType"></param>
        /// <param name="perDate"></param>
        /// <param name="copy">для действия копирование \ для перемещения</param>
        /// <returns></returns>
        public static long CopyOrMove(long cardCode, long codeParent, DateTime perDate, EPeriodType perType, bool copy, DocMoveType movetype, long idorg)
        {
            #region проверка данных на корусение и формирования

            // Returns 0 when the form has expired, the dialog is cancelled or bundle creation
            // fails; otherwise it returns the card linked to the bundle, which is the new card
            // when copying.
            long formCode = GetFormCode(cardCode);
            long returnCardCode = 0;

            long orgcode = idorg;

            // A parent bundle that cannot accept this form is dropped, so the call behaves as if
            // there were no current bundle.
            if (codeParent > 0) if (!RepManagerObject.CheckAddDocToPacket(codeParent, formCode)) codeParent = 0;

            // Null packet info means the form is not valid for perDate. The warning is built from
            // CHARCODE, NAME and DATEEND, and the method returns 0 without opening the dialog.
            DpaPacketInfo dpa_info = ObjHelper.GetReps.GetPacketDPAFormList(formCode, perDate, 0, false, false);

            if (dpa_info == null)
            {
                System.Text.StringBuilder sbMsg = new StringBuilder();
                
                using (DataTable dt = ObjHelper.GetReps.GetFormByCODE(Convert.ToInt32(formCode)))
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["CHARCODE"] != null && dt.Rows[0]["CHARCODE"] != DBNull.Value)
                        {
                            sbMsg.Append(dt.Rows[0]["CHARCODE"].ToString());
                            sbMsg.Append("   ");
                        }

                        string strFormName = string.Empty;
                        if (dt.Rows[0]["NAME"] != null && dt.Rows[0]["NAME"] != DBNull.Value)
                        {
                            strFormName = dt.Rows[0]["NAME"].ToString();
                        }
                        sbMsg.Append(strFormName);
                        sbMsg.Append(" втратив чинність ");
                        if (dt.Rows[0]["DATEEND"] != null && dt.Rows[0]["DATEEND"] != DBNull.Value)
                        {
                            sbMsg.Append(Convert.ToDateTime(dt.Rows[0]["DATEEND"]).ToString("dd.MM.yyyy"));
                        }
                    }
                }

                MsgBox.Show(sbMsg.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return 0;
            }

            #endregion проверка данных на корусение и формирования

            #region загрузка окна выбора пачки и документа

            // Fields are assigned before ShowDialog because Load uses FormCode, CardCode and the
            // _Prev period values.
            using (FormSelPerPackedList frm = new FormSelPerPackedList())
            {
                frm.CardCode = cardCode;
                frm.FormCode = formCode;
                frm.IDOrg = orgcode;
                frm._PrevPerDate = perDate;
                frm._PrevPerType = perType;
                frm._PerDate = perDate;
                frm._PerType = perType;
                frm.MoveType = movetype;
                // cформирование выборок перед загрузкой
                if (codeParent == 0 || ZvitInterface.ObjHelper.GetReps.GetDocSendStt(codeParent) > 0)
                    frm.uosPackType.Items.Remove(2);

                // The third option (CurrentPacket) was removed just above when there is no parent
                // or the parent's send status is above 0, leaving only new and existing bundles.
                frm.FormCodeMain = dpa_info.MainForm;
                frm.ParentFormsTable = dpa_info.ParentFormsTable;
                frm.dt = ObjHelper.GetReps.GetAllPacketsByPeriod(formCode, perDate, perType, orgcode, movetype);
                // Index 0 is the NewPacket option, so the dialog opens in new-bundle mode.
                frm.uosPackType.CheckedIndex = 0;

                if (frm.ShowDialog() != DialogResult.OK)
                    return 0;

                // The result is -1 for the current bundle, the CODE of the active row for an
                // existing bundle, and 0 for a new bundle (or for an existing-bundle choice with
                // no usable row).
                returnCardCode = frm.GetSelectedCardCode();
            #endregion загрузка окна выбора пачки и документа

                #region вставка с типом Копия
                // -1 maps to the parent bundle. In the move path it cannot occur, because parent 0
                // always removes the CurrentPacket option.
                if (returnCardCode < 0 & copy)
                {
                    returnCardCode = codeParent;
                }
                // если нет пачки надо создать
                else if (returnCardCode == 0)
                {
                    //заполним данные для создания
                    DocCrtParam newDocParam = new DocCrtParam();
                    // The new bundle takes its form from the selected parent-form row, or
                    // FormCodeMain otherwise, and uses the period chosen in the combos rather than
                    // the one passed in.
                    newDocParam.FormCode = (decimal)frm.GetSelectedParentFormCode();
                    newDocParam.PerDate = frm.PerDate;
                    newDocParam.PerType = frm.PerType;
                    newDocParam.IDOrg = orgcode;
                    // The current firm uses the cached EDRPOU. Other organisations are looked up,
                    // and OrgEDRPOU stays unset unless exactly one non-null value comes back.
                    if (orgcode == Client.Globals.CurrentFirm)
                        newDocParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    else
                    {
                        object[] objarr = MELVILIAEnvironment.GetObject<IOrg>().GetOrgFieldsByCode(orgcode, new string[] { "EDRPOU" });

                        if (objarr != null && objarr.Length == 1 && objarr[0] != null && objarr[0] != DBNull.Value)
                            newDocParam.OrgEDRPOU = Convert.ToString(objarr[0]);
                    }
                    newDocParam.MoveType = movetype;
                    newDocParam.CrtUserId = Client.Globals.UserID;
                    // A result of 0 or below counts as failure and ends the method with 0 below,
                    // before anything is copied or linked.
                    long parentCode = RepManagerObject.CreateDocument(newDocParam);
                    // The new bundle is opened, saved and closed straight away, only when
                    // CreateDocument returned a code above 0.
                    if (parentCode > 0)
                    using (ZDocumentImplData packDataImpl = RepManagerObject.OpenDocument(parentCode, false))
                    {
                        packDataImpl.SaveDocument(RepManagerObject);
                        RepManagerObject.CloseDocument(parentCode);
                    }

                    if (parentCode > 0)
                        returnCardCode = parentCode;
                    else
                        return 0;
                }

                if (copy) // если просто перемещение то не копируем объект а привязываем его к выбранной пачке
                {
                    #region перемещение документа в другую пачку в какую

                    // A card found in history is loaded from the archive into the chosen period,
                    // and the first returned card is opened; otherwise CopyDocument makes a copy
                    // in that period. Both branches replace cardCode with the new card before the
                    // creating user is set and the card is closed.
                    bool isDeleteCard;
                    if (ObjHelper.GetRDHistory.IsCardHistory(cardCode, out isDeleteCard))
                    {
                        // открываем документ из архива
                        List<long> FDocCards = EvreTix.Doc.DocManager.LoadDocumentsFromArchive(new List<long>() { cardCode }, frm.PerType, frm.PerDate, new EvreTix.Doc.DocProps.DocPropsActionEventArgs("Copy", frm.PerDate));
                        using (ZDocumentImplData origDoc = ObjHelper.GetReps.OpenDocument(FDocCards[0], true)) // открываем его
                        {
                            Client.Globals.CopyEventDoc(origDoc.FCardCode);
                            cardCode = origDoc.FCardCode;
                        }
                    }
                    else
                    {
                        // делаем копию
                        using (ZDocumentImplData newDoc = RepManagerObject.CopyDocument(cardCode, orgcode, frm.PerDate, frm.PerType))
                        {
                            Client.Globals.CopyEventDoc(cardCode);
                            cardCode = newDoc.FCardCode;
                        }

                    }
                    // проставляем пользователя который копировал
                    RepManagerObject.UpdateCardCRTMODUSER(cardCode, Client.Globals.UserID);
                    // закрываем карточку
                    RepManagerObject.CloseDocument(cardCode);
                    #endregion перемещение документа в другую пачку в какую
                }
                // закрепляем форму за пачкой
                RepManagerObject.SaveDocParent(cardCode, returnCardCode);
                #endregion вставка с типом Копия
            }

            // Holds the original card after a move and the new card after a copy, which by this
            // point is linked to returnCardCode.
            return cardCode;
        }

        /// <summary>
        /// Returns true only on OK. In that case it writes the chosen period back through the ref
        /// parameters, and cardCodeParent receives the selected bundle code, or 0 for a new bundle.
        /// The CurrentPacket option is always removed here.
        /// </summary>
        public static bool CallFormSelPerPackedListUtoch(long formcode, long utochFormCode, ref DateTime perDate, ref EPeriodType perType, long idorg,
                                                            out long cardCodeParent, DocMoveType movetype = DocMoveType.Normal)
        {
            bool res = false;
            cardCodeParent = 0;
            using (FormSelPerPackedList frm = new FormSelPerPackedList())
            {
                DataTable dt = ObjHelper.GetReps.GetAllPacketsByPeriod(formcode, perDate, perType, idorg, movetype, utochFormCode);

                // When utochFormCode is positive, packet info is fetched for that form instead of
                // formcode.
                DpaPacketInfo dpa_info = ObjHelper.GetReps.GetPacketDPAFormList(utochFormCode > 0 ? utochFormCode : formcode, perDate, 0, false, false);

                // ParentFormsTable is taken whenever the packet info provides one. When bundles
                // were found but no parent-form table exists, the rows are cleared so the grid
                // starts empty.
                if (dt != null && dt.Rows.Count == 0)
                {
                    if (dpa_info != null && dpa_info.ParentFormsTable != null)
                        frm.ParentFormsTable = dpa_info.ParentFormsTable;
                }
                else
                {
                    if (dpa_info != null && dpa_info.ParentFormsTable != null)
                        frm.ParentFormsTable = dpa_info.ParentFormsTable;
                    else
                        dt.Rows.Clear();
                }

                frm.utochFormCode = utochFormCode;
                frm._PrevPerDate = perDate;
                frm._PrevPerType = perType;
                frm.FormCode = formcode;
                frm.dt = dt;
                frm.IDOrg = idorg;
                frm.MoveType = movetype;

                frm.uosPackType.Items.Remove(2);
                // Index 0 selects NewPacket, as in CopyOrMove.
                frm.uosPackType.CheckedIndex = 0;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    cardCodeParent = frm.GetSelectedCardCode();
                    perDate = frm.PerDate;
                    perType = frm.PerType;
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// Only in NewPacket mode with an active row holding a FORM value is that value used.
        /// Example: with FormCodeMain 10 and an active row with FORM 25, the result is 25; in
        /// ExistPacket mode it stays 10.
        /// </summary>
        private long GetSelectedParentFormCode()
        {
            long formCode = FormCodeMain;
            if (uosPackType.CheckedItem.DataValue != null &&
                Convert.ToInt32(uosPackType.CheckedItem.DataValue) == (int)FormSelPerPackedList.PacketSelectType.NewPacket &&
                ugPackets.ActiveRow != null &&
                ugPackets.ActiveRow.Cells["FORM"].Value != null &&
                ugPackets.ActiveRow.Cells["FORM"].Value != DBNull.Value)
            {
                formCode = Convert.ToInt32(ugPackets.ActiveRow.Cells["FORM"].Value);
            }

            return formCode;
        }

        /// <summary>
        /// The result depends on the DataValue of the checked option: 1 takes the active row's
        /// CODE, 2 returns -1, and 0 or a missing CODE leave 0.
        /// </summary>
        private long GetSelectedCardCode()
        {
            long returnCardCode = 0;

            if (uosPackType.CheckedItem.DataValue != null)
            {
                if (Convert.ToInt32(uosPackType.CheckedItem.DataValue) == (int)FormSelPerPackedList.PacketSelectType.ExistPacket)
                {
                    if (ugPackets.ActiveRow != null &&
                        ugPackets.ActiveRow.Cells["CODE"].Value != null &&
                        ugPackets.ActiveRow.Cells["CODE"].Value != DBNull.Value)
                    {
                        returnCardCode = Convert.ToInt32(ugPackets.ActiveRow.Cells["CODE"].Value);
                    }

                }
                else if (Convert.ToInt32(uosPackType.CheckedItem.DataValue) == (int)FormSelPerPackedList.PacketSelectType.CurrentPacket)
                {
                    returnCardCode = -1;
                }
            }

            return returnCardCode;
        }

        /// <summary>
        /// Runs once before the dialog is shown. It sets up the period combos, appends the document
        /// and period names to the labels, and configures the grid columns.
        /// </summary>
        private void FormSelPerPackedList_Load(object sender, EventArgs e)
        {
            per_combo = new PerComboInfragistics();

            // A None period type gets the overload that takes a list containing None; other types
            // use the overload with false.
            if (_PrevPerType == EPeriodType.None)
            {
                per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, new List<EPeriodType>() { EPeriodType.None });
            }
            else
            {
                per_combo.InitCombos(_PrevPerDate, _PrevPerType, ultraComboEditorPerType, ultraComboEditorPerYear, false);
            }
            per_combo.ColorPerCombo(ultraComboEditorPerType);

            //Наименование документа
            StringBuilder sbMsg = new StringBuilder();

            // Label text is CHARCODE, three spaces, then the card's DOCNAME if it is non-empty,
            // otherwise the form NAME. With no form row, nothing is appended.
            using (DataTable dt = ObjHelper.GetReps.GetFormByCODE(Convert.ToInt32(FormCode)))
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["CHARCODE"] != null && dt.Rows[0]["CHARCODE"] != DBNull.Value)
                    {
                        sbMsg.Append(dt.Rows[0]["CHARCODE"].ToString());
                        sbMsg.Append("   ");
                    }

                    string strFormName = string.Empty;

                    if(CardCode > 0)
                    {
                        RepDS.CARDFULLDataTable cardFullTable = ZvitInterface.ObjHelper.GetReps.GetCardByCardId(CardCode);
                        if(cardFullTable.Count > 0)
                        {
                            RepDS.CARDFULLRow cardFullRow = cardFullTable.Rows[0] as RepDS.CARDFULLRow;
                            if (cardFullRow != null)
                            {
                                if (cardFullRow["DOCNAME"] != DBNull.Value)
                                    strFormName = cardFullRow.DOCNAME;
                            }
                        }
                    }

                    if(string.IsNullOrEmpty(strFormName))
                    {
                        if (dt.Rows[0]["NAME"] != null && dt.Rows[0]["NAME"] != DBNull.Value)
                        {
                            strFormName = dt.Rows[0]["NAME"].ToString();
                        }
                    }
                    
                    sbMsg.Append(strFormName);
                }
            }

            // The += appends to the designer text, so the label reads as its caption followed by
            // the name.
            lblChildDoc.Text += sbMsg.ToString();
            
            //Наименование периода

            lblPeriodName.Text += PeriodInfo.GetPeriodAnsiName(PerDate, PerType, true);

            // Binds the table set by the caller; the column setup below expects CODE, FORM,
            // PERDATE, PERTYPE, STATUS, CONSOLED, MODDATE, NOTES, CHARCODE and DOCNAME to exist.
            ugPackets.DataSource = dt;

            ugPackets.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ugPackets.DisplayLayout.Bands[0].Columns["FORM"].Hidden = true;
            ugPackets.DisplayLayout.Bands[0].Columns["PERDATE"].Hidden = true;
            ugPackets.DisplayLayout.Bands[0].Columns["PERTYPE"].Hidden = true;
            ugPackets.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
            ugPackets.DisplayLayout.Bands[0].Columns["CONSOLED"].Hidden = true;

            ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
            ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm";
            ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Width = 130;
            ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Header.VisiblePosition = 0;

            ugPackets.DisplayLayout.Bands[0].Columns["NOTES"].Header.Caption = "Код інспекції";
            ugPackets.DisplayLayout.Bands[0].Columns["NOTES"].Header.VisiblePosition = 1;
            ugPackets.DisplayLayout.Bands[0].Columns["NOTES"].Width = 90;

            ugPackets.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
            ugPackets.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.VisiblePosition = 2;
            ugPackets.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = 80;

            ugPackets.DisplayLayout.Bands[0].Columns["DOCNAME"].Header.Caption = "Найменування";
            ugPackets.DisplayLayout.Bands[0].Columns["DOCNAME"].Header.VisiblePosition = 3;

            ugPackets.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            ugPackets.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            ugPackets.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ugPackets.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Overrides the designer's EditAndSelectText, so a click selects the whole row;
            // editing is already blocked by AllowUpdate False.
            ugPackets.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            

            ugPackets.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

            //сортировка - по коду инспекции, потом - по дате и времени модификации (сообщения о приеме)  =================================
            ugPackets.DisplayLayout.Bands[0].SortedColumns.Add("NOTES", false);
            // The second argument is the descending flag, so rows sort by NOTES ascending, then
            // MODDATE newest first.
            ugPackets.DisplayLayout.Bands[0].SortedColumns.Add("MODDATE", true);


            // Runs after sorting, so the first matching row is found in display order.
            SetActiveRow();
        }

        /// <summary>
        /// Makes the first row whose trimmed NOTES equals dpaInsp (case-insensitive) active,
        /// scrolls it into view if needed, selects it and stops the loop.
        /// </summary>
        private void SetActiveRow()
        {
            if (!string.IsNullOrEmpty(dpaInsp))
            {
                foreach (UltraGridRow row in ugPackets.Rows)
                {
                    if (row.Cells["NOTES"].Value != null && row.Cells["NOTES"].Value != DBNull.Value &&
                        dpaInsp.ToUpper() == row.Cells["NOTES"].Value.ToString().Trim().ToUpper())
                    {
                        ugPackets.ActiveRow = row;
                        if (!ugPackets.ActiveRowScrollRegion.VisibleRows.Contains(row))
                        {
                            ugPackets.ActiveRowScrollRegion.ScrollRowIntoView(ugPackets.ActiveRow);
                        }

                        row.Selected = true;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Обновляет данные грида в зависимости от выбранного варианта пачки
        /// </summary>
        private void RefreshGrid()
        {
            //из-за порядка вызова - combo не заполнено
            if (per_combo == null) return;

            // ExistPacket requeries using the combo's current period, so changing the year or type
            // reloads the list. NewPacket shows ParentFormsTable. CurrentPacket leaves the table
            // unchanged.
            if (uosPackType.CheckedItem.DataValue != null)
            {
                FormSelPerPackedList.PacketSelectType packtype = (FormSelPerPackedList.PacketSelectType)Enum.Parse(typeof(FormSelPerPackedList.PacketSelectType), uosPackType.CheckedItem.DataValue.ToString());
                if (packtype == FormSelPerPackedList.PacketSelectType.ExistPacket)
                {
                    dt = ObjHelper.GetReps.GetAllPacketsByPeriod(FormCode, PerDate, PerType, IDOrg, MoveType, utochFormCode);
                    if (ugPackets.DisplayLayout.Bands[0].Columns.Exists("MODDATE"))
                        ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Hidden = false;

                    if (ugPackets.DisplayLayout.Bands[0].Columns.Exists("NOTES"))
                        ugPackets.DisplayLayout.Bands[0].Columns["NOTES"].Hidden = false;
                }
                else if (packtype == FormSelPerPackedList.PacketSelectType.NewPacket)
                {
                    // Without parent forms, the rows of whatever table the field currently
                    // references are cleared, which can be a table handed in by the caller.
                    if (ParentFormsTable != null)
                        dt = ParentFormsTable;
                    else
                        dt.Rows.Clear();

                    // Modification date and inspection code are hidden for parent-form rows and
                    // shown again in ExistPacket mode.
                    if (ugPackets.DisplayLayout.Bands[0].Columns.Exists("MODDATE"))
                        ugPackets.DisplayLayout.Bands[0].Columns["MODDATE"].Hidden = true;

                    if (ugPackets.DisplayLayout.Bands[0].Columns.Exists("NOTES"))
                        ugPackets.DisplayLayout.Bands[0].Columns["NOTES"].Hidden = true;
                }
            }

            // Rebinding raises InitializeRow for each row, which reapplies the bold and colour
            // rules.
            ugPackets.DataSource = dt;

            SetActiveRow();
        }

        /// <summary>
        /// Row styling: bold when NOTES matches dpaInsp or CONSOLED is above 0. The text colour
        /// follows STATUS for Error, Copy and Import, and other statuses keep the default colour.
        /// </summary>
        private void ugPackets_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!string.IsNullOrEmpty(dpaInsp) && e.Row.Cells["NOTES"].Value != null && e.Row.Cells["NOTES"].Value != DBNull.Value &&
                dpaInsp.ToUpper() == e.Row.Cells["NOTES"].Value.ToString().Trim().ToUpper())
            {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            // A DBNull STATUS skips the colour switch.
            if (e.Row.Cells["STATUS"].Value != DBNull.Value)
            {
                switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
                {
                    case (int)RepDocState.Error:
                        e.Row.Appearance.ForeColor = ZvitColors.RecError;
                        break;
                    case (int)RepDocState.Copy:
                        e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                        break;
                    case (int)RepDocState.Import:
                        e.Row.Appearance.ForeColor = ZvitColors.RecImport;
                        break;
                }
            }

            //Если есть документы, которые в сводном, то выделяем пачку
            if (e.Row.Cells["CONSOLED"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["CONSOLED"].Value) > 0)
            {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Shared by the option set and both period combos, so any period change also refreshes the
        /// grid. RefreshGrid runs first so that the row counts below reflect the new data.
        /// </summary>
        private void uosPackType_ValueChanged(object sender, EventArgs e)
        {
            if (uosPackType.CheckedItem != null && uosPackType.CheckedItem.DataValue != null)
            {
                RefreshGrid();

                FormSelPerPackedList.PacketSelectType packtype = (FormSelPerPackedList.PacketSelectType)Enum.Parse(typeof(FormSelPerPackedList.PacketSelectType), uosPackType.CheckedItem.DataValue.ToString());
                // OK is always enabled for CurrentPacket and NewPacket, but for ExistPacket only
                // when rows exist. Example: ExistPacket with 0 rows disables OK and shows the
                // empty-period label.
                btnOK.Enabled = packtype == FormSelPerPackedList.PacketSelectType.CurrentPacket || packtype == FormSelPerPackedList.PacketSelectType.ExistPacket && ugPackets.Rows.Count > 0 ||
                    packtype == FormSelPerPackedList.PacketSelectType.NewPacket;

                // The grid accepts input only when it has rows and the mode is not CurrentPacket.
                ugPackets.Enabled = ugPackets.Rows.Count > 0 && packtype != FormSelPerPackedList.PacketSelectType.CurrentPacket;
                
                //Показывать список выбранной пачки только для "Наявна"
                ulLb_infGrid.Appearance.BackColor = Color.White;
                ulLb_infGrid.UseAppStyling = false;
                // The label telling the user there are no bundles in the period is shown only for
                // ExistPacket with no rows.
                ulLb_infGrid.Visible = (ugPackets.Rows.Count == 0 && (packtype == FormSelPerPackedList.PacketSelectType.ExistPacket));
                

            }
        }

        /// <summary>
        /// Values match the DataValue of the three options (0, 1, 2), which is how the handlers map
        /// the checked item to a mode.
        /// </summary>
        public enum PacketSelectType : int
        {
            NewPacket = 0,
            ExistPacket = 1,
            CurrentPacket = 2,
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires InitializeRow, Load and one ValueChanged handler for three
        /// controls. btnOK and btnCancel carry DialogResult values, so ShowDialog returns OK or
        /// Cancel, and the grid starts disabled until a mode enables it.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ugPackets = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uosPackType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblPeriodName = new Infragistics.Win.Misc.UltraLabel();
            this.lblChildDoc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraComboEditorPerType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorPerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugPackets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPackType)).BeginInit();
            this.ultraPanel4.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ugPackets
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPackets.DisplayLayout.Appearance = appearance1;
            this.ugPackets.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPackets.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPackets.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPackets.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPackets.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPackets.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPackets.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPackets.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPackets.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPackets.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPackets.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPackets.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPackets.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPackets.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPackets.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPackets.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPackets.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPackets.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugPackets.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPackets.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPackets.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPackets.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPackets.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPackets.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugPackets.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPackets.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPackets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPackets.Enabled = false;
            this.ugPackets.Location = new System.Drawing.Point(130, 12);
            this.ugPackets.Name = "ugPackets";
            this.ugPackets.Size = new System.Drawing.Size(636, 293);
            this.ugPackets.TabIndex = 1;
            this.ugPackets.Text = "ultraGrid1";
            this.ugPackets.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPackets_InitializeRow);
            // 
            // uosPackType
            // 
            appearance13.BorderColor = System.Drawing.Color.Transparent;
            this.uosPackType.Appearance = appearance13;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Нова";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Наявна";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Поточна";
            this.uosPackType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosPackType.ItemSpacingVertical = 10;
            this.uosPackType.Location = new System.Drawing.Point(6, 24);
            this.uosPackType.Name = "uosPackType";
            this.uosPackType.Size = new System.Drawing.Size(109, 74);
            this.uosPackType.TabIndex = 0;
            this.uosPackType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.uosPackType.ValueChanged += new System.EventHandler(this.uosPackType_ValueChanged);
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel4.Location = new System.Drawing.Point(130, 0);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(636, 12);
            this.ultraPanel4.TabIndex = 2;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ulLb_infGrid);
            this.ultraPanel3.ClientArea.Controls.Add(this.ugPackets);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 88);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(766, 305);
            this.ultraPanel3.TabIndex = 9;
            // 
            // ulLb_infGrid
            // 
            this.ulLb_infGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance14;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(209, 132);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 67);
            this.ulLb_infGrid.TabIndex = 27;
            this.ulLb_infGrid.Text = "В даному періоді відсутні пачки документів";
            this.ulLb_infGrid.Visible = false;
            this.ulLb_infGrid.WrapText = false;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(130, 305);
            this.ultraPanel2.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uosPackType);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(121, 107);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Оберіть пачку";
            // 
            // lblPeriodName
            // 
            appearance15.FontData.SizeInPoints = 10F;
            appearance15.TextVAlignAsString = "Middle";
            this.lblPeriodName.Appearance = appearance15;
            this.lblPeriodName.AutoSize = true;
            this.lblPeriodName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPeriodName.Location = new System.Drawing.Point(0, 65);
            this.lblPeriodName.Name = "lblPeriodName";
            this.lblPeriodName.Padding = new System.Drawing.Size(10, 3);
            this.lblPeriodName.Size = new System.Drawing.Size(766, 23);
            this.lblPeriodName.TabIndex = 8;
            this.lblPeriodName.Text = "Період : ";
            // 
            // lblChildDoc
            // 
            appearance16.FontData.SizeInPoints = 10F;
            appearance16.TextVAlignAsString = "Middle";
            this.lblChildDoc.Appearance = appearance16;
            this.lblChildDoc.AutoSize = true;
            this.lblChildDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblChildDoc.Location = new System.Drawing.Point(0, 42);
            this.lblChildDoc.Name = "lblChildDoc";
            this.lblChildDoc.Padding = new System.Drawing.Size(10, 3);
            this.lblChildDoc.Size = new System.Drawing.Size(766, 23);
            this.lblChildDoc.TabIndex = 7;
            this.lblChildDoc.Text = "Документ : ";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnOK);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 393);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(766, 42);
            this.ultraPanel1.TabIndex = 6;
            // 
            // ultraPanel5
            // 
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraComboEditorPerType);
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraComboEditorPerYear);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(766, 42);
            this.ultraPanel5.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(121, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "Період";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(20, 14);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Рік";
            // 
            // ultraComboEditorPerType
            // 
            this.ultraComboEditorPerType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPerType.Location = new System.Drawing.Point(175, 7);
            this.ultraComboEditorPerType.Name = "ultraComboEditorPerType";
            this.ultraComboEditorPerType.Size = new System.Drawing.Size(143, 21);
            this.ultraComboEditorPerType.TabIndex = 6;
            this.ultraComboEditorPerType.ValueChanged += new System.EventHandler(this.uosPackType_ValueChanged);
            // 
            // ultraComboEditorPerYear
            // 
            this.ultraComboEditorPerYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorPerYear.Location = new System.Drawing.Point(32, 7);
            this.ultraComboEditorPerYear.Name = "ultraComboEditorPerYear";
            this.ultraComboEditorPerYear.Size = new System.Drawing.Size(73, 21);
            this.ultraComboEditorPerYear.TabIndex = 5;
            this.ultraComboEditorPerYear.ValueChanged += new System.EventHandler(this.uosPackType_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(607, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(688, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormSelPerPackedList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(766, 435);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.lblPeriodName);
            this.Controls.Add(this.lblChildDoc);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel5);
            this.DoubleBuffered = true;
            this.Name = "FormSelPerPackedList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Пачки звітів";
            this.Load += new System.EventHandler(this.FormSelPerPackedList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugPackets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPackType)).EndInit();
            this.ultraPanel4.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel5.ClientArea.ResumeLayout(false);
            this.ultraPanel5.ClientArea.PerformLayout();
            this.ultraPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorPerYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Grid that lists either existing bundles or parent forms, depending on the checked
        /// option.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPackets;
        /// <summary>
        /// Option set with the NewPacket, ExistPacket and CurrentPacket items; the static entry
        /// points may remove the third one.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPackType;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblPeriodName;
        private Infragistics.Win.Misc.UltraLabel lblChildDoc;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPerType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorPerYear;
        /// <summary>
        /// Empty-period message that sits over the grid and is toggled by uosPackType_ValueChanged.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        #endregion
    }
}
