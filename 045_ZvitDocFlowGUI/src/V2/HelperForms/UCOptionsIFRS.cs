/*
 * An option set lists document processing states, and the checked item's integer value is read
 * back as IFRSDocStates and turned into INTRASH, SENDSTT and STATUS conditions. DataBind fills the
 * items only when RstType is REQUIRED; otherwise the single Default Item from InitializeComponent
 * remains. The checked value is saved and restored under the VAL key. IsIntrash reads the same
 * value to tell whether the trash state is selected.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCOptionsIFRS : UCSettingsBase
    {
        /// <summary>
        /// These values match the DataValue integers given to the option items in DataBind. Only 0,
        /// 1, 3, 4, 5 and 18 are offered there, but any integer restored from settings is cast to
        /// this enum as well.
        /// </summary>
        private enum IFRSDocStates
        {
            AllExceptTrash = 0,
            Prepared = 1,
            PreparedDraft = 2,
            PreparedImported = 3,
            PreparedErroneous = 4,
            PreparedVerified = 5,
            SetForSign = 6,
            SignBuh = 7,
            SignDir = 8,
            SignEmployee = 9,
            SignStamp = 10,
            SignedResp = 11,
            Send = 12,
            Delivered = 13,
            HasKvt2 = 14,
            HasKvt3 = 15,
            Accepted = 16,
            NotAccepted = 17,
            InTrash = 18
            
        };

        public UCOptionsIFRS()
        {
            InitializeComponent();
        }

        #region Implementation of UCSettingsBase
        public override void DataBind()
        {
            // For REQUIRED the list is rebuilt with six states. Their integer values must stay
            // equal to the IFRSDocStates members and to the 18 tested by IsIntrash.
            if (RstType == GalsaRixTypes.REQUIRED)
            {
                uosStates.Items.Clear();
                uosStates.Items.Add(0, "Всі");
                uosStates.Items.Add(1, "Готується");
                uosStates.Items.Add(3, "Імпортований");
                uosStates.Items.Add(4, "Помилковий");
                uosStates.Items.Add(5, "Вірний");
                uosStates.Items.Add(18, "Корзина");

                uosStates.CreationFilter = new UOSCreationFilter(new[] { 1, 3, 4, 5 });
                // Height grows with the item count, so six items give six times DPIUtil.RD(24).
                Height = DPIUtil.RD(24) * uosStates.Items.Count;
                // A fresh bind starts at value 0, which matches no switch case and so produces
                // INTRASH 0 and no STATUS condition.
                uosStates.CheckedIndex = 0;
                uosStates.ItemSpacingVertical = 5;
            }
        }
        
        protected override List<Condition>  PrepareOwnConditions()
        {

            ZvitInterface.DocSendStt    srt = ZvitInterface.DocSendStt._NOT_DEFINED;
            ZvitInterface.DocStatus     dst = ZvitInterface.DocStatus._NOT_DEFINED, dst2 = ZvitInterface.DocStatus._NOT_DEFINED;
            bool                        isInTrash = false;
            
            // When there is no checked item, or its value is null or DBNull, the method returns
            // null rather than an empty list.
            if (uosStates.CheckedItem?.DataValue == null || uosStates.CheckedItem?.DataValue == DBNull.Value)
                return null;
            
            // A value outside the switch cases, such as 0, leaves srt, dst and dst2 at
            // _NOT_DEFINED and isInTrash false.
            IFRSDocStates state = (IFRSDocStates)Convert.ToInt32(uosStates.CheckedItem.DataValue);
            switch (state)
            {
                case IFRSDocStates.Prepared:
                    srt = ZvitInterface.DocSendStt.CREATION;
                    break;
                // A draft matches two statuses, so dst2 is set and the STATUS condition below
                // becomes IN_ARRAY of DRAFT and VERIFIED_DRAFT.
                case IFRSDocStates.PreparedDraft:
                    srt = ZvitInterface.DocSendStt.CREATION;
                    dst = ZvitInterface.DocStatus.DRAFT;
                    dst2 = ZvitInterface.DocStatus.VERIFIED_DRAFT;
                    break;
                case IFRSDocStates.PreparedImported:
                    srt = ZvitInterface.DocSendStt.CREATION;
                    dst = ZvitInterface.DocStatus.IMPORT;
                    break;
                case IFRSDocStates.PreparedErroneous:
                    srt = ZvitInterface.DocSendStt.CREATION;
                    dst = ZvitInterface.DocStatus.ERRONEOUS;
                    break;
                case IFRSDocStates.PreparedVerified:
                    srt = ZvitInterface.DocSendStt.CREATION;
                    dst = ZvitInterface.DocStatus.VERIFIED;
                    break;
                case IFRSDocStates.SetForSign:
                    srt = ZvitInterface.DocSendStt.FOR_SIGN;
                    break;
                case IFRSDocStates.SignBuh:
                    srt = ZvitInterface.DocSendStt.BUH_SIGN;
                    break;
                case IFRSDocStates.SignDir:
                    srt = ZvitInterface.DocSendStt.DIR_SIGN;
                    break;
                case IFRSDocStates.SignEmployee:
                    srt = ZvitInterface.DocSendStt.EMPLOYEE_SIGN;
                    break;
                case IFRSDocStates.SignStamp:
                    srt = ZvitInterface.DocSendStt.STAMP_SIGN;
                    break;
                case IFRSDocStates.SignedResp:
                    srt = ZvitInterface.DocSendStt.RESP_SIGN;
                    break;
                case IFRSDocStates.Send:
                    srt = ZvitInterface.DocSendStt.SEND;
                    break;
                case IFRSDocStates.Delivered:
                    srt = ZvitInterface.DocSendStt.DELIVERED;
                    break;
                case IFRSDocStates.HasKvt2:
                    srt = ZvitInterface.DocSendStt.KVT2;
                    break;
                case IFRSDocStates.HasKvt3:
                    srt = ZvitInterface.DocSendStt.KVT3;
                    break;
                case IFRSDocStates.Accepted:
                    srt = ZvitInterface.DocSendStt.ACCEPT;
                    break;
                case IFRSDocStates.NotAccepted:
                    srt = ZvitInterface.DocSendStt.ERR_PROC_IIT;
                    break;
                // The trash state sets only the flag, so srt and dst stay _NOT_DEFINED.
                case IFRSDocStates.InTrash:
                    isInTrash = true;
                    break;
            }
			
			// Init conditions
			List<Condition> tmpConditions = new List<Condition>();
			
			// IsInTrash
			tmpConditions.Add(
				new Condition
				{
					Name = "INTRASH",
					DataType = typeof(short),
					Type = ConditionType.EQ,
					Value = isInTrash ? 1 : 0,
					ApplyForSubqueies = true
				}
			);
			
			// SendSTT
			if ((short) srt != short.MaxValue)
				tmpConditions.Add(
					new Condition
					{
						Name = "SENDSTT",
						DataType = typeof(short),
						Type = ConditionType.EQ,
						Value = (int)srt,
						ApplyForSubqueies = true
					}
				);
			
			// Primary document status
			if (dst != ZvitInterface.DocStatus._NOT_DEFINED)
				if (dst2 == ZvitInterface.DocStatus._NOT_DEFINED)
					tmpConditions.Add(
						new Condition
						{
							Name = "STATUS",
							DataType = typeof(short),
							Type = ConditionType.EQ,
							Value = (int) dst,
							ApplyForSubqueies = true
						}
					);
				else
					tmpConditions.Add(
						new Condition
						{
							Name = "STATUS",
							DataType = typeof(short),
							Type = ConditionType.IN_ARRAY,
							Value = new List<int>{(int)dst, (int)dst2},
							ApplyForSubqueies = true
						}
					);
			
           // The list always starts with INTRASH, which is 1 for the trash state and 0 otherwise.
           // SENDSTT is added only when srt cast to short differs from short.MaxValue, and STATUS
           // only when dst is defined. Example: value 3 gives INTRASH 0, SENDSTT CREATION and
           // STATUS EQ IMPORT.
           return tmpConditions;
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // The option set's current value is stored as text under VAL, the key that
            // RestoreOwnPartOfConditions reads.
            AddParam(cfg, "VAL", uosStates.Value.ToString());
        }
        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            string val = GetParam(cfg, "VAL");
            // When GetParam gives null the current selection is kept. A stored text that is not an
            // integer makes Convert.ToInt32 throw.
            if (val != null)
                uosStates.Value = Convert.ToInt32(val);
        }
        #endregion

        /// <summary>
        /// Отримати чи редактор призначений для вибірки про видаленні документи
        /// </summary>
        public bool IsIntrash => Convert.ToInt32(uosStates.Value) == 18;
    }
}
