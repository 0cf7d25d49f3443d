/*
 * Lets a user collect Active Directory accounts into a checkable grid in one of three ways: one
 * account by login, all members of a named group, or every account matched by the person/user
 * filter. The Add button reads the mode from the option set and the text from the editor, then
 * calls SetUsers or AddGrpFromAD. Both search the domain held in DomenActiveDirectory and pass
 * each result to SetUserInfo. SetUserInfo turns a result's attributes into a row of the shared
 * DataTable dt, which PrepareGrid creates and binds to ugUsers in the constructor. Two toolbar
 * buttons turn grid filtering on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Adm
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// The grid rows live in dt, so code that opens this form reads the collected accounts from
	/// that public property rather than from the grid.
	/// </summary>
	public class FormAddFromAD : FormZBase
	{
		/// <summary>
		/// Created in PrepareGrid only after the grid is bound, and used by the toolbar handler to
		/// switch filtering.
		/// </summary>
		private GridController _GridCtrl;
		private Utils _FilterMgr;
		/// <summary>
		/// Tool key shared by the toolbar button created in InitializeComponent, the _FilterMgr
		/// constructor and ToolClick; _customRes repeats the same text as a literal key, so both
		/// places must change together.
		/// </summary>
		private const String BT_FON = "btnFilterOn";
		private const String BT_FOFF = "btnFilterOff";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edUser;
        private DevExpress.XtraEditors.SimpleButton btAdd;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugUsers;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosVar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel FormAddFromAD_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormAddFromAD_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormAddFromAD_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormAddFromAD_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormAddFromAD_Toolbars_Dock_Area_Top;

        public String DomenActiveDirectory { get; set; } //#50124 Контора - домен Active Directory
        /// <summary>
        /// Holds the grid's data source. The "All" mode clears it before searching, while the
        /// single-user and group modes append to it.
        /// </summary>
        public DataTable dt { get; set; }

        #region [Конструкторы и интерфейс]
        public FormAddFromAD()
        {
            InitializeComponent();
            // Buttons get the shared style only outside Web interop mode.
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Web)
				Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btAdd, btnCancel });

			// Must run after InitializeComponent because it adds columns to the designer-created
			// grid and binds dt to it.
			this.PrepareGrid();
            MenuUtils.ChangeImagesForToolBarOld(ultraToolbarsManager1, false);
            // _customRes is a static field, so it is already initialised here before the first
            // instance is constructed.
            MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager1, _customRes, false);

            // Built after the toolbar exists so it can find the two filter buttons by their keys.
            _FilterMgr = new Utils(ultraToolbarsManager1, FormAddFromAD.BT_FON, FormAddFromAD.BT_FOFF);

			base.CenterToParent();
        }
        #endregion

        #region [Кнопки форм]
        private void btAdd_Click(object sender, EventArgs e)
        {
            String strAccountName = String.Empty;
            String filter;

            // The checked index of uosVar is cast straight to ADDTYPE, so the order of the option
            // items decides which branch runs.
            switch ((ADDTYPE)this.uosVar.CheckedIndex)
            {
                case ADDTYPE.ALL:
                    // Searches for every person/user object minus the accounts excluded by the
                    // userAccountControl clause. It passes addOne false, so the new rows start
                    // unchecked and no duplicate check runs; the table is cleared first instead.
                    filter = "(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))";
                    dt.Rows.Clear();
                    this.SetUsers(filter, false);
                    break;
                case ADDTYPE.PERSON:
                    // An empty or null entry returns before any search, and the editor keeps its
                    // value.
                    if (this.edUser.Value == null || string.IsNullOrEmpty(this.edUser.Value.ToString()))
                        return;
                    strAccountName = this.edUser.Value.ToString();
                    // The login is escaped so that filter metacharacters are matched literally.
                    // For example, "ab*" becomes "ab\2a" and matches only that exact name, not
                    // every name starting with "ab".
                    filter = "(&(objectCategory=person)(objectClass=user)(sAMAccountName=" + EscapeLdapFilter(strAccountName) + ")(!userAccountControl:1.2.840.113556.1.4.803:=2))";
                    this.SetUsers(filter, true);
                    break;
                case ADDTYPE.GROUP:
                    if (this.edUser.Value == null || string.IsNullOrEmpty(this.edUser.Value.ToString()))
                        return;
                    strAccountName = this.edUser.Value.ToString();
                    // The group name is not put into an LDAP filter. AddGrpFromAD compares it
                    // against the returned attribute values instead.
                    this.AddGrpFromAD(strAccountName);
                    break;
            }
            // Reached only when a search was started, so the editor is emptied after each
            // successful Add in any mode.
            this.edUser.Value = null;
        }
        #endregion

        #region [Методы]
		private void PrepareGrid()
        {
            // The column keys match the DataTable columns created below. JOB, PHONES and EMAIL are
            // hidden but still carry data for whoever reads dt.
            ugUsers.DisplayLayout.Bands[0].Columns.Add("JOB");
            ugUsers.DisplayLayout.Bands[0].Columns["JOB"].Hidden = true;

            ugUsers.DisplayLayout.Bands[0].Columns.Add("PHONES");
            ugUsers.DisplayLayout.Bands[0].Columns["PHONES"].Hidden = true;

            ugUsers.DisplayLayout.Bands[0].Columns.Add("CHECK", "");
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].Width = 35;
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.WhenUsingCheckEditor;
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].Header.VisiblePosition = 0;
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].Tag = true;
            ugUsers.DisplayLayout.Bands[0].Columns["CHECK"].LockedWidth = true;

            ugUsers.DisplayLayout.Bands[0].Columns.Add("NAME", "Логін");
            ugUsers.DisplayLayout.Bands[0].Columns["NAME"].Width = 195;
            ugUsers.DisplayLayout.Bands[0].Columns["NAME"].LockedWidth = true;

            ugUsers.DisplayLayout.Bands[0].Columns.Add("FIO", "П.І.Б");
            ugUsers.DisplayLayout.Bands[0].Columns["FIO"].Width = 195;
            ugUsers.DisplayLayout.Bands[0].Columns["FIO"].LockedWidth = true;

            ugUsers.DisplayLayout.Bands[0].Columns.Add("EMAIL");
            ugUsers.DisplayLayout.Bands[0].Columns["EMAIL"].Hidden = true;

            this.dt = new DataTable();
            this.dt.Columns.Add("JOB");
            this.dt.Columns.Add("PHONES");
            // CHECK is typed Boolean so the checkbox column holds true/false values; SetUserInfo
            // writes addOne into it.
            this.dt.Columns.Add("CHECK").DataType = typeof(Boolean);
            this.dt.Columns.Add("NAME");
            this.dt.Columns.Add("FIO");
            this.dt.Columns.Add("EMAIL");

            ugUsers.DataSource = this.dt;
            // Created only after DataSource is set, so the controller wraps an already bound grid.
            this._GridCtrl = new GridController(this.ugUsers);
        }

		private void SetUsers(String filter, Boolean addOne)
        {
            try
            {
                DirectoryEntry entry = new DirectoryEntry();
                entry.AuthenticationType = AuthenticationTypes.FastBind;
                // FastBind is set on a default entry, and only the path names the domain.
                entry.Path = "LDAP://" + this.DomenActiveDirectory;
                using (DirectorySearcher dirSearcha = new DirectorySearcher(entry))
                {
                    dirSearcha.Filter = filter;
                    // A non-zero PageSize makes DirectorySearcher request results in pages, so
                    // large domains are not cut off at one server response.
                    dirSearcha.PageSize = 1000;
                    using (SearchResultCollection result1 = dirSearcha.FindAll())
                    {
                        // Only single-user lookups report a missing account. An "All" search that
                        // finds nothing leaves the table empty without a message.
                        if (addOne && (result1 == null || result1.Count == 0))
                        {
                            MsgBox.Show("Такого користувача не існує");
                        }
                        if (result1 != null && result1.Count > 0)
                        {
                            for (Int32 i = 0; i < result1.Count; i++)
                            {
                                // checkName is false here, so results without sAMAccountName or cn
                                // still produce a row with empty cells.
                                this.SetUserInfo(result1[i], false, addOne);
                            }
                        }
                    }
                }
                entry.Close();
            }
            catch (Exception exc)
            {
                MELVILIA.Config.Logger.LogException(exc);
                MsgBox.Show("Неможливо отримати дані з ACTIVE DIRECTORY. Перевірте правильність заповнення поля \"Домен\" у вкладці Авторизація у Параметрах системи");
            }
        }

		/// <summary>
		/// Two passes. The first only confirms that some group or OU has a "name" equal to grpName,
		/// compared exactly and case-sensitively. The second scans every enabled user and keeps
		/// those with a memberof value starting with "CN=" + grpName + ",".
		/// </summary>
		private void AddGrpFromAD(String grpName)
        {
            try
            {
                using (DirectoryEntry entry = new DirectoryEntry())
                {
                entry.AuthenticationType = AuthenticationTypes.FastBind;
                entry.Path = "LDAP://" + this.DomenActiveDirectory;
                using (DirectorySearcher dirSearcha = new DirectorySearcher(entry))
                {
                    // The first pass fetches organisational units and groups together, so a
                    // matching OU name also passes the existence check.
                    dirSearcha.Filter = "(|(objectCategory=organizationalUnit)(objectCategory=group))";
                    dirSearcha.PageSize = 1000;
                    Boolean isGroup = false;
                    using (SearchResultCollection result1 = dirSearcha.FindAll())
                    {
                        if (result1 != null && result1.Count > 0)
                        {
                            for (Int32 i = 0; i < result1.Count; i++)
                            {
                                SearchResult searchResult = result1[i];
                                foreach (Object prop in searchResult.Properties.PropertyNames)
                                {
                                    // Only the first value of "name" is compared, and the scan
                                    // goes on through every result even after a match.
                                    if ((prop.ToString() == "name") && (grpName == searchResult.Properties[prop.ToString()][0].ToString()))
                                    {
                                        isGroup = true;
                                    }
                                }
                            }
                            if (!isGroup)
                            {
                                MsgBox.Show("Такої групи не існує");
                                return;
                            }

                            // The same searcher object is reused for the second pass with the same
                            // user filter as the "All" mode.
                            dirSearcha.Filter = "(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))";
                            using (SearchResultCollection result2 = dirSearcha.FindAll())
                            {
                                if (result2 != null && result2.Count > 0)
                                {
                                    ZvitData.ManageUsersDS cusersDS = new ZvitData.ManageUsersDS();
                                    for (Int32 i = 0; i < result2.Count; i++)
                                    {
                                        SearchResult searchResult = result2[i];
                                        if (searchResult.Properties.Contains("memberof"))
                                        {
                                            Boolean check = true;
                                            // A user is kept as soon as one memberof value
                                            // matches. Example: for grpName "Sales",
                                            // "CN=Sales,OU=X,DC=d" matches, but "CN=Sales
                                            // Team,OU=X,DC=d" does not, because of the comma after
                                            // the name.
                                            foreach (Object group in searchResult.Properties["memberof"])
                                            {
                                                if (group.ToString().StartsWith("CN=" + grpName + ",", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    check = false;
                                                    break;
                                                }
                                            }
                                            if (!check)
                                            {
                                                // checkName true drops members without
                                                // sAMAccountName or cn. addOne true marks rows
                                                // checked and skips logins already in the table.
                                                this.SetUserInfo(searchResult, true, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                entry.Close();
                }
            }
            catch (Exception exc)
            {
                MELVILIA.Config.Logger.LogException(exc);
                MsgBox.Show("Неможливо отримати дані з ACTIVE DIRECTORY. Перевірте правильність заповнення поля \"Домен\" у вкладці Авторизація у Параметрах системи");
            }
        }

		private void SetUserInfo(SearchResult searchResult, Boolean checkName, Boolean addOne)
        {
            String node_name = String.Empty;
            String login_name = String.Empty;
            String login_position = String.Empty;
            String login_phones = String.Empty;
            String login_email = String.Empty;

            // Property names are lowercased before matching, so the switch ignores their case.
            // Attributes not listed in the switch are ignored.
            foreach (Object prop in searchResult.Properties.PropertyNames)
            {
                switch (prop.ToString().ToLower())
                {
                    case "samaccountname":
                        node_name = GetFromProperies(searchResult, prop);
                        break;
                    case "cn":
                        login_name = GetFromProperies(searchResult, prop);
                        break;
                    case "title":
                        login_position = GetFromProperies(searchResult, prop);
                        break;
                    case "telephonenumber":
                    // Both phone attributes append to one string with ";" between them, in
                    // PropertyNames order. For example, telephonenumber "111" and mobile "222"
                    // give "111;222".
                    case "mobile":
                        login_phones += (login_phones.Length > 0 ? ";" : "");
                        login_phones += GetFromProperies(searchResult, prop);
                        break;
                    case "mail":
                        login_email = GetFromProperies(searchResult, prop);
                        break;
                }
            }
            // Only the group path passes true. Other callers accept rows with an empty login or
            // display name.
            if (checkName)
            {
                if (string.IsNullOrEmpty(node_name) || string.IsNullOrEmpty(login_name))
                {
                    return;
                }
            }

            Boolean isUpdate = false;
            // The duplicate check runs only when addOne is true. It compares the NAME column with
            // the new login exactly, and if a match exists nothing is written, so the existing row
            // stays as it was.
            if (addOne && dt.AsEnumerable().Where(row => row["NAME"].ToString() == node_name).ToList().Count > 0) 
            { 
                isUpdate = true; 
            }

            if (!isUpdate)
            {
                DataRow dr = dt.NewRow();
                // Rows from single-user and group searches start checked, and rows from "All"
                // start unchecked.
                dr["CHECK"] = addOne;
                dr["NAME"] = node_name;
                dr["FIO"] = login_name;
                dr["JOB"] = login_position;
                dr["PHONES"] = login_phones;
                dr["EMAIL"] = login_email;
                dt.Rows.Add(dr);
            }
        }

        private String GetFromProperies(SearchResult result, Object property)
        {
            // Takes only the first value of a possibly multi-valued attribute and trims
            // surrounding whitespace.
            return result.Properties[property.ToString()][0].ToString().Trim();
        }

        /// <summary>
        /// Replaces backslash, asterisk, both parentheses and NUL with a backslash and two hex
        /// digits; every other character is copied unchanged. For example, "a(b)" becomes
        /// "a\28b\29".
        /// </summary>
        private static String EscapeLdapFilter(String value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Char ch in value)
            {
                switch (ch)
                {
                    case '\\':
                        sb.Append("\\5c");
                        break;
                    case '*':
                        sb.Append("\\2a");
                        break;
                    case '(':
                        sb.Append("\\28");
                        break;
                    case ')':
                        sb.Append("\\29");
                        break;
                    case '\0':
                        sb.Append("\\00");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }
        #endregion

        #region [Панель инструментов]
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The two keys are checked separately. FilterOn/FilterOff change the grid, and
            // SwitchPanelFilterButtons receives swapped flags in each branch to flip the button
            // pair.
            if (e.Tool.Key == FormAddFromAD.BT_FON)
            {
                _GridCtrl.FilterOn();
                _FilterMgr.SwitchPanelFilterButtons(false, true);
            }

            if (e.Tool.Key == FormAddFromAD.BT_FOFF)
            {
                _GridCtrl.FilterOff();
                _FilterMgr.SwitchPanelFilterButtons(true, false);
            }
        }

		private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling here means the toolbar list drop-down is never shown.
            e.Cancel = true;
        }
        #endregion. [панель инструментов]

        #region [События элементов управления]
        /// <summary>
        /// Fires only on later changes, because the handler is attached after the designer sets
        /// CheckedIndex to 0, so the editor starts enabled.
        /// </summary>
        private void uosVar_ValueChanged(object sender, System.EventArgs e)
        {
            switch ((ADDTYPE)this.uosVar.CheckedIndex)
            {
                case ADDTYPE.ALL:
                    // "All" mode clears and disables the editor because that search ignores its
                    // text.
                    this.edUser.Value = null;
                    this.edUser.Enabled = false;
                    break;
                case ADDTYPE.PERSON:
                case ADDTYPE.GROUP:
                    this.edUser.Enabled = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Maps the two filter tool keys to image names that MenuUtils.ChangeImagesForToolBar
        /// applies in the constructor.
        /// </summary>
        private static Dictionary<String, String> _customRes = new Dictionary<string, string>
        {
            {"btnFilterOn", "filter_on"},
            {"btnFilterOff", "filter_off"}
        };

        /// <summary>
        /// Disposes the designer container, which owns the style runtime and toolbars manager
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormAddFromAD.BT_FON);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormAddFromAD.BT_FOFF);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormAddFromAD.BT_FON);
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(FormAddFromAD.BT_FOFF);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.edUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btAdd = new DevExpress.XtraEditors.SimpleButton();
			this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
			this.ugUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.uosVar = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.FormAddFromAD_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this._FormAddFromAD_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormAddFromAD_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormAddFromAD_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosVar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.FormAddFromAD_Fill_Panel.ClientArea.SuspendLayout();
			this.FormAddFromAD_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btOk);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 243);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(461, 35);
			this.panel1.TabIndex = 8;
			// 
			// btOk
			// 
			this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btOk.Appearance.Options.UseFont = true;
			this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btOk.Location = new System.Drawing.Point(287, 6);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 4;
			this.btOk.Text = "ОК";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnCancel.Location = new System.Drawing.Point(374, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Скасувати";
			// 
			// edUser
			// 
			this.edUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.edUser.Appearance = appearance1;
			this.edUser.BackColor = System.Drawing.SystemColors.Window;
			this.edUser.Location = new System.Drawing.Point(12, 43);
			this.edUser.Name = "edUser";
			this.edUser.Size = new System.Drawing.Size(350, 21);
			this.edUser.TabIndex = 0;
			// 
			// btAdd
			// 
			this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btAdd.Appearance.Options.UseFont = true;
			this.btAdd.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btAdd.Location = new System.Drawing.Point(374, 42);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(75, 23);
			this.btAdd.TabIndex = 1;
			this.btAdd.Text = "Додати";
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// ugUsers
			// 
			this.ugUsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugUsers.DisplayLayout.Appearance = appearance2;
			this.ugUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.ugUsers.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ugUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugUsers.DisplayLayout.GroupByBox.Hidden = true;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.ugUsers.DisplayLayout.MaxColScrollRegions = 1;
			this.ugUsers.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugUsers.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugUsers.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.ugUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.ugUsers.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugUsers.DisplayLayout.Override.CellAppearance = appearance9;
			this.ugUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugUsers.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.ugUsers.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.ugUsers.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ugUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this.ugUsers.DisplayLayout.Override.RowAppearance = appearance12;
			this.ugUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.ugUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugUsers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugUsers.Location = new System.Drawing.Point(12, 74);
			this.ugUsers.Name = "ugUsers";
			this.ugUsers.Size = new System.Drawing.Size(437, 163);
			this.ugUsers.TabIndex = 9;
			this.ugUsers.Text = "ultraGrid1";
			// 
			// uosVar
			// 
			this.uosVar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosVar.CheckedIndex = 0;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Користувача";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Групу";
			valueListItem3.DataValue = "Всіх";
			this.uosVar.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.uosVar.ItemSpacingVertical = 10;
			this.uosVar.Location = new System.Drawing.Point(12, 12);
			this.uosVar.Name = "uosVar";
			this.uosVar.Size = new System.Drawing.Size(328, 25);
			this.uosVar.TabIndex = 10;
			this.uosVar.TabStop = false;
			this.uosVar.Text = "Користувача";
			this.uosVar.ValueChanged += new System.EventHandler(this.uosVar_ValueChanged);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.LockToolbars = true;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			ultraToolbar1.Text = "UltraToolbar1";
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool3.SharedProps.Caption = "Встановити фільтр";
			buttonTool4.SharedProps.Caption = "Зняти фільтр";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			this.ultraToolbarsManager1.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
			// 
			// FormAddFromAD_Fill_Panel.ClientArea
			// 
			this.FormAddFromAD_Fill_Panel.ClientArea.Controls.Add(this.uosVar);
			this.FormAddFromAD_Fill_Panel.ClientArea.Controls.Add(this.ugUsers);
			this.FormAddFromAD_Fill_Panel.ClientArea.Controls.Add(this.btAdd);
			this.FormAddFromAD_Fill_Panel.ClientArea.Controls.Add(this.edUser);
			this.FormAddFromAD_Fill_Panel.ClientArea.Controls.Add(this.panel1);
			this.FormAddFromAD_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormAddFromAD_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FormAddFromAD_Fill_Panel.Location = new System.Drawing.Point(0, 35);
			this.FormAddFromAD_Fill_Panel.Name = "FormAddFromAD_Fill_Panel";
			this.FormAddFromAD_Fill_Panel.Size = new System.Drawing.Size(461, 278);
			this.FormAddFromAD_Fill_Panel.TabIndex = 0;
			// 
			// _FormAddFromAD_Toolbars_Dock_Area_Left
			// 
			this._FormAddFromAD_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormAddFromAD_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._FormAddFromAD_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormAddFromAD_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormAddFromAD_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._FormAddFromAD_Toolbars_Dock_Area_Left.Name = "_FormAddFromAD_Toolbars_Dock_Area_Left";
			this._FormAddFromAD_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 278);
			this._FormAddFromAD_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormAddFromAD_Toolbars_Dock_Area_Right
			// 
			this._FormAddFromAD_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormAddFromAD_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._FormAddFromAD_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormAddFromAD_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormAddFromAD_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(461, 35);
			this._FormAddFromAD_Toolbars_Dock_Area_Right.Name = "_FormAddFromAD_Toolbars_Dock_Area_Right";
			this._FormAddFromAD_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 278);
			this._FormAddFromAD_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormAddFromAD_Toolbars_Dock_Area_Top
			// 
			this._FormAddFromAD_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormAddFromAD_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._FormAddFromAD_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormAddFromAD_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormAddFromAD_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormAddFromAD_Toolbars_Dock_Area_Top.Name = "_FormAddFromAD_Toolbars_Dock_Area_Top";
			this._FormAddFromAD_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(461, 35);
			this._FormAddFromAD_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _FormAddFromAD_Toolbars_Dock_Area_Bottom
			// 
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 313);
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.Name = "_FormAddFromAD_Toolbars_Dock_Area_Bottom";
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(461, 0);
			this._FormAddFromAD_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// FormAddFromAD
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(461, 313);
			this.Controls.Add(this.FormAddFromAD_Fill_Panel);
			this.Controls.Add(this._FormAddFromAD_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormAddFromAD_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormAddFromAD_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._FormAddFromAD_Toolbars_Dock_Area_Top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddFromAD";
			this.Text = "Додавання користувача";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosVar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.FormAddFromAD_Fill_Panel.ClientArea.ResumeLayout(false);
			this.FormAddFromAD_Fill_Panel.ClientArea.PerformLayout();
			this.FormAddFromAD_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
