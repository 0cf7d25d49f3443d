/*
 * Wizard page that takes the month and year the system starts being used and, outside the
 * _INITFIRM wizard type, which existing records to delete. Execute first stores the chosen period
 * through SaveParams and makes sure the current firm exists. It then walks the wizard's parameter
 * rows and applies parameter 1 (profile), parameter 2 (branch) and parameter 3 (start period). For
 * the branch it clears handbooks according to the checkboxes, then FillBranch inserts department
 * and post rows from zrpbranch.xml. It ends with SetParams and HideReports, and returns false only
 * when the firm cannot be created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using PayInterface;
using PayData;
using static PayData.LicSchet;
using System.Data;
using MELVILIA.Config;
using PayGUI.PayTools.Params;
using PayGUI.Properties;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

namespace PayGUI.Wizards.Init
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class InitFirm2 : UserControl, IParamsProvider
    {
        /// <summary> 
        /// index параметров для Wizard-а:
        /// 0 - номер параметра
        /// 1 - код параметра
        /// </summary>
        string[,] param_meta = { { 3.ToString(), "beginexp" } };
        /// <summary>
        /// Same XML file that InitFirm1 lists branch entries from; FillBranch reads the chosen
        /// entry's rows from it.
        /// </summary>
        string xmlFileName = "zrpbranch.xml";
        /// <summary>
        /// Table names handed to IZrpInit; department rows are matched by IDORG, post rows by FIRM.
        /// </summary>
        string tab_branch = "HBDEPART";
        string tab_post = "ZRPHBPOST";

        WizardItemArgs _args;

        #region component
        public InitFirm2(WizardItemArgs args)
        {
            InitializeComponent();
            _args = args;
        }
        #endregion

        #region IParamsProvider Members

        /// <summary>
        /// Выполнение копонента wizard
        /// </summary>
        /// <param name="Params"></param>
        /// <returns></returns>
        public bool Execute(WizardParams Params)
        {
            // Called first so parameter 3 holds this page's period before the loop below reads it.
            SaveParams(Params);

            IZrpInit zrp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            // The firm record is created only when missing; a failed InitFirm shows an error and
            // stops Execute before any parameter is applied.
            if (!zrp.ExistFirm(ZvitClientInterface.Client.Globals.CurrentFirm))
            {
                if (!zrp.InitFirm(ZvitClientInterface.Client.Globals.CurrentFirm))
                {
                    ZvitClientInterface.MsgBox.Show(Resources.ErrorCreateFirm,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }

            // Rows are handled in the table's order; a NUM other than 1, 2 or 3 is skipped, and
            // each case does nothing when its parameter value is null.
            foreach (var r in Params.ZrpParams.Rows)
            {
                var _row = r as PayData.Params.INITPARAMSRow;
                object _p = null;
                switch (_row.NUM)
                {
                    case 1: // profil - отраслевой профиль  
                        _p = Params.GetParam(1);
                        if (_p != null)
                        {
                            // The stored value is parsed as a short, so a non-numeric value throws
                            // here.
                            PayTools.Params.Params.Param.Profil = short.Parse(_p.ToString());
                        }
                        break;

                    case 2:  // branch - очистить справочники

                        _p = Params.GetParam(2);
                        if (_p != null)
                        {
                            // When any worker history exists the user must confirm; answering No
                            // leaves history and handbook 250 untouched, while the part and post
                            // clearing and FillBranch below still run.
                            if(cbLicSchet.Checked == true)
                            {
                                // проверка на наличие работников с историей: без подтверждения пользователя данные не удаляем
                                IPayLicSchets person = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                                LICHISTORYDataTable ht = person.GetLicHistory(ZvitClientInterface.Client.Globals.CurrentFirm);
                                // The first row's CNT is taken as the history count; an empty
                                // table counts as no history.
                                DataRow r_ht = ht.Rows.Count > 0?ht.Rows[0]:null;
                                if (r_ht != null && Convert.ToInt32(r_ht["CNT"]) != 0)
                                {
                                    if (ZvitClientInterface.MsgBox.Show("Працівники мають історію!\nВся історія разом з працівниками буде вилучена\nбез можливості відновлення. Продовжити?",
                                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        person.DelLicHistory(ZvitClientInterface.Client.Globals.CurrentFirm);
                                        PayEnv.Env.Instance().Handbooks.ClearHB(250);
                                    }
                                }
                                else PayEnv.Env.Instance().Handbooks.ClearHB(250);
                            }
                            else PayEnv.Env.Instance().Handbooks.ClearTabCalc();

                            if(cbPart.Checked == true)
                                PayEnv.Env.Instance().Handbooks.ClearHB(219);

                            if(cbPost.Checked == true)
                                PayEnv.Env.Instance().Handbooks.ClearHB(418);

                            // The unboxing cast needs GetParam(2) to return a boxed int, else it
                            // throws InvalidCastException; the branch rows are inserted only after
                            // the clearing above.
                            FillBranch((int)_p);
                        }
                        break;

                    case 3: //smonth, syear - месяц,год начала эксплуатации    

                        _p = Params.GetParam(3);
                        if (_p != null)
                        {
                            // Likewise this cast needs GetParam(3) to return a DateTime.
                            DateTime _period = (DateTime)_p;
                            OrgParams _params = PayTools.Params.Params.Param;
                            // Both dates keep year, month and day with a zero time; since
                            // SaveParams always builds day 1, both fall on the first of the month.
                            _params.StartExp = new DateTime(_period.Year, _period.Month, _period.Day);
                            _params.CalcPeriod = new DateTime(_period.Year, _period.Month, _period.Day);
                            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).AddExpDate(ZvitClientInterface.Client.Globals.CurrentFirm,
                                _params.StartExp, DateTime.Now);
                        }
                        break;
                }
            }
            // Runs once after the loop, after every change made above to
            // PayTools.Params.Params.Param.
            PayTools.Params.Params.SetParams();
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).HideReports();
            return true;
        }

        /// <summary>
        /// Заполнение выходных параметров Wizard-а
        /// </summary>
        /// <param name="Params">параметры wizard-a</param>
        public void SaveParams(WizardParams Params)
        {
            // With no month selected nothing is stored for parameter 3.
            if (cbMonth.SelectedIndex < 0) return;
            // SelectedIndex is zero-based and months start at 1, so index 2 with year Y gives day
            // 1 of month 3 of Y, stored as a short date string with 6 as the third SetParam
            // argument.
            DateTime _date = new DateTime((int)nudYear.Value, cbMonth.SelectedIndex + 1, 1);
            Params.SetParam(int.Parse(param_meta[0, 0]), param_meta[0, 1], 6,
                _date.ToShortDateString());
        }

        #endregion

        #region event

        private void InitFirm2_Load(object sender, EventArgs e)
        {
            cbMonth.Items.Clear();
            for (int i = 0; i < Period.MON_PER_NM.Length; i++)
                cbMonth.Items.Add(Period.MON_PER_NM[i]);

            // Defaults to the current month and year; nudYear accepts only 2000 to 3000, as set in
            // the designer.
            cbMonth.SelectedIndex = DateTime.Now.Month - 1;
            nudYear.Value = DateTime.Now.Year;

            // For _INITFIRM the cleanup checkboxes and warning are hidden, so Execute never
            // deletes workers, departments or posts there.
            if(_args.wtype == WizardType._INITFIRM)
            {
                cbLicSchet.Visible = false;
                cbPart.Visible = false;
                cbPost.Visible = false;
                ulbWarning.Visible = false;
            }

        }
        #endregion

        #region private method

        /// <summary>
        /// Applies only the branch node whose id equals id_branch. For its departments and posts
        /// children it first deletes the firm's existing rows when the matching checkbox is set,
        /// then inserts each named row not already present. Nothing happens if the file is missing
        /// or no id matches.
        /// </summary>
        void FillBranch(int id_branch)
        {
            string path_cfg = "\\config\\";
            XmlDocument xml = new XmlDocument();
            string fullfilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + path_cfg, xmlFileName);
            if (File.Exists(fullfilename))
            {
                XmlUtils.Load(xml, fullfilename);
                XmlNodeList listOTR = xml.SelectNodes("//branch");
                foreach (XmlNode node in listOTR)
                {
                    // Each branch node needs an integer id attribute, or int.Parse throws before a
                    // match is found.
                    if (int.Parse(node.Attributes["id"].Value) == id_branch)
                    {
                        string num = string.Empty;
                        string name = string.Empty;
                        string num_schet = string.Empty;
                        // One dictionary serves every delete, lookup and insert, so it is cleared
                        // before each use.
                        Dictionary<string, string> where = new Dictionary<string, string>();

                        IZrpInit zrp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
                        DataTable sprPlan = PayGUI.PayTools.HandBook.HandBookEdit.GetSpr(435);

                        foreach (XmlNode tabs in node.ChildNodes)
                        {
                            //подразделения
                            if (tabs.Name == "departments")
                            {

                                where.Clear();
                                where.Add("IDORG", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                // With cbPart checked, all department rows of the current firm go
                                // before the template rows are inserted.
                                if (cbPart.Checked == true)
                                    zrp.DeleteHB(tab_branch, where);

                                foreach (XmlNode nodeRow in tabs.ChildNodes)
                                {
                                    // num, name and num_schet live outside the loop, so a row
                                    // lacking an attribute keeps the value read for an earlier
                                    // row, even one from departments when reading posts.
                                    if (nodeRow.Attributes["num"] != null)
                                    {
                                        num = nodeRow.Attributes["num"].Value;
                                    }
                                    if (nodeRow.Attributes["name"] != null)
                                    {
                                        name = nodeRow.Attributes["name"].Value;
                                    }
                                    if (nodeRow.Attributes["schet"] != null)
                                    {
                                        num_schet = nodeRow.Attributes["schet"].Value;
                                    }
                                    // Rows without a name are skipped; apostrophes in names and
                                    // numbers become backticks for both lookup and insert.
                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        where.Clear();
                                        where.Add("IDORG", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                        where.Add("NAME", name.Replace('\'','`'));

                                        // A department with the same firm and name is not inserted
                                        // again, so a rerun adds no duplicates.
                                        if (!zrp.ExistValue(tab_branch, where))
                                        {
                                            string code_schet = num_schet;
                                            // Example: schet 361 with a plan row for this firm
                                            // whose NUM is 361 stores that row's CODE; with no
                                            // such row 361 itself is stored; with an empty schet
                                            // or no plan table 0 is stored.
                                            if (!string.IsNullOrEmpty(num_schet) && sprPlan != null)
                                            {
                                                foreach (DataRow rpl in sprPlan.Rows)
                                                {
                                                    if (rpl["FIRM"].ToString() == ZvitClientInterface.Client.Globals.CurrentFirm.ToString() && rpl["NUM"].ToString() == num_schet)
                                                    {
                                                        code_schet = rpl["CODE"].ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                            else code_schet = "0";

                                            where.Clear();
                                            where.Add("IDORG", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                            where.Add("NUM", num.Replace('\'','`'));
                                            where.Add("NAME", name.Replace('\'','`'));
                                            where.Add("SCHET", code_schet);
                                            zrp.InsertHB(tab_branch, where);
                                        }
                                    }
                                }
                            }

                            //должности
                            if (tabs.Name == "posts")
                            {
                                where.Clear();
                                where.Add("FIRM", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                // With cbPost checked, all posts of the current firm are deleted
                                // first.
                                if (cbPost.Checked == true)
                                    zrp.DeleteHB(tab_post, where);

                                foreach (XmlNode nodeRow in tabs.ChildNodes)
                                {
                                    if (nodeRow.Attributes["num"] != null)
                                    {
                                        num = nodeRow.Attributes["num"].Value;
                                    }
                                    if (nodeRow.Attributes["name"] != null)
                                    {
                                        name = nodeRow.Attributes["name"].Value;
                                    }

                                    if (!string.IsNullOrEmpty(name))
                                    {
                                        where.Clear();
                                        where.Add("FIRM", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                        where.Add("NAME", name.Replace('\'','`'));
                                        // As with departments, a post whose firm and name already
                                        // exist is skipped.
                                        if (!zrp.ExistValue(tab_post, where))
                                        {
                                            where.Clear();
                                            where.Add("FIRM", ZvitClientInterface.Client.Globals.CurrentFirm.ToString());
                                            where.Add("NUM", num.Replace('\'','`'));
                                            where.Add("NAME", name.Replace('\'','`'));
                                            zrp.InsertHB(tab_post, where);
                                        }
                                    }
                                }
                            }
                        }
                        // Only the first branch node with the matching id is applied.
                        break;
                    }
                }
            }
        }
        #endregion
    
    }
}
