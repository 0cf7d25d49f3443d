/*
 * Shows a dialog for choosing which parts of a user record to copy, and turns three part boxes
 * plus a bold full-copy box into one CopyUsersChange value. Load ticks only the full-copy box.
 * CheckedChanged ties the full-copy box to the parts, and OK maps the final pattern to _c, which
 * callers read back through the property.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
	public partial class FormCopyUser : Form
	{
		/// <summary>
		/// Result of the dialog. It keeps RcdFull, or whatever the setter stored, unless OK is
		/// clicked.
		/// </summary>
		CopyUsersChange _c = CopyUsersChange.RcdFull;
		
		[Category("Форма копирования пользователя"), DisplayName("Тип копирования пользователя")]
		public CopyUsersChange CopyUsersChange {
			get { return _c; }
		    set { _c = value; }
		}
		
		[Category("Форма копирования пользователя"), DisplayName("Идентификатор пользователя")]
		public long Rcd { get; set; }

		public FormCopyUser()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Full copy is checked first, then the patterns of user card, roles and groups (U, R, G in
		/// the letter comments). Full copy, no parts ticked and all three ticked all give RcdEmpty.
		/// </summary>
		void BtnAcceptClick(object sender, EventArgs e)
		{
			if(eFullCopy.Checked)
				_c = CopyUsersChange.RcdEmpty;
			// ---
			else if (!eUser.Checked && !eRoles.Checked && !eGroups.Checked)
				_c = CopyUsersChange.RcdEmpty;
			// U--
			else if (eUser.Checked && !eRoles.Checked && !eGroups.Checked)
				_c = CopyUsersChange.RcdUser;
			// UR-
			else if (eUser.Checked && eRoles.Checked && !eGroups.Checked)
				_c = CopyUsersChange.RcdUserRole;
			// URG
			else if (eUser.Checked && eRoles.Checked && eGroups.Checked)
				_c = CopyUsersChange.RcdEmpty;
			// --G
			else if (!eUser.Checked && !eRoles.Checked && eGroups.Checked)
				_c = CopyUsersChange.RcdGroup;
			// -RG
			else if (!eUser.Checked && eRoles.Checked && eGroups.Checked)
				_c = CopyUsersChange.RcdRoleGroup;
			// U-G
			else if (eUser.Checked && !eRoles.Checked && eGroups.Checked)
				_c = CopyUsersChange.RcdUserGroup;
			// -R-
			else if (!eUser.Checked && eRoles.Checked && !eGroups.Checked)
				_c = CopyUsersChange.RcdRole;
			else
				_c = CopyUsersChange.RcdFull;
			
			// DialogResult is set to OK before Close so that a ShowDialog caller can tell
			// acceptance apart from Cancel.
			DialogResult = DialogResult.OK;
			Close();
		}
		
		void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		void FormCopyUserLoad(object sender, EventArgs e)
		{
			SetFullCopy();
		}
		
		void SetFullCopy() {
			eUser.Checked = false;
			eRoles.Checked = false;
			eGroups.Checked = false;
			eFullCopy.Checked = true;
		}
		
		/// <summary>
		/// Unticking full copy ticks all three parts, which is the same pattern BtnAcceptClick maps
		/// to RcdEmpty.
		/// </summary>
		void SetNonFullCopy() {
			eUser.Checked = true;
			eRoles.Checked = true;
			eGroups.Checked = true;
			eFullCopy.Checked = false;
		}
		
		void CheckedChanged(object sender, EventArgs e)
		{
			UltraCheckEditor tb = sender as UltraCheckEditor;
			if(tb == null) return;
			switch(tb.Name){
				case "eGroups":
				case "eRoles":
				case "eUser":
					// Full copy is ticked exactly when the three parts are all ticked or all
					// clear. For example, user card and roles ticked without groups turns it off.
					eFullCopy.Checked = (eUser.Checked && eRoles.Checked && eGroups.Checked)
									|| (!eUser.Checked && !eRoles.Checked && !eGroups.Checked)
									;
					break;
				case "eFullCopy":
					if (eFullCopy.Checked)
						SetFullCopy();
					else
						SetNonFullCopy();
					break;
			}
		}
	}
}
