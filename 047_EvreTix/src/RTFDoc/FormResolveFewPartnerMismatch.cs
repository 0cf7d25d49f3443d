/*
 * Shows a modal dialog where the user settles differences between partner data in documents and
 * the partner reference book, and writes the choice back into the ResolvePartnerFormParams it was
 * given. Show builds the form, and ShowForm resets both outputs to Close. ShowForm then picks one
 * of four wizard tabs from the partner count and from whether each partner has a DateFrom, and
 * ActiveTab sets InOptions, which CreateButtons turns into buttons. A button click fills
 * OutOptionsPresent and OutOptionsAbsent through SetOutputValuesInFormParam and closes the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitShared.Mechanics;
using Appearance = Infragistics.Win.Appearance;

namespace EvreTix.RTFDoc
{
	public partial class FormResolveFewPartnerMismatch : ZvitClientInterface.FormZBase
	{
		/// <summary>
		/// Shared with the caller: the form reads PartnersInfo, Message and CanCancelSending from
		/// it and writes EditablePresent, InOptions and both output options into it.
		/// </summary>
		private ZvitShared.Mechanics.ResolvePartnerFormParams _prms;
		public FormResolveFewPartnerMismatch(ZvitShared.Mechanics.ResolvePartnerFormParams prms)
		{
			this.InitializeComponent();
			this._prms = prms;
			// Computed before any tab is chosen because ActiveTab reads it to decide whether
			// ChangeInRefBook is offered on tab2 and tab3.
			this._prms.EditablePresent = this.IsEditablePresent();
			this.CenterToScreen();
		}

		/// <summary>
		/// Blocks until the dialog closes, then disposes the form; the caller reads the results
		/// from prms afterwards.
		/// </summary>
		public static void Show(ZvitShared.Mechanics.ResolvePartnerFormParams prms)
		{
			using (FormResolveFewPartnerMismatch form = new FormResolveFewPartnerMismatch(prms))
				form.ShowForm();
		}

		private void ShowForm()
		{
			// Close stays as the result if the window is closed without pressing one of the
			// generated buttons.
			this._prms.OutOptionsPresent = ZvitShared.Mechanics.ResolveMismatchOptions.Close;
			this._prms.OutOptionsAbsent = ZvitShared.Mechanics.ResolveMismatchOptions.Close;
			// Null PartnersInfo shows only the message, and a single partner gets the
			// field-by-field comparison. Any other count, an empty list included, goes through the
			// present/absent split; an empty list ends on tab3 with an empty grid.
			if (_prms.PartnersInfo == null)
			{
				lblCaption1.Text = _prms.Message;
				ActiveTab("tab1");
			}
			else if (_prms.PartnersInfo.Count == 1)
			{
				InitTab2();
				ActiveTab("tab2");
			}
			else
			{
				DataTable presentPartners = GetNewDataSource();
				DataTable absentPartners = GetNewDataSource();

				foreach (PartnerInfo pInfo in _prms.PartnersInfo)
				{
					string docName = ZvitInterface.ObjHelper.GetRTFs.GetDocName(pInfo.CardCode);
					// A partner with DateFrom counts as present and its row shows
					// ResolvedPartner's values, while absent rows show the partner's own values.
					if (pInfo.DateFrom.HasValue)
					{
						PartnerInfo rPartner = pInfo.ResolvedPartner;
						presentPartners.Rows.Add(new object[] { rPartner.EDRPOU, rPartner.FieldValues[PartnerField.Name], rPartner.IPN, docName });
					}
					else
					{
						absentPartners.Rows.Add(new object[] { pInfo.EDRPOU, pInfo.FieldValues[PartnerField.Name], pInfo.IPN, docName });
					}
				}

				// With no absent partners the single grid on tab3 is enough; otherwise tab4 shows
				// both grids, each option set preselected to value 1, replace in document.
				if (absentPartners.Rows.Count == 0)
				{
					this.ultraGrid3.DataSource = presentPartners;
					ActiveTab("tab3");
				}
				else
				{
					this.ugPresent.DataSource = presentPartners;
					this.ugAbsent.DataSource = absentPartners;
					this.uosPresent.Value = 1;
					this.uosAbsent.Value = 1;
					ActiveTab("tab4");
				}
			}

			base.ShowDialog();
		}

		private void ActiveTab(string tabKey)
		{
			// An unknown key leaves InOptions, the buttons and the selected tab untouched.
			if (this.tabs.Tabs.IndexOf(tabKey) < 0) return;

			if (tabKey == "tab1")
			{
				this._prms.InOptions = ResolveMismatchOptions.Ok;
				// Tab1 holds only a message label, so the window is made half as tall.
				this.Height = this.Height / 2;
				lblCaption1.Font = new System.Drawing.Font(lblCaption1.Font, System.Drawing.FontStyle.Bold);
				lblCaption1.Appearance.ForeColor = System.Drawing.Color.Red;

			}
			else if (tabKey == "tab4")
			{
				this._prms.InOptions = ResolveMismatchOptions.Cancel | ResolveMismatchOptions.Ok;
			}
			else
			{
				this._prms.InOptions = ResolveMismatchOptions.ChangeInDocument | ResolveMismatchOptions.LeaveUnchanged;
				if (this._prms.EditablePresent)
					this._prms.InOptions |= ResolveMismatchOptions.ChangeInRefBook;

			}

			// Cancel is added on top of the tab's own options whenever sending may be cancelled.
			if (this._prms.CanCancelSending)
				this._prms.InOptions |= ResolveMismatchOptions.Cancel;

			// Must run after InOptions is final, since CreateButtons builds the buttons from it;
			// ActiveTab runs once per ShowForm, so each button gets one Click handler.
			CreateButtons(); ;
			UltraTab tab = this.tabs.Tabs[tabKey];
			tab.Selected = true;
			tab.Active = true;
		}

		private void InitTab2()
		{
			PartnerInfo pInfo = _prms.PartnersInfo[0];
			StringBuilder sBuilder = new StringBuilder();

			// The warning text depends on the check result: no connection, data present in the
			// central reference book, or missing from it; the document name is appended in every
			// case.
			if (pInfo.SyncStatus == PartnerSyncResult.NoConnection)
			{
				sBuilder.AppendLine(@"Увага! У зв'язку з відсутністю з'єднання з Єдиним довідником контрагентів, дані контрагента не були перевірені.");
				sBuilder.AppendLine("Дані контрагента в документі відрізняються від даних Довідника контрагентів");
			}
			else if (!pInfo.IsMissingCentralRefBookInfo())
			{
				sBuilder.AppendLine(@"Увага! Дані контрагента відрізняютья від даних в Єдиному довіднику контрагентів. У разі виявлення неточностей, будь ласка, зверніться до контрагента");
			}
			else
			{
				sBuilder.AppendLine(@"Увага! Дані контрагента в документі відрізняються від даних Довідника контрагентів");

			}

			string docName = ZvitInterface.ObjHelper.GetRTFs.GetDocName(pInfo.CardCode);
			sBuilder.Append("(Документ: «" + docName + "»)");
			this.lblCaption2.Text = sBuilder.ToString();
			sBuilder.Clear();

			// Column names match the DOCUMENT and REFBOOK keys of the ugDiff band, so the designer
			// captions and widths apply.
			DataTable dt = new DataTable();
			dt.Columns.Add("DOCUMENT", typeof(string));
			dt.Columns.Add("REFBOOK", typeof(string));

			DataRow dr;
			foreach (PartnerField pField in pInfo.DiffFields)
			{
				dr = dt.NewRow();
				FillRowWithDiffDescr(dr, pInfo, pField);
				dt.Rows.Add(dr);
			}

			this.ugDiff.DataSource = dt;
		}

		private void FillRowWithDiffDescr(DataRow dr, PartnerInfo pInfo, PartnerField pField)
		{
			// A field not listed below gets no label prefix, only its value.
			string pName = String.Empty;
			switch (pField)
			{
				case PartnerField.Name:
					pName = "Назва: ";
					break;
				case PartnerField.EDRPOU:
					pName = "ЄДРПОУ: ";
					break;
				case PartnerField.Filial:
					pName = "Філія: ";
					break;
				case PartnerField.IPN:
					pName = "ІПН: ";
					break;
				case PartnerField.Address:
					pName = "Адреса: ";
					break;
				case PartnerField.Telephone:
					pName = "Телефон: ";
					break;
			}

			// Column 0 shows the document's value and column 1 the resolved reference-book value,
			// both with the same label.
			dr[0] = pName + pInfo[pField];
			dr[1] = pName + pInfo.ResolvedPartner[pField];
		}

		private static DataTable GetNewDataSource()
		{
			// Column names match the band keys in the designer layouts of ultraGrid3, ugPresent
			// and ugAbsent, so those column settings bind to this table.
			return new DataTable
			{
				Columns =
				{
					new DataColumn("EDRPOU", typeof (string)),
					new DataColumn("ClientName", typeof (string)),
					new DataColumn("IPN", typeof (string)),
					new DataColumn("DocName", typeof (string))
				}
			};
		}

		#region Создание кнопок в соответствии с параметром InOptions

		private void CreateButtons()
		{		
			// Keeps only the first child, ubOrig, and removes any buttons added earlier.
			while (this.ultraPanel1.ClientArea.Controls.Count > 1)
			{
				this.ultraPanel1.ClientArea.Controls.RemoveAt(ultraPanel1.ClientArea.Controls.Count - 1);
			}

			bool isAddOrigButton = false;
			ResolveMismatchOptions curId = this._prms.InOptions;
			int startPtLocationX = ubOrig.Location.X;
			int deltaX = ubOrig.Width + 20;
			// The order fixes placement: the first matching option reuses ubOrig at its designer
			// spot, and each later one goes deltaX further left. With X 597 and width 216, deltaX
			// is 236, so Cancel, LeaveUnchanged and ChangeInDocument sit at 597, 361 and 125.
			foreach (ResolveMismatchOptions id in new ResolveMismatchOptions[] {ResolveMismatchOptions.Cancel, ResolveMismatchOptions.Yes, ResolveMismatchOptions.Ok,
																				ResolveMismatchOptions.LeaveUnchanged, ResolveMismatchOptions.ChangeInRefBook, ResolveMismatchOptions.ChangeInDocument})
			{
				if ((id & curId) != 0)
				{
					SimpleButton b;
					if (isAddOrigButton)
					{
						b = new SimpleButton();
						b.Size = ubOrig.Size;
						b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
						this.ultraPanel1.ClientArea.Controls.Add(b);
						startPtLocationX -= deltaX;
						b.Location = new System.Drawing.Point(startPtLocationX, ubOrig.Location.Y);
					}
					else
					{
						b = ubOrig;
						isAddOrigButton = true;
					}
						

					switch (id)
					{
						case ResolveMismatchOptions.Yes:
							b.Text = "Так";
							break;
						case ResolveMismatchOptions.Cancel:
							b.Text = "Скасувати";
							break;
						case ResolveMismatchOptions.LeaveUnchanged:
							b.Text = "Залишити без змін";
							break;
						case ResolveMismatchOptions.ChangeInDocument:
							b.Text = "Замінити в документі";
							break;
						case ResolveMismatchOptions.ChangeInRefBook:
							b.Text = "Замінити в ДК";
							break;
						case ResolveMismatchOptions.Ok:
							b.Text = "OK";
							break;
					}

					// The tag carries the option so SetOutputValuesInFormParam can tell which
					// button was pressed.
					b.Tag = id;
					b.Click += new System.EventHandler(this.b_Click);
				}
			}
		}
		#endregion

		
		private bool IsEditablePresent()
		{
			if (this._prms.PartnersInfo != null)
			{
				foreach (PartnerInfo item in _prms.PartnersInfo)
					if (!item.DateFrom.HasValue)
						return true;
			}

			return false;
		}
		
		private void b_Click(object sender, System.EventArgs e)
		{
			#region Проверка на существование формы, может быть закрыта как кнопкой на форме, так и крестиком
			if (this.Disposing || this.IsDisposed)
				return;
			#endregion

			this.SetOutputValuesInFormParam((SimpleButton)sender);
			// Setting DialogResult on a modal form closes it, which returns control from
			// ShowDialog in ShowForm.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void SetOutputValuesInFormParam(SimpleButton formButtom)
		{
			ResolveMismatchOptions btnOption = (ResolveMismatchOptions)formButtom.Tag;
			// On tab4 only Cancel is taken from the button itself; OK reads the two option sets
			// instead.
			if (this.tabs.ActiveTab.Key == "tab4")
			{
				if (btnOption == ResolveMismatchOptions.Cancel)
				{
					this._prms.OutOptionsPresent = ResolveMismatchOptions.Cancel;
					this._prms.OutOptionsAbsent = ResolveMismatchOptions.Cancel;
				}
				else
				{
					ResolveMismatchOptions optionInPresent = ResolveMismatchOptions.Close;
					ResolveMismatchOptions optionInAbsent = ResolveMismatchOptions.Close;

					// Maps the option set values 1, 2 and 3 to document, reference book and
					// unchanged; a value matching no case leaves Close.
					switch (this.uosPresent.Value.ToString())
					{
						case "1":
							optionInPresent = ResolveMismatchOptions.ChangeInDocument;
							break;
						case "2":
							optionInPresent = ResolveMismatchOptions.ChangeInRefBook;
							break;
						case "3":
							optionInPresent = ResolveMismatchOptions.LeaveUnchanged;
							break;
					}

					// uosAbsent has no item with value 2, so absent partners can only be replaced
					// in the document or left unchanged.
					switch (this.uosAbsent.Value.ToString())
					{
						case "1":
							optionInAbsent = ResolveMismatchOptions.ChangeInDocument;
							break;
						case "3":
							optionInAbsent = ResolveMismatchOptions.LeaveUnchanged;
							break;
					}

					this._prms.OutOptionsPresent = optionInPresent;
					this._prms.OutOptionsAbsent = optionInAbsent;
				}
			}
			else
			{
				// On the other tabs both outputs get the pressed button's option, and
				// ChangeInDocument also raises a log event.
				this._prms.OutOptionsPresent = btnOption;
				this._prms.OutOptionsAbsent = btnOption;

				if (btnOption == ResolveMismatchOptions.ChangeInDocument)
					Globals.CurrentEvent(LogEnum.UpdateDataFromRefbook, "Дані оновлено з ЄДК");
			}
		}
	}
}
