/*
 * Lets the user replace the responsible person in documents whose signer check failed with the
 * name of a certificate owner, and queues each change as an action. The constructor fills a DOCS
 * table with the documents the checker reports as failed. Each change of selection in the document
 * grid refills a CERTIF table with the certificate set for the first selected document's form
 * part. The move buttons run CorrectDocsRP, which adds one action per document and writes the new
 * name into the grid, while the undo button drops actions and restores the stored names. OK is
 * enabled only while actions exist; when performActions is true it applies them, clears the
 * matching field error, updates the in-memory items and registers them again with the checker.
 */
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Nakl
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Форма корекції відповідальних осіб документу і документів
    /// </summary>
    public partial class FormCorrectDocRP : FormZBase
    {
        /// <summary>
        /// Здійснює показ форми корекції відповідальних осіб документу
        /// </summary>
        /// <param name="naklItems">Документи, для яких потрібно зробити корекцію відповідальних осіб</param>
        /// <param name="signerChecker">Об'єкт контролю сертифікатів документів</param>
        /// <param name="performActions">Ознака необхідності виконання дій в БД після того, як форма закриється
        /// з результатом DialogResult.Ok: True - виконувати дії; False - не виконувати,
        /// дії будуть доступні через властивість Actions. Значення за замовчуванням True</param>
        public static DialogResult Show(NaklMainTableList naklItems, SignerChecker signerChecker, Boolean performActions=true)
        {
            // res starts as Cancel and is overwritten by the delegate with the result of the modal
            // dialog.
            DialogResult res = DialogResult.Cancel;
            Utils.RunInMainThread(delegate ()
            {
                // The using block disposes the form when ShowDialog returns, so callers that pass
                // performActions as false and need the Actions list must create and show the form
                // themselves.
                using (FormCorrectDocRP form = new FormCorrectDocRP(naklItems, signerChecker, performActions))
                    res = form.ShowDialog();
            });

            return res;
        }

      /// <summary>
      /// Holds the DOCS and CERTIF tables that are bound to the two grids.
      /// </summary>
      private DataSet _DS;
      /// <summary>
      /// The original items: used to look up documents by code and to restore names on undo, and
      /// updated in place by ubOk_Click.
      /// </summary>
      private NaklMainTableList _NaklItems;
      private SignerChecker _SignerChecker;
      /// <summary>
      /// Holds at most one action per document code, because CorrectDocsRP adds an action only when
      /// GetByCode returns null.
      /// </summary>
      private NaklActionList _NaklActions = new NaklActionList();

      private Boolean _PerformActions;

      /// <summary>
      /// Дії, запланвані користувачем для виконання над документами
      /// </summary>
      public NaklActionList Actions
      {
         get { return _NaklActions;}
      }

        /// <summary>
        /// Конструктор форми обробки документів
        /// </summary>
        /// <param name="naklItems">Документи, для яких потрібно здійснити корекцію відповідальних осіб</param>
        /// <param name="signerChecker">Об'єкт контролю сертифікатів документів</param>
        /// <param name="performActions">Ознака необхідності виконання дій в БД після того, як форма закриється
        /// з результатом DialogResult.Ok: True - виконувати дії; False - не виконувати,
        /// дії будуть доступні через властивість Actions. Значення за замовчуванням True</param>
        public FormCorrectDocRP(NaklMainTableList naklItems, SignerChecker signerChecker, Boolean performActions=true)
      {
         InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Browser)
            {
                //Ставимо стилі для кнопок форми редагування
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ubCancel });
            }

            _NaklItems = naklItems;
         _SignerChecker = signerChecker;
         _PerformActions = performActions;

         _DS = new DataSet();
         // OK stays disabled until ActualizeOkBtnState finds at least one queued action.
         ubOk.Enabled = false;

         // документи
         DataTable dtDocs = _DS.Tables.Add("DOCS");
         dtDocs.Columns.Add("CODE", typeof(long));
         dtDocs.Columns.Add("NAME", typeof(string));
         dtDocs.Columns.Add("RPNAME", typeof(string));
         dtDocs.Columns.Add("DOCNUM", typeof(string));
         dtDocs.Columns.Add("DOCDATE", typeof(DateTime));
         dtDocs.Columns.Add("PNAME", typeof(string));
         dtDocs.Columns.Add("CHECK", typeof(Boolean));
         // SIGNCMPL keeps the form part of the document as a long, so the selection handler can
         // pick the matching certificate set without searching _NaklItems.
         dtDocs.Columns.Add("SIGNCMPL", typeof(long));

         // сертифікати
         DataTable dtCert = _DS.Tables.Add("CERTIF");
         dtCert.Columns.Add("SERIAL", typeof(string));
         dtCert.Columns.Add("CERTTYPE", typeof(short));
         dtCert.Columns.Add("DRFO", typeof(string));
         dtCert.Columns.Add("ISNAME", typeof(string));

         // Only documents whose card code the checker marks as failed get a row; CHECK starts as
         // false, and a DocDate of DateTime.MinValue is passed as null so the date cell stays
         // empty.
         foreach (NaklMainTableItem ni in naklItems)
         {
            if (signerChecker.IsFailed(ni.CardCode))
               dtDocs.Rows.Add(ni.CardCode, ni.DocName, ni.ResponsiblePerson, 
               ni.DocNum, ni.DocDate==DateTime.MinValue?(DateTime?) null:ni.DocDate, ni.PartnerName, false, (long)SignSettHelper.GetFormPartByFormCode(ni.FormCode));
         }

         ugDocs.DataSource = dtDocs;
         ugCertif.DataSource = dtCert;
         // SIGNCMPL is an internal key and has no column in the designer layout, so it is hidden
         // here.
         ugDocs.DisplayLayout.Bands[0].Columns["SIGNCMPL"].Hidden = true;

         ubMoveRev.Enabled = false;

         CenterToParent();

         // The handler is called directly to set the button state and fill CERTIF; if the grid
         // reports no selected rows, it returns before doing either.
         if (ugDocs.Rows.Count > 0)
            ugDocs.ActiveRow = ugDocs.Rows[0];

         ugDocs_AfterSelectChange(null, null);

      }

      /// <summary>
      /// Applies the selected certificate to the checked documents plus the active row.
      /// </summary>
      private void btMove_Click(object sender, EventArgs e)
      {
         CorrectDocsRP(true);
      }

      private void ActualizeOkBtnState()
      {
         ubOk.Enabled = (_NaklActions.Count > 0);
      }

      /// <summary>
      /// Виконує корекцію перелічених документів
      /// </summary>
      /// <param name="checkedOnly">Якщо true - виконувати тільки для відмічених, інакше - для всіх</param>
      private void CorrectDocsRP(Boolean checkedOnly)
      {
         // витясуємо обрану особу з сертифікатів, для якої є підпис
         object[] gridRows = GridController.GetSelectedRows(ugCertif, false);
         // Only the first selected certificate row is used; with no selection, nothing changes.
         if (gridRows == null)
            return;
         List<UltraGridRow> ugrCertit = new List<UltraGridRow>();
         foreach (object itm in gridRows)
         {
            if (itm is UltraGridRow)
            {
               ugrCertit.Add(itm as UltraGridRow);
            }
         }
         if (ugrCertit.Count == 0)
            return;

         DataRow dr = (ugrCertit[0].ListObject as DataRowView).Row;
         var serial = dr["SERIAL"].ToString();
         var rpName = dr["ISNAME"].ToString();
         var rpInn = dr["DRFO"].ToString();

         List<DataRow> rowsDocs = GetDocsRows(checkedOnly);
         if (rowsDocs == null || rowsDocs.Count==0)
            return;

         // null means the user has not been asked yet; the single Yes/No answer applies to every
         // document in a signing state later in the same call.
         Boolean? useAllFailed = null;

         foreach (DataRow drDoc in rowsDocs)
         {
            long ncode = Convert.ToInt64(drDoc["CODE"]);

            Boolean naklFailedBySendStt = false;

            // A document that already has an action is skipped, so a second move cannot overwrite
            // it; the user has to undo first.
            NaklAction naklAct = _NaklActions.GetByCode(ncode);
            if (naklAct == null)
            {
                  // дістаємо документ
                  NaklMainTableItem nItem = GetNaklMainTabItem(ncode);
                  // Every DOCS row comes from _NaklItems, so a missing code is treated as an
                  // internal error.
                  if (nItem == null)
                     throw new Exception("InternalException");

                  NameFieldParser nfp = new NameFieldParser();

                  List<CertInfo> complect = _SignerChecker.GetComplect(ZvitInterface.SignSettHelper.GetFormPartByFormCode(nItem.FormCode));
                  // When a certificate set exists for the form part, the name must match at least
                  // one certificate through NameFieldParser or the document is skipped. When the
                  // set is null, no match is checked.
                  if (complect != null)
                  {
                     List<CertInfo> match = nfp.FindCertifMatches(rpName, complect);
                     if (match == null || match.Count == 0)
                        //Немає співпадінь
                        continue;
                  }

                  // In these four waiting states, setting the value removes the signatures.
                  // Example: if the user answers No, every waiting document in this call is
                  // skipped, while the other documents are still processed.
                  if (nItem.SendStt == DocSendStt.WaitCatnStamp || nItem.SendStt == DocSendStt.WaitCatnSign ||
                     nItem.SendStt == DocSendStt.WaitAcceptCancel || nItem.SendStt == DocSendStt.WaitAccept)
                  {
                     naklFailedBySendStt = true;
                     
                     // якшно ще не встигли запитати користувача
                     if (useAllFailed == null)
                        useAllFailed = MsgBox.Show("Документ знаходиться на підписанні,\nпростановка значення приведе до зняття підписів.\nПродовжити?",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

                     // якшно не всіх провално, то пропускаємо поточний
                     if (!((bool)useAllFailed))
                        continue;
                  }

                  // формуємо нову дію
                  naklAct = new NaklAction() { Actions = NaklActionKind.RP };
                  // The Failed flag marks actions taken on documents that were being signed.
                  if (naklFailedBySendStt)
                     naklAct.Actions |= NaklActionKind.Failed;
               
                  naklAct.CardCode = ncode;

                  // The field codes depend on the form: invoice forms get N10, plus INN only for
                  // forms above version 7; all other forms get RUK and RUKINN.
                  if(NaklFunction.IsNaklForm(nItem.FormCode))
                  {
                     //Для прибуткової накладної та казенного документу в якості відповідальної вказується тільки власник
                     naklAct.Values.Add(new NaklAction.NaklActionValue("N10", rpName,
                           NaklAction.NaklActionValueType.RPNAME));
                     //Якщо форма накладної вище 7 (ПН, РК-накладна, або вище)
                     if (NaklFunction.IsHigherThen7NaklForm(nItem.FormCode))
                     {
                         //Проставляємо ІПН в полі відповідальної особи
                         naklAct.Values.Add(new NaklAction.NaklActionValue("INN", rpInn,
                            NaklAction.NaklActionValueType.RPID));

                     }
                     
                  }
                  else
                  {
                     naklAct.Values.Add(new NaklAction.NaklActionValue("RUK", rpName, 
                        NaklAction.NaklActionValueType.RPNAME));

                     naklAct.Values.Add(new NaklAction.NaklActionValue("RUKINN", rpInn, NaklAction.NaklActionValueType.RPID));
                  }
                  
                  _NaklActions.Add(naklAct);

                  // Only the grid shows the new name; the original stays in _NaklItems so undo can
                  // restore it.
                  drDoc["RPNAME"] = dr["ISNAME"];
               }
         }
         
         // The buttons flip after every run, even when no document got an action.
         ubMoveRev.Enabled = true;
         btMove.Enabled = false;
            
         ActualizeOkBtnState();
      }

      private void ubMoveRev_Click(object sender, EventArgs e)
      {
         // Undo covers every visible row, not only the checked ones. Names are restored from
         // _NaklItems for all of them, including rows without an action.
         List<DataRow> rowsDocs = GetDocsRows(false);
         if (rowsDocs == null || rowsDocs.Count == 0)
            return;

         foreach (DataRow drDoc in rowsDocs)
         {
            long ncode = Convert.ToInt64(drDoc["CODE"]);
            NaklAction naklAct = _NaklActions.GetByCode(ncode);
            if (naklAct != null)
            {
               _NaklActions.Remove(naklAct);

               // The buttons flip back only when at least one action was removed.
               ubMoveRev.Enabled = false;
               btMove.Enabled = true;
            }

            NaklMainTableItem nItem = GetNaklMainTabItem(ncode);
            if (nItem != null)
               drDoc["RPNAME"] = nItem.ResponsiblePerson;
         }

         ActualizeOkBtnState();
      }

      private void ugDocs_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
      {
         List<DataRow> rowsDocs = GetSelectedDocsRows();
         if (rowsDocs == null || rowsDocs.Count == 0)
            return;

         foreach (DataRow drDoc in rowsDocs)
         {
            long ncode = Convert.ToInt64(drDoc["CODE"]);
            // Move is enabled if any selected document has no action yet, and the loop stops at
            // the first such document. Example: with A (has an action) then B (none) selected, A
            // disables move, B enables it and breaks, so undo ends disabled.
            ubMoveRev.Enabled = !(btMove.Enabled = (_NaklActions.GetByCode(ncode) == null));
            btMoveAll.Enabled = btMove.Enabled;
            if (btMove.Enabled)
               break;
         }

         DataTable dt = _DS.Tables["CERTIF"];

         try
         {
            dt.BeginLoadData();
            dt.Clear();

            // Only the first selected row's form part is used, so with mixed selections the
            // certificates shown belong to that row. When the set is null, the table stays cleared
            // and the finally block still ends the load.
            List<CertInfo> complect = _SignerChecker.GetComplect((ZFormPartSubSys)Convert.ToInt16(rowsDocs[0]["SIGNCMPL"]));
            if (complect == null)
               return;

            foreach (CertInfo cc in complect)
               dt.Rows.Add(cc.Serial, (short)cc.SignState, cc.CertDRFO, cc.SignerName);
         }
         finally
         {
            dt.EndLoadData();
         }
      }

      private void ubOk_Click(object sender, EventArgs e)
      {
         // With _PerformActions false, nothing is written, yet the button's DialogResult still
         // closes the form with OK.
         if (_PerformActions && _NaklActions.Count > 0)
         {
            // The actions are applied first, and then each document's error list is reloaded from
            // the repository.
            ObjHelper.GetNakl.PerformNaklAction(_NaklActions);

            IReps rep = ObjHelper.GetReps;

            foreach (NaklAction ni in _NaklActions)
            {
               DocErrorInfoList errors;
               rep.LoadDocErrorInfo(ni.CardCode, out errors);

               NaklMainTableItem ndoc = GetNaklMainTabItem(ni.CardCode);

               if (errors != null && errors.Count > 0)
               {
                  // очищаємо помилку від список по вртиманню помилок
                  // шукаємо 
                  String fn = NaklFunction.IsExciseForm(ndoc.FormCode) ? NaklFunction.RespPersonFieldExcise : NaklFunction.RespPersonField;

                  foreach (ErorrInfoImpl ei in errors)
                  {
                     // Only the first matching error is removed. The loop breaks right away,
                     // because changing the list further inside foreach would invalidate the
                     // enumerator. The document status becomes DS_WRITE once no errors remain.
                     if (ei.filedName == fn)
                     {
                        errors.Remove(ei);

                        rep.SaveDocErrorInfo(ni.CardCode, errors);
                        if (errors.Count == 0)
                           rep.SaveDocStatus(ni.CardCode, (int)DocStatus.DS_WRITE);

                        break;
                     }
                  }
               }

               // перзаписуємо значення відповідального у документі
               if ((ni.Actions & NaklActionKind.RP) != 0 && ndoc != null)
               {
                  foreach (NaklAction.NaklActionValue ai in ni.Values)
                  {
                     if (ai.ValType == NaklAction.NaklActionValueType.RPNAME)
                        ndoc.ResponsiblePerson = ai.FieldVal == null ? null : ai.FieldVal.ToString();
                     else if (ai.ValType == NaklAction.NaklActionValueType.RPID)
                         ndoc.ResponsiblePersonID = ai.FieldVal == null ? null : ai.FieldVal.ToString();
                  }

                  ndoc.RPError = !_SignerChecker.AddItem(new SignerInfo(ndoc));
               }
            }
         }
      }

      /// <summary>
      /// Linear search by card code; returns null when no item matches.
      /// </summary>
      private NaklMainTableItem GetNaklMainTabItem(long docCode)
      {
         NaklMainTableItem it = null;
         foreach (NaklMainTableItem ni in _NaklItems)
         {
            if (ni.CardCode == docCode)
            {
               it = ni;
               break;
            }
         }
         return it;
      }

      /// <summary>
      /// Повертає рядки таблиці модифікованих документів
      /// </summary>
      /// <param name="checkedOnly">Якщо true - тільки відмічені рядки</param>
      /// <returns></returns>
      private List<DataRow> GetDocsRows(Boolean checkedOnly)
      {
         List<DataRow> rows = new List<DataRow>();

         foreach (UltraGridRow rGrd in ugDocs.Rows)
         {
            // The filter row and rows hidden by filters are skipped, so actions only reach
            // documents the user can see.
            if (!rGrd.IsFilterRow && !rGrd.IsFilteredOut)
            {
               DataRow dr = (rGrd.ListObject as DataRowView).Row;

               // With checkedOnly set, the active row is included even when its CHECK cell is
               // unchecked or null.
               if (!checkedOnly || rGrd.IsActiveRow || (!dr.IsNull("CHECK") && Convert.ToBoolean(dr["CHECK"])))
               {
                  rows.Add((rGrd.ListObject as DataRowView).Row);
               }
            }
         }

         return rows;
      }

      private List<DataRow> GetSelectedDocsRows()
      {
         object[] rGspRows = GridController.GetSelectedRows(ugDocs, false);
         
         // Returns null when nothing is selected; callers treat null and an empty list the same
         // way.
         if (rGspRows == null || rGspRows.Length==0)
            return null;

         List<DataRow> docs_rows = new List<DataRow>();

         foreach (object itm in rGspRows)
         {
            UltraGridRow rGrd = itm as UltraGridRow;
            if (rGrd != null && !rGrd.IsFilterRow && !rGrd.IsFilteredOut)
            {
               DataRow dr = (rGrd.ListObject as DataRowView).Row;
               docs_rows.Add(dr);
            }
         }
         return docs_rows;
      }

      /// <summary>
      /// Walks group-by rows recursively through their first child band and collects the data rows
      /// under them, skipping only filter rows.
      /// </summary>
      private void RGetChildRowsData(List<DataRow> rows, IEnumerable<UltraGridRow> childRows)
      {
         foreach (UltraGridRow chr in childRows)
         {
            if (!chr.IsFilterRow)
            {
               if (chr.IsGroupByRow && chr.ChildBands.Count>0 && chr.ChildBands[0].Rows.Count>0)
               {
                  RGetChildRowsData(rows, chr.ChildBands[0].Rows);
               }
               else
               {
                  rows.Add((chr.ListObject as DataRowView).Row);
               }
            }
         }
      }

      /// <summary>
      /// Applies the selected certificate to every visible document, whatever its CHECK value.
      /// </summary>
      private void btMoveAll_Click(object sender, EventArgs e)
      {
         CorrectDocsRP(false);
      }
   }
}
