/*
 * Shows a dialog for choosing which parts of a role to copy, and turns the ticked boxes into one
 * CopyRolesChange value. Load starts with only the bold full-copy box ticked. CheckedChanged keeps
 * that box and the four part boxes in step, and uses _syncing so that its own writes do not loop
 * back into it. On OK the box pattern is mapped to _c, which callers read back through the
 * property; Cancel leaves _c as it was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
	public partial class FormCopyRole : Form
	{
		/// <summary>
		/// Result of the dialog. It stays RoleFull unless the setter or an OK click changes it, so
		/// a cancelled dialog still reports whatever it held before.
		/// </summary>
		CopyRolesChange _c = CopyRolesChange.RoleFull;
		
		/// <summary>
		/// True while CheckedChanged is setting boxes itself, so any CheckedChanged events those
		/// writes raise return at once instead of running the sync again.
		/// </summary>
		bool _syncing;
		
		[Category("Форма копирования роли"), DisplayName("Тип копирования роли")]
		public CopyRolesChange CopyRolesChange {
			get { return _c; }
		    set { _c = value; }
		}
		
		public FormCopyRole()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// A ticked full-copy box is tested first; after that, each pattern of the four part boxes
		/// is tested in turn, in the order S, U, G, B used by the letter comments. All four ticked
		/// gives the same BlankEmpty as full copy. The final else is reached only by S--B
		/// (subsystem and blanks, with no users or groups), which gives RoleFull.
		/// </summary>
		void BtnAcceptClick(object sender, EventArgs e)
		{
			if (eFullCopy.Checked)
				_c = CopyRolesChange.BlankEmpty;
			else if (!eSubSystemAcc.Checked && !eUsers.Checked && !eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleEmpty;
			// S---
			else if(eSubSystemAcc.Checked && !eUsers.Checked && !eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAcc;
			// SU--
			else if(eSubSystemAcc.Checked &&  eUsers.Checked && !eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAccRoleUser;
			// SUG-
			else if(eSubSystemAcc.Checked &&  eUsers.Checked &&  eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAccRoleUserRoleGroup;
			// ---B
			else if (!eSubSystemAcc.Checked && !eUsers.Checked && !eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleBlankEmpty;
			// --GB
			else if (!eSubSystemAcc.Checked && !eUsers.Checked && eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleBlankEmptyGroups;
			// -UGB
			else if (!eSubSystemAcc.Checked && eUsers.Checked && eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleBlankEmptyUserGroups;
			// SUGB
			else if(eSubSystemAcc.Checked && eUsers.Checked && eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.BlankEmpty;
			// S-G-
			else if(eSubSystemAcc.Checked && !eUsers.Checked && eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAccRoleGroup;
			// -U-B
			else if (!eSubSystemAcc.Checked && eUsers.Checked && !eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleBlankUser;
			// S-GB
			else if(eSubSystemAcc.Checked && !eUsers.Checked && eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAccRoleGroupBlank;
			// SU-B
			else if(eSubSystemAcc.Checked && eUsers.Checked && !eGroups.Checked && eBlankAcc.Checked)
				_c = CopyRolesChange.RoleSubSystemAccRoleUserBlank;
			// -UG-
			else if (!eSubSystemAcc.Checked && eUsers.Checked && eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleUserGroup;
			// -U--
			else if (!eSubSystemAcc.Checked && eUsers.Checked && !eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleUser;
			// --G-
			else if (!eSubSystemAcc.Checked && !eUsers.Checked && eGroups.Checked && !eBlankAcc.Checked)
				_c = CopyRolesChange.RoleGroup;
			else
				_c = CopyRolesChange.RoleFull;
			
			// DialogResult is set before Close so that a ShowDialog caller sees OK and can then
			// read CopyRolesChange.
			DialogResult = DialogResult.OK;
			Close();
		}
		
		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		/// <summary>
		/// Full copy clears the four part boxes, so BtnAcceptClick sees only the bold box ticked.
		/// </summary>
		void SetFullCopy() {
			eSubSystemAcc.Checked = false;
			eUsers.Checked = false;
			eGroups.Checked = false;
			eBlankAcc.Checked = false;
			eFullCopy.Checked = true;
		}
		
		/// <summary>
		/// Unticking full copy ticks all four parts, so the dialog never shows full copy off with
		/// nothing chosen; accepting straight away then takes the SUGB branch.
		/// </summary>
		void SetNonFullCopy() {
			eSubSystemAcc.Checked = true;
			eUsers.Checked = true;
			eGroups.Checked = true;
			eBlankAcc.Checked = true;
			eFullCopy.Checked = false;
		}
		
		/// <summary>
		/// Every showing of the dialog starts with full copy selected.
		/// </summary>
		void FormCopyRoleLoad(object sender, EventArgs e)
		{
			SetFullCopy();
		}
		
		void CheckedChanged(object sender, EventArgs e)
		{
			UltraCheckEditor tb = sender as UltraCheckEditor;
			if(tb == null || _syncing) return;
			switch(tb.Name){
				case "eSubSystemAcc":
				case "eUsers":
				case "eGroups":
				case "eBlankAcc":
					// Full copy stays checked while all four parts or none are checked; only the box
					// follows, the parts stay as ticked.
					_syncing = true;
					// Example: from the load state with no parts ticked, ticking eUsers leaves one
					// of four ticked, so the full-copy box turns off; ticking the other three
					// turns it back on.
					eFullCopy.Checked = (eSubSystemAcc.Checked && eUsers.Checked && eGroups.Checked && eBlankAcc.Checked)
									|| (!eSubSystemAcc.Checked && !eUsers.Checked && !eGroups.Checked && !eBlankAcc.Checked)
									;
					_syncing = false;
					break;
				case "eFullCopy":
					_syncing = true;
					// The try/finally ensures that a failure while setting boxes cannot leave
					// _syncing stuck at true, which would silence every later CheckedChanged.
					try {
						if (eFullCopy.Checked)
							SetFullCopy();
						else
							SetNonFullCopy();
					} finally {
						_syncing = false;
					}
					break;
			}
		}
	}
}
