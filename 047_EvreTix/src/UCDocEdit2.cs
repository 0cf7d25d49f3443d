using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using NPOI.SS.UserModel;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;

using ZvitDocFlowInterface;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Utl;

using ZvitShared;

using DESIGNER = MELVILIA.Designer.Control;
using DGDOT = ZvitInterface.DocGroup;

namespace EvreTix
{
	/// <summary> Блок
	/// Представляет вкладку для отображения уже заполненного существующего документа, или для отображения
	/// пустой формы документа.
	///
	/// Основан на компоненте Отображение документа.
	/// </summary> Блок
	public partial class UCDocEdit2 : System.Windows.Forms.UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, ITabUserClose, ICustomToolCaption, IUCDocEdit, ITabUserPopUp, ITabPropsDocEditAdapter
	{
		#region События

		#region OnSelectedCellChanged


		/// <summary> Блок
		/// Событие, возникающее при изменении выбранной пользователем ячейки отображаемого документа.
		/// Передается объект типа <see cref="SelectedCellChangeEventArgs"/>.
		/// </summary> Блок
		public event SelectedCellChangedEventHandler OnSelectedCellChanged;

		#endregion

		#region OnClearErrorList & OnAddErrorInfo


		/// <summary> Блок
		/// Событие, возникающее при необходимости очистки списка ошибок который был сгенерирован при последнем
		/// выполнении контроля полей документа.
		/// </summary> Блок
		public event ClearErrorListEventHandler OnClearErrorList;


		/// <summary> Блок
		/// Событие, возникающее при необходимости добавления к списку ошибок
		/// текущего документа информации об очередной найденной ошибке.
		/// </summary> Блок
		public event AddErrorInfoEventHandler OnAddErrorInfo;


		public event AddRangeErrorInfoEventHandler OnAddRangeErrorInfo;

		#endregion

		#region OnUpdateErrorInfoView


		/// <summary> Блок
		/// Событие, возникающее при необходимости обновить отображемые собранные сообщения об ошибках.
		/// </summary> Блок
		public event UpdateErrorInfoViewEventHandler OnUpdateErrorInfoView;

		#endregion


		/// <summary> Блок
		/// Событие, возникающее при необходимости передать класс обработки документа
		/// первой вкладки.
		/// </summary> Блок
		public event ShowProtoTabEventHandler OnShowProtoTab;


		/// <summary> Блок
		/// Событие, возникающее при изменении данных в полях или ячейках
		/// документа.
		/// </summary> Блок
		public event DocFieldChangedEventHandler OnDocFieldChanged;
        #endregion

        #region Свойства доступа

        /// <summary> Блок
        /// Доступ к visualDocument для работы с XML.
        /// </summary> Блок
        public MELVILIA.Document.VisualDocument VisualDoc { get => visualDoc; }
        public IDocumentOperation DocOperationInterface => this;
		
        /// <summary>
		/// Класс, представляющий отображаемый документ.
		/// </summary>
		public ZvitInterface.ZDocumentImplData Doc => FDocData;

        public IDocEFormOperation GetEForm => eForm;

        private ZvitInterface.MailAddrType AddrTypeForNaklAdd2
		{
			get
			{
				// The address type is read from the global settings once and then reused for the
				// lifetime of this control.
				if (!this._AddrTypeForNaklAdd2.HasValue)
				{
					this._AddrTypeForNaklAdd2 = ZvitClientInterface.Client.Globals.AddrTypeForNaklAdd2;
				}
				return this._AddrTypeForNaklAdd2.Value;
			}
		}

        /// <summary>
        /// Определяет является ли текущая форма формой акциза.
        /// </summary>
        private bool IsExciseForm
        {
            get
            {
                // The cached flag depends on FDocData.FormCode at the time of the first read; a
                // later change of document data does not reset it.
                if (!this._IsExciseForm.HasValue)
                {
                    this._IsExciseForm = NaklFunction.IsExciseForm(FDocData.FormCode);
                }
                return this._IsExciseForm.Value;
            }
        }

        /// <summary>
        /// Определяет является ли данная форма новой формой акциза.
        /// </summary>
        private bool IsNewExciseForm
        {
            get
            {
                if (!this._IsNewExciseForm.HasValue)
                {
                    this._IsNewExciseForm = NaklFunction.IsAlcoExciseForm(FDocData.FormCode) || NaklFunction.IsFuelExciseForm(FDocData.FormCode);
                }
                return this._IsNewExciseForm.Value;
            }
        }

        /// <summary>
        /// Определяет, является ли текущая форма транспортной накладной.
        /// </summary>
        private bool IsWaybillForm
        {
            get
            {
                if (!this._IsWaybillForm.HasValue)
                {
                    this._IsWaybillForm = NaklFunction.IsWaybill(FDocData.FormCode);
                }
                return this._IsWaybillForm.Value;
            }
        }

        private ZvitInterface.SubSystems NaklSubSystem
        {
            get
            {
                // The excise check is done before the waybill check, so a form that matches both
                // is assigned to the excise subsystem.
                if (IsExciseForm)
                {
                    return ZvitInterface.SubSystems.NaklExcise;
                }
                if (IsWaybillForm)
                {
                    return ZvitInterface.SubSystems.NaklWaybill;
                }
                return ZvitInterface.SubSystems.Nakl;
            }
        }

        /// <summary>
        /// Менеджер данных по подписантам
        /// </summary>
        private ZvitInterface.SignerChecker SignerChecker
        {
            get
            {
                // The signer checker is created lazily, and only for a document with a positive
                // form code and route 2; otherwise this returns null and the lookup is tried again
                // on the next access.
                if (_SignerChecker == null && _DocInfo != null && _DocInfo.FormCode > 0 && _DocInfo.Route == 2)
                {
                    _SignerChecker = ZvitShared.Helpers.CtxDetached.GetMainOrgInstance(ZvitClientInterface.Client.Globals.Ctx).SignerChecker;
                }
                return _SignerChecker;
            }
        }

        /// <summary>
        /// Менеджер данных по подписантам РРО
        /// </summary>
        private ZvitInterface.SignerChecker RROSignerChecker
        {
            get
            {
                // This follows the same lazy rule as SignerChecker: it stays null unless the form
                // code is positive and the route is 2.
                if (_RROSignerChecker == null && _DocInfo != null && _DocInfo.FormCode > 0 && _DocInfo.Route == 2)
                {
                    _RROSignerChecker = ZvitShared.Helpers.CtxDetached.GetMainOrgInstance(ZvitClientInterface.Client.Globals.Ctx).RROSignerChecker;
                }
                return _RROSignerChecker;
            }
        }
		
        /// <summary> Блок
        /// Возвращает/устанавливает текущую позицию курсора указанного или текущей ячейки.
        /// </summary> Блок
        public MELVILIA.Report.Control.CellInfo CurrentCellInfo
		{
			get
			{
				if (viewVisualDocument != null)
				{
					// Returns null when no viewer has been created yet.
					return viewVisualDocument.CurrentCellInfo();
				}
				else
				{
					return null;
				}
			}
			set
			{
				// value is dereferenced before FieldName is tested, so a null CellInfo throws; the
				// line is passed one-based, so Line 0 focuses the first line.
				if (viewVisualDocument != null && value.FieldName != null)
				{
					viewVisualDocument.SetCurrentControlFocus(value.FieldName, value.Line + 1);
				}
			}
		}
		/// <summary> Блок
		/// Возвращает значение, определяющее может ли непосредственно пользователь (без вызова скрипта)
		/// изменить содержимое ячеек отображаемой таблицы.
		/// </summary> Блок
		public bool ReadOnly
		{
			get
			{
				if (IsEFormMode)
				{
					return eForm.ReadOnly;
				}
				else
				{
					return this.FDocData != null && FDocData.ReadOnly;
				}
			}
			set
			{
				// The previous state is captured before anything is assigned, because the getter
				// reads the same flags that the branches below overwrite.
				bool wasReadOnly = this.ReadOnly;
				if (this.FDocData != null)
				{
					if (IsEFormMode)
					{
						// The value is written to both the document data and the e-form in one
						// chained assignment, so the two read-only flags cannot drift apart
						// through this setter.
						this.FDocData.ReadOnly = eForm.ReadOnly = value;
					}
					else
					{
						// Outside e-form mode the viewer's ViewMode mirrors the read-only flag;
						// viewVisualDocument must be non-null here because this branch never
						// checks it.
						this.FDocData.ReadOnly = viewVisualDocument.ViewMode = value;
					}
					// A read-only document never asks before saving, and an editable one always
					// does, so any later change to ReadOnly also flips this prompt.
					this.FDocData.AskBeforeSave = !value;
					UpdateStatusCombo();
				}
				// Rebuilding is skipped while the control is still being constructed, and also
				// when the document was already read-only before this call, so it only runs after
				// an editable document has had its mode set.
				if (!this._Construct && !wasReadOnly)
				{
					this.RebuildReport();
				}
			}
		}

		public IReps RepManagerObject => ObjHelper.GetReps;

        private bool IsMonthPers5 => IsDocCharCode("P0405B01");

        private bool IsMonthPers6 => IsDocCharCode("P0406B01");

        private bool IsMonthPers7 => IsDocCharCode("P0407B01");

        private bool IsMonthPers8 => IsDocCharCode("P0408B01");

        private bool IsMonthPers9 => IsDocCharCode("P0409B01");

        private bool IsMonthPers10 => IsDocCharCode("P0410B01");

        /// <summary>
        /// The form code is cast to long for the contribution lookup, and FTmpl is assumed to be
        /// present whenever FDocData is.
        /// </summary>
        private bool IsContribution => FDocData != null && ZvitInterface.ContibutionFunc.IsContributionForm((long)FDocData.FTmpl.FTmplData.CODE);

        private bool IsContribution5 => FDocData != null && ContibutionFunc.IsTab5Contribution4(FDocData.FTmpl.FTmplData.CHARCODE);

        private bool IsContribution6 => FDocData != null && ContibutionFunc.IsTab6Contribution4(FDocData.FTmpl.FTmplData.CHARCODE);

        private bool IsContribution7 => FDocData != null && ContibutionFunc.IsTab7Contribution4(FDocData.FTmpl.FTmplData.CHARCODE);

        private bool IsContribution8 => FDocData != null && ContibutionFunc.IsTab8Contribution4(FDocData.FTmpl.FTmplData.CHARCODE);

        private bool IsContribution9 => FDocData != null && ContibutionFunc.IsTab9Contribution4(FDocData.FTmpl.FTmplData.CHARCODE);

        private bool IsAppendix8Tab1 => IsDocCharCode("P0801B01");

        /// <summary>
        /// True when the form code matches any of the six appendix kinds; a missing document gives
        /// form code 0.
        /// </summary>
        private bool IsEsv1Df => IsEsv1DfDod1 || IsEsv1DfDod2 || IsEsv1DfDod3 || IsEsv1DfDod4 || IsEsv1DfDod5 || IsEsv1DfDod6;

        private bool IsEsv1DfDod1 => Esv1DfFunctions.IsDod1Form(this.FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod2 => Esv1DfFunctions.IsDod2Form(this.FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod3 => Esv1DfFunctions.IsDod3Form(this.FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod4 => Esv1DfFunctions.IsDod4Form(this.FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod5 => Esv1DfFunctions.IsDod5Form(this.FDocData?.FormCode ?? 0);

        private bool IsEsv1DfDod6 => Esv1DfFunctions.IsDod6Form(this.FDocData?.FormCode ?? 0);

        private bool IsFSSMainForm
        {
            get
            {
                bool result = false;
                // Without a visual document, the FSS checks return false instead of reading the
                // doc_charcode attribute.
                if (this.visualDoc != null)
                {
                    result = NaklFunction.IsFssFormToSend(this.visualDoc.GetAttribute("doc_charcode"));
                }
                return result;
            }
        }

        private bool IsFSSDodForm
        {
            get
            {
                bool result = false;
                if (this.visualDoc != null)
                {
                    result = NaklFunction.IsFssDodFormNoSend(this.visualDoc.GetAttribute("doc_charcode"));
                }
                return result;
            }
        }

        /// <summary>
        /// The charcode list alone is not enough: a form that is also registered as a main
        /// statistics packet form is excluded.
        /// </summary>
        private bool IsStatPackForm => IsDocCharCode("S0100108", "S0100206", "S0100305", "S0104003", "S0105004", "S0106003", "S0106004", "S0400111", "S0400113", "S0400114", "S0400112", "S0403411", "S0403412", "S0403413", "S0403414", "S0100109", "S0100110", "S0100111", "S0100112", "S0100207", "S0100209", "S0100211", "S0100212", "S0100306", "S0100352", "S0103352", "S0100308", "S0104004", "S0104006", "S0104007", "S0105005", "S0105006", "S1901110", "S1911108") && !ObjHelper.GetReps.CheckIsDPAPacketForm((long)FDocData.FormCode, PacketFormType.MainStat);

        private bool IsEFormCharcode
        {
            get
            {
                // Any of the listed charcodes makes the document an e-form; the list has to be
                // kept in step with IsBlocksXBRLCharcode for the XBRL entries.
                if (IsDocCharCode(new string[] 
                {
                    // форми 1ДФ
                    "J0500102", "J0500103", "F0500103", "J0500104", "F0500104", "J0500105", "F0500105",

                    "C0302501",

                    "P0405B01", "P0406B01", "P0407B01", "P0408B01", "P0409B01", "P0410B01",

                    "DPI04001", "DPI05001", "DPI06001",

                    // форми XBRL
                    "I3901501", "I6100001", "I8231801", "I8245001", "I8311501", "I8221001", "I3901901", "I8241801", "I3901201", "I8329001", "I3900101",
                    "R6100001", "R8221001", "R3900101", "R3901201", "R3901501", "R3901901", "R8231801", "R8241801", "R8245001", "R8311501", "R8329001",
                    "B6100001", "B8221001", "B3901201", "B3901501", "B3901901", "B8231801", "B8241801", "B8245001", "B8311501", "B8329001",
                    "B6100002", "B8221002", "B3901202", "B3901502", "B3901902", "B8231802", "B8311502",
                    "X6100001", "X8221001", "X3900101", "X3901201", "X3901501", "X3901901", "X8231801", "X8241801", "X8245001", "X8311501", "X8329001",
                    "Y6100001", "Y8221001", "Y3900101", "Y3901201", "Y3901501", "Y3901901", "Y8231801", "Y8241801", "Y8245001", "Y8311501", "Y8329001",
                    "I1010001", "R1010001", "X1010001", "Y1010001", "B1010001", "B1010002", 
                    "I1010003", "I8221003", "I3900103", "I3901203", "I3901503", "I3901903", "I8231803", "I8241803", "I8245003", "I8311503", "I8329003", 
                    "X1010003", "X8221003", "X3900103", "X3901203", "X3901503", "X3901903", "X8231803", "X8241803", "X8245003", "X8311503", "X8329003", 
                    "R1010003", "R8221003", "R3900103", "R3901203", "R3901503", "R3901903", "R8231803", "R8241803", "R8245003", "R8311503", "R8329003",
                    "Y1010003", "Y8221003", "Y3900103", "Y3901203", "Y3901503", "Y3901903", "Y8231803", "Y8241803", "Y8245003", "Y8311503", "Y8329003",
                    "B1010003", "B8221003", "B3901203", "B3901503", "B3901903", "B8231803", "B8311503",
                    "I1010004", "I8221004", "I3900104", "I3901204", "I3901504", "I3901904", "I8231804", "I8241804", "I8245004", "I8311504", "I8329004",
                    "X1010004", "X8221004", "X3900104", "X3901204", "X3901504", "X3901904", "X8231804", "X8241804", "X8245004", "X8311504", "X8329004",
                    "R1010004", "R8221004", "R3900104", "R3901204", "R3901504", "R3901904", "R8231804", "R8241804", "R8245004", "R8311504", "R8329004",
                    "Y1010004", "Y8221004", "Y3900104", "Y3901204", "Y3901504", "Y3901904", "Y8231804", "Y8241804", "Y8245004", "Y8311504", "Y8329004",
                    "B1010004", "B8221004", "B3901204", "B3901504", "B3901904", "B8231804", "B8311504",
                    "I8610004",
                    "R8610004",
                    "X8610004",
                    "Y8610004",
                    "B8610004",

                    "I1010005", "I8221005", "I3900105", "I3901205", "I3901505", "I3901905", "I8231805", "I8241805", "I8245005", "I8311505", "I8329005", "I8610005", 
                    "X1010005", "X8221005", "X3900105", "X3901205", "X3901505", "X3901905", "X8231805", "X8241805", "X8245005", "X8311505", "X8329005", "X8610005", 
                    "R1010005", "R8221005", "R3900105", "R3901205", "R3901505", "R3901905", "R8231805", "R8241805", "R8245005", "R8311505", "R8329005", "R8610005", 
                    "Y1010005", "Y8221005", "Y3900105", "Y3901205", "Y3901505", "Y3901905", "Y8231805", "Y8241805", "Y8245005", "Y8311505", "Y8329005", "Y8610005", 
                    "B1010005", "B8221005", "B3901205", "B3901505", "B3901905", "B8231805", "B8311505", "B8610005", 

                    "I1010006", "I8221006", "I3900106", "I3901206", "I3901506", "I3901906", "I8231806", "I8241806", "I8245006", "I8311506", "I8329006", "I8610006", 
                    "X1010006", "X8221006", "X3900106", "X3901206", "X3901506", "X3901906", "X8231806", "X8241806", "X8245006", "X8311506", "X8329006", "X8610006", 
                    "R1010006", "R8221006", "R3900106", "R3901206", "R3901506", "R3901906", "R8231806", "R8241806", "R8245006", "R8311506", "R8329006", "R8610006", 
                    "Y1010006", "Y8221006", "Y3900106", "Y3901206", "Y3901506", "Y3901906", "Y8231806", "Y8241806", "Y8245006", "Y8311506", "Y8329006", "Y8610006", 
                    "B1010006", "B8221006", "B3901206", "B3901506", "B3901906", "B8231806", "B8311506", "B8610006", 

                    "I8326106",
                    "X8326106",
                    "B8326106",
                    "X8230106",
                    "B8230106",
                    "I8230206",
                    "X8230206",
                    "B8230206",
                    "I8230306",
                    "X8230306",
                    "B8230306",

                    "I1010007", "I8221007", "I3900107", "I3901207", "I3901507", "I3901907", "I8230207","I8230307", "I8231807", "I8241807", "I8245007", "I8311507", "I8326107", "I8329007", "I8610007", 
                    "X1010007", "X8221007", "X3900107", "X3901207", "X3901507", "X3901907", "X8230207","X8230307", "X8231807", "X8241807", "X8245007", "X8311507", "X8326107", "X8329007", "X8610007", 
                    "B1010007", "B8221007", "B3901207", "B3901507", "B3901907", "B8230207","B8230307",  "B8231807", "B8311507", "B8326107", "B8610007",


                    // форми дод. 8
                    "P0801B01"
                }))
                {
                    return true;
                }

                // Contribution appendix tables 5 to 9 are also e-forms, even though their
                // charcodes are not in the list above.
                if (FDocData != null && (ContibutionFunc.IsTab5Contribution4(FDocData.FTmpl.FTmplData.CHARCODE)
                ||  ContibutionFunc.IsTab6Contribution4(FDocData.FTmpl.FTmplData.CHARCODE)
                ||  ContibutionFunc.IsTab7Contribution4(FDocData.FTmpl.FTmplData.CHARCODE)
                ||  ContibutionFunc.IsTab8Contribution4(FDocData.FTmpl.FTmplData.CHARCODE)
                ||  ContibutionFunc.IsTab9Contribution4(FDocData.FTmpl.FTmplData.CHARCODE)))
				{
                    return true;
                }

				// The ESV 1DF appendix forms 1 to 6 are the last e-form group, and they are
				// recognised by form code rather than by charcode.
				return (FDocData != null && (Esv1DfFunctions.IsDod1Form(FDocData.FormCode) || Esv1DfFunctions.IsDod2Form(FDocData.FormCode) || Esv1DfFunctions.IsDod3Form(FDocData.FormCode) || Esv1DfFunctions.IsDod4Form(FDocData.FormCode) || Esv1DfFunctions.IsDod5Form(FDocData.FormCode) || Esv1DfFunctions.IsDod6Form(FDocData.FormCode)));
			}
		}

		private bool Is1DFCharcode => IsDocCharCode("J0500102", "J0500103", "F0500103", "J0500104", "F0500104", "J0500105", "F0500105");

		public bool DocWasReceived
		{
			get
			{
				// The result of the receive-operation query is cached after the first call, so
				// later changes on the server are not seen by this instance.
				if (this._DocOpChecked)
				{
					return _DocWasReceived;
				}
				// FDocData must be set before the first access, because the card code is read from
				// it without a null check.
				_DocWasReceived = ObjHelper.GetReps.CheckDocHasOperation(FDocData.FCardCode, (int)Operations.Receive);
				_DocOpChecked = true;
				return _DocWasReceived;
			}
		}

		private bool Is1PNStatCharcode => IsDocCharCode("S0400111");
        private bool IsNew1PNStatCharcode => IsDocCharCode("S0400113", "S0400114");

        private bool IsDPI04001Charcode => IsDocCharCode("DPI04001");

        private bool IsDPI05001Charcode => IsDocCharCode("DPI05001");

        private bool IsDPI06001Charcode => IsDocCharCode("DPI06001");

        // форми XBRL
        private bool IsBlocksXBRLCharcode => IsDocCharCode(new string[]
        {
            "I3901501", "I6100001", "I8231801", "I8245001", "I8311501", "I8221001", "I3901901", "I8241801", "I3901201", "I8329001",
                    "I3900101", "R6100001", "R8221001", "R3900101", "R3901201", "R3901501", "R3901901", "R8231801", "R8241801", "R8245001",
                    "R8311501", "R8329001", "B6100001", "B8221001", "B3901201", "B3901501", "B3901901", "B8231801", "B8241801",
                    "B8245001", "B8311501", "B8329001", "B6100002", "B8221002", "B3901202", "B3901502", "B3901902", "B8231802",
                    "B8311502", "X6100001", "X8221001", "X3900101", "X3901201", "X3901501", "X3901901", "X8231801", "X8241801",
                    "X8245001", "X8311501", "X8329001", "I1010001", "R1010001", "X1010001", "Y1010001", "B1010001", "B1010002",
                    "Y6100001", "Y8221001", "Y3900101", "Y3901201", "Y3901501", "Y3901901", "Y8231801", "Y8241801", "Y8245001",
                    "Y8311501", "Y8329001", "I1010003", "I8221003", "I3900103", "I3901203", "I3901503", "I3901903", "I8231803", "I8241803",
                    "I8245003", "I8311503", "I8329003", "X1010003", "X8221003", "X3900103", "X3901203", "X3901503", "X3901903", "X8231803",
                    "X8241803", "X8245003", "X8311503", "X8329003", "R1010003", "R8221003", "R3900103", "R3901203", "R3901503", "R3901903",
                    "R8231803", "R8241803", "R8245003", "R8311503", "R8329003", "Y1010003", "Y8221003", "Y3900103", "Y3901203", "Y3901503",
                    "Y3901903", "Y8231803", "Y8241803", "Y8245003", "Y8311503", "Y8329003", "B1010003", "B8221003", "B3901203", "B3901503",
                    "B3901903", "B8231803", "B8311503", "I1010004", "I8221004", "I3900104", "I3901204", "I3901504", "I3901904", "I8231804",
                    "I8241804", "I8245004", "I8311504", "I8329004", "X1010004", "X8221004", "X3900104", "X3901204", "X3901504", "X3901904",
                    "X8231804", "X8241804", "X8245004", "X8311504", "X8329004", "R1010004", "R8221004", "R3900104", "R3901204", "R3901504",
                    "R3901904", "R8231804", "R8241804", "R8245004", "R8311504", "R8329004", "Y1010004", "Y8221004", "Y3900104", "Y3901204",
                    "Y3901504", "Y3901904", "Y8231804", "Y8241804", "Y8245004", "Y8311504", "Y8329004", "B1010004", "B8221004", "B3901204",
                    "B3901504", "B3901904", "B8231804", "B8311504", "I8610004",
                    "R8610004",
                    "X8610004",
                    "Y8610004",
                    "B8610004", "I1010005", "I8221005", "I3900105", "I3901205", "I3901505", "I3901905", "I8231805", "I8241805", "I8245005",
                    "I8311505", "I8329005", "I8610005", "X1010005", "X8221005", "X3900105", "X3901205", "X3901505", "X3901905", "X8231805",
                    "X8241805", "X8245005", "X8311505", "X8329005", "X8610005", "R1010005", "R8221005", "R3900105", "R3901205", "R3901505",
                    "R3901905", "R8231805", "R8241805", "R8245005", "R8311505", "R8329005", "R8610005", "Y1010005", "Y8221005", "Y3900105",
                    "Y3901205", "Y3901505", "Y3901905", "Y8231805", "Y8241805", "Y8245005", "Y8311505", "Y8329005", "Y8610005", "B1010005",
                    "B8221005", "B3901205", "B3901505", "B3901905", "B8231805", "B8311505", "B8610005", "I1010006", "I8221006", "I3900106",
                    "I3901206", "I3901506", "I3901906", "I8231806", "I8241806", "I8245006", "I8311506", "I8329006", "I8610006", "X1010006",
                    "X8221006", "X3900106", "X3901206", "X3901506", "X3901906", "X8231806", "X8241806", "X8245006", "X8311506", "X8329006",
                    "X8610006", "R1010006", "R8221006", "R3900106", "R3901206", "R3901506", "R3901906", "R8231806", "R8241806", "R8245006",
                    "R8311506", "R8329006", "R8610006", "Y1010006", "Y8221006", "Y3900106", "Y3901206", "Y3901506", "Y3901906", "Y8231806",
                    "Y8241806", "Y8245006", "Y8311506", "Y8329006", "Y8610006", "B1010006", "B8221006", "B3901206", "B3901506", "B3901906",
                    "B8231806", "B8311506", "B8610006",
                    "I8326106",
                    "X8326106",
                    "B8326106",
                    "X8230106",
                    "B8230106",
                    "I8230206", "X8230206", "B8230206", "I8230306", "X8230306", "B8230306", "I1010007", "I8221007", "I3900107", "I3901207",
                    "I3901507", "I3901907", "I8230207","I8230307", "I8231807", "I8241807", "I8245007", "I8311507", "I8326107", "I8329007", "I8610007",
                    "X1010007", "X8221007", "X3900107", "X3901207", "X3901507", "X3901907", "X8230207","X8230307", "X8231807", "X8241807", "X8245007", "X8311507",
                    "X8326107", "X8329007", "X8610007", "B1010007", "B8221007", "B3901207", "B3901507", "B3901907", "B8230207","B8230307", "B8231807", "B8311507",
                    "B8326107", "B8610007"
        });

        /// <summary>Позволено ли автоматические вычисления.</summary>
        protected bool AutoCalcChecked => (ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool).Checked;

		/// <summary> Блок
		/// Возвращает можно ли выполнить процесс перерасчета отображаемого документа.
		/// </summary> Блок
		public bool AutoCalcDocument
		{
			get
			{
				if (IsEFormMode)
				{
					return eForm.AutoCalcDocument;
				}
				else
				{
					// When there is no visual document yet, auto-calculation is reported as
					// allowed.
					return (visualDoc == null || visualDoc.AutoCalcEnabled);
				}
			}
			set
			{
				if (IsEFormMode)
				{
					eForm.AutoCalcDocument = value;
				}
				else if (visualDoc != null)
				{
					visualDoc.AutoCalcEnabled = value;
				}
				// Only the VAT tab pushes the value back to the global autocalc menu button, so
				// that button's checked state follows this document.
				if (_isUCVAT)
				{
					(ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc") as StateButtonTool).Checked = value;
				}
			}
		}

		/// <summary> Блок
		/// Возвращает/устанавливает текущий коэффициент увеличения оригинального
		/// размера отображаемой страницы заданного документа  в процентах.
		/// </summary> Блок
		public decimal Zoom
		{
			get
			{
				// Without a viewer the zoom is reported as 1, even though the summary describes
				// the value as a percentage.
				if (viewVisualDocument == null)
				{
					return 1;
				}
				else
				{
					return viewVisualDocument.Report.ReportZoom;
				}
			}
			set
			{
				if (viewVisualDocument != null)
				{
					// The wait cursor is restored in finally, so a failure while zooming still
					// resets the cursor.
					try
					{
						this.Cursor = Cursors.WaitCursor;
						viewVisualDocument.SetNewZoom(value);
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		/// <summary> Блок
		/// Определяет документ модифицировался для последнего раза когда
		/// он был загружен или сохранен.
		/// </summary> Блок
		public bool DocumentChanged
		{
			get
			{
				// In e-form mode, pending edits are pushed into the document data first, so the
				// checksum below also covers values that are still inside editors.
				if (IsEFormMode)
					eForm.PostDocumentData();

				// A missing stored checksum counts as zero, so a document that was never saved is
				// reported as changed whenever its computed checksum is non-zero.
				decimal c = (decimal)CtrlSum;
				return (c != (FDocData.FCtrlSum.HasValue ? FDocData.FCtrlSum.Value : 0));
			}
		}

		/// <summary> Блок
		/// Возвращает контрольную сумму содержимого документа которая используется для того
		/// определить изменилось ли содержимое после загрузки или сохранения файла.
		/// </summary> Блок
		public long CtrlSum => CRC32VD.ComputeDocumentCheckSum(visualDoc);
		/// <summary> Блок
		/// Возвращает/устанавливает текущее состояние документа.
		/// </summary> Блок
		public DocState CurrDocState
		{
			get
			{
				if (FDocData == null)
				{
					return DocState.Completed;
				}
				else
				{
					return FDocData.FDocState;
				}
			}
		}

		/// <summary>
		/// Признак того, что документ на вкладке открыт первый раз.
		/// </summary>
		public bool IsFirstTimeOpen => FDocData.FCtrlSum == null && FDocData.FStatus == DocStatus.Blank;

		private UCDocMain2 USDOCMAIN => this._DocMain;
		
        public DocEditParams EditParams
		{
			get
			{
				// The parameters of the owning main tab take precedence; the locally held
				// parameters are used only when there is no owner.
				if (USDOCMAIN != null) 
				{
					return USDOCMAIN.EditParams;
				}

				return _EditParams;
			}
		}
		
        public string CurrHelpFileName
		{
			get
			{            
                string s = FDocData.FTmpl.FTmplData.CHARCODE;

				StringBuilder sb = new StringBuilder();
				// The help folder sits next to the application base directory and is created on
				// first access, so reading this property can touch the disk.
				sb.Append(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "help"));
				if (!Directory.Exists(sb.ToString()))
				{
					Directory.CreateDirectory(sb.ToString());
				}
				// Example: for charcode J0500105 the result is <base>\help\J0500105.chm; the file
				// itself is not checked for existence.
				sb.Append("\\");
				sb.Append(s);
				sb.Append(".chm");
				
				return sb.ToString();
			}
		}
		
        public string DocStateText
		{
			get
			{
				return this.ultraLabelDocState.Text;
			}
			set
			{
				this.ultraLabelDocState.Text = value;
			}
		}
		
        public int VisiblePageCount
		{
			get
			{
				int visibleCount = viewVisualDocument.VisiblePageCount;
				// When page flags are enabled, one visible page is not counted, so the count is
				// one lower than the viewer reports.
				if (viewVisualDocument.Report.PageFlagsEnabled)
				{
					visibleCount --;
				}
				return visibleCount;
			}
		}
		
        public Padding PageMargin
		{
			get
			{
				return viewVisualDocument.PageMargin;
			}
			set
			{
				viewVisualDocument.PageMargin = value;
			}
		}
		#endregion

		#region Атрибуты

		private const string SETK_EXPORTDIR = "exportdir";
		private const string SETK_DSTATAC = "dstat-auto-calc";
		private const string SETK_PENSAC = "pens-auto-calc";
		private const string SETK_CARDCODE = "cardcode-auto-calc";
		private const string SETK_DocZoomKeyLS_OLD = "DocZoomKeyLS_old_liga";
		private const string SETK_DocZoomKey_OLD = "DocZoomKey_old_liga";

		private string[][] _DocFlagStatusList;
		private bool _DocHasFlagStatusList;
		private bool _ZoomMouseDown;
		private string _ChosenPartnerEdrpou;
		private UltraToolbarsManager _TBManager;
		private string _GrpCode;
		/// <summary>
		/// Lock counters for the status combo; a non-zero value suppresses reacting to, or
		/// updating, the combo while it is being changed.
		/// </summary>
		private int _StatusComboChgLock;
		private int _StatusComboUpdateLock;
		
		/// <summary> Блок
		/// Определяет необходимо ли сохранять список ошибок который получается по функции Контроль полей
		/// </summary> Блок
		private bool _NeedToSaveErrorList = false;
		
        /// <summary> Блок
		/// Определяет является текущий экран формой вместе с приложениями.
		/// </summary> Блок
		private bool _IsPacketForm = false;
		private PacketDropDownBtn packDropDwnBtn = null;
		
        /// <summary> Блок
		/// Используется для запоминания пользовательского меню, чтобы не устанавливать его заново
		/// если оно уже установлено.
		/// </summary> Блок
		private System.Windows.Forms.ContextMenu _ScriptsMenu;
		/// <summary>
		/// Используется для запоминания пользовательского меню, чтобы не устанавливать его заново.
		/// </summary>
		public System.Windows.Forms.ContextMenu ScriptsMenu { get { return this._ScriptsMenu; } }

		private bool licInfoLoaded = false;

		private bool isPayExists = false;

		/// <summary> Блок
		/// Определяет идет ли сейчас конструирование контрола. После окончания конструирования значение
		/// свойства должно быть false.
		/// </summary> Блок
		private bool _Construct = true;

		/// <summary> Блок
		/// Определяет проверяли ли мы уже был ли документ отправлен на сервер.
		/// Используется для того, чтобы оптимизировать выполнение метода DocWasReceived.
		/// </summary> Блок
		private bool _DocOpChecked = false;
		
        /// <summary> Блок
		/// Определяет был ли документ отправлен на сервер.
		/// Используется для того, чтобы оптимизировать выполнение метода DocWasReceived.
		/// </summary> Блок
		private bool _DocWasReceived = false;
		
        /// <summary> Блок
		/// Принимает значения:
		/// true, если можно использовать сохранение файла
		/// false, если нельзя использовать сохранение файла (актуально для зашифрованных)
		/// </summary> Блок
		private bool _CanSave = false;

		/// <summary> Блок
		/// Признак того, что структура накладной изменилась, после того как была выполнена проверка
		/// документа (проверялось количество строк в списке и то являются ли данные в полях одинаковыми
		/// теекущим).
		///
		/// Используется для того чтобы не делать проверку контролей перед тем как будет сохранен файл
		/// в случае изменения без контроля.
		/// </summary> Блок
		private bool _NaklDocChangedAfterCheck = false;
		
		/// <summary> Блок
		/// Признак того, что выполнинию контроля реквизитов корреспондента.
		/// </summary> Блок
		private bool _DocPartnerChecked = false;
		
		/// <summary> Блок
		/// Возвращает/устанавливает признак того, что шаблон открыт только для чтения, т.е. возможность модификации
		/// шаблона должна быть запрещена. Используется для доступа к файлу шаблонов во время просмотра макетов форм.
		/// </summary> Блок
		private bool _templateReadOnly = false;
		
		/// <summary> Блок
		/// Хранит вид почтового адреса текущей вывески.
		/// </summary> Блок
		private MailAddrType? _AddrTypeForNaklAdd2 = null;
		
		/// <summary> Блок
		/// Определяет вкладка открыта для просмотра/редактирования (обычный режим работы),
		/// или же для дополнительного информирования пользователя (выбрана альтернативная вкладка).
		/// </summary> Блок
		private DocOpenMode _OpenMode = DocOpenMode.Edit;
		/// <summary> Блок
		/// Определяет было ли выполнено связки в кодами ДН.
		/// </summary> Блок
		private bool Add1BindingChecked = false;
		
        /// <summary> Блок
		/// Определяет является ли текущая форма формой акциза.
		/// </summary> Блок
		private bool? _IsExciseForm = null;

		/// <summary> Блок
		/// Определяет является ли данная форма новой формой акциза.
		/// </summary> Блок
		private bool? _IsNewExciseForm = null;

		/// <summary>
		/// Определяет, является ли текущая форма транспортной накладной.
		/// </summary>
		private bool? _IsWaybillForm = null;

		/// <summary> Блок
		/// Менеджер данных по подписантам
		/// </summary> Блок
		private SignerChecker _SignerChecker = null;
		
        /// <summary> Блок
		/// Менеджер данных по подписантам РРО
		/// </summary> Блок
		private SignerChecker _RROSignerChecker = null;

		/// <summary> Блок
		/// Определяет нажата ли была кнопка "Где основной документ?"/"Где основной/подчиненый документ?"
		/// </summary> Блок
		private bool _isQryParentOrChild = false;

		/// <summary> Блок
		/// Идентификатор файла для которого выполнялось последнее нажатие кнопки
		/// "Где основной документ?" или "Где основной/подчиненый документ?". Если файл не найден в таблице CORPFLD,
		/// но нажатие кнопки было - то id_parent_or_child == -1. Это позволит не выполнять лишнии обращения к серверу
		/// в случае если неготовый док не сохранен, а два раза нажали на кнопку. Хотя в БД ничего не изменилось, и этот
		/// файл не найден, выполнение обращения может занимать много времени), зачем лишнии действия.
		/// </summary> Блок
		private long idParentOrChild = 0;
		/// <summary>
		/// Format string for help navigation: {0} is the help file and {1} is the topic name, which
		/// gets the .htm suffix.
		/// </summary>
		private const string HelpNavigateURL = "its:{0}::{1}.htm";
		
        private List<string> HelpDocLinks;
		
        /// <summary>
		/// Устанавливает/возвращает состояния блокировки выбора масштаба ScaleCoef для просмотра.
		/// </summary>
		private bool IsHideZoomMode = false;
		protected bool disableAllOperation = false;
		#endregion

		#region Атрибуты состояния класса
		/// <summary> Блок
		/// Используется для указания тех операций, которые выполнены с классом и могут потребовать при
		/// закрытии файла (при вызове методов CloseDoc) показа подтверждения о потере несохраненных данных.
		/// </summary> Блок
		protected bool currEditMode;
		/// <summary>
		/// This is set only when the document is shown as an e-form; the members above read it only
		/// when IsEFormMode is true.
		/// </summary>
		protected IDocEFormOperation eForm = null;
		/// <summary> Блок
		/// Определяет открыт ли документ в режиме e-форма.
		/// </summary> Блок
		protected bool IsEFormMode = false;
		#endregion // Атрибуты состояния класса

		#region Атрибуты общие

		private UCDocMain2 _DocMain;
		private bool _isUCVAT = false;
		private EvreTix.Doc.DocEditParams _EditParams = null;

		protected ZvitInterface.ZDocumentImplData FDocData = null;
		protected MELVILIA.Document.VisualDocument visualDoc = null;

		/// <summary> Блок
		/// Определяет документ с истроией согласования, загруженный для просмотра групп конслидации.
		/// </summary> Блок
		private ZvitData.RepDS.CORPFLDCONSHISTDataTable _ConsHistory;

		/// <summary> Блок
		/// Определяет удалось ли загрузить историю согласований.
		/// </summary> Блок
		private bool _DocHasConsHistory;
		public ZvitData.RepDS.CORPFLDCONSHISTDataTable ConsHistory { get { return _ConsHistory;} }
		/// <summary> Блок
		/// Определяет удалось ли загрузить историю согласований.
		/// </summary> Блок
		public bool DocHasConsHistory { get { return _DocHasConsHistory;} }

        protected ZvitInterface.SubSystems _SubSystem = ZvitInterface.SubSystems.Undefined;
        #endregion // Атрибуты общие

        #region для анимации подписи
        /// <summary>
        /// Images for each signature state, used to animate the signing indicator.
        /// </summary>
        private Dictionary<DocSignState, object[]> signImageList = new Dictionary<DocSignState, object[]>(); 
        #endregion

        private MELVILIA.Report.Control.SortType? currSortVal = null;
        private int currPageCount = 0;

        #region Опросное окно

		private bool blocked = false;
		#endregion

		#region Структура информации о запомненной ячейки для CommonFormGridSearch.

		private CellInfoForFind LastFindedCell = new CellInfoForFind();
		#endregion
		private ZvitClientInterface.FormGridSearch frm;
		#region Блокування перегляду заповнених вручну форм звітності
		private ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettingsRTFDocs = null;
        #endregion

        private bool _LockSyncZoom;
        private bool isDocInPartialEditMode;
        private bool needViewReport;

        #region Members the older editor (UCDocEdit) has and this one is called with
        public virtual void SetFocus()
        {
            if (IsEFormMode)
                eForm.SetFocus();
            else
                viewVisualDocument.SetReportFocus();
        }

        /// <summary>The document with the other documents of its packet.</summary>
        private List<long> GetPacketDocsWithCurrent()
        {
            var Cardcodes = new List<long>();
            Cardcodes.Add(this.Doc.FCardCode);
            List<long> cards = ZvitInterface.ObjHelper.GetReps.GetCardcodesPacketFormWithoutCurrent(FDocData.FCardCode);
            if (cards != null)
                Cardcodes.AddRange(cards);
            return Cardcodes;
        }

        public virtual void RefreshSysFields(bool rebuild)
        {
            if (ReadOnly)
                return;
            if (EditParams != null)
            {
                EvreTix.Doc.PerformActionEventArgs e = new EvreTix.Doc.PerformActionEventArgs();
                EditParams.OnRefreshSysFieldsDocument(this, e);
                // The edit parameters may do the refresh themselves.
                if (e.Performed)
                    return;
            }
            // Scripts are paused while the system fields load, and the document is calculated
            // once at the end.
            bool isScriptAllow = false;
            try
            {
                if (visualDoc.Script != null)
                {
                    isScriptAllow = visualDoc.Script.isScriptAllow;
                    visualDoc.Script.isScriptAllow = false;
                }
                System.Data.DataSet data = RepManagerObject.GetSysFields(FDocData.FCardCode);
                if (IsEFormMode)
                    eForm.RefreshSysFields(data);
                VisualDocDSConverter visualDocDsConverter = new VisualDocDSConverter(visualDoc);
                visualDocDsConverter.SetDS(0, data);
            }
            finally
            {
                if (visualDoc.Script != null)
                    visualDoc.Script.isScriptAllow = isScriptAllow;
            }
            if (visualDoc.Script != null)
                visualDoc.Script.CalculateDocument();
            if (rebuild)
            {
                if (IsEFormMode)
                {
                    (eForm as DocEFormOperationEx)?.AfterRefreshSysFields();
                    RefreshDocument();
                }
                // The classic view is rebuilt when there is no e-form or the e-form is hidden.
                if (!IsEFormMode || !(eForm?.FormVisible ?? false))
                {
                    if (viewVisualDocument.ActivePage == null || viewVisualDocument.ActivePage.Row == -1)
                        viewVisualDocument.RebuildReport();
                    else
                        viewVisualDocument.Rebuild(viewVisualDocument.ActivePage.Row);
                    viewVisualDocument.ResetCurrentCellFocus();
                }
            }
        }

        public virtual void OpenCellDictionary()
        {
            if (ReadOnly)
                return;
            if (IsEFormMode)
                eForm.OpenCellDictionary();
            else
                viewVisualDocument.CallActiveCellDictionary();
        }

        public virtual void AddTableRow()
        {
            if (ReadOnly)
                return;
            if (IsEFormMode)
                eForm.AddTableRow();
            else
                viewVisualDocument.CallAddTableRow();
        }

        public virtual void DeleteTableRow()
        {
            if (ReadOnly)
                return;
            if (IsEFormMode)
                eForm.DeleteTableRow();
            else
                viewVisualDocument.CallDeleteTableRow();
        }

        // The menu's edit_rec, sort_rec and copy_rec, as UCDocEdit has them.
        public void EditTableRow()
        {
        }

        public virtual void SortTableRows()
        {
            if (ReadOnly)
                return;
            if (IsEFormMode)
                eForm.SortTableRows();
            else
                viewVisualDocument.CallSortTableRows();
        }

        public virtual void CopyTableRow()
        {
            if (ReadOnly)
                return;
            if (IsEFormMode)
                eForm.CopyTableRows();
            else
                viewVisualDocument.CallCopyTableRow();
        }

        protected virtual void EnableNativeAutoInc(bool val)
        {
            foreach (MELVILIA.Document.MetaInfo.PropertyInfo property in visualDoc.Class.Properties)
            {
                if (property.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
                {
                    MELVILIA.Document.Data.IDocumentTable table = visualDoc.GetTable(property.Name);
                    if (table != null && table.HasAutoinc)
                        table.EnableNativeAutoinc = val;
                }
            }
        }

        /// <summary>
        /// A copy of the document into the period the user picks, opened in its own tab; a packet
        /// query's child is copied under its parent.
        /// </summary>
        public void copy_Execute(ToolBase tool)
        {
            if (RepManagerObject.CheckIsDPAPacketForm(FDocData.FCardData.FORM, PacketFormType.DpaRequest))
            {
                long idParent = (int)FDocData.FDocSendStt == 0 ? RepManagerObject.GetIDParentByCardCode(FDocData.FCardCode) : 0;
                long cardCode = FormSelPerPackedList.CopyChild(FDocData.FCardCode, idParent, FDocData.FCardData.PERDATE,
                                    (EPeriodType)FDocData.FCardData.PERTYPE, (DocMoveType)FDocData.FCardData.MOVETYPE, Client.Globals.CurrentFirm);
                if (cardCode > 0)
                {
                    ZDocumentImplData repData = RepManagerObject.OpenDocument(cardCode, false);
                    if (repData != null)
                        DocManager.OpenDocView(repData, _SubSystem);
                }
                return;
            }

            ZDocumentImplData docData = FormSelectCopyPeriod.CopyDocument(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE,
                FDocData.FCardCode);
            if (docData != null)
                UCDocMain2.OpenDocView(docData, EditParams != null ? (DocEditParams)EditParams.Clone() : null, _SubSystem);
        }
        #endregion
    }
}
