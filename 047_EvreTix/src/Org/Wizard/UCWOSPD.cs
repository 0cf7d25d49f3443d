/*
 * A wizard page for entering an organization's name, tax number, Latin name and two addresses: an
 * actual one (rows with JUR 0 or null) and a legal one (JUR 1), all held in the tables of a shared
 * ManageOrgInstance. CreateSheetSink binds the two BindingSources to those tables and must run
 * before Activate, which attaches the page to the parent form and sets the state of its Next
 * operation. NextSheet validates the input, fills derived columns, then builds and activates the
 * next page, while PreviousSheet discards pending edits and goes back. Addresses are edited in
 * FormOrgAdrEdit and shown as text by GetAddress. The match checkbox copies one address row, with
 * its phone rows, into the other kind. Several methods switch adrBS.Filter, so adrBS.Current
 * always means the first row of whichever filter was set last.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Org.Wizard
{
      using Utils = ZvitClientInterface.Utils;
      /// <summary>
      /// Сторінка майстра: реквізити СПД
      /// </summary>
      [ToolboxItem(false)]
      [DesignTimeVisible(false)]
      public class UCWOSPD : UserControl, ISheetSinkProvider, ISheetSink
      {
            #region Поля

            /// <summary>
            /// Page that created this one. PreviousSheet returns to it, and NextSheet picks the
            /// following page by its type.
            /// </summary>
            private ISheetSink previousSheet;
            /// <summary>
            /// Source of the organization, address and address-phone tables shared by the wizard
            /// pages. It stays null until CreateSheetSink runs, and NextSheet returns early while
            /// it is null.
            /// </summary>
            private ManageOrgInstance orgInstance;
            /// <summary>
            /// Set only in Activate. utxtFio_TextChanged does nothing while it is null, so text
            /// changes made during binding do not touch the form.
            /// </summary>
            private FormSheetMain parent_form;
            private System.ComponentModel.IContainer components;
            private Infragistics.Win.Misc.UltraPanel ultraPanel1;
            private Infragistics.Win.Misc.UltraLabel ultraLabel1;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPhone;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFactAdr;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtJurAdr;
            private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheMatchAdr;
            private Infragistics.Win.Misc.UltraLabel ultraLabel8;
            private Infragistics.Win.Misc.UltraLabel ultraLabel4;
            private Infragistics.Win.Misc.UltraLabel ultraLabel3;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFio;
            private Infragistics.Win.Misc.UltraLabel ultraLabel2;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPN;
            private Infragistics.Win.Misc.UltraLabel ultraLabel5;
            /// <summary>
            /// Bound to OrgDataTable; its Current row is the one that NextSheet reads and fills.
            /// </summary>
            private System.Windows.Forms.BindingSource orgBS;
            /// <summary>
            /// Filtered in turn to actual rows ("JUR = 0 OR JUR IS NULL") or legal rows ("JUR =
            /// 1"). Current follows the filter that was set last.
            /// </summary>
            private System.Windows.Forms.BindingSource adrBS;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEnglishName;
            private Infragistics.Win.Misc.UltraLabel ultraLabel6;
            private HelpProvider hpOrg;
            # endregion

            #region Конструктор
            /// <summary>
            /// Конструктор
            /// </summary>
            public UCWOSPD()
            {
                  //
                  // Required for Windows Form Designer support
                  //
                  InitializeComponent();

                  // The help file path is built from the application base directory, and this page
                  // opens topic id "56".
                  hpOrg.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
                  hpOrg.SetHelpNavigator(this, HelpNavigator.TopicId);
                  hpOrg.SetHelpKeyword(this, "56");

                  Utils Utl = new Utils();
                  Utl.InitF4Spr(this);
            }
            #endregion

            #region ISheetSinkProvider Members
            /// <summary>
            /// Binds the page to the instance's tables and returns the page itself as the sink.
            /// WinForms throws when a second binding targets the same Text property, so this runs
            /// once per page instance.
            /// </summary>
            ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
            {
                  previousSheet = prev_sheet;
                  orgInstance = org_instance;
                  orgBS.DataSource = orgInstance.OrgDataTable;
                  adrBS.DataSource = orgInstance.OrgAdrDataTable;

                  //Привязка полей
                  utxtFio.DataBindings.Add("Text", orgBS, "NAME");
                  // The tax number is bound to EDRPOU, and NextSheet checks its format and
                  // uniqueness.
                  utxtIPN.DataBindings.Add("Text", orgBS, "EDRPOU");
                  utxtEnglishName.DataBindings.Add("Text", orgBS, "SHORTLAT");

                  //Адреса
                  adrBS.Filter = "JUR = 0 OR JUR IS NULL";
                  // The filter just set selects actual-address rows. With none, Current is null
                  // and the field stays empty.
                  if (adrBS.Current != null)
                        utxtFactAdr.Text = GetAddress(adrBS.Current as DataRowView);
                  // adrBS is left on the legal filter after this point.
                  adrBS.Filter = "JUR = 1";
                  if (adrBS.Current != null)
                        utxtJurAdr.Text = GetAddress(adrBS.Current as DataRowView);

                  return this;
            }

            /// <summary>
            /// Checks run in order: name characters, tax-number format, required actual-address and
            /// legal-address columns, then duplicates. The first failure shows a message and
            /// returns, so the page stays open.
            /// </summary>
            void ISheetSink.NextSheet()
            {
                  if (orgInstance == null)
                        return;

                  // Проверка реквизитов
                  if (OrgFunc.ContainsDigitAndLatinChar(utxtFio.Text))
                  {
                        MsgBox.Show("Введені неправильні символи", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtFio.Focus();
                        return;
                  }
                  // Accepts exactly 10 digits, exactly 9 digits, or whatever OrgHelper.IsPassport
                  // accepts. For example, "123456789" passes the second pattern, while an 8-digit
                  // value fails both patterns and is left to IsPassport. MaxLength 10 keeps longer
                  // input out.
                  if (!System.Text.RegularExpressions.Regex.IsMatch(utxtIPN.Text, "^[0-9]{10}$")
                        && !System.Text.RegularExpressions.Regex.IsMatch(utxtIPN.Text, "^[0-9]{9}$")
                        && !OrgHelper.IsPassport(utxtIPN.Text))
                  {
                        MsgBox.Show("Введені неправильні символи. Допустимий формат :\n-  XXXXXXXXXX - десяти-розрядний або дев'яти-розрядний номер;\n-  NNXXXXXX - серія(укр. літери) та номер паспорта.", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtIPN.Focus();
                        return;
                  }

                  // Uses Select on the table instead of adrBS, so the check does not depend on the
                  // current filter. Only the first matching row is checked, and a missing actual
                  // address passes.
                  DataRow[] drsAdrFact = orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
                  if (drsAdrFact.Length > 0)
                  {
                        if (drsAdrFact[0]["ZIP"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести Поштовий індекс", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }

                        if (drsAdrFact[0]["STREETNAME"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести Вулицю", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }

                        if (drsAdrFact[0]["EMAIL"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести E-mail", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }
                  }

                  // Same checks for the legal address. A missing legal row passes here, but
                  // CheckReqTxt already requires legal-address text before Next is enabled.
                  DataRow[] drsAdrJur = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                  if (drsAdrJur.Length > 0)
                  {
                        if (drsAdrJur[0]["ZIP"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести Поштовий індекс", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }

                        if (drsAdrJur[0]["STREETNAME"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести Вулицю", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }

                        if (drsAdrJur[0]["EMAIL"] == DBNull.Value)
                        {
                              MsgBox.Show("Необхідно ввести E-mail", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                              return;
                        }
                  }

                  // The duplicate EDRPOU check is skipped when editing the current firm, so the
                  // firm's own number does not count as a duplicate.
                  IOrg objOrg = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                  if (!orgInstance.EditCurrFirm && objOrg.CheckExistORG("EDRPOU", utxtIPN.Text))
                  {
                        // Trims trailing ':', ' ' and '*' from the label text, so the message
                        // names the field without its markers.
                        MsgBox.Show("СПД з даним " + ultraLabel5.Text.TrimEnd(':', ' ', '*') + " вже існує", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtIPN.Focus();
                        return;
                  }

                  #region Автозаполнение полей
                  if (orgBS.Current != null)
                  {
                        // SHORTNAME keeps the first 50 characters, because Remove(50) drops
                        // everything from index 50 onward. A 60-character name is stored as 50
                        // characters.
                        if (utxtFio.Text.Length > 50)
                        {
                              (orgBS.Current as DataRowView)["SHORTNAME"] = utxtFio.Text.Remove(50);
                        }
                        else
                        {
                              (orgBS.Current as DataRowView)["SHORTNAME"] = utxtFio.Text;
                        }
                  }

                  // A DBNull value gives an empty string here, so LEADINDTAX and LEADFIO are
                  // filled only when no tax number is stored yet. LEADFIO copies the SHORTNAME set
                  // just above.
                  if (String.IsNullOrEmpty((orgBS.Current as DataRowView)["LEADINDTAX"].ToString()))
                  {
                        (orgBS.Current as DataRowView)["LEADINDTAX"] = utxtIPN.Text;
                        (orgBS.Current as DataRowView)["LEADFIO"] = (orgBS.Current as DataRowView)["SHORTNAME"];
                  }

                  #endregion

                  // Commits the pending bound edits to the organization row before the next page
                  // works with it.
                  orgBS.EndEdit();

                  // The next pages receive the legal address as display text.
                  orgInstance.JurAddr = utxtJurAdr.Text;

                  ISheetSink nextSheet = null;
                  // The next page is UCWOEMail when this page was opened from UCWONewPayer,
                  // otherwise UCWOBoss. Either page gets this page as its previous sheet.
                  if (previousSheet is UCWONewPayer)
                        nextSheet = ((ISheetSinkProvider)new UCWOEMail()).CreateSheetSink(orgInstance, this);
                  else
                        nextSheet = ((ISheetSinkProvider)new UCWOBoss()).CreateSheetSink(orgInstance, this);

                  if (nextSheet != null)
                        nextSheet.Activate(this.Parent as FormSheetMain);
            }

            /// <summary>
            /// Goes back without validating anything.
            /// </summary>
            void ISheetSink.PreviousSheet()
            {
                  if (previousSheet == null)
                        return;

                  // Drops uncommitted edits on the current rows. Any exception is swallowed, so an
                  // error here does not stop the return.
                  try
                  {
                        adrBS.CancelEdit();
                        orgBS.CancelEdit();
                  }
                  catch
                  {
                  }

                  // The previous page attaches itself to the same parent form.
                  previousSheet.Activate(this.Parent as FormSheetMain);
            }

            /// <summary>
            /// Активизация страницы на родительской форме.
            /// </summary>
            /// <param name="parent_form">Родительская форма</param>
            void ISheetSink.Activate(FormSheetMain parent_form)
            {
                  // Удаляем эту страницу с другой формы
                  foreach (Control obj in parent_form.Controls)
                        if (!(obj is UltraPanel))
                              if (obj is ISheetSink)
                              {
                                    // Detaches the first non-panel child that is a sheet, which is
                                    // the page shown before. Panels stay, and only one page is
                                    // removed.
                                    obj.Parent = null;
                                    break;
                              }

                  // Присоединяем эту страницу
                  this.Parent = parent_form;
                  // The page fills the form area left by the detached page.
                  this.Dock = DockStyle.Fill;

                  // The operation starts disabled and is switched to (true, true) only when the
                  // three required fields are filled.
                  parent_form.SetEnableOperation(false, true);
                  parent_form.NextButtonText = "Далі >>";

                  // Stored after the initial state is set, so later text changes keep the Next
                  // operation in sync.
                  this.parent_form = parent_form;
                  if (CheckReqTxt())
                        parent_form.SetEnableOperation(true, true);

                  // Data taken from a certificate locks the name and tax number, but only fields
                  // that already hold a value; empty fields stay editable.
                  if (orgInstance.IsFromCert)
                  {
                        if (!String.IsNullOrEmpty(utxtFio.Text))
                              utxtFio.ReadOnly = true;

                        if (!String.IsNullOrEmpty(utxtIPN.Text))
                              utxtIPN.ReadOnly = true;
                  }
                  // An existing firm keeps its tax number locked. This matches NextSheet skipping
                  // the duplicate check in that case.
                  if (orgInstance.EditCurrFirm && !String.IsNullOrEmpty(utxtIPN.Text))
                        utxtIPN.ReadOnly = true;
                  Show();
            }
            /// <summary>
            /// True only when the name, tax number and legal-address text are all non-empty. The
            /// actual address and Latin name are not required.
            /// </summary>
            private bool CheckReqTxt()
            {
                  if (String.IsNullOrEmpty(utxtFio.Text))
                        return false;

                  if (String.IsNullOrEmpty(utxtIPN.Text))
                        return false;

                  if (String.IsNullOrEmpty(utxtJurAdr.Text))
                        return false;

                  return true;
            }
            #endregion

            /// <summary>
            /// On checking the box, the filled address becomes the source and the other kind is
            /// replaced by a copy of it. The legal address wins when both are filled. Unchecking
            /// only re-enables the actual-address field and leaves the copied row in place.
            /// </summary>
            private void ucheMatchAdr_CheckedChanged(object sender, EventArgs e)
            {
                  // Проверим, есть ли у юр. адреса индекс, улица и емайл
                  if (String.IsNullOrEmpty(utxtJurAdr.Text) && String.IsNullOrEmpty(utxtFactAdr.Text))
                  {
                        MsgBox.Show("Введіть адресу організації", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ucheMatchAdr.Checked = false;
                  }
                  else
                        if (ucheMatchAdr.Checked)
                        {
                              DataRow[] drs;
                              DataRow[] drsDelete;
                              bool JurDelete = false;

                              // Example: the legal text is empty and the actual text is filled.
                              // The actual row is the source, the legal row is the target, and
                              // JurDelete is true.
                              if (String.IsNullOrEmpty(utxtJurAdr.Text))
                              {
                                    drs = orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
                                    drsDelete = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                                    JurDelete = true;
                              }
                              else
                              {
                                    drs = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                                    drsDelete = orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
                              }

                              // With no source row nothing is copied, but the actual-address field
                              // is still disabled below.
                              if (drs.Length > 0)
                              {
                                    // Setting Checked to false runs this handler again, and that
                                    // run takes the unchecked branch, which re-enables the
                                    // actual-address field.
                                    if (drs[0]["ZIP"] == DBNull.Value)
                                    {
                                          MsgBox.Show("Необхідно ввести Поштовий індекс", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                          ucheMatchAdr.Checked = false;
                                          return;
                                    }

                                    if (drs[0]["STREETNAME"] == DBNull.Value)
                                    {
                                          MsgBox.Show("Необхідно ввести Вулицю", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                          ucheMatchAdr.Checked = false;
                                          return;
                                    }

                                    if (drs[0]["EMAIL"] == DBNull.Value)
                                    {
                                          MsgBox.Show("Необхідно ввести E-mail", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                          ucheMatchAdr.Checked = false;
                                          return;
                                    }

                                    // The old target row and its phones are removed first, so the
                                    // target kind ends up with a single copied row.
                                    if (drsDelete.Length > 0)
                                    {
                                          DeleteOrgAdr(drsDelete[0]);
                                          if (JurDelete)
                                                utxtJurAdr.Text = String.Empty;
                                          else
                                                utxtFactAdr.Text = String.Empty;
                                    }

                                    if (JurDelete)
                                    {
                                          InsertOrgAdr(drs[0], true);
                                          // The text field cleared just above is refilled with the
                                          // source's display text.
                                          utxtJurAdr.Text = utxtFactAdr.Text;
                                    }
                                    else
                                    {
                                          InsertOrgAdr(drs[0], false);
                                          utxtFactAdr.Text = utxtJurAdr.Text;
                                    }
                              }
                              // While the box is checked, the actual address follows the legal one
                              // and cannot be edited directly.
                              utxtFactAdr.Enabled = false;
                        }
                        else
                              utxtFactAdr.Enabled = true;
            }

            /// <summary>
            /// Appends each non-empty part followed by ", " and trims trailing spaces and commas at
            /// the end. A null row gives an empty string. Example: ZIP "12345", locality "L",
            /// street "S" with no street type, building "7" and letter "B" give "12345, L, вулиця
            /// S, 7/B".
            /// </summary>
            private string GetAddress(DataRowView drv)
            {
                  System.Text.StringBuilder res = new System.Text.StringBuilder();

                  if (drv != null)
                  {
                        if (!String.IsNullOrEmpty(drv["ZIP"].ToString()))
                              res.Append(drv["ZIP"].ToString() + ", ");

                        if (!String.IsNullOrEmpty(drv["REGIONNAME"].ToString()))
                              res.Append(drv["REGIONNAME"].ToString() + ", ");

                        if (!String.IsNullOrEmpty(drv["AREANAME"].ToString()))
                              res.Append(drv["AREANAME"].ToString() + " р-н, ");

                        if (!String.IsNullOrEmpty(drv["LOCALITYNAME"].ToString()))
                              res.Append(drv["LOCALITYNAME"].ToString() + ", ");

                        if (!String.IsNullOrEmpty(drv["STREETNAME"].ToString()))
                        {
                              if (!String.IsNullOrEmpty(drv["STREETCATNAME"].ToString()))
                                    res.Append(drv["STREETCATNAME"].ToString() + " ");
                              else
                                    res.Append("вулиця ");

                              res.Append(drv["STREETNAME"].ToString() + ", ");
                        }

                        if (!String.IsNullOrEmpty(drv["BUILDNUM"].ToString()))
                              res.Append(drv["BUILDNUM"].ToString() + ", ");

                        if (!String.IsNullOrEmpty(drv["BUILDLETTER"].ToString()))
                        {
                              // With a building number present, its trailing ", " is removed so
                              // the letter attaches as "7/B". Without a number the letter shows as
                              // "/B".
                              if (!String.IsNullOrEmpty(drv["BUILDNUM"].ToString()))
                                    res.Remove(res.ToString().LastIndexOf(","), 2);
                              res.Append("/" + drv["BUILDLETTER"].ToString() + ", ");
                        }

                        if (!String.IsNullOrEmpty(drv["CORPSNUM"].ToString()))
                              res.Append("корп. " + drv["CORPSNUM"].ToString() + ", ");

                        if (!String.IsNullOrEmpty(drv["APARTNUM"].ToString()))
                        {
                              string apartType = "офіс";
                              if (!String.IsNullOrEmpty(drv["APARTTYPE"].ToString()))
                              {
                                    // Looks up the apartment type by its number in the
                                    // HBDMAINO_KVTYPE reference book and uses its SHORTNAME. When
                                    // APARTTYPE is empty or the looked-up name is empty, it falls
                                    // back to "офіс".
                                    string aType = ObjHelper.GetRefBook.GetRecordDirect("HBDMAINO_KVTYPE", "NUM", drv["APARTTYPE"].ToString())["SHORTNAME"].ToString();
                                    if (!String.IsNullOrEmpty(aType))
                                          apartType = aType;
                              }

                              res.Append(apartType + " " + drv["APARTNUM"].ToString() + ", ");
                        }
                  }

                  // Removes the ", " left after the last part.
                  return res.ToString().TrimEnd(' ', ',');
            }

            /// <summary>
            /// The "show" key opens the legal-address editor. Any other key deletes the first legal
            /// row and its phones.
            /// </summary>
            private void utxtJurAdr_EditorButtonClick(object sender, EditorButtonEventArgs e)
            {
                  if (e.Button.Key == "show")
                  {
                        CopyJurAdr(true);
                  }
                  else
                  {
                        DataRow[] drs = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                        if (drs.Length > 0)
                        {
                              DeleteOrgAdr(drs[0]);
                              utxtJurAdr.Text = String.Empty;
                        }
                  }
            }

            /// <summary>
            /// Mirrors the legal-address handler for the actual address, except that this editor
            /// call passes false.
            /// </summary>
            private void utxtFactAdr_EditorButtonClick(object sender, EditorButtonEventArgs e)
            {
                  if (e.Button.Key == "show")
                  {
                        // Selects actual rows. When there are none, a new row is added for the
                        // current organization's CODE with the country preset.
                        adrBS.Filter = "JUR = 0 OR JUR IS NULL";
                        DataRowView drv = adrBS.Current as DataRowView;

                        if (adrBS.Current == null)
                        {
                              adrBS.AddNew();
                              drv = adrBS.Current as DataRowView;
                              drv["ORG"] = (orgBS.Current as DataRowView)["CODE"];
                              drv["COUNTRY"] = ObjHelper.GetRefBook.GetUkraineCode();
                              drv["COUNTRYNAME"] = "УКРАЇНА";
                        }

                        // The editor receives 0 in place of a negative CODE. The original value is
                        // written back afterwards, so phone rows whose ORGADR holds that CODE
                        // still match it.
                        object codeAdr = drv["CODE"];
                        if (Convert.ToInt32(drv["CODE"]) < 0)
                              drv["CODE"] = 0;

                        string IDZip = string.Empty;
                        string lblInd = string.Empty;
                        // The IDZip and lblInd outputs are not used after the call.
                        FormOrgAdrEdit.Edit(adrBS.Current as DataRowView, Int64.Parse((adrBS.Current as DataRowView)["CODE"].ToString()), orgInstance.OrgAdrTelDataTable, false, out IDZip, out lblInd);

                        drv["CODE"] = codeAdr;

                        utxtFactAdr.Text = GetAddress(adrBS.Current as DataRowView);

                        // Only the display text is mirrored here; no rows are copied.
                        if (ucheMatchAdr.Checked)
                              utxtJurAdr.Text = utxtFactAdr.Text;
                  }
                  else
                  {
                        // Удаляем адрес
                        DataRow[] drs = orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
                        // Deletes only the first actual row, then clears its text.
                        if (drs.Length > 0)
                        {
                              DeleteOrgAdr(drs[0]);
                              utxtFactAdr.Text = String.Empty;
                        }
                  }
            }

            private void utxtIPN_KeyPress(object sender, KeyPressEventArgs e)
            {}

            /// <summary>
            /// Shared TextChanged handler for the name, tax-number and legal-address fields. Next
            /// is enabled only when the changed field and all required fields hold text.
            /// </summary>
            private void utxtFio_TextChanged(object sender, EventArgs e)
            {
                  if (parent_form != null)
                  {
                        if (!String.IsNullOrEmpty((sender as UltraTextEditor).Text) && CheckReqTxt())
                              parent_form.SetEnableOperation(true, true);
                        else
                              parent_form.SetEnableOperation(false, true);
                  }
            }

            /// <summary>
            /// Phone rows are selected by the address CODE before the address row is deleted,
            /// because reading the fields of a deleted row throws.
            /// </summary>
            private void DeleteOrgAdr(DataRow dr)
            {
                  // Удаляем телефоны по текущему адресу
                  DataRow[] drs = orgInstance.OrgAdrTelDataTable.Select("ORGADR = " + dr["CODE"].ToString());
                  foreach (DataRow drTmp in drs)
                        drTmp.Delete();

                  dr.Delete();
            }

            /// <summary>
            /// Copies every column except CODE, so the new row keeps its own key. Its CODE is read
            /// only after Rows.Add, and each copied phone row is pointed at it through ORGADR.
            /// </summary>
            private void InsertOrgAdr(DataRow drFrom, bool isJur)
            {
                  DataRow drAdr = orgInstance.OrgAdrDataTable.NewORGADRRow();

                  // Данные адреса
                  foreach (DataColumn dc in orgInstance.OrgAdrDataTable.Columns)
                        if (dc.ColumnName != "CODE")
                        {
                              drAdr[dc] = drFrom[dc];
                        }

                  // The copy's JUR is set to the target kind whatever the source held.
                  drAdr["JUR"] = isJur ? 1 : 0;
                  orgInstance.OrgAdrDataTable.Rows.Add(drAdr);

                  // Телефоны
                  DataRow[] drsTel = orgInstance.OrgAdrTelDataTable.Select("ORGADR = " + drFrom["CODE"].ToString());
                  for (int i = 0; i < drsTel.Length; i++)
                  {
                        DataRow drAdrTel = orgInstance.OrgAdrTelDataTable.NewORGADRTELRow();

                        foreach (DataColumn dc in orgInstance.OrgAdrTelDataTable.Columns)
                              if (dc.ColumnName != "CODE")
                              {
                                    drAdrTel[dc] = drsTel[i][dc];
                              }
                        // Links the copied phone row to the new address rather than to the source
                        // address.
                        drAdrTel["ORGADR"] = drAdr["CODE"];
                        orgInstance.OrgAdrTelDataTable.Rows.Add(drAdrTel);
                  }
            }

            /// <summary>
            /// Rejects each keystroke that OrgFunc.ContainsDigitAndLatinChar flags, and Handled
            /// stops the character from being inserted. Pasted text is not checked here, but
            /// NextSheet checks the whole text.
            /// </summary>
            private void utxtFio_KeyPress(object sender, KeyPressEventArgs e)
            {
                  if (OrgFunc.ContainsDigitAndLatinChar(e.KeyChar.ToString()))
                  {
                        MsgBox.Show("Необхідно ввести кириличні символи", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        (sender as Control).Focus();
                        e.Handled = true;
                  }
            }

            /// <summary>
            /// Ensures a legal row exists, creating one with JUR 1 and the country preset, opens
            /// the editor when showForm is true, and refreshes the legal text.
            /// </summary>
            private void CopyJurAdr(bool showForm)
            {
                  adrBS.Filter = "JUR = 1";
                  DataRowView drv = adrBS.Current as DataRowView;

                  if (adrBS.Current == null)
                  {
                        adrBS.AddNew();
                        drv = adrBS.Current as DataRowView;
                        drv["JUR"] = 1;
                        drv["ORG"] = (orgBS.Current as DataRowView)["CODE"];
                        drv["COUNTRY"] = ObjHelper.GetRefBook.GetUkraineCode();
                        drv["COUNTRYNAME"] = "УКРАЇНА";
                  }

                  string IDZip = string.Empty;
                  string lblInd = string.Empty;

                  // The same negative-CODE handling as the actual-address editor, so phone links
                  // keyed by CODE keep working.
                  object codeAdr = drv["CODE"];
                  if (Convert.ToInt32(drv["CODE"]) < 0)
                        drv["CODE"] = 0;

                  if (showForm)
                        FormOrgAdrEdit.Edit(adrBS.Current as DataRowView, Int64.Parse((adrBS.Current as DataRowView)["CODE"].ToString()), orgInstance.OrgAdrTelDataTable, true, out IDZip, out lblInd);

                  drv["CODE"] = codeAdr;
                  utxtJurAdr.Text = GetAddress(adrBS.Current as DataRowView);

                  // While the addresses are matched, every legal edit replaces the actual row with
                  // a fresh copy, phones included.
                  if (ucheMatchAdr.Checked)
                  {
                        // Если адреса были совпадены - копируем адрес в фактический адрес
                        // Сначала удаляем уже имеющийся фактический адрес
                        DataRow[] drs = orgInstance.OrgAdrDataTable.Select("JUR = 0 OR JUR IS NULL");
                        if (drs.Length > 0)
                        {
                              DeleteOrgAdr(drs[0]);
                              utxtFactAdr.Text = String.Empty;
                        }

                        // Создаем копию юридического адреса
                        drs = orgInstance.OrgAdrDataTable.Select("JUR = 1");
                        if (drs.Length > 0)
                              InsertOrgAdr(drs[0], false);

                        utxtFactAdr.Text = utxtJurAdr.Text;
                        utxtFactAdr.Enabled = false;
                  }
            }

            /// <summary>
            /// Lets callers walk back through the chain of pages.
            /// </summary>
            ISheetSink ISheetSinkProvider.PreviousSheet
            {
                  get
                  {
                        return this.previousSheet;
                  }
            }

            /// <summary>
            /// Drops the references to the wizard state and parent form, then disposes the control.
            /// </summary>
            public void ReleaseResource()
            {
                  previousSheet = null;
                  orgInstance = null;
                  parent_form = null;
                  this.Dispose();
            }

            /// <summary>
            /// Also fires on leaving the Latin-name field, so any manual entry there is overwritten
            /// with the transliterated name.
            /// </summary>
            private void utxtFio_Leave(object sender, EventArgs e)
            {
                  utxtEnglishName.Text = ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(utxtFio.Text);
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                  // components owns the two BindingSources created in InitializeComponent.
                  if (disposing && components != null)
                  {
                        components.Dispose();
                  }
                  base.Dispose(disposing);
            }

            #region Component Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                  this.components = new System.ComponentModel.Container();
                  Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                  Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOSPD));
                  Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
                  Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
                  Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
                  Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
                  Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
                  Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
                  Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
                  this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
                  this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
                  this.utxtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.utxtFactAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.utxtJurAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.ucheMatchAdr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
                  this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
                  this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
                  this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
                  this.utxtFio = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
                  this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
                  this.orgBS = new System.Windows.Forms.BindingSource(this.components);
                  this.adrBS = new System.Windows.Forms.BindingSource(this.components);
                  this.utxtEnglishName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
                  this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
                  this.hpOrg = new System.Windows.Forms.HelpProvider();
                  this.ultraPanel1.ClientArea.SuspendLayout();
                  this.ultraPanel1.SuspendLayout();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtFactAdr)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtJurAdr)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.ucheMatchAdr)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtFio)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.orgBS)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.adrBS)).BeginInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtEnglishName)).BeginInit();
                  this.SuspendLayout();
                  // 
                  // ultraPanel1
                  // 
                  appearance1.BackColor = System.Drawing.Color.White;
                  this.ultraPanel1.Appearance = appearance1;
                  // 
                  // ultraPanel1.ClientArea
                  // 
                  this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
                  this.hpOrg.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
                  resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
                  this.ultraPanel1.Name = "ultraPanel1";
                  this.hpOrg.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
                  // 
                  // ultraLabel1
                  // 
                  appearance2.BackColor = System.Drawing.Color.White;
                  appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
                  this.ultraLabel1.Appearance = appearance2;
                  resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
                  this.ultraLabel1.Name = "ultraLabel1";
                  this.hpOrg.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
                  // 
                  // utxtPhone
                  // 
                  resources.ApplyResources(this.utxtPhone, "utxtPhone");
                  this.utxtPhone.MaxLength = 4;
                  this.utxtPhone.Name = "utxtPhone";
                  this.hpOrg.SetShowHelp(this.utxtPhone, ((bool)(resources.GetObject("utxtPhone.ShowHelp"))));
                  // 
                  // utxtFactAdr
                  // 
                  resources.ApplyResources(this.utxtFactAdr, "utxtFactAdr");
                  editorButton1.Key = "show";
                  resources.ApplyResources(editorButton1, "editorButton1");
                  editorButton2.Key = "del";
                  resources.ApplyResources(editorButton2, "editorButton2");
                  this.utxtFactAdr.ButtonsRight.Add(editorButton1);
                  this.utxtFactAdr.ButtonsRight.Add(editorButton2);
                  this.utxtFactAdr.MaxLength = 250;
                  this.utxtFactAdr.Name = "utxtFactAdr";
                  this.utxtFactAdr.ReadOnly = true;
                  this.hpOrg.SetShowHelp(this.utxtFactAdr, ((bool)(resources.GetObject("utxtFactAdr.ShowHelp"))));
                  this.utxtFactAdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFactAdr_EditorButtonClick);
                  // 
                  // utxtJurAdr
                  // 
                  resources.ApplyResources(this.utxtJurAdr, "utxtJurAdr");
                  appearance3.BackColor = System.Drawing.Color.Cornsilk;
                  this.utxtJurAdr.Appearance = appearance3;
                  this.utxtJurAdr.BackColor = System.Drawing.Color.Cornsilk;
                  editorButton3.Key = "show";
                  resources.ApplyResources(editorButton3, "editorButton3");
                  editorButton4.Key = "del";
                  resources.ApplyResources(editorButton4, "editorButton4");
                  this.utxtJurAdr.ButtonsRight.Add(editorButton3);
                  this.utxtJurAdr.ButtonsRight.Add(editorButton4);
                  this.utxtJurAdr.MaxLength = 250;
                  this.utxtJurAdr.Name = "utxtJurAdr";
                  this.utxtJurAdr.ReadOnly = true;
                  this.hpOrg.SetShowHelp(this.utxtJurAdr, ((bool)(resources.GetObject("utxtJurAdr.ShowHelp"))));
                  this.utxtJurAdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtJurAdr_EditorButtonClick);
                  this.utxtJurAdr.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
                  // 
                  // ucheMatchAdr
                  // 
                  resources.ApplyResources(this.ucheMatchAdr, "ucheMatchAdr");
                  this.ucheMatchAdr.Name = "ucheMatchAdr";
                  this.hpOrg.SetShowHelp(this.ucheMatchAdr, ((bool)(resources.GetObject("ucheMatchAdr.ShowHelp"))));
                  this.ucheMatchAdr.CheckedChanged += new System.EventHandler(this.ucheMatchAdr_CheckedChanged);
                  // 
                  // ultraLabel8
                  // 
                  resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
                  this.ultraLabel8.Name = "ultraLabel8";
                  this.hpOrg.SetShowHelp(this.ultraLabel8, ((bool)(resources.GetObject("ultraLabel8.ShowHelp"))));
                  // 
                  // ultraLabel4
                  // 
                  resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
                  this.ultraLabel4.Name = "ultraLabel4";
                  this.hpOrg.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
                  // 
                  // ultraLabel3
                  // 
                  resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
                  this.ultraLabel3.Name = "ultraLabel3";
                  this.hpOrg.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
                  // 
                  // utxtFio
                  // 
                  resources.ApplyResources(this.utxtFio, "utxtFio");
                  appearance4.BackColor = System.Drawing.Color.Cornsilk;
                  this.utxtFio.Appearance = appearance4;
                  this.utxtFio.BackColor = System.Drawing.Color.Cornsilk;
                  this.utxtFio.MaxLength = 200;
                  this.utxtFio.Name = "utxtFio";
                  this.hpOrg.SetShowHelp(this.utxtFio, ((bool)(resources.GetObject("utxtFio.ShowHelp"))));
                  this.utxtFio.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
                  this.utxtFio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtFio_KeyPress);
                  this.utxtFio.Leave += new System.EventHandler(this.utxtFio_Leave);
                  // 
                  // ultraLabel2
                  // 
                  resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
                  this.ultraLabel2.Name = "ultraLabel2";
                  this.hpOrg.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
                  // 
                  // utxtIPN
                  // 
                  appearance5.BackColor = System.Drawing.Color.Cornsilk;
                  this.utxtIPN.Appearance = appearance5;
                  this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
                  resources.ApplyResources(this.utxtIPN, "utxtIPN");
                  this.utxtIPN.MaxLength = 10;
                  this.utxtIPN.Name = "utxtIPN";
                  this.hpOrg.SetShowHelp(this.utxtIPN, ((bool)(resources.GetObject("utxtIPN.ShowHelp"))));
                  this.utxtIPN.TextChanged += new System.EventHandler(this.utxtFio_TextChanged);
                  this.utxtIPN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtIPN_KeyPress);
                  // 
                  // ultraLabel5
                  // 
                  resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
                  this.ultraLabel5.Name = "ultraLabel5";
                  this.hpOrg.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
                  // 
                  // utxtEnglishName
                  // 
                  resources.ApplyResources(this.utxtEnglishName, "utxtEnglishName");
                  this.utxtEnglishName.MaxLength = 100;
                  this.utxtEnglishName.Name = "utxtEnglishName";
                  this.hpOrg.SetShowHelp(this.utxtEnglishName, ((bool)(resources.GetObject("utxtEnglishName.ShowHelp"))));
                  this.utxtEnglishName.Leave += new System.EventHandler(this.utxtFio_Leave);
                  // 
                  // ultraLabel6
                  // 
                  resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
                  this.ultraLabel6.Name = "ultraLabel6";
                  this.hpOrg.SetShowHelp(this.ultraLabel6, ((bool)(resources.GetObject("ultraLabel6.ShowHelp"))));
                  // 
                  // UCWOSPD
                  // 
                  resources.ApplyResources(this, "$this");
                  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                  this.Controls.Add(this.ultraLabel6);
                  this.Controls.Add(this.utxtEnglishName);
                  this.Controls.Add(this.utxtPhone);
                  this.Controls.Add(this.utxtFactAdr);
                  this.Controls.Add(this.utxtJurAdr);
                  this.Controls.Add(this.ucheMatchAdr);
                  this.Controls.Add(this.ultraLabel8);
                  this.Controls.Add(this.ultraLabel4);
                  this.Controls.Add(this.ultraLabel3);
                  this.Controls.Add(this.utxtFio);
                  this.Controls.Add(this.ultraLabel2);
                  this.Controls.Add(this.utxtIPN);
                  this.Controls.Add(this.ultraLabel5);
                  this.Controls.Add(this.ultraPanel1);
                  this.Name = "UCWOSPD";
                  this.hpOrg.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
                  this.ultraPanel1.ClientArea.ResumeLayout(false);
                  this.ultraPanel1.ClientArea.PerformLayout();
                  this.ultraPanel1.ResumeLayout(false);
                  ((System.ComponentModel.ISupportInitialize)(this.utxtPhone)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtFactAdr)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtJurAdr)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.ucheMatchAdr)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtFio)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.orgBS)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.adrBS)).EndInit();
                  ((System.ComponentModel.ISupportInitialize)(this.utxtEnglishName)).EndInit();
                  this.ResumeLayout(false);
                  this.PerformLayout();

            }
            #endregion
      }
}
