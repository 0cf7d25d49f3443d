/*
 * Handles a document editor's signature images, toolbar state and closing. DrawSignTextToImage
 * replaces an image cell's picture with a gray caption bitmap, and RefreshDocSignImages reloads
 * the signature images. ApplyOperationButtonsVisible shows or hides main-window buttons from the
 * document's operation flags; MergeMenuToMain and MergeToolbarToMain run it after merging.
 * CloseQuery runs a fixed teardown: store settings, offer to save, delete some documents, unhook
 * events and dispose the view, after which FDocData and visualDoc are null.
 */
using DevExpress.XtraBars;
using MELVILIA.DocEngine;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using MELVILIA.VbScript;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace EvreTix
{
  public partial class UCDocEdit : UserControl, IDocumentOperation,  ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit
  {
    /// <summary>
    /// Image reloading is delegated to PrintingBase; the report is redrawn only outside e-form
    /// mode, because only then is the view cast to ReportView.
    /// </summary>
    public virtual void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournal)
    {
      PrintingBase.RefreshDocSignImages(Client.Globals.Ctx, FDocData, viewVisualDocument, signImageList);
      if (!IsEFormMode)
      {
        ((ReportView)viewVisualDocument).RedrawReport();
      }
    }
    /// <summary>
    /// Overwrites reportImageCell.FileBuff with a BMP showing a light-gray box and the signer
    /// caption; for the seal state the box is a square with a drawn ellipse.
    /// </summary>
    private void DrawSignTextToImage(DocSignState docSignState, ReportImageCell reportImageCell)
    {
      // An empty or missing buffer is left untouched and nothing is drawn.
      if (reportImageCell.FileBuff == null || reportImageCell.FileBuff.Length == 0)
      {
        return;
      }
      // Stays empty when the signer property is not found or the state is not one of the three
      // cases, which leads to the blank gray image saved below.
      string signOwnerName = String.Empty;
      switch (docSignState)
      {
        case DocSignState.docSignRuk:      // Керівник
          // Looks up FIRM_RUK first and falls back to RUK; the accountant case does the same with
          // FIRM_BUH and BUH.
          PropertyInfo firm_ruk = ((AbstractDocumentRow)visualDoc).GetPropertyInfoByName("FIRM_RUK");
          if (firm_ruk == null)
          {
            firm_ruk = ((AbstractDocumentRow)visualDoc).GetPropertyInfoByName("RUK");
          }

          if (firm_ruk != null)
          {
            signOwnerName = ZvitInterface.Doc.DocEdit.ECPMsg + " " + ((AbstractDocumentRow)visualDoc).GetStringValue(firm_ruk);
          }
          break;

        case DocSignState.docSignBuh:      // Бухгалтер
          PropertyInfo firm_bux = ((AbstractDocumentRow)visualDoc).GetPropertyInfoByName("FIRM_BUH");
          if (firm_bux == null)
          {
            firm_bux = ((AbstractDocumentRow)visualDoc).GetPropertyInfoByName("BUH");
          }

          if (firm_bux != null)
          {
            signOwnerName = ZvitInterface.Doc.DocEdit.ECPMsg + " " + ((AbstractDocumentRow)visualDoc).GetStringValue(firm_bux);
          }
          break;

        case DocSignState.docSignPriletra: // Печатка
          signOwnerName = ZvitInterface.Doc.DocEdit.ECPMsg;
          break;
      }
      // The decoded source image supplies the width and pixel format for the new bitmap and is
      // disposed in finally.
      var img = System.Drawing.Image.FromStream(new MemoryStream(reportImageCell.FileBuff));

      Graphics graphics = System.Drawing.Graphics.FromImage(img);
      float dpi = ((ReportView)viewVisualDocument).Report.PrDpi;
      System.Drawing.Image srcImg = img;
      StringFormat drawFormat = null;
      System.Drawing.Font drawFont = null;
      try
      {
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
        float textHeight = 0;
        int textWidth = img.Width;
        drawFormat = new StringFormat();
        drawFormat.LineAlignment = StringAlignment.Center;
        drawFormat.FormatFlags = StringFormatFlags.NoClip;
        drawFont = new System.Drawing.Font("Arial", 8, FontStyle.Italic);
        // Measuring with textWidth wraps the caption to the image width; dividing by the report's
        // PrDpi gives the height in report units, for example 20 px at dpi 96 is about 0.21.
        textHeight = graphics.MeasureString(signOwnerName, drawFont, textWidth, drawFormat).Height / dpi;
        // The box is never shorter than the cell's row, so with a row height of 0.5 and dpi 96 the
        // bitmap becomes floor(0.5*96) = 48 px high.
        textHeight = Math.Max(reportImageCell.Row.Height, textHeight);

        if (docSignState == DocSignState.docSignPriletra)
        {
          // For the seal, the size is replaced by 2.5 times the single-line text width, for
          // example 120 px at dpi 96 gives 3.125, so the square is 300 px.
          textHeight = graphics.MeasureString(signOwnerName, drawFont).Width / dpi * 2.5f;
        }

        // The first Graphics belongs to the source image and is released before img is replaced;
        // finally then disposes the second one.
        graphics.Dispose();
        if (docSignState == DocSignState.docSignPriletra)
        {
          // The square bitmap keeps the source pixel format, and the seal text is also centred
          // horizontally.
          img = new Bitmap((int)Math.Floor(textHeight * dpi), (int)Math.Floor(textHeight * dpi), (img as Bitmap).PixelFormat);
          drawFormat.Alignment = StringAlignment.Center;
        }
        else
        { // звичайний напис
          img = new Bitmap(img.Width, (int)Math.Floor(textHeight * dpi), (img as Bitmap).PixelFormat);
        }
        graphics = System.Drawing.Graphics.FromImage(img);
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
        graphics.PageUnit = GraphicsUnit.Pixel;
        // Every variant starts from a light-gray background.
        graphics.Clear(Color.LightGray);
        // With no caption, the blank gray bitmap is stored and the method returns; finally still
        // releases all GDI objects.
        if (String.IsNullOrEmpty(signOwnerName))
        {
          using (MemoryStream ms = new MemoryStream())
          {
            (img as Bitmap).Save(ms, ImageFormat.Bmp);
            reportImageCell.FileBuff = ms.ToArray();
            return;
          }
        }
        if (docSignState == DocSignState.docSignPriletra)
        {
          // The text rectangle is offset by 2 px and the ellipse inset by 3 px on each side, so
          // the ring stays inside the bitmap.
          graphics.DrawString(signOwnerName, drawFont, Brushes.Black, new RectangleF(2, 2, img.Width, img.Height), drawFormat);
          graphics.DrawEllipse(Pens.Black, new System.Drawing.Rectangle(3, 3, img.Width - 6, img.Height - 6));
        }
        else
        {
          graphics.DrawString(signOwnerName, drawFont, Brushes.Black, new RectangleF(0, 0, img.Width, img.Height), drawFormat);
        }

        graphics.Flush();
        graphics.Dispose();
        // The result is always stored as BMP, whatever the source format was.
        using (MemoryStream ms = new MemoryStream())
        {
          (img as Bitmap).Save(ms, ImageFormat.Bmp);
          reportImageCell.FileBuff = ms.ToArray();
        }
      }
      finally
      {
        if (graphics != null)
        {
          graphics.Dispose();
        }
        if (drawFont != null)
        {
          drawFont.Dispose();
        }
        if (drawFormat != null)
        {
          drawFormat.Dispose();
        }
        // The new bitmap is disposed only if it differs from the source; if an exception hits
        // before it is created, img still equals srcImg and is disposed once.
        if (img != srcImg)
        {
          img.Dispose();
        }
        srcImg.Dispose();
      }
    }
    #region Обработка команд
    void MenuItemRecieveMessage_Click(object sender, EventArgs e)
    {
      // Mail receiving is started with false as its argument.
      ZvitClientInterface.Utils.GetMailer().Receive(false);
    }

    /// <summary>
    /// Each tool is looked up by name, and missing ones are skipped. Visibility comes from bit
    /// tests on FDocData.EnableOp; Enabled also depends on other conditions.
    /// </summary>
    private void ApplyOperationButtonsVisible()
    { // Видимость кнопок на панельки
      if (Client.Globals.MainWindow == null)
      {
        return;
      }
      ButtonTool btool = Client.Globals.MainWindow.GetButtonToolByName("btEdit");
      if (btool != null)
      {
        btool.SharedProps.Visible = (FDocData.EnableOp & Operation.opEditDoc) == Operation.opEditDoc;
      }
      btool = Client.Globals.MainWindow.GetButtonToolByName("btCheck");
      if (btool != null)
      {
        btool.SharedProps.Visible = (FDocData.EnableOp & Operation.opCheckDoc) == Operation.opCheckDoc;
        // Check is enabled only when the parent main control exists and reports that checking is
        // allowed.
        btool.SharedProps.Enabled = USDOCMAIN != null && USDOCMAIN.IsCheckActionEnabled();
      }
      btool = Client.Globals.MainWindow.GetButtonToolByName("btSign");
      if (btool != null)
      {
        btool.SharedProps.Visible = (FDocData.EnableOp & Operation.opSignDoc) == Operation.opSignDoc;
        // Sign is enabled only for templates whose EMAILABLE equals 1.
        btool.SharedProps.Enabled = FDocData.FTmpl.FTmplData.EMAILABLE == 1;
      }

      btool = Client.Globals.MainWindow.GetButtonToolByName("btSend");
      if (btool != null)
      {
        // Send is hidden in FromClosedEditor interop mode even when opSendDoc is set.
        btool.SharedProps.Visible = Client.Globals.InteropMode != PrgInteropMode.FromClosedEditor && (FDocData.EnableOp & Operation.opSendDoc) == Operation.opSendDoc;
      }

      ToolBase popupTool = Client.Globals.MainWindow.GetPopupMenuToolByName("tsDropSend");

      if (popupTool != null)
      {
        if (_DocInfo != null)
        {
          // With DocInfo loaded, the drop-down is shown if sending to either the partner or DPA is
          // allowed.
          popupTool.SharedProps.Visible = _DocInfo != null && (_DocInfo.CanSendPartner || _DocInfo.CanSendDPA);
        }
        else
        { // В цьому випадку записи в DocInfo можуть ще не бути
          // Without DocInfo, the choice falls back to the opSendDoc flag together with EMAILABLE
          // == 1.
          popupTool.SharedProps.Visible = (FDocData.EnableOp & Operation.opSendDoc) == Operation.opSendDoc && FDocData.FTmpl.FTmplData.EMAILABLE == 1;
        }
      }

      // Show notes button
      btool = Client.Globals.MainWindow.GetButtonToolByName("btShowNotes");
      if (btool != null)
      {
        btool.SharedProps.Visible = (FDocData.EnableOp & Operation.opNotes) == Operation.opNotes;
      }

      // Make some menu items visible on some conditions
      DocMakeInVisibleMenuItemsList();
    } // ApplyOperationButtonsVisible

    /// <summary>
    /// Both outputs are false when DocInfo has not been loaded; otherwise they copy the partner and
    /// DPA permissions.
    /// </summary>
    private void CanSend(out bool canSendPartner, out bool canSendDpa)
    {
      canSendPartner = false;
      canSendDpa = false;

      if (_DocInfo == null)
      {
        return;
      }

      canSendPartner = _DocInfo.CanSendPartner;
      canSendDpa = _DocInfo.CanSendDPA;
    } // CanSend

    /// <summary>
    /// Вміст панелі оперативного меню документа додати на головне вікно
    /// </summary>
    public void MergeMenuToMain()
    {
      Client.Globals.MainWindow.MergeMenu(this);
      // Visibility is applied after the merge, so it acts on the tools now present in the main
      // window.
      ApplyOperationButtonsVisible();
    }

    /// <summary>
    /// Вміст панелі інструментів документа додати на головне вікно
    /// </summary>
    public void MergeToolbarToMain()
    {
      Client.Globals.MainWindow.MergeToolbar(this);
      ApplyOperationButtonsVisible();
    }
    public void RefreshView()
    {
      // For nakl forms, the detail view is closed on first open or once the document is accepted;
      // status stamps are refreshed in every case.
      if (NaklFunction.IsNaklForm(FDocData.FormCode))
      {
        if (IsFirstTimeOpen || FDocData.FStatus == DocStatus.docAccepted)
        {
          Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.CloseDetailDocView);
        }
      }
      RefreshStatusStamps();
    }
    /// <summary>
    /// Does nothing without the parent control. Otherwise it shows the signs block while
    /// subscribing, refreshes the card journal and keeps only the first signing record; the
    /// previous record remains when none is returned.
    /// </summary>
    public void RefreshCardJournalAndDocSign()
    {
      var parent = USDOCMAIN;
      if (parent != null)
      {
        if (isSubscribing)
        {
          parent.IsShowSignsBlock = true;
        }
        parent.UpdateCardJournal();
        var arr = RepManagerObject.GetDocumentSigningData(FDocData.FCardCode, null);
        if (arr != null && arr.Count > 0)
        {
          FDocData.FDocSignData = arr[0];
        }
      }
    }
    /// <summary>
    /// Перевірка якщо закривається вікно документа
    /// </summary>
    public bool CloseQuery()
    {
      // Returns false to keep the window open, either when the user cancels or when saving fails;
      // true means the control has been torn down.
      DialogResult drspr;
      if (IsEFormMode)
      {
        this.eForm.CloseQuery();
      }
      // The zoom and auto-calc settings are stored before any prompt, so they are kept even if
      // closing is cancelled.
      SetConfigValue(SETK_DocZoomKey, DocZoomKey.ToString());
      StateButtonTool sBtn = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool;
      if (sBtn != null && FDocData != null)
      {
        string addidionalStr = sBtn.Checked ? "1" : "0";
        // resetAutoCalc forces a stored "1" even when the button is unchecked.
        if (addidionalStr == "0" && resetAutoCalc) addidionalStr = "1";
        // The key depends on the form: form part 24 uses a dstat key, four pension codes use a
        // pens key, and all other forms use a per-user key such as "user-cardcode-auto-calc_7_X"
        // for user 7 and code X.
        if (FDocData.FTmpl.FormPart == 24)
        {
          SetConfigValue("dstat-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE, addidionalStr);
        }
        else if (FDocData.FTmpl.FTmplData.CHARCODE == "E0401C01"
          || FDocData.FTmpl.FTmplData.CHARCODE == "E0402C01"
          || FDocData.FTmpl.FTmplData.CHARCODE == "E0403C01"
          || FDocData.FTmpl.FTmplData.CHARCODE == "E0404C01")
        {
          SetConfigValue("pens-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE, addidionalStr);
        }
        else
        {
          SetConfigValue("user-cardcode-auto-calc_" + Client.Globals.UserID.ToString() + "_" + FDocData.FTmpl.FTmplData.CHARCODE, addidionalStr);
        }
      }
      drspr = DialogResult.None;
      if (FDocData.AskBeforeSave)
      {
        // Prompts when the document is changed and is modified, rolled back or in partial edit
        // mode, and always on the first open of a new document.
        if ((DocumentChanged && (Doc.FDocState == DocState.docModified || Doc.FDocState == DocState.docRollback || ((ReportView)viewVisualDocument).PartialEditMode))
          || IsFirstTimeOpen)
        {
          drspr = MsgBox.Show(String.Format(ZvitInterface.Doc.DocEdit.SaveDocStr, Doc.FDocumentName), Client.Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
          if (drspr == DialogResult.Cancel)
          {
            SetFocus();
            return false;
          }
          else if (drspr == DialogResult.Yes)
          {
            SaveDocument(true);
            // A failed save aborts closing; after a successful one, change tracking stops so
            // teardown is not seen as edits.
            if (!_CanSave)
            {
              return false;
            }
            visualDoc.StopTraceChanges();
          }
        }
      }
      if(signImageList != null)
      {
        signImageList.Clear();
        signImageList = null;
      }
      // While the government request for a J1390101-type form is unread, a J1390001 document is
      // created from it and opened when a positive code is returned.
      if (Doc != null && !ZvitInterface.ObjHelper.GetGovQry.CheckGovQryReadDoc(Doc.FCardCode) && NaklFunction.isRequestGovQry(GovQryType.J1390101, Doc.FormCode))
      {
        long j1490101 = DocManager.CreateJ1390001OnJ1490101(Doc);
        if (j1490101 > 0)
        {
          UCDocMain2.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(j1490101, false), null, ZvitInterface.Doc.DocEdit.NeedSendDPA, _SubSystem, false, true);
        }
      }
      CloseDocument();
      // A newly created document that the user chose not to save is deleted; this happens after
      // CloseDocument.
      if (IsFirstTimeOpen && drspr == DialogResult.No)
      {
        // Редактирование создаваемого документа было прервано без сохранения --
        // удаление, созданного документа.
        RepManagerObject.DeleteDocument(FDocData.FCardCode);
      }
      Client.Globals.MainWindow.SetStatusText("");
      // Documents with these form codes are deleted on every close, whether or not they were
      // saved.
      if (FDocData.FCardData.CHARCODE == "Z0100103" || FDocData.FCardData.CHARCODE == "Z0200103" ||
        FDocData.FCardData.CHARCODE == "J1499101" || FDocData.FCardData.CHARCODE == "J1499201" ||
        FDocData.FCardData.CHARCODE == "F1499101" || FDocData.FCardData.CHARCODE == "F1499201" ||
        FDocData.FCardData.CHARCODE == "S1499101" || FDocData.FCardData.CHARCODE == "S1499201" || FDocData.FCardData.CHARCODE == "S1499301" ||
        FDocData.FCardData.CHARCODE == "K1499101" || FDocData.FCardData.CHARCODE == "K1499201" || FDocData.FCardData.CHARCODE == "K1499301" ||
        FDocData.FCardData.CHARCODE == "M1499101" || FDocData.FCardData.CHARCODE == "M1499201" || FDocData.FCardData.CHARCODE == "M1499301" ||
        FDocData.FCardData.CHARCODE == "Z1499101" || FDocData.FCardData.CHARCODE == "Z1499201" || FDocData.FCardData.CHARCODE == "Z1499301")
      {
        ZvitInterface.ObjHelper.GetReps.DeleteDocument(FDocData.FCardCode);
      }
      if (IsEFormMode)
      {
        this.eForm.ReleaseAllEvent();
      }
      // Handlers are detached before the view is disposed so none of them fire on a torn-down
      // control.
      ultraToolbarsManager.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager_ToolClick);
      RemoveCallBackChanged(ReportSelectedCellChanged);
      foreach (var item in tSDropDownBtScriptProgramList.DropDownItems)
      {
        ((ToolStripItem)item).Click -= Script_Function_Click;
      }
      ((ReportView)viewVisualDocument).DocFieldChanged -= viewVisualDocument_DocFieldChanged;
      ((ReportView)viewVisualDocument).DocFieldChanging -= viewVisualDocument_DocFieldChanging;
      ((ReportView)viewVisualDocument).ViewCellClick -= ViewCellClickHandler;
      viewVisualDocument.RemoveEventHandlers();
      visualDoc = null;
      FDocData = null;
      viewVisualDocument.Dispose();
      viewVisualDocument = null;
      packDropDwnBtn.RemoveAll();
      return true;
    }
    #endregion Обработка команд

    #region ITabUserControl2 Members
    public string Caption
    {
      get
      {
        return Doc.FDocumentName;
      }
      // The setter ignores its value; the caption always follows the document name.
      set {; }
    }
    #endregion ITabUserControl2 Members

    #region Обработка создания/отправки документов
    /// <summary>
    /// Видимость и доступность элементов в окне 1С
    /// </summary>
    private void UpdateSpecMenuItem()
    {
      IMainWindow mainWin = Client.Globals.MainWindow;
      Boolean available1C = Client.Globals.MainWindow.Interop1C.Available;
      ButtonTool btn = mainWin.GetButtonToolByName("check_doc");
      if (btn != null && USDOCMAIN != null)
      {
        btn.SharedProps.Enabled = USDOCMAIN.IsCheckActionEnabled();
      }
      btn = mainWin.GetButtonToolByName(btLoad1C.Name);
      // The non-short-circuit & evaluates both sides, which has no effect because neither side has
      // side effects.
      if (btn != null & available1C)
      {
        // This loader stays disabled for nakl forms as well as for read-only documents.
        btn.SharedProps.Enabled = !_IsNaklForm && !ReadOnly;
      }
      btn = mainWin.GetButtonToolByName("load_from_1c");
      if (btn != null & available1C)
      {
        btn.SharedProps.Enabled = !ReadOnly;
      }
      btn = mainWin.GetButtonToolByName("clear_doc");
      if (btn != null)
      {
        btn.SharedProps.Enabled = !ReadOnly;
      }
    }
    #endregion Обработка создания/отправки документов
  }
}
