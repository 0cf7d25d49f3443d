/*
 * Lets the user move role access settings between the old and the new storage in either direction
 * and review the SQL involved. Each copy menu item checks the "save to DB" checkbox: if it is
 * ticked, the transfer runs through ObjHelper.GetManageRolesData and a success or error message is
 * shown; if not, only the SQL text is produced. Either way the script lands in the eSqlScript text
 * box, and the Save menu item writes whatever that box holds to a .sql file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using ZvitShared;

namespace EvreTix.Adm.UserAcc.OldAcc
{
	public class FormOldAcc : Form
	{
		private IContainer components;
		private StatusStrip statusStrip1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem tsFile;
		private ToolStripMenuItem tsSaveFile;
		private ToolStripMenuItem tsCopyData;
		private ToolStripMenuItem tsCopyFromOldToNew;
		private ToolStripMenuItem tsCopyFromNewToOld;
		private TextBox eSqlScript;
		private CheckBox cbSaveToDb;

		public FormOldAcc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Cancelling the dialog returns before anything is written; otherwise the box's text, even
		/// if empty, becomes the file's content.
		/// </summary>
		void TsSaveFileClick(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog
			{
				Filter = @"SQL Script (*.sql)|*.sql",
				FileName = @"script.sql"
			};
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Any existing file at the chosen path is removed before a new one is created.
			if (File.Exists(dlg.FileName))
			{
				File.Delete(dlg.FileName);
			}
			StreamWriter w = File.CreateText(dlg.FileName);
			w.Write(eSqlScript.Text);
			w.Flush();
			w.Close();
		}
		/// <summary>
		/// Ticked: the transfer is executed and the script it used is shown. Unticked: only SQL is
		/// generated, so the database is untouched and the text can be saved instead.
		/// </summary>
		void TsCopyFromOldToNewClick(object sender, EventArgs e)
		{
			if (cbSaveToDb.Checked)
			{
				string script;
				// The boolean result only picks the message; the script from the out parameter is
				// displayed on success and on failure alike.
				MsgBox.Show((ObjHelper.GetManageRolesData.CopyFromRoleAccessToRros(out script, true))
					? "Данные успешно перенесены."
					: "При переносе данных возникли ошибки", "Сообщение");
				eSqlScript.Text = script;
				return;
			}
			eSqlScript.Text = ObjHelper.GetManageRolesData.GetSqlCodeForCopyFromRoleAccessToRros();
		}
		/// <summary>
		/// Mirrors the handler above in the opposite direction, using the same checkbox rule.
		/// </summary>
		void TsCopyFromNewToOldClick(object sender, EventArgs e)
		{
			if (cbSaveToDb.Checked)
			{
				string script;
                MsgBox.Show((ObjHelper.GetManageRolesData.CopyFromRrosToRoleAccess(out script, true))
					? "Данные успешно перенесены."
					: "При переносе данных возникли ошибки", "Сообщение");
				eSqlScript.Text = script;
				return;
			}
			eSqlScript.Text = ObjHelper.GetManageRolesData.GetSqlCodeForCopyFromRrosToRoleAccess();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSaveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCopyData = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCopyFromOldToNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsCopyFromNewToOld = new System.Windows.Forms.ToolStripMenuItem();
			this.eSqlScript = new System.Windows.Forms.TextBox();
			this.cbSaveToDb = new System.Windows.Forms.CheckBox();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 335);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(660, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFile,
            this.tsCopyData});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(660, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// tsFile
			// 
			this.tsFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSaveFile});
			this.tsFile.Name = "tsFile";
			this.tsFile.Size = new System.Drawing.Size(45, 20);
			this.tsFile.Text = "Файл";
			// 
			// tsSaveFile
			// 
			this.tsSaveFile.Name = "tsSaveFile";
			this.tsSaveFile.Size = new System.Drawing.Size(129, 22);
			this.tsSaveFile.Text = "Сохранить";
			this.tsSaveFile.Click += new System.EventHandler(this.TsSaveFileClick);
			// 
			// tsCopyData
			// 
			this.tsCopyData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyFromOldToNew,
            this.tsCopyFromNewToOld});
			this.tsCopyData.Name = "tsCopyData";
			this.tsCopyData.Size = new System.Drawing.Size(103, 20);
			this.tsCopyData.Text = "Перенос данных";
			// 
			// tsCopyFromOldToNew
			// 
			this.tsCopyFromOldToNew.Name = "tsCopyFromOldToNew";
			this.tsCopyFromOldToNew.Size = new System.Drawing.Size(220, 22);
			this.tsCopyFromOldToNew.Text = "Из старых настроек в новые";
			this.tsCopyFromOldToNew.Click += new System.EventHandler(this.TsCopyFromOldToNewClick);
			// 
			// tsCopyFromNewToOld
			// 
			this.tsCopyFromNewToOld.Name = "tsCopyFromNewToOld";
			this.tsCopyFromNewToOld.Size = new System.Drawing.Size(220, 22);
			this.tsCopyFromNewToOld.Text = "Из новых настроек в старые";
			this.tsCopyFromNewToOld.Click += new System.EventHandler(this.TsCopyFromNewToOldClick);
			// 
			// eSqlScript
			// 
			this.eSqlScript.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eSqlScript.Location = new System.Drawing.Point(0, 41);
			this.eSqlScript.Multiline = true;
			this.eSqlScript.Name = "eSqlScript";
			this.eSqlScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.eSqlScript.Size = new System.Drawing.Size(660, 294);
			this.eSqlScript.TabIndex = 2;
			// 
			// cbSaveToDb
			// 
			this.cbSaveToDb.AutoSize = true;
			this.cbSaveToDb.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbSaveToDb.Location = new System.Drawing.Point(0, 24);
			this.cbSaveToDb.Name = "cbSaveToDb";
			this.cbSaveToDb.Size = new System.Drawing.Size(660, 17);
			this.cbSaveToDb.TabIndex = 3;
			this.cbSaveToDb.Text = "Сохранять данные в БД";
			this.cbSaveToDb.UseVisualStyleBackColor = true;
			// 
			// FormOldAcc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(660, 357);
			this.Controls.Add(this.eSqlScript);
			this.Controls.Add(this.cbSaveToDb);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormOldAcc";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Перенос данных";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
