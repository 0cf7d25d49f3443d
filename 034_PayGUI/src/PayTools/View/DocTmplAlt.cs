/*
 * A modal dialog edits the alternative values of one scheme row: a pay kind, begin and end dates,
 * a month-year period, a percent and a sum. EditAlt builds the form around the row and shows it.
 * On Load, FillForm copies the row into the controls, turning DBNull into 0 or DateTime.MinValue.
 * Only when the dialog returns OK does SaveForm write the controls back into the same row. The
 * chosen pay kind lives in three control Tags (number, code, type), which SetVo sets or clears
 * together and the Get* helpers read back.
 */
#region namespaces

using System;
using System.Windows.Forms;
using PayGUI.PayEnv;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

using PayInterface;
using PayInterface.Units;
using PayGUI.PayCalcPaper;
using PayInterface.Envr;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using static PayData.View;

#endregion

namespace PayGUI.PayTools.View
{
	/// <summary>
    /// Параметри схеми
    /// </summary>
    public partial class DocTmplAlt : FormZBase
    {
        #region private fields
   
       	/// <summary>
       	/// The row being edited; SaveForm writes straight into it, so the caller's row itself holds
       	/// the changes.
       	/// </summary>
       	private SCHEMERow _Scheme;
       	/// <summary>
       	/// Supplies column names, so the row can be indexed by name to test for and store DBNull.
       	/// </summary>
       	private SCHEMEDataTable _Table;

        #endregion

        #region constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        public DocTmplAlt(SCHEMERow scheme)
        {
            InitializeComponent();
            // Custom styling of the cancel button is applied only outside MDI interop mode.
            if (Globals.InteropMode != PrgInteropMode.MDI)
            {    
            	Common.UI.CustomControls.SetButtonsStyle(btCancel);
            }

            _Scheme = scheme;
            // With an 'as' cast, _Table is null if the row's table is not a SCHEMEDataTable.
            _Table = _Scheme.Table as SCHEMEDataTable;
            
            this.KeyDown += new KeyEventHandler(DocTmplAlt_KeyDown);	
            
			this.uteVoName.EditorButtonClick +=new EditorButtonEventHandler(uteVoName_EditorButtonClick);
        }
		/// <summary>
		/// Редактировать альтернативные настройки для работниа/организации по схеме оплаты
		/// </summary>
		/// <param name="scheme">Схема оплаты</param>
        public static bool EditAlt(SCHEMERow scheme)
        {
        	bool res = false;
        	// A null scheme returns false without showing any dialog.
        	if(scheme==null) return res;
        	
        	using (DocTmplAlt d = new DocTmplAlt(scheme))
        	{
        	// The cancel button and Escape both give Cancel, which leaves the row untouched; only
        	// OK saves.
        	if(d.ShowDialog() == DialogResult.OK)
        	{
        		// SaveForm runs inside the using block, before the form is disposed, so the
        		// control values can still be read.
        		d.SaveForm();
        		res = true;
        	}
        	}
        	
        	return res;
        } 
        #endregion
        
        #region methods
        
		private void DocTmplAlt_Load(object sender, EventArgs e)
		{
			FillForm();
		}
		//кнопки выбора и удаления вида оплаты
		private void uteVoName_EditorButtonClick(object sender, EditorButtonEventArgs e) 
        {       	
        	// The keys match the "show" and "del" editor buttons added to uteVoName in the
        	// designer.
        	switch (e.Button.Key) 
            {       			           	
		        case "show":
		            {
		            	// Both items are created, but only the one matching the current pay kind's
		            	// type gets its code. With NOTDEFINED, neither does.
		            	LicChargeItem licch = new LicChargeItem();
		            	LicDeducateItem licded = new LicDeducateItem();
		                
		                int voCode = GetVoCode();
		                
		                if(GetVoType() == VO_TYPE.CHARGE)
		                {
		                	licch.Cdvo = voCode;
		                }
		                else if(GetVoType() == VO_TYPE.DEDUCATE)
		                {
		                    licded.Cdvo = voCode;
		                }
		                using (VoChoice voForm = new VoChoice())
		                {
		           	 	// The chooser always opens with CHARGE, ChoiceItem.ALL and false, whatever
		           	 	// the current type is.
		           	 	voForm.Init(null, Params.Params.Param.CalcPeriod,
		           		            licch,licded,
		                            VO_TYPE.CHARGE,VoChoice.ChoiceItem.ALL,false);
		                if(voForm.ShowDialog() == DialogResult.OK)
		                {
		                // The chosen code is resolved through the current firm's pay-kind list,
		                // and the result fills all three Tags via SetVo.
		                VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) 
		                	                        as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
		                SetVo(vo.GetVo(voForm._CdVo));
		                }
		                }
		                break;
		            }
		        case "del":
		            {
		            	// Clearing the Tags makes SaveForm store DBNull for VO_NUM.
		            	SetVo(null);
		                break;
		            }
			}
       }
        /// <summary>
        /// Заполнить форму по настройкам
        /// </summary>
        private void FillForm() 
        {
            if (_Scheme==null)
                return;

            // Each nullable column is checked for DBNull before its typed property is read. A
            // missing value becomes 0 or MinValue, which the code below treats as empty.
            int voNum = _Scheme[_Table.VO_NUMColumn.ColumnName] == DBNull.Value ? 0 : 
            	        _Scheme.VO_NUM;
			DateTime dtBeg = _Scheme[_Table.DT_BEGColumn.ColumnName]== DBNull.Value ? DateTime.MinValue :
			                 _Scheme.DT_BEG;
			DateTime dtEnd = _Scheme[_Table.DT_ENDColumn.ColumnName]== DBNull.Value ? DateTime.MinValue :
			                 _Scheme.DT_END;
			DateTime rp   = _Scheme[_Table.DT_RPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue :
			                _Scheme.DT_RP;
			double rperc =  _Scheme[_Table.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 :
			                _Scheme.RPERCENT;
			double rsum =   _Scheme[_Table.RSUMColumn.ColumnName] == DBNull.Value ? 0 :
			                _Scheme.RSUM;
            
			// The stored value is a pay-kind number, so lookup here is by number, while the
			// chooser above returns a code.
			if(voNum!=0)
			{
			    VoList vo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) 
			                	                        as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
				SetVo(vo.GetVoByNum(voNum));
			}
			// An empty date leaves the masked box blank rather than showing MinValue.
			if(dtBeg != DateTime.MinValue) mtbDateBeg.Text = dtBeg.ToShortDateString();
			if(dtEnd != DateTime.MinValue) mtbDateEnd.Text = dtEnd.ToShortDateString();
			// MinValue gives an empty string, so an unset period shows nothing.
			mtbPeriod.Text = ToMonthYear(rp);
			// NumericUpDown rejects a Value outside Minimum..Maximum. Here that is 0..100 for
			// nudPerc (designer defaults) and 0..1000000000 for nudSum.
			nudPerc.Value = (decimal) rperc;
			nudSum.Value = (decimal) rsum;
		}
        /// <summary>
        /// Сохранить форму 
        /// </summary>
        private void SaveForm()
        {
        	//вид оплаты
			if (uteVoStr.Tag == null) 
                _Scheme[_Table.VO_NUMColumn.ColumnName] = DBNull.Value;
			else 
	        {
		        // The Tag holds vo.Num as set by SetVo; 0 is also stored as DBNull.
		        int voNum = Convert.ToInt32(uteVoStr.Tag);
		       
		        if(voNum == 0) // Не указан вид оплаты
		        	_Scheme[_Table.VO_NUMColumn.ColumnName] = DBNull.Value;
		        else
		            _Scheme[_Table.VO_NUMColumn.ColumnName] = voNum;   
        	}
			//дата начала
		    if (Env.Instance().Utils.IsEmptyPeriod(mtbDateBeg))
                _Scheme[_Table.DT_BEGColumn.ColumnName] = DBNull.Value;
            else
                _Scheme[_Table.DT_BEGColumn.ColumnName] = Env.Instance().Utils.GetPeriod(mtbDateBeg);
            //дата окончания
            if (Env.Instance().Utils.IsEmptyPeriod(mtbDateEnd))
                _Scheme[_Table.DT_ENDColumn.ColumnName] = DBNull.Value;
            else
                _Scheme[_Table.DT_ENDColumn.ColumnName] = Env.Instance().Utils.GetPeriod(mtbDateEnd);
            //ремонтный период
            DateTime rp = FromMonthYear(mtbPeriod.Text);
            // FromMonthYear returns MinValue for empty or unparsable text, and that case is stored
            // as DBNull.
            if(rp == DateTime.MinValue)
            	_Scheme[_Table.DT_RPColumn.ColumnName] = DBNull.Value;
            else
            	_Scheme[_Table.DT_RPColumn.ColumnName] = rp;
            //ремонтный процент
            _Scheme[_Table.RPERCENTColumn.ColumnName] = Convert.ToDouble(nudPerc.Value);
            //ремонтная сумма
           _Scheme[_Table.RSUMColumn.ColumnName] = Convert.ToDouble(nudSum.Value);
            //изменения сделаны в интерфейсе
           if(_Scheme.ISCHANGE==0)
           {
            	 // Only a zero ISCHANGE is raised to 2; any other nonzero value is kept.
            	 _Scheme.ISCHANGE=2;
           }
        } 
        
        /// <summary>
        /// Перевод периода в строку
        /// </summary>
        private string ToMonthYear(DateTime period) 
        {
            // MinValue yields an empty string.
            string res = string.Empty;
            if (period != DateTime.MinValue) 
            {
                int month = period.Month;
                // The month is padded to two digits. For example, March 2024 becomes "03" and then
                // "03.2024".
                res = (month < 10) ? "0" + month.ToString() : month.ToString();
                res += "." + period.Year.ToString();
            }
            return res;
        }

        /// <summary>
        /// Перевод из строки формата "MM.YYYY"  в дату
        /// </summary>
        ///<param name="period">месяц и год</param>
        ///<returns>дата</returns> 
        private DateTime FromMonthYear(string period) 
        {
            // MinValue is the result for every rejected input.
            DateTime res = DateTime.MinValue;
            //  строка не пустая
            if (period.Trim() != ".")
            {
                // Non-numeric parts make int.Parse throw; the empty catch swallows it and MinValue
                // is returned.
                try
                {
                    // Example: "03.2024" gives pos 2, month "03" as 3 and year "2024", so the
                    // result is 1 March 2024. "13.2024" fails the range check and stays MinValue.
                    int pos = period.IndexOf('.');
                    if (pos == -1) // не найден разделитель "."
                        return res;

                    string month = period.Substring(0, pos);
                    string year = period.Substring(pos + 1, period.Length - pos - 1);
                    int monthNumber = int.Parse(month);
                    int yearNumber = int.Parse(year);
                    // Year 0 is rejected here. Other years outside 1..9999 make the DateTime
                    // constructor throw, which the catch absorbs.
                    if ((monthNumber <=12)&& (monthNumber>=1) && yearNumber != 0)
                        res = new DateTime(yearNumber, monthNumber, 1);
                    
                }catch{}
            }
            return res;
        }
       	/// <summary>
        /// Установка вида оплаты
        /// </summary>
        /// <param name="vo">Вид оплаты</param>
        private void SetVo(VoItem vo)
        {
            // With null, all three Tags are cleared, so GetVoType, GetVoCode and GetVoNum fall
            // back to their defaults.
            if (vo == null) 
            {
                uteVoStr.Text = string.Empty;
                uteVoName.Text = string.Empty;
                uteVoStr.Tag = null;
                uteVoName.Tag = null;
                ulVo.Tag=null;

            } 
            else 
            {
                uteVoStr.Text = vo.Charcode;
                uteVoName.Text = vo.Name;
                // The number, code and type are kept in separate Tags: number for saving, code for
                // the chooser, type for GetVoType.
                uteVoStr.Tag = vo.Num;
                uteVoName.Tag = vo.Code;
                ulVo.Tag = vo.Vo_type;
            }
        }
        /// <summary>
        /// Получить тип вида оплаты
        /// </summary>
        /// <returns>тип вида оплаты</returns>
        private VO_TYPE GetVoType()
        {
            // NOTDEFINED is returned when no pay kind is set.
            VO_TYPE res = VO_TYPE.NOTDEFINED;
            if(ulVo.Tag != null)
            {
                // This unboxing cast assumes the Tag holds a VO_TYPE, which SetVo is the only
                // shown writer of.
                res = (VO_TYPE) ulVo.Tag;
            }
            return res;
        }
      /// <summary>
      /// Получить код вида оплаты
       /// </summary>
        /// <returns>код вида оплаты</returns>
      private int GetVoCode()
      {   
      	  // 0 means no pay kind is selected.
      	  int res = 0;
          if(uteVoName.Tag != null) 
          {
            res = Convert.ToInt32(uteVoName.Tag);
          }
          return res;
       }
      /// <summary>
      /// Получить номер вида оплаты
       /// </summary>
        /// <returns>номер вида оплаты</returns>
      private int GetVoNum()
      {       	
      	// Like GetVoCode, but reads the number kept in uteVoStr.Tag.
      	int res = 0;
          if(uteVoStr.Tag != null) 
          {
            res = Convert.ToInt32(uteVoStr.Tag);
          }
      	return res;
      }
      
      private void DocTmplAlt_KeyDown(object sender, KeyEventArgs e)
        {
        	// Escape closes the form with Cancel, so EditAlt skips SaveForm.
        	if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion
	}
}
