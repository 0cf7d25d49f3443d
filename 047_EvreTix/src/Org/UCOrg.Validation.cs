/*
 * Validates the organisation edit form before it is saved. CheckReqTxt runs a fixed sequence of
 * rules against the text boxes, check boxes and the ORGADR rows of orgOneDS. At the first rule
 * that fails, it shows a message, switches ulvLeft to the item that owns the field, focuses that
 * field where there is one, and returns false. It returns true only after every rule has passed.
 * The code only reads values, except for one call to IOrg.CheckExistORGParams, made through
 * MELVILIAEnvironment, to detect a duplicate code and filial pair. Only the two OK/Cancel warnings
 * under ucheDept let the user accept an empty field and continue.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using ZvitInterface;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitData;
using ZvitShared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Win32;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using Infragistics.Win.UltraWinEditors;
using DevExpress.XtraEditors;
using ZvitDocFlowInterface;
using Infragistics.Win.UltraWinDataSource;
using MELVILIA.Config;

namespace EvreTix.Org
{
    public partial class UCOrg : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl6
    {
        /// <summary>
        /// Callers get a single yes/no answer, and the rules run in a set order, so the first
        /// problem found is the only one reported. Moving a block changes which message the user
        /// sees first. ulvLeft must hold at least ten items, because index 9 is read near the end.
        /// _currEdrpou and _currFiliya are compared with the current text to decide whether the
        /// duplicate lookup runs.
        /// </summary>
        private bool CheckReqTxt()
        {
            // This format test runs before the emptiness test below, so what empty text triggers
            // depends on OrgHelper.ContainsNoDigits. Text that holds a digit skips this branch
            // whatever else it contains. Text without digits passes only if OrgHelper.IsPassport
            // accepts it.
            if (OrgHelper.ContainsNoDigits(utxtEdprou.Text) && !OrgHelper.IsPassport(utxtEdprou.Text))
            {
                // The message lists the accepted forms: an 8-, 9- or 10-digit number, or a
                // passport series in Ukrainian letters followed by a number.
                MsgBox.Show("Введені неправильні символи. Допустимий формат :" + "\n-  " + "XXXXXXXX - восьми-розрядний номер" +
                            ";" + "\n-  " + "XXXXXXXXX - дев'яти-розрядний номер" + ";" + "\n-  " + "XXXXXXXXXX - десяти-розрядний номер" + ";" + "\n-  " +
                            "NNXXXXXX - серія(укр. літери) та номер паспорта" + ".", Client.Globals.PrgName);

                // Setting ActiveItem, clearing the selection and then re-adding the active item
                // leaves exactly one selected item in ulvLeft before the failing field gets focus.
                // Every failure branch below repeats this four-step pattern with its own item
                // index.
                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtEdprou.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtEdprou.Text))
            {
                // Trailing colons and spaces are trimmed from the label so the message quotes the
                // field caption.
                MsgBox.Show("Заповніть поле: \"" + ultraLabel1.Text.TrimEnd(':', ' ') + "\" підприємства", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtEdprou.Focus();
                return false;
            }


            // Length counts every character, not just digits. For example, a 7-character entry
            // fails here whatever it contains. This branch and the two after it only focus the
            // field and leave ulvLeft's selection as it is.
            if (utxtEdprou.Text.Length < 8)
            {
                MsgBox.Show("Необхідно ввести мінімум 8 символів " + ultraLabel1.Text.TrimEnd(':', ' ') + " підприємства", Client.Globals.PrgName);

                utxtEdprou.Focus();

                return false;
            }
            else if (ucheJur.Checked && utxtEdprou.Text.Length > 9)
            {
                // Reached only when ucheJur is checked and the text is longer than 9. For example,
                // a 10-character code passes with ucheJur unchecked but fails here when it is
                // checked. With ucheJur unchecked there is no upper length limit at this point.
                MsgBox.Show("Необхідно ввести максимум 9 цифр " + ultraLabel1.Text.TrimEnd(':', ' ') + " для юридичної особи", Client.Globals.PrgName);
                utxtEdprou.Focus();
                return false;
            }
            else
            {
                //Перевірка існування ЄДРПОУ
                if (!utxtFIliyaCode.Text.Equals(_currFiliya) || !utxtEdprou.Text.Equals(_currEdrpou))
                {
                    // keys and values are parallel arrays. Position 0 pairs EDRPOU with the code
                    // text and position 1 pairs DEPT with the filial code, so the two orders must
                    // stay in step. The lookup runs only when one of the two fields differs from
                    // _currEdrpou or _currFiliya, so a record saved again unchanged is not matched
                    // against itself.
                    string[] keys = { "EDRPOU", "DEPT" };
                    string[] values = { utxtEdprou.Text, utxtFIliyaCode.Text };
                    long id;
                    // A true result means the service found an organisation with the same pair,
                    // and validation stops.
                    if (MELVILIAEnvironment.GetObject<IOrg>().CheckExistORGParams(keys, values, out id))
                    {
                        // Unlike the other messages, this one also trims trailing asterisks from
                        // the caption.
                        MsgBox.Show("Організація з даним " + ultraLabel1.Text.TrimEnd(':', ' ', '*') + " та Кодом філії вже існує", Client.Globals.PrgName);
                        utxtEdprou.Focus();
                        return false;
                    }
                }
            }

            // The short name and the full name (checked next) are both required, and both failures
            // select item 0.
            if (string.IsNullOrEmpty(utxtShortName.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel2.Text.TrimEnd(':', ' ') + "\" підприємства", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtShortName.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtFullName.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel4.Text.TrimEnd(':', ' ') + "\" підприємства", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtFullName.Focus();
                return false;
            }
            else
            {
                // This check sits in the else of the full-name test, but since that test returns,
                // it runs for every entry that reaches this point. Only Latin characters are
                // rejected here; there is no emptiness test on this field.
                if (OrgFunc.ContainsLatinChar(utxtCertificateName.Text))
                {
                    MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                    ulvLeft.ActiveItem = ulvLeft.Items[0];
                    ulvLeft.SelectedItems.Clear();
                    ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                    utxtCertificateName.Focus();
                    return false;
                }
            }

            // The registration number gets only the Latin-character check, not an emptiness check.
            if (OrgFunc.ContainsLatinChar(utxtRegNum.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtRegNum.Focus();
                return false;
            }

            // utxtTInsp must be non-empty. Its message quotes the caption of ultraLabel18.
            if (string.IsNullOrEmpty(utxtTInsp.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel18.Text.TrimEnd(':', ' ') + "\" підприємства", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtTInsp.Focus();
                return false;
            }

            // This field is optional. When non-empty, it must satisfy OrgHelper.IsPassport or
            // consist of 9 to 12 digits and nothing else. For example, "123456789" passes, while
            // "12345678" (8 digits), "1234567890123" (13 digits) and "12345678A" fail unless
            // IsPassport accepts them.
            if (!string.IsNullOrEmpty(utxtPayTaxNum.Text) && !(OrgHelper.IsPassport(utxtPayTaxNum.Text) || System.Text.RegularExpressions.Regex.IsMatch(utxtPayTaxNum.Text, @"^([0-9]{9,12})$")))
            {
                MsgBox.Show("Введіть номер платника ПДВ 9 - 12 цифр або серія та номер паспорта", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPayTaxNum.Focus();
                return false;
            }

            // OrgHelper.ContainsNoDigits decides first. The length rule in the else-if is reached
            // only when this returns false.
            if (OrgHelper.ContainsNoDigits(utxtCertNum.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtCertNum.Focus();
                return false;
            }
            else if (!string.IsNullOrEmpty(utxtCertNum.Text) && ((utxtCertNum.Text.Length != 8 && utxtCertNum.Text.Length != 9) && (utxtCertNum.Text != "7")))
            {
                // Reached when the text is non-empty, is not exactly "7", and has a length other
                // than 8 or 9. Length counts all characters. For example, "7" and "12345678" pass,
                // while "1234567" and "1234567890" fail.
                MsgBox.Show("Введіть номер свідоцтва платника ПДВ - 8 або 9 цифр, або значення \"7\"", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[0];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtCertNum.Focus();
                return false;
            }

            // With ucheDept checked, an empty filial code or main organisation name only raises a
            // warning. Pressing OK continues validation with the field still empty. Any other
            // result, such as Cancel, returns false and focuses the field.
            if (ucheDept.Checked)
            {
                if (string.IsNullOrEmpty(utxtFIliyaCode.Text))
                {
                    if (MsgBox.Show("Заповніть поле: \"" + ultraLabel5.Text.TrimEnd(':', ' ') + "\" підприємства", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        ulvLeft.ActiveItem = ulvLeft.Items[0];
                        ulvLeft.SelectedItems.Clear();
                        ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                        utxtFIliyaCode.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(utxtMainOrgName.Text))
                {
                    // The warning text comes from the OrgRes resource MainOrgNameInfo rather than
                    // from a label caption.
                    if (MsgBox.Show(OrgRes.MainOrgNameInfo, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        ulvLeft.ActiveItem = ulvLeft.Items[0];
                        ulvLeft.SelectedItems.Clear();
                        ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                        utxtMainOrgName.Focus();
                        return false;
                    }
                }
            }

            //проверка на заполнение данных по "Формування и збереж. заг. з./сх."
            if (string.IsNullOrEmpty(utxtPayerCat.Text))
            {
                // From here to the PFUOGU check, failures select item 1 of ulvLeft instead of item
                // 0.
                MsgBox.Show("Заповніть поле: \"" + ultraLabel23.Text.TrimEnd(':', ' ') + "\" в Пенсійному фонді", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[1];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPayerCat.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtPFUCODE.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel21.Text.TrimEnd(':', ' ') + "\" в Пенсійному фонді", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[1];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPFUCODE.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtTELDANEXCodeName.Text))
            {
                // The utxtTELDANEXCodeName field must be non-empty. Its message quotes
                // ultraLabel21's caption.
                MsgBox.Show("Заповніть поле: \"" + ultraLabel21.Text.TrimEnd(':', ' ') + "\" в Пенсійному фонді", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[1];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtTELDANEXCodeName.Focus();
                return false;
            }

            // utxtRegCodeInTELDANEX is checked only for Latin characters, so an empty value is not
            // stopped by an emptiness test here.
            if (OrgFunc.ContainsLatinChar(utxtRegCodeInTELDANEX.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[1];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtRegCodeInTELDANEX.Focus();
                return false;
            }
            // utxtPFUOGU is required only when profRiskFillingCheckEnabled and
            // Client.Globals.InZvit are both true. If either is false, an empty value passes. This
            // message uses an OK button and a Hand icon instead of the program-name caption.
            if (string.IsNullOrEmpty(utxtPFUOGU.Text) && profRiskFillingCheckEnabled && Client.Globals.InZvit)
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel141.Text.TrimEnd(':', ' ') + "\" в Пенсійному фонді", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                ulvLeft.ActiveItem = ulvLeft.Items[1];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPFUOGU.Focus();
                return false;
            }

            // j records whether any live address row has JUR equal to 1. It starts false and is
            // only ever set to true, so one legal-address row anywhere in the table is enough.
            bool j = false;

            // An empty ORGADR table skips the loop and falls to the postal-code message in the
            // else branch, before any legal-address check.
            if (orgOneDS.ORGADR.Rows.Count > 0)
            {
                for (int i = 0; i < orgOneDS.ORGADR.Rows.Count; i++)
                {
                    // Deleted rows are skipped, because reading column values from a DataRow in
                    // the Deleted state throws DeletedRowInaccessibleException. If every row is
                    // deleted, the loop checks nothing, j stays false, and the legal-address
                    // message below appears.
                    if (orgOneDS.ORGADR[i].RowState != DataRowState.Deleted)
                    {
                        // IsJURNull is tested first because the typed JUR property throws
                        // StrongTypingException on a DBNull value. A null JUR counts as not legal.
                        if (!orgOneDS.ORGADR[i].IsJURNull() && orgOneDS.ORGADR[i].JUR == 1)
                        {
                            j = true;
                        }

                        // Every live row, legal or not, needs both ZIP and STREETNAME, and the
                        // first row missing either stops validation. Because j is set before these
                        // tests, a legal row with no ZIP still fails here on its ZIP.
                        if (orgOneDS.ORGADR[i].IsZIPNull() || string.IsNullOrEmpty(orgOneDS.ORGADR[i].ZIP))
                        {
                            MsgBox.Show("Необхідно ввести Поштовий індекс", Client.Globals.PrgName);
                            // Address failures focus no control. They only switch ulvLeft to item
                            // 2, and the same happens for the empty-table and no-legal-row cases.
                            ulvLeft.ActiveItem = ulvLeft.Items[2];
                            ulvLeft.SelectedItems.Clear();
                            ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                            return false;
                        }
                        if (orgOneDS.ORGADR[i].IsSTREETNAMENull() || string.IsNullOrEmpty(orgOneDS.ORGADR[i].STREETNAME))
                        {
                            MsgBox.Show("Необхідно ввести Вулицю", Client.Globals.PrgName);
                            ulvLeft.ActiveItem = ulvLeft.Items[2];
                            ulvLeft.SelectedItems.Clear();
                            ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                            return false;
                        }
                    }
                }
            }
            else
            {
                MsgBox.Show("Необхідно ввести Поштовий індекс", Client.Globals.PrgName);
                ulvLeft.ActiveItem = ulvLeft.Items[2];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                return false;
            }

            // Reached only when every live row has a ZIP and a street. For example, two rows that
            // both have JUR 0 pass the loop but fail here.
            if (!j)
            {
                MsgBox.Show("Введіть юридичну адресу", Client.Globals.PrgName);
                ulvLeft.ActiveItem = ulvLeft.Items[2];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                return false;
            }

            #region boss

            // The checks from here to the end of the accountant block all select item 4 of
            // ulvLeft.
            if (string.IsNullOrEmpty(utxtCodeBoss.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel34.Text.TrimEnd(':', ' ') + "\" керівника", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtCodeBoss.Focus();
                return false;
            }
            // Emptiness is tested on the raw text, but the formats are tested on the trimmed text.
            // For example, "   " passes the emptiness test and then fails every pattern below,
            // while " 1234567890 " is tested as "1234567890".
            string _cBoss = utxtCodeBoss.Text.Trim();
            // Four forms are accepted: 9 or 10 digits; three Cyrillic letters then six digits; two
            // letters then six digits; or a Latin F followed by nine Latin, Cyrillic or digit
            // characters (10 characters in all). І, і, Ї, ї, Є and є are listed on their own
            // because they fall outside the А–Я and а–я code-point ranges. For example,
            // "123456789", "АБ123456" and "F12345678A" pass, while "12345678" fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(_cBoss, "^[0-9]{9,10}$")
                && !System.Text.RegularExpressions.Regex.IsMatch(_cBoss, "^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$")
                && !System.Text.RegularExpressions.Regex.IsMatch(_cBoss, "^[а-яА-яІіЇїЄє]{2}[0-9]{6}$")
                && !System.Text.RegularExpressions.Regex.IsMatch(_cBoss, "^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$")
                )
            {
                // The same format message is shown for the head's code and, further down, for the
                // accountant's code.
                MsgBox.Show("В ідентифікаційному номері введено неправильний формат." + "\n"
                    + "Допустимий формат :" + "\n"
                    + "- " + "NNXXXXXX" + " - " + "серія(укр. літери) та номер паспорта" + ";" + "\n"
                    + "- " + " ХХХХХХХХХХ" + " - " + "десяти-розрядний номер" + ";" + "\n"
                    + "- " + "NNNХХХХХХ" + " - " + "три укр. літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування" + ";" + "\n"
                    + "- " + "FNNNNNNNNN" + " - " + "де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtCodeBoss.Focus();
                return false;
            }

            // The head's surname must be non-empty and is then checked with
            // OrgFunc.ContainsDigitAndLatinChar. The first name follows the same two steps.
            if (string.IsNullOrEmpty(utxtLastnameBoss.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel35.Text.TrimEnd(':', ' ') + "\" керівника", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtLastnameBoss.Focus();
                return false;
            }

            if (OrgFunc.ContainsDigitAndLatinChar(utxtLastnameBoss.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtLastnameBoss.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtNameBoss.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel160.Text.TrimEnd(':', ' ') + "\" керівника", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtNameBoss.Focus();
                return false;
            }

            if (OrgFunc.ContainsDigitAndLatinChar(utxtNameBoss.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtNameBoss.Focus();
                return false;
            }

            // The position must be non-empty, then it is checked only for Latin characters, not
            // for digits.
            if (string.IsNullOrEmpty(utxtPositionBOSS.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel36.Text.TrimEnd(':', ' ') + "\" керівника", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPositionBOSS.Focus();
                return false;
            }

            if (OrgFunc.ContainsLatinChar(utxtPositionBOSS.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPositionBOSS.Focus();
                return false;
            }

            // Each of the three head phone fields is optional. When non-empty, the count from
            // OrgFunc.GetLengthDigitOnly must be at least 4: a count of 3 fails and 4 passes. The
            // character check comes after, so a short entry that also has letters reports the
            // digit message first.
            if (!string.IsNullOrEmpty(utxtPhoneRB.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneRB.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneRB.Focus();
                return false;
            }

            // OrgFunc.ContainsCyrilicAndLatinChar guards the same field after its digit count has
            // passed. The HB and OB fields below repeat this count-then-characters pair.
            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneRB.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneRB.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(utxtPhoneHB.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneHB.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneHB.Focus();
                return false;
            }

            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneHB.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneHB.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(utxtPhoneOB.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneOB.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneOB.Focus();
                return false;
            }

            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneOB.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneOB.Focus();
                return false;
            }

            #endregion

            #region buh

            // Every accountant field is optional. The code is checked only when non-empty, against
            // the same four patterns as the head's code. Whitespace-only text is non-empty, trims
            // to "", and so fails every pattern.
            if (!string.IsNullOrEmpty(utxtCodeBuh.Text))
            {
                string _cBuh = utxtCodeBuh.Text.Trim();
                if (!System.Text.RegularExpressions.Regex.IsMatch(_cBuh, "^[0-9]{9,10}$")
                    && !System.Text.RegularExpressions.Regex.IsMatch(_cBuh, "^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$")
                    && !System.Text.RegularExpressions.Regex.IsMatch(_cBuh, "^[а-яА-яІіЇїЄє]{2}[0-9]{6}$")
                    && !System.Text.RegularExpressions.Regex.IsMatch(_cBuh, "^F[а-яА-ЯІіЇїЄєa-zA-Z0-9]{9}$")
                    )
                {
                    MsgBox.Show("В ідентифікаційному номері введено неправильний формат." + "\n"
                        + "Допустимий формат :" + "\n"
                        + "- " + "NNXXXXXX" + " - " + "серія(укр. літери) та номер паспорта" + ";" + "\n"
                        + "- " + " ХХХХХХХХХХ" + " - " + "десяти-розрядний номер" + ";" + "\n"
                        + "- " + "NNNХХХХХХ" + " - " + "три укр. літери, шість цифр згідно серії та номеру свідоцтва про загальнообов'язкове державне соціальне страхування" + ";" + "\n"
                        + "- " + "FNNNNNNNNN" + " - " + "де F- латинська літера(константа), а NNNNNNNNN - довільний набір латинських та українських літер, а також цифр.",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                    ulvLeft.ActiveItem = ulvLeft.Items[4];
                    ulvLeft.SelectedItems.Clear();
                    ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                    utxtCodeBuh.Focus();
                    return false;
                }
            }

            // The accountant's surname, first name and patronymic have no emptiness test, only
            // OrgFunc.ContainsDigitAndLatinChar. The position below gets only the Latin-character
            // check.
            if (OrgFunc.ContainsDigitAndLatinChar(utxtLastnameBuh.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtLastnameBuh.Focus();
                return false;
            }

            if (OrgFunc.ContainsDigitAndLatinChar(utxtNameBuh.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtNameBuh.Focus();
                return false;
            }

            if (OrgFunc.ContainsDigitAndLatinChar(utxtPatronymBuh.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPatronymBuh.Focus();
                return false;
            }

            if (OrgFunc.ContainsLatinChar(utxtPositionBuh.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPositionBuh.Focus();
                return false;
            }

            // The accountant phones follow the same rules as the head's: optional, at least 4
            // counted digits when filled, then the character check.
            if (!string.IsNullOrEmpty(utxtPhoneWBu.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneWBu.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneWBu.Focus();
                return false;
            }

            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneWBu.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneWBu.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(utxtPhoneHBu.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneHBu.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneHBu.Focus();
                return false;
            }

            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneHBu.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneHBu.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(utxtPhoneOBu.Text) && OrgFunc.GetLengthDigitOnly(utxtPhoneOBu.Text) < 4)
            {
                MsgBox.Show("Введіть мінімум 4 цифри", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneOBu.Focus();
                return false;
            }

            if (OrgFunc.ContainsCyrilicAndLatinChar(utxtPhoneOBu.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[4];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtPhoneOBu.Focus();
                return false;
            }
            #endregion

            //Проверка введенной информации в полях Окатуу, Катоттг

            if (string.IsNullOrEmpty(utxtKoatuuCode.Text) && ultraCheckEditorOZNKOAT.Checked)
            {
                // The KOATUU code is required only while ultraCheckEditorOZNKOAT is checked.
                // KATOTTG, tested next, is always required. Both select item 6 of ulvLeft.
                MsgBox.Show("Заповніть поле: \"" + koatuuLabel.Text.TrimEnd(':', ' ') + "\"", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtKoatuuCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtKATOTTG.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + katottgLabel.Text.TrimEnd(':', ' ') + "\"", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtKATOTTG.Focus();
                return false;
            }

            // utxtSocStrah and the three fields that follow get only Latin-character checks. None
            // of them is tested for emptiness.
            if (OrgFunc.ContainsLatinChar(utxtSocStrah.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtSocStrah.Focus();
                return false;
            }

            //Проверка введенной информации в полях Бездр осіб, Неспр. Вирос., Вік. Води

            if (OrgFunc.ContainsLatinChar(utxtbezrob.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtbezrob.Focus();
                return false;
            }

            if (OrgFunc.ContainsLatinChar(utxtNeschVip.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtNeschVip.Focus();
                return false;
            }

            if (OrgFunc.ContainsLatinChar(utxtVikWater.Text))
            {
                MsgBox.Show("Введені неправильні символи", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtVikWater.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtKvedCode.Text))
            {
                // The KVED code and the KVED name are both required, and both messages quote
                // ultraLabel46's caption.
                MsgBox.Show("Заповніть поле: \"" + ultraLabel46.Text.TrimEnd(':', ' ') + "\"", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtKvedCode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(utxtKvedName.Text))
            {
                MsgBox.Show("Заповніть поле: \"" + ultraLabel46.Text.TrimEnd(':', ' ') + "\"", Client.Globals.PrgName);

                ulvLeft.ActiveItem = ulvLeft.Items[6];
                ulvLeft.SelectedItems.Clear();
                ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                utxtKvedName.Focus();
                return false;
            }

            if (!string.IsNullOrEmpty(eKPDPREC.Text))
            {
                if (Convert.ToDouble(eKPDPREC.Text) > 100 || Convert.ToDouble(eKPDPREC.Text) < 0)
                {
                    MsgBox.Show("Значеня поля \"Розмір КПД(%)\" повино бути в діапазоні від 0 до 100", Client.Globals.PrgName);

                    // This failure selects item 9, which is why ulvLeft needs at least ten items.
                    ulvLeft.ActiveItem = ulvLeft.Items[9];
                    ulvLeft.SelectedItems.Clear();
                    ulvLeft.SelectedItems.Add(ulvLeft.ActiveItem);
                    eKPDPREC.Focus();
                    return false;
                }
            }

            // Reaching this line means every rule above passed. The only side effects along the
            // way are the messages, ulvLeft selection, focus changes and the duplicate lookup.
            return true;
        }
    }
}
