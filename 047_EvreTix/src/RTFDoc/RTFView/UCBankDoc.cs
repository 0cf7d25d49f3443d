/*
 * Hosts a bank document together with its attached documents: the left panel lists the
 * attachments, and the right panel shows either the main document view or the view of one
 * attachment. The constructor uses the template char code to choose which attachment kinds can be
 * created. It reads a reference record that supplies the allowed report list and the year range,
 * and then builds the inner document view. Attachments load from the appendix service into
 * _BankAppendixItems, keyed by batch, and each entry is mirrored by a list item whose Tag is the
 * same BankAppendix. ShowTabContent and openDocument switch between views, and both first save the
 * shown attachment and rebuild its appendices when editing is allowed.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using EvreTix.RTFDoc.RTFView.BankDoc;
using EvreTix.Utl;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
	public class UCBankDoc : UserControl
	{
		private readonly ZDocumentImplData _DocImplData;
		private UCBankDocInner _DocView = null;
		/// <summary>
		/// The attachment view currently placed in pnlView, or null while the main document view is
		/// active; several methods save it before they replace it.
		/// </summary>
		private UCBankAppendixView _AppendixView = null;
		private FormBorderlessSelect _SelectForm = null;
		private MELVILIA.DocEngine.OnScreen.IZoom _ZoomControl;
		/// <summary>
		/// Attachments keyed by batch; items added from the archive selector or the create form use
		/// their document card code as the batch.
		/// </summary>
		Dictionary<long, BankAppendix> _BankAppendixItems = new Dictionary<long, BankAppendix>();
		private bool _readonly = false;
		/// <summary>
		/// Set by HideAddButtons; when it is true, UpdateAppendixMenu hides the add and delete
		/// tools instead of enabling or disabling them.
		/// </summary>
		private bool _isAddButtonHided = false;
		private string _charcode = "Bank_doc";
		/// <summary>
		/// Lowest year offered by the archive selector, derived from the RANGE column; it stays 0
		/// when the reference record has no such column.
		/// </summary>
		private int _beginYear = 0;
		/// <summary>
		/// Report char codes allowed in the archive selector; when the list is empty,
		/// form_RowFilter applies no char-code restriction.
		/// </summary>
		private List<string> _zvit_list = new List<string>();
		/// <summary>
		/// Attachment char codes that can be created for this document, mapped to their display
		/// names; filled once in the constructor from the template char code.
		/// </summary>
		private readonly Dictionary<String, String> charcodesToAdd = new Dictionary<String, String>();

		IReps repIntf = ObjHelper.GetReps;
		IRTFs rtfIntf = ObjHelper.GetRTFs;
		IAppendixRD appIntf = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();

		/// <summary>
		/// Maps toolbar tool keys to the image keys passed to MenuUtils.ChangeImagesForToolBar;
		/// both delete keys share one image.
		/// </summary>
		private static readonly Dictionary<string, string> _customRes = new()
		{
			{ "del_rec", "delete_item" },
			{ "del_appendix", "delete_item" },
			{ "add_rec", "add_item" },
			{ "edit_rec", "edit_item" },
			{ "save_document", "save" },
			{ "print_appendix", "print" }
		};

		public UCBankDoc(ZDocumentImplData doc, MELVILIA.DocEngine.OnScreen.IZoom zoom)
		{
			_DocImplData = doc;
			InitializeComponent();
			if (Globals.InteropMode != PrgInteropMode.InProcess)
			{
				Common.UI.CustomControls.SetButtonsStyle(btnDocTitle);
			}

			// The template char code selects the creatable attachment kinds; any code other than
			// PB_doc and MTB_doc gets the Bank_dov and Bank_rsh pair.
			_charcode = ((ZRTFTemplateImplData)doc.FTmpl).CharCode;
			switch (_charcode)
			{
				case "PB_doc":
					charcodesToAdd.Add("PB_rsh", "Розшифровка рядка 2000 ф.2");
					break;
				case "MTB_doc":
					charcodesToAdd.Add("MTB_rsh", "Розшифровка рядка 2000 ф.2");
					charcodesToAdd.Add("MTB_dov", "Довідка про суми отриманої ММСВП державної допомоги");
					charcodesToAdd.Add("MTB_dov2", "Довідка про наявність у фізичної особи земельних ділянок");
					break;
				default:
					charcodesToAdd.Add("Bank_dov", "Довідка про суму допомоги");
					charcodesToAdd.Add("Bank_rsh", "Розшифровка рядка 2000 ф.2");
					break;
			}

			// Reference record for this char code: its CODE feeds the zvit list lookup, and its
			// RANGE bounds the years offered by the selector.
			var data = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetRecordByFilter(2325, $"CHARCODE_DOC = '{_charcode}'");
			// Stays 0 when the record has no CODE, and that 0 is then passed to
			// GetBankDocZvitList.
			int id_attornment = 0;

			if (data.ContainsKey("CODE"))
				id_attornment = int.Parse(data["CODE"].ToString());

			_zvit_list = repIntf.GetBankDocZvitList(id_attornment);

			// Налаштування обмеження по року
			if (data.ContainsKey("RANGE"))
				_beginYear = DateTime.Now.Year - Convert.ToInt32(data["RANGE"]);
			_ZoomControl = zoom;

			Color color = Globals.MainWindow.GetSubSysColor(SubSystems.Doc);
			zvitClrPnlLeft.Width = Globals.MainWindow.GetLeftPartWidth();
			zvitClrPnlLeft.BackColor = color;
			zclAppendix.Appearance.BackColor = color;
			tbMgrProps.Appearance.BackColor = color;
			tbMngAppendix.Appearance.BackColor = color;

			// The inner view starts hidden and is shown by the Load handler; Reload fills it with
			// the main document before it is first displayed.
			_DocView = new UCBankDocInner(_charcode) { Visible = false, Parent = pnlView, Dock = DockStyle.Fill };
			_DocView.SelectFile += DocView_SelectFile;
			_DocView.AddFile += DocView_AddFile;
			_DocView.Reload(_DocImplData);
			_DocView.BringToFront();

			// Навішені іконки для панелей інструментів
			MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes, false);
			MenuUtils.ChangeImagesForToolBar(tbMngAppendix, _customRes, false);
		}

		/// <summary>
		/// Errors during the first load are only traced, so a failure leaves the control open
		/// without its attachments listed.
		/// </summary>
		private void UCBankDoc_Load(object sender, EventArgs e)
		{
			try
			{
				_DocView.Show();
				LoadApendixes();
				UpdateAppendixMenu();
			}
			catch (Exception ex) { Trace.Write(ex.ToString()); }
		}

		private void LoadApendixes()
		{
            try
            {
				IAppendixRD appInterface = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();
				// SetAppendixItems replaces the whole list, so repeated calls such as the one from
				// ReloadDocument do not duplicate entries.
				SetAppendixItems(appInterface.GetAppendixesForDoc(_DocImplData.FCardCode));
			}
            catch (Exception ex)
            {
				MELVILIA.Config.Logger.LogException("UCBankDoc.LoadApendixes", ex);
			}
		}

		/// <summary>
		/// Save and print are disabled on each call; add requires the document to be in the CRT
		/// send state, and delete also requires at least one selected attachment.
		/// </summary>
		private void UpdateAppendixMenu()
		{
			tbMngAppendix.Tools["save_document"].SharedProps.Enabled = false;
			tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = false;
			if (_isAddButtonHided)
			{
				tbMngAppendix.Tools["add_attachment"].SharedProps.Visible = false;
				tbMngAppendix.Tools["del_appendix"].SharedProps.Visible = false;
			}
			else
			{
				bool canEdit = GetActiveAppendixies().Any();
				tbMngAppendix.Tools["add_attachment"].SharedProps.Enabled = _DocImplData.FDocSendStt == DocSendStt.CRT;
				tbMngAppendix.Tools["del_appendix"].SharedProps.Enabled = _DocImplData.FDocSendStt == DocSendStt.CRT && canEdit;
			}
		}
		
		public void SetRefreshDelegate(System.Action callBack)
		{
		}

		public string Caption
		{
			get { return "Документ в банк"; }
			set
			{
			}
		}

		/// <summary>
		/// Встановлює перелік вкладень відповідно до переданої колекції
		/// </summary>
		public void SetAppendixItems(IEnumerable<RtfAppendixe> appendixItems)
		{
			// A new dictionary and a cleared list make this a full replacement of the current
			// attachments.
			_BankAppendixItems = new Dictionary<long, BankAppendix>();
			lwFiles.Items.Clear();
			if (appendixItems is not null)
			{
				// First pass: each Document-type appendix is resolved to a card code and its
				// document is opened. Each batch gets one BankAppendix, named from charcodesToAdd
				// for RTF templates, so their char code must be one of its keys, or from the
				// document name otherwise.
				foreach (RtfAppendixe appx in appendixItems)
				{
					if (appx.AppendixType == AppendixType.Document)
					{
						long cardCode = getCardcodeByAppx(appx, out var isUnsigned);

						if (cardCode > 0)
						{
							// The document stays open until CloseAllDocuments or deletion closes
							// it.
							ZDocumentImplData doc = repIntf.OpenDocument(cardCode, false);
							if (!_BankAppendixItems.TryGetValue(appx.Batch, out var item))
							{
								item = new BankAppendix
								{
									Name = doc.FTmpl is ZRTFTemplateImplData ? charcodesToAdd[doc.GetRTFTemplate().Charcode] : doc.FDocumentName,
									zDocument = doc,
									Batch = appx.Batch
								};
								_BankAppendixItems.Add(appx.Batch, item);

								// Runs only for a new batch, so each batch appears once in the list.
								UltraListViewItem lwItem = lwFiles.Items.Add(item.Batch.ToString(), item.Name);
								lwItem.Tag = item;
							}
						}
					}
				}

				// Second pass: every appendix of any type is added to the BankAppendix of its
				// batch, so other appendices that share a batch with a document are grouped under
				// it; appendices whose batch has no entry are not kept.
				foreach (RtfAppendixe rtf in appendixItems)
				{
					if (_BankAppendixItems.TryGetValue(rtf.Batch, out var item))
					{
						item.Appendixies.Add(rtf);
					}
				}
			}

			// Відновлення стану кнопок
			RefreshAddButton();
			openDocument();
		}

		/// <summary>
		/// Stores the flag for UpdateAppendixMenu and passes it to the inner view; the toolbar
		/// changes only on the next UpdateAppendixMenu call.
		/// </summary>
		internal void HideAddButtons(bool val)
		{
			_isAddButtonHided = val;
			_DocView.HideAddButtons(val);
		}

		/// <summary>
		/// Завершує редагування
		/// </summary>
		public void EndEdit()
		{
			// The inner view always ends editing; the attachment view is saved and its appendices
			// rebuilt only when one is shown and neither the document nor this control is
			// read-only.
			_DocView.EndEdit();

			if (_AppendixView != null && !_DocImplData.ReadOnly && !_readonly)
			{
				_AppendixView.SaveDocument();
				updateAttachmentAppx();
			}
		}

		/// <summary>
		/// Закриває всі документи
		/// </summary>
		public void CloseAllDocuments()
		{
			// Ends editing first so pending changes are saved before each attachment document is
			// closed; the dictionary itself is left as it is.
			EndEdit();

			foreach (KeyValuePair<long, BankAppendix> appx in _BankAppendixItems)
			{
				repIntf.CloseDocument(appx.Value.zDocument.FCardCode);
			}
		}

		public void SetReadonly(bool rdOnly)
		{
			_readonly = rdOnly;
			_DocView.SetReadonly(rdOnly);
			UpdateAppendixMenu();
		}

		/// <summary>
		/// Closes every attachment document, then loads the list again from the appendix service.
		/// </summary>
		public void ReloadDocument()
		{
			CloseAllDocuments();
			LoadApendixes();
		}

		#region Обробники подій

		/// <summary>
		/// Пошук нового вкладення в архіві документів
		/// </summary>
		private void DocView_SelectFile(object sender, EventArgs e)
		{
			// The selector is limited to years from _beginYear and filtered row by row by
			// form_RowFilter; cancelling leaves everything unchanged.
			using (FormGalsaRixSelector form = new FormGalsaRixSelector(_beginYear))
			{
				form.RowFilter += form_RowFilter;

				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// Each picked card code that is not yet attached is opened and listed with its
				// card code as the batch. Its appendices are then generated into this document
				// through CreateAppendicesByDocument.
				foreach (long cardcode in form.CardCodes)
				{
					if (!_BankAppendixItems.Any(x => x.Value.zDocument.FCardCode == cardcode))
					{
						ZDocumentImplData doc = repIntf.OpenDocument(cardcode, false);

						BankAppendix item = new BankAppendix()
						{
							Name = doc.FDocumentName,
							zDocument = doc,
							Batch = cardcode
						};

						_BankAppendixItems.Add(item.Batch, item);
						UltraListViewItem lwItem = lwFiles.Items.Add(item.Batch.ToString(), item.Name);
						lwItem.Tag = item;

						var apxs = appIntf.CreateAppendicesByDocument(new CreateAppendiciesParams(doc, Globals.UserID, Globals.CurrentFirm)
						{
							InsertAppendicies = true,
							AppendixCardCode = _DocImplData.FCardCode,
							PrintSignImages = Globals.PrintSignImages,
							PrintStampImages = Globals.PrintStampImages,
							UseShortCurrency = Globals.UseShortCurrency
						});
						item.Appendixies.AddRange(apxs);
					}
				}
			}

			Globals.MainWindow.RefreshView(true);
		}

		/// <summary>
		/// A row is hidden when its document is already attached, when its send status is not
		/// SND_to_bnk, or when a zvit list exists and does not include the row's char code. For
		/// example, with _zvit_list empty, a row whose SENDSTT is SND_to_bnk and whose CODE is not
		/// attached stays visible.
		/// </summary>
		private void form_RowFilter(object sender, RowFilterEventArgs e)
		{
			var charcode = e.DataRow["CHARCODE"].ToString();
			var cardcode = Convert.ToInt64(e.DataRow["CODE"]);

			if (_BankAppendixItems.Any(x => x.Value.zDocument.FCardCode == cardcode)
				|| Convert.ToInt32(e.DataRow["SENDSTT"]) != (int)DocSendStt.SND_to_bnk
				|| (_zvit_list.Any() && !_zvit_list.Contains(charcode)))
			{
				e.RowFiltered = true;
			}
		}

		/// <summary>
		/// Offers only the char codes that no attached RTF document already uses; non-RTF
		/// attachments never block a code.
		/// </summary>
		private void DocView_AddFile(object sender, EventArgs e)
		{
			// Знаходимо існуючі вкладені файли і не показуємо
			// ті, що ми вже додали 
			var notAssigned = charcodesToAdd
				.Where(x => _BankAppendixItems
					.All(y => y.Value.zDocument.FTmpl is not ZRTFTemplateImplData
					|| y.Value.zDocument.GetRTFTemplate().Charcode != x.Key))
				.ToDictionary(i => i.Key, i => i.Value);

			_SelectForm = new FormBorderlessSelect(notAssigned);
			// The closed handler is queued with BeginInvoke so it runs after the FormClosed event
			// has finished.
			_SelectForm.FormClosed += (s, a) => BeginInvoke(new Action(() => selectForm_FormClosed(s, a)));
			_SelectForm.Show(this);
			_SelectForm.BringToFront();
		}

		private void selectForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Only an OK result creates an attachment.
			if (_SelectForm.DialogResult != DialogResult.OK)
			{
				return;
			}

			long cardCode = 0;
			// Each listed char code creates a new RTF document for the current firm with the main
			// document's period date; the returned card code also becomes the batch key.
			switch (_SelectForm.SelectedItem)
			{
				case "Bank_dov":
				case "Bank_rsh":
				case "PB_rsh":
				case "MTB_rsh":
				case "MTB_dov":
				case "MTB_dov2":
					cardCode = rtfIntf.CreateRTFDocument(new RTFDocCrtParam
					{
						CharCode = _SelectForm.SelectedItem,
						IDOrg = Globals.CurrentFirm,
						PerDate = _DocImplData.FCardData.PERDATE,
						OrgEDRPOU = Globals.CurrentFirmEDRPOU,
						CrtUserId = Globals.UserID
					}, true);
					break;
			}

			ZDocumentImplData doc = repIntf.OpenDocument(cardCode, false);

			BankAppendix item = new BankAppendix()
			{
				Name = charcodesToAdd[_SelectForm.SelectedItem],
				zDocument = doc,
				Batch = cardCode
			};

			_BankAppendixItems.Add(item.Batch, item);
			UltraListViewItem lwItem = lwFiles.Items.Add(item.Batch.ToString(), item.Name);
			lwItem.Tag = item;

			// Appendices are generated from the new document and attached to the main document's
			// card code, in the same way as for archive picks.
			var apxs = appIntf.CreateAppendicesByDocument(new CreateAppendiciesParams(doc, Globals.UserID, Globals.CurrentFirm)
			{
				InsertAppendicies = true,
				AppendixCardCode = _DocImplData.FCardCode,
				PrintSignImages = Globals.PrintSignImages,
				PrintStampImages = Globals.PrintStampImages,
				UseShortCurrency = Globals.UseShortCurrency
			});
			item.Appendixies.AddRange(apxs);

			// Refreshed here so the add button is disabled once every creatable kind exists.
			RefreshAddButton();

			Globals.MainWindow.RefreshView(true);
		}

		/// <summary>
		/// Видалення поточного вкладення з архіву документів
		/// </summary>
		public void DocView_DeleteAttachment(object sender, EventArgs e)
		{
			// Acts only on the selected list items; nothing happens without a selection or without
			// a Yes answer.
			IEnumerable<BankAppendix> activeItems = GetActiveAppendixies();

			if (!activeItems.Any()) return;

			if (MsgBox.Show("Видалити обрані вкладення?", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			List<long> forDelete = new List<long>();

			var appItf = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();

			foreach (BankAppendix item in activeItems)
			{
				// Because &= evaluates every DeleteAppendix call even after a failure, the item is
				// removed only if all of the calls succeeded; otherwise it stays and an error is
				// logged.
				bool allAppendixiesDeleted = true;

				foreach (RtfAppendixe apx in item.Appendixies)
				{
					allAppendixiesDeleted &= appItf.DeleteAppendix(apx.Code);
				}

				if (allAppendixiesDeleted)
				{
					forDelete.Add(item.Batch);
				}
				else
				{
					MELVILIA.Config.Logger.LogError("UCBankDoc.DocView_DeleteAttachment",
						$"Неможливо видалити документ {item.Name} з CODE={item.zDocument.FCardCode}");
				}
			}

			// Removed documents are closed, and RTF ones are also deleted from the repository; if
			// the removed document is on screen, the view falls back to the main document.
			foreach (var del in forDelete)
			{
				BankAppendix delItem = _BankAppendixItems[del];
				repIntf.CloseDocument(delItem.zDocument.FCardCode);

				if (delItem.zDocument.FTmpl is ZRTFTemplateImplData)
					repIntf.DeleteDocument(delItem.zDocument.FCardCode);

				if (_AppendixView != null && _AppendixView.Document.FCardCode == delItem.zDocument.FCardCode)
				{
					_AppendixView = null;
					openDocument();
				}
			}

			// Dictionary and list entries are removed in a separate loop because the previous loop
			// still reads them from _BankAppendixItems.
			foreach (var del in forDelete)
			{
				_BankAppendixItems.Remove(del);
				lwFiles.Items.Remove(lwFiles.Items[del.ToString()]);
			}

			RefreshAddButton();
			// The menu update of the current tab is posted so it runs after the current message
			// finishes.
			SynchronizationContext.Current.Post(state =>
			{
				(Globals.MainWindow.GetCurTab() as ITabUserControl2)?.UpdateMenu();
			}, null);

			Globals.MainWindow.RefreshView(true);
		}

		/// <summary>
		/// Before the view is replaced, editing ends and the old attachment is saved and its
		/// appendices rebuilt when it is writable; the old view is then disposed.
		/// </summary>
		private void ShowTabContent(BankAppendix item)
		{
			_DocView.EndEdit();
			if (_AppendixView != null && !_DocImplData.ReadOnly && !_readonly)
			{
				_AppendixView.SaveDocument();
				updateAttachmentAppx();
				Globals.MainWindow.RefreshView(true);
			}

			_AppendixView?.Dispose();
			// The attachment is editable only when the main document is not read-only and its
			// state is POLITYCTRLERR or LEGALCTRLERR; any other state makes it read-only.
			_AppendixView = new UCBankAppendixView(item.zDocument)
			{
				Parent = pnlView,
				Dock = DockStyle.Fill,
				Readonly = (_DocImplData.ReadOnly || (_DocImplData.FDocState != DocState.POLITYCTRLERR
				&& _DocImplData.FDocState != DocState.LEGALCTRLERR))
			};

			_AppendixView.Show();
			_AppendixView.BringToFront();

			tbZoom.Visible = true;
			tbMngAppendix.Tools["print_appendix"].SharedProps.Enabled = true;
			_DocView.Visible = false;
			// A second BringToFront is posted so the attachment view ends up on top after pending
			// messages are handled.
			SynchronizationContext.Current.Post(state => _AppendixView.BringToFront(), null);
		}

		/// <summary>
		/// Looks up the card code by file name first. When that gives 0 or less, the appendix data
		/// is read as UTF-8 XML, and the text of the first DOCID element is used to look up an
		/// incoming document; this fallback needs Data to hold XML with a DOCID element. isUnsigned
		/// reports which path was taken.
		/// </summary>
		private long getCardcodeByAppx(RtfAppendixe appx, out bool isUnsigned)
		{
			long cardCode = repIntf.GetCardCodeByFileName(appx.FileName);
			isUnsigned = false;
			if (cardCode <= 0)
			{
				XmlDocument xml = new XmlDocument();
				string xmlContent = Encoding.UTF8.GetString(appx.Data);
				xml.LoadXml(xmlContent);
				isUnsigned = true;
				XmlNodeList xnList = xml.GetElementsByTagName("DOCID");
				string docId = xnList[0].InnerText;
				cardCode = repIntf.GetCardCodeByDocId(docId, DocMoveType.IN);
			}
			return cardCode;
		}

		/// <summary>
		/// Acts only when the shown attachment is found under its card code, is an RTF document,
		/// the inner view is hidden and the main document is writable. In that case its existing
		/// appendices are deleted and generated again from the saved document.
		/// </summary>
		private void updateAttachmentAppx()
		{
			if (!_BankAppendixItems.ContainsKey(_AppendixView.Document.FCardCode)) return;

			BankAppendix item = _BankAppendixItems[_AppendixView.Document.FCardCode];

			if (item.zDocument.FTmpl is not ZRTFTemplateImplData
				|| _DocView.Visible || _DocImplData.ReadOnly) return;

			foreach (RtfAppendixe apx in item.Appendixies)
			{
				appIntf.DeleteAppendix(apx.Code);
			}

			item.Appendixies.Clear();

			var apxs = appIntf.CreateAppendicesByDocument(new CreateAppendiciesParams(item.zDocument, Globals.UserID, Globals.CurrentFirm)
			{
				InsertAppendicies = true,
				AppendixCardCode = _DocImplData.FCardCode,
				PrintSignImages = Globals.PrintSignImages,
				PrintStampImages = Globals.PrintStampImages,
				UseShortCurrency = Globals.UseShortCurrency
			});

			item.Appendixies.AddRange(apxs);
		}

		/// <summary>
		/// Only a single selection opens an attachment, and the call is posted so the selection
		/// change completes first; the scroll bars are visible only when nothing is selected.
		/// </summary>
		private void lwFiles_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			if (e.SelectedItems.Count == 1)
			{
				var item = e.SelectedItems[0].Tag as BankAppendix;
				SynchronizationContext.Current.Post(state =>
				{
					ShowTabContent(item);
					(Globals.MainWindow.GetCurTab() as ITabUserControl2)?.UpdateMenu();
					UpdateAppendixMenu();
				}, null);

			}

			scrollBarHoriz.Visible = scrollBarVert.Visible = (e.SelectedItems.Count == 0);
		}

		/// <summary>
		/// Команди панелі меню для управління архівом файлів
		/// </summary>
		private void tbMgrProps_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Both toolbars route their clicks here; keys without a case are ignored.
			switch (e.Tool.Key)
			{
				case "del_appendix":
					DocView_DeleteAttachment(this, EventArgs.Empty);
					break;
				case "add_attachment":
					DocView_SelectFile(this, EventArgs.Empty);
					break;
				case "save_document":
					SaveDocument(this, EventArgs.Empty);
					break;
				case "print_appendix":
					PrintAppendix();
					break;
			}
		}

		#endregion

		/// <summary>
		/// Saves the shown attachment when it is writable, clears the list selection and shows the
		/// main document view again. DoEvents processes pending messages before Reload fills the
		/// view again.
		/// </summary>
		private void openDocument()
		{
			if (_AppendixView != null && !_DocImplData.ReadOnly && !_readonly)
			{
				_AppendixView.SaveDocument();
				updateAttachmentAppx();
				Globals.MainWindow.RefreshView(true);
			}

			lwFiles.SelectedItems.Clear();
			lwFiles.ActiveItem = null;
			_DocView.Show();
			_DocView.BringToFront();

			Application.DoEvents();

			_DocView.Reload(_DocImplData);

			tbZoom.Visible = false;
		}

		private void btnDocTitle_Click(object sender, EventArgs e)
		{
			openDocument();
		}

		private void PrintAppendix()
		{
		}

		/// <summary>
		/// Команда збереження документа
		/// </summary>
		private void SaveDocument(object sender, EventArgs e)
		{
			// Requires a selected attachment; a BLOCKED send state shows a warning and stops.
			if (!GetActiveAppendixies().Any())
				return;

			if (_DocImplData.FDocSendStt == DocSendStt.BLOCKED)
			{
				MsgBox.Show("Документ заблоковано!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}

		#region Items Methods

		/// <summary>
		/// Повертає вибрані елементи файлів
		/// </summary>
		private IEnumerable<BankAppendix> GetActiveAppendixies()
		{
			// Collects the Tag of each selected list item that is a BankAppendix; a null list
			// gives an empty result.
			List<BankAppendix> activeItems = new List<BankAppendix>();
			if (lwFiles != null)
				foreach (UltraListViewItem itm in lwFiles.SelectedItems)
				{
					if (itm.Tag is BankAppendix)
						activeItems.Add(itm.Tag as BankAppendix);
				}

			return activeItems;
		}

		/// <summary>
		/// The add button stays enabled while any creatable char code has no attached RTF document
		/// with that code. For example, for MTB_doc with MTB_rsh and MTB_dov attached, MTB_dov2 is
		/// still missing, so the button stays enabled.
		/// </summary>
		private void RefreshAddButton()
		{
			bool allAdded = charcodesToAdd.All(x => _BankAppendixItems.Any(
				y => y.Value.zDocument.FTmpl is ZRTFTemplateImplData && y.Value.zDocument.GetRTFTemplate().Charcode == x.Key));
			_DocView.EnableAddButton(!allAdded);

		}

		#endregion

		/// <summary>
		/// Detaches SelectFile from the inner view, then disposes the designer components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (_DocView != null)
			{
				_DocView.SelectFile -= DocView_SelectFile;
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveDown");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveUp");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save_document");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print_appendix");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_appendix");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save_document");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_appendix");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print_appendix");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.pnlView = new System.Windows.Forms.Panel();
			this.scrollBarVert = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.scrollBarHoriz = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.tbZoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			this.tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lwFiles = new Infragistics.Win.UltraWinListView.UltraListView();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel6_Fill_Panel = new System.Windows.Forms.Panel();
			this._panel6_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tbMngAppendix = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panel6_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel6_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panel6_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.zclAppendix = new ZvitClientInterface.ZvitColorLabel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.btnDocTitle = new DevExpress.XtraEditors.SimpleButton();
			this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
			this.pnlView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).BeginInit();
			this.zvitClrPnlLeft.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lwFiles)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMngAppendix)).BeginInit();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlView
			// 
			this.pnlView.AutoScroll = true;
			this.pnlView.BackColor = System.Drawing.Color.White;
			this.pnlView.Controls.Add(this.scrollBarVert);
			this.pnlView.Controls.Add(this.scrollBarHoriz);
			this.pnlView.Controls.Add(this.tbZoom);
			this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlView.Location = new System.Drawing.Point(392, 0);
			this.pnlView.Name = "pnlView";
			this.pnlView.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.pnlView.Size = new System.Drawing.Size(224, 405);
			this.pnlView.TabIndex = 2;
			// 
			// scrollBarVert
			// 
			this.scrollBarVert.Location = new System.Drawing.Point(932, 0);
			this.scrollBarVert.Name = "scrollBarVert";
			this.scrollBarVert.NonAutoSize = new System.Drawing.Size(80, 17);
			this.scrollBarVert.ScrollBarInfo.Enabled = true;
			this.scrollBarVert.ScrollBarInfo.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.scrollBarVert.ScrollBarInfo.SetFocusOnClick = true;
			this.scrollBarVert.Size = new System.Drawing.Size(21, 769);
			this.scrollBarVert.TabIndex = 5;
			// 
			// scrollBarHoriz
			// 
			this.scrollBarHoriz.Location = new System.Drawing.Point(0, 770);
			this.scrollBarHoriz.Name = "scrollBarHoriz";
			this.scrollBarHoriz.NonAutoSize = new System.Drawing.Size(80, 17);
			this.scrollBarHoriz.Size = new System.Drawing.Size(934, 21);
			this.scrollBarHoriz.TabIndex = 4;
			// 
			// tbZoom
			// 
			this.tbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbZoom.AutoSize = false;
			this.tbZoom.BackColor = System.Drawing.Color.Transparent;
			this.tbZoom.BackColorInternal = System.Drawing.Color.Transparent;
			this.tbZoom.ButtonSettings.ButtonSize = new System.Drawing.Size(15, 15);
			this.tbZoom.ButtonSettings.ShowIncrementButtons = Infragistics.Win.DefaultableBoolean.True;
			this.tbZoom.LargeChange = 100;
			this.tbZoom.Location = new System.Drawing.Point(3664, 2);
			this.tbZoom.MaxValue = 150;
			appearance1.BackColor = System.Drawing.Color.DimGray;
			this.tbZoom.MidpointSettings.Appearance = appearance1;
			this.tbZoom.MidpointSettings.Value = new System.Nullable<int>(100);
			this.tbZoom.MinValue = 40;
			this.tbZoom.Name = "tbZoom";
			this.tbZoom.Padding = new System.Drawing.Size(0, 0);
			this.tbZoom.Size = new System.Drawing.Size(77, 10);
			this.tbZoom.SmallChange = 10;
			this.tbZoom.TabIndex = 3;
			this.tbZoom.TickmarkSettingsMajor.TrackOffset = 1;
			appearance3.BackColor = System.Drawing.Color.Silver;
			appearance3.BackColor2 = System.Drawing.Color.Silver;
			this.tbZoom.TrackAppearance = appearance3;
			this.tbZoom.Value = 100;
			this.tbZoom.ValueObject = 100;
			// 
			// tbMgrProps
			// 
			this.tbMgrProps.DesignerFlags = 1;
			this.tbMgrProps.LockToolbars = true;
			this.tbMgrProps.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbMgrProps.ShowFullMenusDelay = 500;
			this.tbMgrProps.ShowQuickCustomizeButton = false;
			this.tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
			this.tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this.tbMgrProps.ToolbarSettings.PaddingLeft = 8;
			appearance4.Image = global::EvreTix.Properties.Resources.down;
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool1.SharedPropsInternal.Caption = "Вниз";
			buttonTool1.SharedPropsInternal.Enabled = false;
			appearance5.Image = global::EvreTix.Properties.Resources.up;
			buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool2.SharedPropsInternal.Caption = "Вверх";
			buttonTool2.SharedPropsInternal.Enabled = false;
			buttonTool3.SharedPropsInternal.Caption = "Додати";
			buttonTool4.SharedPropsInternal.Caption = "Редагувати";
			buttonTool4.SharedPropsInternal.Enabled = false;
			buttonTool5.SharedPropsInternal.Caption = "Видалити";
			buttonTool5.SharedPropsInternal.Enabled = false;
			this.tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
			this.tbMgrProps.UseAppStyling = false;
			this.tbMgrProps.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.tbMgrProps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
			// 
			// zvitClrPnlLeft
			// 
			this.zvitClrPnlLeft.Controls.Add(this.panel1);
			this.zvitClrPnlLeft.Controls.Add(this.panel7);
			this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
			this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
			this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
			this.zvitClrPnlLeft.Size = new System.Drawing.Size(392, 405);
			this.zvitClrPnlLeft.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.zclAppendix);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(6, 88);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.panel1.Size = new System.Drawing.Size(380, 311);
			this.panel1.TabIndex = 23;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.lwFiles);
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(380, 287);
			this.panel4.TabIndex = 24;
			// 
			// lwFiles
			// 
			appearance6.FontData.SizeInPoints = 12F;
			this.lwFiles.Appearance = appearance6;
			this.lwFiles.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.lwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lwFiles.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			appearance10.FontData.SizeInPoints = 14F;
			this.lwFiles.ItemSettings.Appearance = appearance10;
			this.lwFiles.Location = new System.Drawing.Point(0, 32);
			this.lwFiles.Margin = new System.Windows.Forms.Padding(8);
			this.lwFiles.Name = "lwFiles";
			this.lwFiles.Size = new System.Drawing.Size(380, 255);
			this.lwFiles.TabIndex = 2;
			this.lwFiles.Text = "ultraListView1";
			this.lwFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.lwFiles.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
			this.lwFiles.ViewSettingsList.MultiColumn = false;
			this.lwFiles.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lwFiles_ItemSelectionChanged);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel6_Fill_Panel);
			this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Left);
			this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Right);
			this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Bottom);
			this.panel6.Controls.Add(this._panel6_Toolbars_Dock_Area_Top);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(380, 32);
			this.panel6.TabIndex = 3;
			// 
			// panel6_Fill_Panel
			// 
			this.panel6_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel6_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6_Fill_Panel.Location = new System.Drawing.Point(0, 28);
			this.panel6_Fill_Panel.Name = "panel6_Fill_Panel";
			this.panel6_Fill_Panel.Size = new System.Drawing.Size(380, 4);
			this.panel6_Fill_Panel.TabIndex = 0;
			// 
			// _panel6_Toolbars_Dock_Area_Left
			// 
			this._panel6_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel6_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._panel6_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panel6_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel6_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 28);
			this._panel6_Toolbars_Dock_Area_Left.Name = "_panel6_Toolbars_Dock_Area_Left";
			this._panel6_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 4);
			this._panel6_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMngAppendix;
			this._panel6_Toolbars_Dock_Area_Left.UseAppStyling = false;
			// 
			// tbMngAppendix
			// 
			this.tbMngAppendix.DesignerFlags = 1;
			this.tbMngAppendix.DockWithinContainer = this.panel6;
			this.tbMngAppendix.LockToolbars = true;
			this.tbMngAppendix.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbMngAppendix.ShowFullMenusDelay = 500;
			this.tbMngAppendix.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
			ultraToolbar1.Text = "UltraToolbar1";
			this.tbMngAppendix.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			this.tbMngAppendix.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
			this.tbMngAppendix.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			this.tbMngAppendix.ToolbarSettings.PaddingLeft = 8;
			appearance7.Image = global::EvreTix.Properties.Resources.clip;
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool10.SharedPropsInternal.Caption = "Додати вкладення";
			buttonTool10.SharedPropsInternal.Enabled = false;
			buttonTool12.SharedPropsInternal.Caption = "Зберегти";
			buttonTool12.SharedPropsInternal.Enabled = false;
			buttonTool13.SharedPropsInternal.Caption = "Видалити";
			buttonTool13.SharedPropsInternal.Enabled = false;
			buttonTool14.SharedPropsInternal.Caption = "Друк вкладення";
			buttonTool14.SharedPropsInternal.Enabled = false;
			this.tbMngAppendix.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool12,
            buttonTool13,
            buttonTool14});
			this.tbMngAppendix.UseAppStyling = false;
			this.tbMngAppendix.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.tbMngAppendix.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
			// 
			// _panel6_Toolbars_Dock_Area_Right
			// 
			this._panel6_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel6_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._panel6_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panel6_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel6_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(380, 28);
			this._panel6_Toolbars_Dock_Area_Right.Name = "_panel6_Toolbars_Dock_Area_Right";
			this._panel6_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 4);
			this._panel6_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMngAppendix;
			this._panel6_Toolbars_Dock_Area_Right.UseAppStyling = false;
			// 
			// _panel6_Toolbars_Dock_Area_Bottom
			// 
			this._panel6_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel6_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._panel6_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panel6_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel6_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 32);
			this._panel6_Toolbars_Dock_Area_Bottom.Name = "_panel6_Toolbars_Dock_Area_Bottom";
			this._panel6_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(380, 0);
			this._panel6_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMngAppendix;
			this._panel6_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
			// 
			// _panel6_Toolbars_Dock_Area_Top
			// 
			this._panel6_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panel6_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._panel6_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panel6_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panel6_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panel6_Toolbars_Dock_Area_Top.Name = "_panel6_Toolbars_Dock_Area_Top";
			this._panel6_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(380, 28);
			this._panel6_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMngAppendix;
			this._panel6_Toolbars_Dock_Area_Top.UseAppStyling = false;
			// 
			// zclAppendix
			// 
			appearance8.TextHAlignAsString = "Center";
			appearance8.TextVAlignAsString = "Middle";
			this.zclAppendix.Appearance = appearance8;
			this.zclAppendix.Dock = System.Windows.Forms.DockStyle.Top;
			this.zclAppendix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.zclAppendix.Location = new System.Drawing.Point(0, 6);
			this.zclAppendix.Name = "zclAppendix";
			this.zclAppendix.Size = new System.Drawing.Size(380, 18);
			this.zclAppendix.TabIndex = 23;
			this.zclAppendix.Text = "Вкладення";
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.White;
			this.panel7.Controls.Add(this.panel8);
			this.panel7.Controls.Add(this.zclDoc);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(6, 6);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(380, 82);
			this.panel7.TabIndex = 27;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.btnDocTitle);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(0, 23);
			this.panel8.Name = "panel8";
			this.panel8.Padding = new System.Windows.Forms.Padding(30, 15, 30, 15);
			this.panel8.Size = new System.Drawing.Size(380, 59);
			this.panel8.TabIndex = 24;
			// 
			// btnDocTitle
			// 
			this.btnDocTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btnDocTitle.Appearance.Options.UseFont = true;
			this.btnDocTitle.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnDocTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDocTitle.Location = new System.Drawing.Point(30, 15);
			this.btnDocTitle.Name = "btnDocTitle";
			this.btnDocTitle.Size = new System.Drawing.Size(320, 29);
			this.btnDocTitle.TabIndex = 23;
			this.btnDocTitle.Text = "Дані документа";
			this.btnDocTitle.Click += new System.EventHandler(this.btnDocTitle_Click);
			// 
			// zclDoc
			// 
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.TextHAlignAsString = "Center";
			appearance9.TextVAlignAsString = "Middle";
			this.zclDoc.Appearance = appearance9;
			this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
			this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.zclDoc.Location = new System.Drawing.Point(0, 0);
			this.zclDoc.Name = "zclDoc";
			this.zclDoc.Size = new System.Drawing.Size(380, 23);
			this.zclDoc.TabIndex = 22;
			this.zclDoc.Text = "Документ";
			// 
			// UCBankDoc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlView);
			this.Controls.Add(this.zvitClrPnlLeft);
			this.Name = "UCBankDoc";
			this.Size = new System.Drawing.Size(616, 405);
			this.Load += new System.EventHandler(this.UCBankDoc_Load);
			this.pnlView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scrollBarVert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scrollBarHoriz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).EndInit();
			this.zvitClrPnlLeft.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lwFiles)).EndInit();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbMngAppendix)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
		private Infragistics.Win.UltraWinListView.UltraListView lwFiles;
		private System.Windows.Forms.Panel pnlView;
		private Infragistics.Win.UltraWinEditors.UltraTrackBar tbZoom;
		private System.Windows.Forms.Panel panel1;
		private ZvitClientInterface.ZvitColorLabel zclAppendix;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgrProps;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel6_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMngAppendix;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel6_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarVert;
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar scrollBarHoriz;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private DevExpress.XtraEditors.SimpleButton btnDocTitle;
		private ZvitClientInterface.ZvitColorLabel zclDoc;

		/// <summary>
		/// One attachment entry: display name, opened document, batch key, and every appendix
		/// grouped under that batch.
		/// </summary>
		private class BankAppendix
		{
			public string Name { get; set; }
			public ZDocumentImplData zDocument { get; set; }
			public long Batch { get; set; }
			public List<RtfAppendixe> Appendixies { get; set; } = new List<RtfAppendixe>();
		}
	}
}
