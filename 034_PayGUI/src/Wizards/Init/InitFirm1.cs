/*
 * Wizard page that lets the user pick one branch entry from an XML list and passes its id to the
 * wizard. On Load it sets the label texts and fills the option set from the config file. It then
 * either selects the first entry or, when the file gave none, disables the set and shows the
 * empty-list label. SaveParams writes the checked value as wizard parameter 2, and Execute does no
 * work.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using MELVILIA.Config;

namespace PayGUI.Wizards.Init
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class InitFirm1 : UserControl, IParamsProvider
    {        
        /// <summary> 
        /// index параметров для Wizard-а:
        /// 0 - номер параметра
        /// 1 - код параметра
        /// </summary>
        string[,] param_meta = { { 2.ToString(), "branch" } };
        /// <summary>
        /// InitFirm2 reads the same file later to insert the rows of the chosen entry.
        /// </summary>
        string xmlFileName = "zrpbranch.xml";

        WizardItemArgs _args;

        #region component
        public InitFirm1(WizardItemArgs args)
        {
            InitializeComponent();
            _args = args;
        }
        #endregion

        #region translate

        void Translate()
        {   
            lbOtrProfil.Text = "Виберіть галузевий профіль Вашого підприємства." +
                "\nУ відповідності до цього будуть налаштовані довідники типових підрозділів," + 
                "\nпосад, видів оплат тощо...";
            lbEmpty.Text = "Шаблони галузевих профілів відсутні";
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
            return true;
        }

        /// <summary>
        /// Заполнение выходных параметров Wizard-а
        /// </summary>
        /// <param name="Params">параметры wizard-a</param>
        public void SaveParams(WizardParams Params)
        {
            // When no option is checked, which is the case after an empty list, SaveParams makes
            // no SetParam call at all.
            if (uosBranch.CheckedItem == null) return;
            if (uosBranch.CheckedItem.DataValue == null) return;

            // param_meta[0,0] parses to 2, so the branch id stored as the item's DataValue goes in
            // as parameter 2 under the code branch, as a string.
            Params.SetParam(int.Parse(param_meta[0, 0]), param_meta[0, 1], 2,
                uosBranch.CheckedItem.DataValue.ToString());
        }

        #endregion

        #region event

        private void InitFirm1_Load(object sender, EventArgs e)
        {
            Translate();
            // The count check below only works after GetBranches has read the XML.
            GetBranches();
            if(uosBranch.Items.Count == 0)
            {
                uosBranch.Enabled = false;
                lbEmpty.Visible = true;
            }
            else
            {
                uosBranch.Enabled = true;
                lbEmpty.Visible = false;
                // Selecting index 0 gives SaveParams a checked item whenever the list is not
                // empty.
                uosBranch.CheckedIndex = 0;
            }

        }
        #endregion

        void GetBranches()
        {
            string path_cfg = "\\config\\";
            XmlDocument xml = new XmlDocument();
            // If the file is absent, no items are added and Load shows the empty-list label.
            string fullfilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + path_cfg, xmlFileName);
            if (File.Exists(fullfilename))
            {
                XmlUtils.Load(xml, fullfilename);
                XmlNodeList listOTR = xml.SelectNodes("//branch");
                foreach (XmlNode node in listOTR)
                {
                    // Each branch node needs an integer id attribute, or int.Parse throws; the id
                    // becomes the DataValue and the name the display text.
                    int code = int.Parse(node.Attributes["id"].Value);
                    string name = node.Attributes["name"].Value;

                    uosBranch.Items.Add(code, name);
                }
            }
        }
    }
}
