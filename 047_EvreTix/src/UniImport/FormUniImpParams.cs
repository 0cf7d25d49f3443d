/*
 * Collects the parameters for a template-driven import: the template code, one file path per
 * template table, the RNN import mode and the DBF code page. On load the saved settings are
 * restored, the saved template is checked and its path editors are built by LoadTxtPaths, and
 * choosing another template rebuilds them. OK validates every path and saves the settings. The
 * static CallFormUniImpParams then copies the results into its ref arguments. The editors are
 * found by the name "txt" plus an index, where txtPathsCnt holds the last index (-1 for none),
 * Ypos holds the next vertical position and fet holds the template's file type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Common.UI;
using System.IO;
using Infragistics.Win.UltraWinEditors;

using ZvitClient = ZvitClientInterface.Client;
using DevExpress.XtraEditors;

namespace EvreTix.UniImport
{
	public partial class FormUniImpParams : ZvitClientInterface.FormZBase
	{
		/// <summary>
		/// Ypos starts at the label's Y so the first editor lands 25 pixels below it; selIdx 1 is
		/// the code page index used unless saved settings replace it.
		/// </summary>
		public FormUniImpParams()
		{
			InitializeComponent();

			if (ZvitClient.Globals.InteropMode != ZvitInterface.PrgInteropMode.Interop)
			{
				CustomControls.SetButtonsStyle(new SimpleButton[] { btnCancel });
			}

			Ypos = lblImpFiles.Location.Y;
			txtPathsCnt = -1;
			fet = ZvitInterface.FileExtExpSAPType.DBF;
			selIdx = 1;
		}

		/// <summary>
		/// Settings load first so Tag holds the saved template code; a template that no longer
		/// exists clears both Text and Tag, so OK will then demand a template.
		/// </summary>
		private void FormUniImpParams_Load(object sender, EventArgs e)
		{
			LoadSettings();

			if (utxtTemplate.Tag != null)
			{
				Int32 tmplCode = Convert.ToInt32(utxtTemplate.Tag);

				if (ZvitInterface.ObjHelper.UniImp.CheckExistsTmplCode(tmplCode))
				{
					LoadTxtPaths(tmplCode);
				}
				else
				{
					utxtTemplate.Text = string.Empty;
					utxtTemplate.Tag = null;
				}
			}
		}

		/// <summary>
		/// Removes the previous editors, then stacks one editor per template table 25 pixels apart
		/// and grows the form to fit them.
		/// </summary>
		private void LoadTxtPaths(int tmplCode)
		{
			ClearTxtPaths();

			int cnt = ZvitInterface.ObjHelper.UniImp.GetTmplTabCnt(tmplCode);

			if (cnt > 0)
			{
				lblImpFiles.Visible = true;

				for (int i = 0; i < cnt; i++)
				{
					// The editor named txt0, txt1 and so on by this index is the one that
					// ClearTxtPaths, btnOK_Click and CallFormUniImpParams look up.
					txtPathsCnt++;
					UltraTextEditor utxt = new UltraTextEditor();

					Infragistics.Win.UltraWinEditors.EditorButton btn = new Infragistics.Win.UltraWinEditors.EditorButton();
					btn.Text = "...";
					utxt.ButtonsRight.Add(btn);

					utxt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxt_EditorButtonClick);
					utxt.Location = new System.Drawing.Point(lblImpFiles.Location.X, Ypos += 25);
					utxt.Width = utxtTemplate.Width;
					utxt.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					utxt.Name = txt_prefix + txtPathsCnt.ToString();
					utxt.Appearance.BackColor = Color.Cornsilk;
					Controls.Add(utxt);


					// The height is the editor's bottom plus 5, plus the button height, plus the
					// current margin below the bottom-anchored button, plus 10; an editor at Y 84
					// with height 21 gives 84+21+5+23+10 = 143 plus that margin.
					Height = utxt.Location.Y
						+ utxt.Height
						+ 5
						+ btnOK.Height
						+ (Height - (btnOK.Location.Y + btnOK.Height))
						+ 10;
				}

				// The group is hidden here and shown again only when the template's form code is
				// an RNN form.
				ugbRNNImpType.Visible = false;

				DataTable dt = ZvitInterface.ObjHelper.UniImp.GetTmplFormCodeAndFileType(tmplCode);

				if (dt.Rows.Count > 0)
				{
					int frmCode = 0;

					// A null FORMCODE leaves frmCode at 0, which skips the RNN check.
					if (!dt.Rows[0].IsNull("FORMCODE"))
					{
						frmCode = Convert.ToInt32(dt.Rows[0]["FORMCODE"]);
					}

					if ((frmCode > 0) && (ZvitInterface.NaklFunction.IsRNNForm(frmCode)))
					{
						ugbRNNImpType.Visible = true;

						ugbRNNImpType.Location = new Point(lblImpFiles.Location.X, Ypos += 25);

						this.Height = ugbRNNImpType.Location.Y
							+ ugbRNNImpType.Height
							+ 5
							+ btnOK.Height
							+ (Height - (btnOK.Location.Y + btnOK.Height));
					}

					// IMPTYPE text is parsed as an enum name or number; a value that doesn't match
					// throws from Enum.Parse, and nothing here catches it.
					fet = (ZvitInterface.FileExtExpSAPType)Enum.Parse(typeof(ZvitInterface.FileExtExpSAPType), dt.Rows[0]["IMPTYPE"].ToString());

					if (fet == ZvitInterface.FileExtExpSAPType.DBF)
					{
						pnlCodePage.Visible = true;
						// selIdx is used as an index, but it is saved from DataValue; the two
						// agree because the three items carry values 0, 1 and 2 at the same
						// positions (WIN 1251 is value 1 at index 1).
						uceDBFCodePage.SelectedIndex = selIdx;
					}
					else
					{
						pnlCodePage.Visible = false;
					}
				}

				dt.Dispose();
				dt = null;
			}

			ReallyCenterToScreen();
		}

		/// <summary>
		/// Shrinks the form to the template row, then disposes editors txt0 through txtPathsCnt;
		/// disposing a control removes it from the form's Controls.
		/// </summary>
		private void ClearTxtPaths()
		{
			lblImpFiles.Visible = false;
			this.Height = utxtTemplate.Location.Y
				+ utxtTemplate.Height
				+ 5
				+ btnOK.Height
				+ (Height - (btnOK.Location.Y + btnOK.Height));

			for (int i = 0; i <= txtPathsCnt; i++)
			{
				Control[] cArr = this.Controls.Find(txt_prefix + i.ToString(), true);

				if (cArr.Length > 0)
				{
					UltraTextEditor ute = cArr[0] as UltraTextEditor;
					if (ute != null)
					{
						ute.Dispose();
						ute = null;
					}
				}
			}

			// The reset makes the next LoadTxtPaths number and place editors from the start again.
			txtPathsCnt = -1;
			Ypos = lblImpFiles.Location.Y;
		}

		/// <summary>
		/// The config is keyed by the class name; any failure, such as a non-numeric tag, is
		/// swallowed and leaves the defaults in place.
		/// </summary>
		private void LoadSettings()
		{
			try
			{
				Dictionary<string, string> cDic = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);

				if (cDic.ContainsKey(SETK_TMPLTXT))
				{
					utxtTemplate.Text = cDic[SETK_TMPLTXT];
				}

				if ((cDic.ContainsKey(SETK_TMPLTAG)) && (!string.IsNullOrEmpty(cDic[SETK_TMPLTAG])))
				{
					utxtTemplate.Tag = Convert.ToInt32(cDic[SETK_TMPLTAG]);
				}

				if ((cDic.ContainsKey(SETK_CODEPAGE)) && (!string.IsNullOrEmpty(cDic[SETK_CODEPAGE])))
				{
					selIdx = Convert.ToInt32(cDic[SETK_CODEPAGE]);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The tag and code page are written only when present, so earlier saved values for them
		/// stay otherwise.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				Dictionary<string, string> cDic = ZvitClientInterface.UserConfig.GetConfig(GetType().Name);

				if (!cDic.ContainsKey(SETK_TMPLTXT))
				{
					cDic.Add(SETK_TMPLTXT, utxtTemplate.Text);
				}
				else
				{
					cDic[SETK_TMPLTXT] = utxtTemplate.Text;
				}

				if (utxtTemplate.Tag != null)
				{
					if (!cDic.ContainsKey(SETK_TMPLTAG))
					{
						cDic.Add(SETK_TMPLTAG, utxtTemplate.Tag.ToString());
					}
					else
					{
						cDic[SETK_TMPLTAG] = utxtTemplate.Tag.ToString();
					}
				}

				if ((fet == ZvitInterface.FileExtExpSAPType.DBF) && (uceDBFCodePage.SelectedItem != null))
				{
					if (!cDic.ContainsKey(SETK_CODEPAGE))
					{
						cDic.Add(SETK_CODEPAGE, uceDBFCodePage.SelectedItem.DataValue.ToString());
					}
					else
					{
						cDic[SETK_CODEPAGE] = uceDBFCodePage.SelectedItem.DataValue.ToString();
					}
				}

				ZvitClientInterface.UserConfig.SaveConfig(GetType().Name, cDic);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The current code, or -1 with no template, goes by ref to the list form; accepting a
		/// non-empty name rebuilds the path editors, while cancelling clears the field if the
		/// current code no longer exists.
		/// </summary>
		private  void utxtTemplate_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			Int32 codeTmpl = -1;

			if (utxtTemplate.Tag != null)
			{
				codeTmpl = Convert.ToInt32(utxtTemplate.Tag);
			}

			string res;
			if (FormUniImpTemplateLst.CallFormUniImpTemplateLst(this, ref codeTmpl, out res))
			{
				if (!string.IsNullOrEmpty(res))
				{
					utxtTemplate.Text = res;
					utxtTemplate.Tag = codeTmpl;

					LoadTxtPaths(codeTmpl);
				}
			}
			else
			{
				if (!ZvitInterface.ObjHelper.UniImp.CheckExistsTmplCode(codeTmpl))
				{
					utxtTemplate.Text = string.Empty;
					utxtTemplate.Tag = null;
				}
			}
		}

		/// <summary>
		/// Shared by every generated editor; sender identifies which one gets the file, and the
		/// filter follows fet. Without a template nothing happens.
		/// </summary>
		private void utxt_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (utxtTemplate.Tag != null)
			{
				Int32 codeTmpl = Convert.ToInt32(utxtTemplate.Tag);

				UltraTextEditor utxt = sender as UltraTextEditor;
				if (utxt != null)
				{
					using (OpenFileDialog dlg = new OpenFileDialog())
					{
						dlg.Multiselect = false;

						if (fet == ZvitInterface.FileExtExpSAPType.Excel)
						{
							dlg.Filter = EvreTix.UniImport.UniImp.ExcelFilter;
						}
						else
						{
							dlg.Filter = EvreTix.UniImport.UniImp.DBFFilter;
						}

						if (dlg.ShowDialog() == DialogResult.OK)
						{
							utxt.Text = dlg.FileName;
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks the template first and then each editor in index order; the first one that is
		/// empty or names a missing file gets focus and stops the check. Settings are saved only
		/// after all checks pass, and setting DialogResult closes the modal dialog.
		/// </summary>
		private  void btnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(utxtTemplate.Text))
			{
				utxtTemplate.Focus();
				ZvitClientInterface.MsgBox.Show(UniImp.EnterTemplate, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			for (int i = 0; i <= txtPathsCnt; i++)
			{
				Control[] cArr = this.Controls.Find(txt_prefix+i.ToString(), true);

				if (cArr.Length > 0)
				{
					UltraTextEditor ute = cArr[0] as UltraTextEditor;
					if (ute != null)
					{
						if (string.IsNullOrEmpty(ute.Text))
						{
							ZvitClientInterface.MsgBox.Show(UniImp.EnterFileName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							ute.Focus();
							return;
						}
						else if (!File.Exists(ute.Text))
						{
							ZvitClientInterface.MsgBox.Show(UniImp.NoFileExists, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							ute.Focus();
							return;
						}
					}
				}
			}

			SaveSettings();

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shows the wait screen while the dialog runs and hides it in finally. On OK, paths are
		/// appended in editor order, and ref values not set here keep what the caller passed.
		/// </summary>
		public static bool CallFormUniImpParams(IWin32Window owner, ref int codeTmpl, ref List<string> pathes, ref ZvitInterface.RNNImpType _rnnType, ref ZvitInterface.UIDBFCodePage _codePage)
		{
            bool res = false;

            using (FormUniImpParams frm = new FormUniImpParams())
			{
				DialogResult dRes;
                Application.DoEvents();
                object ob = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
                try
                {
                    dRes = frm.ShowDialog(owner);
                }
                finally
                {
                    if (ob != null)
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(ob);
                }
				if (dRes == DialogResult.OK)
				{
					if (frm.utxtTemplate.Tag != null)
					{
						codeTmpl = Convert.ToInt32(frm.utxtTemplate.Tag);
					}

					for (int i = 0; i <= frm.txtPathsCnt; i++)
					{
						Control[] cArr = frm.Controls.Find(frm.txt_prefix + i.ToString(), true);

						if (cArr.Length > 0)
						{
							UltraTextEditor ute = cArr[0] as UltraTextEditor;

							if (ute != null)
							{
								pathes.Add(ute.Text);

								// For C:\data\a.dbf the extension uppercases to ".DBF", and
								// ChangeExtension yields C:\data\a.DBT, which is added right after
								// its DBF when it exists.
								if (Path.GetExtension(ute.Text).ToUpper() == frm.dbfExt)
								{
									string pathDBT = Path.ChangeExtension(ute.Text, frm.dbtExt);

									if (File.Exists(pathDBT))
									{
										pathes.Add(pathDBT);
									}
								}
							}
						}
					}

					// The radio state is read even when the group is hidden; in that case
					// rbAddRows keeps its checked state.
					if (frm.rbAddRows.Checked)
					{
						_rnnType = ZvitInterface.RNNImpType.RNN;
					}
					else
					{
						_rnnType = ZvitInterface.RNNImpType.UniImp;
					}

					if (frm.fet == ZvitInterface.FileExtExpSAPType.DBF)
					{
						if (frm.uceDBFCodePage.SelectedItem?.DataValue != null)
						{
							_codePage = (ZvitInterface.UIDBFCodePage)frm.uceDBFCodePage.SelectedItem.DataValue;
						}
					}

					res = true;
				}
			}

			return res;
		}

		private void uceDBFCodePage_ValueChanged(object sender, EventArgs e)
		{
			// The static field outlives the form and is shared by all instances; it is exposed
			// through the static SelIdx.
			selectedValue = (int)uceDBFCodePage.Value;

		}
	}
}
