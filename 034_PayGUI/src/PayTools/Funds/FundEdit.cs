/*
 * FundEdit works on a typed funds table that it holds in a settable property, and every lookup
 * scans the rows one by one: by CODE or NUM, by CHARCODE, or a name by code. It also produces
 * values not yet present in the table: the next code as maximum plus one, a free three-character
 * charcode, and default or copy names. The two name generators ignore rows whose ISCHANGE is 3.
 * AddFundRec appends a row through a BindingSource and then accepts changes on the whole table.
 * CheckFundCalc is the only method that goes outside the table, asking the current environment's
 * provider for an IPayFunds service.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using PayInterface;

namespace PayGUI.PayTools.Funds
{
    public class FundEdit
    {
        public PayData.Funds.FUNDSDataTable ZrpFunds
        {
            get { return zrpFunds; }
            set { zrpFunds = value; }
        }
        /// <summary>
        /// Every method reads this table, so assigning a new one through ZrpFunds redirects all
        /// later lookups and generators.
        /// </summary>
        private PayData.Funds.FUNDSDataTable zrpFunds;


        public FundEdit(PayData.Funds.FUNDSDataTable funds)
        {
            zrpFunds = funds;
        }
       
        /// <summary>
        /// The num flag chooses which column is compared: true matches NUM, false matches CODE.
        /// Returns the first matching row, or null when none matches.
        /// </summary>
        public PayData.Funds.FUNDSRow GetFund(int code, bool num)
        {
            PayData.Funds.FUNDSRow fund = null;

            foreach (PayData.Funds.FUNDSRow row in zrpFunds.Rows)
            {
                long value;
                if (num) value = row.NUM; else value = row.CODE;
                if (value == code)
                {
                    fund = row;
                    break;
                }
            }

            return fund;
        }

        /// <summary>
        /// Returns the first row whose CHARCODE equals charcode exactly, or null if there is none.
        /// </summary>
        public PayData.Funds.FUNDSRow GetFund(string charcode)
        {
            PayData.Funds.FUNDSRow fund = null;

            foreach (PayData.Funds.FUNDSRow row in zrpFunds.Rows)
            {
                if (row.CHARCODE == charcode) { fund = row; break; }
            }

            return fund;
        }
        public bool CheckFundCalc(long firm, int code)
        {
            // The service is looked up again on every call, and the firm and code are passed
            // straight to it.
            IPayFunds funds = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayFunds)) as IPayFunds;
            return funds.ChkFundCalc(firm, code);
        }

        public void AddFundRec(BindingSource bind, int code, string charcode, string name, int method, int cm_sys, short param1, short param2, short typeposting, short useclass8, DateTime dtbeg, DateTime dtend, short ischange)
        {           
            // A code of -1 makes the call do nothing, so no row is added.
            if (code != -1)
            {
                PayData.Funds.FUNDSRow row = (bind.AddNew() as DataRowView).Row as PayData.Funds.FUNDSRow;
                row.CODE = code;
                // NUM is always set to 0 for new rows, whatever the caller supplies.
                row.NUM = 0;
                row.CHARCODE = charcode;
                row.NAME = name;
                row.METHOD = method;
                row.CM_SYS = cm_sys;
                row.PARAM1 = param1;
                row.PARAM2 = param2;
                row.TYPEPOSTING = typeposting;
                row.USECLASS8 = useclass8;
                row.DT_BEG = dtbeg;
                row.DT_END = dtend;
                row.ISCHANGE = ischange;
                row.Table.Rows.Add(row);
                // AcceptChanges marks every row in the table unchanged, including rows edited
                // earlier, not just the new one.
                row.Table.AcceptChanges();
            }
        }
        /// <summary>
        /// Tries three-character candidates in order until one matches no row's CHARCODE. First it
        /// tries the first three characters. For n from 1 to 9 it tries two characters plus n, for
        /// n from 10 to 99 one character plus n, and for n from 100 to 999 n alone. Past 999 it
        /// returns an empty string. Example: for "ABCD" with "ABC" and "AB1" taken, the result is
        /// "AB2".
        /// </summary>
        public string GetCharcode(string ccode)
        {
            int n = 0;
            string tccode = string.Empty;

            string temp = ccode;
            // Null or short input is replaced so that the Substring calls below cannot go out of
            // range.
            if (string.IsNullOrEmpty(temp) || temp.Length < 3)
            {
                temp = "???";
            }

            while (string.IsNullOrEmpty(tccode))
            {
                bool s = false;

                string s1;

                if (n == 0)
                {
                    s1 = temp.Substring(0, 3);
                }
                else
                {
                    if (n > 0 && n < 10)
                    {
                        s1 = temp.Substring(0, 2) + n.ToString();
                    }
                    else
                    {
                        if (n >= 10 && n < 100)
                        {
                            s1 = temp.Substring(0, 1) + n.ToString();
                        }
                        else
                        {
                            if (n >= 100 && n < 1000)
                            {
                                s1 = n.ToString();
                            }
                            else
                            {
                                // All 1000 candidates are used, so the loop stops and tccode stays
                                // empty.
                                break;
                            }
                        }
                    }
                }

                foreach (var r in zrpFunds.Rows)
                {
                    if (((PayData.Funds.FUNDSRow)r).CHARCODE == s1)
                    {
                        s = true;
                        break;
                    }
                }

                if (!s)
                    tccode = s1;

                ++n;


            }

            return tccode;

        }

        /// <summary>
        /// Numbering starts at 1 and stops at the first unused number. For example, if names 1 and
        /// 2 exist, it returns the name with 3. Rows with ISCHANGE 3 do not block a name.
        /// </summary>
        public string MakeAddName()
        {
            string sname = string.Empty;
            int n = 1;
            bool find;
            do
            {
                find = false;
                sname = "Найменування фонду " + n.ToString();
                foreach (PayData.Funds.FUNDSRow r in zrpFunds.Rows)
                {
                    if (r.NAME == sname && r.ISCHANGE != 3)
                    {
                        find = true;
                        break;
                    }
                }
                ++n;
            } while (find);

            return sname;
        }

        /// <summary>
        /// Tries the plain copy prefix first, then numbered prefixes from 1 upward, until the name
        /// is not used by any row whose ISCHANGE is not 3.
        /// </summary>
        public string MakeCopyName(string pCalcName)
        {
            string sname = string.Empty;
            int n = 0;
            bool find;
            do
            {
                find = false;
                if (n == 0)
                {
                    sname = "{Копія} " + pCalcName;
                }
                else
                {
                    sname = "{Копія~" + n.ToString() + "} " + pCalcName;
                }
                foreach (PayData.Funds.FUNDSRow r in zrpFunds.Rows)
                {
                    if (r.NAME == sname && r.ISCHANGE != 3)
                    {
                        find = true;
                        break;
                    }
                }
                ++n;
            } while (find);
            return sname;
        }

        /// <summary>
        /// Takes the largest CODE plus one. An empty table, or one with only negative codes, gives
        /// 1.
        /// </summary>
        public int GetCode()
        {
            int code = 0;
            foreach (PayData.Funds.FUNDSRow row in zrpFunds.Rows)
            {
                if (code < row.CODE) code = row.CODE;
            }
            code++;
            return code;
        }
        /// <summary>
        /// Returns an empty string when no row has this CODE.
        /// </summary>
        public string GetNameByCode(int code)
        {
            string name = string.Empty;
            PayData.Funds.FUNDSRow row = GetFund(code, false);
            if (row != null) name = row.NAME;
            return name;
        }
        /// <summary>
        /// Returns true when no row uses charcode, which means it is free. An empty table always
        /// gives true.
        /// </summary>
        public bool CheckCharcode(string charcode)
        {
            bool ret = true;
            foreach (PayData.Funds.FUNDSRow row in zrpFunds.Rows)
            {
                if (row.CHARCODE == charcode) { ret = false; break; }
            }
            return ret;
        }
    }
}
