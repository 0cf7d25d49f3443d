using System;

namespace PayGUI.Wizards
{
    #region Параметры и методы для ZC-Wizards
    //--------------------------------------------------------------------------------
    // класс, для хранения параметров мастера. Таблица INITParams из INI.DBF 
    //--------------------------------------------------------------------------------
    [Serializable]
    public class WizardParams // 29-04-2010 
    {
        /// <summary>
        /// Backing table for all wizard settings; every value is held as text in VAL and converted
        /// on read by TYPE.
        /// </summary>
        private PayData.Params.INITPARAMSDataTable zrpParams;

        public PayData.Params.INITPARAMSDataTable ZrpParams
        {
            get { return this.zrpParams; }
            private set { this.zrpParams = value; }
        }

        public WizardParams()
        {
            this.zrpParams = new PayData.Params.INITPARAMSDataTable();
        }

        /// <summary>
        /// Возвращает параметр мастера по номеру
        /// </summary>
        /// <param name="num">Номер параметра</param>
        /// <returns>Параметр с типом соотвествия</returns>
		public object GetParam(int num)
        {
            // Linear scan returning the first row with a matching NUM; numbers are not checked for
            // uniqueness, so a duplicate number hides later rows.
            foreach (PayData.Params.INITPARAMSRow row in this.zrpParams.Rows)
            {
                if (row.NUM == num)
                {
                    return this.getParamByType(row);
                }
            }

            // Null means no row has this number, or the row's TYPE is outside 1 to 7.
            return null;
        }

        /// <summary>
        /// Возвращает параметр мастера по имени
        /// </summary>
        /// <param name="name">Имя параметра</param>
        /// <returns>Параметр с типом соотвествия</returns>
		public object GetParam(string name)
        {
            // Name comparison is ordinal and case-sensitive; the first match wins.
            foreach (PayData.Params.INITPARAMSRow row in this.zrpParams.Rows)
            {
                if (row.NAME == name)
                {
                    return this.getParamByType(row);
                }
            }

            return null;
        }

        /// <summary>
        /// Возвращает строку с параметром мастера
        /// </summary>
        /// <param name="name">Имя параметра</param>
        /// <returns>Строка с параметром </returns>
		public PayData.Params.INITPARAMSRow GetParamRow(string name)
        {
            foreach (PayData.Params.INITPARAMSRow row in this.ZrpParams.Rows)
            {
                if (row.NAME == name)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Добавляет новый параметр мастера
        /// </summary>
        /// <param name="num">Номер параметра</param>
        /// <param name="name">Имя параметра</param>
        /// <param name="type">Тип параметра</param> 
        /// <param name="value">Значение параметра</param>
		public void SetParam(int num, string name, short type, object value)
        {
            // Existing rows are found by name only, so num is used just when a new row is created
            // and an existing row keeps its old number.
            PayData.Params.INITPARAMSRow row = this.GetParamRow(name);

            if (row == null)
            {
                row = this.zrpParams.NewRow() as PayData.Params.INITPARAMSRow;

                row.NUM = num;
                row.NAME = name;
                row.TYPE = type;
                // Value is stored through ToString, so a null value throws here; decimal and date
                // text follows the current culture and must parse back the same way.
                row.VAL = value.ToString();
                row.Table.Rows.Add(row);
            }
            else
            {
                row.TYPE = type;
                row.VAL = value.ToString();
            }

            // AcceptChanges marks every row in the table unchanged, not only this one.
            row.Table.AcceptChanges();
        }

        /// <summary>
        /// Приводит тип параметра мастера
        /// </summary>
        /// <param name="row">Строка с параметром</param>
        /// <returns>Параметр с типом соотвествия</returns>
		private object getParamByType(PayData.Params.INITPARAMSRow row)
        {
            // If parsing throws, null is returned, the same as for an unknown type code.
            object val = null;

            try
            {
                // Type codes: 1 text, 2 int, 3 short, 4 bool, 5 double, 6 date, 7 decimal; bool
                // accepts only "True" or "False" in any case, as written by bool.ToString.
                switch (row.TYPE)
                {
                    case 1: val = row.VAL; break;
                    case 2: val = int.Parse(row.VAL); break;
                    case 3: val = short.Parse(row.VAL); break;
                    case 4: val = bool.Parse(row.VAL); break;
                    case 5: val = double.Parse(row.VAL); break;
                    case 6: val = DateTime.Parse(row.VAL); break;
                    case 7: val = decimal.Parse(row.VAL); break;
                    default: val = null; break;
                }
            }
            catch
            {
                val = null;
            }

            return val;
        }
    }
    #endregion

}
